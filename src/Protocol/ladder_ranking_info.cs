/*
 * One ranking entry: ID, nickname, photo URL and guild name start empty; rank, ladder points,
 * medals, last-week ranking and region are integers.
 */
namespace Protocol
{
	public class ladder_ranking_info
	{
		public string				m_ID = string.Empty;
		public string				m_NickName = string.Empty;
		public string				m_PhotoUrl = string.Empty;
		public int					m_Rank;
		public int					m_LadderPoint;
		public int					m_GoldMedal;
		public int					m_SilverMedal;
		public int					m_BronzeMedal;
		public int					m_LastWeekRanking;
		public int					m_Region;
		public string				m_GuildName = string.Empty;
	}
}
