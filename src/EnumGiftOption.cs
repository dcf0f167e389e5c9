/// <summary>
/// SaveOption bits of the heart gift (see eSaveOption).
/// </summary>
public enum EnumGiftOption
{
	DONT_GET_HEART = 0x08,
	DONT_CHECK_PRESENT = 0x20,
}
