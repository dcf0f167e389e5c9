/*
 * One row of a guild listing: a number, guild key, names, rank and points.
 */
using System;

namespace Protocol
{
	public class guild_list_info
	{
		public int					m_iNumber;
		public Int64				m_GuildDBKey;
		public string				m_strGuildName = string.Empty;
		public string				m_strMasterNickName = string.Empty;
		public int					m_eGuildRank;
		public int					m_iGuildPoint;
	}
}
