/*
 * Memo, guild UI side and slot kinds; each MAX member equals the count of the members before it.
 */
using UnityEngine;

public enum eMemoType
{
	eMemoType_GiftHeart = 0,
	eMemoType_Notice,
	eMemoType_Gift,
	eMemoType_Event,
	
	eMemoType_MAX,
}

public enum enGuildUI
{
	Left_Ui,
	Right_Ui,
}

public enum eSlotType
{
	eSlotType_Inven,
	eSlotType_Gacha,
	eSlotType_Memo,
	
	eSlotType_Max,
}
