/*
 * Shows one consumable item icon and keeps its owned-count badge current. SetIndex loads the icon
 * from the consume table and, for countable item types, starts ItemCount. ItemCount is a coroutine
 * that calls SetCount every 0.1 seconds by restarting itself. SetCount reads the player's counts
 * from MyInfoMgr and also toggles the hatch and use buttons on the item shop panel for the
 * selected item. OnActivate, driven by the checkbox, routes a press to the lobby buttons, the
 * random box panel or the shop selection.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

using Nettention.Proud;

public class SetItemIcon : MonoBehaviour {

    public int m_iIndex = 0;
    public UISprite m_IconImage = null;

    public bool m_bCount = false;
    public UILabel m_CountText = null;
    public GameObject m_CountBg = null;

    /// <summary>
    /// m_bInfo records that SetIndex has run; m_bShow records that the icon was set up while active
    /// and is cleared on disable.
    /// </summary>
    bool m_bInfo = false;
    bool m_bShow = false;

    public void SetIndex(int iIndex)
    {
        m_bInfo = true;
        m_bShow = true;

        m_iIndex = iIndex;

        m_IconImage.spriteName = TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_strIcon;

        // Stops any earlier polling loop, so an icon given a new index never runs two loops at
        // once.
        StopCoroutine("ItemCount");

        // Types 0 and 10 get no count: the count visuals are hidden and the checkbox is detached
        // from its radio group and check sprite.
        if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType != 0 && TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType != 10)
        {
            StartCoroutine("ItemCount");
        }
        else
        {
            m_CountText.gameObject.SetActive(false);
            m_CountBg.gameObject.SetActive(false);
            gameObject.GetComponent<UICheckbox>().radioButtonRoot = null;
            gameObject.GetComponent<UICheckbox>().checkSprite = null;
        }
    }

    //OnClick역할
    bool m_init = false;
    void OnActivate(bool bState)
    {
        // Ignores the first activation of a checkbox that does not start checked; once m_init is
        // set, every later call is handled.
        if (m_init == false && gameObject.GetComponent<UICheckbox>().startsChecked == false)
        {
            m_init = true;
            return;
        }
            

        // Indices 8, 7 and 10 open the coin, cash and badge shops and are handled before any table
        // lookup.
        if(m_iIndex == 8)
        {
            LobbyMgr.instance.CoinBtn();
            return;
        }
        else if (m_iIndex == 7)
        {
            LobbyMgr.instance.CashBtn();
            return;
        }
        else if (m_iIndex == 10)
        {
            LobbyMgr.instance.BadgeBtn();
            return;
        }

        // Type 10 opens the random box panel for this item, whatever bState is.
        if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType == 10)
        {
            LobbyMgr.instance.m_PanelList[11].GetComponent<RandomBoxPanel>().m_iItemIndex = m_iIndex;
            LobbyMgr.instance.ShowRandomBox();
            return;
        }

        // Only the checked state selects the item in the shop panel; unchecking does nothing here.
        if( bState == true )
        {
            LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().SetSelectItem(m_iIndex);
        }
    }

    public void SetCount()
    {
        // Type 0 never shows a count, and type 17 shows the tournament punch count instead of a
        // stored count.
        if( TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType == 0 )
        {
            m_CountText.gameObject.SetActive(false);
            m_CountBg.gameObject.SetActive(false);

            return;
        }
        else if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType == 17)//펀치갯수
        {
            m_CountText.gameObject.SetActive(true);
            m_CountText.text = MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount.ToString();
            m_CountBg.gameObject.SetActive(true);
            return;
        }

        // For other types the count comes from FoodItemList; an entry with a count of 0, or no
        // entry at all, hides the badge.
        if (MyInfoMgr.instance.FoodItemList.ContainsKey(m_iIndex) == true)
        {
            if (MyInfoMgr.instance.FoodItemList[m_iIndex].m_iCount > 0)
            {
                m_CountText.gameObject.SetActive(true);
                m_CountBg.gameObject.SetActive(true);

                m_CountText.text = MyInfoMgr.instance.FoodItemList[m_iIndex].m_iCount.ToString();

                if (TableManager.instance.m_ConsumeTable.m_ConsumeTable.ContainsKey(m_iIndex))
                {
                    // If this item is the shop's current selection and has type 15, the hatch
                    // button is shown and its disabled image is hidden. If item 22 is selected and
                    // this is item 22, its use button is shown. The branches below reverse these
                    // when the count is zero or missing.
                    if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType == 15 &&
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_iCurrSelectItem == m_iIndex)
                    {
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_BtnHatch.SetActive(true);
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_ImgDisableHatch.SetActive(false);
                    }
                    else if(LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_iCurrSelectItem == 22 && m_iIndex == 22)
                    {
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_UseBtn.SetActive(true);
                    }
                }
            }
            else
            {
                m_CountText.gameObject.SetActive(false);
                m_CountBg.gameObject.SetActive(false);

                if (TableManager.instance.m_ConsumeTable.m_ConsumeTable.ContainsKey(m_iIndex))
                {
                    if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType == 15 &&
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_iCurrSelectItem == m_iIndex)
                    {
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_BtnHatch.SetActive(false);
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_ImgDisableHatch.SetActive(true);
                    }
                    else if (LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_iCurrSelectItem == 22 && m_iIndex == 22)
                    {
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_UseBtn.SetActive(false);
                    }
                }
            }
        }
        else
        {
            m_CountText.gameObject.SetActive(false);
            m_CountBg.gameObject.SetActive(false);

            if (TableManager.instance.m_ConsumeTable.m_ConsumeTable.ContainsKey(m_iIndex))
            {
                if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType == 15 &&
                        LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_iCurrSelectItem == m_iIndex)
                {
                    LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_BtnHatch.SetActive(false);
                    LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_ImgDisableHatch.SetActive(true);
                }
                else if (LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_iCurrSelectItem == 22 && m_iIndex == 22)
                {
                    LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().m_UseBtn.SetActive(false);
                }
            }
        }
    }

    void OnEnable()
    {
        // Disabling a GameObject stops its coroutines, so re-enabling an icon that SetIndex
        // already set up restarts the polling here.
        if( m_bShow == false && m_bInfo == true )
        {
            m_bShow = true;

            m_IconImage.spriteName = TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_strIcon;

            StopCoroutine("ItemCount");

            if(TableManager.instance.m_ConsumeTable.m_ConsumeTable[m_iIndex].m_ItemType != 0)
            {
                StartCoroutine("ItemCount");
            }
        }
    }

    void OnDisable()
    {
        m_bShow = false;
    }

    IEnumerator ItemCount()
    {
        // Each pass refreshes the count, waits 0.1 seconds and starts a fresh instance by name,
        // which lets StopCoroutine("ItemCount") end the loop.
        SetCount();
        yield return new WaitForSeconds(0.1f);
        StartCoroutine("ItemCount");
    }
}
