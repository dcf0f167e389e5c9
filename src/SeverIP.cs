/// <summary>
/// Server environment picked in TableManager's inspector or by config.txt.
/// </summary>
public enum SeverIP
{
	NONE,
	DEV,
	ALPHA,
	BETA,
	REAL,
}
