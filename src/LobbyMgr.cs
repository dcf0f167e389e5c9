/*
 * Drives the lobby scene. It reads player, friend, score, memo, guild and tournament data from
 * MyInfoMgr and TableManager, turns that data into NGUI labels and scrolling rows, and switches
 * which entries of m_PanelList are visible. Start picks one of four paths: a patch notice, the
 * tutorial, the daily event notice or LobbyInit. LobbyInit polls until MyInfoMgr reports a refresh
 * and then runs InitInfo, which fills the header and opens whatever panel the MyInfoMgr flags ask
 * for. SetPanel is the navigation hub: it stores a return target in m_PreType and hides panels 0
 * to 10, and the close and toggle buttons later restore that target. The list builders sort a copy
 * of the data with the Sort* comparers, then instantiate rows in coroutines in pages of ten, while
 * m_bSetListUI keeps the message and add-friend builds from overlapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Protocol;
using Nettention.Proud;

public class LobbyMgr : MonoBehaviour {

	/// <summary>
	/// Backing field for the lazy singleton. OnDestroy and OnApplicationQuit reset it to null, so
	/// the next access searches the scene again instead of returning a destroyed component.
	/// </summary>
	private static LobbyMgr s_Instance = null;
	/// <summary>
	/// Returns the LobbyMgr in the loaded scene. If none is found, it creates a new GameObject and
	/// adds the component to it. MemoDelete and the tournament methods reach their fields through
	/// this property rather than through this.
	/// </summary>
	public static LobbyMgr instance
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = FindObjectOfType(typeof(LobbyMgr)) as LobbyMgr;
			}
			
			if( s_Instance == null )
			{
				GameObject go = new GameObject("LobbyMgr");
				s_Instance = go.AddComponent(typeof(LobbyMgr)) as LobbyMgr;
			}


			
			return s_Instance;
		}
	}

	/// <summary>
	/// Clears the singleton first. It then removes the tournament win notice, which
	/// CheckTournamentWinNotice instantiates without a parent, so destroying the lobby would not
	/// remove it on its own.
	/// </summary>
	void OnDestroy()
	{
		s_Instance = null;
		
		if( null != m_TournamentWinNotice )
		{
			m_TournamentWinNotice.SetActive (false);
			DestroyObject(m_TournamentWinNotice);
			m_TournamentWinNotice = null;
		}
	}
	
	void OnApplicationQuit()
	{
		s_Instance = null;
	}

	public AudioClip BGM;

	/// <summary>
	/// Panel slots. SetPanel, CloseBtn, ClosePanelBtn and the toggle buttons index them by casting
	/// PanelType to int, and other code uses fixed indexes. SetPanel's loop hides slots 0 to 10 as
	/// a group before it shows the requested one.
	/// </summary>
	public GameObject[]	m_PanelList = new GameObject[ 19 ];
	public enum enLobbyPanel
	{
		CHINVEN = 14,
	}
	public UILabel m_CashLabel;
	public UILabel m_PointLabel;
	public UILabel m_BadgeLabel;
	public UILabel m_WeekTimeLabel;
	public UILabel m_HeartTimeLabel;
	public GameObject[] m_HeartList = new GameObject[4];
	public UILabel m_MessageCountText;
	public GameObject m_MessageBg;
	public UILabel m_InvenCountText;

	/// <summary>
	/// Panel type SetPanel last opened. The close and toggle buttons hide
	/// m_PanelList[(int)m_CurrType], so this must name the panel that is actually showing.
	/// </summary>
	[HideInInspector]
	public PanelType m_CurrType;
	/// <summary>
	/// Return target. SetPanel copies m_CurrType here only when it is MAIN, ITEMSHOP, CHINVENINFO
	/// or QUESTPANEL, so closing an overlay goes back to one of those views and never to another
	/// overlay.
	/// </summary>
	[HideInInspector]
	public PanelType m_PreType;


	public GameObject m_WeekListPanel;
	public GameObject m_VsListPanel;
	public GameObject m_LastWeekListPanel;
	public GameObject m_AddFriendListPanel;
	public GameObject m_MemoListPanel;
	public GameObject m_MyChListPanel;
	
	/// <summary>
	/// Display-order copies of the data. SetRankingCount fills m_ScoreList, SetFriendList fills
	/// m_FriendList, SetAddFriendList fills m_AddFriendList and SetLastWeekRankingCount fills
	/// m_LastScoreList. The paging coroutines read rows from them by index.
	/// </summary>
	protected List<Ranking_score> m_ScoreList = new List<Ranking_score>();
	protected List<neighbor_info> m_FriendList = new List<neighbor_info>();
	protected List<neighbor_info> m_AddFriendList = new List<neighbor_info>();
	protected List<Ranking_score> m_LastScoreList = new List<Ranking_score>();
	
	
	/// <summary>
	/// Row GameObjects instantiated for each list. Each builder destroys and clears its list before
	/// a rebuild, and the row count decides whether the list's UIDraggablePanel is enabled.
	/// </summary>
	public List<GameObject> m_FriendUIList = new List<GameObject>();
	public List<GameObject> m_ScoreUIList = new List<GameObject>();
	public List<GameObject> m_LastWeekUIList = new List<GameObject>();
	public List<GameObject> m_AddFriendUIList = new List<GameObject>();
	public List<GameObject> m_MemoUIList = new List<GameObject>();
	public List<GameObject> m_ChUIList = new List<GameObject>();
	

	public GameObject m_CoinFx;
	public Transform m_CoinPos;


	//ChUI
	public UISprite m_MyChImage;
	public GameObject m_UICamera;
	/// <summary>
	/// True while a message or add-friend list is opening. MessageBtn and FriendAddBtn return at
	/// once while it is set. AddReposition and MemoReposition clear it as soon as they reach the
	/// row loop.
	/// </summary>
	bool m_bSetListUI = false;


	public GameObject m_Tutorial;
	public GameObject m_EventNotice;
	public GameObject m_PingObj;
	public UISprite m_PingImage;

	public GameObject m_FriendAddEvent;
	public UILabel m_FriendCount;
	public GameObject[] m_AddFriendBanner = new GameObject[2];
	public GameObject[] m_MessageBanner = new GameObject[2];

	/// <summary>
	/// Ping used for the icon, capped at 999 by SetPing. The raw value is kept in m_LPing.
	/// </summary>
	long m_PingTime;

	/// <summary>
	/// Target of the pending heart gift. HeartGiveMessage stores it, and HearSend reads it after
	/// the player confirms the message box.
	/// </summary>
	string m_SendHeartID;


	public string m_strSelectUserID = string.Empty;
	public string m_strMyID;
	
	public GameObject[] m_BarObj = new GameObject[3];


	/// <summary>
	/// Scratch list for MemoDelete. Matching memos are collected here first, because removing
	/// entries from MyInfoMgr.MemoList while enumerating it would break the foreach.
	/// </summary>
	List<Protocol.memo_info> m_DeleteMemoList = new List<Protocol.memo_info>();

	public GameObject m_EventBox;
	public UILabel m_CountText;
	public UILabel m_ItemNameText;
	public UISprite m_ItemIcon;

	public GameObject m_UserInfoPanel;

	/// <summary>
	/// One-based page counters for the four paged lists. Page n covers indexes (n - 1) * 10 to n *
	/// 10 - 1, so page 2 shows entries 10 to 19.
	/// </summary>
	int m_iAddFriendCurrIndex = 1;
	int m_iWeekCurrIndex = 1;
	int m_iFriendCurrIndex = 1;
	int m_iLastWeekCurrIndex = 1;

	public UICheckbox m_ShopCheckBtn;
	public UICheckbox m_InvenCheckBtn;
	public UICheckbox m_WeekCheckBtn;

	public long m_LPing = 0L;

	/// <summary>
	/// Set at the end of InitInfo. CloseTutoria and CloseEventNotice check it so that a second
	/// LobbyInit polling chain is not started once the lobby is filled.
	/// </summary>
	bool m_bInit=false;

	/// <summary>
	/// Set in Awake when the player arrives from ladder PvP mode. InitInfo then reopens the game
	/// mode and calls LadderMatchPlay on panel 8.
	/// </summary>
	bool m_bLadderPanel=false;

	/// <summary>
	/// Becomes true the first time SendPacket.ReportRefresh returns true inside SetPanel. After
	/// that the report is not sent again for this lobby instance.
	/// </summary>
	bool m_bReportRefresh = false;

	
	/// <summary>
	/// Prefab for the weekly score rows. It is assigned in the inspector, unlike the other row
	/// prefabs, which are loaded from Resources.
	/// </summary>
	public UnityEngine.Object ScoreListItem;

	public GameObject m_NewQuestImage;
	public GameObject m_NewRewardImage;

	public GameObject m_ObjMyCharList;
	public GameObject m_ObjGuild;
	public GameObject m_ObjMyGuildInfo;
	public UILabel m_TextGuildTitleValue;
	public UILabel m_TextGuildLevelValue;
	public UILabel m_TextGuildRank;
	public UILabel m_TextGuildRankValue;
	public UILabel m_TextGuildNotice;
	public UILabel m_TextGuildNoticeValue;
	[HideInInspector]
	public Dictionary<string,guild_list_info> m_GuildAllList = new Dictionary<string,guild_list_info>();
	
	
	/// <summary>
	/// Source for SortMemberList and SearchMember. SearchMember tries the dictionary key first and
	/// then falls back to a case-insensitive match on member nicknames.
	/// </summary>
	[HideInInspector]
	public Dictionary<string, guild_member_info> m_GuildMyMemberList = new Dictionary<string, guild_member_info>();
	/// <summary>
	/// Rebuilt by SortMemberList with one dense rank and nickname per member, in descending point
	/// order. m_GuildMyMemberNumList holds the same rank keyed by nickname.
	/// </summary>
	[HideInInspector]
	public List<GuildRanking> m_ListMemberRanking = new List<GuildRanking>();
	[HideInInspector]
	public Dictionary<string, int> m_GuildMyMemberNumList = new Dictionary<string, int>();
	[HideInInspector]
	public Dictionary<string, guild_member_info> m_GuildJoinRequestList = new Dictionary<string, guild_member_info>();
	/// <summary>
	/// GuildMainPanel found on m_PanelList[19]. InitInfo and the two guild buttons fetch it when it
	/// is null, and UpdateGuildListPanel does nothing until it is set.
	/// </summary>
	GuildMainPanel m_GuildMainPanel = null;

	[HideInInspector]
	public GameObject m_ObjBuySale = null;

	/// <summary>
	/// Guards the reward popup flow. CheckEggPluck sets it and builds no further popup while it is
	/// true, and SetResultEggPopup does nothing unless it is true.
	/// </summary>
	[HideInInspector]
	public bool	m_bEggPluck = false;
	[HideInInspector]
	public GameObject	m_objPopupEgg = null;
	[HideInInspector]
	public GameObject	m_objPopupSpirit = null;


	/// <summary>
	/// Win notice created by CheckTournamentWinNotice and destroyed in OnDestroy.
	/// </summary>
	[HideInInspector]
	public GameObject	m_TournamentWinNotice = null;
	
	public GameObject	m_ObjGoldText;
	
	


	public GuildMainPanel GetGuildMainPanel(){ return m_GuildMainPanel; }

	/// <summary>
	/// Runs one frame after InitInfo and opens the cash shop at most once per multiple of ten
	/// games. Any count not divisible by 10 clears OpenBuySale. With counts 20, 21 and 30, the shop
	/// opens at 20, the flag resets at 21 and the shop opens again at 30. A count of 0 also passes
	/// the divisibility test.
	/// </summary>
	IEnumerator CheckGameCount()
	{
		yield return null;
		
		// While EventProduct is set nothing happens here, and OpenBuySale is not reset either.
		if( MyInfoMgr.instance.EventProduct)
			yield break;

		if( MyInfoMgr.instance.GameCount % 10 != 0 ) 
		{
			MyInfoMgr.instance.OpenBuySale = false;
			yield break;
		}	
		
		if(MyInfoMgr.instance.OpenBuySale)
			yield break;
		// A negative EventProductItem stops the shop from opening, and OpenBuySale stays false, so
		// a later multiple of ten can try again.
		if(0 > MyInfoMgr.instance.EventProductItem)
			yield break	;
		
		MyInfoMgr.instance.OpenBuySale = true;
		
		SetPanel(PanelType.CASHSHOP);	
		
		yield break;
	}

	/// <summary>
	/// Destroys the buy-sale popup if one exists. The field is nulled, so a second call simply
	/// returns.
	/// </summary>
	public void ClosePopupBuySale()
	{
		if( null == m_ObjBuySale )
			return;

		m_ObjBuySale.SetActive( false );
		DestroyObject( m_ObjBuySale );
		m_ObjBuySale = null;
	}

	/// <summary>
	/// Called from Update every frame. It builds a reward popup for the first queued entry of
	/// m_ListRewardPopup, but only when the queue is not empty and no popup flow is running.
	/// </summary>
	public void CheckEggPluck()
	{
		if( 0 >= MyInfoMgr.instance.m_ListRewardPopup.Count )
			return ;

		if( m_bEggPluck )
			return;

		if( null != m_objPopupEgg )
			DestroyObject(m_objPopupEgg);

		// Set before the popup is built, so the per-frame calls from Update stop creating popups
		// while this one is in progress.
		m_bEggPluck = true;
		m_objPopupEgg = Instantiate(Resources.Load("UI/PopupReward" ))as GameObject;
		
		if( null != m_objPopupEgg )
		{
			// Parented to the main camera at a fixed local offset and unit scale. The same
			// placement is repeated in SetResultEggPopup.
			m_objPopupEgg.transform.parent = Camera.mainCamera.transform;
			m_objPopupEgg.transform.localScale = Vector3.one;
			m_objPopupEgg.transform.localPosition = new Vector3(0,-50,-700);
			RewardPopupInfo temp = MyInfoMgr.instance.m_ListRewardPopup.First();
			// m_iType chooses the setup call: 1 calls SetGuild, 2 or 3 call SetMedal (the type is
			// passed through), 4 calls SetLadder and 5 calls SetTournament. Types 4 and 5 are
			// removed from the queue here. Types 1 to 3 stay at the front until SetResultEggPopup
			// removes them. Any other type gets an unconfigured popup and stays queued.
			if( 1 == temp.m_iType )
				m_objPopupEgg.GetComponent<PopupRewardPanel>().SetGuild(temp.m_iRankRewardKey);
			else if( 2 == temp.m_iType || 3 == temp.m_iType)
				m_objPopupEgg.GetComponent<PopupRewardPanel>().SetMedal(temp.m_iType, temp.m_iRankRewardKey);
			else if( 4 == temp.m_iType)
			{
				m_objPopupEgg.GetComponent<PopupRewardPanel>().SetLadder(temp.m_iRankRewardKey);
				MyInfoMgr.instance.m_ListRewardPopup.RemoveAt(0);
			}
			else if( 5 == temp.m_iType)
			{
				m_objPopupEgg.GetComponent<PopupRewardPanel>().SetTournament(temp.m_iRankRewardKey);
				MyInfoMgr.instance.m_ListRewardPopup.RemoveAt(0);
			}
		}

		// Started by name, so the coroutine can also stop itself by name. It activates the popup
		// one frame later.
		StartCoroutine("OpenResultEggPopup");
	}


	/// <summary>
	/// Second stage for a queued reward. It replaces the current popup with one built from the egg
	/// list, using SetGuildEgg for type 1 and SetMedalEgg for types 2 and 3, then removes the front
	/// entry.
	/// </summary>
	public void SetResultEggPopup(FastArray<string> egglist )
	{
		if( 0 >= MyInfoMgr.instance.m_ListRewardPopup.Count )
			return ;

		// Ignored unless CheckEggPluck has already started the flow.
		if( !m_bEggPluck )
			return;

		if(null != m_objPopupEgg)
			DestroyObject(m_objPopupEgg);

		
		m_objPopupEgg = Instantiate(Resources.Load("UI/PopupReward" ))as GameObject;
		
		if( null != m_objPopupEgg )
		{
			m_objPopupEgg.transform.parent = Camera.mainCamera.transform;
			m_objPopupEgg.transform.localScale = Vector3.one;
			m_objPopupEgg.transform.localPosition = new Vector3(0,-50,-700);
			RewardPopupInfo temp = MyInfoMgr.instance.m_ListRewardPopup.First();
			if( 1 == temp.m_iType )
				m_objPopupEgg.GetComponent<PopupRewardPanel>().SetGuildEgg(temp.m_iRankRewardKey,egglist);
			else if( 2 == temp.m_iType || 3 == temp.m_iType)
				m_objPopupEgg.GetComponent<PopupRewardPanel>().SetMedalEgg( temp.m_iType,temp.m_iRankRewardKey,egglist);

			// Removes the front entry whatever its type, once the popup has been built.
			MyInfoMgr.instance.m_ListRewardPopup.RemoveAt(0);
		}

		StartCoroutine("OpenResultEggPopup");
	}


	/// <summary>
	/// Activates the popup one frame after it was instantiated. The null check covers a popup that
	/// was closed during that frame.
	/// </summary>
	IEnumerator OpenResultEggPopup()
	{
		yield return null;

		if( null != m_objPopupEgg )
			m_objPopupEgg.SetActive(true);

		StopCoroutine("OpenResultEggPopup");
	}


	public void CloseResultEggPopup()
	{
		if( null == m_objPopupEgg )
			return;
		
		m_objPopupEgg.SetActive(false);
		DestroyObject(m_objPopupEgg);
		m_objPopupEgg = null;
	}

	/// <summary>
	/// Replaces any open spirit popup with a new one set up from iItemKey and bSpirit, placed at a
	/// fixed local offset under the main camera. OpenResultSpiritPopup activates it one frame
	/// later.
	/// </summary>
	public void SetResultSpiritPopup(int iItemKey, bool bSpirit)
	{
		if(null != m_objPopupSpirit)
			DestroyObject(m_objPopupSpirit);
		
		m_objPopupSpirit = Instantiate(Resources.Load("UI/PopupResultEggItem" ))as GameObject;
		
		if( null != m_objPopupSpirit )
		{
			m_objPopupSpirit.transform.parent = Camera.mainCamera.transform;
			m_objPopupSpirit.transform.localScale = Vector3.one;
			m_objPopupSpirit.transform.localPosition = new Vector3(0,0,-600);
			m_objPopupSpirit.GetComponent<PopupResultEggItem>().SetData(iItemKey,bSpirit);
		}
		
		StartCoroutine("OpenResultSpiritPopup");
	}
	
	
	IEnumerator OpenResultSpiritPopup()
	{
		yield return null;
		
		if( null != m_objPopupSpirit )
			m_objPopupSpirit.SetActive(true);
		
		StopCoroutine("OpenResultSpiritPopup");
	}

	/// <summary>
	/// Shows the price for enlarging the inventory, taken from the m_InvenCountTable row for the
	/// current capacity. The first positive price is shown, checked in the order medal (icon_cash),
	/// point (Shop_pt0), badge. For example, a row with medal 0 and point 300 shows "300" with
	/// Shop_pt0. A row with all prices at 0 changes nothing. A capacity missing from the table, or
	/// 200 or more, swaps in the disabled buy button and blanks the price. Always returns true.
	/// </summary>
	public bool InvenItemIn()
	{
		if( TableManager.instance.m_InvenCountTable.m_InvenCountTable.ContainsKey(MyInfoMgr.instance.InvenCount) &&
		    200 > MyInfoMgr.instance.InvenCount )
		{
			if( 0 < TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyMedal )
			{
				m_PanelList[13].GetComponent<ItemShopPanel>().m_BundleItem[1].SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.gameObject.SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.spriteName = "icon_cash";
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceText.text = TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyMedal.ToString();
			}
			else if(0 < TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyPoint )
			{
				m_PanelList[13].GetComponent<ItemShopPanel>().m_BundleItem[1].SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.gameObject.SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.spriteName = "Shop_pt0";
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceText.text = TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyPoint.ToString();
			}
			else if(0 < TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyBadge )
			{
				m_PanelList[13].GetComponent<ItemShopPanel>().m_BundleItem[1].SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.gameObject.SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.spriteName = "shop_badge_icon_01";
				m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceText.text = TableManager.instance.m_InvenCountTable.m_InvenCountTable[MyInfoMgr.instance.InvenCount].m_iBuyBadge.ToString();
			}
		}
		else
		{
			m_PanelList[13].GetComponent<ItemShopPanel>().m_BuyDsableBtn.SetActive(true);
			m_PanelList[13].GetComponent<ItemShopPanel>().m_BuyBtn.SetActive(false);
			m_PanelList[13].GetComponent<ItemShopPanel>().m_BundleItem[1].SetActive(false);
			m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.gameObject.SetActive(false);
			m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceIcon.spriteName = "";
			m_PanelList[13].GetComponent<ItemShopPanel>().m_ItemPriceText.text = "";
		}

		
		return true;
	}
	
	

	/// <summary>
	/// Comparer for the add-friend list, looking only at the first character of each nickname. An
	/// empty nickname in a sorts last. Names whose first character code is 128 or above come before
	/// names that start with ASCII, and within each group codes ascend. For example, a = "Z"
	/// against b = "가" returns 1, so "Z" goes after. "Ann" and "Amy" compare equal.
	/// </summary>
	public int SortAddName(KeyValuePair<string,neighbor_info> a,KeyValuePair<string,neighbor_info> b)
	{		
		if( string.Empty == a.Value.m_Nickname) 
			return 1;
		
		if( string.Empty == b.Value.m_Nickname) 
			return -1;
		
		
		int iAscii1 = Convert.ToInt32( a.Value.m_Nickname[0] );
		int iAscii2 = Convert.ToInt32( b.Value.m_Nickname[0]);
		
		if( 128 > iAscii1 && 128 > iAscii2 )
		{
			if( iAscii1 < iAscii2 )	return -1;
			else if( iAscii2 < iAscii1 )	return 1;
			else return 0;
		}
		else if ( 128 > iAscii1 )
		{
			return 1;
		}
		else if ( 128 > iAscii2 )
		{
			return -1;
		}
		else
		{
			if( iAscii1 < iAscii2 )	return -1;
			else if( iAscii2 < iAscii1 )	return 1;
			else return 0;
		}
	}

	/// <summary>
	/// Comparer for the versus friend list. Keys are applied in this order: online before offline,
	/// more wins first, the player's own ID first, nicknames lacking string 427 first, and entries
	/// with region 0 last. The first key that differs decides the order.
	/// </summary>
	public int SortName(KeyValuePair<string,neighbor_info> a,KeyValuePair<string,neighbor_info> b)
	{
		if( true == a.Value.m_Online && true != b.Value.m_Online)
			return -1;
		else if ( true == b.Value.m_Online && true != a.Value.m_Online)
			return 1;
		
		if( a.Value.m_iWinCount < b.Value.m_iWinCount)
			return 1;
		else if( a.Value.m_iWinCount > b.Value.m_iWinCount )
			return -1;
		
		if( m_strMyID == a.Value.m_ID && m_strMyID != b.Value.m_ID ) return -1;
		if( m_strMyID == b.Value.m_ID && m_strMyID != a.Value.m_ID ) return 1;
		
		// When this table lookup returns an empty string, the comparison stops at 0 and the region
		// key is never reached.
		string findster = TableManager.instance.GetString(427);
		
		if( string.Empty == findster )	return 0;
		
		// A nickname that lacks string 427 comes before one that holds it.
		bool bLackA = 0 > a.Value.m_Nickname.IndexOf( findster );
		bool bLackB = 0 > b.Value.m_Nickname.IndexOf( findster );
		if( bLackB && !bLackA ) return 1;
		if( bLackA && !bLackB ) return -1;
		
		
		// Only IDs present in FriendScoreList can count as region 0. An ID missing from it sorts
		// as if it had a region.
		bool bNoRegionA = MyInfoMgr.instance.FriendScoreList.ContainsKey(a.Value.m_ID) && 0 == MyInfoMgr.instance.FriendScoreList[a.Value.m_ID].m_Region;
		bool bNoRegionB = MyInfoMgr.instance.FriendScoreList.ContainsKey(b.Value.m_ID) && 0 == MyInfoMgr.instance.FriendScoreList[b.Value.m_ID].m_Region;
		if( bNoRegionA && !bNoRegionB )
			return 1;
		if( bNoRegionB && !bNoRegionA )
			return -1;
		
		return 0;
	}
	
	/// <summary>
	/// Descending by last-week score. Equal scores keep no guaranteed order, because List.Sort is
	/// not stable.
	/// </summary>
	public int SortLastWeek(KeyValuePair<string,neighbor_score_info> a,KeyValuePair<string,neighbor_score_info> b )
	{
		if( a.Value.m_LastWeekScore > b.Value.m_LastWeekScore )
			return -1;
		
		if( b.Value.m_LastWeekScore > a.Value.m_LastWeekScore )
			return 1;
		
		return 0;		
	}
	
	/// <summary>
	/// Comparer for the weekly ranking. Keys in order: higher TotalScore first, the player's own ID
	/// first, then players found in App_FriendList whose nickname lacks string 427, and region 0
	/// last. An ID missing from App_FriendList never counts as lacking the string.
	/// </summary>
	public int SortScore(Ranking_score a, Ranking_score b )
	{
		if( a.TotalScore < b.TotalScore )
			return 1;
		
		if( a.TotalScore > b.TotalScore )
			return -1;

		if( m_strMyID == a.strID && m_strMyID != b.strID ) return -1;
		if( m_strMyID == b.strID && m_strMyID != a.strID ) return 1;

		string findster = TableManager.instance.GetString(427);
		
		if( string.Empty == findster )	return 0;

		bool bLackA = true == MyInfoMgr.instance.App_FriendList.ContainsKey(a.strID) && 0 > MyInfoMgr.instance.App_FriendList[a.strID].m_Nickname.IndexOf( findster );
		bool bLackB = true == MyInfoMgr.instance.App_FriendList.ContainsKey(b.strID) && 0 > MyInfoMgr.instance.App_FriendList[b.strID].m_Nickname.IndexOf( findster );
		if( bLackB && !bLackA ) return 1;
		if( bLackA && !bLackB ) return -1;



		bool bNoRegionA = MyInfoMgr.instance.FriendScoreList.ContainsKey(a.strID) && 0 == MyInfoMgr.instance.FriendScoreList[a.strID].m_Region;
		bool bNoRegionB = MyInfoMgr.instance.FriendScoreList.ContainsKey(b.strID) && 0 == MyInfoMgr.instance.FriendScoreList[b.strID].m_Region;
		if( bNoRegionA && !bNoRegionB )
			return 1;
		if( bNoRegionB && !bNoRegionA )
			return -1;
				
		return 0;		
	}
	
	/// <summary>
	/// Descending by the sum of upper and lower reinforce levels. For example, 3 + 4 = 7 sorts
	/// ahead of 5 + 1 = 6.
	/// </summary>
	public int SortMyCh(KeyValuePair<short, char_info> a, KeyValuePair<short, char_info> b )
	{
		if( ( a.Value.m_byUpperReinforceLv + a.Value.m_byLowerReinforceLv ) < ( b.Value.m_byUpperReinforceLv + b.Value.m_byLowerReinforceLv ))
			return 1;
		
		if( ( a.Value.m_byUpperReinforceLv + a.Value.m_byLowerReinforceLv ) > ( b.Value.m_byUpperReinforceLv + b.Value.m_byLowerReinforceLv ))
			return -1;
		
		return 0;		
	}
	
	/// <summary>
	/// Clears m_bGamePlay and m_bLoading so the lobby buttons, which return while m_bLoading is
	/// set, respond after a match. When returning from PvP, it records whether the match was a
	/// ladder match before resetting the mode to NONE_MODE.
	/// </summary>
	void Awake()
	{
		MyInfoMgr.instance.m_bGamePlay = false;
		MyInfoMgr.instance.m_bLoading = false;
		
		if( MyInfoMgr.instance.IsPvPMode( ) )
		{
			if( MyInfoMgr.instance.IsLadderMatchMode( ) )
			{
				m_bLadderPanel = true;
			}
			
			MyInfoMgr.instance.m_GameMode = MyMode.NONE_MODE;
		}

		if( null != m_TextGuildRank )
			m_TextGuildRank.text = TableManager.instance.GetString(1003);
		if( null != m_TextGuildNotice )
			m_TextGuildNotice.text = TableManager.instance.GetString(1005);
	}

	void Start()
	{	
		// The promotion is shown only while m_bOpenPromotion is false, and setting it here keeps
		// later lobby loads from showing it again.
		if(!MyInfoMgr.instance.m_bOpenPromotion)
		{
			MyInfoMgr.instance.m_bOpenPromotion = true;
			KaKaoMgr.ShowCaulyAd(MyInfoMgr.instance.ID);
			MainGameObject.Instance.showPromotion(MainGameObject.CyronexPromotion.WmPromotion_Start);	
		}
		
		//and-only
		List<string> billList = new List<string>();
		// Collects the product ID of every cash table row and queries the billing inventory for
		// all of them at once.
		foreach(KeyValuePair<int, CashTable> item in TableManager.instance.m_CashTable.m_CashTable)
		{
			billList.Add(item.Value.m_strID);
		}
		GoogleIAB.queryInventory( billList.ToArray() );
		
		m_strMyID = MyInfoMgr.instance.ID;
		
		if(BGM)
		{
			NGUITools.PlayBgm(BGM);
		}

		// The new-week message box is shown once, and the flag is cleared so the next lobby load
		// skips it.
		if(MyInfoMgr.instance.m_bNewWeek)
		{
			MessageBox.CallMessageBox(MessageBoxType.OK,513,null,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty);
			MyInfoMgr.instance.m_bNewWeek = false;
		}
		
		// Only one entry path runs. An outdated patch version shows a box whose OK calls OpenUrl.
		// Otherwise, a stored "LobbyNewTutorial" value that differs from the table version opens
		// the tutorial. Otherwise the event notice opens once per session and once per day. In
		// every other case LobbyInit starts directly.
		if( TableManager.instance.m_iClientPathVer < TableManager.instance.m_iPathVer )
			MessageBox.CallMessageBoxC(MessageBoxType.OK, "ff_fight_popup_server_check_02", gameObject, "OpenUrl", string.Empty);
		else if( !PlayerPrefs.HasKey("LobbyNewTutorial") || PlayerPrefs.GetInt("LobbyNewTutorial") != TableManager.instance.m_iTutorialVer )
			OpenTutorial();
		else
		{
			if(!MyInfoMgr.instance.m_bOpenEventNotice )
			{
				
				// Compares the stored "EventTodayShow" text with today's date formatted as the
				// current culture's short date pattern "d". The notice is skipped only when the
				// two strings match exactly.
				if(PlayerPrefs.GetString("EventTodayShow") != DateTime.Now.Date.ToString("d"))
					OpenEventNotice();
				else
					StartCoroutine("LobbyInit");
			}
			else
				StartCoroutine("LobbyInit");
		}

		// Runs on every path, so a pending tournament win notice appears even while the tutorial
		// or event notice is open.
		StartCoroutine( "CheckTournamentWinNotice" );
	}
		
	/// <summary>
	/// Polls every 0.1 seconds. When MyInfoMgr.m_bRefresh is true it runs InitInfo; otherwise it
	/// starts itself again by name. The chain therefore continues until the refresh flag is set.
	/// </summary>
	IEnumerator LobbyInit()
	{
		yield return new WaitForSeconds(0.1f);
		if( MyInfoMgr.instance.m_bRefresh == true )
		{
			InitInfo();
		}
		else
		{
			Debug.Log("StartCoroutine( LobbyInit )");
			StartCoroutine("LobbyInit");
		}
	}

	/// <summary>
	/// Callback named in the patch message box. It opens the store listing through
	/// Application.OpenURL, restores the time scale and loads QuitScene.
	/// </summary>
	public void OpenUrl()
	{
		Application.OpenURL("market://details?id=YOUR_APP_PACKAGE_ID");
		Time.timeScale = 1.0f;
		Application.LoadLevel("QuitScene");
	}

	public void OpenTutorial()
	{
		m_UICamera.SetActive(true);
		m_Tutorial.SetActive(true);
	}

	/// <summary>
	/// Closes the tutorial, then makes the same event-notice decision as Start. LobbyInit starts
	/// only if InitInfo has not already run.
	/// </summary>
	public void CloseTutoria()
	{
		m_Tutorial.SetActive(false);
		m_UICamera.SetActive(false);
		
		if(!MyInfoMgr.instance.m_bOpenEventNotice )
		{
			
			if(PlayerPrefs.GetString("EventTodayShow") != DateTime.Now.Date.ToString("d"))
				OpenEventNotice();
			else
				if(!m_bInit) StartCoroutine("LobbyInit");
		}
		else
			if(!m_bInit) StartCoroutine("LobbyInit");
	}

	/// <summary>
	/// Marks the notice as shown for this session, so Start and CloseTutoria do not open it again.
	/// </summary>
	public void OpenEventNotice()
	{
		MyInfoMgr.instance.m_bOpenEventNotice = true;
		m_UICamera.SetActive(true);
		m_EventNotice.SetActive(true);
	}

	public void CloseEventNotice()
	{
		m_EventNotice.SetActive(false);
		m_UICamera.SetActive(false);
		
		if(!m_bInit)
			StartCoroutine("LobbyInit");
	}

	/// <summary>
	/// Shows item count over capacity; for example, 37 items with capacity 60 gives "37/60".
	/// </summary>
	public void SetInvenCount()
	{
		m_InvenCountText.text = MyInfoMgr.instance.InvenItemList.Count.ToString() + "/" + MyInfoMgr.instance.InvenCount;
	}

	public void InitInfo()
	{
		// The custom format groups thousands and always prints at least one digit: 1234567 becomes
		// "1,234,567" and 0 becomes "0".
		m_CashLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Medal);
		m_PointLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Point);
		m_BadgeLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Badge);

		SetHeartCount();

		SetInvenCount();

		// A current character of 0 or below is replaced by the saved "ChIndex" preference. If that
		// is also 0 or below, character 1 is used.
		if( 0 >= MyInfoMgr.instance.CurrCharacter )
		{
			MyInfoMgr.instance.CurrCharacter = (short)PlayerPrefs.GetInt("ChIndex");

			if(0 >= MyInfoMgr.instance.CurrCharacter)
				MyInfoMgr.instance.CurrCharacter = 1;
		}
		
		// The unread badge is shown only for a positive memo count; otherwise it is hidden and its
		// text cleared.
		if( 0 < MyInfoMgr.instance.m_iMemoCount )
		{
			m_MessageCountText.text = MyInfoMgr.instance.m_iMemoCount.ToString();
			m_MessageBg.SetActive(true);
		}
		else
		{
			m_MessageCountText.text = string.Empty;
			m_MessageBg.SetActive(false);
		}

		SetRankingCount();

		// Starts the self-restarting weekly countdown.
		StartCoroutine("WeekTime");
		
		// Exactly one entry view opens, chosen in this order: inventory for m_bDressType, best
		// score, ranking, item shop, then main. Each flag is consumed here. Tournament mode
		// replaces the shop or main view with the waiting room.
		if(MyInfoMgr.instance.m_bDressType)
		{
			MyInfoMgr.instance.m_bDressType = false;
			
			m_UICamera.SetActive(false);

			InvenBtn();
		}
		else if(MyInfoMgr.instance.m_bBestScore)
		{
			m_UICamera.SetActive(true);
			BestScorePanel();
			MyInfoMgr.instance.m_bBestScore = false;
			MyInfoMgr.instance.m_bLobbyShopPanel = false;
		}
		else if(MyInfoMgr.instance.m_bShowRanking)
		{
			m_UICamera.SetActive(true);
			RankingPanel();
			MyInfoMgr.instance.m_bShowRanking = false;
			MyInfoMgr.instance.m_bLobbyShopPanel = false;
		}
		else if(MyInfoMgr.instance.m_bLobbyShopPanel)
		{
			MyInfoMgr.instance.m_bLobbyShopPanel = false;
			m_UICamera.SetActive(false);
			if( MyInfoMgr.instance.m_bTournamentMode )
			{
				OpenTournamentWaitingRoom();
			}
			else			{
				SetPanel(PanelType.ITEMSHOP);
				// After a ladder match, the game mode opens again on top of the item shop and
				// LadderMatchPlay starts the next match search.
				if( m_bLadderPanel )
				{
					GameStart();
					m_PanelList[8].GetComponent<GameMode>().LadderMatchPlay();
				}
			}
		}
		else 
		{
			m_UICamera.SetActive(false);
			
			if( MyInfoMgr.instance.m_bTournamentMode )
			{
				OpenTournamentWaitingRoom();
			}
			else
			{
				SetPanel( PanelType.MAIN );
				
				InitMyChList();
				StartCoroutine("SetMyChList");
			}
		}
		
		// Outside tournament mode, tournament state is reset and the tournament panel is closed if
		// it is open.
		if( false == MyInfoMgr.instance.m_bTournamentMode )
		{
			MyInfoMgr.instance.InitTournament();
			CloseTournamentPanel();
		}
		
		// From here on, closing the tutorial or event notice no longer restarts LobbyInit.
		m_bInit=true;
		
		
		QuestMgr.instance.CheckQuest();


		if( null != m_PanelList[19] )
			m_GuildMainPanel = m_PanelList[19].GetComponent<GuildMainPanel>();

		// A pending guild invite opens popup 3 on the guild panel, and the stored invite is
		// cleared so it shows only once.
		if( 0 < MyInfoMgr.instance.m_InviteGuildMasterDBKey )
		{
			m_GuildMainPanel.OpenSendPopup(3,MyInfoMgr.instance.m_strInviteGuildName,MyInfoMgr.instance.m_InviteGuildMasterDBKey);
			MyInfoMgr.instance.m_strInviteGuildName = string.Empty;
			MyInfoMgr.instance.m_InviteGuildMasterDBKey = 0;
		}



		StartCoroutine( "CheckGameCount" );
	}
	

	public void SetRankingCount()
	{
		int count = 1;
		m_ScoreList.Clear();

		MyInfoMgr.instance.ScoreList.Sort(SortScore);
		
		foreach ( var item in MyInfoMgr.instance.ScoreList )
		{
			// The player's rank is reported before the counter moves. A zero-score player
			// therefore gets the number the next nonzero entry would receive.
			if(item.strID == m_strMyID)
				MyInfoMgr.instance.SetRanking(count);

			if( 0 != item.TotalScore )
			{
				item.Ranking = count;
				++count;
			}

			m_ScoreList.Add(item);	
		}
		
		MyInfoMgr.instance.m_iLastRanking = count;
	}		
	
	
	/// <summary>
	/// Builds last week's ranking from FriendScoreList with the player inserted by score. The
	/// player's score is the sum of MyScoreList[1] and MyScoreList[2] last-week totals.
	/// </summary>
	public void SetLastWeekRankingCount()
	{
		int count = 1;
		bool meset = false;
		int tempscore = MyInfoMgr.instance.MyScoreList[1].m_LastWeekTotalScore + MyInfoMgr.instance.MyScoreList[2].m_LastWeekTotalScore;
		m_LastScoreList.Clear();
		
		var LastSortList = MyInfoMgr.instance.FriendScoreList.ToList();
		
		LastSortList.Sort(SortLastWeek);

		foreach ( var item in LastSortList )
		{
			// The player is placed before the first friend whose score is less than or equal to
			// theirs, so the player wins ties. With the player at 250 and friends at 400, 250 and
			// 0, the order is 400 (rank 1), player (rank 2), friend 250 (rank 3), and the 0 entry
			// is dropped. This check runs before the zero-score skip, so a zero-score player is
			// still inserted when a zero-score friend follows.
			if( tempscore >= item.Value.m_LastWeekScore && !meset )
			{
				meset = true;
				Ranking_score	me_score = new Ranking_score();
				me_score.strID = MyInfoMgr.instance.ID;
				me_score.TotalScore = tempscore;
				me_score.Ranking = count;
				m_LastScoreList.Add(me_score);
				++count;
			}

			if( 0 == item.Value.m_LastWeekScore )
				continue;

			Ranking_score	score = new Ranking_score();
			score.strID = item.Value.m_ID;
			score.TotalScore = item.Value.m_LastWeekScore;
			score.Ranking = count;
			m_LastScoreList.Add(score);
			++count;
		}

		// With no friend at or below the player's score, the player is appended last, but only
		// when the score is positive.
		if( !meset && 0 < tempscore )
		{
			Ranking_score	score = new Ranking_score();
			score.strID = MyInfoMgr.instance.ID;
			score.TotalScore = tempscore;
			score.Ranking = count;
			m_LastScoreList.Add(score);
		}
	}

	
	/// <summary>
	/// Shows CurrType, optionally leaving the panel named by Show visible among slots 0 to 10.
	/// m_PreType is updated only when leaving one of the four base views. The switch then sets the
	/// shared side panels for the new type, and the lobby refresh report is sent until it first
	/// succeeds.
	/// </summary>
	public void SetPanel(PanelType CurrType, PanelType Show = PanelType.NONE)
	{
		if( m_CurrType == PanelType.MAIN ||
		   m_CurrType == PanelType.ITEMSHOP ||
		   m_CurrType == PanelType.CHINVENINFO ||
		   m_CurrType == PanelType.CHINVENINFO ||
		   m_CurrType == PanelType.QUESTPANEL)
		m_PreType = m_CurrType;
		
		m_CurrType = CurrType;
		
		// Hides every panel in slots 0 to 10 except the one whose index equals Show. With the
		// default NONE, presumably none is kept.
		for(byte i = 0; i < 11; ++i)
		{
			if( Show == (PanelType)i )
				continue;

			m_PanelList[i].SetActive(false);
		}
		
		if( false == m_PanelList[ (int)m_CurrType ].activeSelf )
		{
			m_PanelList[ (int)m_CurrType ].SetActive(true);
		}
		
		// Per-type side panels. MAIN and QUESTPANEL show panel 15 and the new-quest badge,
		// ITEMSHOP opens the shop on panel 13, RANKING and BESTSCORE stop the music, the two shop
		// types pick a SetShop tab, and GUILDPANEL and TOURNAMENT hide the side panels.
		switch(m_CurrType)
		{
			case( PanelType.MAIN):
				m_PanelList[15].SetActive(true);

				if(QuestMgr.instance.m_bNewQuest)
				{
					m_NewQuestImage.SetActive(true);
				}
				else
				{
					m_NewQuestImage.SetActive(false);
				}

				m_PanelList[14].SetActive(false);
				m_PanelList[13].SetActive(false);
				m_PanelList[18].SetActive(false);
				m_WeekCheckBtn.isChecked = true;
				break;
			case( PanelType.ITEMSHOP):
				m_PanelList[18].SetActive(false);
				m_PanelList[12].SetActive(false);
				m_PanelList[13].SetActive(true);
				m_PanelList[13].GetComponent<ItemShopPanel>().ShopOpen(true);
				m_ShopCheckBtn.isChecked = true;
				break;
			case ( PanelType.QUESTPANEL):
				m_PanelList[15].SetActive(true);
			    
				if(QuestMgr.instance.m_bNewQuest)
				{
				    m_NewQuestImage.SetActive(true);
				}
				else
				{
				    m_NewQuestImage.SetActive(false);
				}
			    
				m_PanelList[14].SetActive(false);
				m_PanelList[13].SetActive(false);
				m_PanelList[18].SetActive(true);
				m_PanelList[12].SetActive(false);
				break;
			case( PanelType.CHINVENINFO):
				break;
			case( PanelType.RANKING):
				NGUITools.StopBgm();
				break;
			case( PanelType.BESTSCORE):
				NGUITools.StopBgm();
				break;
			case( PanelType.COINSHOP):
				m_PanelList[7].GetComponent<SetShop>().ShowGold();
				break;
			case( PanelType.CASHSHOP):
				m_PanelList[7].GetComponent<SetShop>().ShowCash();
				break;
			case( PanelType.GUILDPANEL):
				m_PanelList[12].SetActive(false);
				m_PanelList[15].SetActive(false);
				m_PanelList[14].SetActive(false);
				m_PanelList[13].SetActive(false);
				m_PanelList[18].SetActive(false);
				break;
			case( PanelType.TOURNAMENT):
				m_PanelList[12].SetActive(false);
				m_PanelList[15].SetActive(false);
				m_PanelList[14].SetActive(false);
				m_PanelList[13].SetActive(false);
				m_PanelList[18].SetActive(false);
				break;
				
		}
		
		// Once ReportRefresh returns true, m_bReportRefresh stays set and the report is not
		// repeated for this lobby instance.
		if( false == m_bReportRefresh && SendPacket.instance.ReportRefresh( eSceneType.eSceneType_Lobby ) )
			m_bReportRefresh = true;
	}
	

	public void SetGoldText(bool active)
	{
		m_ObjGoldText.SetActive( active );
	}

	/// <summary>
	/// Toggle button. A second press hides the current panel and restores m_PreType without calling
	/// SetPanel, so the panels hidden on opening stay hidden. Like the other buttons here, it does
	/// nothing while m_bLoading is set.
	/// </summary>
	public void OptionBtn()
	{
		if( 	MyInfoMgr.instance.m_bLoading )
			return;
		else if( PanelType.OPTION == m_CurrType )
		{
			m_PanelList[ (int)m_CurrType ].SetActive( false );
			m_CurrType = m_PreType;			
		}
		else
		{			
			SetPanel( PanelType.OPTION );
		}
	}

	/// <summary>
	/// Coin and cash shop share one toggle: while either is showing, this button closes it rather
	/// than switching tabs.
	/// </summary>
	public void CoinBtn()
	{
		if( 	MyInfoMgr.instance.m_bLoading )
			return;
		else if( PanelType.COINSHOP == m_CurrType || PanelType.CASHSHOP == m_CurrType )
		{
			m_PanelList[ (int)m_CurrType ].SetActive( false );
			m_CurrType = m_PreType;			
		}
		else
		{			
			SetPanel( PanelType.COINSHOP );
		}
	}

	/// <summary>
	/// Toggles between the item shop and the main view through SetPanel, so the side panels are
	/// reset each way.
	/// </summary>
	public void ShopBtn()
	{
		if( 	MyInfoMgr.instance.m_bLoading )
			return;
		else if( PanelType.ITEMSHOP == m_CurrType )
		{
			SetPanel( PanelType.MAIN );
		}
		else
		{			
			SetPanel( PanelType.ITEMSHOP );
		}
	}
	
	/// <summary>
	/// Waits one frame after ShopBtn before selecting item 29, so the item shop state set up by
	/// SetPanel is in place first.
	/// </summary>
	IEnumerator HeartItem()
	{
		yield return null;
		m_PanelList[13].GetComponent<ItemShopPanel>().SetItemSelect(29);
	}

	public void CyronexBtn()
	{
		ShopBtn();
	
		StartCoroutine("HeartItem");

	}

	public void ShowRandomBox()
	{
		if( 	MyInfoMgr.instance.m_bLoading )
			return;
		else if( PanelType.RANDOMBOX == m_CurrType )
		{
			m_PanelList[ (int)m_CurrType ].SetActive( false );
			m_CurrType = m_PreType;			
		}
		else
		{			
			SetPanel( PanelType.RANDOMBOX );
		}
	}

	public void BadgeBtn()
	{
		if( 	MyInfoMgr.instance.m_bLoading )
			return;
		else if( PanelType.BADGESHOP == m_CurrType )
		{
			m_PanelList[ (int)m_CurrType ].SetActive( false );
			m_CurrType = m_PreType;			
		}
		else
		{			
			SetPanel( PanelType.BADGESHOP );
		}
	}

	public void ShopCashTab()
	{
		m_PanelList[7].GetComponent<SetShop>().ShowCash();
	}

	public void CashBtn()
	{
		if( 	MyInfoMgr.instance.m_bLoading )
			return;
		else if( PanelType.COINSHOP == m_CurrType || PanelType.CASHSHOP == m_CurrType )
		{
			m_PanelList[ (int)m_CurrType ].SetActive( false );
			m_CurrType = m_PreType;			
		}
		else
		{			
			SetPanel( PanelType.CASHSHOP );
		}
	}

	/// <summary>
	/// Toggles the message panel. On opening it loads the banner, and it requests the gift heart
	/// list only when memos exist; the guard flag stays set in that case. With no memos the flag is
	/// cleared at once. Closing also stops a running MemoReposition.
	/// </summary>
	public void MessageBtn()
	{
		if( MyInfoMgr.instance.m_bLoading || m_bSetListUI )
			return;

		m_bSetListUI = true;
		
		if( false == m_PanelList[1].activeSelf )
		{
			m_PanelList[1].SetActive(true);
			StartCoroutine(TableManager.instance.SetBannerLoad("MessageBanner", m_MessageBanner ));

			if( 0 < MyInfoMgr.instance.m_iMemoCount )
			{
				SendPacket.instance.RequestGiftHeartList();
			}
			else
				m_bSetListUI = false;
		}
		else
		{
			m_PanelList[1].SetActive(false);
			m_bSetListUI = false;
			StopCoroutine("MemoReposition");
		}		
	}
	
	/// <summary>
	/// Toggles the add-friend panel. With at least one friend entry it only sends RequestInviteList
	/// and leaves the guard flag set. With none it opens the panel directly, shows the invite count
	/// and clears the flag.
	/// </summary>
	public void FriendAddBtn()
	{
		if( MyInfoMgr.instance.m_bLoading || m_bSetListUI )
			return;

		m_bSetListUI = true;
		
		if( false == m_PanelList[3].activeSelf )
		{
			if( 0 < MyInfoMgr.instance.FriendList.Count )
			{
				SendPacket.instance.RequestInviteList();
			}
			else
			{
				m_PanelList[3].SetActive(true);
				StartCoroutine(TableManager.instance.SetBannerLoad("FriendAddBanner", m_AddFriendBanner ));
				m_FriendCount.text = TableManager.instance.GetString(36)+ ":" + MyInfoMgr.instance.m_iInviteCount.ToString() + TableManager.instance.GetString(37);
				
				// The invite event banner is hidden once more than 10 invites have been sent, and
				// shown for 10 or fewer.
				if( 10 < MyInfoMgr.instance.m_iInviteCount )
				{
					m_FriendAddEvent.SetActive(false);
				}
				else
				{
					m_FriendAddEvent.SetActive(true);
				}
				
				m_bSetListUI = false;
			}
			
		}
		else
		{
			m_PanelList[3].SetActive(false);
			m_bSetListUI = false;
			StopCoroutine("AddReposition");
		}	
	}
	
	public void BestScorePanel()
	{
		SetPanel(PanelType.BESTSCORE);
	}
	
	/// <summary>
	/// Opening is deferred one frame through the Ranking coroutine before SetPanel(RANKING) runs.
	/// </summary>
	public void RankingPanel()
	{
		StartCoroutine("Ranking");
	}	
	
	IEnumerator Ranking()
	{
		yield return null;
		SetPanel(PanelType.RANKING);
	}
		
	/// <summary>
	/// Hides the current panel and goes back to m_PreType. If panel 12 is already showing, only the
	/// type is set to MAIN; otherwise SetPanel(MAIN) rebuilds the main view.
	/// </summary>
	public void CloseBtn()
	{		
		if( MyInfoMgr.instance.m_bLoading )
			return;

		m_PanelList[ (int)m_CurrType ].SetActive( false );
		m_CurrType = m_PreType;

		if( !m_PanelList[12].activeSelf )
			SetPanel(PanelType.MAIN);
		else
			m_CurrType = PanelType.MAIN;
	}
	
	/// <summary>
	/// Like CloseBtn but lands on the item shop. When m_bShowRanking is set, it clears the flag and
	/// reopens the ranking instead, and the music does not restart.
	/// </summary>
	public void ClosePanelBtn()
	{		
		if( MyInfoMgr.instance.m_bLoading )
			return;
		
		m_PanelList[ (int)m_CurrType ].SetActive( false );
		m_CurrType = m_PreType;
		
		if ( true == MyInfoMgr.instance.m_bShowRanking )
		{
			MyInfoMgr.instance.m_bShowRanking = false;
			RankingPanel();
			return;
		}
		else
		{
			m_UICamera.SetActive(false);

			if( !m_PanelList[13].activeSelf )
				SetPanel(PanelType.ITEMSHOP);
			else
				m_CurrType = PanelType.ITEMSHOP;
		}
		
		if(BGM)
		{
			NGUITools.PlayBgm(BGM);
		}
		
	}
	
	//////GameStart
	public void MatchInfoCheck()
	{
		// m_bLoading is set before the request so repeated taps are ignored. CloseGameMode is the
		// method here that clears it again.
		if( MyInfoMgr.instance.m_bLoading )
			return;
		
		MyInfoMgr.instance.m_bLoading = true;
		
		SendPacket.instance.RequestCurrentAIMatch();
	}
	
	/// <summary>
	/// A ladder region of 0 opens panel 16 instead of the game mode panel 8.
	/// </summary>
	public void GameStart()
	{
		if( 0 == MyInfoMgr.instance.m_LadderInfo.m_iRegion )
		{
			m_PanelList[16].SetActive(true);
		}
		else
		{
			m_PanelList[8].SetActive(true);
		}
	}
	
	public void CloseGameMode()
	{
		MyInfoMgr.instance.m_bLoading = false;
		m_PanelList[8].SetActive(false);
	}
	
	/// <summary>
	/// Ignored while loading. Otherwise it shows the loading box and loads the practice room on the
	/// next frame through GameSceneLoad.
	/// </summary>
	public void PracticeStart(GameObject Obj)
	{
		if( MyInfoMgr.instance.m_bLoading )
			return;
		
		
		MyInfoMgr.instance.m_GameMode = MyMode.PRACTICE_MODE;
		MessageBox.CallLoading();
		StartCoroutine("GameSceneLoad");
	}
	
	public IEnumerator GameSceneLoad()
	{
		yield return null;
		MyInfoMgr.instance.RoomLoad();
	}
	
	public void GamePlayBtn()
	{
		GameStart();
	}
	

	
	/// <summary>
	/// Turns on the first seven heart icons, then hides those at or above the heart count. With 3
	/// hearts, indexes 0 to 2 stay visible. Above seven hearts, the label shows the surplus
	/// instead, so 9 hearts shows "+2", and the refill timer stops.
	/// </summary>
	public void SetHeartCount()
	{
		for(int i = 0;i < 7; i++)
		m_HeartList[i].SetActive(true);
		
		if( 7 < MyInfoMgr.instance.m_iHeartCount )
		{
			m_HeartTimeLabel.text = ("+"+(MyInfoMgr.instance.m_iHeartCount - 7).ToString());
			StopCoroutine("HeartTime");
		}
		else
		{
			m_HeartTimeLabel.text = string.Empty;
			for(int i = 6; -1 < i; i--)
			{
				if( MyInfoMgr.instance.m_iHeartCount <= i )
					m_HeartList[i].SetActive(false);
			}
			StartCoroutine("HeartTime");
		}
	}
	
	/// <summary>
	/// Remaining refill time is m_HeartTime minus the seconds elapsed since m_HeartCurrTime. It
	/// updates once a minute while more than an hour remains and once a second after that. For
	/// example, 4000 with 200 seconds elapsed leaves 3800 and a 60-second wait. The chain ends once
	/// the value goes negative.
	/// </summary>
	IEnumerator HeartTime()
	{			
		double CurrTime=MyInfoMgr.instance.m_HeartTime - (DateTime.Now - MyInfoMgr.instance.m_HeartCurrTime).TotalSeconds;		
		m_HeartTimeLabel.text = TimeConvert.Convert((int)CurrTime);
		if( 0 <= CurrTime )
		{
			if(3600 < CurrTime)
				yield return new WaitForSeconds(60);
			else
				yield return new WaitForSeconds(1);
			
			
			// Restarting by name lets StopCoroutine("HeartTime") in SetHeartCount end the chain.
			StartCoroutine("HeartTime");
		}
	}

	/// <summary>
	/// With fewer than 5 hearts, HeartAni hides the last lit icon; otherwise HeartCountAni redraws
	/// the row. Both play the coin effect and load the room 1.5 seconds later.
	/// </summary>
	public void SetHeartDelete()
	{
		if( 5 > MyInfoMgr.instance.m_iHeartCount )
			StartCoroutine("HeartAni");
		else
			StartCoroutine("HeartCountAni");
	}

	IEnumerator HeartAni()
	{
		GameObject Temp = Instantiate(m_CoinFx) as GameObject;
		Temp.transform.parent = m_CoinPos.parent;
		Temp.transform.position = m_CoinPos.position;
		Temp.transform.localPosition += Vector3.back*5;
		Temp.transform.localScale = Vector3.one;
		
		// Hides the icon at count - 1, the last one lit.
		m_HeartList[MyInfoMgr.instance.m_iHeartCount-1].SetActive(false);
		
		yield return new WaitForSeconds(1.5f);
		MyInfoMgr.instance.RoomLoad();
	}
	
	IEnumerator HeartCountAni()
	{
		SetHeartCount();
		GameObject Temp = Instantiate(m_CoinFx) as GameObject;
		Temp.transform.parent = m_CoinPos.parent;
		Temp.transform.position = m_CoinPos.position;
		Temp.transform.localPosition += Vector3.back*5;
		Temp.transform.localScale = Vector3.one;
		
		yield return new WaitForSeconds(1.5f);
		MyInfoMgr.instance.RoomLoad();
	}
	
	

	/// <summary>
	/// Destroys the old rows and fills m_AddFriendList from MyInfoMgr.FriendList sorted with
	/// SortAddName. It then shows page 1, passing true so the scroll position is reset.
	/// </summary>
	public void SetAddFriendList()
	{
		foreach(var item in m_AddFriendUIList)
		{
			DestroyObject(item);
		}
		
		m_AddFriendUIList.Clear();
		m_AddFriendList.Clear();
		
		var RankSortList = MyInfoMgr.instance.FriendList.ToList();
		
		RankSortList.Sort(SortAddName);
		
		foreach ( var item in RankSortList )
		{
			m_AddFriendList.Add(item.Value);
		}
		
		m_iAddFriendCurrIndex = 1; 
		
		StartCoroutine( "AddReposition", true );
	}
	
	/// <summary>
	/// Adds one page of up to ten add-friend rows. With bState true it resets the scroll position
	/// and waits a frame first. It stops early if the panel is closed midway. Dragging is enabled
	/// only when more than five rows exist, and the grid is repositioned a frame later.
	/// </summary>
	IEnumerator AddReposition(bool bState)
	{		
		if(bState)
		{
			m_AddFriendListPanel.GetComponent<UIDraggablePanel>().ResetPosition();	
			yield return null;
		}
		
		UIGrid Temp = m_AddFriendListPanel.GetComponentInChildren<UIGrid>();
		// Cleared before rows are added, so MessageBtn and FriendAddBtn accept input again while
		// this coroutine is still running.
		m_bSetListUI=false;
		int start =(m_iAddFriendCurrIndex-1)*10;
		
		for(int i=start;i<(m_iAddFriendCurrIndex*10);++i)
		{
			if( false == m_AddFriendListPanel.activeSelf )	break;
			if(m_AddFriendList.Count <= i) break;
			
			neighbor_info Data = m_AddFriendList[i];
			
			GameObject ListItem = Instantiate(Resources.Load("UI/FriendAddListUI"))as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_AddFriendListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<FriendAddListItem>().SetItemText(Data);
			m_AddFriendUIList.Add(ListItem);
		}
		
		if(m_AddFriendListPanel.activeSelf)
		{
			if( 5 < m_AddFriendUIList.Count)
			{
				m_AddFriendListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_AddFriendListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
			
			yield return null;
			Temp.Reposition();
		}
	}
	
	/// <summary>
	/// Destroys the memo rows and rebuilds them all through MemoReposition. Unlike the other lists,
	/// memos are not paged.
	/// </summary>
	public void SetMemoList()
	{
		foreach(var item in m_MemoUIList)
		{
			DestroyObject(item);
		}
		
		m_MemoUIList.Clear();
		
		StartCoroutine("MemoReposition");
	}
	
	/// <summary>
	/// Adds one memo row per frame and repositions the grid after each row. It stops if the panel
	/// closes. Dragging is enabled when there are more than four memos.
	/// </summary>
	IEnumerator MemoReposition()
	{
		m_MemoListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		yield return null;
		
		UIGrid Temp = m_MemoListPanel.GetComponentInChildren<UIGrid>();
		m_bSetListUI=false;
		
		foreach(var Data in MyInfoMgr.instance.MemoList)
		{
			if( false == m_MemoListPanel.activeSelf )	break;
			
			GameObject ListItem = Instantiate(Resources.Load("UI/FriendMessage"))as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_MemoListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<MemoListItem>().SetItemText(Data.Value);
			m_MemoUIList.Add(ListItem);
			
			Temp.Reposition();
			
			yield return null;
		}
		
		yield return null;
		
		if(m_MemoListPanel.activeSelf)
		{
			if( 4 < MyInfoMgr.instance.MemoList.Count )
			{
				m_MemoListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_MemoListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Builds the versus list only from the main view, and only when no rows exist yet. It sorts
	/// App_FriendList with SortName and starts at page 1.
	/// </summary>
	public void SetFriendList()
	{
		if( m_CurrType != PanelType.MAIN || 0 < m_FriendUIList.Count )
			return;

		m_iFriendCurrIndex = 1;
		m_FriendList.Clear();
		
		var RankSortList = MyInfoMgr.instance.App_FriendList.ToList();
		
		RankSortList.Sort(SortName);
		
		foreach ( var item in RankSortList )
		{
			m_FriendList.Add(item.Value);
		}
		
		StartCoroutine(Reposition(true));
	}
	
	/// <summary>
	/// Adds one page of friend rows, one per frame. The player's own entry is skipped, so that page
	/// shows one row fewer. Dragging turns on with more than five rows.
	/// </summary>
	public IEnumerator Reposition(bool bState)
	{
		if(bState)
			m_VsListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		
		UIGrid Temp = m_VsListPanel.GetComponentInChildren<UIGrid>();
		int start =(m_iFriendCurrIndex-1)*10;
		
		for(int i=start;i<(m_iFriendCurrIndex*10);++i)
		{
			if( false == m_VsListPanel.activeSelf )	break;
			if(m_FriendList.Count <= i) break;
			
			neighbor_info Data = m_FriendList[i];
			
			if(Data.m_ID == m_strMyID)
				continue;

			GameObject ListItem = Instantiate(Resources.Load("UI/FriendListUI"))as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_VsListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<FriendListItem>().SetItemText(Data);
			m_FriendUIList.Add(ListItem);
			Temp.Reposition();
			yield return null;
		}

		// On the last page, where n * 10 is at least the entry count, a footer row from UI/ZListUI
		// is appended. It counts toward the drag threshold.
		if( m_VsListPanel.activeSelf &&
		   m_iFriendCurrIndex*10 >= m_FriendList.Count )
		{
			GameObject ListItem = Instantiate(Resources.Load("UI/ZListUI"))as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_VsListPanel.GetComponent<UIDraggablePanel>();
			m_FriendUIList.Add(ListItem);
			Temp.Reposition();
			yield return null;
		}
		
		if(m_VsListPanel.activeSelf)
		{
			if( 5 < m_FriendUIList.Count )
			{
				m_VsListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_VsListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
		}
	}
	
	
	public void ReSetFriendList()
	{
		foreach(var item in m_VsListPanel.GetComponentsInChildren<FriendListItem>())
		{
			item.ReSetUI();
		}
	}
	
	/// <summary>
	/// Same countdown pattern as HeartTime, using m_iRemainsecond and m_iCurrRemainsecond for the
	/// weekly timer.
	/// </summary>
	IEnumerator WeekTime()
	{
		double CurrTime=MyInfoMgr.instance.m_iRemainsecond - (DateTime.Now - MyInfoMgr.instance.m_iCurrRemainsecond).TotalSeconds;
		
		m_WeekTimeLabel.text = TimeConvert.Convert((int)CurrTime);
		if( 0 <= CurrTime )
		{
			
			if( 3600 < CurrTime )
				yield return new WaitForSeconds(60);
				else
					yield return new WaitForSeconds(1);
					
					StartCoroutine("WeekTime");	
		}
	}
	
	/// <summary>
	/// With bAll true, removes every memo whose type is 0 and updates the unread count. The badge
	/// is updated only when the lobby scene is loaded. With bAll false, removes the single memo
	/// whose DB key equals ID and leaves the count unchanged.
	/// </summary>
	public void MemoDelete( bool bAll, long ID )
	{

		if(bAll)
		{
			foreach(var item in MyInfoMgr.instance.MemoList)
			{
				if( 0 == item.Value.m_MemoType)
					m_DeleteMemoList.Add(item.Value);
			}
			
			foreach(var item in m_DeleteMemoList)
			{
				MyInfoMgr.instance.MemoList.Remove(item.m_MemoDBKey);
			}
			
			m_DeleteMemoList.Clear();
			MyInfoMgr.instance.m_iMemoCount = MyInfoMgr.instance.MemoList.Count;
			
			if( Application.loadedLevelName == "LobbyScene" )
			{
				if( 0 == MyInfoMgr.instance.m_iMemoCount )
				{
					instance.m_MessageCountText.text = string.Empty;
					instance.m_MessageBg.SetActive(false);
				}
				else
				{
					instance.m_MessageCountText.text = MyInfoMgr.instance.m_iMemoCount.ToString();
					instance.m_MessageBg.SetActive(true);			
				}
			}
		}
		else
		{
			foreach(var item in MyInfoMgr.instance.MemoList)
			{
				// The break right after Remove matters: the foreach must not advance over the
				// dictionary once it has been changed.
				if(item.Value.m_MemoDBKey == ID)
				{
					MyInfoMgr.instance.MemoList.Remove(item.Value.m_MemoDBKey);
					break;
				}
			}
		}	
	}
	
	public void AllMemo()
	{
		SendPacket.instance.RequestReadGiftHeart( true, -1 );
	}

	/// <summary>
	/// Destroys the character rows. StartCoroutine("SetMyChList") is called after it to rebuild
	/// them.
	/// </summary>
	public void InitMyChList()
	{
		foreach( var item in m_ChUIList )
		{
			DestroyObject(item);
		}
		
		m_ChUIList.Clear();
	}
	
	/// <summary>
	/// Switches the side area to the character list and hides both guild views. It resets the
	/// scroll position, waits a frame, then adds a row for each owned character sorted by SortMyCh
	/// and repositions the grid once.
	/// </summary>
	IEnumerator SetMyChList()
	{
		if( null != m_ObjMyGuildInfo )
			m_ObjMyGuildInfo.SetActive(false);

		if( null != m_ObjGuild )
			m_ObjGuild.SetActive(false);


		if( null != m_ObjMyCharList )
			m_ObjMyCharList.SetActive(true);

		if( null != m_MyChListPanel )
			m_MyChListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		yield return null;

		if( null != m_MyChListPanel )
		{
			var RankSortList = MyInfoMgr.instance.CharList.ToList();
			
			RankSortList.Sort(SortMyCh);

			foreach(var Data in RankSortList)
			{
				GameObject ListItem = Instantiate(Resources.Load("UI/ChListItem"))as GameObject;
				ListItem.transform.parent = m_MyChListPanel.GetComponentInChildren<UIGrid>().transform;
				ListItem.transform.localScale = Vector3.one;
				ListItem.transform.localRotation = Quaternion.identity;
				ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_MyChListPanel.GetComponent<UIDraggablePanel>();
				ListItem.GetComponent<ChListItem>().SetItemText(Data.Value);
				m_ChUIList.Add(ListItem);
			}
			
			m_MyChListPanel.GetComponentInChildren<UIGrid>().Reposition();
		}
		
		StopCoroutine("SetMyChList");
	}
	
	public void UpdateMyGuildInfoNotice()
	{
		if( null != m_TextGuildNoticeValue )
			m_TextGuildNoticeValue.text = MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice;
	}

	/// <summary>
	/// Stores the server's guild level, rank, waiting-member count and notice in m_GuildInfo, then
	/// refreshes whichever guild labels are assigned.
	/// </summary>
	public void SetMyGuildInfo(int iLevel, int iRank, int iWaitUser, string strNoice)
	{
		MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel = iLevel;
		MyInfoMgr.instance.m_GuildInfo.m_eGuildRank = iRank;
		MyInfoMgr.instance.m_GuildInfo.m_iGuildWaitMemberCount = iWaitUser;
		MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice = strNoice;

		if( null != m_TextGuildTitleValue )
			m_TextGuildTitleValue.text = MyInfoMgr.instance.GuildName;
		
		if( null != m_TextGuildLevelValue )
			m_TextGuildLevelValue.text = TableManager.instance.GetString( 1029 ) + MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel.ToString();
		
		if( null != m_TextGuildRankValue )
			m_TextGuildRankValue.text = MyInfoMgr.instance.m_GuildInfo.m_eGuildRank.ToString() + TableManager.instance.GetString(26);
		
		if( null != m_TextGuildNoticeValue )
			m_TextGuildNoticeValue.text =  MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice;
	}


	/// <summary>
	/// Shows the guild summary when the player has a guild DB key above 0 and IsGuildUser is true.
	/// Otherwise it shows the join view. The character list is hidden in both cases.
	/// </summary>
	public void SetGuild()
	{
		if( null != m_ObjMyCharList )
			m_ObjMyCharList.SetActive(false);


		if( 0 < MyInfoMgr.instance.GuildDBKey &&  MyInfoMgr.instance.IsGuildUser() )
		{
			if( null != m_ObjMyGuildInfo )
				m_ObjMyGuildInfo.SetActive(true);

			if( null != m_ObjGuild )
				m_ObjGuild.SetActive(false);

			if( null != MyInfoMgr.instance.m_GuildInfo )
			{
				if( null != m_TextGuildTitleValue )
					m_TextGuildTitleValue.text = MyInfoMgr.instance.GuildName;								
				
				if( null != m_TextGuildLevelValue )
					m_TextGuildLevelValue.text = TableManager.instance.GetString( 1029 ) + MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel.ToString();
				
				if( null != m_TextGuildRankValue )
					m_TextGuildRankValue.text = MyInfoMgr.instance.m_GuildInfo.m_eGuildRank.ToString() + TableManager.instance.GetString(26);

				if( null != m_TextGuildNoticeValue )
					m_TextGuildNoticeValue.text =  MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice;
			}
		}
		else
		{
			if( null != m_ObjMyGuildInfo )
				m_ObjMyGuildInfo.SetActive(false);

			if( null != m_ObjGuild )
				m_ObjGuild.SetActive(true);

		}
	}


	/// <summary>
	/// Stops any running page build first, so it cannot keep adding rows to the list being cleared.
	/// It then re-ranks the scores, destroys the old rows and shows page 1.
	/// </summary>
	public void SetScoreList()
	{
		StopCoroutine("ScoreListReposition");
		SetRankingCount();
		m_iWeekCurrIndex = 1;
		
		foreach( var item in m_ScoreUIList )
		{
			DestroyObject(item);
		}
		
		m_ScoreUIList.Clear();
		
		StartCoroutine("ScoreListReposition", true);
	}
	
	/// <summary>
	/// Adds one page of weekly score rows in a single frame. Rows with a nonzero score are named by
	/// rank. Zero-score rows are named 100000 plus their index, so index 12 gives "100012". A
	/// footer is added on the last page, and dragging turns on with more than four rows.
	/// </summary>
	public IEnumerator ScoreListReposition(bool bState)
	{
		if(bState)
		{
			m_WeekListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
			yield return null;
		}
		
		UIGrid Temp = m_WeekListPanel.GetComponentInChildren<UIGrid>();
		int start =(m_iWeekCurrIndex-1)*10;
		
		for(int i=start;i<(m_iWeekCurrIndex*10);++i)
		{
			if( false == m_WeekListPanel.activeSelf )	break;
			if(m_ScoreList.Count <= i) break;
			
			Ranking_score Data = m_ScoreList[i];
			
			
			GameObject ListItem = Instantiate(ScoreListItem)as GameObject;
			
			
			if( 0 == Data.TotalScore)
				ListItem.name =(100000+i).ToString();
			else
				ListItem.name = Data.Ranking.ToString();
			
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_WeekListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<ScoreListItem>().SetItemText(Data);
			m_ScoreUIList.Add(ListItem);
		}
		
		if(m_WeekListPanel.activeSelf &&
		   m_iWeekCurrIndex*10 >= m_ScoreList.Count )
		{
			GameObject ListItem = Instantiate(Resources.Load("UI/ZListUI"))as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_WeekListPanel.GetComponent<UIDraggablePanel>();
			m_ScoreUIList.Add(ListItem);
		}
		
		if(m_WeekListPanel.activeSelf)
		{
			if( 4 < m_ScoreUIList.Count )
			{
				m_WeekListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_WeekListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
			
			Temp.Reposition();
		}
	}
	
	/// <summary>
	/// The list is built the first time the tab opens with scores available. Later openings reuse
	/// the existing rows.
	/// </summary>
	public void WeekTab(bool bState)
	{
		m_WeekListPanel.SetActive(bState);
		m_BarObj[0].SetActive(bState);
		
		if(bState)
		{
			if( 0 < MyInfoMgr.instance.ScoreList.Count && 0 == m_ScoreUIList.Count )
				SetScoreList();
		}
	}
	
	public void VsTab(bool bState)
	{
		m_VsListPanel.SetActive(bState);
		m_BarObj[1].SetActive(bState);
		m_PingObj.SetActive(bState);
		
		if(bState)
		{
			if( 0 == m_FriendList.Count )
				SetFriendList();
		}
	}
	
	/// <summary>
	/// The ranking is recomputed every time the tab opens, but rows are built only when none exist,
	/// so open rows may show the earlier computation.
	/// </summary>
	public void LastWeekTab(bool bState)
	{
		m_LastWeekListPanel.SetActive(bState);
		m_BarObj[2].SetActive(bState);
		
		if(bState)
		{
			
			SetLastWeekRankingCount();
			if( 0 < m_LastScoreList.Count && 0 == m_LastWeekUIList.Count)
				SetLastWeekList();
		}
	}
	
	public void SetLastWeekList()
	{
		StopCoroutine("LastWeekList");
		
		m_iLastWeekCurrIndex = 1;
		
		foreach( var item in m_LastWeekUIList )
		{
			DestroyObject(item);
		}
		
		m_LastWeekUIList.Clear();
		
		StartCoroutine("LastWeekList", true);
	}
	
	public IEnumerator LastWeekList(bool bState)
	{
		if(bState)
			m_LastWeekListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		yield return null;
		
		UIGrid Temp = m_LastWeekListPanel.GetComponentInChildren<UIGrid>();
		int start =(m_iLastWeekCurrIndex-1)*10;
		
		for(int i=start;i<(m_iLastWeekCurrIndex*10);++i)
		{
			if( false == m_LastWeekListPanel.activeSelf )	break;
			if( m_LastScoreList.Count <= i ) break;
			
			Ranking_score Data = m_LastScoreList[i];
			
			GameObject ListItem = Instantiate(Resources.Load("UI/LastScoreListItem"))as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_LastWeekListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<LastScoreListItem>().SetItemText(Data);
			m_LastWeekUIList.Add(ListItem);
		}
		
		if(m_LastWeekListPanel.activeSelf)
		{
			
			if(m_LastWeekUIList.Count > 4)
			{
				m_LastWeekListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_LastWeekListPanel.GetComponent<UIDraggablePanel>().enabled = false;	
			}
			
			Temp.Reposition();
		}
	}
	
	/// <summary>
	/// m_LPing keeps the raw time. The displayed value is capped at 999.
	/// </summary>
	public void SetPing(long time)
	{
		m_LPing = time;
		
		if(time >= 1000)
			time = 999;
		
		m_PingTime = time;
		SetPingImage();
	}
	
	/// <summary>
	/// Below 30 gives ping_3, below 60 gives ping_2, and anything else gives ping_1. For example,
	/// 45 gives ping_2.
	/// </summary>
	void SetPingImage()
	{
		if(m_PingTime < 30)
			m_PingImage.spriteName = "ping_3";
		else if(m_PingTime < 60)
			m_PingImage.spriteName = "ping_2";
		else
			m_PingImage.spriteName = "ping_1";
		
		m_PingImage.MakePixelPerfect();
	}
	
	/// <summary>
	/// The message box calls the method named "HearSendOk" on this GameObject, so renaming that
	/// method breaks the confirmation.
	/// </summary>
	public void HeartGiveMessage(string ID)
	{
		m_SendHeartID = ID;
		
		MessageBox.CallMessageBox(MessageBoxType.OKCANEL,104,gameObject,"HearSendOk",string.Empty,string.Empty,string.Empty,string.Empty);
	}
	
	void HearSendOk()
	{
		StartCoroutine("HearSend");
	}
	
	/// <summary>
	/// Shows the loading box, waits one second, then sends the gift to the stored m_SendHeartID.
	/// </summary>
	IEnumerator HearSend()
	{
		MessageBox.CallLoading();
		yield return new WaitForSeconds(1);
		SendPacket.instance.RequestGiveHeart(m_SendHeartID,true,false);
	}
	
	/// <summary>
	/// Advances one page only while entries remain beyond the current page. With 25 entries, the
	/// check passes at page 1 (10 &lt; 25) and page 2 (20 &lt; 25), then stops at page 3 (30 is not
	/// below 25). The same rule governs the next three methods.
	/// </summary>
	public void AddWeekList(bool bState)
	{
		if( bState && m_iWeekCurrIndex*10 < m_ScoreList.Count )
		{
			++m_iWeekCurrIndex;
			StartCoroutine( "ScoreListReposition", false );
		}
	}
	
	public void AddLastWeekList(bool bState)
	{
		if(bState && m_iLastWeekCurrIndex*10 < m_LastScoreList.Count)
		{
			++m_iLastWeekCurrIndex;
			StartCoroutine(LastWeekList(false));
		}
	}
	
	public void FrendList(bool bState)
	{
		if(bState && m_iFriendCurrIndex*10 < m_FriendList.Count)
		{
			++m_iFriendCurrIndex;
			StartCoroutine(Reposition(false));
		}
	}
	
	public void AddFrendList(bool bState)
	{
		if(bState && m_iAddFriendCurrIndex*10 < m_AddFriendList.Count)
		{
			++m_iAddFriendCurrIndex;
			StartCoroutine(AddReposition(false));
		}
	}	
	
	/// <summary>
	/// Shows the event box with the invite count, the table string for textid1 and the rewardicon
	/// sprite.
	/// </summary>
	public void SetEventPanel(string rewardicon, int count1,int textid1 , string rewardicon2, int count2,int textid2, int invitecount)
	{
		m_UICamera.SetActive(true);
		m_EventBox.SetActive(true);
		m_CountText.text = invitecount.ToString();
		m_ItemNameText.text = TableManager.instance.GetString(textid1);
		m_ItemIcon.spriteName = rewardicon;
	}
	
	public void CloseEventBox()
	{
		m_EventBox.SetActive(false);
		m_UICamera.SetActive(false);
	}

	/// <summary>
	/// The user info panel holds m_bLoading while open, which blocks the other lobby buttons until
	/// CloseUserInfo clears it.
	/// </summary>
	public void ShowUserInfo()
	{
		if( MyInfoMgr.instance.m_bLoading )
			return;
		
		MyInfoMgr.instance.m_bLoading=true;
		m_UserInfoPanel.SetActive(true);
	}
	
	public void CloseUserInfo()
	{
		MyInfoMgr.instance.m_bLoading=false;
		m_UserInfoPanel.SetActive(false);
	}

	/// <summary>
	/// Opens the inventory on panel 13 and sets m_bLoading. If the inventory tab is already checked
	/// it calls InvenOpen directly; otherwise it only checks that box.
	/// </summary>
	public void InvenBtn()
	{
		if( MyInfoMgr.instance.m_bLoading )
			return;
		
		MyInfoMgr.instance.m_bLoading = true;
		m_PanelList[12].SetActive(false);
		m_PanelList[18].SetActive(false);
		m_PanelList[13].SetActive(true);

		if( m_InvenCheckBtn.isChecked)
			m_PanelList[13].GetComponent<ItemShopPanel>().InvenOpen(true);
		else
			m_InvenCheckBtn.isChecked = true;
	}

	public void EventBtn()
	{
		CyronexWebOpen();
	}
	
	/// <summary>
	/// Refreshes only the player's own score row and stops at the first match.
	/// </summary>
	public void ReSetRegion()
	{
		foreach( var item in m_ScoreUIList)
		{
			if(item.GetComponent<ScoreListItem>().m_Score_info.strID == MyInfoMgr.instance.ID)
			{
				item.GetComponent<ScoreListItem>().ReSetUI();
				return;
			}
		}
	}
	
	/// <summary>
	/// Does nothing while loading or when there are no quests. Otherwise it toggles between the
	/// quest panel and the main view.
	/// </summary>
	public void QuestBtn()
	{
		if( MyInfoMgr.instance.m_bLoading || 0 == MyInfoMgr.instance.QuestList.Count )
			return;
		
		if( PanelType.QUESTPANEL == m_CurrType )
		{
			SetPanel( PanelType.MAIN );
		}
		else
		{					
			SetPanel( PanelType.QUESTPANEL );
		}
	}

	/// <summary>
	/// Opens the guild tab listing every guild. The panel is fetched from slot 19 if it has not
	/// been cached yet.
	/// </summary>
	public void BtnGuildJoin()
	{
		if( MyInfoMgr.instance.m_bLoading )
			return;

		if( null == m_GuildMainPanel )
			m_GuildMainPanel = m_PanelList[19].GetComponent<GuildMainPanel>();

		if( null == m_GuildMainPanel )
			return;

		m_GuildMainPanel.SetTab(GuildMainPanel.eGuildTab.eTab_All);
	}

	public void BtnMyGuild()
	{
		if( MyInfoMgr.instance.m_bLoading )
			return;

		if( null == m_GuildMainPanel )
			m_GuildMainPanel = m_PanelList[19].GetComponent<GuildMainPanel>();
		
		if( null == m_GuildMainPanel )
			return;

		m_GuildMainPanel.SetTab(GuildMainPanel.eGuildTab.eTab_My);
	}

	/// <summary>
	/// While the game mode panel is open, only its guild list is refreshed. Otherwise the guild
	/// panel is shown, and m_eSendGuildPopup decides the next step: ePopup_Max resets and opens the
	/// tabs, ePopup_Detail opens the detail data.
	/// </summary>
	public void UpdateGuildListPanel()
	{
		if( ( null != m_PanelList[8] ) &&
		     m_PanelList[8].activeSelf )
		{
			GameMode pGameMode = m_PanelList[8].GetComponent<GameMode>();
			if( null == pGameMode )
				return ;

			pGameMode.SetGuildList();
		}
		else
		{
			if( null == m_GuildMainPanel )
				return ;

			SetPanel(PanelType.GUILDPANEL);

			if( GuildMainPanel.eGuildPopup.ePopup_Max == m_GuildMainPanel.m_eSendGuildPopup )
			{
				m_GuildMainPanel.InitTab();
				m_GuildMainPanel.OpenTab();
			}
			else if( GuildMainPanel.eGuildPopup.ePopup_Detail == m_GuildMainPanel.m_eSendGuildPopup )
				m_GuildMainPanel.OpenData();
		}
	}

	/// <summary>
	/// Forwards guild info to the game mode panel only while it is showing.
	/// </summary>
	public void UpdateGameModeGuildInfo()
	{
		if( ( null == m_PanelList[8] ) ||
		    !m_PanelList[8].activeSelf )
			return ;

		GameMode pGameMode = m_PanelList[8].GetComponent<GameMode>();

		if( null == pGameMode )
			return;

		pGameMode.SetMyGuildInfo();
	}

	public void ChBtn(bool bState)
	{
		if(bState)
		{
			InitMyChList();
			StartCoroutine("SetMyChList");
		}
	}

	public void GuildBtn(bool bState)
	{
		if(bState)
			SetGuild();
	}


	/// <summary>
	/// Rank row for one guild member: m_iNumber is the dense rank and m_strName the nickname. Built
	/// by SortMemberList.
	/// </summary>
	[HideInInspector]
	public class GuildRanking
	{
		public int 		m_iNumber;
		public string	m_strName;

	}

	/// <summary>
	/// Descending by guild member point.
	/// </summary>
	public int SortMemberPoint(KeyValuePair<string,guild_member_info> a,KeyValuePair<string,guild_member_info> b)
	{
		if( a.Value.m_iGuildMemberPoint > b.Value.m_iGuildMemberPoint )
			return -1;
		
		if( a.Value.m_iGuildMemberPoint < b.Value.m_iGuildMemberPoint )
			return 1;
		
		return 0;
	}

	/// <summary>
	/// Sorts members by point and assigns dense ranks, where equal points share a rank and the next
	/// distinct point takes the following number. Points 900, 900, 700 and 500 give ranks 1, 1, 2
	/// and 3. Nicknames must be unique, because Dictionary.Add throws on a duplicate key.
	/// </summary>
	public void SortMemberList()
	{
		var SortList = m_GuildMyMemberList.ToList();		
		SortList.Sort(SortMemberPoint);

		List<guild_member_info> ListInfo = new List<guild_member_info>();
		ListInfo = SortList.Select(KeyValuePair=> KeyValuePair.Value).ToList();

		m_GuildMyMemberNumList.Clear();
		m_ListMemberRanking.Clear();
		int tempscore = 0;
		int temptotalnum = 1;
		foreach( var item in ListInfo )
		{
			var info = item;
			if( null == info )
				continue;

			if( 0 == tempscore )
				tempscore = info.m_iGuildMemberPoint;

			if( tempscore != info.m_iGuildMemberPoint )
				++temptotalnum;

			m_GuildMyMemberNumList.Add( info.m_strMemberNickName, temptotalnum );

			GuildRanking tempinfo = new GuildRanking();
			tempinfo.m_iNumber = temptotalnum;
			tempinfo.m_strName = info.m_strMemberNickName;
			m_ListMemberRanking.Add( tempinfo );
			tempscore = info.m_iGuildMemberPoint;
		}
	}

	/// <summary>
	/// Returns the member stored under strName. Failing that, it returns the first member whose
	/// lowercased nickname equals the lowercased strName, or null when nothing matches.
	/// </summary>
	public guild_member_info SearchMember(string strName)
	{
		if( m_GuildMyMemberList.ContainsKey(strName) )
			return m_GuildMyMemberList[strName];

		string str = strName.ToLower();
		int pos = 1;
		foreach( var item in m_GuildMyMemberList )
		{
			var info = item.Value;
			string str2 = info.m_strMemberNickName.ToLower();
			pos = string.Compare(str2, str);

			if( 0 == pos )
				return info;
		}

		return null;
	}

	/// <summary>
	/// Refreshes the cash shop tabs only while panel 7 is active.
	/// </summary>
	public void UpdataCashShopPanel()
	{
		if( null == m_PanelList[7] )
			return;

		if( !m_PanelList[7].activeSelf )
			return;

		m_PanelList[7].GetComponent<SetShop>().UpdateTab();
	}
	

	/// <summary>
	/// Destroys any open reward and spirit popups and stops the pending tournament notice check
	/// when the lobby is disabled.
	/// </summary>
	void OnDisable()
	{
		if( null != m_objPopupEgg)
			DestroyObject(m_objPopupEgg);
			
		if( null != m_objPopupSpirit)
			DestroyObject(m_objPopupSpirit);

		StopCoroutine( "CheckTournamentWinNotice" );
	}

	/// <summary>
	/// Drives the reward queue. CheckEggPluck returns early on most frames.
	/// </summary>
	void Update()
	{
		CheckEggPluck();
	}
		
	
	/// <summary>
	/// Opens the in-app web view. It closes the network connection, saves the time scale in
	/// TableManager and pauses the game by setting it to 0. The page address carries the player
	/// key, user ID, login token and encoded nickname.
	/// </summary>
	public void CyronexWebOpen()
	{
		MyInfoMgr.instance.m_bWebOpen = true;
		
		MessageBox.CallMessageBoxE(-1, string.Empty, 1.0f, false, false);
		
		NetManager.instance.Close();
		
		TableManager.instance.m_fTimeScale = Time.timeScale;
		Time.timeScale = 0.0f;
		
		string url;
		// The nickname is converted to UTF-8 bytes and then Base64, so characters outside ASCII
		// fit into the query string.
		byte[] nickname = System.Text.Encoding.UTF8.GetBytes(MyInfoMgr.instance.Nickname);
		string temp_nickname = Convert.ToBase64String(nickname);
		
		// The host is chosen by TableManager.m_IPConfigType: REAL uses the live host and any other
		// value uses the test host.
		if(TableManager.instance.m_IPConfigType == SeverIP.REAL)
			url = string.Format("https://m.contents.valvoto.example/1.0/platformView?idp=kakao&playerKey={0}&gameId={1}&userId={2}&accessToken={3}&cyronexClientSecret={4}&kakaoClientId={5}&kakaoSdkVer={6}&twitterAccessTokenSecret={7}&twitterConsumerKey={8}&twitterConsumerSecret={9}&viewType={10}&nickName={11}",MyInfoMgr.instance.PlayerKey,"YOUR_GAME_ID",MyInfoMgr.instance.ID.ToString(),NetManager.instance.m_KakaoToken,string.Empty,Applications.Instance.kakao_clientId_,"1.2.5",string.Empty, string.Empty, string.Empty,"plat",temp_nickname);		
		else
			url = string.Format("https://m.contentstest.valvoto.example/1.0/platformView?idp=kakao&playerKey={0}&gameId={1}&userId={2}&accessToken={3}&cyronexClientSecret={4}&kakaoClientId={5}&kakaoSdkVer={6}&twitterAccessTokenSecret={7}&twitterConsumerKey={8}&twitterConsumerSecret={9}&viewType={10}&nickName={11}",MyInfoMgr.instance.PlayerKey,"YOUR_GAME_ID",MyInfoMgr.instance.ID.ToString(),NetManager.instance.m_KakaoToken,string.Empty,Applications.Instance.kakao_clientId_,"1.2.5",string.Empty, string.Empty, string.Empty,"plat",temp_nickname);		
		
		TableManager.instance.m_webViewObject = (new GameObject("WebViewObject")).AddComponent<WebViewObject>();
		
		// Messages sent from the page's JavaScript are only logged.
		TableManager.instance.m_webViewObject.Init((string msg) =>
		{
			Debug.Log(string.Format("CallFromJS[{0}]", msg));
			return;
		});
		
		TableManager.instance.m_webViewObject.SetMargins(50, 50, 50, 50);
		
		TableManager.instance.m_webViewObject.LoadURL(url);
		TableManager.instance.m_webViewObject.SetVisibility(true);
	}
	

	
	//--------------------------------------
	//----    토너먼트패널 컨트롤    ---------
	//--------------------------------------
	
	/// <summary>
	/// 토너먼트 종료
	/// </summary>
	public void CloseTournamentPanel()
	{
		// Returns when slot 20 is empty or its panel is already closed.
		if( null == m_PanelList[20] || false == m_PanelList[20].activeSelf )
			return ;
		
		m_PanelList[20].GetComponent<TournamentPanel>().BtnClose();
	}
	
	/// <summary>
	/// 이번주 참가자 순위
	/// </summary>
	public void OpenTournamentWeekRanking()
	{
		//로비가 아닌곳에서 토너먼트 참가현황을 바로 쏘는일이 생김!!
		if( false == m_PanelList[20].activeSelf )
		{
			//패널 타입을 바꿔주고 패널을 켜준다.
			LobbyMgr.instance.SetPanel(PanelType.TOURNAMENT);
		}
		else
		{
			// When the panel is showing a different view, it is switched off and reopened through
			// SetPanel rather than updated in place. When it already shows the week ranking, only
			// the data is refreshed.
			TournamentPanel panel = m_PanelList[20].GetComponent<TournamentPanel>();
			
			if( TournamentPanel.eTournamentUI.eTUI_Ranking_Week != panel.m_eTournamentUI )
			{
				panel.gameObject.SetActive(false);
				
				//패널타입이 맞지 않다면 패널타입을 바꿔준다.
				LobbyMgr.instance.SetPanel(PanelType.TOURNAMENT);
			}
			else
			{
				m_PanelList[20].GetComponent<TournamentPanel>().UpdateWeekRanking();
			}
		}
	}
	
	
	public void UpdateTournamentMyInfo()
	{
		//패널이꺼져있으면 들어가지 않음
		if( false == m_PanelList[20].activeSelf)
			return ;
		
		m_PanelList[20].GetComponent<TournamentPanel>().SetMyInfo();
	}

	/// <summary>
	/// 펀치 충전 아이콘 갱신
	/// </summary>
	public void UpdateTournamentPunchCount()
	{
		if( false == m_PanelList[20].activeSelf )
			return ;

		m_PanelList[20].GetComponent<TournamentPanel>().SetPunchIcon();
	}

	//----      토너먼트 대기방      ----

	/// <summary>
	/// 토너먼트 대기방
	/// </summary>
	public void OpenTournamentWaitingRoom()
	{
		// The waiting room follows the same pattern as the week ranking: open through SetPanel
		// when closed, reopen when another view is showing, otherwise call UpdateWaitingRoom.
		if( false == m_PanelList[20].activeSelf )
		{
			//패널 타입을 바꿔주고 패널을 켜준다.
			LobbyMgr.instance.SetPanel(PanelType.TOURNAMENT);
		}
		else
		{
			TournamentPanel panel = m_PanelList[20].GetComponent<TournamentPanel>();
			
			if( TournamentPanel.eTournamentUI.eTUI_WaitingRoon != panel.m_eTournamentUI )
			{
				panel.gameObject.SetActive(false);
				
				//패널타입이 맞지 않다면 패널타입을 바꿔준다.
				LobbyMgr.instance.SetPanel(PanelType.TOURNAMENT);
			}
			else
			{
				m_PanelList[20].GetComponent<TournamentPanel>().UpdateWaitingRoom();
			}
		}
	}

	/// <summary>
	/// 대기방 플레이어중 컴퓨터한테 진 사람 알파처리
	/// </summary>
	public void SetTournamentWaitingRoomLosePhoto(int iIndex)
	{
		if( false == m_PanelList[20].activeSelf )
			return;
		
		m_PanelList[20].GetComponent<TournamentPanel>().SetUpdatePhotoImage(iIndex);
	}
	
	/// <summary>
	/// 토너먼트 유저 카운트 표시
	/// </summary>
	/// <param name="iNowCount">Current count.</param>
	/// <param name="iMaxCount">Max count.</param>
	public void SetTournamentUserCount(int iNowCount, int iMaxCount)
	{
		if( false == m_PanelList[20].activeSelf )
			return;
		
		m_PanelList[20].GetComponent<TournamentPanel>().SetTournamentUserCount(iNowCount, iMaxCount);
	}

	/// <summary>
	/// 대전 상대 찾기 시작
	/// </summary>
	public void TournamentFindUserStart()
	{
		if( false == m_PanelList[20].activeSelf )
			return;
		
		instance.m_PanelList[20].GetComponent<TournamentPanel>().FindUserStart();
	}
	
	/// <summary>
	/// 대전 상대 찾기 끝
	/// </summary>
	public void TournamentFindUserEnd()
	{
		if( false == m_PanelList[20].activeSelf )
			return;
		
		instance.m_PanelList[20].GetComponent<TournamentPanel>().FindEnd();
	}
	
	/// <summary>
	/// 대전 상대 찾기 OK눌렀을 때
	/// </summary>
	public void TournamentFindUserOK()
	{
		if( false == m_PanelList[20].activeSelf )
			return;
		
		instance.m_PanelList[20].GetComponent<TournamentPanel>().FindUserOk();
	}

	/// <summary>
	/// 토너먼트 우승시 알림
	/// </summary>
	IEnumerator CheckTournamentWinNotice()
	{
		// Waits one frame after Start. If win notices are queued, it creates the notice prefab
		// when none exists and calls NextPlay on it.
		yield return null;
		
		if( MyInfoMgr.instance.TournamentWinNotice.Count > 0 )
		{
			// 존재하지 않는다.
			if( instance.m_TournamentWinNotice == null )
			{
				//프리팹을 읽어서 넣어줌
				instance.m_TournamentWinNotice = Instantiate(Resources.Load("UI/InTournamentNotice")) as GameObject;
				instance.m_TournamentWinNotice.GetComponent<InTournamentNotice>().NextPlay();
			}
			else
			{
				instance.m_TournamentWinNotice.GetComponent<InTournamentNotice>().NextPlay();
			}
				
		}

		StopCoroutine( "CheckTournamentWinNotice" );
	}

}
