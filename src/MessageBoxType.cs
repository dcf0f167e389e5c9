/// <summary>
/// Button layout of a message box (MessageBoxA.CallMessageBox switches on it).
/// </summary>
public enum MessageBoxType
{
	OK,
	OKCANEL,
	EVENT_OK,
	EVENT_OKCANEL,
	EVENT_ENTERCANCEL,
	EVENT_BUY,
	EVENT_BUY_PUNCH,
}
