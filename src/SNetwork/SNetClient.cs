namespace SNetwork
{
	/// <summary>
	/// The connection that the SNetwork delegates name as their sender.
	/// </summary>
	public class SNetClient
	{
	}
}
