using System;
using System.IO;
using System.Linq;
using Xunit;

// Spirits and other jobs (the back key's quit, free gems, banners): played from the start as a user taps through the lobby, read off what `show` prints.
public class SpiritAndOtherTests
{
	static readonly string[] EggSelected = Play.Lobby.Then("send LobbyMgr ShopBtn", "wait 1", "send m_PanelList13 SetItemSelect 50", "wait 1");
	// The server's draws at 0: each Spirit Egg hatches a Fire Spirit (its first rate, A, and that rate's first spirit), each enchant succeeds.
	static readonly double[] First = { 0 };
	const string Row = "m_ItemUIList/InvenList(Clone)/m_InvenItem", Stuff = "m_StuffItemList/InvenList(Clone)/m_InvenItem";

	// n eggs bought and hatched, each hatch popup closed, then the spirit tab.
	static string[] Spirits(int n)
	{
		var lines = EggSelected.ToList();
		for (int i = 0; i < n; i++) lines.AddRange(new[] { "send m_PanelList13 BuyBtn", "wait 1" });
		for (int i = 0; i < n; i++) lines.AddRange(new[] { "send m_PanelList13 BtnHatch", "wait 3", "send PopupResultEggItem(Clone) BtnOk" });
		lines.AddRange(new[] { "send m_PanelList13 SpiritOpen true", "wait 1" });
		return lines.ToArray();
	}

	// A spirit chosen in the tab, the level-up panel opened on it, and a material fed to it.
	static string[] Upgrade(string row) { return new[] { "send " + Row + row + " SelectItem true", "send m_PanelList13 UpGradeBtn", "wait 1" }; }
	static string[] Feed(string row) { return new[] { "send " + Stuff + row + " SelectItem true", "send m_PanelList10 UpgradeBtn", "wait 2" }; }

	// The hatch button shows only while an egg is held; an egg bought in the shop hatches into a spirit (popup),
	// and the spirit tab lists what hatched: a spirit of the rate that the egg's row draws (the first egg, drawn at 0, its A rate, 1,
	// and of that rate Fire; the second, at 0.5, its B rate, 2, and of that rate the second, Storm).
	[Fact]
	public void HatchedEggsFillTheSpiritTab()
	{
		string output = Play.Run(new[] { 0, 0, 0.5 }, EggSelected.Then("show", "send m_PanelList13 BuyBtn", "wait 1", "show", "send m_PanelList13 BuyBtn", "wait 1",
			"send m_PanelList13 BtnHatch", "wait 3", "show", "send PopupResultEggItem(Clone) BtnOk",
			"send m_PanelList13 BtnHatch", "wait 3", "send PopupResultEggItem(Clone) BtnOk", "send m_PanelList13 SpiritOpen true", "wait 1", "show"));
		string[] screens = Play.Screens(output);
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("m_PanelList13/m_ImgDisableHatch", screens[0]);
		Assert.DoesNotContain("m_PanelList13/m_BtnHatch", screens[0]);
		Assert.Contains("m_PanelList13/m_BtnHatch", screens[1]);
		Assert.DoesNotContain("m_PanelList13/m_ImgDisableHatch", screens[1]);
		Assert.Contains("PopupResultEggItem(Clone)/m_TextItemName  UILabel.text=\"Fire Spirit\"", screens[2]);
		string tab = screens[3];
		Assert.DoesNotContain("PopupResultEggItem", tab);
		Assert.Contains("m_TitleImage  UISprite.spriteName=\"title_sprit\"", tab);
		Assert.Contains("m_HelpText  UILabel.text=\"Message 2149.\"", tab);
		Assert.Contains(Row + "0/m_ItemImage  UISprite.spriteName=\"spirit04\"", tab);
		Assert.Contains(Row + "1/m_ItemImage  UISprite.spriteName=\"spirit01\"", tab);
		Assert.DoesNotContain(Row + "2/m_ItemImage", tab);
		Assert.Contains("m_InvenCountText  UILabel.text=\"2/20\"", tab);
	}

