/*
 * Builds a scrolling list of quest entries from the player's quest list, sorted by ascending quest
 * key. Each enable clears the new-quest marker and rebuilds the list from scratch. SetQuestList
 * creates one entry per quest under the grid, repositions the grid, and resets the draggable panel
 * one frame later.
 */
using System.Linq;  // List 소트를 위해
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class QuestPanel : MonoBehaviour {
	public UILabel m_QuestText;

	public UIDraggablePanel m_QuestUIDraggablePanel;
	public UIGrid m_QuestUIGrid;
	
	public GameObject m_QuestListItem;

	public List<GameObject> m_QuestList = new List<GameObject>();
	public GameObject m_QuestBox;
	
	private List<KeyValuePair<short, quest_info>> m_QuestSortList = new List<KeyValuePair<short, quest_info>>();

	/// <summary>
	/// Compares keys only, giving ascending key order.
	/// </summary>
	public int QuestSolt(KeyValuePair<short, Protocol.quest_info> a, KeyValuePair<short, Protocol.quest_info> b){
		if (a.Key < b.Key){
			return -1;
		}else if (a.Key > b.Key){
			return 1;
		}else{
			return 0;
		}
	}
	
	public void Start()
	{
		m_QuestText.text = TableManager.instance.GetString(112);
	}

	public void SetQuestList()
	{
		// Stops a pending panel reset so a quick rebuild does not run two at once; the string form
		// matches the StartCoroutine call below.
		StopCoroutine("Reposition");
		
		m_QuestSortList = MyInfoMgr.instance.QuestList.ToList();
		m_QuestSortList.Sort(QuestSolt);
		
		GameObject obj;
		
		foreach(KeyValuePair<short, quest_info> i_Item in m_QuestSortList)
		{
			obj = Instantiate(m_QuestListItem) as GameObject;
			
			obj.transform.parent = m_QuestUIGrid.transform;
			// Resets the local transform after reparenting so the entry fits the grid's space
			// before Reposition lays it out.
			obj.transform.localScale = Vector3.one;
			obj.transform.localRotation = Quaternion.identity;
			obj.transform.localPosition = Vector3.zero;
			
			obj.GetComponent<UIDragPanelContents>().draggablePanel = m_QuestUIDraggablePanel;
			obj.GetComponent<QuestListItem>().SetItemText(i_Item.Key);
			
			m_QuestList.Add(obj);
		}
		
		m_QuestUIGrid.Reposition();
		
		StartCoroutine("Reposition");
	}
	
	IEnumerator Reposition()
	{
		// Waits one frame so ResetPosition works on the grid's new layout.
		yield return null;
		
		m_QuestUIDraggablePanel.ResetPosition();
	}
	
	// 리스트 재정렬.
	public void ReSetList()
	{
		// 리스트 비우기.
		foreach(GameObject i_Obj in m_QuestList) { i_Obj.transform.parent = null; Destroy(i_Obj); }
		// Destroy only takes effect at the end of the frame, so the old entries are detached from
		// the grid first to keep them out of the new layout.
		m_QuestList.Clear();
		// 리스트 만들기.
		SetQuestList();
	}

	public void OnEnable()
	{
		// Clears the new-quest marker on open, then rebuilds the whole list.
		QuestMgr.instance.m_bNewQuest = false;
		LobbyMgr.instance.m_NewQuestImage.SetActive(false);
		ReSetList();
	}
}
