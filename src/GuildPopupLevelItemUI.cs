/*
 * A selectable level row: SetData keeps the entry's ID and shows its class name, and OnClick hands
 * that ID to the GuildPopupLevelPanel on the object given to SetParent.
 */
using UnityEngine;

public class GuildPopupLevelItemUI : MonoBehaviour 
{
	public UILabel m_TextLevel;

	private GameObject m_objParent = null;
	int m_iID = 0;


	public void OnClick()
	{
		if(null == m_objParent)
		{
			return;
		}
		GuildPopupLevelPanel LevelPanel = m_objParent.GetComponent<GuildPopupLevelPanel>();
		if(null == LevelPanel)
		{
			return;
		}

		LevelPanel.SetUserLevel(m_iID);
	}
	
	public void SetParent(GameObject objParent)
	{
		m_objParent = objParent;
	}

	public void SetData(GuildRateTable Info)
	{
		m_iID = Info.m_iID;

		if(null != m_TextLevel)
		{
			m_TextLevel.text = Info.m_strClassName;
		}
	}
}
