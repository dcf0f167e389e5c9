/*
 * Spirit buff kinds and spirit class grades, both starting with eSpiritNone at 0.
 */
using UnityEngine;

public enum eSpiritBuff
{
	eSpiritNone = 0,
	eSpiritHandPower	,
	eSpiritFootPower	,
	eSpiritVitalPower	,
	eSpiritSPPower		,
	eSpiritChallengeScore	,
	eSpiritChallengeGold	,
	eSpiritTimeScore	,
	eSpiritTimeGold		,
	eSpiritPotion		,
	eSpiritDamageDrop	,
	eSpiritWorldScore	,
	/// <summary>
	/// Equals 12, the count of preceding members including eSpiritNone.
	/// </summary>
	eSpiritMax			,
}
	
public enum eSpiritClass
{
	eSpiritNone = 0,
	eSpiritD,
	eSpiritC,    
	eSpiritB,   
	eSpiritA,
}
