/*
 * Plain container for one guild: Int64 keys for the guild and its master, name, notice and AD
 * strings that start empty, and integer level, rank, point and member counts.
 */
using System;

namespace Protocol
{
	public class guild_info
	{
		public Int64				m_GuildDBKey;
		public string				m_strGuildName = string.Empty;
		public Int64				m_GuildMasterDBkey;
		public string				m_strGuildMasterNick = string.Empty;
		public string				m_strGuildAD = string.Empty;
		public int					m_iGuildLevel;
		public int					m_eGuildRank;
		public int					m_iGuildLevelPoint;
		public int					m_iGuildRankPoint;
		public int					m_iGuildMemberCount;
		public int					m_iGuildWaitMemberCount;
		public bool					m_bGuildJoinOnOff;
		public string				m_strGuildNotice = string.Empty;
	}
}
