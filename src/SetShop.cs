/*
 * Runs the shop screen. It keeps the gold and cash balance labels in step with MyInfoMgr, switches
 * between the gold and cash product tabs, builds each tab's item list from TableManager tables,
 * and handles coupon code entry. Tab switches go through ShowGold or ShowCash, which toggle panels
 * and bars and then start SetGoldList or SetCashList. Both list coroutines share m_UIList, so
 * building one list destroys the items of the other. When MyInfoMgr.MonthPay is set, cash products
 * are shown in the gold tab's panel and grid 0 instead of the cash ones. Coupon entry is
 * BtnCouponSign to open the popup with empty inputs, then StrBtn to validate and send the code.
 */
using UnityEngine;
using System.Collections;

public class SetShop : MonoBehaviour
{
    public UIDraggablePanel[] m_Panel = new UIDraggablePanel[BASE.NUM_PRODUCT_TYPE];
    public UIGrid[] m_Grid = new UIGrid[BASE.NUM_PRODUCT_TYPE];

    public GameObject[] m_Bar = new GameObject[BASE.NUM_PRODUCT_TYPE];
    /// <summary>
    /// Holds every item instantiated by SetGoldList or SetCashList so the next rebuild can destroy
    /// them; both tabs share this one list.
    /// </summary>
    ArrayList m_UIList = new ArrayList();

    public UICheckbox[] m_TabBtn = new UICheckbox[BASE.NUM_PRODUCT_TYPE];

    public bool m_bCash = false;

    public UILabel m_GoldText;
    public UILabel m_CashText;

    /// <summary>
    /// Last balances written to the labels; Update compares them against MyInfoMgr and reformats a
    /// label only when its value differs.
    /// </summary>
    int m_Point;
    int m_Medal;

    public GameObject m_PopUp;


    public UIInput m_Unt1;
    public UIInput m_Unt2;
    public UIInput m_Unt3;
    public UIInput m_Unt4;

    public string m_Str;

    public UILabel m_CouponText1;
    public UILabel m_CouponText2;
    public UILabel m_CouponText3;
    public UILabel m_CouponText4;
    public UILabel m_CouponText5;
    public GameObject m_CouponPopUp;

    /// <summary>
    /// Result of the latest StrBtn validation; StrBtn resets it to false before it returns.
    /// </summary>
    public bool m_bState = false;

    /// <summary>
    /// Set by SetShopType from a downloaded text file; stays 1 when the download fails or returns
    /// nothing.
    /// </summary>
    private int m_ShopType = 1;

    public void ClosePopUp()
    {
        m_PopUp.SetActive(false);
    }

    /// <summary>
    /// Hides the review popup only when SendPacket accepts the review request; if the call returns
    /// false the popup stays open.
    /// </summary>
    public void PopUpBtn()
    {
        if (SendPacket.instance.RequestReview())
        {
            m_PopUp.SetActive(false);
        }
    }

    void Update()
    {
        if(m_Point != MyInfoMgr.instance.Point)
        {
            m_Point = MyInfoMgr.instance.Point;

            // The format groups digits by three with the culture's separator, and the trailing 0
            // placeholder keeps at least one digit, so 1234567 shows as 1,234,567 and 0 shows as
            // 0.
            m_GoldText.text = string.Format("{0:#,###,###0}", m_Point);
        }

        if(m_Medal != MyInfoMgr.instance.Medal)
        {
            m_Medal = MyInfoMgr.instance.Medal;

            m_CashText.text = string.Format("{0:#,###,###0}", m_Medal);
        }
    }

