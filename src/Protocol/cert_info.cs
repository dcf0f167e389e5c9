/*
 * Plain container of public fields; every string starts empty except m_PushToken, which stays null
 * until it is assigned.
 */
namespace Protocol
{
	public class cert_info
	{
		public int					m_OsCode;
		public string				m_PushToken;
		public string				m_ID = string.Empty;
		public string				m_Nickname = string.Empty;
		public string				m_PhotoUrl = string.Empty;
		public string				m_Password = string.Empty;
		public string				m_OauthToken = string.Empty;
		public string				m_DeviceModel = string.Empty;
	}

}
