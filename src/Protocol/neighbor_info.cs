/*
 * Plain neighbor entry: ID, nickname, image URL, win and lose counts, online and message flags, a
 * UInt32 option set and a timestamp.
 */
using System;

namespace Protocol
{
	public class neighbor_info
	{
		public string				m_ID = string.Empty;
		public string				m_Nickname = string.Empty;
		public string				m_Image_url = string.Empty;
		public int					m_GiftHeartRemainTime;
		public bool					m_Online;
		public int					m_iWinCount;
		public int					m_iLoseCount;
		public UInt32				m_SaveOption;
		public bool					m_message_blocked;
		public DateTime				m_CurrTime;
	}
}
