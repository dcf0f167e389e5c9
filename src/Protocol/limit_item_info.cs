/*
 * Tracks a current count against a maximum for one RecKey.
 */
using System;

namespace Protocol
{
	public class limit_item_info
	{
		public Int16				m_RecKey;
		public int					m_Count;
		public int					m_MaxCount;
	}
}
