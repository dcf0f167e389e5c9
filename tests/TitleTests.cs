using System;
using System.IO;
using System.Linq;
using Xunit;

// Start, title and login: played from the start as a user taps through the title, read off what `show` and the log print.
public class TitleTests
{
	static readonly string[] ToNotice = { "wait 5", "send MessageLowType(Clone) Btn1", "wait 5" };
	static readonly string[] ToTerms = ToNotice.Then("send MessageNotice(Clone) Btn1", "wait 5");
	static readonly string[] ToStart = ToTerms.Then("send TitleMgr Chack1 true", "send TitleMgr Chack2 true", "wait 3");

	// Runs the Player on a copy of data/ where each "path=text" line (path under data/) replaces a file
	// (no text: the file or folder is taken away).
	static string Run(string[] data, params string[] lines) => Play.RunOnData(data, new Player.Options(), lines);

	// The logo panel comes up after a second, then the title shows the server that config.txt points at.
	[Fact]
	public void LogoThenTitleShowsConfiguredServer()
	{
		string output = Play.Run("wait 0.5", "show", "wait 1", "show", "wait 3", "show");
		string[] screens = output.Split("scene ");
		Assert.DoesNotContain("m_Panel0", screens[1]);
		Assert.Contains("TableManager/m_Panel0", screens[2]);
		Assert.StartsWith("Login", screens[3]);
		string port = output.Split("Player: game server on 127.0.0.1:")[1].Split('\n')[0].Trim();   // the port config.txt was given
		Assert.Contains("m_VerText  UILabel.text=\"dev/ 127.0.0.1 " + port + "\"", screens[3]);
	}

	// A "real" env word in config.txt drops the table folder and still reaches the table download.
	[Fact]
	public void ConfigEnvWordPicksTablePath()
	{
		string screen = Play.Screens(Run(new[] { "persistent/config.txt=127.0.0.1,12400,real" }, "wait 5", "show")).Last();
		Assert.Contains("m_VerText  UILabel.text=\" 127.0.0.1 ", screen);
		Assert.Contains("MessageLowType(Clone)", screen);
	}

	// The check notice comes first, and its OK quits the game.
	[Fact]
	public void CheckNoticeQuits()
	{
		string output = Run(new[] { "cdn/notice/CheckNotice.txt=Server check until 6 am." },
			"wait 5", "show", "send MessageNotice(Clone) Btn1", "wait 5", "show");
		Assert.Contains("MessageNotice(Clone)/m_Text  UILabel.text=\"Server check until 6 am.\"", output);
		Assert.DoesNotContain("MessageLowType", output);
		Assert.Contains("Application.Quit", output);
	}

	// A client older than the path version is sent to the store and quits; a version file that fails to download
	// is told as a network failure, whose OK quits.
	[Fact]
	public void OldClientGoesToStoreAndQuits()
	{
		string output = Run(new[] { "cdn/notice/Version.txt=1,1.0.0,1,1,1,3" },
			"wait 5", "show", "send MessageBoxC(Clone) Btn1", "wait 1");
		Assert.Contains("MessageBoxC(Clone)/m_Type  UISprite.spriteName=\"ff_fight_popup_server_check_02\"", output);
		Assert.DoesNotContain("MessageLowType", output);
		Assert.Contains("OpenURL market://details?id=", output);
		Assert.Contains("Application.Quit", output);
		string missing = Run(new[] { "cdn/notice/Version.txt=" }, "wait 5", "show", "send MessageBoxC(Clone) Btn1", "wait 1");
		Assert.Contains("MessageBoxC(Clone)/m_Type  UISprite.spriteName=\"ff_fight_popup_internet_01\"", missing);
		Assert.Contains("Application.Quit", missing);
	}

