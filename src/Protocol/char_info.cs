/*
 * Public short RecKey fields, two byte reinforce levels and a play count, all zero by default.
 */
using System;
using Nettention.Proud;

namespace Protocol
{
	public class char_info
	{
		public short				m_RecKey;
		public short				m_EquipItemRecKey;
		public Byte					m_byUpperReinforceLv;
		public Byte					m_byLowerReinforceLv;
		public int					m_LadderPlayCount;
		public short				m_EquipItemRecKey2;
	}
}
