using UnityEngine;

/// <summary>
/// One row of AreaPanel's region lists: shows the region name and keeps its table key.
/// </summary>
public class AreaListUI : MonoBehaviour
{
	public int m_iID;

	public void SetInfoUI(string strName, int iID)
	{
		GetComponent<UILabel>().text = strName;
		m_iID = iID;
	}

	void OnClick()
	{
		LobbyMgr.instance.m_PanelList[16].GetComponent<AreaPanel>().SelectListUI(gameObject);
	}
}
