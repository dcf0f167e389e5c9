using System.Linq;
using Xunit;

// Matches (and the eggs of the claimed medals): from the lobby through the game mode panel, the pick room and the loading scene to the fight.
public class MatchTests
{
	// The game mode button of a new player opens the region picker; the first region, then its first town, is confirmed.
	static readonly string[] Region = Play.Lobby.Then(Play.Region);

	// The pick room's two presses (character, then costume) and the fight's load.
	static readonly string[] PickAndFight = { "send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10", "show" };

	static bool Has(string shown, string path) => shown.Split('\n').Any(l => l == path || l.StartsWith(path + "  "));

	// The stage scene with the fight over it: the player's fighter and the opponent's (any when 0).
	static void FightIsUp(string shown, int myChar, int enemyChar)
	{
		Assert.Matches("^L?Scene\\d", shown);
		Assert.Contains("MyUI/m_CharImage  UISprite.spriteName=\"ff_main_Ch_" + myChar + "\"", shown);
		Assert.Matches("TagetUI/m_CharImage  UISprite.spriteName=\"ff_main_Ch_" + (enemyChar > 0 ? enemyChar.ToString() : "\\d+") + "\"", shown);
	}

	[Fact]
	public void GameModeAsksForARegionFirstThenOpens()
	{
		string o = Play.Run(Play.Lobby.Then("send LobbyMgr MatchInfoCheck", "wait 2",
			"send m_PanelList16 Area02Btn", "wait 1", "show",   // a town list before a region: refused, stays empty
			"send m_PanelList16 Area01Btn", "wait 1", "send m_AreaList0/AreaListUI(Clone) OnClick",
			"send m_PanelList16 Area02Btn", "wait 1", "send m_AreaList1/AreaListUI(Clone) OnClick", "show",
			"send m_PanelList16 SetRegionBtn", "wait 2", "show"));
		string refused = Play.Screens(o)[0], picked = Play.Screens(o)[1], open = Play.Screens(o)[2];
		Assert.True(Has(refused, "LobbyMgr/m_PanelList16") && !Has(refused, "LobbyMgr/m_PanelList8"));
		Assert.DoesNotContain("AreaListUI(Clone)", refused);
		Assert.Contains("m_Area01Text  UILabel.text=\"North\"", picked);
		Assert.Contains("m_Area02Text  UILabel.text=\"Hill Town\"", picked);
		Assert.True(Has(open, "LobbyMgr/m_PanelList8") && !Has(open, "LobbyMgr/m_PanelList16"));
	}

	// A region ticket bought in the shop is used through the region picker: the ladder region moves (zed's, from Hill Town) to
	// the town picked, and the ticket is spent.
	[Fact]
	public void ARegionTicketMovesTheLadderRegion()
	{
		string o = Play.Run(new Player.Options { UserId = "zed" }, Play.Lobby.Then("send LobbyMgr ShopBtn", "wait 2", "send m_PanelList13 SetItemSelect 22", "wait 1",
			"send m_PanelList13 BuyBtn", "wait 2", "send m_PanelList13 UseBtn", "wait 1", "send m_PanelList16 Area01Btn", "wait 1", "send m_AreaList0/AreaListUI(Clone) OnClick",
			"send m_PanelList16 Area02Btn", "wait 1", "send AreaListUI(Clone)#2 OnClick", "send m_PanelList16 SetRegionBtn", "wait 2", "show",
			"send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 LadderMatchPlay", "wait 1", "show"));
		string used = Play.Screens(o)[0];
		Assert.True(Has(used, "LobbyMgr/m_PanelList13/m_ItemObjList11") && !Has(used, "LobbyMgr/m_PanelList13/m_ItemObjList11/m_CountText"));
		Assert.False(Has(used, "LobbyMgr/m_PanelList16") || Has(used, "LobbyMgr/m_PanelList13/m_UseBtn"));
		Assert.Contains("m_PanelList8/m_MyAreaText  UILabel.text=\"Lake Town\"", Play.Screens(o)[1]);
	}

	[Theory]
	[InlineData("AIModePlay")]
	[InlineData("TimeAtkModePlay")]
	public void StageMatchRunsToTheFight(string mode)
	{
		// a locked stage (2) can't be picked: the fight is stage 1
		string o = Play.Run(Region.Then("send m_PanelList8 " + mode, "wait 5", "send Stage1 OnClick", "send Stage0 OnClick", "show").Then(PickAndFight));
		Assert.Contains("RoomMgr/m_StageList/Stage1/m_LockBgImage", Play.Screens(o)[0]);
		string fight = Play.Screens(o)[1];
		FightIsUp(fight, 1, 0);
		Assert.Matches("FightSceneMgr/m_StageText  UILabel.text=\".* 1\"", fight);
	}

