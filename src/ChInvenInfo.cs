/*
 * Drives a character inventory page. Choosing a character records it as current and refreshes the
 * level badge, the buy or level-up button, the name image, the equipment icons and the stats. It
 * then reloads the 3D model with its dress texture and chest attachment in the ChrLoad coroutine.
 * SetItemIcon rebuilds the shared MyInfoMgr.m_lEquipItemDBKey array of eight slot keys, which the
 * stat calculation and GetNoneSolt then read, so it must run before either. GetNoneSolt picks a
 * free slot for a new item, and DressBtn either opens a purchase box or starts a room load.
 */
using UnityEngine;
using System.Collections;

public class ChInvenInfo : MonoBehaviour {
	/// <summary>
	/// Eight equipment slots: indexes 0 to 7 match slot numbers 1 to 8 used by item data and by
	/// GetNoneSolt.
	/// </summary>
	private const int C_EQUIPMAX = 8;

	public UISprite[] m_EqitemList = new UISprite[8];
	public UILabel[] m_ItemLevelText = new UILabel[8];
	
	public UISprite m_NameImage = null;
	public UISprite m_Levelmage = null;
	public UILabel m_LevelText = null;
	public UILabel m_HpText = null;
	public UILabel m_HendDamageText = null;
	public UILabel m_FootDamageText = null;
	
	public UILabel m_HpTitleText = null;
	public UILabel m_HendLevelText = null;
	public UILabel m_FootLevelText = null;
	
	public Transform m_ChPos = null;
	public GameObject m_ChObj = null;
	
	public GameObject m_MyChSubDress = null;
	
	public UICheckbox[] m_ChList = new UICheckbox[13];
	public GameObject m_CheckBox = null;
	
	public int m_iIndex = 0;
	
	public GameObject m_UpBtn = null;
	public UISprite m_ImgDisableUpBtn = null;
	
	/// <summary>
	/// Forwards the tapped slot object to the ItemShopPanel kept at index 13 of the lobby panel
	/// list.
	/// </summary>
	public void SelectSolt(GameObject SoltObj) {
		LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().SelectSlot(SoltObj);
	}
	#region SelectInven
	/// <summary>
	/// iIndex is a one-based slot number, so slot 3 uses m_EqitemList[2]. Zero or less hides the
	/// selection marker; otherwise the marker moves to that slot sprite's parent position.
	/// </summary>
	public void SelectInven(int iIndex) {
		if(iIndex <= 0) {
			m_CheckBox.SetActive(false);
			return;
		}
		
		m_CheckBox.SetActive(true);
		m_CheckBox.transform.localPosition = m_EqitemList[iIndex - 1].transform.parent.localPosition;
	}
	#endregion

	#region SetChInfo
	public void SetChInfo() {
		// Cancels a model load started by an earlier call. Because ChrLoad waits one frame before
		// building anything, rapid selections end up loading only the last character.
		StopCoroutine("ChrLoad");
			
		#region DressImage
		if(MyInfoMgr.instance.CharList.ContainsKey((short)m_iIndex)) {
			// The shown level is the rounded-up mean of the two reinforce levels, e.g. lower 3 and
			// upper 4 give ceil(3.5) = 4.
			int iLevel = Mathf.CeilToInt( ( (float)MyInfoMgr.instance.CharList[(short)m_iIndex].m_byLowerReinforceLv + (float)MyInfoMgr.instance.CharList[(short)m_iIndex].m_byUpperReinforceLv ) / 2);
			
			m_Levelmage.gameObject.SetActive(true);
			m_Levelmage.spriteName = GetLevelImg(iLevel);
			m_LevelText.text = iLevel.ToString();
			
			m_UpBtn.GetComponent<UISprite>().spriteName = "btn_inven_costume_levelup_normal";
			m_UpBtn.GetComponent<UISprite>().MakePixelPerfect();
			
			m_UpBtn.gameObject.SetActive(true);
			m_ImgDisableUpBtn.gameObject.SetActive(false);
		}
		else {	
			m_Levelmage.gameObject.SetActive(false);
			m_LevelText.text = string.Empty;
			
			m_UpBtn.GetComponent<UISprite>().spriteName = "btn_inven_char_buy_normal";
			m_UpBtn.GetComponent<UISprite>().MakePixelPerfect();
			
			// For an unowned character, the buy button shows only if its table row marks it
			// buyable, and the disabled image shows otherwise. With no table row, neither object
			// is toggled.
			if(TableManager.instance.m_CharacterTable.m_CharacterTable.ContainsKey((short)m_iIndex)) {
				CharacterTable TempTable = TableManager.instance.m_CharacterTable.m_CharacterTable[(short)m_iIndex];
				
				m_UpBtn.SetActive(TempTable.m_bBuyState);
				m_ImgDisableUpBtn.gameObject.SetActive(!TempTable.m_bBuyState);
			}
		}
		#endregion
	
		m_NameImage.spriteName = "ff_main_fight_text_character_Ch_" + m_iIndex.ToString();
		m_NameImage.MakePixelPerfect();
		
		SetItemIcon();
		
		StartCoroutine("ChrLoad");
	}
	
