namespace Protocol
{
	/// <summary>
	/// Player ladder statistics; a smaller rank number means a better placing.
	/// </summary>
	public class ladder_info
	{
		/// <summary>
		/// Best rank so far; lower is better, so compare with less-than when updating.
		/// </summary>
		public int	m_iMaxLadderRank;			//지금까지 가장 높았던(낮은수가 높은거다^^) 등수
		/// <summary>
		/// Fame points; a Gaussian adjustment is applied, so values vary between matches.
		/// </summary>
		public int	m_iLadderPoint;				//명성점수(가우스 적용 했으므로 항상 달라진다.)
		public int	m_iMaxWinningStreak;		//연승 최고 기록
		public int	m_iCurrWinningStreak;		//연승하고 있는 횟수
		public int	m_iWinCount;				//전적(승리횟수)
		public int	m_iThisWeekWin;				// 레이팅 승리 횟수	
		public int	m_iScore;					// 레이팅 점수
		public int	m_iGoldMedal;				// 골드 메달
		public int	m_iSilverMedal;				// 실버 메달
		public int	m_iBronzeMedal;				// 브론즈 메달
		public int	m_iLastWeekRanking;			// 지난주 랭킹
		/// <summary>
		/// Share of players placed above, as a percentage.
		/// </summary>
		public float	m_fLastWeekRankingRate;		// 지난주 랭킹 상위 %
		public int	m_iRegion;					// 국가 코드
		public int	m_iRegionRanking;			// 국가 랭킹
		/// <summary>
		/// Medals added in this update at world level, kept apart from the lifetime totals.
		/// </summary>
		public int	m_iAddWorldGoldMedal;		// 전세계 골드 메달 추가
		public int	m_iAddWorldSilverMedal;		// 전세계 실버 메달 추가
		public int	m_iAddWorldBronzeMedal;		// 전세계 브론즈 메달 추가
		public int	m_iAddRegionGoldMedal;		// 국가별 골드 메달 추가
		public int	m_iAddRegionSilverMedal;	// 국가별 실버 메달 추가
		public int	m_iAddRegionBronzeMedal;	// 국가별 브론즈 메달 추가
		public int	m_iWorldGetMedal;			// 전세계 획득 메달 수
		public int	m_iRegionGetMedal;			// 리전별 획득한 메달 수
	}
}
