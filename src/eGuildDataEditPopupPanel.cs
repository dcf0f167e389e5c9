public static class eGuildDataEditPopupPanel
{
	/// <summary>
	/// Same values as GuildDataEditPopupPanel.eGuildDataEditType.
	/// </summary>
	public enum eEditModeTab
	{
		eTab_Report = 0,
		eTab_Notice = 1,
	}
}
