/*
 * Builds the friends' score ranking for one stage of the current mode each time the object is
 * enabled. Init clears the old rows and sets the mode and stage-number sprites. SetRankingCount
 * gathers the non-zero scores of friends and of the player and sorts them. The SetListUI coroutine
 * then creates one row per score, one per frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class RankingList : MonoBehaviour {
	
	public UISprite m_ModeImage;
	public UIGrid m_ListGrid;
	public GameObject m_ListPanel;
	public GameObject m_ListItemUI;
	/// <summary>
	/// Zero-based stage index; the stage number shown is this value plus one, and it selects the
	/// score and character entries.
	/// </summary>
	public int m_iModeIndex = 0;
	public UISprite[] m_StageCountImage = new UISprite[2];
	
	
	public List<Ranking_score> ScoreList = new List<Ranking_score>();
	public List<GameObject> m_UIList = new List<GameObject>();
	
	/// <summary>
	/// Comparison for List.Sort: a higher TotalScore comes first, and on a tie the current player's
	/// entry goes ahead, so with both at 500 and a as the player the result is -1.
	/// </summary>
	public int SortScore(Ranking_score a , Ranking_score b)
	{
		
		if (a.TotalScore < b.TotalScore)
			return 1;
		if (a.TotalScore > b.TotalScore)
			return -1;
		
	
		if (a.strID == b.strID)
			return 0;
		
		if (MyInfoMgr.instance.ID == a.strID)
			return -1;
		
		if (MyInfoMgr.instance.ID == b.strID)
			return 1;
		
	
		return 0;
	}
	
	void Init()
	{
		foreach (GameObject Obj in m_UIList)
		{
			GameObject.DestroyObject(Obj) ;	
		}
		m_UIList.Clear();
		
		if (MyInfoMgr.instance.IsAiMode())
		{
			m_ModeImage.spriteName = "game_string_survival";
		}
		else if (MyInfoMgr.instance.IsTimeAtkMode())
		{
			m_ModeImage.spriteName = "game_string_timeattack";
		}
		m_ModeImage.MakePixelPerfect();
		
		// Stage numbers 10 and up use two digit sprites; for example, index 11 gives stage 12,
		// split into 12/10 = 1 and 12%10 = 2.
		if (m_iModeIndex >= 9)
		{
			m_StageCountImage[0].gameObject.SetActive(true);
			m_StageCountImage[1].gameObject.SetActive(true);
			m_StageCountImage[0].spriteName = "num_gamemode_stage_" + ((m_iModeIndex+1) / 10).ToString() ;
			m_StageCountImage[0].MakePixelPerfect();
			m_StageCountImage[1].spriteName = "num_gamemode_stage_" + ((m_iModeIndex+1) % 10).ToString() ;
			m_StageCountImage[1].MakePixelPerfect();	
		}
		else
		{
			m_StageCountImage[0].gameObject.SetActive(true);
			m_StageCountImage[1].gameObject.SetActive(false);
			m_StageCountImage[0].spriteName = "num_gamemode_stage_" + ((m_iModeIndex+1)).ToString() ;
			m_StageCountImage[0].MakePixelPerfect();
		}
		
		SetRankingCount();

		StartCoroutine(SetListUI());	
	}
	
	public void SetRankingCount()
	{
		ScoreList.Clear();
		
		int iMode = 1;
		
		if (MyInfoMgr.instance.IsTimeAtkMode())
		{
			iMode = 2;	
		}
		
		foreach (KeyValuePair<string,Protocol.neighbor_score_info> kvp in MyInfoMgr.instance.FriendScoreList)
		{
			// Friends with no score on this stage are left out of the ranking.
			if (kvp.Value.m_CharScoreList[iMode-1].m_ScoreList[m_iModeIndex] == 0)
				continue;
				
			Ranking_score Info = new Ranking_score();
			
			Info.strID = kvp.Key;
			Info.TotalScore = kvp.Value.m_CharScoreList[iMode-1].m_ScoreList[m_iModeIndex];
			Info.ChIndex = kvp.Value.m_CharScoreList[iMode-1].m_CharList[m_iModeIndex];
			ScoreList.Add(Info);
		}
		
		if (MyInfoMgr.instance.MyScoreList[iMode].m_ScoreList[m_iModeIndex] != 0)
		{
			Ranking_score Info = new Ranking_score();
				
			Info.strID = MyInfoMgr.instance.ID;
			Info.TotalScore = MyInfoMgr.instance.MyScoreList[iMode].m_ScoreList[m_iModeIndex];
			Info.ChIndex = MyInfoMgr.instance.MyScoreList[iMode].m_CharList[m_iModeIndex];
			ScoreList.Add(Info);
		}
		
		ScoreList.Sort(new Comparison<Ranking_score>(SortScore));
	}
	
	public IEnumerator SetListUI()
	{
		// Waiting one frame lets the rows destroyed in Init go away before the new ones are laid
		// out.
		yield return null;
		int iCount = 1;
		foreach (Ranking_score Info in ScoreList)
		{
			GameObject ListItem = Instantiate(m_ListItemUI) as GameObject;
		
		    ListItem.transform.parent = m_ListGrid.transform;
		    ListItem.transform.localScale = Vector3.one;
		    ListItem.transform.localRotation = Quaternion.identity;
		    ListItem.transform.localPosition = Vector3.zero;
		
		    ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_ListPanel.GetComponent<UIDraggablePanel>();
			
			// Rank follows the sorted order starting at 1, so tied scores still get distinct
			// ranks.
			Info.Ranking = iCount;
			ListItem.GetComponent<RankingListItem>().SetItemText(Info);
			
			m_UIList.Add(ListItem);	
			
			iCount++;			
			
			m_ListGrid.Reposition();
			
			yield return null;
		}
		
		if (m_ListPanel.activeSelf)
		{
			// Dragging is enabled only when there are more than four rows, and only while the
			// panel is active.
			if (m_UIList.Count > 4)
			{
				m_ListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_ListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
		}
		
		m_ListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
	}
	
	void OnEnable()
	{
		Init();
		
	}
}
