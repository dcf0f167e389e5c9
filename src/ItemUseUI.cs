/*
 * Shows one consumable's icon and count and sends a use request from Btn1. SetItemUI keeps the
 * item and takes the icon from the consume table, and SetCount reads the count from
 * MyInfoMgr.FoodItemList.
 */
using UnityEngine;
using Protocol;

public class ItemUseUI : MonoBehaviour {

	public UILabel m_ItemCount;
	public UISprite m_ItemIcon;

	item_info m_Info;
	public void SetItemUI(item_info Data)
	{
		m_Info = Data;	
		m_ItemCount.text = Data.m_iCount.ToString();
		m_ItemIcon.spriteName = TableManager.instance.m_ConsumeTable.m_ConsumeTable[(int)m_Info.m_RecKey].m_strIcon;
		SetCount();
	}

	public void Btn1()
	{
        // m_bUseItem blocks a second use while one is pending. Each path that does not get true
        // from RequestUseItemCheck sets it back to false.
        if (FightSceneMgr.instance.m_bUseItem)
            return;

        FightSceneMgr.instance.m_bUseItem = true;

		// Type 1 is refused when current HP equals max HP or m_bGamePlay is false; type 2 does the
		// same check on SP.
		if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[(int)m_Info.m_RecKey].m_ItemType == 1)
		{
			if(FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurHP() == FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetMaxHP() || !MyInfoMgr.instance.m_bGamePlay)
			{                
                FightSceneMgr.instance.m_bUseItem = false;
				return;
			}
		}

		if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[(int)m_Info.m_RecKey].m_ItemType == 2)
		{
			if(FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurSP() == FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetMaxSP()|| !MyInfoMgr.instance.m_bGamePlay)
			{		
                FightSceneMgr.instance.m_bUseItem = false;
				return;
			}
		}	
		if(MyInfoMgr.instance.FoodItemList.ContainsKey((int)m_Info.m_RecKey))
		{
			if(!SendPacket.instance.RequestUseItemCheck(m_Info.m_RecKey))
                FightSceneMgr.instance.m_bUseItem = false;
		}
		else
		{
			FightSceneMgr.instance.m_bUseItem = false;
		}
	}

	public void SetCount()
	{
		// The indexer throws if the key is missing, and a count of 0 hides this object instead of
		// showing 0.
		if(MyInfoMgr.instance.FoodItemList[(int)m_Info.m_RecKey].m_iCount == 0)
		{
			gameObject.SetActive(false);
		}
		else
		{
			m_ItemCount.text = MyInfoMgr.instance.FoodItemList[(int)m_Info.m_RecKey].m_iCount.ToString();
		}
	}
}