	// The tables load (the low-graphics question is read from them), then the bundles and the text notice;
	// the phone's version and model come in, then the title connects to the game server.
	[Fact]
	public void TablesThenBundlesThenNoticeThenConnect()
	{
		string output = Play.Run("wait 5", "show", "send MessageLowType(Clone) Btn1", "wait 5", "show");
		Assert.Contains("MessageLowType(Clone)/m_Text  UILabel.text=\"Use low graphics mode?", output);
		Assert.Contains("PhoneModel", output);
		string screen = Play.Screens(output).Last();
		Assert.Contains("MessageNotice(Clone)/m_Text  UILabel.text=\"Welcome to the test server. Have fun!\"", screen);
		Assert.Contains("m_LoadingTextImage  UISprite.spriteName=\"string_gamestart03\"", screen);
		Assert.DoesNotContain("Download failed", output);
	}

	// The low-graphics answer picks the bundle set; a missing bundle ends in box 711 and quits.
	[Fact]
	public void LowGraphicsAnswerPicksBundles()
	{
		string[] noLobby = { "cdn/Table/1/LobbyAndroid.unity3d=" };
		string low = Run(noLobby, ToNotice.Then("show"));
		Assert.Contains("MessageNotice(Clone)", Play.Screens(low).Last());
		string normal = Run(noLobby, "wait 5", "send MessageLowType(Clone) Btn2", "wait 5", "show", "send MessageBoxA(Clone) Btn1", "wait 1");
		Assert.Contains("UILabel.text=\"Download failed. The game will close.\"", normal);
		Assert.Contains("Application.Quit", normal);
	}

	// A phone not signed in to Kakao shows the login button; tapping it signs in and the server login follows.
	[Fact]
	public void LoginButtonSignsIn()
	{
		string output = Play.Run(new Player.Options { SignedIn = false }, ToNotice.Then("show", "send TitleMgr LoginBtn", "wait 5", "show"));
		string[] screens = output.Split("scene ");
		Assert.Contains("TitleMgr/m_LoginBtn", screens[1]);
		Assert.DoesNotContain("TitleMgr/m_StartBtn", screens[1]);
		Assert.DoesNotContain("TitleMgr/m_LoginBtn", screens[2]);
		Assert.Contains("TitleMgr/m_StartBtn", screens[2]);
	}

	// The server login fills the account; a first login opens the terms and shows the start button.
	[Fact]
	public void ServerLoginOpensTerms()
	{
		string screen = Play.Screens(Play.Run(ToTerms.Then("show"))).Last();
		Assert.Contains("TitleMgr/m_TermsPanel", screen);
		Assert.Contains("TitleMgr/m_StartBtn", screen);
		Assert.Contains("m_TextInfo0  UILabel.text=\"Terms of service", screen);
		Assert.DoesNotContain("TitleMgr/m_Loading\n", screen.Replace("\r", ""));
	}

	// Both terms boxes must be checked; then the friends' scores come and rank in the lobby's weekly list.
	[Fact]
	public void TermsThenFriendsRankInLobby()
	{
		string output = Play.Run(new Player.Options { Friends = "2001,2002" }, ToTerms.Then(
			"send TitleMgr Chack1 true", "send TitleMgr Chack2 false", "wait 1", "show",
			"send TitleMgr Chack2 true", "wait 3", "show", "send TitleMgr GameStartBtn", "wait 10", "send LobbyMgr WeekTab true", "wait 2", "show"));
		string[] screens = output.Split("scene ");
		Assert.Contains("TitleMgr/m_TermsPanel", screens[screens.Length - 3]);
		Assert.DoesNotContain("TitleMgr/m_TermsPanel", screens[screens.Length - 2]);
		string lobby = screens[screens.Length - 1];
		Assert.Contains("m_WeekListPanel/1/m_NameText  UILabel.text=\"2002\"", lobby);
		Assert.Contains("m_WeekListPanel/1/m_ScoreText  UILabel.text=\"200\"", lobby);
		Assert.Contains("m_WeekListPanel/2/m_NameText  UILabel.text=\"2001\"", lobby);
	}

	// The news banner opens its page with the user id; the arrow folds and unfolds it.
	[Fact]
	public void TitleBannerOpensNewsAndFolds()
	{
		string output = Play.Run(ToTerms.Then("send TitleMgr BannerBtn", "send TitleMgr Bannerdownbtn", "wait 1", "show", "send TitleMgr Bannerdownbtn", "wait 1", "show"));
		Assert.Contains("OpenURL http://localhost/news?user=MTAwMDAwMQ%3D%3D", output);
		string[] screens = output.Split("scene ");
		Assert.Contains("m_BannerBtnUp/target  UISprite.spriteName=\"btn_news_down_normal\"", screens[1]);
		Assert.Contains("m_BannerBtnUp/target  UISprite.spriteName=\"btn_news_up_normal\"", screens[2]);
	}

