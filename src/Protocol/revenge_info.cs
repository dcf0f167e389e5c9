/*
 * Plain entry for one revenge-list user: identity strings start empty, both bool flags start
 * false, and rank, points, medals and region are integers.
 */
namespace Protocol
{
	public class revenge_info
	{
		public string				m_ID = string.Empty;
		public string				m_NickName = string.Empty;
		public string				m_PhotoUrl = string.Empty;
		public bool					m_Online;
		public int					m_Rank;
		public int					m_LadderPoint;
		public int					m_GoldMedal;
		public int					m_SilverMedal;
		public int					m_BronzeMedal;
		public int					m_LastWeekRanking;
		public bool					m_TakeHeart;
		public int					m_Region;
	}
}
