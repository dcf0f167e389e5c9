/// <summary>
/// Character keys (CharacterTable Key); key n names the model child Ch0n/Chn and the bundle "Ch" + n.
/// </summary>
public enum CharKey
{
	PRO_TF_CHAR_RUYUI = 1,
	PRO_TF_CHAR_PUWARA = 2,
	PRO_TF_CHAR_SHIRA = 3,
	PRO_TF_CHAR_LEON = 4,
	PRO_TF_CHAR_KAI = 8,
	PRO_TF_CHAR_DRONGON = 10,
	PRO_TF_CHAR_CHUN = 12,
	PRO_TF_CHAR_COME = 13,
	PRO_TF_CHAR_BAC = 14,
	PRO_TF_CHAR_IRIEN = 15,
	PRO_TF_CHAR_NARU = 16,
	PRO_TF_CHAR_TAEKON = 17,
	PRO_TF_CHAR_CHINO = 18,
}
