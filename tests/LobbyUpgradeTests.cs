using System;
using System.Linq;
using System.Text;
using Xunit;

// Lobby: item enchant, costume option roulette (in the dress room) and the event web view, played from the start.
public class LobbyUpgradeTests
{
	// Ten random-box items kept, then the inventory. Its first row holds cubics (Punch, Punch, Kick, Punch), its second accessories
	// (the third an Iron Ring +1); an enchant with a grade 1 material costs 6,000 points.
	static readonly string[] Inven = Play.Lobby.Then("send LobbyMgr ShopBtn", "wait 2", "send m_ItemObjList7 OnClick", "wait 1",
		"send m_PanelList11 RandomBoxBuy", "wait 4", "send m_PanelList11 AllInvenItem", "wait 2", "send LobbyMgr InvenBtn", "wait 2");
	// The dress room; its third outfit tile is the Champion Suit (9,000 points, an option roll 1,000).
	static readonly string[] Champion = Play.Lobby.Then("send LobbyMgr InvenBtn", "wait 2", "send m_PanelList14 DressBtn", "wait 5",
		"send m_DressItemObj(Clone)#3 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "send m_DressItemObj(Clone)#3 DressOptionBtn1", "wait 1");

	static string[] Upgrade(string item) { return new[] { "send " + item + " SelectItem true", "send m_PanelList13 UpGradeBtn", "wait 1" }; }
	static readonly string[] Feed = { "send m_StuffItemList/InvenList(Clone)/m_InvenItem0 SelectItem true", "send m_PanelList10 UpgradeBtn", "wait 2", "show" };

	// A Punch Cube fed another rises to +2 with the rank-up pop; a Kick Cube then gives it an eleventh of the exp.
	[Fact]
	public void EnchantRaisesACubicAndUsesUpTheMaterial()
	{
		string output = Play.Run(Inven.Then(Upgrade("m_ItemUIList/InvenList(Clone)/m_InvenItem0")).Then(Feed).Then(Feed));
		string[] screens = Play.Screens(output);
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("m_UpGradeItmeLevel  UILabel.text=\"+2\"", screens[0]);
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"0 / 20\"", screens[0]);
		Assert.Contains("m_FontFxPos/Fx_pop01(Clone)", screens[0]);
		Assert.Contains("m_PointLabel  UILabel.text=\"4,000\"", screens[0]);
		Assert.Contains("m_InvenCountText  UILabel.text=\"9/20\"", screens[0]);
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"8 / 20\"", screens[1]);
		Assert.Contains("m_PointLabel  UILabel.text=\"3,800\"", screens[1]);   // the +2 row's price for a grade 1 material
		Assert.Contains("m_InvenCountText  UILabel.text=\"8/20\"", screens[1]);
	}

	// An Iron Ring +1 fed the first material offered (an Iron Ring +2, priced 200) reaches full exp and becomes its enchant
	// target, the Iron Ring +2.
	[Fact]
	public void EnchantedAccessoryBecomesItsNextGrade()
	{
		string screen = Play.Screens(Play.Run(Inven.Then(Upgrade("m_InvenItem2#2")).Then(Feed))).Last();
		Assert.Contains("m_UpGradeItmeName  UILabel.text=\"Iron Ring(2Label 52)\"", screen);
		Assert.Contains("m_FontFxPos/Fx_pop01(Clone)", screen);
		Assert.Contains("m_PointLabel  UILabel.text=\"9,800\"", screen);
	}

	// A second enchant of the Kick Cube (still +1) needs 6,000 of the 4,000 points left: refused, nothing used up.
	[Fact]
	public void EnchantIsRefusedWhenPointsAreShort()
	{
		string[] screens = Play.Screens(Play.Run(Inven.Then(Upgrade("m_ItemUIList/InvenList(Clone)/m_InvenItem2")).Then(Feed).Then(Feed)));
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"8 / 10\"", screens[0]);
		Assert.DoesNotContain("Message 712.", screens[0]);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 712.\"", screens[1]);
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"8 / 10\"", screens[1]);
		Assert.Contains("m_PointLabel  UILabel.text=\"4,000\"", screens[1]);
		Assert.Contains("m_InvenCountText  UILabel.text=\"9/20\"", screens[1]);
	}

	// The roll spins the wheel and stops it on the option the costume now shows; the re-roll costs 40 %, too much for
	// the points left, and is refused.
	[Fact]
	public void OptionRouletteStopsOnTheRolledOptionThenARerollIsRefused()
	{
		string output = Play.Run(Champion.Then("send m_OptionRoulette OptionAddPopOK", "wait 1", "show", "wait 10", "show",
			"send m_OptionRoulette OptionAddPopOK", "wait 2", "show"));
		string[] screens = Play.Screens(output);
		Assert.DoesNotContain("Exception", output);
		Assert.DoesNotContain("m_OptionRoulette/m_FxObj", screens[0]);   // still spinning
		Assert.Contains("m_PointLabel  UILabel.text=\"0\"", screens[0]);
		string stopped = screens[1];
		const string tile = "m_OptionLabe0  UILabel.text=\"";
		int at = stopped.IndexOf(tile, StringComparison.Ordinal) + tile.Length;
		string option = stopped.Substring(at, stopped.IndexOf('"', at) - at);
		Assert.Matches("rises\\. [12]%$", option);
		Assert.Contains("/m_Label  UILabel.text=\"" + option + "\"", stopped);
		Assert.Contains("m_OptionRoulette/m_FxObj", stopped);
		Assert.Contains("m_RouletteGold  UILabel.text=\"400\"", stopped);
		Assert.Contains("m_RouletteBtn  UISprite.spriteName=\"btn_costume_option_cancle02_normal\"", stopped);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 712.\"", screens[2]);
		Assert.Contains(tile + option + "\"", screens[2]);
	}

	// On a sub-dress: the Blue Scarf's special socket (30 medals) opens empty; the special wheel fills it for 100 points
	// and stops on the option the scarf's special slot now shows.
	[Fact]
	public void SpecialOptionRouletteOnTheScarfStopsOnTheRolledOption()
	{
		string output = Play.Run(Play.Lobby.Then("send LobbyMgr InvenBtn", "wait 2", "send m_PanelList14 DressBtn", "wait 5", "send DressTab2 OnClick",
			"wait 1", "send m_DressItemObj(Clone)#2 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "send m_DressItemObj(Clone)#2 OnClick",
			"wait 2", "send RoomMgr AddSpecialBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3", "send m_DressItemObj(Clone)#2 DressSpecialOptionBtn1",
			"wait 1", "send m_OptionRoulette OptionAddPopOK", "wait 10", "show"));
		string stopped = Play.Screens(output).Last();
		Assert.DoesNotContain("Exception", output);
		const string tile = "m_OptionLabe2  UILabel.text=\"";
		int at = stopped.IndexOf(tile, StringComparison.Ordinal) + tile.Length;
		string option = stopped.Substring(at, stopped.IndexOf('"', at) - at);
		Assert.Matches("rises\\. [123]%$", option);
		Assert.Contains("/m_Label  UILabel.text=\"" + option + "\"", stopped);
		Assert.Contains("m_OptionRoulette/m_FxObj", stopped);
		Assert.Contains("m_PointLabel  UILabel.text=\"9,400\"", stopped);
	}

	// The event button closes the connection and opens the platform page with the player's key and base64 nickname;
	// the back key closes it and reconnects, so a coin purchase goes through again.
	[Fact]
	public void EventWebViewOpensThePageAndTheBackKeyClosesIt()
	{
		string output = Play.Run(Play.Lobby.Then("send LobbyMgr EventBtn", "wait 1", "show", "key Escape", "wait 5", "show",
			"send LobbyMgr CoinBtn", "wait 2", "send CoinListItemUI(Clone) BuyBtn", "wait 3", "show"));
		string[] screens = Play.Screens(output);
		string page = output.Split('\n').Single(l => l.StartsWith("WebViewObject.LoadURL "));
		Assert.Contains("/platformView?idp=kakao&playerKey=", page);
		Assert.EndsWith("&nickName=" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Player")), page.TrimEnd());   // the sign-in stand-in's nickname
		Assert.Contains("MessageBoxE(Clone)", screens[0]);
		Assert.DoesNotContain("MessageBoxE(Clone)", screens[1]);
		Assert.Contains("m_CashLabel  UILabel.text=\"40\"", screens[2]);
	}
}
