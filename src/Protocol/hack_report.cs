using System;

namespace Protocol
{
	/// <summary>
	/// Cheat report with computed damage and resource counts, checked on the server.
	/// </summary>
	public class hack_report
	{
		public Int64				m_UserDBKey;
		public string				m_strID = string.Empty;
		public string				m_strNickName = string.Empty;
		public int					m_iUpperDamage;			// 주무기 계산상 공격력
		public int					m_iLowerDamage;			// 보조무기 계산상 공격력
		public int					m_iMissileCount;		// 총 미사일 수량
		public int					m_iAniCount;			// 총 리소스 수량
		/// <summary>
		/// True when the device is rooted.
		/// </summary>
		public bool					m_bIsRooting;			// 루팅 여부
	}
}
