/*
 * On Awake, registers its slot objects with the upgrade panel's material list if panel 10 is
 * active, otherwise with the shop panel's item list.
 */
using UnityEngine;

public class InvenItemList : MonoBehaviour 
{	
	public	GameObject[]			m_InvenItem = new GameObject[ 5 ];

	void Awake()
	{
		if( LobbyMgr.instance.m_PanelList[10].activeInHierarchy)
		{
			foreach(GameObject invenInvenItem in m_InvenItem)
			{
				LobbyMgr.instance.m_PanelList[10].GetComponent<ItmeUpGradePanel>().m_StuffSoltList.Add(invenInvenItem);
			}
		}

		else
		{
			foreach(GameObject invenInvenItem in m_InvenItem)
			{
				LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemList.Add(invenInvenItem);
			}	
		}
	}
}
