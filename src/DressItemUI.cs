/*
 * Drives one dress row in a list, showing either the owned state (reinforce level, filled option
 * slots, next upgrade price) or the shop state (point or cash price, event badge, lock condition).
 * The row also handles select, equip, buy and upgrade clicks. SetCharItemUI reads the DressTable
 * row plus the player's owned entry in MyInfoMgr and redraws every widget. Clicks mark the row as
 * RoomMgr.instance.m_DressObj, send requests through SendPacket, and open message boxes whose
 * confirm callbacks are named methods such as DressLevelUp, BuyCashDress, BuyGoldDress,
 * ShowGoldShop or ShowCashShop. SetCharItemUI must run once before any click handler, because
 * those handlers read m_Info, and BuyBtn also reads m_fCost and m_PriceText.
 */
using System.Collections;
using UnityEngine;

public class DressItemUI : MonoBehaviour
{
    public UILabel      m_LevelText;
    public UILabel      m_PriceText;
    public UILabel      m_ItemNAmeText;
    public UILabel      m_FullUpText;
    public UILabel      m_LimitLevelText;
    public UISprite     m_SelectImage;
    public UISprite     m_BgImage;
    public UISprite     m_CashImage;
    public UISprite     m_StateImage;
	/// <summary>
	/// Table row currently shown; it stays null until the first SetCharItemUI, which uses that null
	/// to detect the first fill.
	/// </summary>
	public	DressTable	m_Info;
	public UITexture	m_Chimage;
    public GameObject   m_Btn;
    /// <summary>
    /// Set false in the owned branch of SetCharItemUI and true in both shop sub-branches; ReSelect
    /// reads it to decide whether to keep the lock backdrop or hide the highlight.
    /// </summary>
    private bool        m_bLock;
    public  GameObject  m_EventObj;
    public  UILabel     m_EventText;
	public	UISprite	m_EventImage;

    public  UILabel     m_SalePriceText;
    public  UILabel     m_SaleBarText;

    /// <summary>
    /// Prefab spawned by DressSpecialOption and cast to GameObject, so it must be a GameObject
    /// asset.
    /// </summary>
    public UnityEngine.Object m_Border_effect = null;

    public TweenScale m_LevelUpFxScale = null;
    public UISprite m_LevelUpFxImage = null;

    public GameObject m_OptionBg = null;
    public GameObject m_OptionText = null;

    public TweenScale m_SetOptionFxScale = null;
    /// <summary>
    /// Slots 0 and 1 hold base options, slot 2 holds any option past m_iOptionCount, and slot 3
    /// shows a combined entry when the options share one m_iChakey.
    /// </summary>
    public GameObject[] m_OptionBtn = new GameObject[4];
    public UISprite[] m_OptionBgImage = new UISprite[4];
    public UISprite[] m_OptionChImage = new UISprite[4];
    public UILabel[] m_OptionLabe = new UILabel[4];

    public GameObject m_RankIcon = null;

    /// <summary>
    /// Original local positions of the four option buttons, captured on the first fill before
    /// anything is moved; slot 3 is later placed at one of them.
    /// </summary>
    Vector3[] m_OptionPosition = new Vector3[4];
    /// <summary>
    /// Combined step value from the previous redraw; a change in it triggers the set-option tween.
    /// </summary>
    int m_iSetOption = 0;

    /// <summary>
    /// Next upgrade cost after any guild discount, written by SetCharItemUI and compared against
    /// the player's Point in BuyBtn.
    /// </summary>
    float   m_fCost = 0f;

    /// <summary>
    /// Opens the option popup for slot 0 of this item; ignored during network play.
    /// </summary>
    void DressOptionBtn1()
    {
        if (MyInfoMgr.instance.IsNetworkPlay())
            return;
        
        RoomMgr.instance.DressNewPopup(m_Info.m_iIndex, 0, false);
    }

    /// <summary>
    /// Opens slot 1 when the owned entry already has at least one option, otherwise slot 0. It
    /// indexes DressItemList directly, so the item must be owned; option clicks are only enabled in
    /// the owned branch of SetCharItemUI.
    /// </summary>
    void DressOptionBtn2()
    {
        if (MyInfoMgr.instance.IsNetworkPlay())
            return;

        if (MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList.Count > 0)
        {
            RoomMgr.instance.DressNewPopup(m_Info.m_iIndex, 1, false);
        }
        else
            RoomMgr.instance.DressNewPopup(m_Info.m_iIndex, 0, false);
    }

    /// <summary>
    /// Opens the popup for the slot after the base options, with the flag set to true; blocked
    /// during network play or while a load is pending.
    /// </summary>
    void DressSpecialOptionBtn1()
    {
        if (MyInfoMgr.instance.IsNetworkPlay() ||
            MyInfoMgr.instance.m_bLoading)
            return;

        RoomMgr.instance.DressNewPopup(m_Info.m_iIndex, m_Info.m_iOptionCount, true);
    }

