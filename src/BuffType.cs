/// <summary>
/// Buff drawn by MyInfoMgr.SetBuff.
/// </summary>
public enum BuffType
{
	NONE,
	HP200,
	HP500,
	SP1,
	SP3,
	SCORE2,
	SCORE5,
}
