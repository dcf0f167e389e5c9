using System.Globalization;
using System.Linq;
using Xunit;

// The fight scene (and the action quest): an AI stage match from the room to the result screen; blows land at the
// real clock's pace only (RunInRealTime), as the fight's own timers run on the wall clock.
public class FightTests
{
	// From the lobby: a ladder region first (the game-mode panel needs one), then the AI stage mode, the character and its outfit.
	static readonly string[] ToFight = Play.Lobby.Then(Play.AiFight);

	// How full a bar is in a screen (1 when `show` gives no fill: full).
	static float Fill(string screen, string bar)
	{
		string line = screen.Split('\n').FirstOrDefault(l => l.StartsWith(bar + "  ") && l.Contains("fillAmount="));
		return line == null ? 1f : float.Parse(line.Substring(line.IndexOf("fillAmount=") + 11), CultureInfo.InvariantCulture);
	}

	// The number a row of digit sprites draws (the last digit in slot 0; dots between thousands).
	static int Drawn(string screen, string row) => int.Parse("0" + string.Concat(Enumerable.Range(0, 9).Reverse()
		.Select(i => Play.Labels(screen, row + i).FirstOrDefault()).Where(l => l != null && !l.EndsWith("dot\"")).Select(l => l[l.Length - 2])));

	// In practice (the dummy stands still, and is healed 3 s after the last blow) A lands in reach, a second A in the first
	// one's link window lands its follow-up, A out of reach lands nothing, and B's projectile flies there and hits.
	[Fact]
	public void PracticeBlowsLandInReachAndTheProjectileFarther()
	{
		string[] a = { "send FightSceneMgr SetAButtonPress", "wait 0.05", "send FightSceneMgr SetAButtonRelease" };
		string[] s = Play.Screens(Play.RunInRealTime(new Player.Options(), Play.Lobby.Then(Play.Region).Then("send LobbyMgr PracticeStart", "wait 5",
			"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 10", "send FightSceneMgr CloseTutorial", "wait 6")
			.Then(a).Then("wait 0.2").Then(a).Then("wait 0.3", "show", "send PadDirect _CheckButton -200,0,0", "wait 1.5", "send PadDirect OnPress false", "wait 2.5")
			.Then(a).Then("wait 1", "show", "send FightSceneMgr SetBButtonPress", "wait 0.05", "send FightSceneMgr SetBButtonRelease", "wait 1", "show")));
		// two blows of 200 (100 doubled): Attack_Basic01 and its link, Attack_Basic02
		Assert.Equal(new[] { "2", "2" }, s[0].Split('\n').Where(l => l.Contains("RightDamageFont(Clone)/m_DamageFont0  ")).Select(l => l[l.Length - 2].ToString()));
		Assert.Equal(0.6f, Fill(s[0], "TagetUI/HpBar"), 2);
		// walked back 1.5 out of the blow's reach (3.5): the dummy, healed, takes nothing
		Assert.Equal(1f, Fill(s[1], "TagetUI/HpBar"));
		Assert.DoesNotContain("RightDamageFont(Clone)", s[1]);
		Assert.Equal(0.8f, Fill(s[2], "TagetUI/HpBar"), 2);
		Assert.Contains("RightDamageFont(Clone)/m_DamageFont0  UISprite.spriteName=\"ff_text_hit_effect_back_2\"", s[2]);
	}

	// The player holds back (a block) while the AI opens, then dashes twice (forward, forward), which the
	// action quest counts; A tapped fast lands blow on blow (the enemy reels in between: a combo) to a KO. The round won shows its
	// five score lines and adds them to the total; the server gives the next round (stage 2). There the player stands still: the AI's
	// blows land, and the lost fight ends on game over.
	[Fact]
	public void AKoWinsTheRoundTheNextBeginsAndTheAiWinsItWhenThePlayerStandsStill()
	{
		string[] forward = { "send PadDirect _CheckButton 200,0,0", "wait 0.1", "send PadDirect OnPress false", "wait 0.1" };
		string[] dash = forward.Then(forward).Then("wait 0.6");
		var script = ToFight.Then("send FightSceneMgr CloseTutorial", "wait 4", "send PadDirect _CheckButton -200,0,0", "wait 3", "send PadDirect OnPress false")
			.Then(dash).Then(dash).Then("show");
		for (int i = 0; i < 10; i++) script = script.Then(Play.Tapping("A", 1)).Then("show");
		for (int i = 0; i < 30; i++) script = script.Then("wait 1", "show");
		string[] s = Play.Screens(Play.RunInRealTime(new Player.Options(), script));
		Assert.Contains("m_QuestText  UILabel.text=\"Dash Forward\"", s[0]);
		string score = s.First(x => x.Contains("m_AiRoundScore/m_ScoreCout10"));
		Assert.Equal(2000, Drawn(score, "m_AiRoundScore/m_ScoreCout1"));   // the KO's finish score: 1800 + 200 a stage
		Assert.True(Drawn(score, "m_AiRoundScore/m_ScoreCout4") > 0);   // the combos landed
		Assert.True(MyInfoMgr.instance.TotalScore > 2000);
		int next = System.Array.FindIndex(s, x => x.Contains("m_RoundCountImage  UISprite.spriteName=\"ff_fight_mode_text_round_num_2\""));
		Assert.Contains("m_StageText  UILabel.text=\"Label 411     Label 2 2\"", s[next]);
		Assert.True(Fill(s.Last(), "MyUI/HpBar") < Fill(s[next], "MyUI/HpBar"));
		Assert.Contains("m_GameOver  UISprite.spriteName=\"ff_fight_text_gameover\"", s.Last());
	}