	public void SetItemIcon() {
		for(int i = 0; i < C_EQUIPMAX; i++) {
			// Every slot key is reset to zero first, so zero means empty in all later checks here
			// and in GetNoneSolt.
			MyInfoMgr.instance.m_lEquipItemDBKey[i] = 0;
			m_EqitemList[i].gameObject.SetActive(false);
			m_ItemLevelText[i].gameObject.SetActive(false);
		}
		
		#region EquipItemInfo
		foreach(System.Collections.Generic.KeyValuePair<long, Protocol.item_info> iter in MyInfoMgr.instance.InvenItemList) {
			// Item slot numbers are one-based.
			int iSlot = iter.Value.m_SlotNum - 1;
			
			// Types 2 and 3 count only when equipped to this character. The plus label shows the
			// table grade for type 2 but the item's own reinforce level for type 3.
			if(iter.Value.m_EquipRecKey == m_iIndex) {
				if(iter.Value.m_ItemType == 2) {
					AccessaryTable TableInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[iter.Value.m_RecKey];
					
					m_EqitemList[iSlot].gameObject.SetActive(true);
					m_EqitemList[iSlot].spriteName = TableInfo.m_strIcon;
					m_ItemLevelText[iSlot].gameObject.SetActive(true);
					m_ItemLevelText[iSlot].text = "+" + TableInfo.m_iGradet.ToString();
					MyInfoMgr.instance.m_lEquipItemDBKey[iSlot] = iter.Key;
				}
				else if(iter.Value.m_ItemType == 3) {
					CubicTable TableInfo = TableManager.instance.m_CubicTable.m_CubicTable[iter.Value.m_RecKey];
					
					m_EqitemList[iSlot].gameObject.SetActive(true);
					m_EqitemList[iSlot].spriteName = TableInfo.m_strIcon;
					MyInfoMgr.instance.m_lEquipItemDBKey[iSlot] = iter.Key;
					m_ItemLevelText[iSlot].gameObject.SetActive(true);
					m_ItemLevelText[iSlot].text = "+" + iter.Value.m_byReinforceLv.ToString();
				}
			}
			else if(iter.Value.m_EquipRecKey == 1000 && iter.Value.m_ItemType == 5) {
				SpiritTable TableInfo = TableManager.instance.m_SpiritTable.m_SpiritTable[iter.Value.m_RecKey];
				
				m_EqitemList[iSlot].gameObject.SetActive(true);
				m_EqitemList[iSlot].spriteName = TableInfo.m_strIcon;
				MyInfoMgr.instance.m_lEquipItemDBKey[iSlot] = iter.Key;
				m_ItemLevelText[iSlot].gameObject.SetActive(true);
				m_ItemLevelText[iSlot].text = "+" + TableInfo.m_iLevel.ToString();
			}
		}

		// Empty slots get a background sprite, and slot index 6 uses a different one from the
		// rest.
		for(int k = 0; k < C_EQUIPMAX; k++) {
			if(MyInfoMgr.instance.m_lEquipItemDBKey[k] == 0) {
				if(k == 0) {
					m_EqitemList[k].spriteName = "inven_skill_bg";
				}
				else if((k == 1) || (k == 2)) {
					m_EqitemList[k].spriteName = "inven_skill_bg";
				}
				else if(k == 6) {
					m_EqitemList[k].spriteName = "inven_sprit_bg";
				}
				else {
					m_EqitemList[k].spriteName = "inven_skill_bg";
				}
			}
		}

		#endregion
		
		#region DesignSetText
		// An unowned character gets fixed preview values: 1000 HP, 100 hand and foot damage, and
		// levels of 0.
		if(!MyInfoMgr.instance.CharList.ContainsKey((short)m_iIndex)) {
			m_HpText.text = "1000";
			m_HendDamageText.text = TableManager.instance.GetString(55) + "100" + TableManager.instance.GetString(70);
			m_FootDamageText.text = TableManager.instance.GetString(56) + "100" + TableManager.instance.GetString(70);
			
			m_HpTitleText.text = TableManager.instance.GetString(50);
			
			m_HendLevelText.text = TableManager.instance.GetString(85).Replace("%s", "0");
			m_FootLevelText.text = TableManager.instance.GetString(86).Replace("%s", "0");
			return;
		}
		
		Protocol.char_info TempCharInfo = MyInfoMgr.instance.CharList[(short)m_iIndex];
		float fReinforceLv = 0;
		if(MyInfoMgr.instance.DressItemList.ContainsKey(TempCharInfo.m_EquipItemRecKey)) {
			fReinforceLv = MyInfoMgr.instance.DressItemList[TempCharInfo.m_EquipItemRecKey].m_byReinforceLv;
		}
		
		// HP gains 2750 over 70 combined reinforce levels plus 75 per dress reinforce level. With
		// both levels at 35 and dress level 2, that is 1000 + 2750 + 150 = 3900.
		int iHP = (int)(1000 + 2750 * ( (float)TempCharInfo.m_byLowerReinforceLv + (float)TempCharInfo.m_byUpperReinforceLv ) / 70 + fReinforceLv * 75);
		float fSpiritValue = 0;
	
		// Damage starts as a multiplier of 1 and gains 3 over 35 levels, so upper level 35 gives
		// 4, shown later as 400.
		float fHendDamage = 1 + ( 3 * (float)TempCharInfo.m_byUpperReinforceLv / 35 );
		float fFootDamage = 1 + ( 3 * (float)TempCharInfo.m_byLowerReinforceLv / 35 );
		for(int k = 0; k < C_EQUIPMAX; k++) {
			// Relies on the keys SetItemIcon just filled, where zero marks an empty slot.
			if(MyInfoMgr.instance.m_lEquipItemDBKey[k] == 0) {
				continue;
			}
			
			if(MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_ItemType == 2) {
				// For accessories, ability index 0 is flat HP, while indexes 1 and 2 are percent
				// points added to the hand and foot multipliers.
				iHP += TableManager.instance.m_AccessaryTable.m_AccessaryTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_RecKey].m_iAbility[0];
				fHendDamage += TableManager.instance.m_AccessaryTable.m_AccessaryTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_RecKey].m_iAbility[1] * 0.01f;
				fFootDamage += TableManager.instance.m_AccessaryTable.m_AccessaryTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_RecKey].m_iAbility[2] * 0.01f;
				
