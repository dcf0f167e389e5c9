/*
 * One tournament match entry: user key, photo URL, slot, loss flag, ID.
 */
using System;

namespace Protocol
{
	public class tournament_match_info
	{
		public Int64				m_UserDBKey;
		public string				m_strPhotoUrl = string.Empty;
		public int					m_iSlot;
		public bool					m_bLose;
		public string				m_ID = string.Empty;
	}
}
