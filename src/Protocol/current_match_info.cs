/*
 * Plain match-state fields: HP and SP are float, the rest integral, all zero initially.
 */
using System;

namespace Protocol
{
	public class current_match_info
	{
		public int					m_GameMode;
		public int					m_CurrentStage;
		public int					m_CurrentScore;
		public Int16				m_CurrCharRecKey;
		public float				m_CurrentHP;
		public float				m_CurrentSP;
		public int					m_Time;
	}
}
