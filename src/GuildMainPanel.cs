/*
 * Runs a guild screen with three tabs (the player's own guild, a list of all guilds, and a rival
 * tab), each with a header of labels and a paged, draggable list. Tab changes go through SetTab,
 * which resets paging and then builds the list from data cached in LobbyMgr and MyInfoMgr or sends
 * a SendPacket request. Public methods such as OpenTab, SetInfoAll, UpdateMemberList and
 * UpdateUserInfo are the entry points for refreshing the screen when data changes. List rows are
 * prefabs loaded from Resources and built under a UIGrid by coroutines one frame later. The rows
 * are tracked by key in m_UIList so InitList can destroy them before each rebuild. Fixed popups
 * are child objects indexed by eGuildPopup, and a single instantiated confirmation popup is held
 * in m_ObjSendPopup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class GuildMainPanel : MonoBehaviour
{
	/// <summary>
	/// Values index m_Tab, m_TabDisable, m_ListPanel, m_Btn and the per-tab page arrays; eTab_Max
	/// (3) is the loop bound used over all of them and matches their declared lengths.
	/// </summary>
	[HideInInspector]
	public enum eGuildTab
	{
		eTab_My = 0,
		eTab_All = 1,
		eTab_Rival = 2,
		eTab_Max = 3,
	}
	/// <summary>
	/// The first five values index m_Popup, and ePopup_Max (5) is the loop bound in OnEnable, so
	/// ePopup_Detail, being above it, has no slot in m_Popup; ePopup_None marks the reset state set
	/// by OnDisable.
	/// </summary>
	[HideInInspector]
	public enum eGuildPopup
	{
		ePopup_None = -1,
		ePopup_Data = 0,
		ePopup_Reward = 1,
		ePopup_LevelAuthority = 2,
		ePopup_RequestJoinList = 3,
		ePopup_AcceptUserInfo = 4,
		ePopup_Max = 5,
		ePopup_Detail = 6,
	}

	public UIInput 							m_InputSearch;

	public UILabel							m_TextTitleName;
	public UILabel							m_TextMaster;
	public UILabel							m_TextMasterValue;
	public UILabel							m_TextRank;
	public UILabel							m_TextRankValue;
	public UILabel							m_TextLevel;
	public UILabel							m_TextLevelValue;
	public UILabel							m_TextLevelGauge;
	public UIFilledSprite					m_ImgBgLevelGauge;
	public UIFilledSprite					m_ImgLevelGauge;
	public UILabel							m_TextUserCount;
	public UILabel							m_TextUserCountValue;
	public UILabel							m_TextNotice;
	public UILabel							m_TextNoticeValue;

	public GameObject						m_Info;
	public GameObject						m_List;
	public GameObject						m_BtnJoinRequest;
	public GameObject						m_BtnJoinRequestCancel;
	public GameObject						m_BtnCreate;
	public GameObject						m_ImgDisableJoinRequest;
	public GameObject						m_ImgDisableJoinRequestCancel;
	public GameObject						m_ImgDisableCreate;

	/// <summary>
	/// Guild picked on the All tab, assigned only by SetInfoAll and read by BtnJoinRequest and
	/// SendJoinRequest; while it is null, BtnJoinRequest returns without asking.
	/// </summary>
	private guild_info						m_SelectGuildInfo;

	[HideInInspector]
	public GameObject						m_ObjSelect;
	/// <summary>
	/// Holds at most one instantiated confirmation popup: OpenSendPopup destroys any previous one
	/// before creating another, and CloseSendPopup and CloseAllPopup destroy it and reset the field
	/// to null.
	/// </summary>
	private GameObject						m_ObjSendPopup;

	public GameObject[]						m_Popup					= new GameObject[5];
	public GameObject[]						m_ListPanel				= new GameObject[3];

	/// <summary>
	/// Live list rows keyed by guild name (All tab) or member nickname (My tab); Dictionary.Add
	/// throws on a repeated key, so every key added during one build must be distinct.
	/// </summary>
	private Dictionary<string, GameObject> m_UIList = new Dictionary<string, GameObject>();

	public UICheckbox[]						m_Tab					= new UICheckbox[3];
	public UISprite[]						m_TabDisable			= new UISprite[3];

	/// <summary>
	/// Both start at 1 (eTab_All); SetTab copies the current value into m_iPrevTab before switching
	/// so the old tab's checkbox can be unchecked.
	/// </summary>
	private int								m_iPrevTab				= 1;
	private int								m_iCurrTab				= 1;

	public GameObject[]						m_Btn					= new GameObject[3];

	public GameObject[]						m_BtnNextPage			= new GameObject[3];								// 다음 페이지 버튼
	public GameObject[]						m_BtnPrevPage			= new GameObject[3];								// 이전 페이지 버튼
	public GameObject[]						m_ImgDisableNextPage	= new GameObject[3];								// 다음 페이지 버튼
	public GameObject[]						m_ImgDisablePrevPage	= new GameObject[3];								// 이전 페이지 버튼

	public UILabel[]						m_TextPage				= new UILabel[3];									// 페이지 인덱스

	[HideInInspector]
	public eGuildPopup						m_eSendGuildPopup		= eGuildPopup.ePopup_None;									// 팝업 타입

	/// <summary>
	/// One-based page number; BtnPrev never goes below 1 and BtnNext never above m_iMaxListIndex.
	/// </summary>
	private int								m_iCurrListIndex		= 1;												// 리스트 인덱스
	[HideInInspector]					
	public int								m_iMaxListIndex			= 1;												// 리스트 마지막 인덱스

	/// <summary>
	/// Fills the fixed captions from the string table, shows the rival tab only as its disabled
	/// sprite, and blanks the header; Unity calls Awake before the first OnEnable, which then sets
	/// every m_TabDisable entry inactive.
	/// </summary>
	public void Awake()
	{
		m_TextMaster.text = TableManager.instance.GetString( 1024 );
		m_TextLevel.text = TableManager.instance.GetString( 1002 );
		m_TextRank.text = TableManager.instance.GetString( 1003 );
		m_TextUserCount.text = TableManager.instance.GetString( 1004 );
		m_TextNotice.text = TableManager.instance.GetString( 1005 );

		if( null != m_Tab[(int)eGuildTab.eTab_Rival] )
			m_Tab[(int)eGuildTab.eTab_Rival].gameObject.SetActive( false );

		if(null != m_TabDisable[(int)eGuildTab.eTab_Rival])
			m_TabDisable[(int)eGuildTab.eTab_Rival].gameObject.SetActive( true );

		InitInfoAll();
	}

	/// <summary>
	/// Runs each time the panel becomes active: closes every fixed popup, hides all list panels and
	/// tab button groups, shows both page arrows in their disabled look and clears the search box;
	/// m_iCurrTab keeps its previous value.
	/// </summary>
	void OnEnable()
	{
		for(int i = 0; i < (int)eGuildPopup.ePopup_Max; ++i)
		{
			if(null != m_Popup[i])
				m_Popup[i].SetActive( false );
		}

		for(int i = 0; i < (int)eGuildTab.eTab_Max; ++i)
		{
			if(null != m_ListPanel[i])
				m_ListPanel[i].SetActive( false );

			if(null != m_Btn[i])
				m_Btn[i].SetActive( false );

			if(null != m_TabDisable[i])
				m_TabDisable[i].gameObject.SetActive( false );

			if( null != m_BtnNextPage[i] )
				m_BtnNextPage[i].SetActive( false );
			if( null != m_BtnPrevPage[i] )
				m_BtnPrevPage[i].SetActive( false );

			if( null != m_ImgDisableNextPage[i] )
				m_ImgDisableNextPage[i].SetActive( true );
			if( null != m_ImgDisablePrevPage[i] )
				m_ImgDisablePrevPage[i].SetActive( true );
		}

		m_InputSearch.text = string.Empty;
	}

	void OnDisable()
	{
		// Reset so no popup type carries over into the next time the panel is opened.
		m_eSendGuildPopup = eGuildPopup.ePopup_None;
	}

	/// <summary>
	/// SetActive(false) runs OnDisable immediately, then LobbyMgr is told to switch to the main
	/// panel.
	/// </summary>
	public void BtnClose()
	{
		gameObject.SetActive( false );

		LobbyMgr.instance.SetPanel( PanelType.MAIN, PanelType.NONE );
	}

	/// <summary>
	/// Ignored while MyInfoMgr reports loading. On the My tab the search is local: empty text
	/// reloads the whole tab, a known nickname replaces the list with that one member, and an
	/// unknown one shows message 2145. On the All tab empty text reloads page 1, and any other text
	/// is sent to the server. The Rival tab does nothing.
	/// </summary>
	public void BtnSearch()
	{
		if(true == MyInfoMgr.instance.m_bLoading)
			return;

		if(null == m_InputSearch)
			return;

		if(m_iCurrTab == (int)eGuildTab.eTab_My)
		{
			if(string.Empty == m_InputSearch.text)
			{
				SetTab( eGuildTab.eTab_My );
			}
			else
			{
				guild_member_info Info = LobbyMgr.instance.SearchMember( m_InputSearch.text );

				if(null != Info)
				{
					InitList();
					// The string form of StartCoroutine passes one argument and lets the coroutine
					// later be stopped by the same name.
					StartCoroutine( "SetListMy", Info );
					// The box is cleared only after a match, so a failed search leaves the typed
					// name in place.
					m_InputSearch.text = string.Empty;
				}
				else
				{
					MessageBox.CallMessageBoxE( 2145, string.Empty, 1, false, false );
				}
			}
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_All)
		{
			if(string.Empty == m_InputSearch.text)
			{
				SetTab( eGuildTab.eTab_All );
			}
			else
			{
				// A guild already in the cached list is searched by its DB key with an empty name;
				// otherwise the typed name is sent with key 0.
				if(LobbyMgr.instance.m_GuildAllList.ContainsKey( m_InputSearch.text ))
					SendPacket.instance.RequestSearchGuildInfo( string.Empty, LobbyMgr.instance.m_GuildAllList[m_InputSearch.text].m_GuildDBKey );
				else
					SendPacket.instance.RequestSearchGuildInfo( m_InputSearch.text, 0L );
			}
		}
	}

	/// <summary>
	/// Checkbox callbacks fire on both check and uncheck; only the checked state switches tabs, so
	/// the uncheck of the old tab is ignored.
	/// </summary>
	public void BtnMy( bool bState )
	{
		if(true == bState)
			SetTab( eGuildTab.eTab_My );
	}

	public void BtnAll( bool bState )
	{
		if(true == bState)
			SetTab( eGuildTab.eTab_All );
	}

	public void BtnRivalMatch( bool bState )
	{
		if(true == bState)
			SetTab( eGuildTab.eTab_Rival );
	}

	/// <summary>
	/// Moves back one page. The My tab rebuilds locally from the ranking list, while the All tab
	/// asks the server for that page. Because a later page now exists, the next arrow is
	/// re-enabled. For example, going from page 3 of 3 to page 2 shows the next arrow, and reaching
	/// page 1 disables the previous arrow.
	/// </summary>
	public void BtnPrev()
	{
		if(1 >= m_iCurrListIndex)
			return;

		--m_iCurrListIndex;

		if(m_iCurrTab == (int)eGuildTab.eTab_My)
		{
			InitList();
			StartCoroutine( "SetList" );
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_All)
		{
			SendPacket.instance.RequestOpenGuildListUI( m_iCurrListIndex );
		}

		if( null != m_BtnNextPage[m_iCurrTab] )
		{
			if( false == m_BtnNextPage[m_iCurrTab].activeSelf )
				m_BtnNextPage[m_iCurrTab].SetActive( true );
		}

		if( null != m_ImgDisableNextPage[m_iCurrTab] )
		{
			if( true == m_ImgDisableNextPage[m_iCurrTab].activeSelf )
				m_ImgDisableNextPage[m_iCurrTab].SetActive( false );
		}

		if(m_iCurrListIndex == 1)
		{
			if(null != m_BtnPrevPage[m_iCurrTab])
				m_BtnPrevPage[m_iCurrTab].SetActive( false );

			if(null != m_ImgDisablePrevPage[m_iCurrTab])
				m_ImgDisablePrevPage[m_iCurrTab].SetActive( true );
		}

		if(null != m_TextPage[m_iCurrTab])
			m_TextPage[m_iCurrTab].text = m_iCurrListIndex.ToString() + "/" + m_iMaxListIndex.ToString();
	}

	/// <summary>
	/// Mirror of BtnPrev: after moving forward the previous arrow is enabled, and reaching the last
	/// page disables next. For example, with 3 pages, going from 2 to 3 hides the next arrow and
	/// the label reads "3/3".
	/// </summary>
	public void BtnNext()
	{
		if(m_iCurrListIndex >= m_iMaxListIndex)
			return;

		++m_iCurrListIndex;

		if(m_iCurrTab == (int)eGuildTab.eTab_My)
		{
			InitList();
			StartCoroutine( "SetList" );
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_All)
		{
			SendPacket.instance.RequestOpenGuildListUI( m_iCurrListIndex );
		}

		if( null != m_BtnPrevPage[m_iCurrTab] )
		{
			if( false == m_BtnPrevPage[m_iCurrTab].activeSelf )
				m_BtnPrevPage[m_iCurrTab].SetActive( true );
		}

		if( null != m_ImgDisablePrevPage[m_iCurrTab] )
		{
			if( true == m_ImgDisablePrevPage[m_iCurrTab].activeSelf )
				m_ImgDisablePrevPage[m_iCurrTab].SetActive( false );
		}

		if(m_iMaxListIndex == m_iCurrListIndex)
		{
			if(null != m_BtnNextPage[m_iCurrTab])
				m_BtnNextPage[m_iCurrTab].SetActive( false );

			if(null != m_ImgDisableNextPage[m_iCurrTab])
				m_ImgDisableNextPage[m_iCurrTab].SetActive( true );
		}

		if(null != m_TextPage[m_iCurrTab])
			m_TextPage[m_iCurrTab].text = m_iCurrListIndex.ToString() + "/" + m_iMaxListIndex.ToString();
	}

	/// <summary>
	/// Works only on the My tab; opens the data popup directly on its contribution sub-tab.
	/// </summary>
	public void BtnData()
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_My)
			return;

		if(null == m_Popup[(int)eGuildPopup.ePopup_Data])
			return;

		m_Popup[(int)eGuildPopup.ePopup_Data].SetActive( true );

		GuildPopupDataPanel Popup = m_Popup[(int)eGuildPopup.ePopup_Data].GetComponent<GuildPopupDataPanel>();
		if(null == Popup)
			return;

		Popup.SetTab( GuildPopupDataPanel.eGuildDataTab.eTab_Contribute );
	}

	public void BtnReward()
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_My)
			return;

		if(null == m_Popup[(int)eGuildPopup.ePopup_Reward])
			return;

		m_Popup[(int)eGuildPopup.ePopup_Reward].SetActive( true );

		GuildPopupRewardPanel Popup = m_Popup[(int)eGuildPopup.ePopup_Reward].GetComponent<GuildPopupRewardPanel>();
		if(null == Popup)
			return;

		Popup.Set();
	}

	/// <summary>
	/// Requires the player's own guild info to be loaded before opening the withdrawal
	/// confirmation.
	/// </summary>
	public void BtnWithdrawal()
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_My)
			return;

		guild_info Info = MyInfoMgr.instance.m_GuildInfo;
		if(null == Info)
			return;

		OpenSendPopup( (int)GuildPopupPanel.ePopupType.eTypeWithdrawal );
	}

	public void BtnCreate()
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_All)
			return;

		OpenSendPopup( (int)GuildPopupPanel.ePopupType.eTypeCreate );
	}

	/// <summary>
	/// Builds the prompt by replacing "%n" in message 2101 with the selected guild's name. The
	/// MessageBox calls back by method name: OK runs SendJoinRequest and cancel runs
	/// JoinRequestCancel, so renaming either method breaks the prompt. The create button is
	/// disabled while the prompt is open, and only the cancel path restores it here.
	/// </summary>
	public void BtnJoinRequest()
	{
		if (MyInfoMgr.instance.m_bLoading) return;
		if (m_iCurrTab != (int)eGuildTab.eTab_All) return;

		if (null == m_SelectGuildInfo) return;

		string STR_JOIN_ASK = TableManager.instance.GetMessage(2101);
		string result = STR_JOIN_ASK.Replace("%n", m_SelectGuildInfo.m_strGuildName);

		MessageBox.CallMessageBox( MessageBoxType.OKCANEL, result, gameObject, "SendJoinRequest", "JoinRequestCancel", string.Empty, string.Empty );
		
		if(null != m_BtnCreate)
			m_BtnCreate.SetActive( false );

		if(null != m_ImgDisableCreate)
			m_ImgDisableCreate.SetActive( true );
	}

	/// <summary>
	/// The prompt text uses the guild name stored in the player's own info, and OK calls
	/// SendJoinRequestCancel by name.
	/// </summary>
	public void BtnJoinRequestCancel()
	{
		if (MyInfoMgr.instance.m_bLoading) return;
		if (m_iCurrTab != (int)eGuildTab.eTab_All) return;
		
		string STR_GUILD_CANCLE = TableManager.instance.GetMessage(2121);
		string result = STR_GUILD_CANCLE.Replace("%n", MyInfoMgr.instance.Myinfo.m_GuildName);

		MessageBox.CallMessageBox(MessageBoxType.OKCANEL, result, gameObject, "SendJoinRequestCancel", string.Empty, string.Empty, string.Empty);
	}

	/// <summary>
	/// Relies on m_SelectGuildInfo having been set, which BtnJoinRequest checked before opening the
	/// prompt that leads here.
	/// </summary>
	public void SendJoinRequest()
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_All)
			return;

		SendPacket.instance.RequestJoinGuild( m_SelectGuildInfo.m_GuildDBKey );
	}

	/// <summary>
	/// Undoes the create-button lock applied by BtnJoinRequest when the join prompt is dismissed.
	/// </summary>
	public void JoinRequestCancel()
	{
		if(null != m_BtnCreate)
			m_BtnCreate.SetActive( true );

		if(null != m_ImgDisableCreate)
			m_ImgDisableCreate.SetActive( false );
	}

	public void SendJoinRequestCancel()
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_All)
			return;

		SendPacket.instance.RequestJoinGuildCancle();
	}

	public void BtnRivalRequest() 
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_Rival)
			return;
	}

	/// <summary>
	/// Swaps the checkbox states, resets paging to page 1 of 1 and disables the previous arrow
	/// before loading. On the My tab, if this panel is active it rebuilds from cached data;
	/// otherwise it asks the server to open the guild UI. On the All tab it blanks the header and
	/// requests page 1 of the guild list.
	/// </summary>
	public void SetTab( eGuildTab eTab )
	{
		m_iPrevTab = m_iCurrTab;
		m_iCurrTab = (int)eTab;

		if( null != m_Tab[m_iPrevTab] )
		{
			// Comparing a UnityEngine.Object with true uses its implicit bool conversion, which is
			// the same test as the null check above.
			if( true == m_Tab[m_iPrevTab] )
				m_Tab[m_iPrevTab].isChecked = false;
		}

		if(null != m_Tab[m_iCurrTab])
		{
			if(false == m_Tab[m_iCurrTab].isChecked)
				m_Tab[m_iCurrTab].isChecked = true;
		}

		m_eSendGuildPopup	= eGuildPopup.ePopup_Max;
		m_iCurrListIndex	= 1;
		m_iMaxListIndex		= 1;

		if(null != m_BtnPrevPage[m_iCurrTab])
			m_BtnPrevPage[m_iCurrTab].SetActive( false );

		if(null != m_ImgDisablePrevPage[m_iCurrTab])
			m_ImgDisablePrevPage[m_iCurrTab].SetActive( true );

		if(m_iCurrTab == (int)eGuildTab.eTab_My)
		{	
			if(true == gameObject.activeSelf)
			{
				InitTab();
				OpenTab();
			}
			else
			{
				SendPacket.instance.RequestOpenGuildUI();
			}
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_All)
		{
			InitInfoAll();
			SendPacket.instance.RequestOpenGuildListUI( m_iCurrListIndex );
		}
	}

	/// <summary>
	/// The My tab checkbox is shown only when the player has a guild DB key above 0 and IsGuildUser
	/// is true; otherwise only its disabled sprite appears. Nothing changes unless both objects are
	/// assigned.
	/// </summary>
	public void InitTab()
	{
		if(null != m_Tab[(int)eGuildTab.eTab_My] && null != m_TabDisable[(int)eGuildTab.eTab_My])
		{
			if(0L < MyInfoMgr.instance.GuildDBKey && true == MyInfoMgr.instance.IsGuildUser())
			{
				m_Tab[(int)eGuildTab.eTab_My].gameObject.SetActive( true );
				m_TabDisable[(int)eGuildTab.eTab_My].gameObject.SetActive( false );
			}
			else
			{
				m_Tab[(int)eGuildTab.eTab_My].gameObject.SetActive( false );
				m_TabDisable[(int)eGuildTab.eTab_My].gameObject.SetActive( true );
			}
		}
	}

	/// <summary>
	/// Builds the current tab's list and then sets the page label and arrows. It finishes by
	/// refreshing the My header and showing only the current tab's button group.
	/// </summary>
	public void OpenTab()
	{
		if(m_iCurrTab == (int)eGuildTab.eTab_My)
		{
			// Page count is the ceiling of members / 50. For example, 120 members gives 120 % 50 =
			// 20 and 120 / 50 = 2, so 3 pages, while 100 members gives exactly 2.
			int			 iVal	= LobbyMgr.instance.m_GuildMyMemberNumList.Count % 50;
			int			 iRet	= LobbyMgr.instance.m_GuildMyMemberNumList.Count / 50;
			m_iMaxListIndex		= (0 < iVal) ? iRet + 1 : iRet;

			InitList();
			StartCoroutine( "SetList" );
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_All)
		{
			// The All list is built only when the cached guild list has entries; otherwise the
			// previously hidden panel stays hidden.
			if(0 < LobbyMgr.instance.m_GuildAllList.Count)
			{
				InitList();
				StartCoroutine( "SetList" );
			}
		}

		if(null != m_TextPage[m_iCurrTab])
			m_TextPage[m_iCurrTab].text = m_iCurrListIndex.ToString() + "/" + m_iMaxListIndex.ToString();

		// On page 1 the previous arrow is always disabled and next depends on whether more pages
		// exist. Past page 1 only the next arrow is updated here.
		if(m_iCurrListIndex == 1)
		{
			if(m_iCurrListIndex == m_iMaxListIndex)		// 현재 1번 페이지 / 최대 1번 페이지
			{
				if(null != m_BtnPrevPage[m_iCurrTab])
					m_BtnPrevPage[m_iCurrTab].SetActive( false );

				if(null != m_ImgDisablePrevPage[m_iCurrTab])
					m_ImgDisablePrevPage[m_iCurrTab].SetActive( true );

				if(null != m_BtnNextPage[m_iCurrTab])
					m_BtnNextPage[m_iCurrTab].SetActive( false );

				if(null != m_ImgDisableNextPage[m_iCurrTab])
					m_ImgDisableNextPage[m_iCurrTab].SetActive( true );
			}
			else										// 현재 1번 페이지 / 최대 2번 이상의 페이지
			{
				if(null != m_BtnPrevPage[m_iCurrTab])
					m_BtnPrevPage[m_iCurrTab].SetActive( false );

				if(null != m_ImgDisablePrevPage[m_iCurrTab])
					m_ImgDisablePrevPage[m_iCurrTab].SetActive( true );

				if(null != m_BtnNextPage[m_iCurrTab])
					m_BtnNextPage[m_iCurrTab].SetActive( true );

				if(null != m_ImgDisableNextPage[m_iCurrTab])
					m_ImgDisableNextPage[m_iCurrTab].SetActive( false );
			}
		}
		else if(m_iCurrListIndex < m_iMaxListIndex)
		{
			if(null != m_BtnNextPage[m_iCurrTab])
				m_BtnNextPage[m_iCurrTab].SetActive( true );

			if(null != m_ImgDisableNextPage[m_iCurrTab])
				m_ImgDisableNextPage[m_iCurrTab].SetActive( false );
		}
		else if(m_iCurrListIndex >= m_iMaxListIndex)
		{
			if(null != m_BtnNextPage[m_iCurrTab])
				m_BtnNextPage[m_iCurrTab].SetActive( false );

			if(null != m_ImgDisableNextPage[m_iCurrTab])
				m_ImgDisableNextPage[m_iCurrTab].SetActive( true );
		}
		
		if(m_iCurrTab == (int)eGuildTab.eTab_My)
			SetInfoMy();

		for(int i = 0; i < (int)eGuildTab.eTab_Max; ++i)
		{
			if(null != m_Btn[i])
				m_Btn[i].SetActive( (m_iCurrTab == i) ? true : false );
		}

		// Called last so the join, cancel and create buttons reflect the player's current guild
		// state for the tab just opened.
		UpdateBtnJoin();
	}

	/// <summary>
	/// Destroys every row object and empties m_UIList, then hides all list panels; each list
	/// coroutine reactivates only the current tab's panel. Unity finishes Destroy at the end of the
	/// frame, and the coroutines wait one frame before adding rows.
	/// </summary>
	private void InitList()
	{
		foreach(KeyValuePair<string, GameObject> Data in m_UIList)
		{
			Object.DestroyObject(Data.Value);
		}

		m_UIList.Clear();

		for(int i = 0; i < (int)eGuildTab.eTab_Max; ++i)
		{
			if(null != m_ListPanel[i])
				m_ListPanel[i].gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// Only the All tab changes buttons. A player with a guild DB key cannot create a guild, and
	/// sees the cancel button only while IsGuildWaitUser is true. A player without one sees create
	/// and join.
	/// </summary>
	public void UpdateBtnJoin()
	{
		if(null == m_Btn[m_iCurrTab])
			return;

		if(m_iCurrTab == (int)eGuildTab.eTab_My)
		{
			return;
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_All)
		{
			m_Btn[m_iCurrTab].SetActive( true );

			if(0L < MyInfoMgr.instance.GuildDBKey)
			{
				if(true == MyInfoMgr.instance.IsGuildWaitUser())
				{
					if(null != m_BtnJoinRequestCancel)
						m_BtnJoinRequestCancel.SetActive( true );

					if(null != m_BtnJoinRequest)
						m_BtnJoinRequest.SetActive( false );
				}
				else
				{
					if(null != m_BtnJoinRequestCancel)
						m_BtnJoinRequestCancel.SetActive( false );

					if(null != m_BtnJoinRequest)
						m_BtnJoinRequest.SetActive( false );
				}

				if(null != m_BtnCreate)
					m_BtnCreate.SetActive( false );

				if(null != m_ImgDisableCreate)
					m_ImgDisableCreate.SetActive( true );
			}
			else
			{
				if(null != m_BtnCreate)
					m_BtnCreate.SetActive( true );

				if(null != m_ImgDisableCreate)
					m_ImgDisableCreate.SetActive( false );

				if(null != m_BtnJoinRequestCancel)
					m_BtnJoinRequestCancel.SetActive( false );

				if(null != m_BtnJoinRequest)
					m_BtnJoinRequest.SetActive( true );
			}
		}
		else if(m_iCurrTab == (int)eGuildTab.eTab_Rival)
		{
			return;
		}
	}

	/// <summary>
	/// Shows a single searched guild as the only row, highlighted with EnableBgOn. Dragging is
	/// switched off because one row never needs scrolling.
	/// </summary>
	private IEnumerator SetListAll( guild_list_info Info )
	{
		yield return null;

		if(null == m_ListPanel[m_iCurrTab])
			yield break;

		m_ListPanel[m_iCurrTab].gameObject.SetActive( true );

		UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
		UIDraggablePanel Drag = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();
		if(null != Grid && null != Drag)
		{
			object objLoadListItem = Resources.Load( "UI/GuildListItemAll" );

			if(null != objLoadListItem)
			{
				GameObject objItem				= Instantiate( (GameObject)objLoadListItem ) as GameObject;
				objItem.transform.parent		= Grid.transform;
				objItem.transform.localPosition = Vector3.zero;
				objItem.transform.localScale	= Vector3.one;
				objItem.transform.localRotation = Quaternion.identity;

				objItem.GetComponent<UIDragPanelContents>().draggablePanel = Drag;

				objItem.GetComponent<GuildMainAllItemUI>().SetParent( gameObject );
				objItem.GetComponent<GuildMainAllItemUI>().SetData( Info );
				objItem.GetComponent<GuildMainAllItemUI>().EnableBgOn();

				m_UIList.Add( Info.m_strGuildName, objItem );
			}

			Grid.Reposition();
			Drag.ResetPosition();
			Drag.enabled = false;
		}

		StopCoroutine( "SetListAll");
	}

	/// <summary>
	/// Shows one searched member; the rank number is set only when the nickname is in
	/// m_GuildMyMemberNumList, otherwise the item keeps its default index.
	/// </summary>
	private IEnumerator SetListMy( guild_member_info Info ) 
	{
		yield return null;

		if(null == m_ListPanel[m_iCurrTab])
			yield break;

		m_ListPanel[m_iCurrTab].gameObject.SetActive( true );

		UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
		UIDraggablePanel Drag = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();
		if(null != Grid && null != Drag)
		{
			object objLoadListItem = Resources.Load( "UI/GuildListItemMy" );

			if(null != objLoadListItem)
			{
				GameObject objItem				= Instantiate( (GameObject)objLoadListItem ) as GameObject;
				objItem.transform.parent		= Grid.transform;
				objItem.transform.localPosition = Vector3.zero;
				objItem.transform.localScale	= Vector3.one;
				objItem.transform.localRotation = Quaternion.identity;

				objItem.GetComponent<UIDragPanelContents>().draggablePanel = Drag;
				if(LobbyMgr.instance.m_GuildMyMemberNumList.ContainsKey( Info.m_strMemberNickName ))
					objItem.GetComponent<GuildMainMyItemUI>().SetIndex( LobbyMgr.instance.m_GuildMyMemberNumList[Info.m_strMemberNickName] );
				objItem.GetComponent<GuildMainMyItemUI>().SetData( Info );
				
				m_UIList.Add( Info.m_strMemberNickName, objItem );
			}

			Grid.Reposition();
			Drag.ResetPosition();
			Drag.enabled = false;
		}

		StopCoroutine( "SetListMy" );
	}

	/// <summary>
	/// Coroutine started by name after InitList; it waits one frame, then fills the current tab's
	/// grid and enables dragging only for longer lists.
	/// </summary>
	private IEnumerator SetList()
	{
		yield return null;

		if(null == m_ListPanel[m_iCurrTab])
			yield break;

		m_ListPanel[m_iCurrTab].gameObject.SetActive( true );

		UIGrid Grid = m_ListPanel[m_iCurrTab].GetComponentInChildren<UIGrid>();
		UIDraggablePanel Drag = m_ListPanel[m_iCurrTab].GetComponent<UIDraggablePanel>();
		if(null != Grid && null != Drag)
		{
			if(m_iCurrTab == (int)eGuildTab.eTab_My)
			{
				object objLoadListItem = Resources.Load( "UI/GuildListItemMy" );

				if(null != objLoadListItem)
				{
					// Takes the slice of the ranking list for the current page. For example, page
					// 2 covers indices 50 to 99 and stops early at the end of m_ListMemberRanking.
					// Ranks without an entry in m_GuildMyMemberList are skipped, so a page can
					// hold fewer than 50 rows.
					int iMaxIndex = m_iCurrListIndex * 50;
					for(int i = (m_iCurrListIndex - 1) * 50; i < iMaxIndex; ++i)
					{
						if(i >= LobbyMgr.instance.m_ListMemberRanking.Count)
							break;

						LobbyMgr.GuildRanking RankInfo = LobbyMgr.instance.m_ListMemberRanking[i];

						if(null == RankInfo)
							continue;

						if(false == LobbyMgr.instance.m_GuildMyMemberList.ContainsKey( RankInfo.m_strName ))
							continue;

						guild_member_info Info = LobbyMgr.instance.m_GuildMyMemberList[RankInfo.m_strName];

						if(null == Info)
							continue;

						GameObject objItem				= Instantiate( (GameObject)objLoadListItem ) as GameObject;
						objItem.transform.parent		= Grid.transform;
						objItem.transform.localPosition = Vector3.zero;
						objItem.transform.localScale	= Vector3.one;
						objItem.transform.localRotation = Quaternion.identity;

						objItem.GetComponent<UIDragPanelContents>().draggablePanel = Drag;
						objItem.GetComponent<GuildMainMyItemUI>().SetIndex( RankInfo.m_iNumber );
						objItem.GetComponent<GuildMainMyItemUI>().SetData( Info );
						
						m_UIList.Add( Info.m_strMemberNickName, objItem );
					}
				}
			}
			else if(m_iCurrTab == (int)eGuildTab.eTab_All)
			{
				object objLoadListItem = Resources.Load( "UI/GuildListItemAll" );

				if(null != objLoadListItem)
				{
					// Adds every cached guild in the dictionary's enumeration order; the server is
					// asked only for the page index, so this cache holds the requested page's
					// guilds.
					foreach(KeyValuePair<string, guild_list_info> Data in LobbyMgr.instance.m_GuildAllList)
					{
						guild_list_info Info = Data.Value;
						if(null == Info)
							continue;

						GameObject objItem				= Instantiate( (GameObject)objLoadListItem ) as GameObject;
						objItem.transform.parent		= Grid.transform;
						objItem.transform.localPosition = Vector3.zero;
						objItem.transform.localScale	= Vector3.one;
						objItem.transform.localRotation = Quaternion.identity;

						objItem.GetComponent<UIDragPanelContents>().draggablePanel = Drag;
						objItem.GetComponent<GuildMainAllItemUI>().SetParent( gameObject );
						objItem.GetComponent<GuildMainAllItemUI>().SetData( Info );

						m_UIList.Add( Info.m_strGuildName, objItem );

						// Because InitList emptied m_UIList, a count of 1 identifies the first
						// row. That row is highlighted and its details are requested by DB key to
						// fill the header.
						if(1 == m_UIList.Count)
						{
							objItem.GetComponent<GuildMainAllItemUI>().EnableBgOn();
							SendPacket.instance.RequestSearchGuildInfo( string.Empty, Info.m_GuildDBKey );
						}
					}
				}
			}
			else if(m_iCurrTab == (int)eGuildTab.eTab_Rival)
			{
				object objLoadListItem = Resources.Load( "UI/GuildListItemRival" );

				if(null != objLoadListItem)
				{
					// Creates 20 rows of the rival prefab without calling any data setter on them.
					for(int i = 0; i < 20; ++i)
					{
						GameObject objItem				= Instantiate( (GameObject)objLoadListItem ) as GameObject;
						objItem.transform.parent		= Grid.transform;
						objItem.transform.localPosition = Vector3.zero;
						objItem.transform.localScale	= Vector3.one;
						objItem.transform.localRotation = Quaternion.identity;

						objItem.GetComponent<UIDragPanelContents>().draggablePanel = Drag;

						m_UIList.Add( string.Empty, objItem );
					}
				}
			}

			Grid.Reposition();
			Drag.ResetPosition();
			// Dragging is enabled only for more than 3 rows: 3 rows leave it off, and 4 turn it
			// on.
			if(true == m_ListPanel[m_iCurrTab].activeSelf)
			{
				if(3 < m_UIList.Count)
					Drag.enabled = true;
				else
					Drag.enabled = false;
			}
			StopCoroutine( "SetList");
		}
	}

	/// <summary>
	/// Fills the header from MyInfoMgr.m_GuildInfo, or blanks every value label when it is null. In
	/// the null case the gauge objects keep whatever visibility they had.
	/// </summary>
	public void SetInfoMy()
	{
		if(null == MyInfoMgr.instance.m_GuildInfo)
		{
			if(null != m_TextTitleName)
				m_TextTitleName.text = string.Empty;

			if(null != m_TextMasterValue)
				m_TextMasterValue.text = string.Empty;

			if(null != m_TextRankValue)
				m_TextRankValue.text = string.Empty;

			if(null != m_TextLevelValue)
				m_TextLevelValue.text = string.Empty;

			if(null != m_TextUserCountValue)
				m_TextUserCountValue.text = string.Empty;

			if( null != m_TextNotice )
				m_TextNotice.text = TableManager.instance.GetString( 1005 );

			if(null != m_TextNoticeValue)
				m_TextNoticeValue.text = string.Empty;
		}
		else
		{
			guild_info Info = MyInfoMgr.instance.m_GuildInfo;

			if(null != m_TextTitleName)
				m_TextTitleName.text = Info.m_strGuildName;

			if(null != m_TextMasterValue)
				m_TextMasterValue.text = Info.m_strGuildMasterNick;

			if(null != m_TextRankValue)
				m_TextRankValue.text = Info.m_eGuildRank.ToString() + TableManager.instance.GetString( 26 );

			if(null != m_TextLevelValue)
				m_TextLevelValue.text = TableManager.instance.GetString( 1029 ) + Info.m_iGuildLevel.ToString();

			if(null != m_ImgBgLevelGauge)
				m_ImgBgLevelGauge.gameObject.SetActive( true );

			if(null != m_ImgLevelGauge && null != m_TextLevelGauge)
			{
				m_ImgLevelGauge.gameObject.SetActive( true );
				m_TextLevelGauge.gameObject.SetActive( true );

				// Zero level points shows an empty gauge without consulting the level table.
				if(0 == Info.m_iGuildLevelPoint)
				{
					m_ImgLevelGauge.fillAmount = 0.0f;
					m_TextLevelGauge.text = "0.0%";
				}
				else if(TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey( Info.m_iGuildLevel ) &&
						TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey( Info.m_iGuildLevel + 1 ))
				{
					GuildTable PrevData			= TableManager.instance.m_GuildTable.m_GuildTable[Info.m_iGuildLevel];
					GuildTable CurrData			= TableManager.instance.m_GuildTable.m_GuildTable[Info.m_iGuildLevel + 1];

					float fMaxDelta				= (float)(CurrData.m_iMaxExp - PrevData.m_iMaxExp);
					float fCurDelta				= (float)(Info.m_iGuildLevelPoint - PrevData.m_iMaxExp);
					float fRet					= fCurDelta / fMaxDelta;

					m_ImgLevelGauge.fillAmount	= fRet;
					m_TextLevelGauge.text		= string.Format( "{0:0.0}", (fRet * 100.0f)) + "%";
				}
				else if(TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey( Info.m_iGuildLevel ) &&
						false == TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey( Info.m_iGuildLevel + 1 ))
				{
					m_ImgLevelGauge.fillAmount = 1.0f;
					m_TextLevelGauge.text = "100%";
				}
			}

			if(null != m_TextUserCountValue)
				m_TextUserCountValue.text = Info.m_iGuildMemberCount.ToString() + TableManager.instance.GetString( 1031 );

			if(null != m_TextNotice)
				m_TextNotice.text = TableManager.instance.GetString( 1005 );

			if(null != m_TextNoticeValue)
				m_TextNoticeValue.text = Info.m_strGuildNotice;
		} 
	}

	/// <summary>
	/// Clears the header for the All tab and hides the level gauge. It switches the notice caption
	/// to string 1037, where the My tab uses 1005.
	/// </summary>
	public void InitInfoAll()
	{
		if(null != m_TextTitleName)
			m_TextTitleName.text = string.Empty;

		if(null != m_TextMasterValue)
			m_TextMasterValue.text = string.Empty;

		if(null != m_TextRankValue)
			m_TextRankValue.text = string.Empty;

		if(null != m_TextLevelValue)
			m_TextLevelValue.text = string.Empty;

		if(null != m_TextLevelGauge)
			m_TextLevelGauge.gameObject.SetActive( false );

		if(null != m_ImgBgLevelGauge)
			m_ImgBgLevelGauge.gameObject.SetActive( false );

		if(null != m_ImgLevelGauge)
			m_ImgLevelGauge.gameObject.SetActive( false );

		if(null != m_TextUserCountValue)
			m_TextUserCountValue.text = string.Empty;

		if( null != m_TextNotice )
			m_TextNotice.text = TableManager.instance.GetString( 1037 );

		if(null != m_TextNoticeValue)
			m_TextNoticeValue.text = string.Empty;
	}

	/// <summary>
	/// Overwrites only the master label and leaves the rest of the header as it is.
	/// </summary>
	public void SetMasterNick( string name )
	{
		m_TextMasterValue.text = name;
	}

	/// <summary>
	/// Stores the guild first, so m_SelectGuildInfo is replaced even when a DB key of 0 or less
	/// stops the method. If the search text equals the guild name ignoring case, the box is cleared
	/// and the list becomes that guild alone. The header then shows the guild's advert text in
	/// place of a notice, with the gauge hidden.
	/// </summary>
	public void SetInfoAll( guild_info Info )
	{
		m_SelectGuildInfo = Info;

		if(0L >= m_SelectGuildInfo.m_GuildDBKey)
			return;

		if(string.Empty != m_InputSearch.text)
		{
			string strInput		= m_InputSearch.text.ToLower();
			string strSelect	= m_SelectGuildInfo.m_strGuildName.ToLower();

			if(null != m_InputSearch && strSelect == strInput)
			{
				m_InputSearch.text = string.Empty;

				InitList();

				// Copies the fields the All-tab row needs into a list entry; m_iNumber is set to 0
				// for this single search result.
				guild_list_info AddInfo				= new guild_list_info();
				AddInfo.m_iNumber					= 0;
				AddInfo.m_GuildDBKey				= Info.m_GuildDBKey;
				AddInfo.m_strGuildName				= Info.m_strGuildName;
				AddInfo.m_strMasterNickName			= Info.m_strGuildMasterNick;
				AddInfo.m_eGuildRank				= Info.m_eGuildRank;

				InitList();
				StartCoroutine( "SetListAll", AddInfo );
			}
		}

		if(null != m_TextTitleName)
			m_TextTitleName.text = m_SelectGuildInfo.m_strGuildName;

		if(null != m_TextMasterValue)
			m_TextMasterValue.text = m_SelectGuildInfo.m_strGuildMasterNick;

		if(null != m_TextRankValue)
			m_TextRankValue.text = m_SelectGuildInfo.m_eGuildRank.ToString() + TableManager.instance.GetString( 26 );

		if(null != m_TextLevelValue)
			m_TextLevelValue.text = TableManager.instance.GetString( 1029 ) + m_SelectGuildInfo.m_iGuildLevel.ToString();

		if(null != m_TextLevelGauge)
			m_TextLevelGauge.gameObject.SetActive( false );

		if(null != m_ImgBgLevelGauge)
			m_ImgBgLevelGauge.gameObject.SetActive( false );

		if(null != m_ImgLevelGauge)
			m_ImgLevelGauge.gameObject.SetActive( false );

		if(null != m_TextUserCountValue)
			m_TextUserCountValue.text = m_SelectGuildInfo.m_iGuildMemberCount.ToString() + TableManager.instance.GetString( 1031 );

		if( null != m_TextNotice )
			m_TextNotice.text = TableManager.instance.GetString( 1037 );

		if(null != m_TextNoticeValue)
			m_TextNoticeValue.text = m_SelectGuildInfo.m_strGuildAD;
	}

	/// <summary>
	/// Changes only gauge visibility; no header text is written from Info.
	/// </summary>
	public void SetInfoRival( guild_info Info )
	{
		if(null != m_ImgBgLevelGauge)
			m_ImgBgLevelGauge.gameObject.SetActive( false );

		if(null != m_ImgLevelGauge)
			m_ImgLevelGauge.gameObject.SetActive( false );

		if(null != m_TextLevelGauge)
			m_TextLevelGauge.gameObject.SetActive( false );
	}

	/// <summary>
	/// Opens the data popup and has it rebuild its tabs (InitTab before OpenTab), without the fixed
	/// sub-tab BtnData selects.
	/// </summary>
	public void OpenData()
	{
		if(null == m_Popup[(int)eGuildPopup.ePopup_Data])
			return;

		m_Popup[(int)eGuildPopup.ePopup_Data].SetActive( true );

		GuildPopupDataPanel Popup = m_Popup[(int)eGuildPopup.ePopup_Data].GetComponent<GuildPopupDataPanel>();
		if(null == Popup)
			return;

		Popup.InitTab();
		Popup.OpenTab();
	}

	public void OpenJoinRequestListPopup()
	{
		if(null == m_Popup[(int)eGuildPopup.ePopup_RequestJoinList])
			return;

		m_Popup[(int)eGuildPopup.ePopup_RequestJoinList].SetActive( true );

		GuildPopupJoinRequest Popup = m_Popup[(int)eGuildPopup.ePopup_RequestJoinList].GetComponent<GuildPopupJoinRequest>();
		if(null == Popup)
			return;

		Popup.SetList();
	}

	/// <summary>
	/// Opens the accept popup and hands it the applicant through StartSetData; it is hidden again
	/// by CloseRequestAcceptPopup.
	/// </summary>
	public void OpenJoinRequestAcceptPopup( guild_member_info Info )
	{
		if(null == m_Popup[(int)eGuildPopup.ePopup_AcceptUserInfo])
			return;

		m_Popup[(int)eGuildPopup.ePopup_AcceptUserInfo].SetActive( true );

		GuildPopupAcceptPanel Popup = m_Popup[(int)eGuildPopup.ePopup_AcceptUserInfo].GetComponent<GuildPopupAcceptPanel>();
		if(null == Popup)
			return;

		Popup.StartSetData( Info );
	}

	public void CloseRequestAcceptPopup()
	{
		if(null == m_Popup[(int)eGuildPopup.ePopup_AcceptUserInfo])
			return;

		m_Popup[(int)eGuildPopup.ePopup_AcceptUserInfo].SetActive( false );
	}

	/// <summary>
	/// Removes the data popup's edit child, rebuilds its tabs, then redraws the My header from
	/// MyInfoMgr.m_GuildInfo.
	/// </summary>
	public void CloseDataEditPopup()
	{
		if(null == m_Popup[(int)eGuildPopup.ePopup_Data])
			return;

		GuildPopupDataPanel Popup = m_Popup[(int)eGuildPopup.ePopup_Data].GetComponent<GuildPopupDataPanel>();
		if(null == Popup)
			return;

		Popup.DestroyEditPopup();
		Popup.InitTab();
		Popup.OpenTab();

		SetInfoMy();
	}

	/// <summary>
	/// Refreshes one member's row in place, without rebuilding the list. This happens only on the
	/// My tab, when the nickname is in the cached member list and currently has a row. An open data
	/// popup is also told to update that member.
	/// </summary>
	public void UpdateUserInfo( string strUserName )
	{
		if(m_iCurrTab != (int)eGuildTab.eTab_My)
			return;

		if(false == LobbyMgr.instance.m_GuildMyMemberList.ContainsKey( strUserName ))
			return;

		if(m_UIList.ContainsKey( strUserName ))
		{
			GuildMainMyItemUI ItemData = m_UIList[strUserName].GetComponent<GuildMainMyItemUI>();
			if(null != ItemData)
				ItemData.SetData( LobbyMgr.instance.m_GuildMyMemberList[strUserName] );

			if(true == m_Popup[(int)eGuildPopup.ePopup_Data].activeSelf)
			{
				GuildPopupDataPanel Popup = m_Popup[(int)eGuildPopup.ePopup_Data].GetComponent<GuildPopupDataPanel>();
				if(null == Popup)
					return;

				Popup.UpdateUserInfo( strUserName );
			}
		}
	}

	public GuildPopupJoinRequest GetPopupJoinRequest()
	{
		return m_Popup[(int)eGuildPopup.ePopup_RequestJoinList].GetComponent<GuildPopupJoinRequest>();
	}

	public GuildPopupLevelPanel GuildPopupLevelAuthority()
	{
		return m_Popup[(int)eGuildPopup.ePopup_LevelAuthority].GetComponent<GuildPopupLevelPanel>();
	}

	/// <summary>
	/// If the current popup has the request-accept type, the call returns and that popup stays.
	/// Otherwise the old popup is destroyed and a new one is parented to the main camera at z -500
	/// and configured with the type and optional string and long arguments.
	/// </summary>
	public void OpenSendPopup( int iPopupType, string strTemp = "", long lTemp = -1 )
	{
		if(null != m_ObjSendPopup)
		{
			GuildPopupPanel Popup = m_ObjSendPopup.GetComponent<GuildPopupPanel>();
			if(null != Popup && Popup.m_iCurrObjectPopup == (int)GuildPopupPanel.ePopupType.eTypeRequestAccept)
				return;

			Object.DestroyObject( m_ObjSendPopup );
		}

		m_ObjSendPopup = Instantiate( Resources.Load("UI/GuildPopup") ) as GameObject;
		if(null != m_ObjSendPopup)
		{
			m_ObjSendPopup.transform.parent = Camera.mainCamera.transform;
			m_ObjSendPopup.transform.localScale = Vector3.one;
			m_ObjSendPopup.transform.localPosition = new Vector3(0, 0, -500);
			m_ObjSendPopup.GetComponent<GuildPopupPanel>().SetData( iPopupType, strTemp, lTemp );
		}
	}

	/// <summary>
	/// Reloads the My tab and, when the data popup component exists, switches it to its management
	/// sub-tab.
	/// </summary>
	public void UpdateMemberList()
	{
		SetTab( eGuildTab.eTab_My );

		if(null != m_Popup[(int)eGuildPopup.ePopup_Data])
		{
			GuildPopupDataPanel Popup = m_Popup[(int)eGuildPopup.ePopup_Data].GetComponent<GuildPopupDataPanel>();

			if(null != Popup)
				Popup.SetTab( GuildPopupDataPanel.eGuildDataTab.eTab_Management );
		}
	}

	public void CloseSendPopup()
	{
		if(null == m_ObjSendPopup)
			return;

		// Deactivating first hides the popup at once, since Destroy only completes at the end of
		// the frame.
		m_ObjSendPopup.SetActive( false );

		Object.DestroyObject( m_ObjSendPopup );
		m_ObjSendPopup = null;
	}

	public void CloseLevelAuthorityPopup()
	{
		if(null == m_Popup[(int)eGuildPopup.ePopup_LevelAuthority])
			return;

		m_Popup[(int)eGuildPopup.ePopup_LevelAuthority].SetActive( false );
	}

	/// <summary>
	/// Hides every fixed popup in m_Popup and destroys the confirmation popup, leaving the tab and
	/// list as they are.
	/// </summary>
	public void CloseAllPopup()
	{
		foreach(GameObject Popup in m_Popup)
		{
			Popup.SetActive( false );
		}
		
		if(m_ObjSendPopup != null)
		{
			Object.DestroyObject( m_ObjSendPopup );
			m_ObjSendPopup = null;
		}
	}
}
