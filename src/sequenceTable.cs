/*
 * Enums for stage reward bit flags, purchase kinds, table identifiers and tournament state.
 */
using UnityEngine;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


public enum eRewardStage
{
	/// <summary>
	/// Each stage owns one bit, so several stages combine into one mask; for example, stages 1 and
	/// 3 give 0x01 | 0x04 = 0x05.
	/// </summary>
	eStage_none = 0x00,
	eStage_1	=0x01,
	eStage_2	=0x02,
	eStage_3	=0x04,
	eStage_4	=0x08,
	eStage_5	=0x10,	
	eStage_6	=0x20,
	eStage_7	=0x40,
	eStage_8	=0x80,
	eStage_9	=0x100,
	eStage_10	=0x200,
	eStage_11	=0x400,
	eStage_12	=0x800,
	eStage_13	=0x1000,
	eStage_14	=0x2000,
	eStage_15	=0x4000,
}

public enum ePurchaseType
{
	ePT_NONE,
	ePT_EVENT,
}

public enum eTable
{
	Ch1,
	Ch2,
	Ch3,
	Ch4,
	Ch8,
	Ch12,
	Ch13,
	Ch14,
	Lobby,
	ChMaps,
	ChImage,
	Terms,
	ShopIcon,
	eMAX,	
}

public enum eTournamentState
{
	eTournament_None,
	eTournament_Ready,
	eTournament_Matching,
}
