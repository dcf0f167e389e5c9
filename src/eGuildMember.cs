namespace Protocol
{
	/// <summary>
	/// Guild member rank; 4 is waiting to join.
	/// </summary>
	public enum eGuildMember
	{
		eGuildMember_4 = 4,
	}
}
