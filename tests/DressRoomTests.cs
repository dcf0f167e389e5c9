using System;
using Xunit;

// Character and dressing: from the lobby's inventory into the dress room (Room in dress mode), read off `show`.
public class DressRoomTests
{
	// Into the lobby past the first-run tutorial and event notice, then the inventory (character 1 selected).
	static readonly string[] Inven = Play.Lobby.Then("send LobbyMgr InvenBtn", "wait 2");
	// The dress room of character 1: outfit tiles #1 Basic (free), #2 Street Suit (3,000), #3 Champion Suit (9,000);
	// after DressTab2, sub-dress tiles #1 Red Cape (2,000), #2 Blue Scarf (500, a special socket for 30 medals).
	static readonly string[] Room = Inven.Then("send m_PanelList14 DressBtn", "wait 5");
	static readonly string[] BuyChampion = { "send m_DressItemObj(Clone)#3 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2" };

	const string Selected = "m_SelectImage  UISprite.spriteName=\"ff_main_fight_costume_shop_select_border\"";
	static string Tile(string name) { return "m_ItemNAmeText  UILabel.text=\"" + name + "\""; }
	// A costume tile's lines from its name to the next tile's name (its selection image comes after its name).
	static string TileOf(string screen, string name)
	{
		int i = screen.IndexOf(Tile(name), StringComparison.Ordinal);
		int j = screen.IndexOf("m_ItemNAmeText", i + 1, StringComparison.Ordinal);
		return screen.Substring(i, (j < 0 ? screen.Length : j) - i);
	}

	[Fact]
	public void DressButtonOpensTheRoomAndBackReopensTheInventory()
	{
		string output = Play.Run(Room.Then("show", "send RoomMgr GameBack", "wait 5", "show"));
		string[] screens = output.Split("scene ");
		Assert.DoesNotContain("Exception", output);
		string room = screens[1];
		Assert.StartsWith("Room", room);
		Assert.Contains("m_ChName0  UISprite.spriteName=\"ff_main_fight_text_character_Ch_1\"", room);
		Assert.Contains(Tile("Red Fist Street Suit"), room);
		Assert.Contains(Tile("Red Fist Champion Suit"), room);
		Assert.DoesNotContain(Tile("Red Cape"), room);   // the outfit tab lists no sub-dresses
		Assert.Contains("m_ChLevelGold0  UILabel.text=\"1,000\"", room);
		string lobby = screens[2];
		Assert.StartsWith("LobbyScene", lobby);
		Assert.Contains("m_TitleImage  UISprite.spriteName=\"title_inven\"", lobby);
		Assert.Contains("m_PanelList14/m_UpBtn  UISprite.spriteName=\"btn_inven_costume_levelup_normal\"", lobby);
	}

	// Characters are bought with medals (50 at the start): character 3 (150) is refused by the server (box 713: medals short), character 2 (40)
	// is bought; the 10 left are too few for the Blue Scarf's special socket (30), refused with the same box.
	[Fact]
	public void BuyingACharacterIsRefusedWhenMedalsAreShortThenSucceeds()
	{
		string refused = Play.Shown(Inven.Then("send 3 OnClick", "wait 1", "send m_PanelList14 DressBtn", "wait 1", "send ChBuyMessage(Clone) Btn1", "wait 2"));
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 713.\"", refused);
		Assert.Contains("m_PanelList14/m_UpBtn  UISprite.spriteName=\"btn_inven_char_buy_normal\"", refused);
		Assert.Contains("LobbyMgr/m_CashLabel  UILabel.text=\"50\"", refused);

