/*
 * Plain account snapshot for one user: identity strings, point, medal and badge counts, UInt32
 * option and stage sets, block state with its end date kept as a string, and guild key, rank and
 * name.
 */
using System;
using Nettention.Proud;

namespace Protocol
{
	public class user_info
	{
		public string				m_ID = string.Empty;
		public string				m_Nickname = string.Empty;
		public string				m_Image_url = string.Empty;
		public bool					m_ConfirmTerms;
		public int					m_Point;
		public int					m_Medal;
		public int					m_Badge;
		public UInt32				m_BuffSet;
		public int					m_BlockDay;
		public Byte					m_BlockType;
		public string				m_BlockEndDate = string.Empty;
		public UInt32				m_SaveOption;
		public bool					m_IsReview;
		public bool					m_message_blocked;
		public int					m_InvenCount;
		public UInt32				m_WSRewardStage;
		public UInt32				m_TARewardStage;
		public int					m_InviteNoScore;
		public bool					m_IsCrossPromotion;
		public int					m_RevengeRegCount;
		public Int64				m_GuildDBKey;
		/// <summary>
		/// Unlike the other strings here, starts null rather than empty.
		/// </summary>
		public string				m_PlayerKey;
		public int					m_GuildMemberRank;
		public string				m_GuildName = string.Empty;
	}
}