	// A banner switched off stays hidden and its button opens nothing.
	[Fact]
	public void BannerSwitchedOffOpensNothing()
	{
		string output = Run(new[] { "cdn/notice/TitleBanner.txt=0,1,TitleBanner.png,http://localhost/news?user=,1" },
			ToTerms.Then("send TitleMgr BannerBtn", "show"));
		Assert.DoesNotContain("TitleMgr/m_Banner\n", Play.Screens(output).Last().Replace("\r", ""));
		Assert.DoesNotContain("OpenURL", output);
	}

	// An account without a nickname picks one before the lobby: a bad one is refused, a good one is kept.
	[Fact]
	public void FirstNicknameThenLobby()
	{
		string output = Play.Run(new Player.Options { Nickname = "" }, ToStart.Then("send TitleMgr GameStartBtn", "wait 3",
			"send m_InputNickname OnInput ab!", "send ChangeNickname(Clone) InputNickname", "show",
			"send m_InputNickname OnInput cd", "send ChangeNickname(Clone) InputNickname", "send ChangeNickname(Clone) BtnApply", "show", "wait 3",
			"send m_InputNickname OnInput \b\b\b\b\bHero1", "send ChangeNickname(Clone) InputNickname", "send ChangeNickname(Clone) BtnApply", "show",
			"send MessageBoxA(Clone) Btn1", "wait 5", "send LobbyMgr WeekTab true", "wait 2", "show"));
		string[] screens = output.Split("scene ");
		Assert.Contains("ChangeNickname(Clone)/m_ImgApplyDisable", screens[1]);
		Assert.DoesNotContain("ChangeNickname(Clone)/m_BtnApply", screens[1]);
		Assert.Contains("MessageBoxE(Clone)/m_Text  UILabel.text=\"A nickname may use only letters, digits and whole Korean syllables.\"", screens[2]);
		Assert.Contains("MessageBoxA(Clone)/m_Text  UILabel.text=\"Use Hero1 as your nickname?\"", screens[3]);
		Assert.StartsWith("LobbyScene", screens[4]);
		Assert.Contains("m_NameText  UILabel.text=\"Hero1\"", screens[4]);
	}

	// A Cyronex login without the Kakao sign-in fails and its state log goes to the server.
	[Fact]
	public void FailedSignInReportsLoginError()
	{
		string output = Play.Run(new Player.Options { SignedIn = false }, ToNotice.Then("send TitleMgr CyronexBtn", "wait 2", "show"));
		Assert.Contains("LoginError : #:P)CLoginEr!!:,WmLoading,kr_beta,WmWeSDKSucess,WmKaReLogin,WmWeFailed", output);
		Assert.DoesNotContain("TitleMgr/m_StartBtn", Play.Screens(output).Last());
	}

	// After a pause the client reconnects behind box 707 and sends again what was asked meanwhile (the friend sync).
	[Fact]
	public void PauseReconnectsAndReplays()
	{
		string output = Play.Run(new Player.Options { Friends = "2001,2002" }, ToTerms.Then(
			"send SendPacket OnApplicationPause true", "wait 1", "send TitleMgr Chack1 true", "send TitleMgr Chack2 true", "show",
			"send SendPacket OnApplicationPause false", "wait 3", "show", "send TitleMgr GameStartBtn", "wait 10", "send LobbyMgr WeekTab true", "wait 2", "show"));
		string[] screens = output.Split("scene ");
		Assert.Contains("MessageBoxE(Clone)/m_Text  UILabel.text=\"Reconnecting to the server...\"", screens[1]);
		Assert.DoesNotContain("MessageBoxE", screens[2]);
		Assert.Contains("RePacketSend", output);
		Assert.Contains("m_WeekListPanel/2/m_NameText  UILabel.text=\"2001\"", screens[3]);
	}
}
