using System;
using System.Linq;
using Xunit;

// Lobby and shop: played from the start as a user taps through the lobby, read off what `show` and the log print.
public class LobbyShopTests
{
	static readonly string[] Shop = Play.Lobby.Then("send LobbyMgr ShopBtn", "wait 2");
	static readonly string[] Box = Shop.Then("send m_ItemObjList7 OnClick", "wait 1", "send m_PanelList11 RandomBoxBuy", "wait 4");
	static readonly string[] Inven = Box.Then("send m_PanelList11 AllInvenItem", "wait 2", "send LobbyMgr InvenBtn", "wait 2");


	// The login (ResultServer, RequestCert → ResultLogin, the informs, InformRefresh) leads into the lobby, which shows the login's
	// balances, hearts and inventory, and the ping (the server's ping test is answered; loopback: the best of three marks);
	// a player with no season reward waiting gets no reward popup.
	[Fact]
	public void LobbyEntryShowsBalancesHeartsInventoryAndPing()
	{
		string output = Play.Run(Play.Lobby.Then("show"));
		string screen = Play.Screens(output).Last();
		Assert.DoesNotContain("Exception", output);
		Assert.True(MyInfoMgr.instance.m_bLogin);
		Assert.True(MyInfoMgr.instance.m_bRefresh);
		Assert.True(MyInfoMgr.instance.m_bOpenPromotion);	// the platform's promotion and ad are asked for, once a session
		Assert.StartsWith("LobbyScene", screen);
		Assert.Contains("m_CashLabel  UILabel.text=\"50\"", screen);
		Assert.Contains("m_PointLabel  UILabel.text=\"10,000\"", screen);
		Assert.Contains("m_InvenCountText  UILabel.text=\"0/20\"", screen);
		Assert.Contains("LobbyMgr/m_HeartList4\n", screen.Replace("\r", ""));
		Assert.DoesNotContain("LobbyMgr/m_HeartList5", screen);
		Assert.Contains("LobbyMgr/m_PingImage  UISprite.spriteName=\"ping_3\"", screen);
		Assert.DoesNotContain("PopupReward(Clone)", screen);
	}

	// An online friend's ping shows in the friend list with the server's next ping test.
	[Fact]
	public void FriendListShowsTheFriendsPing()
	{
		string screen = Play.Screens(Play.Run(new Player.Options { Friends = "2000001" }, Play.Lobby.Then("send LobbyMgr VsTab true", "wait 10", "show"))).Last();
		Assert.Matches("FriendListUI\\(Clone\\)/m_PingTimeText  UILabel.text=\"\\d+ms\"", screen);
	}

	[Fact]
	public void TutorialPagesThenEventNotice()
	{
		string tutorial = Play.Shown(Play.ToLobby.Then("send m_Tutorial NextBtn", "send m_Tutorial NextBtn", "send m_Tutorial NextBtn", "wait 1"));
		Assert.Contains("m_Tutorial/m_TetleText  UILabel.text=\"Special moves\"", tutorial);
		Assert.DoesNotContain("m_Tutorial/m_Btn1", tutorial);
		string notice = Play.Shown(Play.ToLobby.Then("send LobbyMgr CloseTutoria", "wait 2"));
		Assert.Contains("m_EventNotice/m_TetleText  UILabel.text=\"Weekend gold bonus\"", notice);
		Assert.DoesNotContain("m_Tutorial", notice);
		// The first page's image fails to download: its title still shows, and the next page keeps its own title.
		string[] missing = Play.Screens(Play.RunOnData(new[] { "cdn/notice/image/tutorial01.png=" }, new Player.Options(),
			Play.ToLobby.Then("show", "send m_Tutorial NextBtn", "wait 1", "show")));
		Assert.Contains("m_Tutorial/m_TetleText  UILabel.text=\"Moving and attacking\"", missing[^2]);
		Assert.Contains("m_Tutorial/m_TetleText  UILabel.text=\"Special moves\"", missing[^1]);
		Assert.DoesNotContain("m_Tutorial/m_Btn1", missing[^1]);
	}

