namespace Protocol
{
	/// <summary>
	/// Guild reward bundle; the equipment fields hold record keys, not counts.
	/// </summary>
	public class guild_reward
	{
		public int						m_iGuildNotice;
		public int						m_iGuildVS;
		public int						m_iGold;			// 골드 양
		public int						m_iLadder;			// 래더 점수
		public int						m_iDress;			// 드레스 RecKey
		public int						m_iSubDress;		// 서브드레스 RecKey
		public int						m_iHand;			// 핸드 RecKey
		public int						m_iFoot;			// 풋 RecKey
		public int						m_iAcc;				// 엑세서리 RecKey
		public int						m_iCubic;			// 큐빅 수량
	}
}