    /// <summary>
    /// Marks the gold shop open until OnDisable clears the flag, seeds the cached balances so
    /// Update does not reformat on the first frame, and shows the review popup only while IsReview
    /// is false.
    /// </summary>
    void OnEnable()
    {
        MyInfoMgr.instance.m_bGoldShopOpen = true;

        m_Point = MyInfoMgr.instance.Point;
        m_Medal = MyInfoMgr.instance.Medal;

        m_GoldText.text = string.Format("{0:#,###,###0}", m_Point);
        m_CashText.text = string.Format("{0:#,###,###0}", m_Medal);

        if (!MyInfoMgr.instance.IsReview)
        {
            m_PopUp.SetActive(true);
        }
        else
        {
            m_PopUp.SetActive(false);
        }

        // The shop type download runs in the background; the screen does not wait for it.
        StartCoroutine("SetShopType");
    }

    void OnDisable()
    {
        MyInfoMgr.instance.m_bGoldShopOpen = false;
    }

    /// <summary>
    /// Rebuilds whichever tab is checked, testing gold first; if neither checkbox is checked
    /// nothing changes.
    /// </summary>
    public void UpdateTab()
    {
        if(m_TabBtn[(int)BASE.PRODUCT_TYPE.PT_GOLD].isChecked)
        {
            ShowGold(true);
        }
        else if(m_TabBtn[(int)BASE.PRODUCT_TYPE.PT_CASH].isChecked)
        {
            ShowCash(true);
        }
    }

    IEnumerator SetShopType()
    {
        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/ValvotoBilling.txt"))
        {
            yield return www;

            // On an HTTP error or an empty body the coroutine exits and m_ShopType keeps its
            // earlier value; otherwise the whole body is parsed as one integer.
            if (www.error != null || www.text.Length == 0)
            {
                yield break;
            }

            m_ShopType = int.Parse(www.text);
        }
    }

    /// <summary>
    /// Only true does anything; false leaves panels and lists as they are. With MonthPay set, the
    /// gold panel and bar are shown instead of the cash ones and m_ObjCoinEx is hidden, which
    /// matches SetCashList filling grid 0 in that mode.
    /// </summary>
    public void ShowCash(bool bState)
    {
        if (bState)
        {
            if (!MyInfoMgr.instance.MonthPay)
            {
                m_Panel[(int)BASE.PRODUCT_TYPE.PT_CASH].gameObject.SetActive(bState);
                m_Panel[(int)BASE.PRODUCT_TYPE.PT_GOLD].gameObject.SetActive(!bState);
                m_Bar[(int)BASE.PRODUCT_TYPE.PT_CASH].gameObject.SetActive(bState);
                m_Bar[(int)BASE.PRODUCT_TYPE.PT_GOLD].gameObject.SetActive(!bState);
                m_ObjCoinEx.SetActive(true);
            }
            else
            {
                m_Panel[(int)BASE.PRODUCT_TYPE.PT_GOLD].gameObject.SetActive(bState);
                m_Panel[(int)BASE.PRODUCT_TYPE.PT_CASH].gameObject.SetActive(!bState);
                m_Bar[(int)BASE.PRODUCT_TYPE.PT_GOLD].gameObject.SetActive(bState);
                m_Bar[(int)BASE.PRODUCT_TYPE.PT_CASH].gameObject.SetActive(!bState);
                m_ObjCoinEx.SetActive(false);
            }
            StartCoroutine("SetCashList");
        }
    }

    public void ShowGold(bool bState)
    {
        if (bState)
        {
            m_Panel[(int)BASE.PRODUCT_TYPE.PT_CASH].gameObject.SetActive(!bState);
            m_Panel[(int)BASE.PRODUCT_TYPE.PT_GOLD].gameObject.SetActive(bState);
            m_Bar[(int)BASE.PRODUCT_TYPE.PT_CASH].gameObject.SetActive(!bState);
            m_Bar[(int)BASE.PRODUCT_TYPE.PT_GOLD].gameObject.SetActive(bState);
            StartCoroutine("SetGoldList");
            m_ObjCoinEx.SetActive(false);
        }
    }