	// A time item bought in the shop is offered when a time-attack round is down to 20 s, and adds 10 s to it.
	[Fact]
	public void ATimeItemAddsTenSecondsToATimeAttackRound()
	{
		string o = Play.Run(new Player.Options { UserId = "zed" }, Play.Lobby.Then("send LobbyMgr ShopBtn", "wait 2", "send m_PanelList13 SetItemSelect 46", "wait 1",
			"send m_PanelList13 BuyBtn", "wait 2", "send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 TimeAtkModePlay", "wait 5", "send Stage0 OnClick",
			"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 12", "send FightSceneMgr CloseTutorial", "wait 84", "show",
			"send UseItem(Clone) Btn1", "wait 0.5", "show"));
		string[] s = Play.Screens(o);
		Assert.Contains("m_TimeItemPos/UseItem(Clone)/m_ItemIcon  UISprite.spriteName=\"item_time\"", s[0]);
		Assert.Contains("m_TimeImage1  UISprite.spriteName=\"ff_fight_mode_text_num_2\"", s[0]);
		Assert.Contains("m_TimeImage0  UISprite.spriteName=\"ff_fight_mode_text_num_0\"", s[0]);
		Assert.DoesNotContain("UseItem(Clone)", s[1]);
		Assert.Contains("m_TimeImage1  UISprite.spriteName=\"ff_fight_mode_text_num_3\"", s[1]);
		Assert.Contains("m_TimeImage0  UISprite.spriteName=\"ff_fight_mode_text_num_0\"", s[1]);
	}

	[Fact]
	public void PracticeAgainstThePickedNpc()
	{
		string o = Play.Run(Region.Then("send LobbyMgr PracticeStart", "wait 5", "send RoomMgr GameStart", "wait 1", "send ChSelect3 OnClick", "wait 2", "show", "send RoomMgr GameStart", "wait 10", "show"));
		Assert.Contains("RoomMgr/m_ChName1  UISprite.spriteName=\"ff_main_fight_text_character_Ch_3\"", Play.Screens(o)[0]);
		FightIsUp(Play.Screens(o)[1], 1, 3);
	}

	// A double tap on start is sent once (the second press comes before the enemy model); with no enemy picked, it is one's own character.
	[Fact]
	public void ADoubleTapSendsOnceAndTheEnemyIsOnesOwnCharacter()
	{
		string o = Play.Run(Region.Then("send LobbyMgr PracticeStart", "wait 5", "send RoomMgr GameStart", "send RoomMgr GameStart", "wait 2", "show", "send RoomMgr GameStart", "wait 10", "show"));
		Assert.True(Play.Screens(o)[0].StartsWith("Room") && Has(Play.Screens(o)[0], "RoomMgr/m_NpcSelectBtn"));
		FightIsUp(Play.Screens(o)[1], 1, 1);
	}

	[Fact]
	public void FriendChallengeGoesThroughThePickRoom()
	{
		string o = Play.Run(new Player.Options { Friends = "2000001,2000002" }, Play.Lobby.Then("send LobbyMgr VsTab true", "wait 2",
			"send FriendListUI(Clone) VsBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3",
			"send RoomMgr BuyHpItemBtn", "wait 1", "send ChSelect3 OnClick", "show",   // a character not owned opens its buy box
			"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10", "show"));
		string room = Play.Screens(o)[0];
		Assert.StartsWith("Room", room);
		Assert.Contains("RoomMgr/m_ItemCountText0  UILabel.text=\"1\"", room);
		Assert.Contains("ChBuyMessage(Clone)", room);
		Assert.Contains("MyUI/m_PlayerName  UILabel.text=\"Player\"", Play.Screens(o)[1]);
		Assert.Matches("^L?Scene\\d", Play.Screens(o)[1]);
	}

	static Player.Options Friends => new Player.Options { Friends = "2000001,2000002" };

