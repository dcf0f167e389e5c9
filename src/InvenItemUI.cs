/*
 * Drives one inventory slot: Awake binds it to the upgrade panel (10) or the shop panel (13),
 * SetItemInfo fills it from MyInfoMgr.InvenItemList by key, and SelectItem reports a check to the
 * bound panel.
 */
using UnityEngine;

public class InvenItemUI : MonoBehaviour
{
	public	UISprite				m_EquipChImage;
	public	UISprite				m_ItemImage;
	public	UILabel					m_LevelText;
	public	long					m_ItemInfoKey;
	public	GameObject				m_ExpImage;
	public	GameObject				m_CountBg;
	/// <summary>
	/// Fixed once in Awake, so a later change in panel 10's visibility does not rebind the slot.
	/// </summary>
	bool							m_bItemUpGrade;
	
	void Awake()
	{		
		if(LobbyMgr.instance.m_PanelList[10].activeInHierarchy)
		{
			m_bItemUpGrade	=	true;
		}
		
		if(m_bItemUpGrade)
		{
			GetComponent< UIDragPanelContents >().draggablePanel = LobbyMgr.instance.m_PanelList[10].GetComponent<ItmeUpGradePanel>().m_StuffItemListObj.GetComponent<UIDraggablePanel>();
			GetComponent<UICheckbox>().radioButtonRoot = LobbyMgr.instance.m_PanelList[10].GetComponent<ItmeUpGradePanel>().m_StuffItemList.transform;
		}
		else
		{
			GetComponent< UIDragPanelContents >().draggablePanel = LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_InvenListPanel;
			GetComponent<UICheckbox>().radioButtonRoot = LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemUIList.transform;
				
		}
		
		// The count background starts hidden and every branch of SetItemInfo keeps it hidden.
		m_CountBg.SetActive(false);
	}
	
	/// <summary>
	/// Redraws from the stored key, so changes in MyInfoMgr for the same item show up; a stored key
	/// of 0 empties the slot.
	/// </summary>
	public void ReSetInfo()
	{
		SetItemInfo(m_ItemInfoKey);
	}
	
	/// <summary>
	/// Hides the slot's contents but, unlike SetItemInfo(0), leaves m_ItemInfoKey unchanged.
	/// </summary>
	public void InitItemInfo()
	{
		GetComponent<UICheckbox>().SetState(false);
		GetComponent<UICheckbox>().enabled = false;
		m_EquipChImage.gameObject.SetActive(false);
		m_ItemImage.gameObject.SetActive(false);
		m_LevelText.gameObject.SetActive(false);
	}
	
	public void SetItemInfo( long ItemInfoKey )
	{
		GetComponent<UICheckbox>().isChecked = false;				
		m_EquipChImage.gameObject.SetActive(false);
		m_ExpImage.SetActive(false);
		m_CountBg.SetActive(false);
		// Markers and text from the previous item are cleared first, so a reused slot does not
		// keep them.
		m_LevelText.text = string.Empty;
		
		// Key 0 means an empty slot: the checkbox is disabled and the icon and level are hidden.
		if(ItemInfoKey == 0)
		{
			m_ItemInfoKey = 0;
			GetComponent<UICheckbox>().SetState(false);
			GetComponent<UICheckbox>().enabled = false;
			m_EquipChImage.gameObject.SetActive(false);
			m_ItemImage.gameObject.SetActive(false);
			m_LevelText.gameObject.SetActive(false);
		}
		else
		{
			GetComponent<UICheckbox>().enabled = true;
			if(m_bItemUpGrade)
			{
				// In shop mode only isChecked is cleared above; upgrade mode also resets the
				// checkbox through SetState.
				GetComponent<UICheckbox>().SetState(false);		
			}
			m_ItemInfoKey						= ItemInfoKey;
					
			// 아이템 장착 유무
			if(MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_EquipRecKey > 0 
					||( MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_ItemType == 15
					 && MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_EquipRecKey == 1000))
			{
				// The equipped marker is shown for any positive m_EquipRecKey.
				m_EquipChImage.gameObject.SetActive(true);
			}
			
			// 아이템 이미지 유무
			m_ItemImage.gameObject.SetActive(true);			
			
			// When false, the exp marker stays hidden from the reset at the top.
			bool bExpCheck = true;
			// 아이템 이미지 설정
			if(MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_ItemType == 2)
			{
				AccessaryTable accTable = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_RecKey];
									
				m_ItemImage.spriteName = accTable.m_strIcon;
				// Accessory type 8 shows no level; others show the table grade, e.g. grade 3 gives
				// "+3".
				if(accTable.m_iItemType == 8)
				{
					m_LevelText.text = string.Empty;
					m_LevelText.gameObject.SetActive(false);
				}
				else
				{
					m_LevelText.text = "+"+accTable.m_iGradet.ToString();
					m_LevelText.gameObject.SetActive(true);
				}
				m_CountBg.SetActive(false);
				// Grade 9 or higher never shows the exp marker.
				if(accTable.m_iGradet >= 9)
				{
					bExpCheck = false;
				}
			}

			else if(MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_ItemType == 3)
			{
				CubicTable cubicTable = TableManager.instance.m_CubicTable.m_CubicTable[(int)MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_RecKey];
									
				m_ItemImage.spriteName = cubicTable.m_strIcon;
				if(cubicTable.m_iItemType == 9)
				{
					m_LevelText.text = string.Empty;
					m_LevelText.gameObject.SetActive(false);
				}
				else
				{
					// Unlike accessories, the cube level comes from the inventory entry's
					// reinforce level, not from the table.
					m_LevelText.text = "+"+MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_byReinforceLv.ToString();
					m_LevelText.gameObject.SetActive(true);
				}
				m_CountBg.SetActive(false);
				if(MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_byReinforceLv >= 9 )
				{
					bExpCheck = false;
				}
			}
			 
			else if(MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_ItemType == 5 )  // 재료 아이템
			{
				SpiritTable spiritTable = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_RecKey];			
				
				m_ItemImage.spriteName = spiritTable.m_strIcon;
				m_LevelText.text = "+"+spiritTable.m_iLevel;
				m_LevelText.gameObject.SetActive(true);
				m_CountBg.SetActive(false);
				// A spirit whose table max exp is 0 never shows the exp marker.
				if(spiritTable.m_iMaxExp == 0)
				{
					bExpCheck = false;
				}
								
			}	
			if(bExpCheck)
			{
				// The marker appears only when the item has gained some exp.
				if(MyInfoMgr.instance.InvenItemList[m_ItemInfoKey].m_Exp > 0)
				{
					m_ExpImage.SetActive(true);					
				}
				else
				{
					m_ExpImage.SetActive(false);
				}
			}
		}
	}
	
	public void SelectItem(bool bState)
	{
		// Only a check is forwarded; unchecking is ignored here.
		if(bState)
		{	
			if(m_bItemUpGrade)
			{
				LobbyMgr.instance.m_PanelList[10].GetComponent<ItmeUpGradePanel>().SetStuffItem(this.gameObject);
			}
			else
			{
				LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().SelectInvenItem(this.gameObject);
			}
		}
	}
}
