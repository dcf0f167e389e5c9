/*
 * Fills one shop entry from the gold, cash or badge table and handles its buy button. Each Set
 * method first records the row index and the shop type, then copies price, amount and icon from
 * the table row into labels and sprites, returning early if the row is absent. BuyBtn reads those
 * two fields back and uses MyInfoMgr.m_bLoading as a shared busy flag to drop repeated presses. It
 * checks the medal balance for gold and badge entries, then starts a coroutine that shows a
 * loading box, waits one second, clears the flag and sends the matching request.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

using Nettention.Proud;

public class SetCoinUI : MonoBehaviour {

    public enum eSetShopType
    {
        eSST_GOLD = 0,
        eSST_CASH,
        eSST_BADGE,
        eSST_MAX,
    }

    public UISprite m_CoinImage;
    public UISprite m_CashImage;
    public UILabel m_CoinCount;
    public UILabel m_CashCount;

    public UILabel m_SaleCount;
    public UILabel m_SaleLine;

    public UISprite m_PlusTextImage;
    public UISprite m_PlusImage;
    public UILabel m_PlusCount;

    /// <summary>
    /// eSST_MAX means no Set method has run yet, and BuyBtn matches none of its branches for it.
    /// </summary>
    private eSetShopType m_eType = eSetShopType.eSST_MAX;
    private int m_iIndex = 0;

	public void SetGold(int iIndex)
    {
        m_iIndex = iIndex;
        m_eType = eSetShopType.eSST_GOLD;

        // The index and type are stored before this check, so BuyBtn still treats the entry as
        // gold even when the row is missing.
        if( TableManager.instance.m_GoldTable.m_PointTable.ContainsKey(m_iIndex) == false )
        {
            return;
        }

        m_CashCount.text = string.Format("{0:#,###,###0}", TableManager.instance.m_GoldTable.m_PointTable[m_iIndex].m_iBuyMedal);
        m_CoinCount.text = "X " + string.Format("{0:#,###,###0}", TableManager.instance.m_GoldTable.m_PointTable[m_iIndex].m_iGoldCount);
        m_CoinImage.spriteName = TableManager.instance.m_GoldTable.m_PointTable[m_iIndex].m_strIcon;
        m_CoinImage.MakePixelPerfect();

        m_CashImage.gameObject.SetActive(true);
        m_SaleCount.gameObject.SetActive(true);
        m_SaleCount.text = "X " + string.Format("{0:#,###,###0}", TableManager.instance.m_GoldTable.m_PointTable[m_iIndex].m_iOriginalCount);

        m_SaleLine.gameObject.SetActive(true);
        m_SaleLine.text = string.Empty;

        // Adds one underscore per digit of the raw number: an original count of 1500 has 4 digits
        // and gives "____". The "X " prefix and the thousands separators are not counted.
        int Length = TableManager.instance.m_GoldTable.m_PointTable[m_iIndex].m_iOriginalCount.ToString().Length;

        for( int i=0; i<Length; ++i )
        {
            m_SaleLine.text += "_";
        }
    }

    public void SetCash(int iIndex, bool bEvent)
    {
        m_iIndex = iIndex;
        m_eType = eSetShopType.eSST_CASH;

        if (TableManager.instance.m_CashTable.m_CashTable.ContainsKey(m_iIndex) == false)
        {
            return;
        }

        m_CashCount.text = TableManager.instance.GetString(32) + " " + string.Format("{0:#,###,###0}", TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iBuyMoney);

        // A purchase type of 1 shows the initial cash count; any other value shows the regular
        // count.
        if (TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iPurchaseType == 1)
        {
            m_CoinCount.text = "X " + string.Format("{0:#,###,###0}", TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iInitCashCount);
        }
        else
        {
            m_CoinCount.text = "X " + string.Format("{0:#,###,###0}", TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iCashCount);
        }
        
        m_CoinImage.spriteName = TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strIcon;
        m_CoinImage.MakePixelPerfect();

        // Event decorations are applied only when the caller asks for them. They are switched on
        // here and never switched off, so a reused entry keeps them.
        if (bEvent == false)
        {
            return;
        }

        // A value of "0" marks an unused event field in the table.
        if("0" != TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventContents)
        {
            if("0" != TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventTypeTextIcon)
            {
                m_PlusTextImage.gameObject.SetActive(true);
                m_PlusTextImage.spriteName = TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventTypeTextIcon;
                m_PlusTextImage.MakePixelPerfect();
            }

            if("0" != TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventTypeIcon)
            {
                m_PlusImage.gameObject.SetActive(true);
                m_PlusImage.spriteName = TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventTypeIcon;
                m_PlusImage.MakePixelPerfect();
            }

            m_PlusCount.gameObject.SetActive(true);
            // The first character is kept as a prefix and the rest is parsed as an integer. With
            // "+1500" the label becomes "+ 1,500"; the space comes from the format string.
            // int.Parse throws if the rest is not a plain integer.
            string strTempNum = TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventContents.Substring(1);
            m_PlusCount.text = TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strEventContents[0] + string.Format("{0: #,###,###0}", int.Parse(strTempNum));
        }
    }

    public void SetBadge( int iIndex )
    {
        m_iIndex = iIndex;
        m_eType = eSetShopType.eSST_BADGE;

        if( TableManager.instance.m_BadgeTable.m_BadgeTable.ContainsKey(m_iIndex) == false )
        {
            return;
        }

        m_CashCount.text = string.Format("{0:#,###,###0}", TableManager.instance.m_BadgeTable.m_BadgeTable[m_iIndex].m_iCash);
        m_CoinCount.text = "X " + string.Format("{0:#,###,###0}", TableManager.instance.m_BadgeTable.m_BadgeTable[m_iIndex].m_iBadgeCount);
        m_CoinImage.spriteName = TableManager.instance.m_BadgeTable.m_BadgeTable[m_iIndex].m_strIcon;
        m_CoinImage.MakePixelPerfect();

        m_CashImage.gameObject.SetActive(true);
    }

    public void BuyBtn()
    {
        // A pending purchase from any entry blocks this press, because the flag lives on
        // MyInfoMgr.
        if( MyInfoMgr.instance.m_bLoading == true )
        {
            return;
        }

        // The flag is set before branching. Each refusal path below clears it again, and the send
        // coroutines clear it after their one-second wait.
        MyInfoMgr.instance.m_bLoading = true;

        if( m_eType == eSetShopType.eSST_GOLD )
        {
            // Gold is bought with medals, so the row's medal price is compared with the current
            // Medal balance; an exactly equal balance is enough.
            if( TableManager.instance.m_GoldTable.m_PointTable[m_iIndex].m_iBuyMedal <= MyInfoMgr.instance.Medal )
            {
                StartCoroutine("SendGoldBuy");
            }
            else
            {
                // The target of the prompt's callback depends on the scene: the lobby manager in
                // LobbyScene, otherwise the room manager.
                if( Application.loadedLevelName == "LobbyScene" )
                {
                    MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 713, LobbyMgr.instance.gameObject, "ShopCashTab");
                }
                else
                {
                    MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 713, RoomMgr.instance.gameObject, "ShowCashShop");
                }

                NGUITools.PlaySound(Resources.Load("Sound/SoundUI_NoMoney") as AudioClip);
                MyInfoMgr.instance.m_bLoading = false;
            }
        }
        else if (m_eType == eSetShopType.eSST_CASH)
        {
            // Cash purchases have no balance check and go straight to the send coroutine.
            StartCoroutine("SendCashBuy");
            MyInfoMgr.instance.m_bLoading = false;
        }
        else if (m_eType == eSetShopType.eSST_BADGE)
        {
            // Badges also cost medals and are checked the same way as gold.
            if (TableManager.instance.m_BadgeTable.m_BadgeTable[m_iIndex].m_iCash <= MyInfoMgr.instance.Medal)
            {
                StartCoroutine("SendBadgeBuy");
            }
            else
            {
                MessageBox.CallMessageBoxE(502);
                NGUITools.PlaySound(Resources.Load("Sound/SoundUI_NoMoney") as AudioClip);
                MyInfoMgr.instance.m_bLoading = false;
            }
        }
    }

    IEnumerator SendCashBuy()
    {
        MessageBox.CallLoading();
        // The request is sent one second after the loading box appears, with the row index cast to
        // short for the packet.
        yield return new WaitForSeconds(1f);

        MyInfoMgr.instance.m_bLoading = false;

        SendPacket.instance.RequestTryCash((short)m_iIndex);
    }

    IEnumerator SendBadgeBuy()
    {
        MessageBox.CallLoading();
        yield return new WaitForSeconds(1f);

        MyInfoMgr.instance.m_bLoading = false;

        SendPacket.instance.RequestAddBadge((short)m_iIndex);
    }

    IEnumerator SendGoldBuy()
    {
        MessageBox.CallLoading();
        yield return new WaitForSeconds(1f);

        MyInfoMgr.instance.m_bLoading = false;

        SendPacket.instance.RequestAddPoint((short)m_iIndex);
    }
}
