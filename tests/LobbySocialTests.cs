using System.Linq;
using Xunit;
using static Play;

// Lobby: quests, ranking and friends, hearts, gift box, options. Each plays the Player from the start.
public class LobbySocialTests
{
	// Into the lobby with two friends signed in.
	static string Run(params string[] more) => RunWithFriends(Play.Lobby.Then(more));

	static string RunWithFriends(string[] lines) => Play.Run(new Player.Options { Friends = "2000001,2000002" }, lines);

	// A quest completed with gems (10 of 50 medals), then its reward claimed.
	[Fact]
	public void GemCompleteThenRewardClaimPaysAndIssuesTheNextQuest()
	{
		string o = Run("send LobbyMgr QuestBtn", "wait 2", "send m_QuestListItem(Clone) CashCompleteBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show",
			"send m_QuestListItem(Clone) OnClickQuestRewardBtn", "wait 1", "send m_QuestBox OkBtn", "wait 2", "show");
		string completed = Play.Screens(o)[0];
		Assert.Contains("UILabel.text=\"40\"", Labels(completed, "m_CashLabel"));
		Assert.Equal("UILabel.text=\"( 1/1 )\"", Labels(completed, "m_QuestListItem(Clone)/m_QuestCountText")[0]);
		Assert.Contains("UILabel.text=\"10,500\"", Labels(o, "m_PointLabel"));	// 500 gold
		Assert.Contains("UILabel.text=\"Keep Going\"", Labels(o, "m_QuestBox/m_QuestNameText"));	// the new quest's popup
		Assert.Equal(new[] { "UILabel.text=\"First Win\"", "UILabel.text=\"Keep Going\"", "UILabel.text=\"Round Two\"", "UILabel.text=\"Dash Forward\"" },
			Labels(o, "m_QuestListItem(Clone)/m_QuestNameText"));
	}

	[Fact]
	public void GemCompleteIsRefusedWhenMedalsAreShort()
	{
		string o = Run("send LobbyMgr QuestBtn", "wait 2", "send m_QuestListItem(Clone)#2 CashCompleteBtn", "wait 1", "show");
		Assert.Contains("UILabel.text=\"Message 713.\"", Labels(o, "MessageBoxA(Clone)/m_Text"));	// 60 gems, 50 held
	}

	// An AI stage fight (stage 1, on Play.BlankFighters) with the player walking forward twice, then `end` and back in the lobby, the quest panel.
	static string[] Fight(params string[] end)
	{
		string[] walk = { "send PadDirect _CheckButton 200,0,0", "wait 0.5", "send PadDirect OnPress false", "wait 0.5" };
		return Play.Lobby.Then(Play.AiFight).Then("send FightSceneMgr CloseTutorial", "wait 6").Then(walk).Then(walk).Then(end).Then("send LobbyMgr QuestBtn", "wait 2", "show");
	}

	static string RunBlank(string[] lines) => Play.RunOnData(Play.BlankFighters, new Player.Options { Friends = "2000001,2000002" }, lines);

	// The fight's result counts its points to "First Win" (stage 1's points); a walk is no dash, so "Dash Forward" keeps 0 (a dash
	// counts: FightTests).
	[Fact]
	public void QuestCountsOnlyItsOwnAction()
	{
		// the blank fighters land no blows: a combo's end is told as the fighter's code tells it
		string o = RunBlank(Fight("send FightSceneMgr SetComboScore 10", "wait 110", "send FightSceneMgr AiMatchEnd", "wait 8", "send LobbyMgr ClosePanelBtn", "wait 3"));
		Assert.Equal(new[] { "( 1/1 )", "( 0/1 )", "( 0/2 )" }, Labels(o, "m_QuestListItem(Clone)/m_QuestCountText").Select(l => l.Split('"')[1]));
		o = RunBlank(Fight("wait 110", "send FightSceneMgr AiMatchEnd", "wait 8"));	// no points
		Assert.Equal(new[] { "( 0/1 )", "( 0/1 )", "( 0/2 )" }, Labels(o, "m_QuestListItem(Clone)/m_QuestCountText").Select(l => l.Split('"')[1]));
	}

	[Fact]
	public void WeeklyAndLastWeekRankingsOrderFriendsByScore()
	{
		string[] shows = Play.Screens(Run("show", "send LobbyMgr WeekTab false", "send LobbyMgr LastWeekTab true", "wait 3", "show",
			"send LobbyMgr LastWeekTab false", "send LobbyMgr VsTab true", "wait 3", "show"));
		Assert.Equal(new[] { "2000002", "2000001", "Player" }, new[] { "1", "2", "100002" }.Select(row => Labels(shows[0], "m_WeekListPanel/" + row + "/m_NameText")[0].Split('"')[1]));
		Assert.Equal(new[] { "200", "100" }, Labels(shows[1], "LastScoreListItem(Clone)/m_ScoreText").Select(l => l.Split('"')[1]));	// the player's 0 is left out
		Assert.Equal(2, Labels(shows[2], "FriendListUI(Clone)/m_NameText").Length);
		Assert.Contains("m_VsListPanel/ZListUI(Clone)", shows[2]);
		// on a tie a friend with a region comes before one with none (both 0 points: 2000000 has no region, Tora 101)
		string tie = Play.Run(new Player.Options { Friends = "2000000,tora" }, Play.Lobby.Then("show"));
		Assert.Equal(new[] { "Player", "Tora", "2000000" }, new[] { "100000", "100001", "100002" }.Select(row => Labels(tie, "m_WeekListPanel/" + row + "/m_NameText")[0].Split('"')[1]));
	}

