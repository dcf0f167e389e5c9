/*
 * Pairs an ID with remaining seconds; empty ID and zero by default.
 */
namespace Protocol
{
	public class invite_info
	{
		public string				m_ID = string.Empty;
		public int					m_RemainSecond;
	}
}
