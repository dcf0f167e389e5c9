/*
 * Holds billing fields as public mutable data; strings start empty, integers zero.
 */
namespace Protocol
{
	public class billing_info
	{
		public int					m_OsCode;
		public int					m_Market;
		public int					m_PayTool;
		public string				m_Mail = string.Empty;
		public string				m_Signature = string.Empty;
		public string				m_SignedData = string.Empty;
	}
}
