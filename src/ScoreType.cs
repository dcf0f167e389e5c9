/// <summary>
/// MyScoreList keys: 1 win streak (endless), 2 time attack (raid).
/// </summary>
public enum ScoreType
{
	Endless = 1,
	Raid = 2,
}
