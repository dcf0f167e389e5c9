/*
 * A reward entry in a guild reward list. SetData shows the icon, name and required level; a locked
 * entry gets an extra suffix and red text, an unlocked one white text. Clicking passes the ID and
 * lock state to the GuildPopupRewardPanel on the parent. The highlight is handed over through that
 * panel's m_ObjSelect, so the previously selected row loses its m_ImgBgOn.
 */
using UnityEngine;

public class GuildPopupRewardItemUI : MonoBehaviour 
{
	public UISprite m_ImgItem;
	public GameObject m_ObjLock;
	public UILabel m_TextName;
	public UILabel m_TextLevel;
	public UISprite m_ImgBgOn;

	int m_iID = 0; 
	private bool m_bIsLock = false;
	private GameObject m_ObjParent = null;

	public void Enable()
	{
		if(null != m_ObjLock)
		{
			m_ObjLock.gameObject.SetActive(false);
		}
	}

	public void OnClick()
	{
		if(null == m_ObjParent)
		{
			return;
		}
		GuildPopupRewardPanel reward = m_ObjParent.GetComponent<GuildPopupRewardPanel>();
		if(null == reward)
		{
			return;
		}

		reward.SetItemInfo(m_iID, m_bIsLock);
		EnableBgOn();
	}

	/// <summary>
	/// Turns off the previous selection's highlight before recording this row as selected; without
	/// a parent, only this row's highlight is turned on.
	/// </summary>
	public void EnableBgOn()
	{
		if(null != m_ObjParent)
		{
			GuildPopupRewardPanel reward = m_ObjParent.GetComponent<GuildPopupRewardPanel>();
			if(null != reward)
			{
				if(null != reward.m_ObjSelect)
				{
					GuildPopupRewardItemUI Item = reward.m_ObjSelect.GetComponent<GuildPopupRewardItemUI>();
					if(null != Item)
					{
						Item.DisableBgOn();
					}
				}
				reward.m_ObjSelect = this.gameObject;
			}
		}

		if(null != m_ImgBgOn)
		{
			m_ImgBgOn.gameObject.SetActive(true);
		}
	}

	public void DisableBgOn()
	{
		if(null != m_ImgBgOn)
		{
			m_ImgBgOn.gameObject.SetActive(false);
		}
	}

	public void SetParent(GameObject objParent)
	{
		m_ObjParent = objParent;
	}

	public void SetData(GuildRewardListTable RewardTable, bool bIsLock)
	{
		m_iID = RewardTable.m_iID;
		m_bIsLock = bIsLock;

		if(null != m_ImgItem)
		{
			m_ImgItem.spriteName = RewardTable.m_strIconFillName;
			m_ImgItem.MakePixelPerfect();
		}

		if(null != m_ObjLock)
		{
			m_ObjLock.gameObject.SetActive(m_bIsLock);
		}
		if(null != m_TextName)
		{
			m_TextName.text = RewardTable.m_strItemName;
		}
		if(null != m_TextLevel)
		{
			if(true == m_bIsLock)
			{
				m_TextLevel.text = TableManager.instance.GetString(1029) + RewardTable.m_iLevel.ToString() + TableManager.instance.GetString(1043);
				// Channels are divided by 255 because Color takes 0 to 1 floats, giving about (1,
				// 0.36, 0.36, 1).
				m_TextLevel.color = new Color(255/255.0f, 91/255.0f, 91/255.0f, 255/255.0f);
			}
			else if(false == m_bIsLock)
			{
				m_TextLevel.text = TableManager.instance.GetString(1029) + RewardTable.m_iLevel.ToString();
				m_TextLevel.color = new Color(255/255.0f, 255/255.0f, 255/255.0f, 255/255.0f);
			}
		}
	}
}