    public void DressSpecialOptionFx()
    {
        StartCoroutine(DressSpecialOption());
    }

    /// <summary>
    /// Spawns the border effect on top of the background sprite, waits one second, shows message
    /// 738, then clears the loading flag and redraws the row with the new option.
    /// </summary>
    IEnumerator DressSpecialOption()
    {
        GameObject Fx = Instantiate(m_Border_effect) as GameObject;
        Fx.transform.parent = m_BgImage.transform.parent;
        Fx.transform.localPosition = m_BgImage.transform.localPosition;
        Fx.transform.localScale = Vector3.one;

        yield return new WaitForSeconds(1.0f);

        MessageBox.CallMessageBoxE(738, string.Empty, 1.0f, false, false);
        // Clearing the flag here lets BuyBtn and DressSpecialOptionBtn1 respond again, since both
        // return early while it is set.
        MyInfoMgr.instance.m_bLoading = false;

        ReSetInfo();
    }

    public void DressSetOptionFx()
    {
        
    }

    /// <summary>
    /// Waits a frame, then tries to load the icon into this row's material, using GetChImage for
    /// type 1 and GetChImageSub for other types. On failure it restarts itself, so it retries once
    /// per frame until a load succeeds, and only then shows the texture.
    /// </summary>
    IEnumerator SetDressImage()
    {
        yield return null;

        bool bLoadImage = false;
        if (m_Info.m_iDressType == 1)
        {
            bLoadImage = TableManager.instance.GetChImage(m_Chimage.material, m_Info.m_strIcon);
        }
        else
        {
            bLoadImage = TableManager.instance.GetChImageSub(m_Chimage.material, m_Info.m_strIcon);
        }

        if(bLoadImage == false)
        {
            StartCoroutine(SetDressImage());
        }
        else
        {
            m_Chimage.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Redraws the whole row from Data. Items the player owns get option slots, reinforce level and
    /// upgrade cost; other items get disabled slots, a purchase price and the unlock check. Called
    /// again through ReSetInfo and SetLevelText after changes.
    /// </summary>
    public void SetCharItemUI(DressTable Data)
    {
        // Captured only on the first fill, so later calls never overwrite the original layout
        // positions with already-moved ones.
        if (m_Info == null)
        {
            for (int i = 0; i < 4; ++i)
            {
                m_OptionPosition[i] = m_OptionBtn[i].transform.localPosition;
            }
        }

        // True on a refresh of an already-filled row. A refresh plays the set-option tween, while
        // a first fill only disables it.
        bool bMain_Playing = m_Info == null ? false : true;

        m_Info = Data;
        m_ItemNAmeText.text = Data.m_strName;

        m_Chimage.gameObject.SetActive(false);
        // The material is created once per row and kept, so each row's icon loads into its own
        // copy rather than a shared asset.
        if (m_Chimage.material == null)
        {
            Material material = Instantiate(Resources.Load("UI/DressImage")) as Material;            
            m_Chimage.material = material;
        }
        StartCoroutine(SetDressImage());

        // A rank icon value of "0" means no badge; any other value is used as the sprite name.
        if ("0" == m_Info.m_strRankIcon)
        {
            m_RankIcon.SetActive(false);
        }
        else
        {
            UISprite sprRank = m_RankIcon.GetComponent<UISprite>();
            if (null != sprRank)
            {
                sprRank.spriteName = m_Info.m_strRankIcon;
                sprRank.MakePixelPerfect();
            }

            m_RankIcon.SetActive(true);
        }

        if (MyInfoMgr.instance.DressItemList.ContainsKey(m_Info.m_iIndex))
        {
            /// 이벤트 버튼 비활성화
            m_SalePriceText.gameObject.SetActive(false);
            m_SaleBarText.gameObject.SetActive(false);
            m_EventObj.SetActive(false);

            // Shows the base slots as empty, clickable buttons; the loop below fills the ones the
            // player actually has. m_iOptionCount must not exceed the option arrays' length.
            for (int i = 0; i < m_Info.m_iOptionCount; ++i)
            {
                m_OptionBtn[i].SetActive(true);
                m_OptionBgImage[i].spriteName = "btn_costume_option_list01_normal";
                m_OptionBgImage[i].GetComponent<UIButtonMessage>().enabled = true;
                m_OptionChImage[i].gameObject.SetActive(false);
            }

            // With a single base option, slot 2 is moved onto slot 1's position so the extra
            // option sits directly below the first.
            if (m_Info.m_iOptionCount == 1)
            {
                m_OptionBtn[2].transform.localPosition = m_OptionBtn[1].transform.localPosition;
            }

            // Per-slot m_iChakey and step value for slots 0 to 2, used by the set check below; -1
            // marks a slot that is empty or holds a non-type-1 option.
            int[] nOption = new int[3];
            int[] nStep = new int[3];

            for (int i = 0; i < 3; ++i)
            {
                nOption[i] = -1;
            }

            m_bLock = false;

            // DOP1 ends up holding the last type-1 option row read in the loop; the combined label
            // for slot 3 uses it.
            DressOptionTable DOP1 = null;
            SubDressOptionTable SOP1 = null;
                        
            // Options at positions below m_iOptionCount go to slot i; any beyond that go to slot
            // 2. A stored step n reads the table's m_iStep[n - 1], so step 2 shows m_iStep[1].
            for (int i = 0; i < MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList.Count; ++i)
            {
                if (m_Info.m_iOptionCount <= i)
                {
                    m_OptionBtn[2].SetActive(true);
                    // A stored step of 0 in the extra slot means the socket exists but has no
                    // option yet, so it is drawn empty.
                    if (MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep == 0)
                    {
                        m_OptionBgImage[2].spriteName = "btn_costume_option_list01_normal";
                        m_OptionChImage[2].gameObject.SetActive(false);
                        m_OptionLabe[2].text = string.Empty;
                    }
                    else
                    {
                        if (m_Info.m_iDressType == 1)
                        {
                            DOP1 = TableManager.instance.m_DressOptionTable.m_DressOptionTable[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_Option];
                            m_OptionChImage[2].gameObject.SetActive(true);
                            m_OptionBgImage[2].spriteName = "btn_costume_option_list_normal";
                            m_OptionChImage[2].spriteName = "btn_coutume_char" + DOP1.m_iChakey.ToString();
                            m_OptionChImage[2].MakePixelPerfect();
                            m_OptionLabe[2].text = DOP1.m_strContents + " " + DOP1.m_iStep[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep - 1].ToString() + DOP1.m_strLabel;

                            nOption[2] = DOP1.m_iChakey;
                            nStep[2] = DOP1.m_iStep[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep - 1];
                        }
                        else
                        {
                            SOP1 = TableManager.instance.m_SubDressOptionTable.m_SubDressOptionTable[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_Option];
                            m_OptionChImage[2].gameObject.SetActive(true);
                            m_OptionBgImage[2].spriteName = "btn_costume_option_list_normal";
                            m_OptionChImage[2].spriteName = SOP1.m_strIcon;
                            m_OptionChImage[2].MakePixelPerfect();
                            m_OptionLabe[2].text = SOP1.m_strContents + " " + SOP1.m_iStep[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep - 1].ToString() + SOP1.m_strLabel;
                        }
                    }
                }
                else
                {
                    if (m_Info.m_iDressType == 1)
                    {
                        DOP1 = TableManager.instance.m_DressOptionTable.m_DressOptionTable[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_Option];
                        m_OptionChImage[i].gameObject.SetActive(true);
                        m_OptionBgImage[i].spriteName = "btn_costume_option_list_normal";
                        m_OptionChImage[i].spriteName = "btn_coutume_char" + DOP1.m_iChakey.ToString();
                        m_OptionChImage[i].MakePixelPerfect();
                        m_OptionLabe[i].text = DOP1.m_strContents + " " + DOP1.m_iStep[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep - 1].ToString() + DOP1.m_strLabel;

                        nOption[i] = DOP1.m_iChakey;
                        nStep[i] = DOP1.m_iStep[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep - 1];
                    }
                    else
                    {
                        SOP1 = TableManager.instance.m_SubDressOptionTable.m_SubDressOptionTable[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_Option];
                        m_OptionChImage[i].gameObject.SetActive(true);
                        m_OptionBgImage[i].spriteName = "btn_costume_option_list_normal";
                        m_OptionChImage[i].spriteName = SOP1.m_strIcon;
                        m_OptionChImage[i].MakePixelPerfect();
                        m_OptionLabe[i].text = SOP1.m_strContents + " " + SOP1.m_iStep[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList[i].m_iStep - 1].ToString() + SOP1.m_strLabel;
                    }
                }
            }

            // Runs only when slot 0 holds a type-1 option. It counts slots 1 and 2 sharing slot
            // 0's m_iChakey and sums their step values. For example, keys {4, 4, -1} with values
            // {10, 20, 0} give iCount 2 and iStep 30.
            if (nOption[0] > -1)
            {
                int iCount = 1;
                int iStep = nStep[0];
                for (int i = 1; i < 3; ++i)
                {
		            if (nOption[i] == nOption[0])
		            {
			            iStep += nStep[i];

			            iCount++;
		            }
                }

                DressTable DT = TableManager.instance.m_DressTable.m_DressTable[m_Info.m_iIndex];
                // The combined entry appears only when the number of matching slots reaches the
                // table's base plus special option count; with 2 base and 1 special, all three
                // slots must match.
                if (iCount < DT.m_iOptionCount + DT.m_iSpecialOptionCount)
                {
                    m_OptionBtn[3].SetActive(false);
                }
                else
                {
                    // With fewer than three matches, slot 3 moves to the first unused slot's
                    // original position; iCount 2 places it where slot 2 started.
                    if (iCount < 3)
                    {
                        m_OptionBtn[3].transform.localPosition = m_OptionPosition[iCount];
                    }

                    m_OptionBtn[3].SetActive(true);

                    m_OptionChImage[3].spriteName = "btn_coutume_char" + nOption[0].ToString();
                    m_OptionChImage[3].MakePixelPerfect();

                    if (DOP1 != null)
                    {
                        // Integer division by 3 regardless of iCount, so values 10 + 20 + 31 = 61
                        // give 20.
                        int iOptionStep = iStep / 3;

                        m_OptionLabe[3].text = DOP1.m_strContents + " " + iOptionStep.ToString() + DOP1.m_strLabel;

                        // Only a change in the combined value triggers the effect. The tween is
                        // started a frame later by StartSetOption, or switched off on a first
                        // fill.
                        if (m_iSetOption != iOptionStep)
                        {
                            if (bMain_Playing)
                            {
                                StartCoroutine("StartSetOption");
                            }
                            else
                            {
                                if (null != m_SetOptionFxScale)
                                {
                                    m_SetOptionFxScale.enabled = false;
                                }
                            }
                        }

                        m_iSetOption = iOptionStep;
                    }
                }
            }

            // At max level the price text is emptied. BuyBtn treats that empty text as the signal
            // to do nothing.
            if (MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_byReinforceLv == m_Info.m_iMaxUpgrade)
            {
                m_LevelText.text = MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_byReinforceLv.ToString();
                m_PriceText.text = string.Empty;
                m_StateImage.gameObject.SetActive(true);
                m_StateImage.spriteName = "level_costume_bg";
                m_StateImage.MakePixelPerfect();
                m_BgImage.spriteName = "ff_main_fight_costume_shop_select_levelup";
                m_FullUpText.text = TableManager.instance.GetString(33);
                if (null != m_Btn)
                {
                    m_Btn.SetActive(false);
                }
                m_CashImage.gameObject.SetActive(false);
            }
            else
            {
                m_LevelText.text = MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_byReinforceLv.ToString();

                m_StateImage.gameObject.SetActive(true);
                m_StateImage.spriteName = "level_costume_bg";
                m_StateImage.MakePixelPerfect();
                m_BgImage.spriteName = "ff_main_fight_costume_shop_select_border_buy";
                m_BgImage.MakePixelPerfect();
                m_CashImage.gameObject.SetActive(true);
                m_CashImage.spriteName = "Shop_pt01";
                if(m_Info.m_iDressType == 1)
                {
                    // The cost comes from the upgrade table row for the next level (current + 1).
                    // A guild discount applies only with guild info, a positive guild key, guild
                    // membership and a guild table row for the guild's level. Example: cost 1000
                    // with a discount of 10 gives 1000 - 100 = 900.
                    m_fCost = TableManager.instance.m_DressUpgreadeTable.m_DressUpgreadeTable[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_byReinforceLv + 1].m_iCost;
                    if (MyInfoMgr.instance.m_GuildInfo != null && (0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true))
                    {
                        GuildTable GT = TableManager.instance.m_GuildTable.m_GuildTable[MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
                        m_fCost = m_fCost - (m_fCost * (GT.m_iDressEnchantCD / 100.0f));
                    }
                    // The cast truncates, so 899.5 shows as 899. The format adds group separators,
                    // so 12345 shows as "12,345", and the trailing 0 makes zero show as "0".
                    m_PriceText.text = string.Format("{0:#,###,###0}", (int)m_fCost);
                }
                else
                {
                    // Same calculation as type 1, but it uses the sub-dress upgrade table and the
                    // sub-dress discount field.
                    m_fCost = TableManager.instance.m_SubDressUpgradeTable.m_SubDressUpgradeTable[MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_byReinforceLv + 1].m_iCost;
                    if (MyInfoMgr.instance.m_GuildInfo != null && (0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true))
                    {
                        GuildTable GT = TableManager.instance.m_GuildTable.m_GuildTable[MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
                        m_fCost = m_fCost - (m_fCost * (GT.m_iSubDressEnchantCD / 100.0f));
                    }
                    m_PriceText.text = string.Format("{0:#,###,###0}", (int)m_fCost);
                }
                if(null != m_Btn)
                {
                    m_Btn.SetActive(true);
                    m_Btn.GetComponent<UISprite>().spriteName = "btn_costume_levelup_normal";
                    m_Btn.GetComponent<UISprite>().MakePixelPerfect();
                }
            }
            m_LimitLevelText.text = string.Empty;

            m_SelectImage.gameObject.SetActive(false);
            // The equipped record key for the current character, taken from the field that matches
            // this item's type.
            short Checkitem;
            if (m_Info.m_iDressType == 1)
                Checkitem = MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey;
            else
                Checkitem = MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2;

            // When nothing is selected yet and this row is the equipped item, the row selects
            // itself through OnClick. A row that is already the selection only redraws its
            // highlight.
            if (RoomMgr.instance.m_DressObj == null && Checkitem == m_Info.m_iIndex)
            {
                OnClick();
            }
            else if (RoomMgr.instance.m_DressObj == gameObject)
            {
                m_SelectImage.gameObject.SetActive(true);
                m_SelectImage.spriteName = "ff_main_fight_costume_shop_select_border";
            }


            // Offline type-2 items show reinforce level × 3 as a percentage substituted for "%d";
            // level 4 shows "12%".
            if (MyInfoMgr.instance.IsNetworkPlay() == false &&
                m_Info.m_iDressType == 2)
            {
                if (null != m_OptionBg)
                {
                    m_OptionBg.SetActive(true);
                }

                if (null != m_OptionText)
                {
                    m_OptionText.SetActive(true);
                    UILabel Label = m_OptionText.GetComponent<UILabel>();
                    int iPerche = MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_byReinforceLv * 3;
                    Label.text = TableManager.instance.GetString(94).Replace("%d", iPerche.ToString() + "%");
                }
            }
            else
            {
                if (null != m_OptionBg)
                {
                    m_OptionBg.SetActive(false);
                }

                if (null != m_OptionText)
                {
                    m_OptionText.SetActive(false);
                }
            }
        }
        else
        {
            // Unowned items show their base slots greyed out, with click messages disabled.
            for (int i = 0; i < m_Info.m_iOptionCount; ++i)
            {
                m_OptionBtn[i].SetActive(true);
                m_OptionBgImage[i].spriteName = "btn_costume_option_list01_disable";
                m_OptionBgImage[i].GetComponent<UIButtonMessage>().enabled = false;
                m_OptionChImage[i].gameObject.SetActive(false);
            }

	        // A point price takes precedence; the cash price and event badge are used only when
	        // m_iPoint is 0 or less.
	        if(m_Info.m_iPoint > 0)
	        {
		        m_CashImage.spriteName = "Shop_pt01";
                m_PriceText.text = string.Format("{0:#,###,###0}", m_Info.m_iPoint);

                /// 이벤트 버튼 비활성화
                m_EventObj.SetActive(false);
	        }
	        else if(m_Info.m_iCash > 0)
	        {
                // The bar text gets one underscore per character of the original price, so "1500"
                // yields "____".
                if (m_Info.m_iOriginalMedal > 0)
                {
                    m_SalePriceText.text = m_Info.m_iOriginalMedal.ToString();
                    m_SaleBarText.text = string.Empty;
                    for (int i = 0; i < m_SalePriceText.text.Length; ++i)
                    {
                        m_SaleBarText.text += "_";
                    }
                }

                m_CashImage.spriteName = "icon_cash";
                m_PriceText.text = string.Format("{0:#,###,###0}", m_Info.m_iCash);

                /// 이벤트 버튼
                if (m_Info.m_iIconVer == 0)
                {
                    m_EventObj.SetActive(false);
                }
                else
                {
                    m_EventObj.SetActive(true);
                    // Values above 1000 are shifted down and shown with the badge sprite, so 1005
                    // reads message 5. Other values are used as the message id directly, with the
                    // badge image hidden.
                    if(m_Info.m_iIconVer > 1000)
                    {
                        m_EventText.text = TableManager.instance.GetMessage(m_Info.m_iIconVer - 1000);
                        m_EventImage.spriteName = "new_badge";
                    }
                    else
                    {
                        m_EventText.text = TableManager.instance.GetMessage(m_Info.m_iIconVer);
                        m_EventImage.gameObject.SetActive(false);
                    }                    
                }
	        }

	        m_FullUpText.text = string.Empty;
	        m_LevelText.text = string.Empty;
	
	        m_BgImage.spriteName = "ff_main_fight_costume_shop_select_border_buy";
            m_BgImage.MakePixelPerfect();
	        m_SelectImage.gameObject.SetActive(true);
	        m_SelectImage.spriteName = "ff_main_fight_character_lock_back";
	        // The item is unlocked when it has no prerequisite (m_iCondition 0), or when the
	        // player owns the prerequisite, or that prerequisite's m_iChangeDress, at
	        // m_iConditionGrade or higher. A nonzero m_iCondition must exist as a key in the dress
	        // table.
	        if(m_Info.m_iCondition == 0 || (MyInfoMgr.instance.DressItemList.ContainsKey(m_Info.m_iCondition) 
                && MyInfoMgr.instance.DressItemList[m_Info.m_iCondition].m_byReinforceLv >= m_Info.m_iConditionGrade) ||
                (MyInfoMgr.instance.DressItemList.ContainsKey(TableManager.instance.m_DressTable.m_DressTable[m_Info.m_iCondition].m_iChangeDress) 
                && MyInfoMgr.instance.DressItemList[TableManager.instance.m_DressTable.m_DressTable[m_Info.m_iCondition].m_iChangeDress].m_byReinforceLv >= m_Info.m_iConditionGrade))
	        {
		        m_CashImage.gameObject.SetActive(true);
		        m_StateImage.gameObject.SetActive(false);
                if (null != m_Btn)
                {
                    m_Btn.SetActive(true);
                    m_Btn.GetComponent<UISprite>().spriteName = "btn_costume_buy_normal";
                    m_Btn.GetComponent<UISprite>().MakePixelPerfect();
                }
		        m_LimitLevelText.text = string.Empty;
		        // Set on the unlocked path too, so ReSelect keeps the lock backdrop for every
		        // unowned row.
		        m_bLock = true;
	        }
	        else
	        {
		        m_StateImage.gameObject.SetActive(true);
		        m_StateImage.spriteName = "custume_lock_icon";
                m_StateImage.MakePixelPerfect();

                // Built from string 110, then the required grade, then string 111.
                m_LimitLevelText.text = TableManager.instance.GetString(110) + m_Info.m_iConditionGrade.ToString() + TableManager.instance.GetString(111);
		        m_bLock = true;
                if(null != m_Btn)
                {
                    m_Btn.SetActive(false);
                }
	        }

            if (null != m_OptionBg)
            {
                m_OptionBg.SetActive(false);
            }

            if (null != m_OptionText)
            {
                m_OptionText.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Enables the set-option tween one frame after it is started.
    /// </summary>
    IEnumerator StartSetOption()
    {
        yield return null;

        if (null != m_SetOptionFxScale)
        {
            m_SetOptionFxScale.enabled = true;
        }
    }

    /// <summary>
    /// Called on the previously selected row when another row is chosen. Unowned rows return to the
    /// lock backdrop; owned rows hide the highlight.
    /// </summary>
    public void ReSelect()
    {
	    if(m_bLock)
	    {
		    m_SelectImage.spriteName = "ff_main_fight_character_lock_back";
	    }
	    else
	    {
		    m_SelectImage.gameObject.SetActive(false);
	    }
    }

    /// <summary>
    /// Clears the lock and redraws. SetCharItemUI sets m_bLock itself on every path.
    /// </summary>
    public void SetLevelText()
    {
	    m_bLock = false;
	    SetCharItemUI(m_Info);
    }

    /// <summary>
    /// Selects this row. If owned, it sends an equip request and shows the select button; otherwise
    /// it hides that button. In both cases it calls RoomMgr.EquipItem, and the button is toggled
    /// only while m_bDressType is false.
    /// </summary>
    public  void    OptionBtnSelectItem()
    {
        if (RoomMgr.instance.m_bLoading)
            return;

        SelectItem();

        if (MyInfoMgr.instance.DressItemList.ContainsKey(m_Info.m_iIndex))
        { 
		    SendPacket.instance.RequestEquipItem((short)m_Info.m_iIndex, true);

		    if(false == MyInfoMgr.instance.m_bDressType)
		    {
			    RoomMgr.instance.m_SelectBtn.SetActive(true);
		    }
		    RoomMgr.instance.EquipItem((short)m_Info.m_iIndex);
	    }
	    else
	    {
		    if(false == MyInfoMgr.instance.m_bDressType)
		    {
			    RoomMgr.instance.m_SelectBtn.SetActive(false);
		    }
		    RoomMgr.instance.EquipItem((short)m_Info.m_iIndex);
	    }

        // Offline only: shows the item description and refreshes the special-socket controls for
        // this item.
        if (MyInfoMgr.instance.IsNetworkPlay() == false)
        {
            RoomMgr.instance.m_DressText.text = m_Info.m_strContents;
            SetSpecialBtn();
        }
    }

    /// <summary>
    /// A second click on the selected row sends an unequip request, but only for an owned type-2
    /// item; for other items it does nothing. A click on any other row selects it.
    /// </summary>
    public void OnClick()
    {
        if (RoomMgr.instance.m_bLoading)
            return;

	    if(RoomMgr.instance.m_DressObj != null && RoomMgr.instance.m_DressObj == gameObject)
	    {
		    DressTable DT = TableManager.instance.m_DressTable.m_DressTable[m_Info.m_iIndex];
		    if(MyInfoMgr.instance.DressItemList.ContainsKey(m_Info.m_iIndex) && DT.m_iDressType == 2)
		    {
			    SendPacket.instance.RequestEquipItem((short)m_Info.m_iIndex, false);
		    }
	    }
	    else
	    {
            OptionBtnSelectItem();
	    }
    }

	/// <summary>
	/// Sets the special-socket controls from the owned option count. With m_iOptionCount 2: unowned
	/// or 1 option shows the disabled image and cost, exactly 2 shows the active button and cost,
	/// and 3 hides everything. An item with no special sockets hides all three controls.
	/// </summary>
	public	void	SetSpecialBtn()
	{
		if(0 == m_Info.m_iSpecialOptionCount)
		{
			RoomMgr.instance.m_AddSpecialBtn.SetActive(false);
			RoomMgr.instance.m_AddSpecialDisableImage.SetActive(false);
			RoomMgr.instance.m_AddSpecialCash.SetActive(false);
		}
		else if(!MyInfoMgr.instance.DressItemList.ContainsKey(m_Info.m_iIndex) || MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList.Count < m_Info.m_iOptionCount)
		{
			RoomMgr.instance.m_AddSpecialBtn.SetActive(false);
			RoomMgr.instance.m_AddSpecialDisableImage.SetActive(true);
            RoomMgr.instance.m_AddSpecialCash.SetActive(true);
            RoomMgr.instance.m_AddSpecialCashText.text = m_Info.m_iSpecialSocketCost.ToString();
        }
		else if(MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList.Count > m_Info.m_iOptionCount)
		{
			RoomMgr.instance.m_AddSpecialBtn.SetActive(false);
			RoomMgr.instance.m_AddSpecialDisableImage.SetActive(false);
            RoomMgr.instance.m_AddSpecialCash.SetActive(false);
        }
		else if(MyInfoMgr.instance.DressItemList[m_Info.m_iIndex].m_OptionList.Count == m_Info.m_iOptionCount)
		{
			RoomMgr.instance.m_AddSpecialBtn.SetActive(true);
			RoomMgr.instance.m_AddSpecialDisableImage.SetActive(false);
			RoomMgr.instance.m_AddSpecialCash.SetActive(true);
            RoomMgr.instance.m_AddSpecialCashText.text = m_Info.m_iSpecialSocketCost.ToString();
        }
	}

    /// <summary>
    /// The previous row must be reset before m_DressObj is overwritten; otherwise it would keep its
    /// highlight.
    /// </summary>
    private void SelectItem()
    {
        if (RoomMgr.instance.m_DressObj != null)
        {
            RoomMgr.instance.m_DressObj.GetComponent<DressItemUI>().ReSelect();
        }

        m_SelectImage.gameObject.SetActive(true);
        m_SelectImage.spriteName = "ff_main_fight_costume_shop_select_border";
        RoomMgr.instance.m_DressObj = gameObject;
    }

    /// <summary>
    /// For owned items it checks the upgrade cost against Point, selects and equips the row, then
    /// asks for confirmation that calls DressLevelUp. For unowned items it checks cash against
    /// Medal and points against Point, previews the item, then confirms through BuyCashDress or
    /// BuyGoldDress.
    /// </summary>
    public void BuyBtn()
    {
        if (MyInfoMgr.instance.m_bLoading)
            return;

        if (MyInfoMgr.instance.DressItemList.ContainsKey(m_Info.m_iIndex))
        {
            // An empty price text is the max-level marker written by SetCharItemUI.
            if (m_PriceText.text == string.Empty)
                return;

            DressTable DT = TableManager.instance.m_DressTable.m_DressTable[m_Info.m_iIndex];

            if (DT.m_iDressType == 1)
            {
                if ((int)m_fCost > MyInfoMgr.instance.Point)
                {
                    MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop");
                    NGUITools.PlaySound(Resources.Load("Sound/SoundUI_NoMoney") as AudioClip);
                    return;
                }
            }
            else
            {
                if ((int)m_fCost > MyInfoMgr.instance.Point)
                {
                    MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop");
                    NGUITools.PlaySound(Resources.Load("Sound/SoundUI_NoMoney") as AudioClip);
                    return;
                }
            }

            SelectItem();
            SendPacket.instance.RequestEquipItem((short)m_Info.m_iIndex, true);

            if (false == MyInfoMgr.instance.m_bDressType)
            {
                RoomMgr.instance.m_SelectBtn.SetActive(true);
            }

            if (DT.m_iDressType == 1)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 704, gameObject, "DressLevelUp", string.Empty, m_PriceText.text, string.Empty, "SoundUI_Buy");
            }
            else
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 739, gameObject, "DressLevelUp", string.Empty, m_PriceText.text, string.Empty, "SoundUI_Buy");
            }
        }
        else
        {
            // Cash is checked first. A failing check opens the matching shop prompt and plays the
            // no-money sound.
            if (m_Info.m_iCash > MyInfoMgr.instance.Medal)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 713, gameObject, "ShowCashShop");
                NGUITools.PlaySound(Resources.Load("Sound/SoundUI_NoMoney") as AudioClip);
                return;
            }
            else if (m_Info.m_iPoint > MyInfoMgr.instance.Point)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop");
                NGUITools.PlaySound(Resources.Load("Sound/SoundUI_NoMoney") as AudioClip);
                return;
            }

            SelectItem();

            if (false == MyInfoMgr.instance.m_bDressType)
            {
                RoomMgr.instance.m_SelectBtn.SetActive(false);
            }
            RoomMgr.instance.EquipItem((short)m_Info.m_iIndex);

            // A positive cash price routes the confirmation to the cash purchase; anything else
            // uses the gold purchase.
            if (m_Info.m_iCash > 0)
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 805, gameObject, "BuyCashDress", string.Empty, string.Empty, string.Empty, "SoundUI_Buy");
            }
            else
            {
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 805, gameObject, "BuyGoldDress", string.Empty, string.Empty, string.Empty, "SoundUI_Buy");
            }
        }

        if (MyInfoMgr.instance.IsNetworkPlay() == false)
        {
            RoomMgr.instance.m_DressText.text = m_Info.m_strContents;
            SetSpecialBtn();
        }
    }

	public	void	ShowCashShop()
	{
		RoomMgr.instance.m_CoinShop.gameObject.SetActive(true);
		RoomMgr.instance.m_CoinShop.ShowCash();
	}
	public	void	ShowGoldShop()
	{
		RoomMgr.instance.m_CoinShop.gameObject.SetActive(true);
		RoomMgr.instance.m_CoinShop.ShowGold();
	}

	/// <summary>
	/// Confirmation callback named in BuyBtn's message box; it sends the reinforce request for this
	/// item.
	/// </summary>
	public	void	DressLevelUp()
	{
        SendPacket.instance.RequestReinforceItem((short)m_Info.m_iIndex);
    }

	public void BuyCashDress()
	{
        StartCoroutine(SendBuyDress(true));
	}

    public void BuyGoldDress()
    {
        StartCoroutine(SendBuyDress(false));
    }
    
	/// <summary>
	/// Waits one frame, then requests one copy of the item; bType is true for a cash purchase and
	/// false for gold.
	/// </summary>
	IEnumerator SendBuyDress(bool bType)
	{
        yield return null;
	    SendPacket.instance.RequestAddItem((short)m_Info.m_iIndex, 1, bType);
    }

    /// <summary>
    /// Waits one frame and sends the reinforce request only when no load is pending.
    /// </summary>
    IEnumerator SendDressLevelUp()
	{
        yield return null;
	    if (MyInfoMgr.instance.m_bLoading)
	    {
	        yield break;
	    }

        SendPacket.instance.RequestReinforceItem((short)m_Info.m_iIndex);
    }

    /// <summary>
    /// Redraws with the current row; needs a prior SetCharItemUI so that m_Info is set.
    /// </summary>
    public void ReSetInfo()
    {
        SetCharItemUI(m_Info);
    }

    /// <summary>
    /// Stops any pending ImageOff so an earlier hide cannot cut off this effect. It then picks the
    /// success or failure sprite, and resets and replays the scale tween.
    /// </summary>
    public void LevelUpState(bool bState)
    {
        StopCoroutine("ImageOff");
        m_LevelUpFxScale.gameObject.SetActive(true);
        m_LevelUpFxScale.Reset();
        if(bState)
        {
            m_LevelUpFxImage.spriteName = "costume_levelup_text_s";
        }
        else
        {
            m_LevelUpFxImage.spriteName = "costume_levelup_text_f";
        }

        m_LevelUpFxImage.MakePixelPerfect();
        m_LevelUpFxScale.Play(true);
    }

    /// <summary>
    /// Started by name so that LevelUpState can stop it with the same string.
    /// </summary>
    public void LevelUpOff()
    {
        StartCoroutine("ImageOff");
    }

    IEnumerator ImageOff()
    {
        // The effect stays visible for half a second before it is hidden.
        yield return new WaitForSeconds(0.5f);
        m_LevelUpFxScale.gameObject.SetActive(false);
    }
}
