/*
 * Rebuilds a scrollable list of pending guild join requests. SetList destroys the rows left from
 * the last build and then starts SetJoinRequestList. That coroutine waits one frame and creates
 * one row prefab for each entry in LobbyMgr's join-request dictionary. Rows are kept in m_UIList
 * so the next SetList can remove them, and the empty-list label and panel dragging follow the
 * request count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildPopupJoinRequest : MonoBehaviour 
{
	public GameObject m_List;
	public UILabel m_TextTitle;
	public UILabel m_TextEmpty;

	/// <summary>
	/// Holds every row made by the last build; SetList destroys and clears them before a rebuild.
	/// </summary>
	public ArrayList m_UIList = new ArrayList();

	void Awake()
	{
		if(null != m_TextTitle)
		{
			m_TextTitle.text = TableManager.instance.GetString(1030);
		}
		
		if(null != m_TextEmpty)
		{
			m_TextEmpty.text = TableManager.instance.GetMessage(2136);
		}
	}

	public void BtnClose()
	{
		this.gameObject.SetActive(false);
	}

	public void SetList()
	{
		foreach(GameObject objData in m_UIList)
		{
			DestroyObject(objData);
		}
		m_UIList.Clear();

		if(null == m_List)
		{
			return;
		}

		StartCoroutine("SetJoinRequestList");
	}

	IEnumerator SetJoinRequestList()
	{
		yield return null;

		m_List.gameObject.SetActive(true);
		UIGrid Grid = m_List.GetComponentInChildren<UIGrid>();
		UIDraggablePanel Panel = m_List.GetComponent<UIDraggablePanel>();
		if(null != Grid && null != Panel)
		{
			// The empty-list label shows only when the request dictionary has no entries, even if
			// the row prefab fails to load.
			if(0 < LobbyMgr.instance.m_GuildJoinRequestList.Count)
			{
				m_TextEmpty.gameObject.SetActive(false);
			}
			else
			{
				m_TextEmpty.gameObject.SetActive(true);
			}

			Object objLoad = Resources.Load("UI/GuildListItemRequestJoin") as Object;
			if(null != objLoad)
			{
				foreach(KeyValuePair<string, Protocol.guild_member_info> Data in LobbyMgr.instance.m_GuildJoinRequestList)
				{
					Protocol.guild_member_info Info = Data.Value;
					GameObject objItem = Instantiate(objLoad) as GameObject;
					objItem.transform.parent = Grid.transform;
					objItem.transform.localPosition = Vector3.zero;
					objItem.transform.localScale = Vector3.one;
					objItem.transform.localRotation = Quaternion.identity;
					objItem.GetComponent<UIDragPanelContents>().draggablePanel = Panel;
					objItem.GetComponent<GuildPopupRequestJoinItemUI>().SetData(Info);
					m_UIList.Add(objItem);
				}
			}

			Grid.Reposition();
			Panel.ResetPosition();
			if(m_List.activeSelf)
			{
				// Dragging is enabled only with more than three rows; with three or fewer,
				// including zero, the panel stays fixed.
				if(3 < m_UIList.Count)
				{
					Panel.enabled = true;
				}
				else
				{
					Panel.enabled = false;
				}
			}
		}

		StopCoroutine("SetJoinRequestList");
	}
}
