/*
 * Plain container for one item: Int64 key, Int16 RecKey, type codes, reinforce level and counts.
 */
using System;
using Nettention.Proud;

namespace Protocol
{
	public class item_info
	{
		public Int64				m_ItemDBKey;
		public Int16				m_RecKey;
		public int					m_InvenType;
		public int					m_ItemType;
		public Byte					m_byReinforceLv;
		/// <summary>
		/// Has no initializer, so it is null until assigned; check before iterating.
		/// </summary>
		public FastArray<option_info>	m_OptionList;
		public Int16				m_EquipRecKey;
		public int					m_iCount;
		public int					m_SlotNum;
		public int					m_Exp;
		public int					m_iRecentEquip;
	}
}