				for(int i = 0; i < MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList.Count; i++) {
					// Option steps are one-based, so step 1 reads m_fStep[0]. option03 adds HP,
					// option04 adds to both damages, option24 to hand only and option25 to foot
					// only; other options are ignored here.
					OptionTable TempTable = TableManager.instance.m_OptionTable.m_OptionTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList[i].m_Option];
					
					if(TempTable.m_strID == "option03") {
						iHP += (int)TempTable.m_fStep[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList[i].m_iStep - 1];
					}
					else if(TempTable.m_strID == "option04") {
						fHendDamage += TempTable.m_fStep[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList[i].m_iStep - 1] * 0.01f;
						fFootDamage += TempTable.m_fStep[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList[i].m_iStep - 1] * 0.01f;
					}
					else if(TempTable.m_strID == "option24") {
						fHendDamage += TempTable.m_fStep[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList[i].m_iStep - 1] * 0.01f;
					}
					else if(TempTable.m_strID == "option25") {
						fFootDamage += TempTable.m_fStep[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_OptionList[i].m_iStep - 1] * 0.01f;
					}
				}
			}
			else if(MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_ItemType == 5) {
				#region Spirit info
				
				fHendDamage += TableManager.instance.m_SpiritTable.m_SpiritTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_RecKey].m_fHandPower * 0.01f;
				fFootDamage += TableManager.instance.m_SpiritTable.m_SpiritTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_RecKey].m_fFootPower * 0.01f;
				
				// Vital percents accumulate as a fraction and scale the final HP below, together
				// with the dress bonus.
				fSpiritValue += TableManager.instance.m_SpiritTable.m_SpiritTable[MyInfoMgr.instance.InvenItemList[MyInfoMgr.instance.m_lEquipItemDBKey[k]].m_RecKey].m_fVital * 0.01f;
				#endregion
			}
		}

		// Turns the multipliers into percents for display, e.g. 1.25 becomes 125.
		fHendDamage *= 100;
		fFootDamage *= 100;
	
		float fDressSpirit = 0;
		// A second dress item adds 3% HP per reinforce level. Character 16 gets an extra 10% even
		// with no second dress.
		if(MyInfoMgr.instance.CharList.ContainsKey((short)m_iIndex) && MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey2 > 0) {
			float fReinforce = 0;
			if(MyInfoMgr.instance.DressItemList.ContainsKey(MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey2)) {
				fReinforce = MyInfoMgr.instance.DressItemList[MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey2].m_byReinforceLv;
			}
			
			if(m_iIndex == 16) {
				fDressSpirit = fReinforce * 0.03f + 0.1f;
			}
			else {
				fDressSpirit = fReinforce * 0.03f;
			}
		}
		else if(m_iIndex == 16) {
			fDressSpirit = 0.1f;
		}

		// Both fractions scale the HP computed so far, truncated to int. For example, 3900 with
		// 0.1 becomes 3900 + 390 = 4290.
		iHP += (int)(iHP * (fDressSpirit + fSpiritValue));

		m_HpText.text = iHP.ToString();
		// The format "{0:0}" rounds the percent to a whole number.
		m_HendDamageText.text = TableManager.instance.GetString(55) + string.Format("{0:0}", fHendDamage) + TableManager.instance.GetString(70);
		m_FootDamageText.text = TableManager.instance.GetString(56) + string.Format("{0:0}", fFootDamage) + TableManager.instance.GetString(70);
		
		m_HpTitleText.text = TableManager.instance.GetString(50);
		
		m_HendLevelText.text = TableManager.instance.GetString(85).Replace("%s", MyInfoMgr.instance.CharList[(short)m_iIndex].m_byUpperReinforceLv.ToString());
		m_FootLevelText.text = TableManager.instance.GetString(86).Replace("%s", MyInfoMgr.instance.CharList[(short)m_iIndex].m_byLowerReinforceLv.ToString());
		#endregion
	}

	public void ChSelect(int iIndex) {
		// Both the shared current character and this page's index are set before refreshing, since
		// ChrLoad reads each of them.
		MyInfoMgr.instance.CurrCharacter = (short)iIndex;
		m_iIndex = iIndex;
		
		SetChInfo();
		// Then clears the item shop panel's inventory selection.
		LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().initSelectInvenItem();
	}
	#endregion
	#region OnEnable
	void OnEnable() {
		// Only when this page's index is still 0, it ticks the checkbox whose object name matches
		// the current character number.
		if(m_iIndex == 0) {
			foreach(UICheckbox Info in m_ChList) {
				if(Info.name == MyInfoMgr.instance.CurrCharacter.ToString()) {
					Info.isChecked = true;
				}
			}
		}
	}
	#endregion
	
	IEnumerator ChrLoad() {
		// Waiting a frame lets a StopCoroutine from the next SetChInfo call cancel this run before
		// it builds anything.
		yield return null;
		
		if(m_ChObj != null) {
			Destroy(m_ChObj);
			m_ChObj = null;
		}

		string strMyModel = string.Empty;
		// A PlayerPrefs LowType of 1 selects the L-prefixed lobby prefab and its room string. Any
		// other value, including the default 0, selects the normal one.
		if(PlayerPrefs.GetInt("LowType") == 1) {
			strMyModel = TableManager.instance.GetLChRoomString(MyInfoMgr.instance.CurrCharacter);
			m_ChObj = Instantiate(TableManager.instance.AssetBundleList["Lobby"].Load("LLobby_Ch" + m_iIndex.ToString()) as GameObject, m_ChPos.position, m_ChPos.rotation) as GameObject;
		}
		else {
			strMyModel = TableManager.instance.GetChRoomString(MyInfoMgr.instance.CurrCharacter);
			m_ChObj = Instantiate(TableManager.instance.AssetBundleList["Lobby"].Load("Lobby_Ch" + m_iIndex.ToString()) as GameObject, m_ChPos.position, m_ChPos.rotation) as GameObject;
		}
		
		// This renderer of the named model child receives the dress texture further down.
		Renderer Temp = m_ChObj.transform.FindChild(strMyModel).gameObject.GetComponentInChildren<Renderer>();
		
		// Assigning a parent keeps world scale by rewriting localScale, so the prefab's own scale
		// is saved and restored relative to m_ChPos.
		Vector3 vScale = m_ChObj.transform.localScale;
		m_ChObj.transform.parent = m_ChPos;
		m_ChObj.transform.localScale = vScale;
		
		// Any previous chest attachment is removed before a new one may be created.
		DeleteMyChSubDress();
		if(MyInfoMgr.instance.CharList.ContainsKey((short)m_iIndex) && MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey2 > 0) {
			DressTable TableInfo = TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey2];
			
			// Attaches only to the first transform named Dummy_Chest. A failed load or instantiate
			// ends the search with no attachment.
			foreach(Transform InfoPos in m_ChObj.GetComponentsInChildren<Transform>()) {
				if(InfoPos.name == "Dummy_Chest") {
					Object objMap = TableManager.instance.AssetBundleList["ChSub"].Load(TableInfo.m_strPath);
					if(null == objMap)
						break;
				
					m_MyChSubDress = Instantiate(objMap) as GameObject;
					if(null == m_MyChSubDress)
						break;
				
					m_MyChSubDress.transform.parent = InfoPos;
			
					// Scale, position and rotation come from the row chosen by the dress's
					// m_iSubDressScale.
					m_MyChSubDress.transform.localScale = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vScale;
					m_MyChSubDress.transform.localPosition = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vPos;
					m_MyChSubDress.transform.localRotation = Quaternion.Euler(TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vRotate);
					break;
				}
			}
		}
		
		// Owned characters use their equipped dress key, while unowned ones use the dress row
		// keyed by the character index.
		if(MyInfoMgr.instance.CharList.ContainsKey((short)m_iIndex)) {
			if(TableManager.instance.m_DressTable.m_DressTable.ContainsKey(MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey)) {
				DressTable Info = TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.CharList[(short)m_iIndex].m_EquipItemRecKey];
		
				TableManager.instance.GetChMap(Temp.material, Info.m_strPath);
				
				// Only for character 18, the dress row decides whether the accessory child is
				// shown with the dress texture or hidden.
				if(MyInfoMgr.instance.CurrCharacter == 18) {
					Transform Acc = m_ChObj.transform.FindChild(Info.m_strAcc);
					if(null != Acc) {
						if(Info.m_bAccOnOff) {
							Acc.gameObject.SetActive(true);
							
							Renderer AccRenderer = Acc.GetComponentInChildren<Renderer>();
							TableManager.instance.GetChMap(AccRenderer.material, Info.m_strPath);
						}
						else {
							Acc.gameObject.SetActive(false);
						}
					}
				}
			}
		}
		else {
			if(TableManager.instance.m_DressTable.m_DressTable.ContainsKey(m_iIndex)) {
				DressTable Info = TableManager.instance.m_DressTable.m_DressTable[m_iIndex];
		
				TableManager.instance.GetChMap(Temp.material, Info.m_strPath);
				
				if(MyInfoMgr.instance.CurrCharacter == 18) {
					Transform Acc = m_ChObj.transform.FindChild(Info.m_strAcc);
					if(null != Acc) {
						if(Info.m_bAccOnOff) {
							Acc.gameObject.SetActive(true);
							
							Renderer AccRenderer = Acc.GetComponentInChildren<Renderer>();
							TableManager.instance.GetChMap(AccRenderer.material, Info.m_strPath);
						}
						else {
							Acc.gameObject.SetActive(false);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns at once when nothing is attached. Otherwise it destroys the attachment and clears
	/// the field, so ChrLoad can create a new one.
	/// </summary>
	public void DeleteMyChSubDress() {
		if(m_MyChSubDress == null) {
			return;
		}
	
		Destroy(m_MyChSubDress);
		m_MyChSubDress = null;
	}
	#region GetLevelImg
	/// <summary>
	/// Maps level ranges to badges: 1–7, 8–13, 14–19, 20–25, 26–30 and above 30. Levels below 1
	/// fall back to the first badge.
	/// </summary>
	public string GetLevelImg(int iLevel) {
	 	if(iLevel >= 1 && iLevel < 8) {
			return "lobby_level_icon01_02";
		}
		else if(iLevel >= 8 && iLevel < 14) {
			return "lobby_level_icon01_01";
		}
		else if(iLevel >=14 && iLevel < 20) {
			return "lobby_level_icon01_03";
		}
		else if(iLevel >= 20 && iLevel <= 25) {
			return "lobby_level_icon02_02";
		}
		else if(iLevel > 25 && iLevel <= 30) {
			return "lobby_level_icon02_01";
		}
		else if(iLevel > 30) {
			return "lobby_level_icon02_03";
		}
		
		return "lobby_level_icon01_02";
	}
	#endregion

	/// <summary>
	/// Returns a one-based free slot for the item, or 0 after a message when its slots are full.
	/// Accessory subtype 5 uses slot 1, subtype 6 slots 2–3, type 3 slots 4–6 and type 5 slot 7.
	/// Anything else returns 0 with no message.
	/// </summary>
	public int GetNoneSolt(long lDbKey) {
		Protocol.item_info TempInfo = MyInfoMgr.instance.InvenItemList[lDbKey];
		if(TempInfo.m_ItemType == 2) {
			AccessaryTable ItmInfo = TableManager.instance.m_AccessaryTable.m_AccessaryTable[TempInfo.m_RecKey];
			
			if(ItmInfo.m_iItemType == 5) {
				if(MyInfoMgr.instance.m_lEquipItemDBKey[0] > 0) {
					MessageBox.CallMessageBox(MessageBoxType.OK, 50, null);
					return 0;
				}
				return 1;
			}
			else if(ItmInfo.m_iItemType == 6) {
				if(MyInfoMgr.instance.m_lEquipItemDBKey[1] != 0 && MyInfoMgr.instance.m_lEquipItemDBKey[2] != 0) {
					MessageBox.CallMessageBox(MessageBoxType.OK, 51, null);
					return 0;
				}
				
				if(MyInfoMgr.instance.m_lEquipItemDBKey[1] == 0) {
					return 2;
				}
				
				if(MyInfoMgr.instance.m_lEquipItemDBKey[2] == 0) {
					return 3;
				}
			}
		}
		else if(TempInfo.m_ItemType == 3) {
			// Fills the lowest free slot first, e.g. with slot 4 taken and slot 5 free it returns
			// 5.
			if(MyInfoMgr.instance.m_lEquipItemDBKey[3] != 0 && MyInfoMgr.instance.m_lEquipItemDBKey[4] != 0 && MyInfoMgr.instance.m_lEquipItemDBKey[5] != 0) {
				MessageBox.CallMessageBox(MessageBoxType.OK, 53, null);
				return 0;
			}
	
			if(MyInfoMgr.instance.m_lEquipItemDBKey[3] == 0) {
				return 4;
			}
			
			if(MyInfoMgr.instance.m_lEquipItemDBKey[4] == 0) {
				return 5;
			}
			
			if(MyInfoMgr.instance.m_lEquipItemDBKey[5] == 0) {
				return 6;
			}
		}
		else if(TempInfo.m_ItemType == 5) {
			if(MyInfoMgr.instance.m_lEquipItemDBKey[6] != 0) {
				MessageBox.CallMessageBox(MessageBoxType.OK, 2148, null);
				return 0;
			}
			
			if(MyInfoMgr.instance.m_lEquipItemDBKey[6] == 0) {
				return 7;
			}
		}
		
		return 0;
	}
	
	public void DressBtn() {		
		// Ownership is checked against the index of the ChInvenInfo on lobby panel 14, while the
		// purchase box receives this component's own index.
		if(!MyInfoMgr.instance.CharList.ContainsKey((short)LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().m_iIndex)) {
			GameObject ObjInfo = Instantiate(Resources.Load("UI/ChBuyMessage")) as GameObject;
			ObjInfo.transform.parent = Camera.mainCamera.transform;
			ObjInfo.transform.localScale = Vector3.one;
			// Places the box under the main camera at 10 minus the UI root's manual height, e.g. a
			// height of 640 gives z = -630.
			ObjInfo.transform.localPosition = Vector3.forward * 10 + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight;
			
			ObjInfo.GetComponent<ChBuyMessageBox>().CallMessageBox(m_iIndex);
		}
		else {
			// For an owned character, sets the dress and loading flags, clears the game mode and
			// asks MyInfoMgr to load the room.
			MyInfoMgr.instance.m_bDressType = true;
			
			MyInfoMgr.instance.m_bLoading = true;
			MyInfoMgr.instance.m_GameMode = MyMode.NONE_MODE;
			MyInfoMgr.instance.RoomLoad();
		}
		return;
	}
}
