/*
 * Tracks quest progress. Gameplay events are matched against each quest's table entry and reported
 * to the server through RequestQuestUpdate; these events are actions, dodges, hits, combos, round
 * clears, scores, wins and item use. In the lobby, it shows newly received quests and a reward
 * badge. Every event handler walks MyInfoMgr's QuestList and uses QuestModeCheck to keep only
 * unfinished quests for the current game mode. It then compares the quest's type and m_strValue1
 * with the event. Combo quests share state: ControlHitAction raises m_bComboState and
 * SetMaxComCount reads and clears it, so hits must be reported before the combo total.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestMgr : MonoBehaviour
{
	private static QuestMgr s_Instance = null; 
    /// <summary>
    /// Returns the QuestMgr already in the scene, or creates a GameObject holding one if none is
    /// found; the result is cached until OnDestroy or OnApplicationQuit clears it.
    /// </summary>
    public static QuestMgr instance
    {
        get
        {
            if( s_Instance == null )
            {
                s_Instance = FindObjectOfType( typeof(QuestMgr) ) as QuestMgr;
            }
    
            if( s_Instance == null )
            {
                GameObject obj = new GameObject("QuestMgr");
                s_Instance = obj.AddComponent(typeof(QuestMgr)) as QuestMgr;
            }
        
            return s_Instance;
        }
    }	
	
	public bool m_bNewQuest = false;
	/// <summary>
	/// Quest indices waiting to be shown in the lobby quest box, taken one per CheckNewQuest call
	/// in list order.
	/// </summary>
	public List<short> m_NewQuest = new List<short>();
	/// <summary>
	/// Highest combo count seen since the last ResetInfo; SetMaxComCount only ever raises it.
	/// </summary>
	public int m_iMaxComboCount = 0;
	
	/// <summary>
	/// Set by ControlHitAction when a COM_COUNT quest's animation is hit and cleared at the end of
	/// each SetMaxComCount, so COM_COUNT quests only count combos that contained such a hit.
	/// </summary>
	private bool m_bComboState = false;
	
	void OnDestroy()
	{
		s_Instance = null;
	}
	void OnApplicationQuit()
	{
		s_Instance = null;
	}
	
	void Awake()
	{
		// Keeps the manager and its pending quest list alive across scene loads.
		DontDestroyOnLoad( this );
	}
	
	/// <summary>
	/// Clears combo tracking so a new match starts from zero; m_NewQuest is left as it is.
	/// </summary>
	public void ResetInfo()
	{
		m_iMaxComboCount = 0;
		m_bComboState = false;
	}
	
	/// <summary>
	/// Shows at most one pending quest per call, and only in the lobby while the quest box is
	/// hidden.
	/// </summary>
	public void CheckNewQuest()
	{
		if( Application.loadedLevelName != "LobbyScene" )
			return;		
		if( LobbyMgr.instance.m_PanelList[(int)enPanel.QuestPanel].GetComponent<QuestPanel>().m_QuestBox.activeInHierarchy )
			return;		
		foreach( short shIndex in m_NewQuest )
		{
			// A queued index that is no longer in QuestList is dropped without showing anything,
			// and the next call tries the next entry.
			if( !MyInfoMgr.instance.QuestList.ContainsKey( shIndex ) )
			{
				m_NewQuest.Remove( shIndex );
				return;
			}
				
			LobbyMgr.instance.m_PanelList[(int)enPanel.QuestPanel].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_shIndex = shIndex;
			LobbyMgr.instance.m_PanelList[(int)enPanel.QuestPanel].GetComponent<QuestPanel>().m_QuestBox.GetComponent<QuestBox>().m_iQuestBoxType = 1;
			LobbyMgr.instance.m_PanelList[(int)enPanel.QuestPanel].GetComponent<QuestPanel>().m_QuestBox.SetActive(true);
			// Both branches return straight after Remove, so the foreach never continues over the
			// changed list.
			m_NewQuest.Remove( shIndex );
			return;
		}
	}
	
	/// <summary>
	/// Refreshes the lobby reward badge; while new quests are queued, it only shows the next one
	/// and leaves the badge as it was.
	/// </summary>
	public void CheckQuest()
	{
		if( Application.loadedLevelName != "LobbyScene" )
			return;		
		if( LobbyMgr.instance.m_PanelList[(int)enPanel.QuestPanel].GetComponent<QuestPanel>().m_QuestBox.activeInHierarchy )
			return;
		
		if( m_NewQuest.Count > 0 )
		{
			CheckNewQuest();
			return;
		}
			
		// bCheck becomes true at the first COMPLETE quest; one is enough, hence the break.
		bool bCheck = false;
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( kvp.Value.m_iQuestCompleteType == (int)enQuestCompleteType.COMPLETE )
			{
				if( m_NewQuest.Contains( kvp.Key ) )
				{
					m_NewQuest.Remove( kvp.Key );
				}
				bCheck = true;
				break;
			}
		}
		LobbyMgr.instance.m_NewRewardImage.SetActive( bCheck );
	}
	
	/// <summary>
	/// Ignored in practice mode. Example: with m_iMaxComboCount at 7, a call with 5 keeps 7. A call
	/// with 9 raises it to 9 and sends 9 for each eligible MAX_COM_COUNT quest whose stored value
	/// is below 9.
	/// </summary>
	public void SetMaxComCount( int iCount )
	{
		if( MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE )
			return;
		
		m_iMaxComboCount = m_iMaxComboCount < iCount ? iCount : m_iMaxComboCount;		
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.MAX_COM_COUNT )
			{
				if( kvp.Value.m_iValue < m_iMaxComboCount )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, m_iMaxComboCount, false );
				}
			}
			else if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.COM_COUNT )
			{
				// COM_COUNT quests advance only when the flag from ControlHitAction is set.
				if( m_bComboState && kvp.Value.m_iValue < m_iMaxComboCount )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, m_iMaxComboCount, false );
				}
			}
		}
		// Cleared here so the next combo needs a fresh qualifying hit.
		m_bComboState = false;
	}

	/// <summary>
	/// Outside practice mode, each eligible ACTION quest whose m_strValue1 names the current
	/// enAniCode gets its stored value plus one sent to the server; the local m_iValue is not
	/// changed here.
	/// </summary>
	public void ControlAction( enAniCode CurrAniCode )
	{
		if( MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE )
			return;
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.ACTION )
			{
				// m_strValue1 is parsed as enAniCode text by System.Enum.Parse, which throws if
				// the text does not parse.
				if( (int)System.Enum.Parse( typeof(enAniCode), TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == (int)CurrAniCode )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, kvp.Value.m_iValue + 1, false );
				}
			}
		}
	}
	/// <summary>
	/// Same counting as ControlAction, but for AVOID quests and with no practice-mode check.
	/// </summary>
	public void ControlDobgeAction( enAniCode CurrAniCode )
	{
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.AVOID )
			{
				if( (int)System.Enum.Parse( typeof(enAniCode), TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == (int)CurrAniCode )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, kvp.Value.m_iValue + 1, false );
				}
			}
		}
	}
	
	/// <summary>
	/// HIT quests are counted like ACTION quests; a matching COM_COUNT quest only arms
	/// m_bComboState for the next SetMaxComCount.
	/// </summary>
	public void ControlHitAction( enAniCode CurrAniCode )
	{
		if( MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE )
			return;
		
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.HIT )
			{
				if( (int)System.Enum.Parse( typeof(enAniCode), TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == (int)CurrAniCode )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, kvp.Value.m_iValue + 1, false );
				}
			}
			else if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.COM_COUNT )
			{
				if( (int)System.Enum.Parse( typeof(enAniCode), TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == (int)CurrAniCode )
				{
					m_bComboState = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Sends 1 for each eligible BOUNS_ROUND quest whose m_strValue1 equals StageLevel+1; for
	/// example, StageLevel 2 matches a table value of "3".
	/// </summary>
	public void BounsRound()
	{
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.BOUNS_ROUND )
			{
				// int.Parse throws if the table text is not a number.
				if( int.Parse( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == MyInfoMgr.instance.StageLevel+1 )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, 1, false );
				}
			}
		}
	}
	
	/// <summary>
	/// Counts a win on WIN quests whose m_strValue1 equals the m_strID of the current enemy's
	/// character table entry.
	/// </summary>
	public void WinCharacter()
	{
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.WIN )
			{
				if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 == TableManager.instance.m_CharacterTable.m_CharacterTable[MyInfoMgr.instance.EnemychInfo.m_CharRecKey].m_strID )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, kvp.Value.m_iValue + 1, false );
				}
			}
		}
	}
	
	/// <summary>
	/// Same as BounsRound, but for NORMAL_ROUND quests.
	/// </summary>
	public void ModeStageClear()
	{
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.NORMAL_ROUND )
			{
				if( int.Parse( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == MyInfoMgr.instance.StageLevel+1 )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, 1, false );
				}
			}
		}
	}
	/// <summary>
	/// For NORMAL_POINT quests of stage StageLevel+1, sends the current TotalScore as the quest
	/// value instead of a count.
	/// </summary>
	public void ModeStagePoint()
	{
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.NORMAL_POINT )
			{
				if( int.Parse( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 ) == MyInfoMgr.instance.StageLevel+1 )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, MyInfoMgr.instance.TotalScore, false );
				}			
			}
		}
	}
	
	/// <summary>
	/// Counts one use on ITEM_USE quests whose m_strValue1 equals ItemID.
	/// </summary>
	public void ItemUse( string ItemID )
	{
		foreach( System.Collections.Generic.KeyValuePair<short,Protocol.quest_info> kvp in MyInfoMgr.instance.QuestList )
		{
			if( !QuestModeCheck( kvp.Key ) )
				continue;
			
			if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_iType == (int)enQuestType.ITEM_USE )
			{
				if( TableManager.instance.m_QuestTable.m_QuestTable[kvp.Key].m_strValue1 == ItemID )
				{
					SendPacket.instance.RequestQuestUpdate( kvp.Key, kvp.Value.m_iValue + 1, false );
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true only for a NON_COMPLETE quest whose table mode matches the current mode. AI,
	/// TIME, LADDER and PVP each need their own mode check, and ALL accepts any mode except friend
	/// match. Any other mode value returns false.
	/// </summary>
	public bool QuestModeCheck( short shIndex )
	{
		if( MyInfoMgr.instance.QuestList[shIndex].m_iQuestCompleteType != (int)enQuestCompleteType.NON_COMPLETE )
			return false;
		
		if( TableManager.instance.m_QuestTable.m_QuestTable[shIndex].m_iMode == (int)enQuestModeType.AI )
		{
			if( MyInfoMgr.instance.IsAiMode() )
				return true;
		}
		else if( TableManager.instance.m_QuestTable.m_QuestTable[shIndex].m_iMode == (int)enQuestModeType.TIME )
		{
			if( MyInfoMgr.instance.IsTimeAtkMode() )
				return true;
		}
		else if( TableManager.instance.m_QuestTable.m_QuestTable[shIndex].m_iMode == (int)enQuestModeType.LADDER )
		{
			if( MyInfoMgr.instance.IsLadderMatchMode() )
				return true;
		}
		else if( TableManager.instance.m_QuestTable.m_QuestTable[shIndex].m_iMode == (int)enQuestModeType.PVP )
		{
			if( MyInfoMgr.instance.IsFriendMatchMode() )
				return true;
		}
		else if( TableManager.instance.m_QuestTable.m_QuestTable[shIndex].m_iMode == (int)enQuestModeType.ALL )
		{
			if( !MyInfoMgr.instance.IsFriendMatchMode() )
				return true;
		}
		
		return false;
	}
}
