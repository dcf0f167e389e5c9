/*
 * Drives a lobby panel with three tabs: a shop that lists rows of the consume table, a character
 * inventory of accessory (type 2) and cubic (type 3) items, and a spirit inventory of type-5
 * items. Each tab's open method switches sub-panels and then, one frame later in a coroutine,
 * fills the shared m_ItemList rows. Inventory rows are sorted with SortItem or SortItemSpirit and
 * filtered by the character index held by the ChInvenInfo on panel 14. Picking a row fills the
 * detail area, and the buy, equip, sell and hatch buttons send requests through SendPacket.
 * MyInfoMgr.instance.m_bLoading is the shared busy flag: BuyBtn, the bundle buttons,
 * EquipInvenItem, SellInvenItem and BtnHatch return while it is set, and the open routines clear
 * it.
 */
using UnityEngine;
using System.Collections;
using Protocol;
using System.Collections.Generic;
using System.Linq;

public class ItemShopPanel : MonoBehaviour {
	/// <summary>
	/// The values double as indices into m_TabBtn, which SelectSlot uses to switch tabs. eIST_MAX
	/// is the starting value of m_InvenShopType, before any tab has opened.
	/// </summary>
	public enum eInvenShopTab {
		eIST_SHOP = 0,
		eIST_INVEN,
		eIST_SPIRIT,
		eIST_MAX,
	}	
	private int m_Point;
	private int m_Medal;
	public GameObject m_ShopPanel;
	public GameObject m_InvenPanel;
	public UILabel m_ItemNameText;
	public UILabel m_ItemContensText;
	public UILabel m_ItemPriceText;
	public UISprite m_ItemIcon;
	public UISprite m_ItemPriceIcon;
	/// <summary>
	/// Detail-area objects of the shop tab. SetSelectItem turns each of them on without a null
	/// check, while InitItem skips null entries.
	/// </summary>
	public GameObject[] m_ShowItemObj = new GameObject[3];
	/// <summary>
	/// The 45 shop slots. ShopOpen fills them in table order and hides the unused tail, so 45 is
	/// the ceiling on visible shop rows.
	/// </summary>
	public SetItemIcon[] m_ItemObjList = new SetItemIcon[45];
	/// <summary>
	/// Key of the selected consume row. Zero means the shop list has not been filled, and ShopOpen
	/// only rebuilds the slots in that case. BuyBtn, UseBtn and EffectOpenEgg all read it.
	/// </summary>
	public int m_iCurrSelectItem;
	public GameObject m_BuyBtn;
	public GameObject m_InvenSelectObj;
	/// <summary>
	/// The inventory entry shown in the detail area, set by SelectInvenItem. EquipInvenItem,
	/// SellInvenItem and SellOK dereference it, so they rely on a row having been selected first.
	/// </summary>
	private item_info m_SelectItemInfo = null;
	public UIGrid m_ItemUIList;
	public UIDraggablePanel m_ShopListPanel;
	public UIDraggablePanel m_InvenListPanel;
	public UISprite m_SelectItemImage;
	public UILabel m_SelectItemNameText;
	public UILabel m_SelectItemContentsText;
	public UILabel[] m_SelectItemOptionText = new UILabel[5];
	public GameObject m_EquipBtn;
	public GameObject m_SellBtn;
	public UISprite m_TitleImage;
	public UISprite m_CommandImage;
	public UIFilledSprite m_ItemExp;
	public GameObject m_UpGradeBtn;
	public GameObject m_MixBtn;
	public UILabel m_HelpText;
	public GameObject m_UseBtn;
	
	/// <summary>
	/// Inventory row objects, each carrying InvenItemUI and UICheckbox. Rows are reused across the
	/// inventory and spirit tabs, and rows past the filled count are cleared with SetItemInfo(0).
	/// </summary>
	public List<GameObject> m_ItemList = new List<GameObject>();
	
	[HideInInspector]
	public ItemShopPanel.eInvenShopTab m_InvenShopType = ItemShopPanel.eInvenShopTab.eIST_MAX;
	
	

	/// <summary>
	/// The three bundle purchase slots. Index 0 is always the selected consume row, and indices 1
	/// and 2 are other rows of the same group. The parallel arrays below and m_nArray share this
	/// indexing.
	/// </summary>
	public GameObject[] m_BundleItem = new GameObject[3];
	public UILabel[] m_BundleItemNumText = new UILabel[3];
	public UILabel[] m_BundleItemGoldText = new UILabel[3];
	public int m_BundleItemIndex;
	public UISprite[] m_BundleItemImage = new UISprite[3];
	public UIImageButton[] m_BundleBtnImage = new UIImageButton[3];
	public UILabel[] m_BudleItemNumBackText = new UILabel[3];

	/// <summary>
	/// Tab checkboxes, indexed by eInvenShopTab values.
	/// </summary>
	public UICheckbox[] m_TabBtn = new UICheckbox[3];
	public System.Collections.ArrayList m_ArrList = new System.Collections.ArrayList();	
	/// <summary>
	/// Consume rows behind the bundle slots, filled by SetSelectItem when the selected row has a
	/// group. The three bundle buy handlers read entry 0, 1 or 2 to know what to request.
	/// </summary>
	private ConsumeTable[] m_nArray = new ConsumeTable[3];
	
	public UISprite m_TopImage2;
	public GameObject m_BuyDsableBtn;
	public GameObject m_BtnHatch;
	public GameObject m_ImgDisableHatch;
	public UILabel m_TextGold;
	public UILabel m_TextSilver;
	public UILabel m_TextBronze;
	
	public GameObject m_ObjEffectAll;
	public Transform m_PosEffect;
	/// <summary>
	/// The egg-hatch effect instance made by EffectOpenEgg. It is kept here so that a second hatch
	/// or OnDisable can destroy it.
	/// </summary>
	private GameObject m_ObjEffect;
	
	public GameObject m_ObjUpgrade;
	public GameObject m_ObjMix;
	/// <summary>
	/// An equipment slot object, remembered when SelectSlot has to switch tabs. The next
	/// SetInvenOpen or SetSpiritOpen reads its name as an index into m_lEquipItemDBKey to preselect
	/// the equipped row, then clears it.
	/// </summary>
	private GameObject m_ObjSelectSlot;
	