	// One spirit is worn by the character (its slot and hand damage show it); a second is refused while the slot is taken;
	// taking the first off empties the slot.
	[Fact]
	public void SpiritEquipRefuseAndUnequip()
	{
		string[] start = Spirits(2).Then("send m_PanelList14 ChSelect 1", "wait 1", "send " + Row + "0 SelectItem true", "show", "send m_PanelList13 EquipInvenItem", "wait 1", "show");
		string output = Play.Run(First, start.Then("send " + Row + "1 SelectItem true", "send m_PanelList13 EquipInvenItem", "wait 1", "show",
			"send MessageBoxA(Clone) Btn1", "send " + Row + "0 SelectItem true", "send m_PanelList13 EquipInvenItem", "wait 1", "show"));
		string[] screens = Play.Screens(output);
		Assert.Contains("m_HendDamageText  UILabel.text=\"Label 55109Label 70\"", screens[0]);
		Assert.Contains("m_EqitemList6  UISprite.spriteName=\"spirit01\"", screens[1]);
		Assert.Contains("m_HendDamageText  UILabel.text=\"Label 55111Label 70\"", screens[1]);
		Assert.Contains(Row + "0/m_EquipChImage", screens[1]);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Message 2148.\"", screens[2]);
		Assert.DoesNotContain(Row + "1/m_EquipChImage", screens[2]);
		Assert.DoesNotContain("m_EqitemList6  UISprite.spriteName=\"spirit01\"", screens[3]);
		Assert.DoesNotContain(Row + "0/m_EquipChImage", screens[3]);
		Assert.Contains("m_HendDamageText  UILabel.text=\"Label 55109Label 70\"", screens[3]);
	}

	// Materials raise a spirit's exp (50 / 100), at its max exp it becomes its upgrade (the spirit tab beneath follows); a tap without a material sends nothing.
	// An enchant that fails its chance (Fire Spirit: 50 in 100) is paid and uses up the material, and the exp stays.
	[Fact]
	public void SpiritLevelsUpWithMaterials()
	{
		string failed = Play.Screens(Play.Run(new[] { 0, 0, 0, 0, 0.99 }, Spirits(2).Then(Upgrade("0")).Then(Feed("0")).Then("show"))).Last();
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"0 / 100\"", failed);
		Assert.Contains("m_PointLabel  UILabel.text=\"7,800\"", failed);
		Assert.Contains("m_InvenCountText  UILabel.text=\"1/20\"", failed);

		string output = Play.Run(First, Spirits(3).Then(Upgrade("0")).Then("send m_PanelList10 UpgradeBtn", "wait 1", "show").Then(Feed("0")).Then("show").Then(Feed("0")).Then("show"));
		string[] screens = Play.Screens(output);
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"0 / 100\"", screens[0]);
		Assert.Contains("m_PointLabel  UILabel.text=\"7,000\"", screens[0]);
		Assert.Contains("m_UpGradeItmeExp  UILabel.text=\"50 / 100\"", screens[1]);
		Assert.Contains("m_PointLabel  UILabel.text=\"6,800\"", screens[1]);
		Assert.Contains("m_InvenCountText  UILabel.text=\"2/20\"", screens[1]);
		Assert.DoesNotContain(Row + "2/m_ItemImage", screens[1]);   // the spirit tab under the panel has lost the material
		Assert.Contains("m_UpGradeItmeName  UILabel.text=\"Blaze Spirit\"", screens[2]);
		Assert.Contains("m_UpGradeTitle  UILabel.text=\"Label 1045\"", screens[2]);   // now at its top level: mix
		Assert.Contains("m_InvenCountText  UILabel.text=\"1/20\"", screens[2]);
		Assert.Contains(Row + "0/m_ItemImage  UISprite.spriteName=\"spirit03\"", screens[2]);   // its row shows the upgrade
	}

	// Two spirits at their top level mix into the upgrade (result popup, panel closed, mix cost paid); only a top-level
	// spirit of the same rate is offered as the other half.
	[Fact]
	public void TopLevelSpiritsMix()
	{
		string output = Play.Run(First, Spirits(6).Then(Upgrade("0")).Then(Feed("0")).Then(Feed("0"))
			.Then("send m_PanelList10 CloseUpGradePanel", "send m_PanelList13 SpiritOpen true", "wait 1").Then(Upgrade("1")).Then(Feed("1")).Then(Feed("1"))
			.Then("show").Then(Feed("0")).Then("show"));
		string[] screens = Play.Screens(output);
		Assert.DoesNotContain("Exception", output);
		Assert.Contains(Stuff + "0/m_ItemImage  UISprite.spriteName=\"spirit03\"", screens[0]);
		Assert.DoesNotContain(Stuff + "1/m_ItemImage", screens[0]);
		Assert.Contains("m_PointLabel  UILabel.text=\"3,200\"", screens[0]);
		Assert.Contains("PopupResultEggItem(Clone)/m_TextItemName  UILabel.text=\"Storm Spirit\"", screens[1]);
		Assert.DoesNotContain("m_PanelList10/m_UpGradeItmeName", screens[1]);
		Assert.Contains("m_PointLabel  UILabel.text=\"2,900\"", screens[1]);
		Assert.Contains("m_InvenCountText  UILabel.text=\"1/20\"", screens[1]);
	}

	// The back key in the lobby offers the cross promotion; declined, the exit box shows. Once taken (its page opens),
	// the back key asks to quit without it, and the exit box's OK quits.
	[Fact]
	public void BackKeyOffersCrossPromotionOnceThenTheExitBoxQuits()
	{
		string output = Play.Run(Play.Lobby.Then("key Escape", "wait 1", "show", "send MessageCrossPaltform(Clone) Btn2", "wait 1", "show",
			"send MessageBoxC(Clone) Btn2", "key Escape", "wait 1", "send MessageCrossPaltform(Clone) Btn1", "wait 1", "key Escape", "wait 1", "show",
			"send MessageBoxC(Clone) Btn1", "wait 2"));
		string[] screens = Play.Screens(output);
		string exit = "MessageBoxC(Clone)/m_Type  UISprite.spriteName=\"ff_fight_popup_game_exit\"";
		Assert.Contains("MessageCrossPaltform(Clone)/m_Text  UILabel.text=\"Try our other test game!\"", screens[0]);
		Assert.DoesNotContain("MessageCrossPaltform", screens[1]);
		Assert.Contains(exit, screens[1]);
		Assert.Contains("OpenURL http://localhost/", output);
		Assert.DoesNotContain("MessageCrossPaltform", screens[2]);
		Assert.Contains(exit, screens[2]);
		Assert.EndsWith("Application.Quit", output.Trim());
	}

	// Free gems close the connection for the ad list (none is shown); the next request connects again and goes through.
	[Fact]
	public void FreeGemsShowNoAdAndTheGameReconnects()
	{
		string output = Play.Run(Play.Lobby.Then("send LobbyMgr CashBtn", "wait 1", "send m_PanelList7 BtnFreeGem", "wait 3", "show",
			"send LobbyMgr ShopBtn", "wait 1", "send m_PanelList13 SetItemSelect 1", "send m_PanelList13 BuyBtn", "wait 5", "show"));
		string[] screens = Play.Screens(output);
		Assert.Contains("TnkAd.showAdList: no ads", output);
		Assert.Contains("MessageBoxE(Clone)", screens[0]);
		Assert.Contains("m_PointLabel  UILabel.text=\"9,700\"", screens[1]);
		Assert.DoesNotContain("MessageBoxE(Clone)", screens[1]);
	}

	// The game-mode panel's banners come from the notice list (a 0 hides one) and are kept in the persistent folder,
	// from where the next start shows them, its image gone from the CDN (a copy of data/); the player's photo (none) loads a blank.
	[Fact]
	public void ModeBannerIsCachedAndShownFromTheCache()
	{
		string persistent = Path.Combine(Path.GetTempPath(), "play-" + Guid.NewGuid().ToString("N")), data = persistent + "-data", real = Player.FindData();
		string[] lines = Play.Lobby.Then("send LobbyMgr GameStart", "wait 2", "show", "quit");
		try {
			Play.Copy(real, data);
			foreach (int run in new[] { 1, 2 }) {
				var output = new StringWriter();
				Player.Run(new Player.Options { Speed = 0, Persistent = persistent, Port = 0, UserId = "ace", Data = data }, new StringReader(string.Join("\n", lines)), output);
				Assert.DoesNotContain("Exception", output.ToString());
				Assert.Contains("m_PanelList8/m_BannerObj0\n", Play.Screens(output.ToString()).Last().Replace("\r", ""));
				Assert.DoesNotContain("m_PanelList8/m_BannerObj1", Play.Screens(output.ToString()).Last());
				Assert.Contains("m_PanelList8/m_Photo", Play.Screens(output.ToString()).Last());
				Assert.True(File.Exists(Path.Combine(persistent, "ModeBanner0.png")));
				File.Delete(Path.Combine(data, "cdn", "notice", "image", "ModeBanner0.png"));	// the next start has only the cached one
			}
		}
		finally {
			Directory.Delete(data, true);
			Directory.Delete(persistent, true);
		}
	}
}
