/*
 * Handles selecting a dress category tab. On selection, a previewed dress the player does not own
 * is replaced by the character's saved equipment for tabs 2 and 1, and the special-add controls
 * are hidden. The panel for the current mode is then filled with the items of this tab's index.
 * Deselecting tab 2 shows its new marker again.
 */
using UnityEngine;
public class DressTypeUI : MonoBehaviour
{
    public GameObject m_NewImage;

    public int m_iIndex   = 0;

    public void TypeSelect(bool bState)
    {
        if (bState)
        {
            if (null != RoomMgr.instance.m_DressObj)			// 특수치마는 해제하지 않음
            {
                short nMyCharIndex = MyInfoMgr.instance.CurrCharacter;
                if (MyInfoMgr.instance.CharList.ContainsKey(nMyCharIndex))
                {                    
                    // This is the previewed item's index, checked against DressItemList to see
                    // whether the player owns it. Owned previews stay on.
                    short nDressItemIndex = (short)RoomMgr.instance.m_DressObj.GetComponent<DressItemUI>().m_Info.m_iIndex;
                    if (!MyInfoMgr.instance.DressItemList.ContainsKey(nDressItemIndex))          //보유하지 않은 아이템이냐?
                    {
                        if (2 == m_iIndex)
                        {
                            RoomMgr.instance.EquipItem(MyInfoMgr.instance.CharList[nMyCharIndex].m_EquipItemRecKey);
                        }
                        else if (1 == m_iIndex)
                        {
                            // With no second saved record key, the sub dress is removed instead of
                            // equipped.
                            if (0 < MyInfoMgr.instance.CharList[nMyCharIndex].m_EquipItemRecKey2)               //저장된 스커트있냐?
                            {
                                RoomMgr.instance.EquipItem(MyInfoMgr.instance.CharList[nMyCharIndex].m_EquipItemRecKey2);
                            }
                            else
                            {
                                RoomMgr.instance.DeleteMyChSubDress();
                            }
                        }
                    }
                }
            }
            RoomMgr.instance.m_AddSpecialBtn.SetActive(false);
            RoomMgr.instance.m_AddSpecialDisableImage.SetActive(false);
            RoomMgr.instance.m_AddSpecialCash.SetActive(false);
            RoomMgr.instance.m_DressText.text = string.Empty;

            if (2 == m_iIndex)
            {
                m_NewImage.SetActive(false);
            }

            // PvP mode fills m_VsDressListPanel; any other mode fills m_ShopListPanel.
            if (MyInfoMgr.instance.IsPvPMode())
            {
                RoomMgr.instance.SetDressItemList(RoomMgr.instance.m_VsDressListPanel, m_iIndex);
            }
            else
            {
                RoomMgr.instance.SetDressItemList(RoomMgr.instance.m_ShopListPanel, m_iIndex);
            } 
        }
		else
		{
	        // Showing the marker when leaving tab 2 pairs with hiding it on entry.
	        if(false == bState && 2 == m_iIndex)
	        {
	            m_NewImage.SetActive(true);
	        }
		}
    }
}