    /// <summary>
    /// If the cash tab is already checked, the list is rebuilt here; either way the tab ends up
    /// checked. When it was not checked, this method itself only changes the checkbox.
    /// </summary>
    public void ShowCash()
    {
        if(m_TabBtn[(int)BASE.PRODUCT_TYPE.PT_CASH].isChecked)
        {
            ShowCash(true);
        }
        m_TabBtn[(int)BASE.PRODUCT_TYPE.PT_CASH].isChecked = true;
    }

    /// <summary>
    /// Same pattern as ShowCash, for the gold tab.
    /// </summary>
    public void ShowGold()
    {
        if(m_TabBtn[(int)BASE.PRODUCT_TYPE.PT_GOLD].isChecked)
        {
            ShowGold(true);
        }
        m_TabBtn[(int)BASE.PRODUCT_TYPE.PT_GOLD].isChecked = true;
    }

    /// <summary>
    /// Fills the coupon popup labels and m_CoinText from TableManager's string table, blanks the
    /// fifth coupon label and starts loading the cash banner into m_BannerObj.
    /// </summary>
    public void Awake()
    {
        m_CouponText1.text = TableManager.instance.GetString(301);
        m_CouponText2.text = TableManager.instance.GetString(302);
        m_CouponText3.text = TableManager.instance.GetString(303);

        m_CouponText4.text = TableManager.instance.GetString(305);

        m_CoinText.text = TableManager.instance.GetString(441);

        m_CouponText5.text = string.Empty;

        StartCoroutine(TableManager.instance.SetBannerLoad("CashBanner", m_BannerObj));
    }


    /// <summary>
    /// Opens the coupon popup with all four code inputs emptied, so a previous entry never carries
    /// over.
    /// </summary>
    public void BtnCouponSign()
    {
        m_CouponPopUp.SetActive(true);
        m_Unt1.text = string.Empty;
        m_Unt2.text = string.Empty;
        m_Unt3.text = string.Empty;
        m_Unt4.text = string.Empty;
    }

    public void CancelPayBtn()
    {
        MyInfoMgr.instance.m_bLoading = false;
    }

    /// <summary>
    /// Joins the four inputs and upper-cases the result, then accepts only exactly 16 characters
    /// that are each A–Z or 0–9. For example, abcd, 1234, efgh and 5678 become ABCD1234EFGH5678,
    /// which passes and is sent to RequestCoupon.
    /// </summary>
    public void StrBtn()
    {
        m_Str = string.Format("{0}{1}{2}{3}",m_Unt1.text, m_Unt2.text, m_Unt3.text, m_Unt4.text);
        m_Str = m_Str.ToUpper();

        for (int i = 0; i < m_Str.Length; i++)
        {
            // Length is checked inside the loop, so a wrong length fails on the first character.
            // An empty string skips the loop, leaves m_bState at the false it was last reset to,
            // and reaches the error message below.
            if (m_Str.Length != 16 || m_Str.Length == 0)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 720);
                m_bState = false;
                break;
            }

            if (m_Str[i] >= 'A' &&
                m_Str[i] <= 'Z')
            {
                m_bState = true;
            }

            else if (m_Str[i] >= 'a' &&
              m_Str[i] <= 'z')
            {
                m_bState = true;
            }

            else if (m_Str[i] >= '0' &&
              m_Str[i] <= '9')
            {
                m_bState = true;
            }

