/*
 * User grade and tournament league enums; each trailing MAX member equals the count of real
 * values.
 */
using UnityEngine;

public enum eUserGrade
{
	Normal = 0,
	Test,
	GM,
	Developer,
	
	MAX,
}

public enum eTournamentReague
{
	eTournamentReague_1,
	eTournamentReague_2,
	
	eTournamentReague_MAX,
}
