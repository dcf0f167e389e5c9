/*
 * Pairs an Int16 option code with an int step.
 */
using System;

namespace Protocol
{
	public class option_info
	{
		public Int16				m_Option;
		public int					m_iStep;
	}
}
