/// <summary>
/// item_info.m_ItemType: 0 consume, 1 dress, 2 accessory, 3 cubic, 4 etc, 5 spirit.
/// </summary>
public enum ItemType
{
	DRESS = 1,
	ACCESARRY = 2,
	SPIRIT = 5,
}

/// <summary>
/// DressTable DressType: 1 body, 2 cloak (sub dress).
/// </summary>
public enum DressType
{
	BODY = 1,
	CLOAK = 2,
}
