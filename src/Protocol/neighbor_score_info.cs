/*
 * Holds a neighbor's ID, a list of score_info entries and integer ladder, medal, weekly and region
 * stats.
 */
using Nettention.Proud;

namespace Protocol
{
	public class neighbor_score_info
	{
		public string				m_ID = string.Empty;
		/// <summary>
		/// Starts null; assign before adding entries.
		/// </summary>
		public FastArray<score_info>	m_CharScoreList;
		public int					m_LadderRank;
		public int					m_MaxWinningStreak;
		public int					m_ThisWeekWin;
		public int					m_Score;
		public int					m_GoldMedal;
		public int					m_SilverMedal;
		public int					m_BronzeMedal;
		public int					m_LastWeekRanking;
		public int					m_LastWeekScore;
		public int					m_Region;
		public int					m_MaxLadderRank;
	}
}
