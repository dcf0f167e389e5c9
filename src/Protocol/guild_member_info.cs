/*
 * Plain record of one guild member, tied to its guild by m_GuildDBKey; strings start empty, counts
 * zero and m_bOnLine false, so an unfilled record reads as an offline member.
 */
using System;

namespace Protocol
{
	public class guild_member_info
	{
		public Int64				m_MemberDBKey;
		public Int64				m_GuildDBKey;
		public int					m_eGuildMemberRank;
		public int					m_iGuildMemberPoint;
		public int					m_iGuildMemberTotalPoint;
		public string				m_strMemberNickName = string.Empty;
		public string				m_strGuildName = string.Empty;
		public string				m_strMemberID = string.Empty;
		public string				m_strPhotoUrl = string.Empty;
		public bool					m_bOnLine;
		public int					m_iRegion;
		public int					m_iLadderRank;
		public int					m_iGoldMedal;
		public int					m_iSilverMedal;
		public int					m_iBronzeMedal;
	}
}
