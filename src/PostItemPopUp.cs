/*
 * Shows one mail attachment. It fills the memo text, the item name and the icon from the table
 * matching the item's type, and picks the give button's sprites by whether the memo carries a URL.
 * SetItemInfo stores both DB keys, which SendGiveItem sends later to claim the item. ClosePopUp
 * hides the lobby's post item panel instead of destroying it.
 */
using UnityEngine;

public class PostItemPopUp : MonoBehaviour {

	public UILabel m_ItemInfoText;
	public UILabel m_ItemCountText;
	public UISprite m_ItemImage;

    /// <summary>
    /// Zero until SetItemInfo runs; SendGiveItem sends whatever is stored.
    /// </summary>
    long		m_MemoDBKey = 0;
    long		m_ItemDBKey = 0;

	public UIImageButton m_GiveBtn;

	/// <summary>
	/// The lookups assume MemoDbKey is in MemoInfoList, ItemDbKey is in PostItemList, and the
	/// record key is in the table for the item's type. An item type other than these five leaves
	/// the name and icon unchanged.
	/// </summary>
	public void SetItemInfo(long MemoDbKey, long ItemDbKey)
	{
		m_MemoDBKey = MemoDbKey;
		m_ItemDBKey = ItemDbKey;

		m_ItemInfoText.text = MyInfoMgr.instance.MemoInfoList[MemoDbKey].m_Memo;

		if(MyInfoMgr.instance.PostItemList[ItemDbKey].m_ItemType == (int)eToolType.TOOL_ACCESSARY)
		{
			// m_RecKey is cast to int to index the table, and this label receives the item's name
			// rather than a count.
			m_ItemCountText.text = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strName;
			m_ItemImage.spriteName = TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strIcon;
		}
		else if (MyInfoMgr.instance.PostItemList[ItemDbKey].m_ItemType == (int)eToolType.TOOL_CUBIC)
		{
			m_ItemCountText.text = TableManager.instance.m_CubicTable.m_CubicTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strName;
			m_ItemImage.spriteName = TableManager.instance.m_CubicTable.m_CubicTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strIcon;
		}
		else if (MyInfoMgr.instance.PostItemList[ItemDbKey].m_ItemType == (int)eToolType.TOOL_CONSUME)
		{
			m_ItemCountText.text = TableManager.instance.m_ConsumeTable.m_ConsumeTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strName;
			m_ItemImage.spriteName = TableManager.instance.m_ConsumeTable.m_ConsumeTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strIcon;
		}
		else if (MyInfoMgr.instance.PostItemList[ItemDbKey].m_ItemType == (int)eToolType.TOOL_ETC)
		{
			m_ItemCountText.text = TableManager.instance.m_EtcTable.m_EtcTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strName;
			m_ItemImage.spriteName = TableManager.instance.m_EtcTable.m_EtcTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strIcon;
		}
		else if (MyInfoMgr.instance.PostItemList[ItemDbKey].m_ItemType == (int)eToolType.TOOL_SPIRIT)
		{
			m_ItemCountText.text = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strName;
			m_ItemImage.spriteName = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)(MyInfoMgr.instance.PostItemList[ItemDbKey].m_RecKey)].m_strIcon;
		}

		// Compared against string.Empty, so a null URL takes the second sprite set.
		if(MyInfoMgr.instance.MemoInfoList[MemoDbKey].m_URL == string.Empty)
		{
			m_GiveBtn.normalSprite = "btn_present_ok_normal";
			m_GiveBtn.hoverSprite = "btn_present_ok_down";
			m_GiveBtn.pressedSprite = "btn_present_ok_down";
			m_GiveBtn.target.spriteName = "btn_present_ok_normal";
			// Resizes the button image to the native size of the sprite just assigned.
			m_GiveBtn.target.MakePixelPerfect();
		}
		else
		{
			m_GiveBtn.normalSprite = "btn_present_ok02_normal";
			m_GiveBtn.hoverSprite = "btn_present_ok02_down";
			m_GiveBtn.pressedSprite = "btn_present_ok02_down";
			m_GiveBtn.target.spriteName = "btn_present_ok02_normal";
			m_GiveBtn.target.MakePixelPerfect();
		}
	}

	public void SendGiveItem()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		// Ignored while loading; this method does not set the loading flag itself.
		SendPacket.instance.RequestMemoTakeItem(m_MemoDBKey, m_ItemDBKey);
	}

	public void ClosePopUp()
	{
		LobbyMgr.instance.m_PanelList[(int)NsLobby.ePanelType.ePT_POST_ITEM].SetActive(false);
	}
}
