namespace Protocol
{
	/// <summary>
	/// Player's own tournament status, including punch count and recharge countdown.
	/// </summary>
	public class my_tournament_info
	{
		public int					m_iWeekRanking;		// 주간 누적 등수
		public int					m_iTotalWin;		// 총 승수
		public int					m_iWeekWin;			// 주간 누적 승수
		public int					m_iPunchCount;	// 펀치 횟수
		public int					m_iPunchChargeRemain;		// 펀치 충전까지 남은 시간 (초 단위)
		public int					m_iWeekScore;		// 이번주간 점수
	}
}
