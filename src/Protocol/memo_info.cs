/*
 * One memo: Int64 key, ID, text, URL, an int type and an Int64 item key.
 */
using System;

namespace Protocol
{
	public class memo_info
	{
		public Int64				m_MemoDBKey;
		public string				m_ID = string.Empty;
		public string				m_Memo = string.Empty;
		public string				m_URL = string.Empty;
		public int					m_MemoType;
		public Int64				m_ItemDBKey;
	}
}
