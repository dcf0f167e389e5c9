using System.Linq;
using Xunit;

// The fight against another player and the AI opponent, and hack reporting.
// The stand-in server plays the other player of a friend match.
public class FightNetworkTests
{
	// A friend challenge through the pick room into the fight, past the fight's tutorial.
	static readonly string[] FriendFight = Play.Lobby.Then("send LobbyMgr VsTab true", "wait 2",
		"send FriendListUI(Clone) VsBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3",
		"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10", "send FightSceneMgr CloseTutorial");

	static string Friend(params string[] more) { return Play.Run(new Player.Options { Friends = "2000001,2000002" }, FriendFight.Then(more)); }

	[Fact]
	public void BothSidesReadyThenTheRoundClockRuns()
	{
		string[] s = Play.Screens(Friend("wait 3", "show", "wait 5", "show"));
		Assert.Contains("Prefab_ReadyEffect(Clone)", s[0]);
		Assert.True(FightSceneMgr.instance.m_bEnemyStart);
		Assert.Contains("m_TimeImage0  UISprite.spriteName=\"ff_fight_mode_text_num_9\"", s[0]);   // 99 while both get ready
		Assert.DoesNotContain("m_TimeImage0  UISprite.spriteName=\"ff_fight_mode_text_num_9\"", s[1]);
	}

	[Fact]
	public void TheOtherFighterActsOnTheRelayedReports()
	{
		Friend("wait 8", "send PadDirect _CheckButton -200,0,0", "wait 1");
		PlayerScript p = FightSceneMgr.instance.ScrPlayer, e = FightSceneMgr.instance.ScrEnemy;
		Assert.False(e.bControl);
		Assert.Equal(enAniCode.Move_Back, p.GetLastAniTag());
		Assert.Equal(enAniCode.Move_Back, e.GetLastAniTag());
		Assert.True(e.transform.position.x > 2f);   // it walked back, away from the player, from 1.5
	}

	// Over the network, at the real clock's pace: the player's blows land on the other fighter, and the stand-in mirrors them
	// back through the relayed reports; the fighter knocked out strikes no more, so the player takes both rounds of the best of three.
	[Fact]
	public void FriendMatchHitsLandBothWaysAndTwoRoundsWin()
	{
		var script = FriendFight.Then("wait 8", "show");
		for (int i = 0; i < 10; i++) script = script.Then(Play.Tapping("A", 3)).Then("show");
		string[] s = Play.Screens(Play.RunInRealTime(new Player.Options { Friends = "2000001,2000002" }, script.Then("wait 8", "show")));
		Assert.Contains(s, x => x.Contains("MyUI/HpBar  UIFilledSprite.fillAmount=0.") && x.Contains("TagetUI/HpBar  UIFilledSprite.fillAmount=0."));
		Assert.Contains("MyUI/m_WinImage1  UISprite.spriteName=\"ff_fight_mode_icon_win\"", s.Last());
		Assert.DoesNotContain("TagetUI/m_WinImage0  UISprite", s.Last());
		Assert.Contains("m_GameOver  UISprite.spriteName=\"ff_main_text_you_win\"", s.Last());
	}

	// The AI drives the enemy only. (Where it goes is not asserted: its timers run on the fight's wall clock (TableManager.GetSystemTime),
	// which hardly moves at Speed 0, so its first random pick, a walk or a stop, holds for the whole test.)
	[Fact]
	public void TheAiDrivesTheEnemyOnly()
	{
		Play.Run(Play.Lobby.Then(Play.AiFight).Then("send FightSceneMgr CloseTutorial", "wait 8"));
		PlayerScript p = FightSceneMgr.instance.ScrPlayer, e = FightSceneMgr.instance.ScrEnemy;
		Assert.True(MyInfoMgr.instance.m_bGamePlay);
		Assert.True(e.GetComponent<PlayerAIScript>().enabled);
		Assert.False(p.GetComponent<PlayerAIScript>().enabled);
	}

	// An energy drink (SP) and a health drink bought in the shop, then used in an AI stage fight.
	[Fact]
	public void ItemsBoughtInTheShopAreUsedInTheFight()
	{
		string[] s = Play.Screens(Play.Run(Play.Lobby.Then("send LobbyMgr ShopBtn", "wait 2", "send m_PanelList13 BuyBtn", "wait 2",
			"send m_ItemObjList2 OnClick", "wait 1", "send m_PanelList13 BuyBtn", "wait 2", "send m_PanelList13 BuyBtn", "wait 2").Then(Play.AiFight).Then(
			"send FightSceneMgr CloseTutorial", "wait 8", "show", "send m_HpItemListPanel/UseItem(Clone) Btn1", "send m_SpItemListPanel/UseItem(Clone) Btn1", "wait 2", "show")));
		Assert.Contains("m_SpItemListPanel/UseItem(Clone)/m_ItemCount  UILabel.text=\"2\"", s[0]);
		Assert.Contains("m_HpItemListPanel/UseItem(Clone)/m_ItemCount  UILabel.text=\"1\"", s[0]);
		Assert.DoesNotContain("m_SpItemListPanel", s[1]);   // used: the list closes
		Assert.Equal(1, MyInfoMgr.instance.FoodItemList[44].m_iCount);
		Assert.Equal(500f, FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurSP());
		// health is full: the health drink is refused and kept
		Assert.Contains("m_HpItemListPanel/UseItem(Clone)", s[1]);
		Assert.Equal(1, MyInfoMgr.instance.FoodItemList[1].m_iCount);
	}

	// A ladder match of a guild leader ends (by time) on the world-league result, which offers to invite the opponent.
	[Fact]
	public void GuildInviteIsOfferedAfterALadderMatch()
	{
		string o = Play.Run(new Player.Options { UserId = "tora" }, Play.Lobby.Then(Play.Ladder).Then("show", "send m_WorldReward GulidInviteBtn", "wait 0.5", "show"));
		string[] s = Play.Screens(o);
		Assert.Contains("m_WorldReward/m_GuildInviteBtn", s[0]);
		// the opponent, Zed, is in no guild: the invite is sent and waits for him
		Assert.DoesNotContain("m_WorldReward/m_GuildInviteBtn", s[1]);
		Assert.DoesNotContain("MessageBoxE(Clone)", s[1]);
		// a player in no guild (a region picked first) is not offered it on the same result
		string none = Play.Shown(Play.Lobby.Then(Play.Region).Then(Play.Ladder));
		Assert.Contains("FightSceneMgr/m_WorldReward\n", none.Replace("\r", ""));
		Assert.DoesNotContain("m_GuildInviteBtn", none);
	}

	// The phone answers the rooting check at the fight's start "rooted": the client keeps it and reports it to the server.
	[Fact]
	public void RootingIsCheckedWhenTheFightStarts()
	{
		KaKaoMgr.rooted = true;
		try {
			string o = Friend("wait 5");
			Assert.True(MyInfoMgr.instance.RootingMy);
			Assert.Contains("GameServer: RequestRooting True", o);
		}
		finally { KaKaoMgr.rooted = false; }
	}
}
