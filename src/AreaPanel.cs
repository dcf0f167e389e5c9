/*
 * Runs a two-step region picker: the first dropdown lists every row of the Area01 table, and the
 * second lists only the Area02 rows whose m_strarea01ID matches the m_strID of the first-level row
 * picked. List items call SelectListUI, which files the pick under whichever dropdown is open and,
 * for a second-level pick, shows the confirm button. SetRegionBtn then sends the second-level ID
 * as a confirm request while the ladder region is still 0, or as a change request otherwise.
 * OnEnable clears both picks and the second-level items, while the first-level items are built
 * once and kept.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AreaPanel : MonoBehaviour
{
	public GameObject[] m_AreaPanel = new GameObject[2];
	public UILabel m_AreaInfoText;
	public UILabel m_AreaSelectInfoText;
	public UILabel m_AreaMedalInfoText;

	public UILabel m_Area01Text;
	public UILabel m_Area02Text;

	public GameObject m_BtnObj;
	public GameObject m_CloseBtnObj;

	/// <summary>
	/// Table keys of the current picks; 0 means nothing is picked, and Area02Btn will not open
	/// while the first one is 0.
	/// </summary>
	int m_iArea01SelectID;
	int m_iArea02SelectID;

	public List<GameObject> m_Area01List = new List<GameObject>();
	public List<GameObject> m_Area02List = new List<GameObject>();

	/// <summary>
	/// Index 0 holds the first-level scroll list and 1 the second, matching the indexes of
	/// m_AreaPanel; each needs a UIGrid child and a UIDraggablePanel component.
	/// </summary>
	public GameObject[] m_AreaList = new GameObject[2];

	public void SetArea01List()
	{
		GameObject obj;

		UIGrid grid = m_AreaList[0].GetComponentInChildren<UIGrid>();
		foreach (KeyValuePair<int, Area01Table> kvp in TableManager.instance.m_Area01Table.m_Area01Table)
		{
			obj = Instantiate(Resources.Load("UI/AreaListUI")) as GameObject;
			obj.transform.parent = grid.transform;
			obj.transform.localScale = Vector3.one * 20;
			obj.transform.localRotation = Quaternion.identity;
			obj.transform.localPosition = Vector3.zero;
			// Linking each item to the list's draggable panel lets a drag that starts on an item
			// scroll the list.
			obj.GetComponent<UIDragPanelContents>().draggablePanel = m_AreaList[0].GetComponent<UIDraggablePanel>();
			obj.GetComponent<AreaListUI>().SetInfoUI(kvp.Value.m_strAreaName, kvp.Key);
			m_Area01List.Add(obj);
		}
		grid.Reposition();
		// The coroutine waits one frame after the grid layout before resetting the scroll position
		// of list 0.
		StartCoroutine("Reposition", 0);
	}

	public void SetArea02List()
	{
		GameObject obj;
		UIGrid grid = m_AreaList[1].GetComponentInChildren<UIGrid>();
		// Reads the picked first-level row by key, so m_iArea01SelectID must be a nonzero key
		// present in the table.
		string str01id = TableManager.instance.m_Area01Table.m_Area01Table[m_iArea01SelectID].m_strID;
		foreach (KeyValuePair<int, Area02Table> kvp in TableManager.instance.m_Area02Table.m_Area02Table)
		{
			if (str01id != kvp.Value.m_strarea01ID)
			{
				continue;
			}
			obj = Instantiate(Resources.Load("UI/AreaListUI")) as GameObject;
			obj.transform.parent = grid.transform;
			obj.transform.localScale = Vector3.one * 20;
			obj.transform.localRotation = Quaternion.identity;
			obj.transform.localPosition = Vector3.zero;
			obj.GetComponent<UIDragPanelContents>().draggablePanel = m_AreaList[1].GetComponent<UIDraggablePanel>();
			obj.GetComponent<AreaListUI>().SetInfoUI(kvp.Value.m_strAreaName, kvp.Key);
			m_Area02List.Add(obj);
		}
		grid.Reposition();
		StartCoroutine("Reposition", 1);
	}
	IEnumerator Reposition(int iIndex)
	{
		yield return null;
		m_AreaList[iIndex].GetComponent<UIDraggablePanel>().ResetPosition();
	}

	public void Area01Btn()
	{
		if (m_AreaPanel[0].activeInHierarchy)
		{
			m_AreaPanel[0].SetActive(false);
		}
		else
		{
			m_AreaPanel[0].SetActive(true);
			m_AreaPanel[1].SetActive(false);
			// First-level items are built only on the first opening and reused after that.
			if (m_Area01List.Count == 0)
			{
				SetArea01List();
			}
			// Opening the first level again drops the second-level pick, resets its label and
			// hides the confirm button, because the old pick depends on the first-level choice.
			m_iArea02SelectID = 0;
			m_Area02Text.text = TableManager.instance.GetString(89);
			m_BtnObj.SetActive(false);
		}
	}
	public void Area02Btn()
	{
		if (m_iArea01SelectID == 0)
		{
			return;
		}
		// Closing destroys the second-level items; opening destroys any that are left over and
		// rebuilds them for the current first-level pick.
		if (m_AreaPanel[1].activeInHierarchy)
		{
			if (m_Area02List.Count != 0)
			{
				foreach (GameObject obj in m_Area02List)
				{
					DestroyObject(obj);
				}
				m_Area02List.Clear();
			}
			m_AreaPanel[1].SetActive(false);
		}
		else
		{
			m_AreaPanel[0].SetActive(false);
			m_AreaPanel[1].SetActive(true);
			if (m_Area02List.Count != 0)
			{
				foreach (GameObject obj in m_Area02List)
				{
					DestroyObject(obj);
				}
				m_Area02List.Clear();
			}
			SetArea02List();
		}

	}

	public void SelectListUI(GameObject ListUI)
	{
		// Which dropdown is open decides which level the item belongs to, so this must run while
		// its panel is still active; the item needs AreaListUI and UILabel components.
		if (m_AreaPanel[0].activeInHierarchy)
		{
			m_iArea01SelectID = ListUI.GetComponent<AreaListUI>().m_iID;
			m_Area01Text.text = ListUI.GetComponent<UILabel>().text;
			m_AreaPanel[0].SetActive(false);
		}
		else
		{
			m_iArea02SelectID = ListUI.GetComponent<AreaListUI>().m_iID;
			m_Area02Text.text = ListUI.GetComponent<UILabel>().text;
			m_AreaPanel[1].SetActive(false);
			m_BtnObj.SetActive(true);
		}

	}

	public void SetRegionBtn()
	{
		// Clicks are ignored while MyInfoMgr reports loading, and the loading box opens only when
		// the request call returns true.
		if (MyInfoMgr.instance.m_bLoading == true)
		{
			return;
		}
		if (MyInfoMgr.instance.m_LadderInfo.m_iRegion == 0)
		{
			if (SendPacket.instance.RequestConfirmRegion(m_iArea02SelectID))
			{
				MessageBox.CallLoading();
			}
		}
		else
		{
			if (SendPacket.instance.RequestChangeRegion(m_iArea02SelectID, 22))
			{
				MessageBox.CallLoading();
			}
		}
	}

	public void CloseBtn()
	{
		LobbyMgr.instance.m_PanelList[16].SetActive(false);
	}

	void OnEnable()
	{
		m_Area01Text.text = TableManager.instance.GetString(88);
		m_Area02Text.text = TableManager.instance.GetString(89);
		m_AreaInfoText.text = TableManager.instance.GetMessage(727);
		m_AreaSelectInfoText.text = TableManager.instance.GetMessage(728);
		m_AreaMedalInfoText.text = TableManager.instance.GetMessage(729);
		m_iArea01SelectID = 0;
		m_iArea02SelectID = 0;
		m_BtnObj.SetActive(false);
		m_AreaPanel[0].SetActive(false);
		m_AreaPanel[1].SetActive(false);
		// The close button shows only when a ladder region is already set.
		if (MyInfoMgr.instance.m_LadderInfo.m_iRegion == 0)
		{
			m_CloseBtnObj.SetActive(false);
		}
		else
		{
			m_CloseBtnObj.SetActive(true);
		}
		if (m_Area02List.Count != 0)
		{
			foreach (GameObject obj in m_Area02List)
			{
				DestroyObject(obj);
			}
			m_Area02List.Clear();
		}
	}
}
