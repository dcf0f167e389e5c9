/*
 * Saved-setting flags and guild popup kinds.
 */
using UnityEngine;

public enum eSaveOption
{
	/// <summary>
	/// Powers of two, combinable with bitwise OR; 0 sets none.
	/// </summary>
	eNone = 0	,
	eMusicOff = 1  ,
	eSoundOff = 2  ,
	eMatchOff = 4	,
	eHeartOff = 8	,
	eLadderOff = 0x0010  ,
}

internal enum eObjectGuildPopup
{
	eObjectPopup_Create,
	eObjectPopup_Invite,
	eObjectPopup_Withdrawal,
	eObjectPopup_InviteRequest,
	eObjectPopup_Max,
}
