public static class BASE
{
	public const int NUM_PRODUCT_TYPE = 2;

	/// <summary>
	/// The shop tabs of SetShop: gold and paid.
	/// </summary>
	public enum PRODUCT_TYPE
	{
		PT_GOLD,
		PT_CASH,
	}
}
