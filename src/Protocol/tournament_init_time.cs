/*
 * Start and end times, each stored as hour and minute integers.
 */
namespace Protocol
{
	public class tournament_init_time
	{
		public int					m_iStartHour;
		public int					m_iStartMin;

		public int					m_iEndHour;
		public int					m_iEndMin;
	}
}
