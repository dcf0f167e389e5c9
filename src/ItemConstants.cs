public static class ItemConstants
{
	/// <summary>
	/// DressTable DressType: ROB is the body dress, SUB the sub dress.
	/// </summary>
	public enum DS_Dress
	{
		ROB = 1,
		SUB = 2,
	}
}