            else
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 720);
                m_bState = false;
                break;
            }
        }

        // The popup closes before the request and reopens only when RequestCoupon returns false.
        m_CouponPopUp.SetActive(false);

        if (m_bState)
        {
            if (SendPacket.instance.RequestCoupon(m_Str))
            {
            }
            else
            {
                m_CouponPopUp.SetActive(true);
            }
        }
        else
        {
            MessageBox.CallMessageBox(MessageBoxType.OK, 720);
        }
        // Whatever the outcome, the state, the code string and all inputs are cleared.
        m_bState = false;

        m_Str = string.Empty;
        m_Unt1.text = string.Empty;
        m_Unt2.text = string.Empty;
        m_Unt3.text = string.Empty;
        m_Unt4.text = string.Empty;

    }

    public void CouponClose()
    {
        m_CouponPopUp.SetActive(false);
    }

    /// <summary>
    /// Destroys the previous items, then waits one frame because Unity removes destroyed objects
    /// only at the end of the frame, so the grid repositions after they are gone. If the prefab
    /// fails to load, the list stays empty but the panel and grid are still reset.
    /// </summary>
    public IEnumerator SetGoldList()
    {
        foreach (GameObject Obj in m_UIList)
        {
            DestroyObject(Obj);
        }
        m_UIList.Clear();

        yield return null;

        Object objListItemUI = Resources.Load("UI/CoinListItemUI");

        if (objListItemUI != null)
        {
            foreach (System.Collections.Generic.KeyValuePair<int, PointTable> Data in TableManager.instance.m_GoldTable.m_PointTable)
            {
                GameObject ObjItem = Instantiate(objListItemUI) as GameObject;

                // Reparenting keeps the world transform, so local position, scale and rotation are
                // reset to fit the grid.
                ObjItem.transform.parent = m_Grid[0].transform;
                ObjItem.transform.localPosition = Vector3.zero;
                ObjItem.transform.localScale = Vector3.one;
                ObjItem.transform.localRotation = Quaternion.identity;

                ObjItem.GetComponent<SetCoinUI>().SetGold(Data.Value.m_iIndex);
                m_UIList.Add(ObjItem);
            }
        }

        // Uses literal index 0 here rather than the product type enum.
        m_Panel[0].ResetPosition();
        m_Grid[0].Reposition();


        yield break;
    }

    /// <summary>
    /// Built the same way as SetGoldList, but from the cash table.
    /// </summary>
    public IEnumerator SetCashList()
    {
        foreach (GameObject Obj in m_UIList)
        {
            DestroyObject(Obj);
        }
        m_UIList.Clear();

        yield return null;

        Object objListItemUI = Resources.Load("UI/CoinListItemUI");

        if (objListItemUI != null)
        {
            foreach (System.Collections.Generic.KeyValuePair<int, CashTable> Data in TableManager.instance.m_CashTable.m_CashTable)
            {
                // When EventProduct is set, products with purchase type 1 are left out entirely.
                if (MyInfoMgr.instance.EventProduct && Data.Value.m_iPurchaseType == 1)
                {
                    continue;
                }

                GameObject ObjItem = Instantiate(objListItemUI) as GameObject;

                // Under MonthPay, items go to grid 0, whose panel ShowCash makes visible in that
                // mode.
                if (!MyInfoMgr.instance.MonthPay)
                {
                    ObjItem.transform.parent = m_Grid[1].transform;
                }
                else
                {
                    ObjItem.transform.parent = m_Grid[0].transform;
                }

                ObjItem.transform.localPosition = Vector3.zero;
                ObjItem.transform.localScale = Vector3.one;
                ObjItem.transform.localRotation = Quaternion.identity;


                // Purchase type 1 always passes true; other products pass true only when MonthPay
                // is not set.
                if(Data.Value.m_iPurchaseType == 1)
                {
                    ObjItem.GetComponent<SetCoinUI>().SetCash(Data.Value.m_iIndex, true);
                }
                else
                {
                    ObjItem.GetComponent<SetCoinUI>().SetCash(Data.Value.m_iIndex, !MyInfoMgr.instance.MonthPay);
                }
                

                m_UIList.Add(ObjItem);
            }
        }


        // Resets the same panel and grid the items were parented to.
        if (!MyInfoMgr.instance.MonthPay)
        {
            m_Panel[1].ResetPosition();
            m_Grid[1].Reposition();
        }
        else
        {
            m_Panel[0].ResetPosition();
            m_Grid[0].Reposition();
        }

        yield break;
    }

    public void BtnFreeGem()
    {
        TnkManager.instance.OpenFreeGemList();
    }

    public GameObject[] m_BannerObj = new GameObject[2];
    public GameObject m_ObjCoinEx;
    public UILabel m_CoinText;
}
