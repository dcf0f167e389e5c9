namespace Protocol
{
	/// <summary>
	/// Login record for the Chinese platform, holding access and refresh tokens.
	/// </summary>
	public class china_cert_info
	{
		public string				m_strToken = string.Empty;		// 엑세스 토큰
		public string				m_strRefreshToken = string.Empty;		// 리프레쉬 토큰
		/// <summary>
		/// Lifetime of the access token.
		/// </summary>
		public int					m_iExpires;					// 엑세스 토큰 유효기간
		public string				m_strID = string.Empty;
		public string				m_strName = string.Empty;						 /// user name
		public string				m_strPhotoURL = string.Empty;				 /// file path of the profile image
		public string				m_strNickName = string.Empty;
	}
}
