using System.Linq;
using Xunit;

// The fight scene (issue 9, jobs E1, E7, E10–E12): an AI stage match from the room to the result screen, on blank fighters.
public class FightTests
{
	// From the lobby: a ladder region first (the game-mode panel needs one), then the AI stage mode, the character and its outfit.
	static readonly string[] ToFight = Play.Lobby.Then(Play.AiFight);

	[Fact]
	public void AiStageMatchEndsByTimeOnTheResultScreenAndGoesBackToTheLobby()
	{
		string[] s = Play.Screens(Play.Run(ToFight.Then("show", "send FightSceneMgr CloseTutorial", "wait 3", "show",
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

	// D3: the result screen's retry after a lost stage spends a heart and starts the same stage again.
	[Fact]
	public void RetryOnTheResultScreenStartsTheStageAgain()
	{
		string[] s = Play.Screens(Play.Run(ToFight.Then("send FightSceneMgr CloseTutorial", "wait 118", "show", "send FightSceneMgr BtnReStart", "wait 15", "show")));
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
