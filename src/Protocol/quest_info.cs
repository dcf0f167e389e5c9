/*
 * One quest's Int16 RecKey, int value, completion type and end seconds.
 */
using System;

namespace Protocol
{
	public class quest_info
	{
		public Int16				m_RecKey;
		public int					m_iValue;
		public int					m_iQuestCompleteType;
		public int					m_EndSec;
	}
}
