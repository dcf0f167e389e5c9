/*
 * Maps a stage index from 1 to 15 to a single bit flag, 1 shifted left by the index minus one. For
 * example, 3 gives 0x0004 and 15 gives 0x4000, while any other index gives 0.
 */
using UnityEngine;

public static class RewardStage
{
	public static uint GetRewardStage( int iIndex ) 
	{ 
		switch( iIndex ) 
		{ 
		case 1: return 0x0001 ;
		case 2: return 0x0002 ;
		case 3: return 0x0004 ;
		case 4: return 0x0008 ;
		case 5: return 0x0010 ;
		case 6: return 0x0020 ;
		case 7: return 0x0040 ;
		case 8: return 0x0080 ;
		case 9: return 0x0100 ;
		case 10: return 0x0200 ;
		case 11: return 0x0400 ;
		case 12: return 0x0800 ;
		case 13: return 0x1000 ;
		case 14: return 0x2000 ;
		case 15: return 0x4000;		
		default:	
			return 0x0000 ;
		}
	}	
}