	/// <summary>
	/// Comparison for List.Sort. Every type-3 entry comes before every other entry. Within type 3,
	/// a higher m_byReinforceLv comes first. Two type-2 entries are ordered by accessory grade,
	/// highest first. Any other pair compares equal, and List.Sort is not stable, so their relative
	/// order is not kept.
	/// </summary>
	public int SortItem(KeyValuePair<long, item_info> a, KeyValuePair<long, item_info> b) {
		if(a.Value.m_ItemType == 3 && b.Value.m_ItemType != 3)
			return -1;
		else if(a.Value.m_ItemType != 3 && b.Value.m_ItemType == 3)
			return +1;
		
		// Example: cubic entries with reinforce levels 2 and 5 return +1 for (2, 5), so the
		// level-5 entry comes first.
		if(a.Value.m_ItemType == 3 && b.Value.m_ItemType == 3) {
			if(a.Value.m_byReinforceLv > b.Value.m_byReinforceLv) {
				return -1;
			} else if(a.Value.m_byReinforceLv < b.Value.m_byReinforceLv) {
				return 1;
			}
		} else if(a.Value.m_ItemType == 2 && b.Value.m_ItemType == 2) {
			// The grade is looked up in the accessory table using the entry's m_RecKey cast to
			// int, for both sides of the comparison.
			if(TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)a.Value.m_RecKey].m_iGradet > TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)b.Value.m_RecKey].m_iGradet) {
				return -1;
			} else if(TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)a.Value.m_RecKey].m_iGradet < TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)b.Value.m_RecKey].m_iGradet) {
				return +1;
			}
		}
		// Equal keys, or mixed non-type-3 types such as 2 against 5, fall through to 0.
		return 0;
		
	}
	
	/// <summary>
	/// Comparison for the spirit tab. Type-5 entries come before all others. Among spirits, a
	/// higher table m_iRate sorts first, and a higher m_iLevel breaks ties. For example, rates 3
	/// and 3 with levels 4 and 6 put the level-6 spirit first.
	/// </summary>
	public int SortItemSpirit(KeyValuePair<long, item_info> a, KeyValuePair<long, item_info> b) {
		if(a.Value.m_ItemType == 5 && b.Value.m_ItemType != 5)
			return -1;
		else if(a.Value.m_ItemType != 5 && b.Value.m_ItemType == 5)
			return +1;
		
		if(a.Value.m_ItemType == 5 && b.Value.m_ItemType == 5) {			
			if(TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iRate > TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iRate) {
				return -1;
			} else if(TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iRate < TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iRate) {
				return +1;
			}
			
			if(TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iLevel > TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iLevel) {
				return -1;
			} else if(TableManager.instance.m_SpiritTable.m_SpiritTable[(int)a.Value.m_RecKey].m_iLevel < TableManager.instance.m_SpiritTable.m_SpiritTable[(int)b.Value.m_RecKey].m_iLevel) {
				return +1;
			}
		} 
		return 0;
	}
	
	/// <summary>
	/// Destroys any egg effect still alive from EffectOpenEgg, so it does not linger while the
	/// panel is off.
	/// </summary>
	public void OnDisable() {
		if(null != m_ObjEffect) {
			DestroyObject(m_ObjEffect);
		}
	}
	
	/// <summary>
	/// Resets every inventory row before a tab refill, so rows that the new fill does not reach
	/// start blank.
	/// </summary>
	public void InitItemList() {
		foreach(GameObject item in m_ItemList) {
			item.GetComponent<InvenItemUI>().InitItemInfo();
		}
	}

	/// <summary>
	/// Checkbox callback for the shop tab, so it does nothing when the box is unchecked. It swaps
	/// panels 15 and 14 on LobbyMgr and sets the lobby's current panel type.
	/// </summary>
	public void ShopOpen(bool bState) {
		if(bState == false) return;
		
		m_InvenShopType = ItemShopPanel.eInvenShopTab.eIST_SHOP;
		m_TitleImage.spriteName = "title_shop";
		m_ShopPanel.SetActive(true);
		m_InvenPanel.SetActive(false);
		LobbyMgr.instance.m_CurrType = PanelType.ITEMSHOP;
		LobbyMgr.instance.m_PanelList[15].SetActive(true);
		LobbyMgr.instance.m_PanelList[14].SetActive(false);
		m_ObjUpgrade.SetActive(false);
		m_ObjMix.SetActive(false);
        m_ShopListPanel.ResetPosition();
		// The slot list is built only once, while nothing is selected. Later opens keep the
		// existing slots and selection.
		if (m_iCurrSelectItem == 0) {
			int i = 0;
			// Walks the consume table in dictionary order. Counter i is the next free slot.
			foreach (KeyValuePair<int, ConsumeTable> item in TableManager.instance.m_ConsumeTable.m_ConsumeTable) {
				bool bFind = false; 
				// Only one row per group gets a slot. The inner loop checks the rows already
				// placed in slots 0..i-1 for the same group. Example: keys 4 (group 0), 7 (group
				// 2) and 8 (group 2) fill slots with 4 and 7, and 8 is skipped because 7 already
				// stands for group 2.
				if (0 < item.Value.m_Group) {
					for (int n = 0; n < i; n++) {
						if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_ItemObjList[n].m_iIndex].m_Group == item.Value.m_Group) {
							bFind = true;
							break;
						}
					}
					
					if (bFind) {
						continue;
					}
				}
				
				// Rows whose m_bState is false are left out, and they do not consume a slot.
				if(!item.Value.m_bState) continue;
				
				m_ItemObjList[i].SetIndex(item.Key);
				i++;
			}
			
			// Hides the unused slots up to the fixed 45.
			for(int j=i;j<45;j++) {
				m_ItemObjList[j].gameObject.SetActive(false);
			}
			
			m_ItemIcon.gameObject.SetActive(false);
			
			// Selects consume key 1 by default. If no slot holds key 1, SetItemSelect does nothing
			// and the detail area stays empty.
			SetItemSelect(1);
		}
		// Clears the shared busy flag that other handlers check before acting.
		MyInfoMgr.instance.m_bLoading = false;
	}
	
	/// <summary>
	/// Redraws the detail area for the current shop selection, for example after currency or
	/// purchase counts change.
	/// </summary>
	public void ReSetItemSelect()
	{
		SetSelectItem(m_iCurrSelectItem);	
	}
	
	/// <summary>
	/// Checks the slot showing consume key iIndex and fills the detail area from it. It stops at
	/// the first match. Without a match nothing changes.
	/// </summary>
	public void SetItemSelect(int iIndex) {
		foreach(SetItemIcon listItem in m_ItemObjList) {
			if(listItem.m_iIndex == iIndex) {
				listItem.gameObject.GetComponent<UICheckbox>().isChecked = true;				
				SetSelectItem(iIndex);
				return;
			}
		}
	}
	
	/// <summary>
	/// Fills the inventory tab one frame after InvenOpen, once the newly activated panel objects
	/// exist.
	/// </summary>
	IEnumerator SetInvenOpen() {
		yield return null;
		
		
		// Each prefab added covers five missing rows, using integer division. Example: InvenCount
		// 40 with 30 rows gives 2 prefabs, and a 3-row gap gives 0. When InvenCount is below the
		// row count the result is negative and nothing is made.
		if(m_ItemList.Count != MyInfoMgr.instance.InvenCount) {
			int sum = (MyInfoMgr.instance.InvenCount - m_ItemList.Count) / 5;
			for(int i=0;i<sum;++i) {
				GameObject ListItem = Instantiate(Resources.Load("UI/InvenList")) as GameObject;
				ListItem.transform.parent = m_ItemUIList.transform;
				ListItem.transform.localScale = Vector3.one;
				ListItem.transform.localRotation = Quaternion.identity;
				ListItem.transform.localPosition = Vector3.zero;
			}			
		}
		// Lays out the grid again so that new prefabs take their positions.
		m_ItemUIList.Reposition();
		
		// Copies the inventory dictionary into a list so it can be sorted without changing the
		// source.
		List<KeyValuePair<long, item_info>> listSort = MyInfoMgr.instance.InvenItemList.ToList();
		listSort.Sort(SortItem);
		// The character the inventory is shown for. An index of 0 falls back to the current
		// character.
		int iIndex = LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().m_iIndex;
		if(iIndex == 0) {
			iIndex = MyInfoMgr.instance.CurrCharacter;
		}

		int iCount = 0;
		foreach(KeyValuePair<long, item_info> InvenItem in listSort) {
			// Never fills more rows than the inventory capacity.
			if(iCount >= MyInfoMgr.instance.InvenCount)
				break;
			
			// Spirits belong to the spirit tab.
			if(InvenItem.Value.m_ItemType == 5) continue;			
			
			// Items equipped on a different character are hidden. Unequipped items, with key 0,
			// and items equipped on this character pass.
			if(InvenItem.Value.m_EquipRecKey > 0 && InvenItem.Value.m_EquipRecKey != iIndex) continue;
			
			// Only accessories and cubics whose character limit is 0 (any character) or equals
			// this character get a row. All other item types are skipped.
			if(InvenItem.Value.m_ItemType == 2) {
				if(TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == 0
					|| TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex) {
					m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
					// When SelectSlot switched tabs, the row holding the item equipped in that
					// slot is checked. The slot object's name is parsed as the index into the
					// equip-key array.
					if(null != m_ObjSelectSlot && MyInfoMgr.instance.m_lEquipItemDBKey[int.Parse(m_ObjSelectSlot.name)] == InvenItem.Key) {
						m_ItemList[iCount].GetComponent<UICheckbox>().SetState(true);
					}
					iCount++;
				}
			} else if(InvenItem.Value.m_ItemType == 3) {
				if(TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == 0
					|| TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex) {
					m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
					if(null != m_ObjSelectSlot && MyInfoMgr.instance.m_lEquipItemDBKey[int.Parse(m_ObjSelectSlot.name)] == InvenItem.Key) {
						m_ItemList[iCount].GetComponent<UICheckbox>().SetState(true);
					}
					iCount++;
				}
			}
		}
		
		// Without a remembered slot, the first filled row is checked so that the detail area shows
		// something.
		if(null == m_ObjSelectSlot && iCount > 0) {
			m_ItemList[0].GetComponent<UICheckbox>().SetState(true);
		}
		// The remembered slot is used once only.
		m_ObjSelectSlot = null;
		
		// Blanks the rows past the last filled one. This runs only when fewer rows than InvenCount
		// were filled.
		if(iCount < MyInfoMgr.instance.InvenCount) {
			for(;iCount<m_ItemList.Count;iCount++) {
				m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(0);
			}		
		}
		MyInfoMgr.instance.m_bLoading = false;
		m_InvenListPanel.ResetPosition();
		// Stops by name and is the coroutine's last step, so it does not affect this run's result.
		StopCoroutine("SetInvenOpen");
	}
	
	/// <summary>
	/// Checkbox callback for the inventory tab. It clears the detail area and resets rows before
	/// the coroutine refills them next frame.
	/// </summary>
	public void InvenOpen(bool bState) {
		if(bState == false) return;
		
		m_InvenShopType = ItemShopPanel.eInvenShopTab.eIST_INVEN;
		m_TitleImage.spriteName = "title_inven";
		m_ShopPanel.SetActive(false);
		m_InvenPanel.SetActive(true);
		m_HelpText.text = TableManager.instance.GetMessage(724);
		InitSelectItemInfo();
		LobbyMgr.instance.m_CurrType = PanelType.CHINVENINFO;
		LobbyMgr.instance.m_PanelList[15].SetActive(false);
		LobbyMgr.instance.m_PanelList[14].SetActive(true);	
		InitItemList();
		StartCoroutine("SetInvenOpen");
	}
	
	/// <summary>
	/// Refills the rows for the current tab in place, without waiting a frame or adding prefabs,
	/// then checks the first row. It does nothing while no rows exist. Unlike SetInvenOpen, a
	/// character index of 0 is used as is.
	/// </summary>
	public void initSelectInvenItem() {
		if(m_ItemList.Count == 0) {
			return;
		}
		InitSelectItemInfo();
		List<KeyValuePair<long, item_info>> listSort = MyInfoMgr.instance.InvenItemList.ToList();
		// On the shop tab (or eIST_MAX) the list stays in dictionary order.
		if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_INVEN) {
			listSort.Sort(SortItem);
		} else if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_SPIRIT) {
			listSort.Sort(SortItemSpirit);
		}
		int iIndex = LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().m_iIndex;
		
		int iCount = 0;
		foreach(KeyValuePair<long, item_info> InvenItem in listSort) {
			if(iCount >= MyInfoMgr.instance.InvenCount)
				break;
			// On the inventory tab, spirits and items equipped on another character are skipped.
			if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_INVEN) {
				if(InvenItem.Value.m_ItemType == 5) continue;
				if(InvenItem.Value.m_EquipRecKey > 0 && InvenItem.Value.m_EquipRecKey != iIndex) continue;
			} 
			// On the spirit tab, only type 5 passes. Those rows take the type-5 branch below
			// without any character filter.
			if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_SPIRIT && InvenItem.Value.m_ItemType != 5) continue;
			
			if(InvenItem.Value.m_ItemType == 2) {
				if(TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == 0
					|| TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex) {
					m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
					iCount++;
				}
			} else if(InvenItem.Value.m_ItemType == 3) {
				if(TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == 0
					|| TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex) {
					m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
					iCount++;
				}
			} else if(InvenItem.Value.m_ItemType == 5) {
				m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
				iCount++;
			}
		}
		
		// Checking the first row selects it, and this happens after the fill so the row already
		// carries its key.
		if(iCount > 0) {
			m_ItemList[0].GetComponent<UICheckbox>().SetState(true);
		}
		
		if(iCount < MyInfoMgr.instance.InvenCount) {
			for(;iCount<m_ItemList.Count;iCount++) {
				m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(0);
			}		
		}
	}
	
	/// <summary>
	/// Blanks the inventory detail area and hides the equip, sell, upgrade and mix controls. It
	/// also drops m_SelectItemInfo, so the item handlers must not run until a new row is picked.
	/// </summary>
	public void InitSelectItemInfo() {
		m_SelectItemInfo = null;
		m_SelectItemImage.gameObject.SetActive(false);
		m_SelectItemNameText.text = string.Empty;
		m_SelectItemContentsText.text = string.Empty;
		for(int i=0;i<5;i++) {
			m_SelectItemOptionText[i].text = string.Empty;
		}
		
		m_EquipBtn.SetActive(false);
		m_SellBtn.SetActive(false);		
		m_ObjUpgrade.SetActive(false);
		m_ObjMix.SetActive(false);
		
		m_CommandImage.gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears the shop detail area. Resetting m_iCurrSelectItem to 0 makes the next ShopOpen
	/// rebuild the slot list.
	/// </summary>
	void InitItem() {
		m_iCurrSelectItem = 0;
		m_ItemNameText.text = string.Empty;
		m_ItemContensText.text = string.Empty;
		m_ItemPriceText.text = string.Empty;
		foreach(GameObject item in m_ShowItemObj ) {
			if(item != null) {
				item.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Fills the shop detail area for consume key iIndex. The visible state is reset first, then
	/// special item types are handled, and then the common price logic runs for every row in the
	/// table. The later blocks can overwrite what an earlier branch set, so their order decides the
	/// final button state.
	/// </summary>
	public void SetSelectItem(int iIndex) {
		foreach(GameObject item in m_ShowItemObj ) {
			item.SetActive(true);
		}
		for(int i = 0; i < 3; ++i) {
			m_BundleItem[i].SetActive(false);
		}
		m_BtnHatch.SetActive(false);
		m_ImgDisableHatch.SetActive(false);
		
		m_iCurrSelectItem = iIndex;
		
		// Key 22 gets a Use button only when the player holds at least one of it in FoodItemList.
		if(m_iCurrSelectItem == 22) {
			if(MyInfoMgr.instance.FoodItemList.ContainsKey(m_iCurrSelectItem) &&
				MyInfoMgr.instance.FoodItemList[m_iCurrSelectItem].m_iCount > 0) {
				m_UseBtn.SetActive(true);
			} else {
				m_UseBtn.SetActive(false);
			}
		} else {
			m_UseBtn.SetActive(false);
		}
		
		// Keys missing from the consume table leave the detail area in its reset state, with
		// bundles and hatch hidden.
		if(TableManager.instance.m_ConsumeTable.m_ConsumeTable.ContainsKey(m_iCurrSelectItem)) {
			ConsumeTable Table = TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iCurrSelectItem];
			// Type 12 expands the inventory. Its price comes from the InvenCountTable row keyed by
			// the current InvenCount, not from the consume row.
			if(Table.m_ItemType == 12) {
				// Buying is allowed only when a price row exists for the current capacity and the
				// capacity is below 200.
				if(TableManager.instance.m_InvenCountTable.m_InvenCountTable.ContainsKey(MyInfoMgr.instance.InvenCount) &&
					MyInfoMgr.instance.InvenCount < 200) {
					m_BuyBtn.SetActive(true);
					m_BuyDsableBtn.SetActive(false);
					
					m_TopImage2.gameObject.SetActive(true);
					m_ItemPriceText.gameObject.SetActive(true);
					// Medal price takes precedence over point price, and point price over badge
					// price. Only the first positive one is shown.
					if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyMedal > 0) {
						m_BundleItem[1].SetActive(true);
						
						m_ItemPriceIcon.gameObject.SetActive(true);
						m_ItemPriceIcon.spriteName = "icon_cash";
						
						m_ItemPriceText.text = TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyMedal.ToString();
					} else if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyPoint > 0) {
						m_BundleItem[1].SetActive(true);
						
						m_ItemPriceIcon.gameObject.SetActive(true);
						m_ItemPriceIcon.spriteName = "Shop_pt0";						
						
						m_ItemPriceText.text = TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyPoint.ToString();
					}
					else if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyBadge > 0) {
						m_BundleItem[1].SetActive(true);
						
						m_ItemPriceIcon.gameObject.SetActive(true);
						m_ItemPriceIcon.spriteName = "shop_badge_icon_01";						
						
						m_ItemPriceText.text = TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyBadge.ToString();
					}
				} else {
					m_BuyDsableBtn.SetActive(true);
					m_BuyBtn.SetActive(false);
					m_ItemPriceIcon.gameObject.SetActive(false);
					m_ItemPriceIcon.spriteName = string.Empty;
					m_ItemPriceText.text = string.Empty;
				}
			} else if (Table.m_ItemType == 15) {
				if (MyInfoMgr.instance.FoodItemList.ContainsKey(m_iCurrSelectItem) &&
					0 < MyInfoMgr.instance.FoodItemList[m_iCurrSelectItem].m_iCount) {
					m_BtnHatch.SetActive(true);
					m_ImgDisableHatch.SetActive(false);
				} else {
					m_BtnHatch.SetActive(false);
					m_ImgDisableHatch.SetActive(true);
				}
				if (0 >= Table.m_iBuyMedal &&
					0 >= Table.m_iBuyPoint) {
					m_BuyDsableBtn.SetActive(true);
					m_BuyBtn.SetActive(false);
					m_BundleItem[1].SetActive(false);
					
					m_ItemPriceIcon.gameObject.SetActive(false);
					m_ItemPriceText.gameObject.SetActive(false);
				}
			}
			
			// Runs for every table row, so it re-shows the price text that the type-15 branch may
			// have hidden.
			m_TopImage2.gameObject.SetActive(true);
			m_ItemPriceText.gameObject.SetActive(true);
			m_ItemIcon.gameObject.SetActive(true);
			m_ItemIcon.spriteName = Table.m_strIcon;
			m_ItemNameText.text = Table.m_strName;
			m_ItemContensText.text = Table.m_strContents;
			m_BundleItemIndex = Table.m_iIndex;
			
			// Limited items get 10% off for each purchase already made, and buying stops at the
			// cap. Example: price 50 with 2 bought gives rate 0.8 and a shown price of
			// CeilToInt(40) = 40. BuyBtn later parses this shown text as the price to compare
			// against the wallet.
			float rate = 1f;
			if(MyInfoMgr.instance.limitItemInfoList.ContainsKey((short)m_iCurrSelectItem)) {
				if(MyInfoMgr.instance.limitItemInfoList[(short)m_iCurrSelectItem].m_Count >= MyInfoMgr.instance.limitItemInfoList[(short)m_iCurrSelectItem].m_MaxCount) {
					m_BuyDsableBtn.SetActive(true);
					m_BuyBtn.SetActive(false);
					m_ItemPriceIcon.gameObject.SetActive(false);
					m_ItemPriceText.text = TableManager.instance.GetString(428);
					// At the cap the method returns early, so the price and bundle blocks below do
					// not run.
					return;
				} else {
					rate -= ((float)MyInfoMgr.instance.limitItemInfoList[(short)m_iCurrSelectItem].m_Count * 0.1f);
				}
			}
			
			// A medal price wins over a point price. A row with neither leaves the buttons as the
			// earlier branches set them.
			if(Table.m_iBuyMedal > 0) {
				m_BuyDsableBtn.SetActive(false);
				m_BuyBtn.SetActive(true);
				m_BundleItem[1].SetActive(true);
				
				m_ItemPriceIcon.gameObject.SetActive(true);
				m_ItemPriceIcon.spriteName = "icon_cash";
				
				
				m_ItemPriceText.gameObject.SetActive(true);		
				m_ItemPriceText.text = Mathf.CeilToInt((float)Table.m_iBuyMedal * rate).ToString();
			} else if(Table.m_iBuyPoint > 0) {
				m_BuyDsableBtn.SetActive(false);
				m_BuyBtn.SetActive(true);
				m_BundleItem[1].SetActive(true);
				
				m_ItemPriceIcon.gameObject.SetActive(true);
				m_ItemPriceIcon.spriteName = "Shop_pt0";
				
				m_ItemPriceText.gameObject.SetActive(true);		
				m_ItemPriceText.text = Mathf.CeilToInt((float)Table.m_iBuyPoint * rate).ToString();
			}
			
			// Grouped rows switch to the bundle layout. Single-item buy controls are hidden, slot
			// 0 shows this row, and the other slots show its group members.
			if(Table.m_Group > 0) {
				m_BundleItem[0].SetActive(true);
				m_BuyBtn.SetActive(false);
				m_BuyDsableBtn.gameObject.SetActive(false);
				m_ItemPriceIcon.gameObject.SetActive(false);
				m_ItemPriceIcon.spriteName = string.Empty;
				m_ItemIcon.gameObject.SetActive(false);
				m_ItemPriceText.gameObject.SetActive(false);
				m_TopImage2.gameObject.SetActive(false);
				
				m_BundleItemNumText[0].text = Table.m_iBuyCount.ToString();		
				m_nArray[0] = Table;
				if(Table.m_iBuyMedal > 0) {
					// The format groups thousands. For example, 12500 is shown as 12,500.
					m_BundleItemGoldText[0].text = string.Format("{0:#,###,###0}", Table.m_iBuyMedal);
					m_BundleBtnImage[0].normalSprite	= "btn_buy_bundle_jam_normal";
					m_BundleBtnImage[0].hoverSprite 	= "btn_buy_bundle_jam_down";
					m_BundleBtnImage[0].pressedSprite 	= "btn_buy_bundle_jam_down";
					m_BundleBtnImage[0].target.spriteName = "btn_buy_bundle_jam_normal";
					m_BundleBtnImage[0].target.MakePixelPerfect();
				} else if(Table.m_iBuyPoint > 0) {
					m_BundleItemGoldText[0].text = string.Format("{0:#,###,###0}", Table.m_iBuyPoint);
					m_BundleBtnImage[0].normalSprite	= "btn_buy_bundle_normal";
					m_BundleBtnImage[0].hoverSprite 	= "btn_buy_bundle_down";
					m_BundleBtnImage[0].pressedSprite 	= "btn_buy_bundle_down";
					m_BundleBtnImage[0].target.spriteName = "btn_buy_bundle_normal";
					m_BundleBtnImage[0].target.MakePixelPerfect();
				}
				
				// All three bundle slots use this row's icon with an "_m" suffix and the same
				// label string.
				for(int k=0;k<3;k++) {
					m_BudleItemNumBackText[k].text = TableManager.instance.GetString(91);
					m_BundleItemImage[k].spriteName = Table.m_strIcon + "_m";
					m_BundleItemImage[k].MakePixelPerfect();
				}
				
				// Slot 0 is taken, so group members fill from slot 1. A member with a medal price
				// and a member with a point price each take a slot, and one member that has both
				// prices takes two slots.
				int iCount = 1;
				foreach (KeyValuePair<int, ConsumeTable> item in TableManager.instance.m_ConsumeTable.m_ConsumeTable) {
					if(item.Value.m_Group == Table.m_Group && item.Key != m_iCurrSelectItem) {
						if(item.Value.m_iBuyMedal > 0) {
							m_nArray[iCount] = item.Value;
							
							// The member is looked up again by its own m_iIndex, so the shown
							// count and price come from that row.
							m_BundleItemNumText[iCount].text = TableManager.instance.m_ConsumeTable.m_ConsumeTable[item.Value.m_iIndex].m_iBuyCount.ToString();						
							m_BundleItemGoldText[iCount].text = string.Format("{0:#,###,###0}", TableManager.instance.m_ConsumeTable.m_ConsumeTable[item.Value.m_iIndex].m_iBuyMedal);
							
							m_BundleBtnImage[iCount].normalSprite	= "btn_buy_bundle_jam_normal";
							m_BundleBtnImage[iCount].hoverSprite 	= "btn_buy_bundle_jam_down";
							m_BundleBtnImage[iCount].pressedSprite 	= "btn_buy_bundle_jam_down";
							m_BundleBtnImage[iCount].target.spriteName = "btn_buy_bundle_jam_normal";
							
							m_BundleBtnImage[iCount].target.MakePixelPerfect();
							iCount++;
						}
						if(item.Value.m_iBuyPoint > 0) {
							m_nArray[iCount] = item.Value;
							
							m_BundleItemNumText[iCount].text = TableManager.instance.m_ConsumeTable.m_ConsumeTable[item.Value.m_iIndex].m_iBuyCount.ToString();						
							m_BundleItemGoldText[iCount].text = string.Format("{0:#,###,###0}", TableManager.instance.m_ConsumeTable.m_ConsumeTable[item.Value.m_iIndex].m_iBuyPoint);
							m_BundleBtnImage[iCount].normalSprite	= "btn_buy_bundle_normal";
							m_BundleBtnImage[iCount].hoverSprite 	= "btn_buy_bundle_down";
							m_BundleBtnImage[iCount].pressedSprite 	= "btn_buy_bundle_down";
							m_BundleBtnImage[iCount].target.spriteName = "btn_buy_bundle_normal";
							
							m_BundleBtnImage[iCount].target.MakePixelPerfect();
							
							iCount++;
						}
					}
				}
				// Only slots 1..iCount-1 are turned on here. Slot 0 was turned on above, and slots
				// past the members found stay hidden from the reset at the top.
				for(int k = 1; k < iCount; k++) {
					m_BundleItem[k].SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Buys bundle slot 0 with medals when that row has a medal price, and otherwise with points. A
	/// shortfall opens a message box that offers the matching currency shop.
	/// </summary>
	public void BundleItemBuyBtn() {
		if(MyInfoMgr.instance.m_bLoading)
			return;
		
		bool bCash = m_nArray[0].m_iBuyMedal > 0;
		if(bCash && m_nArray[0].m_iBuyMedal > MyInfoMgr.instance.Medal) {
			MessageBox.CallMessageBox (MessageBoxType.OKCANEL, 713, gameObject, "ShowCashShop", string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}
		if(!bCash && m_nArray[0].m_iBuyPoint > MyInfoMgr.instance.Point) {
			MessageBox.CallMessageBox (MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop", string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}
		// The request kind is chosen from the item type of bundle slot 1, not slot 0. Type 13 uses
		// RequestAddHeartItem, type 17 uses RequestAddPunch, and any other type uses
		// RequestAddItem.
		if(m_nArray[1].m_ItemType == 13) {
			SendPacket.instance.RequestAddHeartItem((short)m_nArray[0].m_iIndex, 0, bCash);
		} else if(m_nArray[1].m_ItemType == 17) {
			// Punches are capped at 5 in total. Example: buying 3 while holding 3 gives 6, which
			// is over 5, so message 4009 is shown and nothing is sent.
			if(m_nArray[0].m_iBuyCount + MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount > 5) {
				MessageBox.CallMessageBox(MessageBoxType.OK, 4009, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				return;
			}
			SendPacket.instance.RequestAddPunch((short)m_nArray[0].m_iIndex, 0, true);
		} else {
			SendPacket.instance.RequestAddItem((short)m_nArray[0].m_iIndex, 0, bCash);	
		}
	}

	/// <summary>
	/// Buys bundle slot 1 with points. The affordability check uses only that row's point price.
	/// </summary>
	public void BundleItemBuyPointBtn() {
		if(MyInfoMgr.instance.m_bLoading)
			return;
		
		if(m_nArray[1].m_iBuyPoint > MyInfoMgr.instance.Point) {
			MessageBox.CallMessageBox (MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop", string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}
		if(m_nArray[1].m_ItemType == 13) {
			SendPacket.instance.RequestAddHeartItem((short)m_nArray[1].m_iIndex, 0, false);
		} else if(m_nArray[1].m_ItemType == 17) {
			if(m_nArray[1].m_iBuyCount + MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount > 5) {
				MessageBox.CallMessageBox(MessageBoxType.OK, 4009, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				return;
			}
			SendPacket.instance.RequestAddPunch((short)m_nArray[1].m_iIndex, 0, true);
		} else {
			SendPacket.instance.RequestAddItem((short)m_nArray[1].m_iIndex, 0, false);	
		}
	}

	/// <summary>
	/// Buys bundle slot 2 with medals. The affordability check uses only that row's medal price.
	/// </summary>
	public void BundleItemBuyCashBtn() {
		if(MyInfoMgr.instance.m_bLoading)
			return;
		
		if(m_nArray[2].m_iBuyMedal > MyInfoMgr.instance.Medal) {
			MessageBox.CallMessageBox (MessageBoxType.OKCANEL, 713, gameObject, "ShowCashShop", string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}
		if(m_nArray[1].m_ItemType == 13) {
			SendPacket.instance.RequestAddHeartItem((short)m_nArray[2].m_iIndex, 0, true);
		} else if(m_nArray[1].m_ItemType == 17) {
			if(m_nArray[2].m_iBuyCount + MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount > 5) {
				MessageBox.CallMessageBox(MessageBoxType.OK, 4009, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				return;
			}
			SendPacket.instance.RequestAddPunch((short)m_nArray[2].m_iIndex, 0, true);
		} else {
			SendPacket.instance.RequestAddItem((short)m_nArray[2].m_iIndex, 0, true);	
		}		
	}
	
	
	/// <summary>
	/// Message-box callback for the inventory-expansion confirmation set up in BuyBtn.
	/// </summary>
	public void BuyInvenItem() {
		SendPacket.instance.RequestIncreaseInvenCount();
	}

	/// <summary>
	/// Sets the busy flag so that repeated taps are ignored. Every branch that does not start
	/// BuyItemSend clears it again.
	/// </summary>
	public void BuyBtn() {
		if(MyInfoMgr.instance.m_bLoading)
			return;
		
		MyInfoMgr.instance.m_bLoading = true;
		
		// For the inventory-expansion row, each positive price in the InvenCountTable row for the
		// current capacity is checked against the wallet before the confirmation box opens. It
		// names BuyInvenItem as the callback.
		if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iCurrSelectItem].m_ItemType == 12) {
			if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyMedal > 0) {
				if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyMedal > MyInfoMgr.instance.Medal) {
					MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 713, gameObject, "ShowCashShop", string.Empty, string.Empty, string.Empty, string.Empty);
					MyInfoMgr.instance.m_bLoading = false;
					return;
				}
			}
			if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyPoint > 0) {
				if(TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyPoint > MyInfoMgr.instance.Point) {
					MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop", string.Empty, string.Empty, string.Empty, string.Empty);
					MyInfoMgr.instance.m_bLoading = false;
					return;
				}
			}
			
			// At 200 slots or more, message 55 is shown instead of the confirmation.
			if(MyInfoMgr.instance.InvenCount < 200) {
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 224, gameObject, "BuyInvenItem", string.Empty, string.Empty, string.Empty, string.Empty);
				MyInfoMgr.instance.m_bLoading = false;
			} else {
				MessageBox.CallMessageBox(MessageBoxType.OK, 55, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
				MyInfoMgr.instance.m_bLoading = false;
			}
		} else if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iCurrSelectItem].m_iBuyPoint > 0) {
		    // Compares the shown price text, which already has the limited-item discount from
		    // SetSelectItem, rather than the table price. A point price is checked before a medal
		    // price here, which is the reverse of the order SetSelectItem uses for display.
		    if(int.Parse(m_ItemPriceText.text) <= MyInfoMgr.instance.Point) {
				StartCoroutine("BuyItemSend", false);
				return;
			} else {
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop", string.Empty, string.Empty, string.Empty, string.Empty);
				MyInfoMgr.instance.m_bLoading = false;
			}
		} else if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iCurrSelectItem].m_iBuyMedal > 0) {
			if(int.Parse(m_ItemPriceText.text) <= MyInfoMgr.instance.Medal) {
				StartCoroutine("BuyItemSend", true);	
				return;
			} else {
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 713, gameObject, "ShowCashShop", string.Empty, string.Empty, string.Empty, string.Empty);
				MyInfoMgr.instance.m_bLoading = false;
			}
		}
		// This clears the loading flag on every path that does not start BuyItemSend.
		MyInfoMgr.instance.m_bLoading = false;
	}
	
	/// <summary>
	/// Message-box callbacks that open the lobby's medal (cash) or point (coin) shop.
	/// </summary>
	public void ShowCashShop() {
		LobbyMgr.instance.CashBtn();
	}
	public void ShowGoldShop() {
		LobbyMgr.instance.CoinBtn();
	}

	/// <summary>
	/// Sends the purchase one frame later. If RequestAddItem returns false, the busy flag is
	/// cleared here. On true the flag stays set.
	/// </summary>
	IEnumerator BuyItemSend(bool bBuyType) {
		yield return null;
		
		if(!SendPacket.instance.RequestAddItem((short)TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iCurrSelectItem].m_iIndex, 0, bBuyType)) {
			MyInfoMgr.instance.m_bLoading = false;
		}
	}
	
	/// <summary>
	/// Returns one of eight values, each a distinct power of two, from a roll in 0..99. 0-29 gives
	/// 1 (30%), 30-31 gives 2 (2%), 32-33 gives 8 (2%), 34-38 gives 16 (5%), 39-43 gives 32 (5%),
	/// 44-46 gives 64 (3%), 47-56 gives 128 (10%), and 57-99 gives 4 (43%).
	/// </summary>
	private uint RandomBuff() {
		int iRand = Random.Range(0, 100);
		if(iRand < 30 ) {
			return 1;
		} else if(iRand < 32 ) {
			return 2;
		} else if(iRand < 34 ) {
			return 8;
		} else if(iRand < 39 ) {
			return 16;
		} else if(iRand < 44 ) {
			return 32;
		} else if(iRand < 47 ) {
			return 64;
		} else if(iRand < 57 ) {
			return 128;
		} else {
			return 4;
		}
	}

	/* inven item */
	public void SelectInvenItem(GameObject SelectObj) {
		// Row-click handler. It resolves the row's stored key to the inventory entry, tells
		// ChInvenInfo which slot the item uses, then fills the detail area and sets the state of
		// the equip, upgrade and mix buttons.
		m_InvenSelectObj = SelectObj;		
		InvenItemUI InvenUIInfo = m_InvenSelectObj.GetComponent<InvenItemUI>();
		m_SelectItemInfo = MyInfoMgr.instance.InvenItemList[InvenUIInfo.m_ItemInfoKey];
		LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().SelectInven(m_SelectItemInfo.m_SlotNum);
		
		m_SelectItemImage.gameObject.SetActive(true);
		m_CommandImage.gameObject.SetActive(false);
		
		m_SellBtn.SetActive(true);
		m_EquipBtn.SetActive(true);
		m_ObjUpgrade.SetActive(false);
		m_ObjMix.SetActive(false);
		
		// Clears all five option lines, because an item fills only some of them.
		for(int i=0;i<5;i++) {
			m_SelectItemOptionText[i].text = string.Empty;
		}
		
		// bEquipFlag enables the equip button. bUpgradeFlag enables level-up. bSpiritFlag marks a
		// spirit. bMaxUpgradeFlag disables mixing.
		bool bEquipFlag = false; 
		bool bUpgradeFlag = false;
		bool bSpiritFlag = false;
		bool bMaxUpgradeFlag = false;
		
		
		if(m_SelectItemInfo.m_ItemType == 2) {
			AccessaryTable AccInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_SelectItemInfo.m_RecKey];
			// An accessory whose table item type is 8 can be neither equipped nor upgraded, and
			// its name is shown without a grade.
			if(AccInfo.m_iItemType == 8) {
				bEquipFlag = false;
				bUpgradeFlag = false;
				m_SelectItemNameText.text = AccInfo.m_strName;
			} else {
				bEquipFlag = true;
				// Accessories can level up below grade 10.
				bUpgradeFlag = AccInfo.m_iGradet < 10 ? true : false;
				m_SelectItemNameText.text = AccInfo.m_strName + "(" + AccInfo.m_iGradet.ToString() + TableManager.instance.GetString(52) + ")";
			}
			// The experience bar is filled only below grade 9, from the enchant row of the current
			// grade. Example: 30 exp against an upgrade point of 120 fills 0.25.
			if(bUpgradeFlag && AccInfo.m_iGradet < 9) {
				m_ItemExp.fillAmount = (float)m_SelectItemInfo.m_Exp / (float)TableManager.instance.m_AccEnchantTable.m_AccEnchantTable[AccInfo.m_iGradet].m_iUpgradePoint;
			} else {
				m_ItemExp.fillAmount = 0;
			}
			m_SelectItemImage.spriteName = AccInfo.m_strIcon;
			m_SelectItemContentsText.text = AccInfo.m_strContents;
			
			if(AccInfo.m_iAbility[0] > 0)
			{
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(60) + " " + AccInfo.m_iAbility[0].ToString() + " " + TableManager.instance.GetString(59);
			}
			else if(AccInfo.m_iAbility[1] > 0)
			{
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(57) + " " + AccInfo.m_iAbility[1].ToString() + " " + TableManager.instance.GetString(70);
			}
			else if(AccInfo.m_iAbility[2] > 0)
			{
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(58) + " " + AccInfo.m_iAbility[2].ToString() + " " + TableManager.instance.GetString(70);
			}
			
			for(int i=0;i<m_SelectItemInfo.m_OptionList.Count;i++) {
				if(m_SelectItemInfo.m_OptionList[i].m_Option > 0)
				{
					m_SelectItemOptionText[i+1].text = TableManager.instance.m_OptionTable.m_OptionTable[(int)m_SelectItemInfo.m_OptionList[i].m_Option].m_strName + " "
 									     			+ TableManager.instance.m_OptionTable.m_OptionTable[(int)m_SelectItemInfo.m_OptionList[i].m_Option].m_fStep[m_SelectItemInfo.m_OptionList[i].m_iStep-1].ToString()
											   		+ TableManager.instance.m_OptionTable.m_OptionTable[(int)m_SelectItemInfo.m_OptionList[i].m_Option].m_Label;
				}
			}
		} else if(m_SelectItemInfo.m_ItemType == 3) {
			CubicTable CubicInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_SelectItemInfo.m_RecKey];
			// A cubic whose table item type is 9 can be neither equipped nor upgraded. The same
			// type also gets no stat line and a flat sell price.
			if(CubicInfo.m_iItemType == 9) {
				bEquipFlag = false;
				bUpgradeFlag = false;
				m_SelectItemNameText.text = CubicInfo.m_strName;
			} else {
				bEquipFlag = true;
				// Other cubics can level up only while the table grade is below 11 and the
				// reinforce level is below 10. The name shows the reinforce level.
				bUpgradeFlag = CubicInfo.m_iGradet < 11 &&
					m_SelectItemInfo.m_byReinforceLv < 10 ? true : false;
				m_SelectItemNameText.text = CubicInfo.m_strName + "(" + m_SelectItemInfo.m_byReinforceLv.ToString() + TableManager.instance.GetString(52) + ")";
			}
			// The experience bar uses the cubic enchant row for the current reinforce level and is
			// filled only below level 9.
			if(bUpgradeFlag && m_SelectItemInfo.m_byReinforceLv < 9) {
				m_ItemExp.fillAmount = (float)m_SelectItemInfo.m_Exp / (float)TableManager.instance.m_CubicEnchantTable.m_CubicEnchantTable[(int)m_SelectItemInfo.m_byReinforceLv].m_iUpgradePoint;
			} else {
				m_ItemExp.fillAmount = 0;
			}
			m_SelectItemImage.spriteName = CubicInfo.m_strIcon;
			m_SelectItemContentsText.text = CubicInfo.m_strContents;
			if(CubicInfo.m_iItemType == 9)
				m_SelectItemOptionText[0].text = string.Empty;
			else
				m_SelectItemOptionText[0].text = CubicInfo.m_strLabel + " " + TableManager.instance.m_OptionTable.m_OptionTable[1].m_strName + " " +
											 	 TableManager.instance.m_OptionTable.m_OptionTable[1].m_fStep[m_SelectItemInfo.m_byReinforceLv-1].ToString() +
											   	 TableManager.instance.m_OptionTable.m_OptionTable[1].m_Label;	
			
			// A command icon of "0" in the table means the cubic has none.
			if("0" != CubicInfo.m_strCommandIcon) {
				m_CommandImage.gameObject.SetActive(true);
				m_CommandImage.spriteName = CubicInfo.m_strCommandIcon;
				m_CommandImage.MakePixelPerfect();
			} else {
				m_CommandImage.gameObject.SetActive(false);
			}
		} else if(m_SelectItemInfo.m_ItemType == 5) {
			// Spirits can always be equipped. They count as upgradable while m_iMaxExp is
			// non-zero.
			bSpiritFlag = true;
			SpiritTable SpirInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)m_SelectItemInfo.m_RecKey];
			bEquipFlag = true;
			m_SelectItemNameText.text = SpirInfo.m_strName;
			bUpgradeFlag = SpirInfo.m_iMaxExp != 0 ? true : false;
			
			// A spirit at level 7 with m_iMaxExp 0 is at maximum, so mixing is disabled. An equip
			// key of 1000 with m_iMaxExp 0 also counts as maximum and hides the bar.
			if(SpirInfo.m_iLevel == 7 && SpirInfo.m_iMaxExp == 0) {
				bMaxUpgradeFlag = true;
			} else if(m_SelectItemInfo.m_EquipRecKey == 1000 && SpirInfo.m_iMaxExp == 0) {
				bMaxUpgradeFlag = true;
				m_ItemExp.gameObject.SetActive(false);
			} else if(bUpgradeFlag && SpirInfo.m_iMaxExp != 0 ) {
				m_ItemExp.fillAmount = (float)m_SelectItemInfo.m_Exp / (float)SpirInfo.m_iMaxExp;
			} else {
				m_ItemExp.fillAmount = 0;
			}
			m_SelectItemImage.spriteName = SpirInfo.m_strIcon;
			m_SelectItemContentsText.text = SpirInfo.m_strContents;
			if(0f < SpirInfo.m_fHandPower) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(430).ToString().Replace("%n", SpirInfo.m_fHandPower.ToString());
			} else if(0f < SpirInfo.m_fFootPower) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(431).ToString().Replace("%n", SpirInfo.m_fFootPower.ToString());
			} else if(0f < SpirInfo.m_fVital) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(432).ToString().Replace("%n", SpirInfo.m_fVital.ToString());
			} else if(0f < SpirInfo.m_fSp) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(433).ToString().Replace("%n", SpirInfo.m_fSp.ToString());
			} else if(0f < SpirInfo.m_fChallengeScore) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(434).ToString().Replace("%n", SpirInfo.m_fChallengeScore.ToString());
			} else if(0f < SpirInfo.m_fChallengeGold) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(435).ToString().Replace("%n", SpirInfo.m_fChallengeGold.ToString());
			} else if(0f < SpirInfo.m_fTimeScore) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(436).ToString().Replace("%n", SpirInfo.m_fTimeScore.ToString());
			} else if(0f < SpirInfo.m_fTimeGold) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(437).ToString().Replace("%n", SpirInfo.m_fTimeGold.ToString());
			} else if(0f < SpirInfo.m_fPotion) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(438).ToString().Replace("%n", SpirInfo.m_fPotion.ToString());
			} else if(0f < SpirInfo.m_fDamageDrop) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(439).ToString().Replace("%n", SpirInfo.m_fDamageDrop.ToString());
			} else if(0f < SpirInfo.m_fWorldScore) {
				m_SelectItemOptionText[0].text = TableManager.instance.GetString(440).ToString().Replace("%n", SpirInfo.m_fWorldScore.ToString());
			}
		}
		
		// Equipping is disabled when the character index from ChInvenInfo is not in the player's
		// character list.
		if(!MyInfoMgr.instance.CharList.ContainsKey((short)LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().m_iIndex))
			bEquipFlag = false;
		
		BoxCollider EquipBtnBoxCollider = m_EquipBtn.GetComponent<BoxCollider>();
		UISprite EquipBtnSprite = m_EquipBtn.GetComponent<UISprite>();
		EquipBtnBoxCollider.enabled = bEquipFlag;
		// An already equipped item shows the unequip ("off") sprite set. The collider state
		// decides whether the button reacts.
		if(m_SelectItemInfo.m_EquipRecKey > 0) {
			EquipBtnSprite.spriteName = bEquipFlag ? "btn_inven_equip_off_normal" : "btn_inven_equip_off_disable";
		} else {
			EquipBtnSprite.spriteName = bEquipFlag ? "btn_inven_equip_normal" : "btn_inven_equip_disable";
		}
		
		EquipBtnSprite.MakePixelPerfect();
		
		// Non-spirits, and spirits that can still gain experience, show the upgrade control. Other
		// spirits show the mix control, which is disabled at maximum.
		if(bSpiritFlag == false || bUpgradeFlag) {
			m_ObjUpgrade.SetActive(true);
			
			BoxCollider UpGradeBoxCollider = m_UpGradeBtn.GetComponent<BoxCollider>();
			UISprite UpGradeSprite = m_UpGradeBtn.GetComponent<UISprite>();
			UpGradeBoxCollider.enabled = bUpgradeFlag;
			m_ItemExp.gameObject.SetActive(bUpgradeFlag);
			UpGradeSprite.spriteName = bUpgradeFlag ? "btn_item_levelup_normal" : "btn_item_levelup_disable";
			UpGradeSprite.MakePixelPerfect();
		} else {
			m_ObjMix.SetActive(true);

			BoxCollider MixBoxCollider = m_MixBtn.GetComponent<BoxCollider>();
			UISprite MixSprite = m_MixBtn.GetComponent<UISprite>();
			MixBoxCollider.enabled = bMaxUpgradeFlag ? false : true;
			MixSprite.spriteName = bMaxUpgradeFlag ? "btn_item_mix_disable" : "btn_item_mix_normal";
			MixSprite.MakePixelPerfect();			
		}
	}
	
	/// <summary>
	/// Toggles equipment for the character index from ChInvenInfo. An equipped item is unequipped
	/// with slot 0. Otherwise character and level limits are checked, then a free slot is
	/// requested.
	/// </summary>
	public void EquipInvenItem() {
		if(MyInfoMgr.instance.m_bLoading)
			return;
		
		int iIndex = LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().m_iIndex;
		if(m_SelectItemInfo.m_EquipRecKey > 0) {
			SendPacket.instance.RequestEquipInvenItem(m_SelectItemInfo.m_ItemDBKey, (short)iIndex, false, 0);		
		} else {
			// The character level is the ceiling of the average of the lower and upper reinforce
			// levels. Example: levels 3 and 4 average 3.5, which rounds up to 4.
			int CharLvl = Mathf.CeilToInt((MyInfoMgr.instance.CharList[(short)iIndex].m_byLowerReinforceLv + MyInfoMgr.instance.CharList[(short)iIndex].m_byUpperReinforceLv) / 2.0f);
			if(m_SelectItemInfo.m_ItemType == 2) {
				AccessaryTable AccInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_SelectItemInfo.m_RecKey];
				if(AccInfo.m_iChaLimits != 0 && AccInfo.m_iChaLimits != iIndex) {
					MessageBox.CallMessageBox(MessageBoxType.OK, 54, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
					return;
				}
				// A level limit of 0 means no minimum. Otherwise a limit above the computed level
				// blocks equipping with message 57.
				if(AccInfo.m_iLevelLimits != 0 && AccInfo.m_iLevelLimits > CharLvl) {
					MessageBox.CallMessageBox(MessageBoxType.OK, 57, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
					return;
				}
			} else if(m_SelectItemInfo.m_ItemType == 3) {
				CubicTable CubicInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_SelectItemInfo.m_RecKey];
				if(CubicInfo.m_iChaLimits != 0 && CubicInfo.m_iChaLimits != iIndex) {
					MessageBox.CallMessageBox(MessageBoxType.OK, 54, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
					return;
				}
			} else if(m_SelectItemInfo.m_ItemType != 5) {
				return;
			}
			// ChInvenInfo supplies a free slot for the item. A result of 0 means none is free, and
			// nothing is sent.
			int iBlankSlot = LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().GetNoneSolt(m_SelectItemInfo.m_ItemDBKey);
			if(iBlankSlot == 0) {
				return;
			}
			SendPacket.instance.RequestEquipInvenItem(m_SelectItemInfo.m_ItemDBKey, (short)iIndex, true, iBlankSlot);
		}
		
	}
	
	/// <summary>
	/// Equipped items cannot be sold (message 523). Otherwise a confirmation box shows the sell
	/// price and names SellOK as the callback.
	/// </summary>
	public void SellInvenItem() {
		if(MyInfoMgr.instance.m_bLoading)
			return;

		if(m_SelectItemInfo.m_EquipRecKey > 0) {
			MessageBox.CallMessageBox(MessageBoxType.OK, 523, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}
		
		if(m_SelectItemInfo.m_ItemType == 2) {
			AccessaryTable AccInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_SelectItemInfo.m_RecKey];
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, AccInfo.m_iSellCost.ToString(), string.Empty, string.Empty);
		} else if(m_SelectItemInfo.m_ItemType == 3) {
			CubicTable CubicInfo = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_SelectItemInfo.m_RecKey];
			if(CubicInfo.m_iItemType == 9) {
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, CubicInfo.m_iSellCost.ToString(), string.Empty, string.Empty);
			} else {
				// Reinforced cubics sell for 50 more per reinforce level. Example: a base cost of
				// 200 at level 3 gives 200 + 150 = 350.
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, (CubicInfo.m_iSellCost + 50 * m_SelectItemInfo.m_byReinforceLv).ToString(), string.Empty, string.Empty);
			}
		} else if(m_SelectItemInfo.m_ItemType == 5) {
			SpiritTable SpirInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)m_SelectItemInfo.m_RecKey];
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, SpirInfo.m_iSellCost.ToString(), string.Empty, string.Empty);
		}
	}
	
	/// <summary>
	/// Confirmation callback. It sells whichever item is selected when the box is confirmed.
	/// </summary>
	public void SellOK() {
		SendPacket.instance.RequestSellInvenItem(m_SelectItemInfo.m_ItemDBKey);
	}

	public void UpGradeBtn() {
		LobbyMgr.instance.SetPanel(PanelType.ITEMUPGRADE, PanelType.NONE);
	}
	
	/// <summary>
	/// Refills rows after an inventory change, with the same filters as initSelectInvenItem but
	/// without the InvenCount cap. It then checks the first row and always blanks every remaining
	/// row.
	/// </summary>
	public void ItemRefresh() {
		List<KeyValuePair<long, item_info>> listSort = MyInfoMgr.instance.InvenItemList.ToList();
		if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_INVEN) {
			listSort.Sort(SortItem);
		} else if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_SPIRIT) {
			listSort.Sort(SortItemSpirit);
		}
		int iIndex = LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().m_iIndex;
		// As in SetInvenOpen, an index of 0 falls back to the current character.
		if(iIndex == 0) {
			iIndex = MyInfoMgr.instance.CurrCharacter;
		}
		
		int iCount = 0;
		foreach(KeyValuePair<long, item_info> InvenItem in listSort) {
			if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_INVEN) {
				if(InvenItem.Value.m_ItemType == 5) continue;
				if(InvenItem.Value.m_EquipRecKey > 0 && InvenItem.Value.m_EquipRecKey != iIndex) continue;
			} 
			if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_SPIRIT && InvenItem.Value.m_ItemType != 5) continue;
			if(InvenItem.Value.m_ItemType == 2) {
				if(TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == 0
					|| TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex) {
					m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
					iCount++;
				}
			} else if(InvenItem.Value.m_ItemType == 3) {
				if(TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == 0
					|| TableManager.instance.m_CubicTable.m_CubicTable[(int)InvenItem.Value.m_RecKey].m_iChaLimits == iIndex) {
					m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
					iCount++;
				}
			} else if(InvenItem.Value.m_ItemType == 5) {
				m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
				iCount++;
			}
		}
		
		if(iCount > 0) {
			m_ItemList[0].GetComponent<UICheckbox>().SetState(true);
		}

		for(;iCount<m_ItemList.Count;iCount++) {
			m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(0);
		}		
	}
	
	/// <summary>
	/// Only consume key 22 opens a panel, LobbyMgr panel 16. Other selections do nothing.
	/// </summary>
	public void UseBtn() {
		if(m_iCurrSelectItem == 22) {
			LobbyMgr.instance.m_PanelList[16].SetActive(true);
		}
	}
	
	/// <summary>
	/// Checkbox callback for the spirit tab. Its layout matches InvenOpen, with a different title
	/// and help message, and the rows are filled next frame by SetSpiritOpen.
	/// </summary>
	public void SpiritOpen(bool bState) {
		if(bState == false) return;
		
		m_InvenShopType = ItemShopPanel.eInvenShopTab.eIST_SPIRIT;
		m_TitleImage.spriteName = "title_sprit";
		m_ShopPanel.SetActive(false);
		m_InvenPanel.SetActive(true);
		m_HelpText.text = TableManager.instance.GetMessage(2149);
		InitSelectItemInfo();
		LobbyMgr.instance.m_CurrType = PanelType.CHINVENINFO;
		LobbyMgr.instance.m_PanelList[15].SetActive(false);
		LobbyMgr.instance.m_PanelList[14].SetActive(true);
		
		InitItemList();
		
		StartCoroutine("SetSpiritOpen");
	}
	
	/// <summary>
	/// The spirit counterpart of SetInvenOpen. It adds rows in the same five-per-prefab way, sorts
	/// with SortItemSpirit and lists only type-5 entries, with no character filter.
	/// </summary>
	IEnumerator SetSpiritOpen() {
		yield return null;
		
		if(m_ItemList.Count != MyInfoMgr.instance.InvenCount) {
			int sum = (MyInfoMgr.instance.InvenCount - m_ItemList.Count) / 5;
			for(int i=0;i<sum;++i) {
				GameObject ListItem = Instantiate(Resources.Load("UI/InvenList")) as GameObject;
				ListItem.transform.parent = m_ItemUIList.transform;
				ListItem.transform.localScale = Vector3.one;
				ListItem.transform.localRotation = Quaternion.identity;
				ListItem.transform.localPosition = Vector3.zero;
			}			
		}
		m_ItemUIList.Reposition();
		
		List<KeyValuePair<long, item_info>> listSort = MyInfoMgr.instance.InvenItemList.ToList();
		listSort.Sort(SortItemSpirit);

		int iCount = 0;
		foreach(KeyValuePair<long, item_info> InvenItem in listSort) {
			if(iCount >= MyInfoMgr.instance.InvenCount)
				break;
			
			if(InvenItem.Value.m_ItemType != 5) continue;
			
			m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(InvenItem.Key);
			// Checks the row holding the spirit equipped in the slot remembered by SelectSlot.
			if(null != m_ObjSelectSlot && MyInfoMgr.instance.m_lEquipItemDBKey[int.Parse(m_ObjSelectSlot.name)] == InvenItem.Key) {
				m_ItemList[iCount].GetComponent<UICheckbox>().SetState(true);
			}
			iCount++;
		}
		
		if(null == m_ObjSelectSlot && iCount > 0) {
			m_ItemList[0].GetComponent<UICheckbox>().SetState(true);
		}
		m_ObjSelectSlot = null;
		
		if(iCount < MyInfoMgr.instance.InvenCount) {
			for(;iCount<m_ItemList.Count;iCount++) {
				m_ItemList[iCount].GetComponent<InvenItemUI>().SetItemInfo(0);
			}		
		}
		MyInfoMgr.instance.m_bLoading = false;
		m_InvenListPanel.ResetPosition();
		StopCoroutine("SetSpritOpen");
	}
	
	/// <summary>
	/// Hatching needs a free inventory place. When the item count already reaches InvenCount,
	/// message 402 is shown and nothing starts.
	/// </summary>
	public void BtnHatch() {
		if(MyInfoMgr.instance.m_bLoading)
			return;
		
		if(MyInfoMgr.instance.InvenCount <= MyInfoMgr.instance.InvenItemList.Count) {
			MessageBox.CallMessageBoxE(402, string.Empty, 1.0f, false, false);
			return;
		}
		
		StartCoroutine("EffectOpenEgg");		
	}
	
	/// <summary>
	/// Plays the hatch effect and then sends the open request. The old effect is destroyed first,
	/// so repeated hatches never stack instances.
	/// </summary>
	IEnumerator EffectOpenEgg() {
		yield return null;
		
		if(null != m_ObjEffect) {
			DestroyObject(m_ObjEffect);
		}
		m_ObjEffectAll.SetActive(true);
		
		// The effect prefab path comes from the egg table, keyed by the selected consume row's
		// m_strID. If either lookup misses, the overlay still shows and the request is still sent,
		// only without an effect.
		if(TableManager.instance.m_ConsumeTable.m_ConsumeTable.ContainsKey(m_iCurrSelectItem)) {
			ConsumeTable ConsumeInfo = TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iCurrSelectItem];
			if(TableManager.instance.m_EggTable.m_EggTable.ContainsKey(ConsumeInfo.m_strID)) {
				EggTable EggInfo = TableManager.instance.m_EggTable.m_EggTable[ConsumeInfo.m_strID];
				string strEffect = EggInfo.m_strEffect;
				m_ObjEffect = Instantiate(Resources.Load(strEffect)) as GameObject;
				m_ObjEffect.transform.parent = m_PosEffect;
				// The prefab is scaled up 350 times, under the m_PosEffect parent.
				m_ObjEffect.transform.localScale = Vector3.one * 350;
				m_ObjEffect.transform.localRotation = Quaternion.identity;
            	m_ObjEffect.transform.localPosition = Vector3.zero;
			}
		}
		// The effect plays for 1.9 seconds before the request is sent. The overlay stays 0.2
		// seconds longer.
		yield return new WaitForSeconds(1.9f);

		if(null != m_ObjEffect) {
			DestroyObject(m_ObjEffect);
		}
		
		SendPacket.instance.RequestSpiritOpen((short)m_iCurrSelectItem);
		
		yield return new WaitForSeconds(0.2f);
		
		
		m_ObjEffectAll.SetActive(false);
		
		StopCoroutine("EffectOpenEgg");
	}
	
	/// <summary>
	/// Click handler for an equipment slot, whose object name is the index into m_lEquipItemDBKey.
	/// When the equipped item belongs to the other tab, the slot is remembered and that tab's
	/// checkbox is checked. The tab's open coroutine then preselects the row.
	/// </summary>
	public void SelectSlot(GameObject ObjSlot) {
		m_ObjSelectSlot = null;
		// The slot's equipped DB key must be present in InvenItemList, because the lookup indexes
		// the dictionary directly.
		if(MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[int.Parse(ObjSlot.name)]].m_ItemType == 5) {
			if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_INVEN) {
				m_ObjSelectSlot = ObjSlot;
				m_TabBtn[(int)eInvenShopTab.eIST_SPIRIT].isChecked = true;
				return;
			}
		} else {
			if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_SPIRIT) {
				m_ObjSelectSlot = ObjSlot;
				m_TabBtn[(int)eInvenShopTab.eIST_INVEN].isChecked = true;
				return;
			}
		}
		
		// Already on the matching tab, the row with the same item key is found and checked. The
		// type and tab test is repeated so a row on the wrong tab is never checked, and the search
		// stops at the first key match.
		foreach(GameObject item in m_ItemList) {
			if(MyInfoMgr.instance.m_lEquipItemDBKey[int.Parse(ObjSlot.name)] == item.GetComponent<InvenItemUI>().m_ItemInfoKey) {
				if(MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[int.Parse(ObjSlot.name)]].m_ItemType == 5) {
					if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_SPIRIT) {
						item.GetComponent<UICheckbox>().isChecked = true;
					}
				} else {
					if(m_InvenShopType == ItemShopPanel.eInvenShopTab.eIST_INVEN) {
						item.GetComponent<UICheckbox>().isChecked = true;
					}
				}
				return;
			}
		}
	}
}
