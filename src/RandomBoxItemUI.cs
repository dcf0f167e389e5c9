/*
 * Drives one slot of the random box result grid. RandomBoxPanel fills each slot through SetItem,
 * which shows one of three states: an empty slot, a covered question mark, or the item's icon and
 * level when its DB key is already in the panel's m_SelectItemList. ItemDrag uncovers the slot and
 * records its key in that list, so later refreshes keep it uncovered. It then selects the slot,
 * which calls back into the panel's SetSelectItem with m_iIndex.
 */
using UnityEngine;

public class RandomBoxItemUI : MonoBehaviour 
{
	public int								m_iIndex = 0;
	public Protocol.item_info				m_ItemInfo = null;
	public UISprite							m_ItemImage = null;
	public GameObject						m_QuestionImage = null;
	public UILabel							m_LevelText = null;
	public GameObject						m_SelectImage = null;

	public void SetItem(Protocol.item_info ItemInfo)
	{
		m_ItemInfo = ItemInfo;
		// A null item or a zero m_RecKey marks an empty slot, so every part is hidden and the
		// level text is cleared.
		if (null == ItemInfo || 0 == ItemInfo.m_RecKey)
		{
			m_QuestionImage.SetActive(false);
			m_SelectImage.SetActive(false);
			m_ItemImage.gameObject.SetActive(false);
			m_LevelText.text = string.Empty;
		}
		else
		{
			m_SelectImage.SetActive(false);

			if (LobbyMgr.instance.m_PanelList[(int)PanelType.RandomBoxPanel].GetComponent<RandomBoxPanel>().m_SelectItemList.Contains(ItemInfo.m_ItemDBKey))
			{
				m_QuestionImage.SetActive(false);
				SetItemInfo();
			}
			else
			{
				m_QuestionImage.SetActive(true);
			}
		}
	}

    /// <summary>
    /// Expects m_ItemInfo to hold a real item. The icon and level come from one of three tables
    /// chosen by m_ItemType: 2 reads the accessory table and shows its grade, 3 reads the cubic
    /// table and shows the item's reinforce level, and 4 reads the etc table and shows no level.
    /// </summary>
    public void SetItemInfo()
	{
		m_ItemImage.gameObject.SetActive(true);
		if (m_ItemInfo.m_ItemType == 2)
		{
			AccessaryTable Accessary = (AccessaryTable)TableManager.instance.m_AccessaryTable.m_AccessaryTable[(int)m_ItemInfo.m_RecKey];

			m_ItemImage.spriteName = Accessary.m_strIcon;
			m_LevelText.text = "+" + Accessary.m_iGradet.ToString();
		}
		else if (m_ItemInfo.m_ItemType == 3)
		{
			m_ItemImage.spriteName = TableManager.instance.m_CubicTable.m_CubicTable[(int)m_ItemInfo.m_RecKey].m_strIcon;
			m_LevelText.text = "+" + m_ItemInfo.m_byReinforceLv.ToString();
		}
		else if (m_ItemInfo.m_ItemType == 4)
		{
			EtcTable Etc = (EtcTable)TableManager.instance.m_EtcTable.m_EtcTable[(int)m_ItemInfo.m_RecKey];
			m_ItemImage.spriteName = Etc.m_strIcon;
			m_LevelText.text = string.Empty;
		}
	}

	public void ItemDrag()
	{
		m_QuestionImage.SetActive(false);
		SetItemInfo();
		Instantiate(Resources.Load("UI/fx_glass_broken"), m_QuestionImage.transform.position, Quaternion.identity);
		LobbyMgr.instance.m_PanelList[(int)PanelType.RandomBoxPanel].GetComponent<RandomBoxPanel>().m_SelectItemList.Add(m_ItemInfo.m_ItemDBKey);

		ItemSelect();
	}

	public void ItemSelect()
	{
		// Empty slots cannot be selected, and nothing can be selected while a request is loading.
		if (null == m_ItemInfo || 0 == m_ItemInfo.m_RecKey || true == MyInfoMgr.instance.m_bLoading)
			return;

		LobbyMgr.instance.m_PanelList[(int)PanelType.RandomBoxPanel].GetComponent<RandomBoxPanel>().SetSelectItem(m_iIndex);
		m_SelectImage.SetActive(true);
	}
}
