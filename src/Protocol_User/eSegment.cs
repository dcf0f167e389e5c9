/*
 * Declares the user protocol's segment enum, whose single member e has value 0.
 */
namespace Protocol_User
{
	public enum eSegment
	{
		e = 0,
	}
}
