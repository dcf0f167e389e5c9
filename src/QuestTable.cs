/*
 * Holds one quest's values as public fields. The numeric fields start at zero, and the reward
 * type, ID and count arrays are each allocated with three slots.
 */
using UnityEngine;



public class QuestTable
{
	public int 			m_iIndex = 0;		
	public string 		m_strName;
	public int 			m_iRank = 0;					
	public string 		m_strBeforeQuest;
	public int 			m_iType = 0;						
	public int 			m_iMode = 0;						
	public string 		m_strValue1;			
	public int 			m_iValue2 = 0;						
	public string 		m_strDetail;			
	public string 		m_strRewardDetail;	
	public string 		m_strIcon;			

	public int[] 		m_iRewardType = new int[3]; 		
	public string [] 	m_strRewardID = new string[3]; 		
	public int[] 		m_iRewardCount = new int[3];  		

	public int 			m_iCompleteGem = 0;				
	public int 			m_iCooltime = 0; 					
	public int 			m_iStart = 0;						
	public int 			m_iEnd = 0;							
}
