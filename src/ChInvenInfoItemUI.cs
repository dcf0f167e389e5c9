/*
 * Checkbox handler that sends its index to panel 14's ChSelect when checked; unchecking does
 * nothing.
 */
using UnityEngine;

public class ChInvenInfoItemUI : MonoBehaviour {
	public int m_iIndex = 0;
	
	public void ChSelect(bool bState) {
		if(bState) {
			LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().ChSelect(m_iIndex);
			return;
		}
	}
}