		string[] s = Play.Screens(Play.Run(Inven.Then("send 2 OnClick", "wait 1", "send m_PanelList14 DressBtn", "wait 1", "send ChBuyMessage(Clone) Btn1", "wait 2", "show",
			"send 1 OnClick", "wait 1", "send m_PanelList14 DressBtn", "wait 5", "send DressTab2 OnClick", "wait 1", "send m_DressItemObj(Clone)#2 BuyBtn", "wait 1",
			"send MessageBoxA(Clone) Btn1", "wait 2", "send m_DressItemObj(Clone)#1 OnClick", "wait 1", "send m_DressItemObj(Clone)#2 OnClick", "wait 2",
			"send RoomMgr AddSpecialBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3", "show")));
		string bought = s[0];
		Assert.Contains("m_PanelList14/m_NameImage  UISprite.spriteName=\"ff_main_fight_text_character_Ch_2\"", bought);
		Assert.Contains("m_PanelList14/m_UpBtn  UISprite.spriteName=\"btn_inven_costume_levelup_normal\"", bought);
		Assert.Contains("LobbyMgr/m_CashLabel  UILabel.text=\"10\"", bought);
		Assert.DoesNotContain("ChBuyMessage(Clone)", bought);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 713.\"", s[1]);
		Assert.Contains("RoomMgr/m_CashLabel  UILabel.text=\"10\"", s[1]);
	}

	[Fact]
	public void BuyingACostumeThenTooFewPointsOpensTheGoldShop()
	{
		string[] screens = Play.Screens(Play.Run(Room.Then("send m_DressItemObj(Clone)#2 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2",
			"send m_DressItemObj(Clone)#3 BuyBtn", "wait 1", "show", "send MessageBoxA(Clone) Btn1", "wait 1", "show")));
		string screen = screens[0];
		Assert.Contains("m_PointLabel  UILabel.text=\"7,000\"", screen);
		Assert.Contains("m_Btn  UISprite.spriteName=\"btn_costume_levelup_normal\"", screen);   // the bought suit now offers a level-up
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 712.\"", screen);
		Assert.DoesNotContain("RoomMgr/m_CoinShop\n", screen.Replace("\r", ""));

		Assert.Contains("RoomMgr/m_CoinShop\n", screens[1].Replace("\r", ""));
	}

	// A tapped costume not owned is only previewed; an owned one is equipped, and a second tap on an owned sub-dress takes it off.
	// Back in the room the equipped costume is the one selected.
	[Fact]
	public void EquipPreviewAndUnequipAreWhatTheRoomShowsOnReturn()
	{
		string output = Play.Run(Room.Then("send m_DressItemObj(Clone)#2 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2",
			"send m_DressItemObj(Clone)#3 OnClick", "wait 1", "show",
			"send m_DressItemObj(Clone)#2 OnClick", "wait 2",
			"send DressTab2 OnClick", "wait 1", "send m_DressItemObj(Clone)#1 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2",
			"send m_DressItemObj(Clone)#1 OnClick", "wait 2", "send m_DressItemObj(Clone)#1 OnClick", "wait 2",
			"send RoomMgr GameBack", "wait 5", "send m_PanelList14 DressBtn", "wait 5", "show", "send DressTab2 OnClick", "wait 1", "show"));
		Assert.DoesNotContain("Exception", output);
		string[] screens = output.Split("scene Room");
		Assert.Contains("m_DressText  UILabel.text=\"The suit of a tournament winner.\"", screens[1]);   // the preview
		Assert.Contains(Selected, TileOf(screens[2], "Red Fist Street Suit"));
		Assert.DoesNotContain(Selected, TileOf(screens[2], "Red Fist Champion Suit"));
		Assert.Contains(Tile("Red Cape"), screens[3]);
		Assert.DoesNotContain(Selected, TileOf(screens[3], "Red Cape"));
	}

	// After the Champion Suit (9,000 of 10,000 points) and the Blue Scarf (500): the scarf's special socket takes 30 medals,
	// the suit's first level-up 500 points, and the second (1,000) is refused. A level-up that fails its chance (the next level's
	// SuccessChance, 80 in 100) is paid and keeps the level. With 10 medals left (character 2 bought), the socket is refused.
	[Fact]
	public void CostumeLevelUpAndSpecialSocketThenTooFewPoints()
	{
		string[] scarf = { "send DressTab2 OnClick", "wait 1", "send m_DressItemObj(Clone)#2 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2",
			"send m_DressItemObj(Clone)#1 OnClick", "wait 1", "send m_DressItemObj(Clone)#2 OnClick", "wait 2" };
		string[] bought = Room.Then(BuyChampion).Then(scarf), socket = { "send RoomMgr AddSpecialBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 3" };
		string opened = Play.Shown(bought.Then(socket));
		Assert.Contains("m_OptionBgImage2  UISprite.spriteName=\"btn_costume_option_list01_normal\"", opened);   // the socket opens empty
		Assert.Contains("m_CashLabel  UILabel.text=\"20\"", opened);
		string refused = Play.Shown(Inven.Then("send 2 OnClick", "wait 1", "send m_PanelList14 DressBtn", "wait 1", "send ChBuyMessage(Clone) Btn1", "wait 2",
			"send 1 OnClick", "wait 1", "send m_PanelList14 DressBtn", "wait 5").Then(scarf).Then(socket));
		Assert.DoesNotContain("m_OptionBgImage2  UISprite.spriteName=\"btn_costume_option_list01_normal\"", refused);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=", refused);
		Assert.Contains("m_CashLabel  UILabel.text=\"10\"", refused);

		string[] levelUp = bought.Then("send DressTab1 OnClick", "wait 1", "send m_DressItemObj(Clone)#3 BuyBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 0.2");
		string screen = Play.Shown(levelUp.Then("wait 2", "send m_DressItemObj(Clone)#3 BuyBtn", "wait 1"));
		Assert.Contains("m_LevelText  UILabel.text=\"1\"", screen);
		Assert.Contains("m_PriceText  UILabel.text=\"1,000\"", screen);
		Assert.Contains("m_LevelUpFxImage  UISprite.spriteName=\"costume_levelup_text_s\"", screen);
		Assert.Contains("m_PointLabel  UILabel.text=\"0\"", screen);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 712.\"", screen);
		string failed = Play.Screens(Play.Run(new[] { 0.99 }, levelUp.Then("show")))[0];
		Assert.Contains("m_LevelUpFxImage  UISprite.spriteName=\"costume_levelup_text_f\"", failed);
		Assert.Contains("m_LevelText  UILabel.text=\"0\"", failed);
		Assert.Contains("m_PriceText  UILabel.text=\"500\"", failed);
		Assert.Contains("m_PointLabel  UILabel.text=\"0\"", failed);
	}

	// A guild member (tora: Tigers, level 2) is charged the hand level-up the room shows, less the guild's 2 %: 980 of 1,000.
	[Fact]
	public void GuildMemberPaysTheDiscountedLevelUp()
	{
		string[] s = Play.Screens(Play.Run(new Player.Options { UserId = "tora" }, Room.Then("show", "send RoomMgr HandLevelUpBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show")));
		Assert.Contains("m_ChLevelGold0  UILabel.text=\"980\"", s[0]);
		Assert.Contains("m_PointLabel  UILabel.text=\"9,020\"", s[1]);
		Assert.Contains("m_ChLevelGold0  UILabel.text=\"1,470\"", s[1]);
	}

	[Fact]
	public void HandLevelUpThenFootRefusedWhenPointsAreShort()
	{
		string output = Play.Run(Room.Then("send RoomMgr HandLevelUpBtn", "wait 1", "send MessageBoxA(Clone) Btn1", "wait 2", "show")
			.Then(BuyChampion).Then("send RoomMgr FootLevelUpBtn", "wait 1", "show", "send MessageBoxA(Clone) Btn1", "wait 1", "send RoomMgr GameBack", "wait 5", "show"));
		string[] screens = output.Split("scene ");
		string raised = screens[1];
		Assert.Contains("m_ChLevel0  UILabel.text=\"+2\"", raised);
		Assert.Contains("m_ChLevelGold0  UILabel.text=\"1,500\"", raised);
		Assert.Contains("m_ChAllLevel0  UILabel.text=\"2\"", raised);
		Assert.Contains("m_PointLabel  UILabel.text=\"9,000\"", raised);
		string refused = screens[2];
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 712.\"", refused);
		Assert.Contains("m_ChLevel1  UILabel.text=\"+1\"", refused);
		Assert.Contains("m_PanelList14/m_LevelText  UILabel.text=\"2\"", screens[3]);   // the inventory shows the new level
	}
}