	[Fact]
	public void PracticeChallengeGoesThroughThePickRoomToTheFight()
	{
		string o = Play.Run(Friends, Play.Lobby.Then("send LobbyMgr VsTab true", "wait 2", "send FriendListUI(Clone) PracticeVsBtn", "wait 1", "show",
			"send MessageBoxA(Clone) Btn1", "wait 3", "show").Then(PickAndFight));
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"2000001Message 203.\"", Play.Screens(o)[0]);
		Assert.StartsWith("Room", Play.Screens(o)[1]);
		Assert.Matches("^L?Scene\\d", Play.Screens(o)[2]);
		Assert.Contains("TagetUI/m_PlayerName  UILabel.text=\"2000001\"", Play.Screens(o)[2]);   // the friend challenged
	}

	// After a battle (given up), a second battle challenge to the same friend within 30 s is refused (box 725); a practice one is not.
	[Fact]
	public void ABattleChallengeAgainTooSoonIsRefused()
	{
		string[] challenge = { "send LobbyMgr VsTab true", "wait 2", "send FriendListUI(Clone) VsBtn", "wait 1" };
		string o = Play.Run(Friends, Play.Lobby.Then(challenge).Then("send MessageBoxA(Clone) Btn1", "wait 3", "send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10",
			"send FightSceneMgr CloseTutorial", "wait 5", "send FightSceneMgr MatchGiveUpBtn", "wait 8", "send LobbyMgr CloseBtn", "wait 1").Then(challenge).Then("show",
			"send MessageBoxA(Clone) Btn1", "send FriendListUI(Clone) PracticeVsBtn", "wait 1", "show"));
		Assert.StartsWith("LobbyScene", Play.Screens(o)[0]);
		Assert.Matches("MessageBoxA\\(Clone\\)/m_Text  UILabel.text=\"\\d+Message 725.\"", Play.Screens(o)[0]);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"2000001Message 203.\"", Play.Screens(o)[1]);
	}

	[Fact]
	public void LadderSearchFindsAnOpponentAndTheRoomPicksByTime()
	{
		string o = Play.Run(Region.Then("send m_PanelList8 LadderMatchPlay", "wait 1", "send m_PanelList8 FindUserBtn", "wait 3", "show", "wait 30", "show"));
		Assert.StartsWith("Room", Play.Screens(o)[0]);
		Assert.Contains("RoomMgr/m_SelectTime1  UISprite.spriteName=\"ff_main_fight_text_select_count_1\"", Play.Screens(o)[0]);
		Assert.Matches("RoomMgr/m_PingImageMatch  UISprite.spriteName=\"ping_\\d\"", Play.Screens(o)[0]);   // the opponent's ping
		Assert.Matches("^L?Scene\\d", Play.Screens(o)[1]);   // the 15 s pick timer chose for the player
	}

	[Fact]
	public void LadderRankingsAndSwitchingLadderOff()
	{
		string o = Play.Run(Region.Then("send m_PanelList8 LadderMatchPlay", "wait 1", "send m_PanelList8 TabBtn1 true", "wait 1", "show",
			"send m_LadderStateBtn OnClick", "wait 1", "send m_PanelList8 FindUserBtn", "wait 3", "show"));
		string world = Play.Screens(o)[0];
		Assert.Contains("m_RankingPanel/LadderRankingListUI(Clone)/m_NameText  UILabel.text=\"Rival 1\"", world);
		Assert.Contains("m_RankingPanel/LadderRankingListUI(Clone)/m_NameText  UILabel.text=\"Rival 2\"", world);
		string off = Play.Screens(o)[1];   // ladder off: the search is refused and the lobby stays
		Assert.StartsWith("LobbyScene", off);
		Assert.True(Has(off, "LobbyMgr/m_PanelList8/m_LadderStateBtn"));
	}

	// The region medal is claimed before the world medal; each claim brings a reward popup whose eggs are drawn once.
	[Fact]
	public void RegionMedalIsClaimedBeforeTheWorldMedalAndEachDrawsEggs()
	{
		string o = Play.Run(new Player.Options { UserId = "ace" }, Play.Lobby.Then("send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 LadderMatchPlay", "wait 1", "show",
			"send m_PanelList8 GetMedalBtn", "wait 2", "show", "send PopupReward(Clone) BtnOk", "wait 2", "show", "send PopupReward(Clone) BtnOk", "wait 1",
			"send m_PanelList8 GetMedalBtn", "wait 2", "send PopupReward(Clone) BtnOk", "wait 2", "send PopupReward(Clone) BtnOk", "wait 1",
			"send m_PanelList8 GetMedalBtn", "wait 2", "send LobbyMgr ShopBtn", "wait 1", "show"));
		string[] s = Play.Screens(o);
		Assert.DoesNotContain("Exception", o);
		Assert.Contains("m_MedalImage  UISprite.spriteName=\"worldleague_medal_big_gold\"", s[0]);
		Assert.Contains("PopupReward(Clone)/m_TextMessage1  UILabel.text=\"Region gold medal\"", s[1]);
		Assert.Contains("m_MedalImage  UISprite.spriteName=\"worldleague_medal_big_bronze\"", s[1]);   // the world medal is next
		Assert.Equal(3, s[2].Split('\n').Count(l => l.Contains("PopupReward(Clone)/m_ImgEgg9") && l.Contains("\"egg02\"")));
		Assert.DoesNotContain("PopupReward", s[3]);   // nothing left to claim
		Assert.False(Has(s[3], "LobbyMgr/m_PanelList8/m_MedalInfoPanel"));
		Assert.Contains("/m_CountText  UILabel.text=\"3\"", s[3]);   // the gold eggs, held in the shop
		Assert.Contains("/m_CountText  UILabel.text=\"2\"", s[3]);   // the spirit eggs
		// a player with no medal waiting sees no medal panel
		Assert.False(Has(Play.Screens(Play.Run(Region.Then("send m_PanelList8 LadderMatchPlay", "wait 1", "show")))[0], "LobbyMgr/m_PanelList8/m_MedalInfoPanel"));
	}

	// The week's ranking, the waiting room, the fight (at the real clock's pace, A tapped fast: won), the reward screen
	// counts down to the lobby, and the lobby's ticker tells of the win.
	[Fact]
	public void TournamentRankingWaitingRoomAndFight()
	{
		string o = Play.RunInRealTime(new Player.Options(), Region.Then("send m_PanelList8 TournamentPlay", "wait 3", "show",
			"send m_PanelList20 BtnUserFind", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3", "show", "wait 27", "show",
			"send FightSceneMgr CloseTutorial", "wait 8").Then(Play.Tapping("A", 12)).Then("wait 10", "show"));
		string week = Play.Screens(o)[0];
		Assert.Contains("TournamentListItem(Clone)/m_TextName  UILabel.text=\"Rival 1\"", week);
		Assert.Contains("TournamentListItem(Clone)/m_TextName  UILabel.text=\"Player\"", week);
		Assert.Contains("m_TextRankingValue  UILabel.text=\"2th\"", week);
		string waiting = Play.Screens(o)[1];
		Assert.True(Has(waiting, "LobbyMgr/m_PanelList20/m_ObjUI1") && !Has(waiting, "LobbyMgr/m_PanelList20/m_ObjUI0"));
		Assert.Contains("m_ObjGropBack/m_ArrImgGropBack4(Clone)", waiting);   // the player's own slot in the bracket
		Assert.Matches("^L?Scene\\d", Play.Screens(o)[2]);
		Assert.StartsWith("LobbyScene", Play.Screens(o)[3]);   // the reward screen counted down to the lobby
		Assert.Contains("InTournamentNotice(Clone)/m_Text  UILabel.text=\"Message 4008: Player.\"", Play.Screens(o)[3]);
	}

	// A player with no punch left (--user spent) gets the buy box instead of the entry; five punches bought for 20 medals let it go on.
	[Fact]
	public void WithNoPunchLeftTheEntryOffersPunchesToBuy()
	{
		string o = Play.Run(new Player.Options { UserId = "spent" }, Play.Lobby.Then("send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 TournamentPlay", "wait 3",
			"send m_PanelList20 BtnUserFind", "wait 1", "show", "send MessageBoxA(Clone) Btn1", "wait 1", "show", "send MessageBoxA(Clone) Btn1", "wait 2", "show",
			"send m_PanelList20 BtnUserFind", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3", "show"));
		string[] s = Play.Screens(o);
		Assert.Contains("MessageBoxA(Clone)/m_TextMain  UILabel.text=\"Message 4004.\"", s[0]);
		Assert.False(Has(s[0], "LobbyMgr/m_PanelList20/m_ImgPunchIcon0"));
		Assert.Contains("MessageBoxA(Clone)/m_TextFunchCount  UILabel.text=\"X5\"", s[1]);
		Assert.True(Has(s[2], "LobbyMgr/m_PanelList20/m_ImgPunchIcon4"));
		Assert.Contains("LobbyMgr/m_CashLabel  UILabel.text=\"30\"", s[2]);
		Assert.True(Has(s[3], "LobbyMgr/m_PanelList20/m_ObjUI1") && !Has(s[3], "LobbyMgr/m_PanelList20/m_ImgPunchIcon4"));   // the waiting room, a punch spent
	}

	[Fact]
	public void SeasonRewardPopupDrawsItsEggs()
	{
		string o = Play.Run(new Player.Options { UserId = "champ" }, Play.Lobby.Then("show", "send PopupReward(Clone) BtnOk", "wait 2", "show"));
		Assert.Contains("PopupReward(Clone)/m_TextMessage1  UILabel.text=\"Tournament season reward\"", Play.Screens(o)[0]);
		Assert.Contains("PopupReward(Clone)/m_ImgEgg", Play.Screens(o)[1]);   // a player with none waiting: LobbyShopTests
	}
}