	[Fact]
	public void UserInfoPopupShowsTheSelectedFriend()
	{
		string o = Run("send m_WeekListPanel/2 OnClick", "wait 2", "send m_UserInfoPanel TabBtn2 true", "wait 1", "show");
		Assert.Contains("UILabel.text=\"2000001\"", Labels(o, "m_UserInfoPanel/m_NickNameText"));
		Assert.Contains("UILabel.text=\"100\"", Labels(o, "m_UserInfoPanel/m_TotalScoreText"));
		Assert.Contains("UISprite.spriteName=\"game_string_timeattack\"", Labels(o, "m_UserInfoPanel/m_ModeTextImage"));
	}

	// The friends tab is opened first, so the gift also refreshes its rows (its list ends with a footer row, no friend's).
	[Fact]
	public void HeartGiftStartsTheCooldownAndASecondTapIsIgnored()
	{
		string o = Run("send LobbyMgr VsTab true", "wait 2", "send LobbyMgr VsTab false", "send LobbyMgr WeekTab true", "wait 2", "send m_WeekListPanel/1 HeartBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3", "send m_WeekListPanel/1 HeartBtn", "wait 1", "show");
		Assert.Contains("UISprite.spriteName=\"coin_wait\"", Labels(o, "m_WeekListPanel/1/m_HeartBtn"));
		Assert.Empty(Labels(o, "MessageBoxA(Clone)/m_Text"));
	}

	[Fact]
	public void GiftBoxHeartsAndPostItem()
	{
		string o = Run("send LobbyMgr MessageBtn", "wait 3", "send LobbyMgr AllMemo", "wait 3", "show");
		Assert.Equal(7, o.Substring(o.LastIndexOf("\nscene ")).Split('\n').Count(l => l.StartsWith("LobbyMgr/m_HeartList")));	// 5 + two friends' hearts
		Assert.Equal(new[] { "UILabel.text=\"Welcome\"" }, Labels(o, "FriendMessage(Clone)/m_NameText"));	// read-all keeps the accessory post
		o = Run("send LobbyMgr MessageBtn", "wait 3", "send FriendMessage(Clone) AddCoinBtn", "wait 1", "send m_PanelList17 SendGiveItem", "wait 2", "show");
		Assert.Contains("UILabel.text=\"Iron Ring\"", Labels(o, "m_PanelList17/m_ItemCountText"));
		Assert.Contains("UILabel.text=\"1/20\"", Labels(o, "m_InvenCountText"));
		Assert.Contains("UILabel.text=\"2\"", Labels(o, "m_MessageCountText"));
	}

	[Fact]
	public void OptionTogglesAreKeptWhenThePanelOpensAgain()
	{
		string o = Run("send LobbyMgr OptionBtn", "wait 1", "send m_CheckBtn0 OnClick", "send m_CheckBtn3 OnClick", "wait 1",
			"send LobbyMgr OptionBtn", "wait 1", "send LobbyMgr OptionBtn", "wait 1", "show");
		Assert.Equal(new[] { "UICheckbox.isChecked" }, Labels(o, "m_PanelList0/m_CheckBtn0"));
		Assert.Empty(Labels(o, "m_PanelList0/m_CheckBtn1"));
		Assert.Equal(new[] { "UICheckbox.isChecked" }, Labels(o, "m_PanelList0/m_CheckBtn3"));
	}

	[Fact]
	public void GraphicsQualityCancelKeepsItAndConfirmRestarts()
	{
		string[] high = Play.Lobby.Select(l => l == "send MessageLowType(Clone) Btn1" ? "send MessageLowType(Clone) Btn2" : l).ToArray();
		string o = RunWithFriends(high.Then("send LobbyMgr OptionBtn", "wait 1", "send m_CheckBtn4 OnClick", "wait 1", "show", "send MessageBoxA(Clone) Btn2", "wait 1", "show",
			"send m_CheckBtn4 OnClick", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3"));
		Assert.Contains("UILabel.text=\"Message 804.\"", Labels(Play.Screens(o)[0], "MessageBoxA(Clone)/m_Text"));
		Assert.Equal(new[] { "UICheckbox.isChecked" }, Labels(o, "m_PanelList0/m_CheckBtn4"));	// still high after the cancel
		Assert.EndsWith("Application.Quit", o.Trim());
	}

	// From low quality (the start's choice) the toggle's first tap offers high, and confirming restarts.
	[Fact]
	public void FromLowQualityTheToggleOffersHigh()
	{
		string o = Run("send LobbyMgr OptionBtn", "wait 1", "send m_CheckBtn4 OnClick", "wait 1", "show", "send MessageBoxA(Clone) Btn1", "wait 3");
		Assert.Contains("UILabel.text=\"Message 803.\"", Labels(o, "MessageBoxA(Clone)/m_Text"));
		Assert.EndsWith("Application.Quit", o.Trim());
	}

	[Fact]
	public void LogoutAsksThenQuitsAndWithdrawalLeavesTheSignIn()
	{
		string o = Run("send LobbyMgr OptionBtn", "wait 1", "send m_PanelList0 BtnSecession", "wait 3", "send m_PanelList0 LogOut", "wait 1", "show",
			"send MessageBoxA(Clone) Btn1", "wait 3");
		Assert.Contains("CyronexManager.withdraw", o);
		Assert.Contains("UILabel.text=\"Message 510.\"", Labels(o, "MessageBoxA(Clone)/m_Text"));
		Assert.EndsWith("Application.Quit", o.Trim());
	}
}
