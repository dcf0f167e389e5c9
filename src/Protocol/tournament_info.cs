using System;

namespace Protocol
{
	/// <summary>
	/// Tournament board entry; the league value is 1 gold, 2 silver, 3 bronze.
	/// </summary>
	public class tournament_info
	{
		public string				m_strNickName = string.Empty;
		public Int64				m_UserDBKey;
		public string				m_strPhotoUrl = string.Empty;
		public int					m_iWeekScore;		// 주간 점수
		public int					m_iWeekRanking;		// 주간 누적 등수
		public int					m_iTotalWin;		// 총 승수
		public int					m_iWeekWin;			// 주간 누적 승수
		public string				m_ID = string.Empty;
		public int					m_iReague;			// 1:골드, 2:실버, 3:브론즈
		public int					m_iLadderRank;		// 전체 등수
	}
}
