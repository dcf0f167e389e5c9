/*
 * Plain profile of a match participant: identity strings, character and equipment RecKeys, byte
 * levels, two defence values and an equipment list.
 */
using System;
using Nettention.Proud;

namespace Protocol
{
	public class match_info
	{
		public string				m_UserID = string.Empty;
		public string				m_Nickname = string.Empty;
		public string				m_PhotoUrl = string.Empty;
		public string				m_Image_url = string.Empty;
		public Int16				m_CharRecKey;
		public Byte					m_AILevel;
		public Int16				m_EquipItemRecKey;
		/// <summary>
		/// Defaults to DateTime.MinValue until set.
		/// </summary>
		public DateTime				m_CurrTime;
		public byte					m_UpperLevel;
		public byte					m_LowerLevel;
		public float				m_Defence;
		/// <summary>
		/// Null until assigned, unlike the string fields.
		/// </summary>
		public FastArray<item_info>	m_EquipList;
		public int					m_LadderRank;
		public short				m_EquipItemRecKey2;
		public float				m_Defence2;
	}
}
