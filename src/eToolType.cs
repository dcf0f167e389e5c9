/// <summary>
/// Item type of a post item (item_info.m_ItemType), as ItemType.
/// </summary>
public enum eToolType
{
	TOOL_CONSUME = 0,
	TOOL_ACCESSARY = 2,
	TOOL_CUBIC = 3,
	TOOL_ETC = 4,
	TOOL_SPIRIT = 5,
}