	[Fact]
	public void AiStageMatchEndsByTimeOnTheResultScreenAndGoesBackToTheLobby()
	{
		string[] s = Play.Screens(Play.RunOnData(Play.BlankFighters, new Player.Options(), ToFight.Then("show", "send FightSceneMgr CloseTutorial", "wait 3", "show",
			"wait 115", "show", "send FightSceneMgr AiMatchEnd", "wait 8", "show")));
		Assert.Contains("FightSceneMgr/m_Tutorial", s[0]);
		Assert.Equal(2, s[0].Split('\n').Count(l => l.EndsWith("Android.unity3d(Clone)")));   // both fighters entered
		Assert.Contains("m_TimeImage1  UISprite.spriteName=\"ff_fight_mode_text_num_9\"", s[0]);
		Assert.Contains("Prefab_ReadyEffect(Clone)/m_RoundCountImage  UISprite.spriteName=\"ff_fight_mode_text_round_num_1\"", s[1]);
		// time over with equal health counts as the local player's loss: game over, 10 points
		Assert.Contains("m_TimeImage1  UISprite.spriteName=\"ff_fight_mode_text_num_0\"", s[2]);
		Assert.Contains("m_GameOver  UISprite.spriteName=\"ff_fight_text_gameover\"", s[2]);
		Assert.Contains("m_Reward/m_PointCount1  UISprite.spriteName=\"ff_fight_text_score_num_type2_1\"", s[2]);
		Assert.StartsWith("LobbyScene", s[3]);
	}

	// The result screen's retry after a lost stage spends a heart and starts the same stage again.
	[Fact]
	public void RetryOnTheResultScreenStartsTheStageAgain()
	{
		string[] s = Play.Screens(Play.RunOnData(Play.BlankFighters, new Player.Options(), ToFight.Then("send FightSceneMgr CloseTutorial", "wait 118", "show", "send FightSceneMgr BtnReStart", "wait 15", "show")));
		Assert.Contains("FightSceneMgr/m_GameOver", s[0]);
		Assert.DoesNotContain("FightSceneMgr/m_GameOver", s[1]);
		Assert.Equal(2, s[1].Split('\n').Count(l => l.EndsWith("Android.unity3d(Clone)")));   // both fighters entered again
		Assert.Contains("m_TimeImage1  UISprite.spriteName=\"ff_fight_mode_text_num_9\"", s[1]);
	}

	[Fact]
	public void PauseMenuStopsTheClockAndShowsTheCommandList()
	{
		string[] s = Play.Screens(Play.Run(ToFight.Then("send FightSceneMgr MenuShow", "show",   // refused: the intro cut-scene runs
			"send FightSceneMgr CloseTutorial", "wait 6", "send FightSceneMgr MenuShow", "wait 5", "show",
			"send FightSceneMgr CommandShow", "send FightSceneMgr CommandTab2 true", "show",
			"send FightSceneMgr CommandClose", "send FightSceneMgr MenuClose", "wait 2", "show")));
		Assert.DoesNotContain("FightSceneMgr/m_MenuPanel", s[0]);
		Assert.Contains("FightSceneMgr/m_MenuPanel", s[1]);
		Assert.Contains("m_TimeImage0  UISprite.spriteName=\"ff_fight_mode_text_num_8\"", s[1]);   // 98: stopped since the pause
		Assert.Contains("FightSceneMgr/m_CommandPanel", s[2]);
		Assert.DoesNotContain("FightSceneMgr/m_MenuPanel", s[2]);
		Assert.DoesNotContain("FightSceneMgr/m_CommandPanel", s[3]);
		Assert.Contains("m_TimeImage0  UISprite.spriteName=\"ff_fight_mode_text_num_6\"", s[3]);   // 96: running again
	}

	// The joystick (8-way pad, touched at a screen point): left of its centre walks the player back, away from the AI.
	[Fact]
	public void JoystickWalksThePlayer()
	{
		Play.Run(ToFight.Then("send FightSceneMgr CloseTutorial", "wait 6", "send PadDirect _CheckButton -200,0,0", "wait 0.5"));
		PlayerScript p = FightSceneMgr.instance.ScrPlayer;
		Assert.Equal(enAniCode.Move_Back, p.GetLastAniTag());
		Assert.True(p.transform.position.x < -1.5f);   // from its spawn point
	}

	[Fact]
	public void GivingUpGoesBackToTheLobbyAndTheTutorialShowsOnlyOnce()
	{
		string[] s = Play.Screens(Play.Run(ToFight.Then("send FightSceneMgr CloseTutorial", "wait 6", "send FightSceneMgr MatchGiveUpBtn", "wait 8", "show",
			"send LobbyMgr MatchInfoCheck", "wait 2", "send m_PanelList8 AIModePlay", "wait 5",
			"send RoomMgr GameStart", "wait 1", "send RoomMgr GameStart", "wait 12", "show")));
		Assert.StartsWith("LobbyScene", s[0]);
		Assert.Contains("FightSceneMgr", s[1]);
		Assert.DoesNotContain("FightSceneMgr/m_Tutorial", s[1]);
	}
}
