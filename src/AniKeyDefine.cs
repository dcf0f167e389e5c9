/// <summary>
/// Buffer sizes of CComboDirectKey: the last KEY_MAX directions are kept, and a roll pattern has
/// KEY_COMBOMAX keys, from KEY_FIRST to KEY_SECOND.
/// </summary>
public enum AniKeyDefine
{
	KEY_FIRST = 0,
	KEY_SECOND,
	KEY_COMBOMAX,
	KEY_MAX = 4,
}
