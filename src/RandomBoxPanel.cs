/*
 * Runs the random box panel: buying a box, uncovering and picking the up to ten items it yields,
 * and selling those items or moving them to the inventory. RandomBoxBuy checks the price and sends
 * the open request. RandomBoxPlay clears the uncovered list and, after a two second delay, fills
 * the RandomBoxItemUI slots from MyInfoMgr.RandomItemList. m_SelectItemList holds the DB keys of
 * uncovered items; slots read it when they refresh, and OnDisable and OnEnable persist it to
 * RandomOpen.txt. RandomBoxBuy, SellItem and the move and sell-all actions return early while
 * MyInfoMgr.m_bLoading is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RandomBoxPanel : MonoBehaviour 
{
	/// <summary>
	/// Row of the consume table for the box on sale. It supplies the price, the title texts and the
	/// argument of the open request.
	/// </summary>
	public int								m_iItemIndex = 0;
	public UISprite							m_TitleIconImage					= null;
	public UILabel							m_TitleItemNameText					= null;
	public UILabel							m_TitleItemContentsText				= null;
	public UILabel[]						m_ItemOptionText					= new UILabel[5];
	public UILabel							m_ItemOpenCountText					= null;
	public UILabel							m_BadgeCountText					= null;
	public UISprite							m_BuyTypeImage						= null;
	public UIImageButton					m_BuyTypeBtn						= null;

	public RandomBoxItemUI[]				m_ItemList							= new RandomBoxItemUI[10];
	/// <summary>
	/// Slot index of the current pick, or -1 when nothing is picked. SellItem, SellOK and
	/// InvenMoveItem reach the picked item through it.
	/// </summary>
	public int								m_iSelectItem						= -1;
	public UISprite							m_ItemImage							= null;
	public UILabel							m_ItemNameText						= null;
	public UILabel							m_ItemContentsText					= null;
	public GameObject						m_InvenBtn							= null;
	public GameObject						m_SellBtn							= null;
	public GameObject						m_AllInvenBtn						= null;
	public GameObject						m_AllSellBtn						= null;
	
	public GameObject						m_FxBgImage							= null;
	public Transform						m_FxPos								= null;
	/// <summary>
	/// Box effect created by RandomBoxBuy and destroyed when the SetItem coroutine finishes.
	/// </summary>
	private GameObject						m_FxObj								= null;

	/// <summary>
	/// DB keys of uncovered items. The list is cleared when a new box is played and pruned by
	/// InitSelectItem.
	/// </summary>
	public List<long>						m_SelectItemList					= new List<long>();

	public UISprite							m_CommandImage						= null;
	
	public void RandomBoxPlay()
	{
		m_SelectItemList.Clear();
		// The coroutine is started by name, so only a StopCoroutine call with the same string can
		// stop it. The sound plays at once while the slots wait.
		StartCoroutine("SetItem");
		NGUITools.PlaySound(Resources.Load("Sound/BagOpen") as AudioClip);
	}

	IEnumerator SetItem()
	{
		// The slots are filled and the effect removed only after two seconds, so the effect from
		// RandomBoxBuy plays for that long.
		yield return new WaitForSeconds(2.0f);

		SetItemList();

		m_FxBgImage.SetActive(false);
		Destroy(m_FxObj);
	}

	public void SetItemList()
	{
		int iIndex = 0;
		// Fills the slots in the dictionary's enumeration order, so the list must hold at most ten
		// entries, the length of m_ItemList. Example: with three items, slots 0 to 2 get them and
		// the loop below clears slots 3 to 9.
		foreach(KeyValuePair<long, Protocol.item_info> kvp in MyInfoMgr.instance.RandomItemList)
		{
			m_ItemList[iIndex].SetItem(kvp.Value);
			++iIndex;
		}

		for (int i = iIndex; i < 10; ++i)
			m_ItemList[i].SetItem(null);

		if (MyInfoMgr.instance.RandomItemList.Count > 0)
		{
			m_AllInvenBtn.SetActive(true);
			m_AllSellBtn.SetActive(true);
		}
		else
		{
			m_AllInvenBtn.SetActive(false);
			m_AllSellBtn.SetActive(false);
		}
	}

	public void RandomBoxBuy()
	{
		if (true == MyInfoMgr.instance.m_bLoading)
			return;

		// Unclaimed items from an earlier box block a new purchase until they are sold or moved.
		if (0 < MyInfoMgr.instance.RandomItemList.Count)
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 47, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}

		// A zero price in a currency skips that currency's check, so a box priced only in points
		// never fails for lack of badges. Either shortfall offers ShowBuyBadge as the confirm
		// callback.
		if ((MyInfoMgr.instance.Badge < TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyBadge) && 0 != TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyBadge)
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 718, gameObject, "ShowBuyBadge", string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}

		if ((MyInfoMgr.instance.Point < TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyPoint) && 0 != TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyPoint)
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 718, gameObject, "ShowBuyBadge", string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}

		// The opening effect is created only for boxes priced in badges. The SetItem coroutine
		// later hides m_FxBgImage and destroys the effect.
		if (0 < TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyBadge)
		{
			m_FxBgImage.SetActive(true);
			m_FxObj = Instantiate(Resources.Load("UI/Fx_Box")) as GameObject;
			m_FxObj.transform.parent = m_FxPos;
			m_FxObj.transform.localScale = Vector3.one * 300;
			m_FxObj.transform.localRotation = Quaternion.identity;
			m_FxObj.transform.localPosition = Vector3.zero;
		}

		SendPacket.instance.RequestOpenGachaBox((short)m_iItemIndex);
	}

	public void AllSellItem()
	{
		if (0 == MyInfoMgr.instance.RandomItemList.Count || true == MyInfoMgr.instance.m_bLoading)
			return;

		// Selling everything waits for confirmation, and AllSellOK runs only if the player
		// accepts.
		MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 215, gameObject, "AllSellOK", string.Empty, string.Empty, string.Empty, string.Empty);
	}

	public void AllInvenItem()
	{
		if (0 == MyInfoMgr.instance.RandomItemList.Count || true == MyInfoMgr.instance.m_bLoading)
			return;

		// Moving all items needs room for every one. Example: 45 inventory items plus 6 box items
		// is 51, which exceeds an InvenCount of 50, so a message is shown and nothing is sent.
		if(MyInfoMgr.instance.InvenItemList.Count + MyInfoMgr.instance.RandomItemList.Count > MyInfoMgr.instance.InvenCount)
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 48, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
			return;
		}

		SendPacket.instance.RequestMoveAllItem();
	}

	public void AllSellOK()
	{
		// m_bLoading is set only when the request reports it was sent, so a refused request leaves
		// the panel usable.
		if (true == SendPacket.instance.RequestSellAllInvenItem())
		{
			MyInfoMgr.instance.m_bLoading = true;
		}
	}

	public void SellItem()
	{
		if (true == MyInfoMgr.instance.m_bLoading)
			return;

		if (-1 == m_iSelectItem)
			return;

		// The dialog shows the sell price: the accessory sell cost, or for cubic items the sell
		// cost plus 50 per reinforce level unless the cubic's m_iItemType is 9. Example: a cost of
		// 100 at level 3 shows 100 + 150 = 250. Other item types open no dialog.
		if (m_ItemList[m_iSelectItem].m_ItemInfo.m_ItemType == 2)
		{
			AccessaryTable Accessary = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_ItemList[m_iSelectItem].m_ItemInfo.m_RecKey];
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, Accessary.m_iSellCost.ToString(), string.Empty, string.Empty);
		}
		else if (m_ItemList[m_iSelectItem].m_ItemInfo.m_ItemType == 3)
		{
			CubicTable Cubic = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_ItemList[m_iSelectItem].m_ItemInfo.m_RecKey];
			if(Cubic.m_iItemType == 9)
			{
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, Cubic.m_iSellCost.ToString(), string.Empty, string.Empty);
			}
			else
			{
				MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 211, gameObject, "SellOK", string.Empty, (Cubic.m_iSellCost + (50 * m_ItemList[m_iSelectItem].m_ItemInfo.m_byReinforceLv)).ToString(), string.Empty, string.Empty);
			}
		}
	}

	public void SellOK()
	{
		// Reads m_iSelectItem as it is when the player confirms, so it must still point at the
		// slot that was shown in the dialog.
		SendPacket.instance.RequestSellInvenItem(m_ItemList[m_iSelectItem].m_ItemInfo.m_ItemDBKey);
	}

	public void ShowBuyBadge()
	{
		// Opens the badge shop if the box costs badges, otherwise the coin shop if it costs
		// points, and then hides this panel in either case.
		if (0 < TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyBadge)
		{
			LobbyMgr.instance.BadgeBtn();
		}
		else if (0 < TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex].m_iBuyPoint)
		{
			LobbyMgr.instance.CoinBtn();
		}
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears the first slot holding lDbKey, then removes only that key from the uncovered list and
	/// resets the selection.
	/// </summary>
	public void DeleteItemList(long lDbKey)
	{
		for(int i = 0; i < 10; ++i)
		{
			if(null != m_ItemList[i].m_ItemInfo && m_ItemList[i].m_ItemInfo.m_ItemDBKey == lDbKey)
			{
				m_ItemList[i].SetItem(null);
				break;
			}
		}

		InitSelectItem(lDbKey);
	}

	public void InitSelectItem(long lDbKey = 0)
	{
		m_iSelectItem = -1;
		for (int i = 0; i < 5; ++i)
            m_ItemOptionText[i].text = string.Empty;
		m_ItemNameText.text = string.Empty;
        m_ItemContentsText.text = string.Empty;

		// With the default of 0, every uncovered key is forgotten; any other value removes just
		// that key.
		if(0 == lDbKey)
			m_SelectItemList.Clear();
		else
			m_SelectItemList.Remove(lDbKey);

		m_ItemImage.gameObject.SetActive(false);
		m_SellBtn.SetActive(false);
		m_InvenBtn.SetActive(false);

		m_CommandImage.gameObject.SetActive(false);
	}

	public void SetSelectItem(int index)
	{
		// Removes the highlight from the previously picked slot; the new slot turns on its own
		// highlight in RandomBoxItemUI.ItemSelect.
		if(-1 != m_iSelectItem)
		{
			m_ItemList[m_iSelectItem].m_SelectImage.SetActive(false);
		}

		m_iSelectItem = index;
		for (int i = 0; i < 5; ++i)
			m_ItemOptionText[i].text = string.Empty;
		m_SellBtn.SetActive(true);
		m_InvenBtn.SetActive(true);

		m_CommandImage.gameObject.SetActive(false);

		m_ItemImage.gameObject.SetActive(true);
		if(2 == m_ItemList[index].m_ItemInfo.m_ItemType)
		{
			AccessaryTable Accessary = (AccessaryTable)TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_ItemList[index].m_ItemInfo.m_RecKey];
			m_ItemImage.spriteName = Accessary.m_strIcon;
			m_ItemNameText.text = Accessary.m_strName + "(" + Accessary.m_iGradet.ToString() + TableManager.instance.GetString(52) + ")";
			m_ItemContentsText.text = Accessary.m_strContents;

			if(0 < Accessary.m_iAbility[0])
			{
				m_ItemOptionText[0].text = TableManager.instance.GetString(60) + " " + Accessary.m_iAbility[0].ToString() + " " + TableManager.instance.GetString(59);
			}
			else if(0 < Accessary.m_iAbility[1])
			{
				m_ItemOptionText[0].text = TableManager.instance.GetString(57) + " " + Accessary.m_iAbility[1].ToString() + " " + TableManager.instance.GetString(70);
			}
			else if(0 < Accessary.m_iAbility[2])
			{
				m_ItemOptionText[0].text = TableManager.instance.GetString(58) + " " + Accessary.m_iAbility[2].ToString() + " " + TableManager.instance.GetString(70);
			}

			for(int i = 0; i < m_ItemList[index].m_ItemInfo.m_OptionList.Count; ++i)
			{
				if(0 < m_ItemList[index].m_ItemInfo.m_OptionList[i].m_Option)
				{
					m_ItemOptionText[i+1].text = TableManager.instance.m_OptionTable.m_OptionTable[m_ItemList[index].m_ItemInfo.m_OptionList[i].m_Option].m_strName + " " + 
						TableManager.instance.m_OptionTable.m_OptionTable[m_ItemList[index].m_ItemInfo.m_OptionList[i].m_Option].m_fStep[m_ItemList[index].m_ItemInfo.m_OptionList[i].m_iStep-1] + 
						TableManager.instance.m_OptionTable.m_OptionTable[m_ItemList[index].m_ItemInfo.m_OptionList[i].m_Option].m_Label;
				}
			}
		}
		else if (3 == m_ItemList[index].m_ItemInfo.m_ItemType)
		{
			CubicTable Cubic = (CubicTable)TableManager.instance.m_CubicTable.m_CubicTable[(int)m_ItemList[index].m_ItemInfo.m_RecKey];
			m_ItemImage.spriteName = Cubic.m_strIcon;
			m_ItemNameText.text = Cubic.m_strName + "(" + m_ItemList[index].m_ItemInfo.m_byReinforceLv.ToString() + TableManager.instance.GetString(52) + ")";
			m_ItemContentsText.text = Cubic.m_strContents;
			// Cubic items always describe row 1 of the option table and use the reinforce level as
			// a one-based step, so level 2 reads m_fStep[1].
			m_ItemOptionText[0].text = Cubic.m_strLabel + " " +
				TableManager.instance.m_OptionTable.m_OptionTable[1].m_strName + " " + 
				TableManager.instance.m_OptionTable.m_OptionTable[1].m_fStep[m_ItemList[index].m_ItemInfo.m_byReinforceLv-1] + 
				TableManager.instance.m_OptionTable.m_OptionTable[1].m_Label;

			m_CommandImage.gameObject.SetActive(true);
			m_CommandImage.spriteName = Cubic.m_strCommandIcon;
			m_CommandImage.MakePixelPerfect();
		}
		else if (4 == m_ItemList[index].m_ItemInfo.m_ItemType)
		{
			EtcTable Etc = (EtcTable)TableManager.instance.m_EtcTable.m_EtcTable[(int)m_ItemList[index].m_ItemInfo.m_RecKey];
			m_ItemImage.spriteName = Etc.m_strIcon;
			m_ItemNameText.text = Etc.m_strName;
			m_ItemContentsText.text = string.Empty;
			// From this view, etc table items can be moved to the inventory but not sold.
			m_SellBtn.SetActive(false);
		}
	}

	public void InvenMoveItem()
	{
		if (-1 == m_iSelectItem || true == MyInfoMgr.instance.m_bLoading)
			return;

		// As with selling all, loading is set only when the request is actually sent.
		if(true == SendPacket.instance.RequestMoveItem(m_ItemList[m_iSelectItem].m_ItemInfo.m_ItemDBKey))
		{
			MyInfoMgr.instance.m_bLoading = true;
		}
	}

	void OnEnable()
	{
		// Restores the keys that OnDisable saved as comma-separated numbers and appends them to
		// the list. The file is loaded once to test for it and again to decode it.
		if(null != NGUITools.Load("RandomOpen.txt"))
		{
			string text = System.Text.Encoding.Default.GetString(NGUITools.Load("RandomOpen.txt"));
			string[] text2 = text.Split(',');

			foreach(string value in text2)
			{
				m_SelectItemList.Add(long.Parse(value));
			}
		}

		m_CommandImage.gameObject.SetActive(false);

		for (int i = 0; i < 5; ++i)
			m_ItemOptionText[i].text = string.Empty;

		ConsumeTable Consume = (ConsumeTable)TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iItemIndex];
		m_TitleIconImage.spriteName = Consume.m_strIcon;
		m_TitleItemNameText.text = Consume.m_strName;
		m_TitleItemContentsText.text = Consume.m_strContents;
		// A badge price keeps the prefab's buy art. A point price swaps the currency icon and
		// button sprites and shows the point balance instead.
		if (0 < Consume.m_iBuyBadge)
		{
			m_ItemOpenCountText.text = Consume.m_iBuyBadge.ToString();
			// The format groups digits and always prints at least one digit: 1234567 becomes
			// "1,234,567" and 0 becomes "0".
			m_BadgeCountText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Badge);
		}
		else if(0 < Consume.m_iBuyPoint)
		{
			m_BuyTypeImage.spriteName = "Shop_pt0";
			m_BuyTypeBtn.GetComponent<UIImageButton>().normalSprite = "btn_buy_gold_normal";
			m_BuyTypeBtn.GetComponent<UIImageButton>().hoverSprite = "btn_buy_gold_down";
			m_BuyTypeBtn.GetComponent<UIImageButton>().pressedSprite = "btn_buy_gold_down";
			m_BuyTypeBtn.GetComponent<UIImageButton>().target.spriteName = "btn_buy_gold_normal";
			m_BuyTypeBtn.GetComponent<UIImageButton>().target.MakePixelPerfect();
			m_ItemOpenCountText.text = Consume.m_iBuyPoint.ToString();
			m_BadgeCountText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Point);
		}

		m_ItemNameText.text = string.Empty;
		m_ItemContentsText.text = string.Empty;
		m_ItemImage.gameObject.SetActive(false);

		m_iSelectItem = -1;
		m_FxBgImage.SetActive(false);
		m_SellBtn.SetActive(false);
		m_InvenBtn.SetActive(false);

		// When items are still pending, the slots are refilled at once, without the two second
		// delay that RandomBoxPlay uses.
		if(0 == MyInfoMgr.instance.RandomItemList.Count)
		{
			for(int i = 0; i < 10; ++i)
				m_ItemList[i].SetItem(null);

			m_AllSellBtn.SetActive(false);
			m_AllInvenBtn.SetActive(false);
		}
		else
		{
			SetItemList();
			m_AllSellBtn.SetActive(true);
			m_AllInvenBtn.SetActive(true);
		}
	}

	void OnDisable()
	{
		if(0 < m_SelectItemList.Count)
		{
			string text = string.Empty;
			// cnt is the one-based position of each value, so a comma follows every value but the
			// last: keys 5, 9 and 12 are saved as "5,9,12". The list is cleared afterwards, and
			// OnEnable reloads it.
			int cnt = 1;
			foreach (long value in m_SelectItemList)
			{
				text += value.ToString();
				if (cnt < m_SelectItemList.Count)
					text += ",";
				cnt++;
			}

			NGUITools.Save("RandomOpen.txt", System.Text.Encoding.Default.GetBytes(text));
			m_SelectItemList.Clear();
		}
		else
		{
			// An empty list saves null for the file.
			NGUITools.Save("RandomOpen.txt", null);
		}
	}
}
