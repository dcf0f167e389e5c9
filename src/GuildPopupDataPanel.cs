/*
 * Runs a two-tab guild popup: a contribution ranking list and a member management list, each shown
 * 50 rows per page. SetTab resets paging, applies the viewer's rank permissions through InitTab
 * and rebuilds through OpenTab. Page buttons, the All/Season sub-tabs and search all destroy the
 * current rows with InitList and then start a coroutine that fills the grid one frame later. Built
 * rows are kept in m_UIList keyed by member nickname, and the selected member's database key in
 * m_lUserDBKey is what the member-level popup is opened with. Member data comes from the LobbyMgr
 * and MyInfoMgr singletons, and permissions and level thresholds come from TableManager tables.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Protocol; 

public class GuildPopupDataPanel : MonoBehaviour
{
    public UILabel m_TextTitleName = null;
    public UILabel m_TextRank = null;
    public UILabel m_TextRankValue = null;
    public UILabel m_TextLevel = null;
    public UILabel m_TextLevelValue = null;
    public UILabel m_TextExp = null;
    public UILabel m_TextExpGauge = null;
    public UIFilledSprite m_ImgBgExpGauge = null;
    public UIFilledSprite m_ImgExpGauge = null;
    public UILabel m_TextUserCount = null;
    public UILabel m_TextUserCountValue = null;
    public UILabel m_TextNoticeValue = null;
    public UILabel m_TextCoverValue = null;
    public GameObject m_Info = null;
    public GameObject m_List = null;
    /// <summary>
    /// One panel per eGuildDataTab value, indexed by m_iCurrTab. Each panel must carry a
    /// UIDraggablePanel and have a UIGrid among its children, or the list builders leave it empty.
    /// </summary>
    public GameObject[] m_ListPanel = new GameObject[(int)eGuildDataTab.eTab_Max];
    /// <summary>
    /// Rows currently in the grid, keyed by member nickname. Dictionary.Add throws on a repeated
    /// key, so one build must not add the same nickname twice. InitList destroys every entry and
    /// clears the map before each rebuild.
    /// </summary>
    private Dictionary<string, GameObject> m_UIList = new Dictionary<string, GameObject>();
    /// <summary>
    /// Tab checkboxes, indexed like m_ListPanel. SetTab unchecks the previous one and checks the
    /// current one so that only one shows as selected.
    /// </summary>
    public UICheckbox[] m_Tab = new UICheckbox[(int)eGuildDataTab.eTab_Max];
    public GameObject[] m_Btn = new GameObject[(int)eGuildDataTab.eTab_Max];
    public GameObject[] m_Input = new GameObject[(int)eGuildDataTab.eTab_Max];
    public GameObject[] m_BtnNextPage = new GameObject[(int)eGuildDataTab.eTab_Max];
    public GameObject[] m_BtnPrevPage = new GameObject[(int)eGuildDataTab.eTab_Max];
    public GameObject[] m_ImgDisableNextPage = new GameObject[(int)eGuildDataTab.eTab_Max];
    public GameObject[] m_ImgDisablePrevPage = new GameObject[(int)eGuildDataTab.eTab_Max];
    public UILabel[] m_TextPage = new UILabel[(int)eGuildDataTab.eTab_Max];
    /// <summary>
    /// Tab index before the last SetTab call, kept only so that its checkbox can be cleared.
    /// </summary>
    private int m_iPrevTab = 0;
    private int m_iCurrTab = 0;
    /// <summary>
    /// Contribution sub-tab as an eGuildDataContributeTab value. It picks the All or Season branch
    /// in SetList and search, and it is passed to each contribution row's SetData.
    /// </summary>
    private int m_iContributeTab = 0;
    public UICheckboxControlledComponent[] m_TabContribute = new UICheckboxControlledComponent[(int)eGuildDataContributeTab.eTab_Max];

    public GameObject m_BtnNoticeEdit = null;
    public GameObject m_BtnReportEdit = null;
    public GameObject m_BtnUserLevel = null;
    public GameObject m_BtnJoinRequest = null;
    public GameObject m_BtnInvite = null;

    /// <summary>
    /// Each of these images pairs with the button of the same role above. InitTab and SetSelectUser
    /// show one of the pair and hide the other, so a button the viewer lacks rights for appears
    /// disabled instead of vanishing.
    /// </summary>
    public GameObject m_ImgDisibleNoticeEdit = null;
    public GameObject m_ImgDisibleReportEdit = null;
    public GameObject m_ImgDisibleUserLevel = null;
    public GameObject m_ImgDisibleJoinRequest = null;
    public GameObject m_ImgDisibleInvite = null;

    public GameObject m_ObjJoinRejection = null;
    public UILabel m_TextJoinRejection = null;
    public UICheckbox m_BtnJoinRejection = null;

    [HideInInspector]
    public GameObject m_ObjEditPopup = null;
    [HideInInspector]
    public GameObject m_ObjSelect = null;
    /// <summary>
    /// Database key of the selected member in the management list, or -1 for no selection. InitList
    /// and OnEnable reset it, and SetList selects the first management row while it is still
    /// negative.
    /// </summary>
    private long m_lUserDBKey = -1;
    /// <summary>
    /// Current page, counted from 1. Rows on page p are list positions (p-1)*50 through p*50-1.
    /// </summary>
    private int m_iCurrListIndex = 1;
    /// <summary>
    /// Page count as computed by SetPageIndex from the member count.
    /// </summary>
    private int m_iMaxListIndex = 1;

    [HideInInspector]
    public Dictionary<string, int> m_GuildMyMemberTotalNumList = new Dictionary<string, int>();

    [HideInInspector]
    public enum eGuildDataTab
    {
        eTab_Contribute,
        eTab_Management,
        eTab_Max
    }

    [HideInInspector]
    public enum eGuildDataContributeTab
    {
        eTab_All,
        eTab_Season,
        eTab_Max
    }

	/// <summary>
	/// Awake runs once and sets the fixed captions from the string table. The loop below hides
	/// every list panel, search button and input, so nothing shows until a tab is chosen.
	/// </summary>
	public void Awake()
	{
        m_TextRank.text = TableManager.instance.GetString(1003);
        m_TextLevel.text = TableManager.instance.GetString(1002);
        m_TextExp.text = TableManager.instance.GetString(1028);
        m_TextUserCount.text = TableManager.instance.GetString(1004);
        m_TextJoinRejection.text = TableManager.instance.GetString(1044);

        for (int i = 0; i < (int)eGuildDataTab.eTab_Max; i++)
        {
            if (null != m_ListPanel[i])
                m_ListPanel[i].SetActive(false);
            if (null != m_Btn[i])
                m_Btn[i].SetActive(false);
            if (null != m_Input[i])
                m_Input[i].SetActive(false);
        }

        // The join-rejection toggle starts hidden and unchecked. InitTab later shows it and sets
        // its state from the guild's join flag if the viewer's rank table allows it.
        if (null != m_ObjJoinRejection)
            m_ObjJoinRejection.SetActive(false);

        if (null != m_BtnJoinRejection)
            m_BtnJoinRejection.isChecked = false;
	}

    /// <summary>
    /// Runs each time the popup is shown. It hides every paging control and management button so
    /// that InitTab can show only what the viewer's rank allows, and it refreshes the guild name,
    /// notice and ad text from MyInfoMgr.
    /// </summary>
    public void OnEnable()
    {
        for (int i = 0; i < (int)eGuildDataTab.eTab_Max; i++)
        {
            if (null != m_ListPanel[i])
                m_ListPanel[i].SetActive(false);
            if (null != m_Btn[i])
                m_Btn[i].SetActive(false);
            if (null != m_Input[i])
                m_Input[i].SetActive(false);
            if (null != m_BtnNextPage[i])
                m_BtnNextPage[i].SetActive(false);
            if (null != m_BtnPrevPage[i])
                m_BtnPrevPage[i].SetActive(false);
            if (null != m_ImgDisableNextPage[i])
                m_ImgDisableNextPage[i].SetActive(false);
            if (null != m_ImgDisablePrevPage[i])
                m_ImgDisablePrevPage[i].SetActive(false);
        }

        if (null != m_TextTitleName)
            m_TextTitleName.text = MyInfoMgr.instance.m_GuildInfo.m_strGuildName;

		if (null != m_TextNoticeValue)
			m_TextNoticeValue.text = MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice;
        if( null !=m_TextCoverValue )
            m_TextCoverValue.text = MyInfoMgr.instance.m_GuildInfo.m_strGuildAD;

		if (null != m_ImgDisibleNoticeEdit)
			m_ImgDisibleNoticeEdit.SetActive(false);
		if (null != m_ImgDisibleReportEdit)
			m_ImgDisibleReportEdit.SetActive(false);
		if (null != m_ImgDisibleUserLevel)
			m_ImgDisibleUserLevel.SetActive(false);
		if (null != m_ImgDisibleJoinRequest)
			m_ImgDisibleJoinRequest.SetActive(false);
		if (null != m_ImgDisibleInvite)
			m_ImgDisibleInvite.SetActive(false);
		if (null != m_BtnNoticeEdit)
			m_BtnNoticeEdit.SetActive(false);
		if (null != m_BtnReportEdit)
			m_BtnReportEdit.SetActive(false);
		if (null != m_BtnUserLevel)
			m_BtnUserLevel.SetActive(false);
		if (null != m_BtnJoinRequest)
			m_BtnJoinRequest.SetActive(false);

        // Clears any selection left from the last time the popup was open.
        m_lUserDBKey = -1;
    }

    public void BtnClose()
    {
        gameObject.SetActive(false);
    }

    public void InputSearch()
    {

    }

    /// <summary>
    /// Tab checkbox callback. It reacts only to the checked state, so the unchecking of the other
    /// tab does not trigger a second rebuild.
    /// </summary>
    public void BtnContribute(bool bState)
    {
        if(bState)
            SetTab(eGuildDataTab.eTab_Contribute);
    }

    public void BtnManagement(bool bState)
    {  
		if(bState)
            SetTab(eGuildDataTab.eTab_Management);
    }

    /// <summary>
    /// Moves back one page. It returns at once on page 1, so the index cannot fall below 1.
    /// </summary>
    public void BtnPrev()
    {
        if (m_iCurrListIndex <= 1)
            return;

        --m_iCurrListIndex;

        // Leaving a page always leaves a page after it, so the next-page button is enabled and its
        // disabled image hidden.
        if (null != m_BtnNextPage[m_iCurrTab])
        {
            if (false == m_BtnNextPage[m_iCurrTab].activeSelf)
                m_BtnNextPage[m_iCurrTab].SetActive(true);
        }
        if (null != m_ImgDisableNextPage[m_iCurrTab])
        {
            if (true == m_ImgDisableNextPage[m_iCurrTab].activeSelf)
                m_ImgDisableNextPage[m_iCurrTab].SetActive(false);
        }

        // Back on the first page, the previous-page button is swapped for its disabled image.
        if (m_iCurrListIndex == 1)
        {
            if (null != m_BtnPrevPage[m_iCurrTab])
                m_BtnPrevPage[m_iCurrTab].SetActive(false);
            if (null != m_ImgDisablePrevPage[m_iCurrTab])
                m_ImgDisablePrevPage[m_iCurrTab].SetActive(true);
        }

        if (null != m_TextPage[m_iCurrTab])
            m_TextPage[m_iCurrTab].text = m_iCurrListIndex.ToString() + "/" + m_iMaxListIndex.ToString();

        // Rebuild after the controls are updated. Starting the coroutine by its string name lets
        // SetList stop itself by the same name.
        InitList();
        StartCoroutine("SetList");
    }

    /// <summary>
    /// Moves forward one page, up to m_iMaxListIndex. Here the rebuild starts before the buttons
    /// change, but it only runs on the next frame, so the order has no visible effect.
    /// </summary>
    public void BtnNext()
    {
        if (m_iCurrListIndex >= m_iMaxListIndex)
            return;

        ++m_iCurrListIndex;

        InitList();
        StartCoroutine("SetList");

        if (null != m_BtnPrevPage[m_iCurrTab])
        {
            if (false == m_BtnPrevPage[m_iCurrTab].activeSelf)
                m_BtnPrevPage[m_iCurrTab].SetActive(true);
        }
        if (null != m_ImgDisablePrevPage[m_iCurrTab])
        {
            if (true == m_ImgDisablePrevPage[m_iCurrTab].activeSelf)
                m_ImgDisablePrevPage[m_iCurrTab].SetActive(false);
        }

        // For example, with 3 pages, moving from page 2 to page 3 reaches the last page and swaps
        // the next-page button for its disabled image.
        if (m_iMaxListIndex == m_iCurrListIndex)
        {
            if (null != m_BtnNextPage[m_iCurrTab])
                m_BtnNextPage[m_iCurrTab].SetActive(false);
            if (null != m_ImgDisableNextPage[m_iCurrTab])
                m_ImgDisableNextPage[m_iCurrTab].SetActive(true);
        }

        if (null != m_TextPage[m_iCurrTab])
            m_TextPage[m_iCurrTab].text = m_iCurrListIndex.ToString() + "/" + m_iMaxListIndex.ToString();
    }

    public void BtnInvite()
    {
        // 1 is eTab_Management, so guild invites can only be opened from the management tab.
        if (m_iCurrTab != 1)
            return;

        if (null == LobbyMgr.instance.GetGuildMainPanel())
            return;

        // Opens the guild main panel's send popup with the arguments 1, an empty string and -1.
        LobbyMgr.instance.GetGuildMainPanel().OpenSendPopup(1, string.Empty, -1);
    }

    public void BtnJoinRequest()
    {
        if (m_iCurrTab != 1)
            return;

        // Only sends the request. Nothing else here changes, so any result has to arrive through
        // the packet handling.
        SendPacket.instance.RequestOpenGuildWaitUser();
    }

    /// <summary>
    /// Opens the shared edit popup in notice mode. It works only on the management tab, and it
    /// replaces any edit popup that is already open.
    /// </summary>
    public void BtnNoticeEdit()
    {
		if (m_iCurrTab != 1)
			return;

        if (null != m_ObjEditPopup)
			DestroyObject(m_ObjEditPopup);

		// The prefab is loaded from Resources each time. If the load or cast fails, m_ObjEditPopup
		// is left null and nothing is shown.
		m_ObjEditPopup = Instantiate(Resources.Load("UI/GuildEditPopup")) as GameObject;

		if (null != m_ObjEditPopup)
		{
			m_ObjEditPopup.transform.parent = Camera.mainCamera.transform;
			m_ObjEditPopup.transform.localScale = Vector3.one;
			// The popup is parented to the main camera with z = (2 - manualHeight) / 2, taken from
			// the UIRoot on the camera's parent. With a manualHeight of 720 this gives a local z
			// of -359. The x and y stay 0.
			m_ObjEditPopup.transform.localPosition = (Vector3.forward * 2 + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight) / 2;

			m_ObjEditPopup.GetComponent<GuildDataEditPopupPanel>().SetEdtitInfo((int)eGuildDataEditPopupPanel.eEditModeTab.eTab_Notice);
		}
    }

    public void BtnReportEdit()
    {
		if (m_iCurrTab != 1)
			return;

        if (null != m_ObjEditPopup)
			DestroyObject(m_ObjEditPopup);

		m_ObjEditPopup = Instantiate(Resources.Load("UI/GuildEditPopup")) as GameObject;

		if (null != m_ObjEditPopup)
		{
			m_ObjEditPopup.transform.parent = Camera.mainCamera.transform;
			m_ObjEditPopup.transform.localScale = Vector3.one;
			m_ObjEditPopup.transform.localPosition = (Vector3.forward * 2 + Vector3.back * Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight) / 2;

            // The same popup setup as the notice edit, with only the edit mode differing.
            m_ObjEditPopup.GetComponent<GuildDataEditPopupPanel>().SetEdtitInfo((int)eGuildDataEditPopupPanel.eEditModeTab.eTab_Report);
		}
    }

    /// <summary>
    /// Opens the member-level popup held by the guild main panel and passes it the member whose
    /// database key matches the current selection. If no member matches, for example when the key
    /// is -1, the popup opens without new data.
    /// </summary>
    public void BtnUserLevel()
    {

        if (null == LobbyMgr.instance.GetGuildMainPanel())
            return;

        if (null == LobbyMgr.instance.GetGuildMainPanel().GuildPopupLevelAuthority())
            return;


        LobbyMgr.instance.GetGuildMainPanel().GuildPopupLevelAuthority().gameObject.SetActive(true);

        // Linear scan of the member dictionary by database key, because that dictionary is keyed
        // by nickname and the selection stores only the key.
        foreach (KeyValuePair<string, guild_member_info> Pair in LobbyMgr.instance.m_GuildMyMemberList)
        {
            guild_member_info Info = Pair.Value;

            if (null == Info)
                continue;

            if (m_lUserDBKey == Info.m_MemberDBKey)
            {
                LobbyMgr.instance.GetGuildMainPanel().GuildPopupLevelAuthority().SetData(Info);
                break;
            }
        }

    }

    /// <summary>
    /// Switches to a tab and rebuilds it from page 1. It does nothing if the guild main panel is
    /// missing, so the tab state stays as it was.
    /// </summary>
    public void SetTab(eGuildDataTab eTab)
    {
        if (null == LobbyMgr.instance.GetGuildMainPanel())
            return;

        // Store the old index before overwriting it, so that the previous checkbox can be cleared
        // below.
        m_iPrevTab = m_iCurrTab;
        m_iCurrTab = (int)eTab;

        if (null != m_Tab[m_iPrevTab]) 
        {
            // Comparing a UICheckbox with true goes through Unity's object-to-bool conversion,
            // which here is the same as the null check above it.
            if (true == m_Tab[m_iPrevTab])
                m_Tab[m_iPrevTab].isChecked = false;
        }
        if (null != m_Tab[m_iCurrTab])
        {
            if (false == m_Tab[m_iCurrTab].isChecked)
                m_Tab[m_iCurrTab].isChecked = true;
        }

        // The page count is set back to 1 here. OpenTab's SetPageIndex then recomputes it from the
        // member count.
        m_iCurrListIndex = 1;
        m_iMaxListIndex = 1;

        // InitTab must run before OpenTab, so that the permission buttons are set before the list
        // build can select a row and adjust the member-level button through SetSelectUser.
        InitTab();
        OpenTab();
    }

    /// <summary>
    /// Applies the viewer's guild rank to the popup. The permission row is looked up in the rate
    /// table by the rank from MyInfoMgr, and without a row every control stays as OnEnable left it.
    /// </summary>
    public void InitTab()
    {
        if (false == TableManager.instance.m_GuildRateTable.m_GuildRateTable.ContainsKey(MyInfoMgr.instance.GuildMemberRank))
            return;

        GuildRateTable GuildRateData = TableManager.instance.m_GuildRateTable.m_GuildRateTable[MyInfoMgr.instance.GuildMemberRank];

        if (null != m_ObjJoinRejection)
        {
            // The rate row controls whether the join-rejection toggle appears. The toggle is
            // checked when joining is off, the opposite of m_bGuildJoinOnOff.
            m_ObjJoinRejection.SetActive(GuildRateData.m_bJoinRejection);

			if (GuildRateData.m_bJoinRejection && null != m_BtnJoinRejection)
				m_BtnJoinRejection.isChecked = !MyInfoMgr.instance.m_GuildInfo.m_bGuildJoinOnOff;
        }

        if (null != m_Tab[(int)eGuildDataTab.eTab_Management])
        {
            // Only the GuildMaster and GuildMatern ranks see the management tab. For any other
            // rank the tab checkbox object is hidden, and its buttons stay hidden from OnEnable.
            if (MyInfoMgr.instance.GuildMemberRank == (int)GuildRankTab.eRank_GuildMaster || MyInfoMgr.instance.GuildMemberRank == (int)GuildRankTab.eRank_GuildMatern)
            {
                m_Tab[(int)eGuildDataTab.eTab_Management].gameObject.SetActive(true);

				if (null != m_ObjJoinRejection)
				{
					m_ObjJoinRejection.SetActive(GuildRateData.m_bJoinRejection);
				}

                if (TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel))
                {
                    GuildTable tableData = TableManager.instance.m_GuildTable.m_GuildTable[MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];

                    // Notice editing needs two things: the current guild level's table row must
                    // allow notices, and the viewer's rate row must allow editing them. A level
                    // missing from the guild table leaves the notice button as it was.
                    if (tableData.m_bGuildNotice)
                    {
                        if (null != m_BtnNoticeEdit && null != m_ImgDisibleNoticeEdit)
                        {
                            m_BtnNoticeEdit.SetActive(GuildRateData.m_bNotice);
                            m_ImgDisibleNoticeEdit.SetActive(!GuildRateData.m_bNotice);							
                        }
                    }
                    else
                    {
                        if (null != m_BtnNoticeEdit && null != m_ImgDisibleNoticeEdit)
                        {
                            m_BtnNoticeEdit.SetActive(false);
                            m_ImgDisibleNoticeEdit.SetActive(true);
                        }
                    }
                }

                // The remaining buttons depend only on the rate row. Each shows either the button
                // or its disabled image, never both.
                if (null != m_BtnReportEdit && null != m_ImgDisibleReportEdit)
                {
                    m_BtnReportEdit.SetActive(GuildRateData.m_bReport);
                    m_ImgDisibleReportEdit.SetActive(!GuildRateData.m_bReport);
                }

                if (null != m_BtnUserLevel && null != m_ImgDisibleUserLevel)
                {
                    m_BtnUserLevel.SetActive(GuildRateData.m_bMemberClass);
                    m_ImgDisibleUserLevel.SetActive(!GuildRateData.m_bMemberClass);
                }

                if (null != m_BtnJoinRequest && null != m_ImgDisibleJoinRequest)
                {
                    m_BtnJoinRequest.SetActive(GuildRateData.m_bJoin);
                    m_ImgDisibleJoinRequest.SetActive(!GuildRateData.m_bJoin);
                }

                if (null != m_BtnInvite && null != m_ImgDisibleInvite)
                {
                    m_BtnInvite.SetActive(GuildRateData.m_bInvite);
                    m_ImgDisibleInvite.SetActive(!GuildRateData.m_bInvite);
                }
            }
            else
            {
                m_Tab[(int)eGuildDataTab.eTab_Management].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the list for m_iCurrTab, shows the guild info block only on the management tab,
    /// shows only the current tab's search button and input, and then sets the page controls.
    /// </summary>
    public void OpenTab()
    {
        InitList();
        StartCoroutine("SetList");

        if (null != m_Info)
        {
			// On the management tab, SetInfo also rewrites the guild title, notice and ad text
			// from MyInfoMgr.
			if (m_iCurrTab == (int)eGuildDataTab.eTab_Contribute)
			{
				m_Info.SetActive(false);
			}
			else if (m_iCurrTab == (int)eGuildDataTab.eTab_Management)
			{
				m_Info.SetActive(true);
				SetInfo();
			}
        }

        for (int i = 0; i < (int)eGuildDataTab.eTab_Max; i++)
        {
            if (null != m_Btn[i])
                m_Btn[i].SetActive(m_iCurrTab == i ? true : false);
            if (null != m_Input[i])
                m_Input[i].SetActive(m_iCurrTab == i ? true : false);
        }

        SetPageIndex();
    }

    /// <summary>
    /// Works out the page count at 50 rows per page from the count of m_GuildMyMemberNumList, and
    /// then updates the page label and the enabled state of the previous and next buttons for the
    /// current tab.
    /// </summary>
    private void SetPageIndex()
    {
        // Ceiling division. For 120 entries, Value is 20 and Temp is 2, so there are 3 pages. For
        // 100 entries, Value is 0 and there are exactly 2 pages.
        int Value = LobbyMgr.instance.m_GuildMyMemberNumList.Count % 50;
        int Temp = LobbyMgr.instance.m_GuildMyMemberNumList.Count / 50;
        m_iMaxListIndex = 0 < Value ? Temp + 1 : Temp;

        if (null != m_TextPage[m_iCurrTab])
            m_TextPage[m_iCurrTab].text = m_iCurrListIndex.ToString() + "/" + m_iMaxListIndex.ToString();

        // On page 1 the previous button is always disabled, and the next button depends on whether
        // more pages exist. For example, 30 members give 1 page, so both buttons are disabled.
        if (m_iCurrListIndex == 1)
        {
            if (m_iCurrListIndex == m_iMaxListIndex)
            {
                if (null != m_BtnPrevPage[m_iCurrTab])
                    m_BtnPrevPage[m_iCurrTab].SetActive(false);
                if (null != m_ImgDisablePrevPage[m_iCurrTab])
                    m_ImgDisablePrevPage[m_iCurrTab].SetActive(true);

                if (null != m_BtnNextPage[m_iCurrTab])
                    m_BtnNextPage[m_iCurrTab].SetActive(false);
				if (null != m_ImgDisableNextPage[m_iCurrTab])
					m_ImgDisableNextPage[m_iCurrTab].SetActive(true);
            }
            else
            {
                if (null != m_BtnPrevPage[m_iCurrTab])
                    m_BtnPrevPage[m_iCurrTab].SetActive(false);
                if (null != m_ImgDisablePrevPage[m_iCurrTab])
                    m_ImgDisablePrevPage[m_iCurrTab].SetActive(true);

                if (null != m_BtnNextPage[m_iCurrTab])
                    m_BtnNextPage[m_iCurrTab].SetActive(true);
				if (null != m_ImgDisableNextPage[m_iCurrTab])
					m_ImgDisableNextPage[m_iCurrTab].SetActive(false);
            }
        }
        else if (m_iCurrListIndex < m_iMaxListIndex)
        {
            // On a middle page only the next-page controls are touched, and the previous-page
            // controls keep their current state.
            if (null != m_BtnNextPage[m_iCurrTab])
                m_BtnNextPage[m_iCurrTab].SetActive(true);
			if (null != m_ImgDisableNextPage[m_iCurrTab])
				m_ImgDisableNextPage[m_iCurrTab].SetActive(false);
        }
        else if (m_iCurrListIndex >= m_iMaxListIndex)
        {
            // On the last page, or beyond it, the next button is swapped for its disabled image.
            if (null != m_BtnNextPage[m_iCurrTab])
                m_BtnNextPage[m_iCurrTab].SetActive(false);
			if (null != m_ImgDisableNextPage[m_iCurrTab])
				m_ImgDisableNextPage[m_iCurrTab].SetActive(true);
        }
    }

    /// <summary>
    /// Clears the current list before a rebuild. It destroys every row in m_UIList, empties the
    /// map, hides every list panel and drops the selection, so the builder that follows starts from
    /// an empty grid.
    /// </summary>
    private void InitList()
    {
        foreach (KeyValuePair<string, GameObject> Pair in m_UIList)
        {
            // Destruction takes effect at the end of the frame. That is why each list builder
            // yields once before it touches the grid.
            DestroyObject(Pair.Value);
        }

        m_UIList.Clear();

        for (int i = 0; i < (int)eGuildDataTab.eTab_Max; i++)
        {
            if (null != m_ListPanel[i])
                m_ListPanel[i].gameObject.SetActive(false);
        }

        m_lUserDBKey = -1;
    }

    /// <summary>
    /// Comparison for List.Sort that puts members in descending order of total points. Ties return
    /// 0 and List.Sort is not stable, so the order among equal scores is not fixed.
    /// </summary>
    public int SortMemberTotalPoint(KeyValuePair<string, guild_member_info> a, KeyValuePair<string, guild_member_info> b)
    {
        if (a.Value.m_iGuildMemberTotalPoint > b.Value.m_iGuildMemberTotalPoint)
        {
            return -1;
        }
        else if (a.Value.m_iGuildMemberTotalPoint < b.Value.m_iGuildMemberTotalPoint)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Shows a single searched member on the contribution All tab. Its rank number is taken from
    /// LobbyMgr's numbering list, if the nickname appears there.
    /// </summary>
    IEnumerator SetListContributeAll(guild_member_info Info)
    {
        // Wait one frame so that the rows destroyed by InitList are gone before the new row is
        // added and the grid repositions.
        yield return null;

        if (null != m_ListPanel[m_iCurrTab])
        {
            m_ListPanel[m_iCurrTab].gameObject.SetActive(true);

            UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
            UIDraggablePanel DraggablePanel = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();

            if (null != Grid && null != DraggablePanel)
            {
                object objLoadListItem = Resources.Load("UI/GuildListItemContribute");

                if (objLoadListItem != null)
                {
                    GameObject objItem = Instantiate(objLoadListItem as GameObject) as GameObject;

                    objItem.transform.parent = Grid.transform;
                    objItem.transform.localPosition = Vector3.zero;
                    objItem.transform.localScale = Vector3.one;
                    objItem.transform.localRotation = Quaternion.identity;
                    objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggablePanel;

                    // Without a matching entry SetIndex is not called, and the row keeps the
                    // prefab's default index.
                    if (LobbyMgr.instance.m_GuildMyMemberNumList.ContainsKey(Info.m_strMemberNickName))
                        objItem.GetComponent<GuildDataContributeItemUI>().SetIndex(LobbyMgr.instance.m_GuildMyMemberNumList[Info.m_strMemberNickName]);
                    objItem.GetComponent<GuildDataContributeItemUI>().SetData(m_iContributeTab, Info);

                    m_UIList.Add(Info.m_strMemberNickName, objItem);
                }

                // With a single row there is nothing to scroll, so dragging is switched off after
                // the position reset.
                Grid.Reposition();
                DraggablePanel.ResetPosition();
                DraggablePanel.enabled = false;
            }
        }
    }

    /// <summary>
    /// Season-tab counterpart of the All search. It numbers the row from
    /// m_GuildMyMemberTotalNumList, which is filled only when the All list has been built in
    /// SetList.
    /// </summary>
    IEnumerator SetListContributeSeason(guild_member_info Info)
    {
        yield return null;

        if (null != m_ListPanel[m_iCurrTab])
        {
            m_ListPanel[m_iCurrTab].gameObject.SetActive(true);

            UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
            UIDraggablePanel DraggablePanel = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();

            if (null != Grid && null != DraggablePanel)
            {
                object objLoadListItem = Resources.Load("UI/GuildListItemContribute");

                if (objLoadListItem != null)
                {
                    GameObject objItem = Instantiate(objLoadListItem as GameObject) as GameObject;

                    objItem.transform.parent = Grid.transform;
                    objItem.transform.localPosition = Vector3.zero;
                    objItem.transform.localScale = Vector3.one;
                    objItem.transform.localRotation = Quaternion.identity;
                    objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggablePanel;

                    if (m_GuildMyMemberTotalNumList.ContainsKey(Info.m_strMemberNickName))
                        objItem.GetComponent<GuildDataContributeItemUI>().SetIndex(m_GuildMyMemberTotalNumList[Info.m_strMemberNickName]);
                    objItem.GetComponent<GuildDataContributeItemUI>().SetData(m_iContributeTab, Info);

                    m_UIList.Add(Info.m_strMemberNickName, objItem);
                }

                Grid.Reposition();
                DraggablePanel.ResetPosition();
                DraggablePanel.enabled = false;
            }
        }
    }

    /// <summary>
    /// Shows a single searched member on the management tab and makes that member the selection,
    /// highlighting its row and setting the member-level button through SetSelectUser.
    /// </summary>
    IEnumerator SetListManagement(guild_member_info Info)
    {
        yield return null;

        if (null != m_ListPanel[m_iCurrTab])
        {
            m_ListPanel[m_iCurrTab].gameObject.SetActive(true);

            UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
            UIDraggablePanel DraggablePanel = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();

            if (null != Grid && null != DraggablePanel)
            {
                object objLoadListItem = Resources.Load("UI/GuildListItemManagement");

                if (objLoadListItem != null)
                {
                    GameObject objItem = Instantiate(objLoadListItem as GameObject) as GameObject;

                    objItem.transform.parent = Grid.transform;
                    objItem.transform.localPosition = Vector3.zero;
                    objItem.transform.localScale = Vector3.one;
                    objItem.transform.localRotation = Quaternion.identity;
                    objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggablePanel;
                    objItem.GetComponent<GuildDataManagementItemUI>().SetParent(this.gameObject);
                    objItem.GetComponent<GuildDataManagementItemUI>().SetData(Info);
                    objItem.GetComponent<GuildDataManagementItemUI>().EnableBgOn();

                    m_UIList.Add(Info.m_strMemberNickName, objItem);

                    SetSelectUser(Info.m_MemberDBKey, Info.m_strMemberNickName);
                }

                Grid.Reposition();
                DraggablePanel.ResetPosition();
                DraggablePanel.enabled = false;
            }
        }
    }

    public string SelectKey(guild_member_info Info)
    {
        return Info.m_strMemberNickName;
    }

    /// <summary>
    /// Main list builder. It runs one frame after InitList, fills the current tab's grid with the
    /// rows for page m_iCurrListIndex and then enables dragging only for longer lists. The source
    /// list depends on the tab and the contribution sub-tab.
    /// </summary>
    IEnumerator SetList()
    {
        yield return null;

        if (null != m_ListPanel[m_iCurrTab])
        {
            m_ListPanel[m_iCurrTab].gameObject.SetActive(true);

            UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
            UIDraggablePanel DraggablePanel = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();

            if (null != Grid && null != DraggablePanel)
            {
                // The scroll position is reset before filling, so a rebuilt page starts at the
                // top.
                DraggablePanel.ResetPosition();

                int iIndex = 1;
                GameObject objItem;
                if (m_iCurrTab == (int)eGuildDataTab.eTab_Contribute)
                {
                    if (m_iContributeTab == (int)eGuildDataContributeTab.eTab_All)
                    {
                        object objLoadListItem = Resources.Load("UI/GuildListItemContribute");

                        if (objLoadListItem != null)
                        {
                            // All tab: the member dictionary is copied into a list and sorted by
                            // total points, best first, so both rank numbering and paging follow
                            // that order.
                            List<KeyValuePair<string, guild_member_info>> listSort = LobbyMgr.instance.m_GuildMyMemberList.ToList();
                            listSort.Sort(SortMemberTotalPoint);
                            List<guild_member_info> listGuild = new List<guild_member_info>();
                            listGuild = listSort.Select(KeyValuePair => KeyValuePair.Value).ToList();

                            // Dense ranking, where tied scores share a number and the next score
                            // takes the next number. Points 500, 500, 300, 0 get ranks 1, 1, 2, 3.
                            // A previous value of 0 is treated as unset, so after a 0 score a
                            // later 0 keeps the same rank.
                            m_GuildMyMemberTotalNumList.Clear();

                            int iPrevPoint = 0;
                            foreach (guild_member_info Data in listGuild)
                            {
                                if (0 == iPrevPoint)
                                    iPrevPoint = Data.m_iGuildMemberTotalPoint;

                                if (iPrevPoint != Data.m_iGuildMemberTotalPoint)
                                    ++iIndex;

                                m_GuildMyMemberTotalNumList.Add(Data.m_strMemberNickName, iIndex);

                                iPrevPoint = Data.m_iGuildMemberTotalPoint;
                            }

                            // Page slice. For page 2 the loop visits positions 50 through 99 and
                            // stops early once it passes the end of the sorted list.
                            int iMaxIndex = m_iCurrListIndex * 50;
                            for (int i = (m_iCurrListIndex - 1) * 50; i < iMaxIndex; i++)
                            {
                                if (i >= listGuild.Count)
                                    break;

                                guild_member_info Info = listGuild[i];

                                if (null == Info)
                                    continue;

                                objItem = Instantiate(objLoadListItem as GameObject) as GameObject;

                                objItem.transform.parent = Grid.transform;
                                objItem.transform.localPosition = Vector3.zero;
                                objItem.transform.localScale = Vector3.one;
                                objItem.transform.localRotation = Quaternion.identity;
                                objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggablePanel;
                                objItem.GetComponent<GuildDataContributeItemUI>().SetIndex(m_GuildMyMemberTotalNumList[Info.m_strMemberNickName]);
                                objItem.GetComponent<GuildDataContributeItemUI>().SetData(m_iContributeTab, Info);

                                m_UIList.Add(Info.m_strMemberNickName, objItem);
                            }
                        }
                    }
                    else if (m_iContributeTab == (int)eGuildDataContributeTab.eTab_Season)
                    {
                        // Season tab: pages over LobbyMgr's member ranking list in its stored
                        // order, not over the member dictionary.
                        object objLoadListItem = Resources.Load("UI/GuildListItemContribute");

                        if (objLoadListItem != null)
                        {
                            int iMaxIndex = m_iCurrListIndex * 50;
                            for (int i = (m_iCurrListIndex - 1) * 50; i < iMaxIndex; i++)
                            {
                                if (i >= LobbyMgr.instance.m_ListMemberRanking.Count)
                                    break;

                                LobbyMgr.GuildRanking RankInfo = LobbyMgr.instance.m_ListMemberRanking[i];

                                // Ranking entries whose name is not a current member are skipped
                                // but still use up a slot, so a page can hold fewer than 50 rows.
                                if (null == RankInfo || false == LobbyMgr.instance.m_GuildMyMemberList.ContainsKey(RankInfo.m_strName))
                                    continue;

                                guild_member_info Info = LobbyMgr.instance.m_GuildMyMemberList[RankInfo.m_strName];

                                if (null == Info)
                                    continue;

                                objItem = Instantiate(objLoadListItem as GameObject) as GameObject;

                                objItem.transform.parent = Grid.transform;
                                objItem.transform.localPosition = Vector3.zero;
                                objItem.transform.localScale = Vector3.one;
                                objItem.transform.localRotation = Quaternion.identity;
                                objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggablePanel;
                                // The season row shows the ranking entry's own number instead of a
                                // rank computed here.
                                objItem.GetComponent<GuildDataContributeItemUI>().SetIndex(RankInfo.m_iNumber);
                                objItem.GetComponent<GuildDataContributeItemUI>().SetData(m_iContributeTab, Info);

                                m_UIList.Add(Info.m_strMemberNickName, objItem);
                            }
                        }
                    }
                }
                else if (m_iCurrTab == (int)eGuildDataTab.eTab_Management)
                {
                    object objLoadListItem = Resources.Load("UI/GuildListItemManagement");

                    if (objLoadListItem != null)
                    {
                        // The management list pages over the same ranking list as the season tab,
                        // with the same skipping of unknown names.
                        int iMaxIndex = m_iCurrListIndex * 50;
                        for (int i = (m_iCurrListIndex - 1) * 50; i < iMaxIndex; i++)
                        {
                            if (i >= LobbyMgr.instance.m_ListMemberRanking.Count)
                                break;

                            LobbyMgr.GuildRanking RankInfo = LobbyMgr.instance.m_ListMemberRanking[i];

                            if (null == RankInfo || false == LobbyMgr.instance.m_GuildMyMemberList.ContainsKey(RankInfo.m_strName))
                                continue;

                            guild_member_info Info = LobbyMgr.instance.m_GuildMyMemberList[RankInfo.m_strName];

                            if (null == Info)
                                continue;

                            objItem = Instantiate(objLoadListItem as GameObject) as GameObject;

                            objItem.transform.parent = Grid.transform;
                            objItem.transform.localPosition = Vector3.zero;
                            objItem.transform.localScale = Vector3.one;
                            objItem.transform.localRotation = Quaternion.identity;
                            objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggablePanel;
                            objItem.GetComponent<GuildDataManagementItemUI>().SetParent(this.gameObject);
                            objItem.GetComponent<GuildDataManagementItemUI>().SetData(Info);

                            m_UIList.Add(Info.m_strMemberNickName, objItem);

							// InitList left the key at -1, so the first row built is selected and
							// highlighted. After that the stored key is no longer negative, as
							// long as member keys are non-negative, and later rows stay
							// unselected.
							if (0 > m_lUserDBKey)
							{
								SetSelectUser(Info.m_MemberDBKey, Info.m_strMemberNickName);

								objItem.GetComponent<GuildDataManagementItemUI>().EnableBgOn();
							}
                        }
                    }
                }

                Grid.Reposition();

                // Dragging is switched on only when more than two rows were built, so short lists
                // do not scroll.
                if (true == m_ListPanel[m_iCurrTab].activeSelf)
				{
					if (m_UIList.Count > 2)
					{
						DraggablePanel.enabled = true;
					}
					else
					{
						DraggablePanel.enabled = false;
					}
				}
            }
        }

        // The coroutine stops itself by name at the end. This matches the string-name
        // StartCoroutine calls.
        StopCoroutine("SetList");
    }

    /// <summary>
    /// Fills the guild info block from MyInfoMgr's guild_info and returns early if there is none.
    /// The rank text is the enum's ToString name, and the level text is prefixed with a
    /// string-table entry.
    /// </summary>
    public void SetInfo()
    {
        guild_info Info = MyInfoMgr.instance.m_GuildInfo;

        if (null == Info)
            return;

        if (null != m_TextTitleName)
            m_TextTitleName.text = Info.m_strGuildName;

        if (null != m_TextRankValue)
            m_TextRankValue.text = Info.m_eGuildRank.ToString();
        if (null != m_TextLevelValue)
            m_TextLevelValue.text = TableManager.instance.GetString(1029) + Info.m_iGuildLevel.ToString();

        if (null != m_ImgExpGauge && null != m_TextExpGauge)
        {
            m_ImgExpGauge.gameObject.SetActive(true);
            m_TextExpGauge.gameObject.SetActive(true);
            // Experience gauge cases. Zero points show an empty bar. A level with a next-level row
            // shows the progress between the two thresholds. A level with no next row shows a full
            // bar. A level missing from the table leaves the gauge as it was.
            if (Info.m_iGuildLevelPoint == 0)
            {
                m_ImgExpGauge.fillAmount = 0f;
                m_TextExpGauge.text = "0.0%";
            }
            else if (TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Info.m_iGuildLevel) && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Info.m_iGuildLevel + 1))
            {
                GuildTable currLevelData = TableManager.instance.m_GuildTable.m_GuildTable[Info.m_iGuildLevel];
                GuildTable nextLevelData = TableManager.instance.m_GuildTable.m_GuildTable[Info.m_iGuildLevel + 1];

                // Progress is measured from the current row's m_iMaxExp toward the next row's.
                // With 1000 and 3000 and 2000 guild points, that is (2000 - 1000) / (3000 - 1000)
                // = 0.5, shown as "50.0%".
                float fMaxExp = (float)(nextLevelData.m_iMaxExp - currLevelData.m_iMaxExp);
                float fCurrentExp = (float)(Info.m_iGuildLevelPoint - currLevelData.m_iMaxExp);
                float fExpGauge = fCurrentExp / fMaxExp;

                m_ImgExpGauge.fillAmount = fExpGauge;
                m_TextExpGauge.text = string.Format("{0:0.0}", fExpGauge * 100.0f) + "%";
            }
            else if (TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Info.m_iGuildLevel) && !TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Info.m_iGuildLevel + 1))
            {
                // The last table level counts as complete whatever the point total.
                m_ImgExpGauge.fillAmount = 1f;
                m_TextExpGauge.text = "100%";
            }

        }

        // Member count followed by a unit string from the table.
        if (null != m_TextUserCountValue)
            m_TextUserCountValue.text = Info.m_iGuildMemberCount.ToString() + TableManager.instance.GetString(1031);

        if (null != m_TextNoticeValue)
            m_TextNoticeValue.text = Info.m_strGuildNotice;
        if( null != m_TextCoverValue )
            m_TextCoverValue.text = Info.m_strGuildAD;
        
    }

    public void DestroyEditPopup()
    {
        if (null != m_ObjEditPopup)
            DestroyObject(m_ObjEditPopup);
    }

    /// <summary>
    /// Records the selected member and decides whether the viewer may change that member's level.
    /// The own nickname and protected ranks show the disabled image. Otherwise the viewer's rate
    /// row decides. A nickname that is not in the member list leaves the button unchanged.
    /// </summary>
    public void SetSelectUser(long lDBKey, string strUserName)
    {
        m_lUserDBKey = lDBKey;

        if (null == m_BtnUserLevel && null == m_ImgDisibleUserLevel)
            return;

        if (strUserName == MyInfoMgr.instance.Nickname)
        {
            m_BtnUserLevel.SetActive(false);
            m_ImgDisibleUserLevel.SetActive(true);
            return;
        }

        if (LobbyMgr.instance.m_GuildMyMemberList.ContainsKey(strUserName))
        {
            guild_member_info Info = LobbyMgr.instance.m_GuildMyMemberList[strUserName];
            // && binds tighter than ||, so this reads: the target is GuildMaster, or both viewer
            // and target are GuildMatern. Either case blocks the level change.
            if (Info.m_eGuildMemberRank == (int)GuildRankTab.eRank_GuildMaster || MyInfoMgr.instance.GuildMemberRank == (int)GuildRankTab.eRank_GuildMatern && Info.m_eGuildMemberRank == (int)GuildRankTab.eRank_GuildMatern)
            {
                m_BtnUserLevel.SetActive(false);
                m_ImgDisibleUserLevel.SetActive(true);
            }
            else
            {
                // The rate row is read with the indexer here, with no ContainsKey check like the
                // one in InitTab.
                GuildRateTable GuildRateData = TableManager.instance.m_GuildRateTable.m_GuildRateTable[MyInfoMgr.instance.GuildMemberRank];

                if (null != GuildRateData)
                {
                    m_BtnUserLevel.SetActive(GuildRateData.m_bMemberClass);
                    m_ImgDisibleUserLevel.SetActive(!GuildRateData.m_bMemberClass);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes one visible row in place after that member's data changes. Members not on the
    /// current page have no row in m_UIList and are ignored.
    /// </summary>
    public void UpdateUserInfo(string strNickName)
    {
        GameObject GuildListItemObj = null;

        if (false == m_UIList.TryGetValue(strNickName, out GuildListItemObj))
            return;

        if (null == GuildListItemObj)
            return;

        // The nickname must be in the member dictionary too. The indexer is used here, so a row
        // whose member has been removed would not reach the null check.
        guild_member_info Info = LobbyMgr.instance.m_GuildMyMemberList[strNickName];

        if (null == Info)
            return;

        // Each tab's row prefab carries a different component, so the current tab decides which
        // one is refreshed.
        if (m_iCurrTab == (int)eGuildDataTab.eTab_Contribute)
        {
            GuildDataContributeItemUI ContributeItem = GuildListItemObj.GetComponent<GuildDataContributeItemUI>();

            if (null != ContributeItem)
            {
                ContributeItem.SetData(m_iContributeTab, Info);
            }
        }
        else if (m_iCurrTab == (int)eGuildDataTab.eTab_Management)
        {
            GuildDataManagementItemUI ContributeItem = GuildListItemObj.GetComponent<GuildDataManagementItemUI>();

            if (null != ContributeItem)
            {
                ContributeItem.SetData(Info);
            }
        }
    }

    /// <summary>
    /// Switches the contribution list to all-time ranking. Only a checked state on the contribution
    /// tab acts, and the current page number is kept, not reset to 1.
    /// </summary>
    public void BtnAll(bool bState)
    {
        if (false == bState)
            return;

        if (m_iCurrTab != (int)eGuildDataTab.eTab_Contribute)
            return;

        m_iContributeTab = (int)eGuildDataContributeTab.eTab_All;

        InitList();
        StartCoroutine("SetList");

        // The page count is recomputed from m_GuildMyMemberNumList, the same source for both
        // sub-tabs.
        SetPageIndex();
    }

    /// <summary>
    /// Season counterpart of BtnAll, rebuilding the list from LobbyMgr's ranking list.
    /// </summary>
    public void BtnSeason(bool bState)
    {
		if (false == bState)
			return;

        if (m_iCurrTab != (int)eGuildDataTab.eTab_Contribute)
            return;

        m_iContributeTab = (int)eGuildDataContributeTab.eTab_Season;

        InitList();
        StartCoroutine("SetList");

        SetPageIndex();
    }

    /// <summary>
    /// Searches the current tab's input text for a member. An empty input restores the full list
    /// through SetTab. A match replaces the list with that one member's row and clears the input.
    /// No match shows message box 2145 and keeps the text.
    /// </summary>
    public void BtnSearch()
    {
        if (null == m_Input[m_iCurrTab])
            return;

        UIInput Input = m_Input[m_iCurrTab].GetComponentInChildren<UIInput>();

        if (null == Input)
            return;

        if (m_iCurrTab == (int)eGuildDataTab.eTab_Contribute)
        {
            if (string.Empty == Input.text)
            {
                SetTab(eGuildDataTab.eTab_Contribute);
                return;
            }
            // The lookup belongs to LobbyMgr. Only a null result counts as not found.
            guild_member_info Info = LobbyMgr.instance.SearchMember(Input.text);

            if (null != Info)
            {
                InitList();

                // The single-row builder must match the active sub-tab so that the row shows the
                // right rank number and data mode.
                if (m_iContributeTab == (int)eGuildDataContributeTab.eTab_All)
                    StartCoroutine("SetListContributeAll", Info);
                else if (m_iContributeTab == (int)eGuildDataContributeTab.eTab_Season)
                    StartCoroutine("SetListContributeSeason", Info);
                
                Input.text = string.Empty;
            }
            else
            {
                MessageBox.CallMessageBoxE(2145, string.Empty, 1, false, false);
            }
        }
        else if (m_iCurrTab == (int)eGuildDataTab.eTab_Management)
        {
            // Same flow as the contribution search, but a match also becomes the current selection
            // through SetListManagement.
            if (string.Empty == Input.text)
            {
                SetTab(eGuildDataTab.eTab_Management);
                return;
            }
            guild_member_info Info = LobbyMgr.instance.SearchMember(Input.text);

            if (null != Info)
            {
                InitList();

                StartCoroutine("SetListManagement", Info);
                
                Input.text = string.Empty;
            }
            else
            {
                MessageBox.CallMessageBoxE(2145, string.Empty, 1, false, false);
            }
        }
    }

    /// <summary>
    /// Toggle callback: checked means joining is closed. A request is sent only when the wanted
    /// state differs from the stored m_bGuildJoinOnOff, so a toggle value that already matches, as
    /// InitTab sets it, sends nothing. For example, with joining open, checking the box sends a
    /// request for false.
    /// </summary>
    public void BtnJoinRejection(bool bState)
    {
		if (MyInfoMgr.instance.m_GuildInfo.m_bGuildJoinOnOff != (!bState))
			SendPacket.instance.RequestJoinGuildOnOff(!bState);
    }
}