	[Fact]
	public void ItemShopBuysAndRefusesWhenMedalsAreShort()
	{
		string screen = Play.Shown(Shop.Then("send m_PanelList13 BuyBtn", "wait 2", "send m_PanelList13 BuyBtn", "wait 2",
			"send m_ItemObjList9 OnClick", "wait 1", "send m_PanelList13 BuyBtn", "wait 1"));
		Assert.Contains("m_ItemObjList0/m_CountText  UILabel.text=\"2\"", screen);
		Assert.Contains("m_PointLabel  UILabel.text=\"9,400\"", screen);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 713.\"", screen);
		Assert.Contains("m_CashLabel  UILabel.text=\"50\"", screen);
	}

	[Fact]
	public void InventoryExpansionRaisesTheSlotCount()
	{
		string screen = Play.Shown(Shop.Then("send m_ItemObjList8 OnClick", "wait 1", "send m_PanelList13 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2"));
		Assert.Contains("m_InvenCountText  UILabel.text=\"0/25\"", screen);
		Assert.Contains("m_PointLabel  UILabel.text=\"8,000\"", screen);
		Assert.Contains("m_ItemPriceText  UILabel.text=\"10\"", screen);   // the next step is priced in medals
	}

	[Fact]
	public void CoinShopBuysGoldUntilMedalsRunOut()
	{
		var buys = Enumerable.Repeat(new[] { "send CoinListItemUI(Clone) BuyBtn", "wait 3" }, 6).SelectMany(l => l).ToArray();
		string screen = Play.Shown(Play.Lobby.Then("send LobbyMgr CoinBtn", "wait 2").Then(buys));
		Assert.Contains("m_PanelList7/m_GoldText  UILabel.text=\"15,000\"", screen);
		Assert.Contains("m_CashLabel  UILabel.text=\"0\"", screen);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 713.\"", screen);
	}

	// A medal pack bought with real money is refused unpaid, and the medals stay as they were.
	[Fact]
	public void CashShopPurchaseIsRefusedUnpaid()
	{
		string screen = Play.Shown(Play.Lobby.Then("send LobbyMgr CashBtn", "wait 2", "send CoinListItemUI(Clone) BuyBtn", "wait 3"));
		Assert.Contains("m_CoinCount  UILabel.text=\"X 55\"", screen);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"unpaid: medal_pack_small\"", screen);
		Assert.Contains("m_CashLabel  UILabel.text=\"50\"", screen);
	}

	[Fact]
	public void BadgeShopBuysBadgesWithMedals()
	{
		string screen = Play.Shown(Play.Lobby.Then("send LobbyMgr BadgeBtn", "wait 2", "send CoinListItemUI(Clone) BuyBtn", "wait 3"));
		Assert.Contains("m_BadgeLabel  UILabel.text=\"20\"", screen);
		Assert.Contains("m_CashLabel  UILabel.text=\"40\"", screen);
	}

	[Fact]
	public void ReviewPopupClosesOnceRewarded()
	{
		Assert.Contains("m_PanelList7/m_PopUp", Play.Shown(Play.Lobby.Then("send LobbyMgr CoinBtn", "wait 2")));
		Assert.DoesNotContain("m_PanelList7/m_PopUp", Play.Shown(Play.Lobby.Then("send LobbyMgr CoinBtn", "wait 2", "send m_PanelList7 PopUpBtn", "wait 2",
			"send LobbyMgr CoinBtn", "wait 1", "send LobbyMgr CoinBtn", "wait 2")));
	}

	[Theory]
	[InlineData("GIFT", "2014", "WELCOME1", "11,000", false)]
	[InlineData("GIFT", "2014", "WELCO", "10,000", true)]       // 13 characters
	[InlineData("GIFT", "2014", "WELCOME2", "10,000", true)]    // not a registered coupon
	public void CouponGivesItsRewardOrIsRefused(string a, string b, string c, string point, bool refused)
	{
		string screen = Play.Shown(Play.Lobby.Then("send LobbyMgr CoinBtn", "wait 2", "send m_PanelList7 BtnCouponSign", "send m_Unt1 OnInput " + a,
			"send m_Unt2 OnInput " + b, "send m_Unt3 OnInput " + c.Substring(0, Math.Min(4, c.Length)), "send m_Unt4 OnInput " + (c.Length > 4 ? c.Substring(4) : ""),
			"send m_PanelList7 StrBtn", "wait 2"));
		Assert.Contains("m_PointLabel  UILabel.text=\"" + point + "\"", screen);
		Assert.Equal(refused, screen.Contains("UILabel.text=\"Message 720.\""));
	}

	[Fact]
	public void RandomBoxRevealsTenAndRefusesASecondWhileUnclaimed()
	{
		string screen = Play.Shown(Box.Then("send m_PanelList11 RandomBoxBuy", "wait 1"));
		Assert.Equal(10, screen.Split('\n').Count(l => l.Contains("m_PanelList11/m_ItemList") && l.TrimEnd().EndsWith("/m_QuestionImage")));
		Assert.Contains("m_BadgeLabel  UILabel.text=\"5\"", screen);
		Assert.Contains("UILabel.text=\"Message 47.\"", screen);
	}

	[Fact]
	public void RandomBoxResultsAreSoldOrKept()
	{
		string screen = Play.Shown(Box.Then("send m_PanelList11/m_ItemList0 ItemDrag", "wait 1", "send m_PanelList11 SellItem", "wait 1",
			"send MessageBoxA(Clone) Btn1", "wait 2", "send m_PanelList11 AllInvenItem", "wait 2"));
		Assert.Contains("m_PointLabel  UILabel.text=\"10,100\"", screen);
		Assert.Contains("m_InvenCountText  UILabel.text=\"9/20\"", screen);
	}

	// A cubic sells for what the box offers: its SellCost (100) and 50 a level (+1).
	[Fact]
	public void InventoryEquipsSellsAndRefusesToSellWhatIsEquipped()
	{
		string[] s = Play.Screens(Play.Run(Inven.Then("send m_PanelList13 EquipInvenItem", "wait 2", "send m_InvenItem1 OnClick", "wait 1",
			"send m_PanelList13 SellInvenItem", "wait 1", "show", "send MessageBoxA(Clone) Btn1", "wait 2",
			"send m_InvenItem0 OnClick", "wait 1", "send m_PanelList13 SellInvenItem", "wait 1", "show")));
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"150Message 211.\"", s[0]);
		string screen = s[1];
		Assert.Contains("m_EquipBtn  UISprite.spriteName=\"btn_inven_equip_off_normal\"", screen);   // the first item is worn
		Assert.Contains("m_InvenCountText  UILabel.text=\"9/20\"", screen);
		Assert.Contains("m_PointLabel  UILabel.text=\"10,150\"", screen);
		Assert.Contains("UILabel.text=\"Message 523.\"", screen);
	}

	// Accessories go to the slots of their type: a ring (type 6) to the second, then the third; a band (type 5) to the first;
	// a third ring finds both ring slots taken (box 51).
	[Fact]
	public void AccessoriesAreWornInTheSlotsOfTheirType()
	{
		string[] wear = { "send m_PanelList13 EquipInvenItem", "wait 2", "show" };
		string[] s = Play.Screens(Play.Run(Inven.Then("send m_InvenItem2#2 OnClick", "wait 1").Then(wear).Then("send m_InvenItem1#2 OnClick", "wait 1").Then(wear)
			.Then("send m_InvenItem0#2 OnClick", "wait 1").Then(wear).Then("send m_InvenItem4#2 OnClick", "wait 1").Then(wear)));
		Assert.Contains("m_PanelList14/m_EqitemList1  UISprite.spriteName=\"acc_ring\"", s[0]);
		Assert.Contains("m_PanelList14/m_EqitemList0  UISprite.spriteName=\"acc_band\"", s[1]);
		Assert.Contains("m_PanelList14/m_EqitemList2  UISprite.spriteName=\"acc_ring\"", s[2]);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 51.\"", s[3]);
	}
}
