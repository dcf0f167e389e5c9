/*
 * Per-game-mode scores: an int score list, an Int16 character list and streak counters.
 */
using System;
using Nettention.Proud;

namespace Protocol
{
	public class score_info
	{
		public int					m_GameMode;
		/// <summary>
		/// Both FastArray fields start null.
		/// </summary>
		public FastArray<int>		m_ScoreList;
		public FastArray<Int16>		m_CharList;
		public int					m_WinningStreak;
		public int					m_LastWeekTotalScore;
		public int					m_Ranking;
		public int					m_iLadderWinningStreak;		//래더의 현재 연속 승리를 의미한다.
	}
}
