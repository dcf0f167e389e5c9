using System;
using System.IO;
using System.Linq;
using Xunit;
using static Play;

// Lobby: the popups after a better score, Kakao invites and their event reward, the operator's
// notices. Each plays the Player from the start.
public class LobbyPopupTests
{
	// An AI stage match (as FightTests plays it, on Play.BlankFighters) that ends by time after one combo of `hits` (none: 0), back in the lobby.
	static string[] Fight(int hits) => Play.Lobby.Then(Play.AiFight).Then("send FightSceneMgr CloseTutorial", "wait 6",
		// the blank fighters land no blows: the combo's end is told as the fighter's code tells it
		hits > 0 ? "send FightSceneMgr SetComboScore " + hits : "wait 0", "wait 110", "send FightSceneMgr AiMatchEnd", "wait 8");

	// As Play.Run, signed in with two friends who play, the Kakao friends `invite` who don't, on a copy of data/ with these changes.
	static string Run(string invite, string[] data, params string[] lines) =>
		Play.RunOnData(data, new Player.Options { Friends = "2000001,2000002", Invite = invite }, lines);

	[Fact]
	public void ABetterScoreShowsTheBestScoreThenTheRankUp()
	{
		string[] s = Play.Screens(Run("", Play.BlankFighters, Fight(10).Then("show", "send LobbyMgr ClosePanelBtn", "wait 3", "show")));
		Assert.Equal(new[] { "UILabel.text=\"600\"" }, Labels(s[0], "m_PanelList4/m_StageScoreText"));	// 10 hits: 2000 x 3% x 10
		Assert.Equal(new[] { "UILabel.text=\"1th\"" }, Labels(s[0], "m_PanelList4/m_RankingText"));
		Assert.Equal(new[] { "UILabel.text=\"600\"" }, Labels(s[0], "m_PanelList4/m_TotalScore"));
		// from third to first, past the friend with 200
		Assert.Equal(new[] { "UISprite.spriteName=\"num_rankingup_1\"" }, Labels(s[1], "m_PanelList2/m_MyRankCount1"));
		Assert.Equal(new[] { "UILabel.text=\"2000002\"" }, Labels(s[1], "m_PanelList2/m_NameText1"));
		Assert.Equal(new[] { "UISprite.spriteName=\"num_rankingup_2\"" }, Labels(s[1], "m_PanelList2/m_FriendRankCount1"));
	}

	[Fact]
	public void NoPopupWithoutABetterScoreAndNoRankUpWithoutPassingAFriend()
	{
		string o = Run("", Play.BlankFighters, Fight(0).Then("show"));
		Assert.DoesNotContain("LobbyMgr/m_PanelList4\n", o);
		Assert.DoesNotContain("LobbyMgr/m_PanelList2\n", o);
		string[] s = Play.Screens(Run("", Play.BlankFighters, Fight(1).Then("show", "send LobbyMgr ClosePanelBtn", "wait 3", "show")));
		Assert.Equal(new[] { "UILabel.text=\"20\"" }, Labels(s[0], "m_PanelList4/m_StageScoreText"));	// still under both friends
		Assert.DoesNotContain("LobbyMgr/m_PanelList2\n", s[1]);
	}

	[Fact]
	public void InviteCountsOnceAndTheFriendWaitsOutTheCooldown()
	{
		string[] s = Play.Screens(Run("3000001,3000002", new string[0], Play.Lobby.Then("show", "send LobbyMgr FriendAddBtn", "wait 2", "show",
			"send FriendAddListUI(Clone) AddBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3",
			"send FriendAddListUI(Clone) AddBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3",	// again: refused
			"send LobbyMgr FriendAddBtn", "wait 2", "send LobbyMgr FriendAddBtn", "wait 2", "show")));
		Assert.DoesNotContain("InGameNotice", s[0]);	// the operator has no notice up
		Assert.Equal(2, Labels(s[1], "FriendAddListUI(Clone)/m_NameText").Length);
		Assert.Contains("UILabel.text=\"Lobby:0Friends\"", Labels(s[1], "m_FriendCount"));
		Assert.Contains("UILabel.text=\"Lobby:1Friends\"", Labels(s[2], "m_FriendCount"));
		Assert.Contains("FriendAddListUI(Clone)/m_TimeImage", s[2]);
		Assert.Contains("UILabel.text=\"29Label 12\"", Labels(s[2], "FriendAddListUI(Clone)/m_HeartTimeText"));	// 29 days left
		Assert.Single(s[2].Split('\n'), l => l.EndsWith("FriendAddListUI(Clone)/m_Btn"));
	}

	[Fact]
	public void TheTenthInvitePaysTheEventReward()
	{
		var lines = Play.Lobby.Then("send LobbyMgr FriendAddBtn", "wait 2").ToList();
		for (int k = 1; k <= 10; k++) {
			if (k == 10) lines.Add("show");
			lines.AddRange(new[] { "send FriendAddListUI(Clone)#" + k + " AddBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2" });
		}
		string[] s = Play.Screens(Run(string.Join(",", Enumerable.Range(3000001, 10)), new string[0], lines.ToArray().Then("show", "send LobbyMgr CloseEventBox", "wait 1", "show")));
		Assert.DoesNotContain("LobbyMgr/m_EventBox\n", s[0]);	// nine invites
		Assert.Contains("LobbyMgr/m_EventBox\n", s[1]);
		Assert.Equal(new[] { "UILabel.text=\"10\"" }, Labels(s[1], "LobbyMgr/m_CountText"));
		Assert.Equal(new[] { "UILabel.text=\"Gold Pouch\"" }, Labels(s[1], "LobbyMgr/m_ItemNameText"));
		Assert.Equal(new[] { "UISprite.spriteName=\"reward_gold\"" }, Labels(s[1], "LobbyMgr/m_ItemIcon"));
		Assert.Equal(new[] { "UILabel.text=\"10,500\"" }, Labels(s[1], "LobbyMgr/m_PointLabel"));
		Assert.DoesNotContain("LobbyMgr/m_EventBox\n", s[2]);
	}

	[Fact]
	public void TheOperatorsNoticeScrollsByAndItsPopupShowsOnce()
	{
		string[] s = Play.Screens(Run("", new[] { "server/Notice.txt=Server maintenance at 4 am\n", "server/Popup.txt=7\tDouble gold this weekend\thttp://localhost/event\n" },
			Play.ToLobby.Then("show", "send LobbyMgr CloseTutoria", "wait 2", "send LobbyMgr CloseEventNotice", "wait 3", "show", "send MessageBoxA(Clone) Btn1", "wait 25", "show")));
		Assert.Equal(new[] { "UILabel.text=\"Server maintenance at 4 am\"" }, Labels(s[0], "InGameNotice(Clone)/m_NoticeText"));
		Assert.Equal(new[] { "UILabel.text=\"Double gold this weekend\"" }, Labels(s[1], "MessageBoxA(Clone)/m_Text"));
		Assert.DoesNotContain("InGameNotice", s[2]);	// scrolled off
		Assert.DoesNotContain("MessageBoxA", s[2]);
	}
}
