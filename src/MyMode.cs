/// <summary>
/// The kind of game being played (MyInfoMgr.m_GameMode).
/// </summary>
public enum MyMode
{
	NONE_MODE,
	AI_MODE,
	AIMATCH_MODE = AI_MODE,	// the AI stage match that IsAiMode tests
	TIMEATK_MODE,
	NETWORK_MODE,
	LADDERMATCH_MODE,
	PRACTICE_MODE,
	SIMULATION_MODE,
}
