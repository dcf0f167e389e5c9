/*
 * Drives the game-mode selection screen. Start fills score summaries from MyInfoMgr and localized
 * labels from TableManager, and the play buttons record a mode in MyInfoMgr before starting
 * LobbyMgr's scene load. The ladder panel shows the player's card, runs a repeating ping display
 * and a 15-second match request retry, and switches between world ranking, guild ranking, revenge
 * and area tabs. Each list is rebuilt by instantiating row prefabs under a panel's UIGrid and
 * tracking them in a list so the next rebuild can destroy them; dragging is enabled only when the
 * rows pass a count set per panel. Coroutines that must later be cancelled are started by name,
 * because StopCoroutine with a string only stops coroutines started with that same string.
 */
using UnityEngine;
using System.Collections;
using Protocol;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Text;

public class GameMode : MonoBehaviour {

	public UILabel AiSumScoreText;
	public UILabel TimeAtkSumScoreText;
	public UILabel LadderScoreText;
	public UILabel LadderLevelText;
	public UILabel LadderWinCountText;
	public UILabel TournamentWinCountText;
	
	public GameObject m_TimeAtkBtn;

	public GameObject m_FindUserPanel;
	public UITexture	m_Photo;
	/// <summary>
	/// 1-based page of the world ladder list; page n covers LadderRanking indices (n-1)*10 to
	/// n*10-1. BtnNormal resets it to 1 and AddList advances it.
	/// </summary>
	int m_iCurrIndex = 1;

	/// <summary>
	/// 1-based page of the area ranking list, advanced by AreaAddList and reset to 1 by
	/// ResetRevengeList and TabBtn3 before a first-page load.
	/// </summary>
	int m_iAreaCurrIndex = 1;
	public UILabel m_NameText;
	public UILabel m_LevelText;
	public UILabel m_ScoreText;
	public UILabel m_CurrWinCountText;
	public UILabel m_LongWinCountText;
	public UILabel m_LadderStateText;

	public UILabel m_CurrWinCountTitleText;
	public UILabel m_WinCountTitleText;

	public GameObject m_FindUserBtn;
	public GameObject m_LoadingObj;
	
	/// <summary>
	/// True while a ladder match request is pending; FindUserBtn sends no second request while it
	/// is set, and FindUserOk and FindEnd clear it.
	/// </summary>
	public bool m_bFindUser;
	public UICheckbox m_LadderStateBtn;

	public UISprite m_PingImage;
	public UILabel m_WifiText;

	public GameObject m_RankingPanel;
	public UILabel m_GoldCountText;
	public UILabel m_SilverCountText;
	public UILabel m_BronzeCountText;
	
	public UILabel m_LastWeekTitleText;
	public UILabel m_MedalTitleText;
	public UILabel m_LastWeekRankingText;
	/// <summary>
	/// Rows currently under a ranking grid. The world ladder list and the guild list both add to
	/// this one list, so BtnNormal and BtnGuild destroy its contents before filling either.
	/// </summary>
	List<GameObject> m_RankingUIList = new List<GameObject>();

	/// <summary>
	/// Set once the player's own row has been inserted into the area list. It persists across area
	/// pages, so later pages do not insert it again, and it must be reset to false together with
	/// m_iAreaCurrIndex before page 1 is reloaded.
	/// </summary>
	bool bMyAreaLadder = false;

	public UILabel m_MaxLadderTitleText;
	public UILabel m_MaxLadderText;
	public UILabel m_RevengeListText;
	public GameObject m_RevengeListPanel;
	public GameObject m_RevengePhotoListPanel;
	public GameObject m_MedalInfo;
	public UILabel m_RevengeListInfo;
	public GameObject m_AreaPanel;
	public UILabel m_AreaInfoText;
	public UILabel m_MyAreaText;
	public GameObject m_MedalInfoPanel;
	public UILabel m_MedalText;
	public UILabel m_MedalInfoText;
	public UISprite m_MedalImage;
	public UIFilledSprite  m_NextLadderGauge;
	public UIFilledSprite  m_NextLadderGaugeBG;
	public UILabel   m_CurrLadderPercent;

	/// <summary>
	/// Sorted copy of MyInfoMgr.RevengeList made by ResetRevengeList; both the revenge list and the
	/// revenge photo strip are built from it.
	/// </summary>
	List<KeyValuePair<string, revenge_info>> m_RevengeList = new List<KeyValuePair<string, revenge_info>>();
	/// <summary>
	/// Instantiated rows of the revenge list, the revenge photo strip and the area ranking, kept so
	/// the next rebuild or status change can destroy them.
	/// </summary>
	List<GameObject> m_RevengeUIList = new List<GameObject>();
	List<GameObject> m_RevengePhotoUIList = new List<GameObject>();
	List<GameObject> m_AreaUIList = new List<GameObject>();

	
	public UILabel m_WorldRoundText;
	public UILabel m_WorldResetTime;
	
	/// <summary>
	/// Comparison for List.Sort on m_RevengeList: entries with m_TakeHeart set come first, then
	/// online entries, and any other pair compares equal. a is tested before b, so -1 is returned
	/// whenever a has taken the heart, whatever b holds.
	/// </summary>
	public int RevengeSolt(KeyValuePair<string, revenge_info> a, KeyValuePair<string, revenge_info> b)
	{
		if(a.Value.m_TakeHeart) return -1;
		if(b.Value.m_TakeHeart) return 1;
		
		if(a.Value.m_Online) return -1;
		if(b.Value.m_Online) return 1;
		
		return 0;
	}


	/// <summary>
	/// Row prefab for ladder rankings, loaded once in Awake and reused by both the world and the
	/// area ranking coroutines.
	/// </summary>
	UnityEngine.Object m_LadderRankingListUI;
	/// <summary>
	/// Guild row prefab, held as object and cast to GameObject when GuildRankingList instantiates
	/// it.
	/// </summary>
	object m_GuildRankingListUI;
	/// <summary>
	/// Loads both row prefabs before any list is built. It then starts TableManager's banner
	/// coroutine with m_BannerObj, whose array already exists because field initializers run before
	/// Awake.
	/// </summary>
	void Awake()
	{
		m_LadderRankingListUI = Resources.Load("UI/LadderRankingListUI");
		m_GuildRankingListUI = Resources.Load("UI/GuildRankingListUI");
		
		StartCoroutine(TableManager.instance.SetBannerLoad("ModeBanner", m_BannerObj));
	}


	/// <summary>
	/// Two banner slots handed to TableManager.SetBannerLoad in Awake.
	/// </summary>
	public GameObject[] m_BannerObj = new GameObject[2];
	// Use this for initialization
	void Start () {
		// Sums every entry of score list 1 for the AI-mode total; list 2 below is summed the same
		// way for the time attack total.
		int iScore = 0;

		for(int i = 0; i < MyInfoMgr.instance.MyScoreList[1].m_ScoreList.Count; i++)
		{
			iScore += MyInfoMgr.instance.MyScoreList[1].m_ScoreList[i];
		}
		
		// A zero total shows table string 8 instead of a number. Otherwise the format groups
		// thousands, so 1234567 becomes 1,234,567.
		if(iScore == 0)
		{
			AiSumScoreText.text = TableManager.instance.GetString(8);
		}
		else
		{
			AiSumScoreText.text = string.Format("{0:#,###,###0}", iScore);
		}
		
		iScore = 0;
		for(int i = 0; i < MyInfoMgr.instance.MyScoreList[2].m_ScoreList.Count; i++)
		{
			iScore += MyInfoMgr.instance.MyScoreList[2].m_ScoreList[i];
		}
		
		if(iScore == 0)
		{
			TimeAtkSumScoreText.text = TableManager.instance.GetString(8);
		}
		else
		{
			TimeAtkSumScoreText.text = string.Format("{0:#,###,###0}", iScore);
		}

		if(MyInfoMgr.instance.m_LadderInfo.m_iScore == 0)
		{
			LadderScoreText.text = TableManager.instance.GetString(8);
		}
		else
		{
			LadderScoreText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.m_LadderInfo.m_iScore);
		}

		// The ladder rank label comes from TableManager.GetLadderText; the weekly win count is
		// followed by table string 69.
		LadderLevelText.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.m_LadderRank);
		LadderWinCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iThisWeekWin.ToString() + TableManager.instance.GetString(69);

		if(MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekScore == 0)
		{
			TournamentWinCountText.text = TableManager.instance.GetString(8);
		}
		else
		{
			TournamentWinCountText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekScore);
		}
		m_LadderStateText.text = TableManager.instance.GetString(54);
		// The checkbox mirrors the stored ladder-match flag; OnEnable and SetLadderOnOff resync it
		// the same way.
		m_LadderStateBtn.isChecked = MyInfoMgr.instance.m_bLadderMatch;
		

		m_LastWeekTitleText.text = TableManager.instance.GetString(73);
		m_MedalTitleText.text = TableManager.instance.GetString(74);

		m_CurrWinCountTitleText.text = TableManager.instance.GetString(75);
		m_WinCountTitleText.text = TableManager.instance.GetString(76);

		m_RevengeListText.text = TableManager.instance.GetString(82);
		m_RevengeListInfo.text = TableManager.instance.GetString(83);
		m_MaxLadderTitleText.text = TableManager.instance.GetString(84);
		m_MaxLadderText.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.m_LadderInfo.m_iMaxLadderRank);

		// Fixed captions of the guild info card; their values are filled in by SetMyGuildInfo.
		m_TextMaster.text = TableManager.instance.GetString(1024);
		m_TextRank.text = TableManager.instance.GetString(1003);
		m_TextLevel.text = TableManager.instance.GetString(1002);
		m_TextUserCount.text = TableManager.instance.GetString(1004);
		m_TextNotice.text = TableManager.instance.GetString(1005);

	}

	/// <summary>
	/// Ignored while another load is in progress. Otherwise it shows the loading box, records
	/// AIMATCH_MODE in MyInfoMgr and only then starts LobbyMgr's GameSceneLoad coroutine.
	/// </summary>
	public void AIModePlay()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		MessageBox.CallLoading();
		MyInfoMgr.instance.m_GameMode = MyMode.AIMATCH_MODE;
		StartCoroutine(LobbyMgr.instance.GameSceneLoad());
	}
	
	/// <summary>
	/// Same flow as AIModePlay, but with TIMEATK_MODE.
	/// </summary>
	public void TimeAtkModePlay()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		MessageBox.CallLoading();
		MyInfoMgr.instance.m_GameMode = MyMode.TIMEATK_MODE;
		StartCoroutine(LobbyMgr.instance.GameSceneLoad());
	}

	/// <summary>
	/// Opens the ladder panel and fills it: player card, revenge lists, any pending medal popup and
	/// the half-second ping loop. The ping loop is started by name so that CloseFindUserPanel can
	/// stop it.
	/// </summary>
	public void LadderMatchPlay()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		m_FindUserPanel.SetActive(true);
		SetUserFind();
		ResetRevengeList();
		GetMedalInfo();
		StartCoroutine("SetPingText");
	}

	/// <summary>
	/// Asks the server to open the tournament for the player's current league, passing the enum as
	/// an int; nothing on this screen changes here.
	/// </summary>
	public void TournamentPlay()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		SendPacket.instance.RequestOpenTournament((int)MyInfoMgr.instance.m_eTournamentMyReague);
	}

	/// <summary>
	/// Timeout for a pending match search: after 15 seconds it resends the ladder match request. It
	/// is only started by name, so FindUserBtn, FindUserOk and CloseFindUserPanel can cancel it
	/// with StopCoroutine("FindFail").
	/// </summary>
	IEnumerator FindFail()
	{
		yield return new WaitForSeconds(15f);
		SendPacket.instance.RequestLadderMatch(false, string.Empty);
	}

	/// <summary>
	/// Clears both pending flags and cancels the timeout, but leaves the loading indicator and the
	/// search button as they are.
	/// </summary>
	public void FindUserOk()
	{
		m_bFindUser = false;
		MyInfoMgr.instance.m_bLoading = false;
		StopCoroutine("FindFail");
	}

	/// <summary>
	/// Returns the panel to its idle state: it clears both pending flags and swaps the loading
	/// indicator back for the search button.
	/// </summary>
	public void FindEnd()
	{
		m_bFindUser = false;
		MyInfoMgr.instance.m_bLoading = false;
		m_LoadingObj.SetActive(false);
		m_FindUserBtn.SetActive(true);
	}

	/// <summary>
	/// Starts a match search. Only after every check below passes are both flags set, the request
	/// sent, the button hidden behind the loading indicator and a fresh 15-second timeout started.
	/// </summary>
	public void FindUserBtn()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		// With zero hearts, message 30 is shown and no request is sent.
		if(MyInfoMgr.instance.m_iHeartCount == 0)
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 30, null);
			return;
		}

		// Any running timeout is cancelled before the next checks, so a new search never leaves an
		// older FindFail still pending.
		StopCoroutine("FindFail");
		// A search already in progress, or a hidden panel, ends here without a request.
		if(m_bFindUser || !m_FindUserPanel.activeSelf)
			return;

		m_bFindUser = true;
		MyInfoMgr.instance.m_bLoading = true;
		SendPacket.instance.RequestLadderMatch(false, string.Empty);
		m_LoadingObj.SetActive(true);
		m_FindUserBtn.SetActive(false);
		
		StartCoroutine("FindFail");		
	}
	

	/// <summary>
	/// Stops the timeout and the ping loop before hiding the panel, because both run on this
	/// component and would keep going while it stays enabled.
	/// </summary>
	public void CloseFindUserPanel()
	{
		StopCoroutine("FindFail");
		StopCoroutine("SetPingText");
		FindEnd();
		m_FindUserPanel.SetActive(false);
	}

	/// <summary>
	/// Each time the screen is enabled, any half-finished search state is cleared and the ladder
	/// checkbox is resynced. Guild info is also refreshed if the guild sub-tab was left selected.
	/// </summary>
	void OnEnable()
	{
		FindEnd();
		m_LadderStateBtn.isChecked = MyInfoMgr.instance.m_bLadderMatch;

		if(m_BtnGuild.isChecked)
		{
			SetMyGuildInfo();
		}
		
	}

	/// <summary>
	/// Resyncs the checkbox with MyInfoMgr.m_bLadderMatch, for callers that run after the stored
	/// flag has changed.
	/// </summary>
	public void SetLadderOnOff()
	{
		m_LadderStateBtn.isChecked = MyInfoMgr.instance.m_bLadderMatch;
	}
	
	/// <summary>
	/// Checkbox callback: sends an on/off request only when the new state differs from
	/// MyInfoMgr.m_bLadderMatch. The stored flag itself is not changed here.
	/// </summary>
	public void LadderStateChange(bool bState)
	{
		if(MyInfoMgr.instance.m_bLadderMatch == bState)
			return;

		SendPacket.instance.RequestLadderMatchOnOff(bState);
	}

	/// <summary>
	/// Fills the player card on the ladder panel from MyInfoMgr.m_LadderInfo and table strings, and
	/// resets the search button to its idle look.
	/// </summary>
	void SetUserFind()
	{		
		// Region 0 leaves both area labels empty; any other region is looked up by key in the area
		// table.
		if(MyInfoMgr.instance.m_LadderInfo.m_iRegion == 0)
		{
			m_MyAreaText.text = string.Empty;
			m_AreaInfoText.text = string.Empty;
		}
		else
		{
			m_MyAreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName;
			m_AreaInfoText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName;
		}


	
		TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, m_Photo);

		// A score of zero or below shows table string 8.
		if(MyInfoMgr.instance.m_LadderInfo.m_iScore <= 0)
		{
			m_ScoreText.text = TableManager.instance.GetString(8);
		}
		else
		{
			m_ScoreText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.m_LadderInfo.m_iScore);
		}
		
		m_CurrWinCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iMaxWinningStreak.ToString()+TableManager.instance.GetString(5);
		m_LongWinCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iThisWeekWin.ToString() + TableManager.instance.GetString(69) + "(" + MyInfoMgr.instance.m_LadderInfo.m_iCurrWinningStreak.ToString()+TableManager.instance.GetString(5) + ")";
		m_LevelText.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.m_LadderRank);
		// m_fLadderPercentValue is a 0-100 percentage: 37.5 gives a fill of 0.375 and the text
		// 37.5%. Zero or negative values show an empty gauge and 0.0%.
		if(MyInfoMgr.instance.m_fLadderPercentValue <= 0)
		{
			m_NextLadderGauge.fillAmount = 0;
			m_CurrLadderPercent.text = "0.0%";
		}
		else
		{
			m_NextLadderGauge.fillAmount = MyInfoMgr.instance.m_fLadderPercentValue * 0.01f;
			m_CurrLadderPercent.text = String.Format("{0:0.0}", MyInfoMgr.instance.m_fLadderPercentValue) + "%";
		}

		m_NameText.text = MyInfoMgr.instance.Nickname;
		m_WifiText.text = LobbyMgr.instance.m_LPing.ToString() + "ms";

		m_LoadingObj.SetActive(false);
		m_FindUserBtn.SetActive(true);
		
		m_GoldCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iGoldMedal.ToString();
		m_SilverCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iSilverMedal.ToString();
		m_BronzeCountText.text = MyInfoMgr.instance.m_LadderInfo.m_iBronzeMedal.ToString();

		// The season number replaces %d in string 113. The reset time is the month, day and hour
		// of m_SeasonendDate, each followed by its table unit string.
		m_WorldRoundText.text = TableManager.instance.GetString(113).Replace("%d", MyInfoMgr.instance.m_iSeason.ToString());
		m_WorldResetTime.text = MyInfoMgr.instance.m_SeasonendDate.Month.ToString() + TableManager.instance.GetString(114) + MyInfoMgr.instance.m_SeasonendDate.Day.ToString() + TableManager.instance.GetString(12) + MyInfoMgr.instance.m_SeasonendDate.Hour.ToString() + TableManager.instance.GetString(115);


		// A last-week ranking above 1000 shows the stored rate with a % sign; a rank of 1000 or
		// better shows the rank number followed by table string 26.
		if(MyInfoMgr.instance.m_LadderInfo.m_iLastWeekRanking > 1000)
		{
			m_LastWeekRankingText.text = MyInfoMgr.instance.m_LadderInfo.m_fLastWeekRankingRate +"%";
		}
		else
		{
			m_LastWeekRankingText.text = MyInfoMgr.instance.m_LadderInfo.m_iLastWeekRanking.ToString()+TableManager.instance.GetString(26);
		}
	}
	/// <summary>
	/// Rebuilds every revenge-related view from MyInfoMgr: copies and sorts the revenge dictionary,
	/// recreates the photo strip, and reloads the area list and the revenge list when their panels
	/// are shown.
	/// </summary>
	public void ResetRevengeList()
	{
		m_RevengeList.Clear();
		// ToList puts a new list object in the field, so the Clear above only empties the old one;
		// the new order comes from RevengeSolt.
		m_RevengeList = MyInfoMgr.instance.RevengeList.ToList();
		m_RevengeList.Sort(RevengeSolt);

		if(m_RevengePhotoUIList.Count > 0)
		{
			foreach(GameObject a in m_RevengePhotoUIList)
			{
				DestroyObject(a);
			}
			m_RevengePhotoUIList.Clear();

			// ResetPosition is only called while the strip is visible in the hierarchy.
			if(m_RevengePhotoListPanel.activeInHierarchy == true)
			{
				m_RevengePhotoListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
			}
		}
		RevengePhotoList();
		// Area rows are destroyed even when their panel is hidden, so the next time TabBtn3 opens
		// it finds an empty list and reloads page 1.
		if(m_AreaUIList.Count > 0)
		{
			foreach(GameObject a in m_AreaUIList)
			{
				DestroyObject(a);
			}
			m_AreaUIList.Clear();
		}
		// A visible area panel is reloaded right away from page 1, with the own-row flag cleared.
		if(m_AreaPanel.activeInHierarchy == true)
		{
			m_iAreaCurrIndex = 1;
			bMyAreaLadder = false;
			StartCoroutine("AreaRankingList", true);
		}
		if(m_RevengeListPanel.activeInHierarchy == true)
		{
			foreach(GameObject a in m_RevengeUIList)
			{
				DestroyObject(a);
			}
			m_RevengeUIList.Clear();
			StartCoroutine(RevengeList(false));
		}
	}
	/// <summary>
	/// Updates the ping icon and text every half second, then starts itself again by name. The loop
	/// continues until StopCoroutine("SetPingText") ends it.
	/// </summary>
	IEnumerator SetPingText()
	{
		yield return new WaitForSeconds(0.5f);
		SetPingImage();
		m_WifiText.text = LobbyMgr.instance.m_LPing.ToString() + "ms";
		StartCoroutine("SetPingText");	
	}
	/// <summary>
	/// Maps LobbyMgr.m_LPing to one of three icons: below 30 gives ping_3, below 60 gives ping_2
	/// and anything higher gives ping_1. For example, 45 ms shows ping_2.
	/// </summary>
	void SetPingImage()
	{
		if(LobbyMgr.instance.m_LPing < 30)
		{
			m_PingImage.spriteName = "ping_3";
		}
		else if(LobbyMgr.instance.m_LPing < 60)
		{
			m_PingImage.spriteName = "ping_2";	
		}
		else
		{
			m_PingImage.spriteName = "ping_1";	
		}
		
		m_PingImage.MakePixelPerfect();
	}


	/// <summary>
	/// Adds one page of up to ten world ranking rows from MyInfoMgr.LadderRanking. With bState
	/// true, the panel is scrolled back to the top and one frame passes before rows are added.
	/// </summary>
	IEnumerator NormalRankingList(bool bState)
	{		
		if(bState)
		{
			if(m_RankingPanel.activeInHierarchy == true)
			{
				m_RankingPanel.GetComponent<UIDraggablePanel>().ResetPosition();
				yield return null;
			}
		}

		UIGrid Temp = m_RankingPanel.GetComponentInChildren<UIGrid>();

		bool bMyLadder = false;
		// iIndex is the rank number shown on each row: page 2 loops over indices 10 to 19 and
		// starts numbering at 11.
		int iIndex = (m_iCurrIndex-1) * 10 + 1;
		for(int i = (m_iCurrIndex-1)*10; i < m_iCurrIndex*10; i++)
		{
			// Stops early if the panel was hidden during the yield, or if the ranking runs out
			// before ten rows.
			if(m_RankingPanel.activeInHierarchy == false)
				break;
			
			if(MyInfoMgr.instance.LadderRanking.Count <= i)
				break;

			ladder_ranking_info Data = new ladder_ranking_info();
			Data = MyInfoMgr.instance.LadderRanking[i];
			GameObject ListItem;
			// The player's own row goes just before the first entry whose points are no higher
			// than the player's nonzero score, at most once per call because bMyLadder is local.
			// It takes the next rank number, so every later row on the page is shifted down by
			// one.
			if(bMyLadder == false && MyInfoMgr.instance.m_LadderInfo.m_iScore != 0 && MyInfoMgr.instance.m_LadderInfo.m_iScore >= Data.m_LadderPoint)
				{
					bMyLadder = true;

					ladder_ranking_info MyLadderInfo = new ladder_ranking_info();
					MyLadderInfo.m_LadderPoint = MyInfoMgr.instance.m_LadderInfo.m_iScore;
					MyLadderInfo.m_NickName = MyInfoMgr.instance.Nickname;
					MyLadderInfo.m_PhotoUrl = MyInfoMgr.instance.Image_url;
					MyLadderInfo.m_Rank = MyInfoMgr.instance.m_LadderRank;
					MyLadderInfo.m_ID = MyInfoMgr.instance.ID;
					MyLadderInfo.m_GoldMedal = MyInfoMgr.instance.m_LadderInfo.m_iGoldMedal;
					MyLadderInfo.m_SilverMedal = MyInfoMgr.instance.m_LadderInfo.m_iSilverMedal;
					MyLadderInfo.m_BronzeMedal = MyInfoMgr.instance.m_LadderInfo.m_iBronzeMedal;
					MyLadderInfo.m_Region = MyInfoMgr.instance.m_LadderInfo.m_iRegion;

					// The guild name is shown only for a positive guild key and a confirmed guild
					// member; otherwise it is left blank.
					if(MyInfoMgr.instance.GuildDBKey > 0 && MyInfoMgr.instance.IsGuildUser() == true)
					{
						MyLadderInfo.m_GuildName = MyInfoMgr.instance.GuildName;				}
					else
					{
						MyLadderInfo.m_GuildName = string.Empty;
					}
					ListItem = Instantiate(m_LadderRankingListUI) as GameObject;
					
					ListItem.transform.parent = Temp.transform;
					ListItem.transform.localScale = Vector3.one;
					ListItem.transform.localRotation = Quaternion.identity;
					ListItem.transform.localPosition = Vector3.zero;
					ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_RankingPanel.GetComponent<UIDraggablePanel>();
					ListItem.GetComponent<RankingListUI>().SetItemText(iIndex, MyLadderInfo);
					m_RankingUIList.Add(ListItem);					
					iIndex++; 

					
				}
				
				// The server data's entry for this player is skipped, so the player can only
				// appear through the insertion above.
				if(Data.m_ID == MyInfoMgr.instance.ID)
					continue;
				
				ListItem = Instantiate(m_LadderRankingListUI) as GameObject;
				
				ListItem.transform.parent = Temp.transform;
				ListItem.transform.localScale = Vector3.one;
				ListItem.transform.localRotation = Quaternion.identity;
				ListItem.transform.localPosition = Vector3.zero;
				ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_RankingPanel.GetComponent<UIDraggablePanel>();
				ListItem.GetComponent<RankingListUI>().SetItemText(iIndex, Data);
				m_RankingUIList.Add(ListItem);
				iIndex++;
			}
			
		// Dragging is enabled only when more than three rows exist; then the grid lays the rows
		// out.
		if(m_RankingPanel.activeInHierarchy == true)
		{
			if(m_RankingUIList.Count > 3)
			{
				m_RankingPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_RankingPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
			Temp.Reposition();

		}
		StopCoroutine("NormalRankingList");
	}
	
	/// <summary>
	/// Loads the next world page when bState is true and rows remain. With 25 entries and page 2
	/// shown, 25 &gt; 20, so page 3 loads entries 20 to 24. At page 3, 25 &lt;= 30, so nothing
	/// happens.
	/// </summary>
	public void AddList(bool bState)
	{
		if(MyInfoMgr.instance.LadderRanking.Count <= m_iCurrIndex*10)
			return;

		if(bState == false)
			return;
		
		m_iCurrIndex++;
		StartCoroutine("NormalRankingList", false);
	}
	
	/// <summary>
	/// Area counterpart of AddList, paging through MyInfoMgr.AreaRanking with m_iAreaCurrIndex.
	/// </summary>
	public void AreaAddList(bool bState)
	{
		if(MyInfoMgr.instance.AreaRanking.Count <= m_iAreaCurrIndex*10)
			return;
		
		if(bState == false)
			return;
		
		m_iAreaCurrIndex++;
		StartCoroutine("AreaRankingList", false);
	}
	/// <summary>
	/// Builds one page of area rows from MyInfoMgr.AreaRanking into m_AreaUIList, in the same way
	/// as NormalRankingList. Here the own-row flag is the field bMyAreaLadder, so the player is
	/// inserted at most once across all area pages until a caller resets it. The own row gets no
	/// region, and dragging needs more than four rows.
	/// </summary>
	public IEnumerator AreaRankingList(bool bState)
	{
		if(bState)
		{
			if(m_AreaPanel.activeInHierarchy == true)
			{
				m_AreaPanel.GetComponent<UIDraggablePanel>().ResetPosition();
				yield return null;
			}
		}
		
		UIGrid Temp = m_AreaPanel.GetComponentInChildren<UIGrid>();

		int iIndex = (m_iAreaCurrIndex-1) * 10 + 1;
		for(int i = (m_iAreaCurrIndex-1)*10; i < m_iAreaCurrIndex*10; i++)
		{
			if(m_AreaPanel.activeInHierarchy == false)
				break;
			
			if(MyInfoMgr.instance.AreaRanking.Count <= i)
				break;


			ladder_ranking_info Data = new ladder_ranking_info();
			Data = MyInfoMgr.instance.AreaRanking[i];
			GameObject ListItem;

			if(bMyAreaLadder == false && MyInfoMgr.instance.m_LadderInfo.m_iScore != 0 && MyInfoMgr.instance.m_LadderInfo.m_iScore >= Data.m_LadderPoint)
			{
				bMyAreaLadder = true;
				
				ladder_ranking_info MyLadderInfo = new ladder_ranking_info();
				MyLadderInfo.m_LadderPoint = MyInfoMgr.instance.m_LadderInfo.m_iScore;
				MyLadderInfo.m_NickName = MyInfoMgr.instance.Nickname;
				MyLadderInfo.m_PhotoUrl = MyInfoMgr.instance.Image_url;
				MyLadderInfo.m_Rank = MyInfoMgr.instance.m_LadderRank;
				MyLadderInfo.m_ID = MyInfoMgr.instance.ID;
				MyLadderInfo.m_GoldMedal = MyInfoMgr.instance.m_LadderInfo.m_iGoldMedal;
				MyLadderInfo.m_SilverMedal = MyInfoMgr.instance.m_LadderInfo.m_iSilverMedal;
				MyLadderInfo.m_BronzeMedal = MyInfoMgr.instance.m_LadderInfo.m_iBronzeMedal;
				
				if(MyInfoMgr.instance.GuildDBKey > 0 && MyInfoMgr.instance.IsGuildUser() == true)
				{
					MyLadderInfo.m_GuildName = MyInfoMgr.instance.GuildName;				}
				else
				{
					MyLadderInfo.m_GuildName = string.Empty;
				}
				ListItem = Instantiate(m_LadderRankingListUI) as GameObject;
				
				ListItem.transform.parent = Temp.transform;
				ListItem.transform.localScale = Vector3.one;
				ListItem.transform.localRotation = Quaternion.identity;
				ListItem.transform.localPosition = Vector3.zero;
				ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_AreaPanel.GetComponent<UIDraggablePanel>();
				ListItem.GetComponent<RankingListUI>().SetItemText(iIndex, MyLadderInfo);
				m_AreaUIList.Add(ListItem);					
				iIndex++; 
				
				
			}
			
			if(Data.m_ID == MyInfoMgr.instance.ID)
				continue;
			
			ListItem = Instantiate(m_LadderRankingListUI) as GameObject;
			
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_AreaPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<RankingListUI>().SetItemText(iIndex, Data);
			m_AreaUIList.Add(ListItem);
			iIndex++;
		}
		if(m_AreaPanel.activeInHierarchy == true)
		{
			if(m_AreaUIList.Count > 4)
			{
				m_AreaPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_AreaPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
			m_AreaPanel.GetComponentInChildren<UIGrid>().Reposition();
		}

	}
	/// <summary>
	/// Adds one photo for the revenge entry strID when the strip is active and the entry is online
	/// with m_TakeHeart unset, then schedules a relayout. strID is read by key from
	/// MyInfoMgr.RevengeList, so it must be present there.
	/// </summary>
	public void SetRevengePhoto(string strID)
	{
		UIGrid Temp = m_RevengePhotoListPanel.GetComponentInChildren<UIGrid>();
		GameObject ListItem;

		
		if(m_RevengePhotoListPanel.activeSelf == true)
		{
			if(MyInfoMgr.instance.RevengeList[strID].m_Online == false || MyInfoMgr.instance.RevengeList[strID].m_TakeHeart == true)
			{				
				return;
			}
			
			ListItem = Instantiate(Resources.Load("UI/RevengePhotoListUI")) as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_RevengePhotoListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<RevengePhotoListUI>().SetItemText(MyInfoMgr.instance.RevengeList[strID]);
			m_RevengePhotoUIList.Add(ListItem);
			StartCoroutine(RevengePhotoListResetPosition());
		}
	}
	/// <summary>
	/// Waits one frame, since Destroy only completes at the end of a frame, then enables dragging
	/// only above three photos and repositions the grid.
	/// </summary>
	public IEnumerator RevengePhotoListResetPosition()
	{		
		yield return null;

		if(m_RevengePhotoListPanel.activeInHierarchy == true)
		{
			if(m_RevengePhotoUIList.Count > 3)
			{
				m_RevengePhotoListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_RevengePhotoListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
			m_RevengePhotoListPanel.GetComponentInChildren<UIGrid>().Reposition();

		}
	}
	/// <summary>
	/// Builds the photo strip from the sorted m_RevengeList, skipping entries that are offline or
	/// have m_TakeHeart set. If the strip is hidden, it returns before any relayout is scheduled.
	/// </summary>
	public void RevengePhotoList()
	{
		UIGrid Temp = m_RevengePhotoListPanel.GetComponentInChildren<UIGrid>();
		GameObject ListItem;
		foreach(KeyValuePair<string, revenge_info> Data in m_RevengeList)
		{
			if(m_RevengePhotoListPanel.activeInHierarchy == false)
				return;
			
			if(Data.Value.m_Online == false || Data.Value.m_TakeHeart == true)
			{				
				continue;
			}
			
			ListItem = Instantiate(Resources.Load("UI/RevengePhotoListUI")) as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_RevengePhotoListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<RevengePhotoListUI>().SetItemText(Data.Value);
			m_RevengePhotoUIList.Add(ListItem);
		}
		StartCoroutine(RevengePhotoListResetPosition());
	}
	
	/// <summary>
	/// Builds one row per revenge entry, online or not, in the sorted order. Scrolling is reset
	/// first and a frame passes. After the grid is laid out, another frame passes before dragging
	/// is toggled at more than three rows. With bState true, the message box held in
	/// MyInfoMgr.m_MessageBox is destroyed and the reference cleared.
	/// </summary>
	public IEnumerator RevengeList(bool bState)
	{
		m_RevengeListPanel.GetComponent<UIDraggablePanel>().ResetPosition();
		yield return null;

		UIGrid Temp = m_RevengeListPanel.GetComponentInChildren<UIGrid>();
		GameObject ListItem;
		foreach(KeyValuePair<string, revenge_info> Data in m_RevengeList)
		{
			if(m_RevengeListPanel.activeInHierarchy == false)
				break;
			
			ListItem = Instantiate(Resources.Load("UI/RevengeListUI")) as GameObject;
			ListItem.transform.parent = Temp.transform;
			ListItem.transform.localScale = Vector3.one;
			ListItem.transform.localRotation = Quaternion.identity;
			ListItem.transform.localPosition = Vector3.zero;
			ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_RevengeListPanel.GetComponent<UIDraggablePanel>();
			ListItem.GetComponent<RevengeListUI>().SetItemText(Data.Value);
			m_RevengeUIList.Add(ListItem);
		}
		
		
		Temp.Reposition();
		
		yield return null;
		
		if(m_RevengeListPanel.activeInHierarchy == true)
		{
			if(m_RevengeUIList.Count > 3)
			{
				m_RevengeListPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_RevengeListPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
		}
		
		if(bState == true && MyInfoMgr.instance.m_MessageBox != null)
		{
			DestroyObject(MyInfoMgr.instance.m_MessageBox);
			MyInfoMgr.instance.m_MessageBox = null;
		}
	}

	
	/// <summary>
	/// World ranking tab. It hides the guild panel and the revenge hint, shows the world medal
	/// legend and league buttons, and selects the normal sub-tab checkbox. When unchecked, it only
	/// hides the ranking panel.
	/// </summary>
	public void TabBtn1(bool bState)
	{
		m_RankingPanel.SetActive(bState);

		if(bState == false)
			return;
		
		m_objGuildPanel.SetActive(false);
		
		m_MedalInfo.SetActive(true);
		m_MedalInfo.GetComponent<UISprite>().spriteName = "worldleague_medal_info";
		m_MedalInfo.GetComponent<UISprite>().MakePixelPerfect();
		m_RevengeListInfo.gameObject.SetActive(false);
		m_ObjWorldLigBtn.SetActive(true);
		
		m_BtnGuild.isChecked = false;
		m_BtnNormal.isChecked = true;
	}
	/// <summary>
	/// Revenge tab. It hides the medal legend and league buttons, shows the revenge hint, restores
	/// the player card, and then destroys and rebuilds every revenge row.
	/// </summary>
	public void TabBtn2(bool bState)
	{
		m_RevengeListPanel.SetActive(bState);
		
		if(bState == false)
			return;
		
		m_objGuildPanel.SetActive(false);
		
		
		m_MedalInfo.SetActive(false);
		m_RevengeListInfo.gameObject.SetActive(true);
		m_ObjWorldLigBtn.SetActive(false);
		
		SetUserInfo();
		
		
		if(m_RevengeUIList.Count > 0)
		{
			foreach(GameObject a in m_RevengeUIList)
			{
				DestroyObject(a);
			}
			m_RevengeUIList.Clear();
		}
		
		StartCoroutine(RevengeList(false));
	}
	
	/// <summary>
	/// Area tab. The area panel and its region label are shown or hidden together, and the label is
	/// cleared when hidden. The area list loads from page 1 only when no area rows exist, so
	/// reopening the tab keeps rows already built.
	/// </summary>
	public void TabBtn3(bool bState)
	{
		m_AreaPanel.SetActive(bState);
		m_AreaInfoText.gameObject.SetActive(bState);
		
		if(bState == false)
		{
			m_AreaInfoText.text = string.Empty;
			return;
		}
		
		
		m_objGuildPanel.SetActive(false);
		
		m_objInfoMedal.SetActive(true);
		m_MedalInfo.SetActive(true);
		m_MedalInfo.GetComponent<UISprite>().spriteName = "worldleague_medal_info_area";
		m_MedalInfo.GetComponent<UISprite>().MakePixelPerfect();
		m_RevengeListInfo.gameObject.SetActive(false);
		m_ObjWorldLigBtn.SetActive(false);
		
		SetUserInfo();
		
		if(MyInfoMgr.instance.m_LadderInfo.m_iRegion == 0)
		{
			m_AreaInfoText.text = string.Empty;
		}
		else
		{
			m_AreaInfoText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName;
		}
		
		if(m_AreaUIList.Count == 0)
		{
			m_iAreaCurrIndex = 1;
			bMyAreaLadder = false;
			StartCoroutine("AreaRankingList", true);
		}
	}

	/// <summary>
	/// Applies an online-status change for strID. The matching revenge row is updated in place; the
	/// photo strip loses that entry's photo if it went offline, or gains one if it came online
	/// without a photo.
	/// </summary>
	public void SetOnline(string strID)
	{
		foreach(GameObject a in m_RevengeUIList)
		{
			if( a.GetComponent<RevengeListUI>().m_strID == strID)
			{
				a.GetComponent<RevengeListUI>().SetOnline();
				break;
			}
		}
		
		foreach(GameObject a in m_RevengePhotoUIList)
		{
			if( a.GetComponent<RevengePhotoListUI>().m_strID == strID)
			{
				if(MyInfoMgr.instance.RevengeList[strID].m_Online == false)
				{
					// The removal inside the foreach is followed at once by return, so the loop
					// never continues over the changed list.
					m_RevengePhotoUIList.Remove(a);
					DestroyObject(a);
					StartCoroutine(RevengePhotoListResetPosition());
				}
				return;
			}	
		}
		
		// Reached only when no photo exists for strID.
		if(MyInfoMgr.instance.RevengeList[strID].m_Online == true)
		{
			SetRevengePhoto(strID);
		}
	}


	public GameObject m_ObjWorldLigBtn;
	public GameObject m_ObjImgGuild;




	
	/// <summary>
	/// Shows the medal popup for at most one unclaimed reward, and a region medal has priority.
	/// While m_iRegionGetMedal is 0, it checks silver, then gold, then bronze, and returns after
	/// showing one. The world check runs only when no region popup was shown, trying bronze, then
	/// gold, then silver.
	/// </summary>
	public void GetMedalInfo()
	{
		bool bPopup = false;
		
		if(MyInfoMgr.instance.m_LadderInfo.m_iRegionGetMedal == 0)
		{
			if(MyInfoMgr.instance.m_LadderInfo.m_iAddRegionSilverMedal > 0)
			{
				m_MedalImage.spriteName = "worldleague_medal_big_silver";
				bPopup = true;
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddRegionGoldMedal > 0)
			{
				m_MedalImage.spriteName = "worldleague_medal_big_gold";
				bPopup = true;
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddRegionBronzeMedal > 0)
			{
				m_MedalImage.spriteName = "worldleague_medal_big_bronze";
				bPopup = true;
			}
			
			if(bPopup == true)
			{
				if(MyInfoMgr.instance.m_LadderInfo.m_iRegion == 0)
				{
					m_MedalText.text = string.Empty;
				}
				else
				{
					// The region name is followed by message 733. In messages 733 and 734, %s is
					// replaced by the region ranking.
					m_MedalText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName + TableManager.instance.GetMessage(733).Replace("%s", MyInfoMgr.instance.m_LadderInfo.m_iRegionRanking.ToString());
				}
				m_MedalInfoText.text = TableManager.instance.GetMessage(734).Replace("%s", MyInfoMgr.instance.m_LadderInfo.m_iRegionRanking.ToString());
				m_MedalInfoPanel.SetActive(true);
				m_MedalInfoPanel.GetComponentInChildren<TweenScale>().Play(true);
				return;
			}
		}
		
		if(MyInfoMgr.instance.m_LadderInfo.m_iWorldGetMedal == 0)
		{
			
			if(MyInfoMgr.instance.m_LadderInfo.m_iAddWorldBronzeMedal > 0)
			{
				bPopup = true;
				m_MedalImage.spriteName = "worldleague_medal_big_bronze";
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddWorldGoldMedal > 0)
			{
				bPopup = true;
				m_MedalImage.spriteName = "worldleague_medal_big_gold";
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddWorldSilverMedal > 0)
			{
				bPopup = true;
				m_MedalImage.spriteName = "worldleague_medal_big_silver";
			}
			
			if(bPopup == true)
			{
				m_MedalText.text = TableManager.instance.GetMessage(735).Replace("%s", MyInfoMgr.instance.m_LadderInfo.m_iLastWeekRanking.ToString());
				m_MedalInfoText.text = TableManager.instance.GetMessage(736).Replace("%s", MyInfoMgr.instance.m_LadderInfo.m_iLastWeekRanking.ToString());
				m_MedalInfoPanel.SetActive(true);
				
				// The tween is reset before it plays, so the world popup animates from its start
				// even if the tween ran before.
				m_MedalInfoPanel.GetComponentInChildren<TweenScale>().Reset();
				m_MedalInfoPanel.GetComponentInChildren<TweenScale>().Play(true);
			}
		}
	}
	
	/// <summary>
	/// Claims the medal that GetMedalInfo showed, in the same priority. On a true return from the
	/// region request, the popup closes, the region flag is set to 1 locally and GetMedalInfo runs
	/// again, so a pending world medal can pop up next.
	/// </summary>
	public void GetMedalBtn()
	{
		bool bMedal = false;
		
		if(MyInfoMgr.instance.m_LadderInfo.m_iRegionGetMedal == 0)
		{ 
			if(MyInfoMgr.instance.m_LadderInfo.m_iAddRegionSilverMedal > 0)
			{
				bMedal = true;
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddRegionGoldMedal > 0)
			{
				bMedal = true;
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddRegionBronzeMedal > 0)
			{
				bMedal = true;
			}
			
			if(bMedal == true && SendPacket.instance.RequestRegionGetMedal() == true)
			{
				m_MedalInfoPanel.SetActive(false);
				MyInfoMgr.instance.m_LadderInfo.m_iRegionGetMedal = 1;
				GetMedalInfo();
				return;
			}
		}
		
		if(MyInfoMgr.instance.m_LadderInfo.m_iWorldGetMedal == 0)
		{
			if(MyInfoMgr.instance.m_LadderInfo.m_iAddWorldBronzeMedal > 0)
			{
				bMedal = true;
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddWorldGoldMedal > 0)
			{
				bMedal = true;
			}
			else if(MyInfoMgr.instance.m_LadderInfo.m_iAddWorldSilverMedal > 0)
			{
				bMedal = true;
			}
			
			// A world claim needs a true return from the request; then the popup closes and the
			// world flag is set to 1 locally.
			if(bMedal == true && SendPacket.instance.RequestWorldGetMedal() == true)
			{
				m_MedalInfoPanel.SetActive(false);
				MyInfoMgr.instance.m_LadderInfo.m_iWorldGetMedal = 1;
				return;
			}
		}
	}
	
	
	
	/// <summary>
	/// Starts the guild list coroutine by name only when LobbyMgr holds at least one guild.
	/// </summary>
	public void SetGuildList()
	{
		if(LobbyMgr.instance.m_GuildAllList.Count > 0)
		{
			StartCoroutine("GuildRankingList", true);
		}
	}
	
	/// <summary>
	/// Fills the guild panel with one row per guild in LobbyMgr.m_GuildAllList, skipping null
	/// entries. Rows go into m_RankingUIList, which is shared with the world ranking, and dragging
	/// turns on above four rows.
	/// </summary>
	IEnumerator GuildRankingList(bool bState)
	{		
		if(bState)
		{
			if(m_objGuildPanel.activeInHierarchy == true)
			{
				m_objGuildPanel.GetComponent<UIDraggablePanel>().ResetPosition();
				yield return null;
			}
		}
		
		UIGrid Temp = m_objGuildPanel.GetComponentInChildren<UIGrid>();

		foreach(KeyValuePair<string, guild_list_info> Data in LobbyMgr.instance.m_GuildAllList)
		{			
			if(m_objGuildPanel.activeInHierarchy == false)
				break;
			
			guild_list_info Info = Data.Value;
			if(Info == null)
			{	
				continue;
			}
			
			GameObject ListItem = Instantiate((GameObject)m_GuildRankingListUI) as GameObject;
			if(null != ListItem)
			{
				ListItem.transform.parent = Temp.transform;
				ListItem.transform.localScale = Vector3.one;
				ListItem.transform.localRotation = Quaternion.identity;
				ListItem.transform.localPosition = Vector3.zero;
				ListItem.GetComponent<UIDragPanelContents>().draggablePanel = m_objGuildPanel.GetComponent<UIDraggablePanel>();
				ListItem.GetComponent<GuildRankingListUI>().SetItemText(Info);
				m_RankingUIList.Add(ListItem);
			}
		}
		if(m_objGuildPanel.activeInHierarchy == true)
		{
			if(m_RankingUIList.Count > 4)
			{
				m_objGuildPanel.GetComponent<UIDraggablePanel>().enabled = true;
			}
			else
			{
				m_objGuildPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
			Temp.Reposition();
		}
		
		StopCoroutine("GuildRankingList");
	}
	
	/// <summary>
	/// Normal sub-tab. It destroys whatever rows are in the shared ranking list, world or guild,
	/// restarts at page 1 and restores the player card.
	/// </summary>
	public void BtnNormal(bool bState)
	{
		m_RankingPanel.SetActive(bState);
		
		if(bState == false)
			return;
		
		m_objInfoMedal.SetActive(true);
		
		if(m_RankingUIList.Count > 0)
		{
			foreach(GameObject a in m_RankingUIList)
			{
				DestroyObject(a);
			}
			m_RankingUIList.Clear();
		}
		
		m_iCurrIndex = 1;
		StartCoroutine("NormalRankingList", true);
		
		SetUserInfo();
	}
	
	/// <summary>
	/// Guild sub-tab. It clears the shared rows, asks the server for guild list page 1 and shows
	/// the player's guild card. A request for the player's own guild follows only for a member with
	/// a positive guild key. Rows are not built here; SetGuildList builds them from
	/// LobbyMgr.m_GuildAllList.
	/// </summary>
	public void BtnGuild(bool bState)
	{
		m_objGuildPanel.SetActive(bState);
		
		if(bState == false)
			return;
		
		m_objInfoMedal.SetActive(false);
		
		if(m_RankingUIList.Count > 0)
		{
			foreach(GameObject a in m_RankingUIList)
			{
				DestroyObject(a);
			}
			m_RankingUIList.Clear();
		}
		
		m_iCurrIndex = 1;
		SendPacket.instance.RequestOpenGuildListUI(1);
		SetMyGuildInfo();
		
		if(MyInfoMgr.instance.GuildDBKey <= 0 || MyInfoMgr.instance.IsGuildUser() == false)
			return;
		
		SendPacket.instance.RequestMyGuildUI();
	}
	
	
	/// <summary>
	/// Normal and guild sub-tab checkboxes; OnEnable reads m_BtnGuild to decide whether to refresh
	/// guild info.
	/// </summary>
	public UICheckbox m_BtnNormal;
	public UICheckbox m_BtnGuild;
	
	/// <summary>
	/// Player card and guild card containers. SetUserInfo and SetMyGuildInfo each show one and hide
	/// the other, skipping either when it is unassigned.
	/// </summary>
	public GameObject m_objNormal;
	public GameObject m_objGuild;
	
	/// <summary>
	/// Switches the card area to the guild view and fills it from MyInfoMgr.m_GuildInfo. With no
	/// data, or with a guild key of 0 or less, every value label is emptied and the gauge shows
	/// 0.0%.
	/// </summary>
	public void SetMyGuildInfo()
	{
		
		if(null != m_objGuild)
		{
			m_objGuild.SetActive(true);
		}
		
		if(null != m_objNormal)
		{
			m_objNormal.SetActive(false);
		}
		
		guild_info Data = MyInfoMgr.instance.m_GuildInfo;
		
		if(Data == null || MyInfoMgr.instance.GuildDBKey <= 0)
		{
			m_ImgExp.fillAmount = 0;
			m_TextExp.text = "0.0%";
			
			m_TextName.text = string.Empty;
			m_TextMasterValue.text = string.Empty;
			m_TextRankValue.text = string.Empty;
			m_TextLevelValue.text = string.Empty;
			m_TextUserCountValue.text = string.Empty;
			m_TextNoticeValue.text = string.Empty;
			return;
		}
		
		
		m_TextName.text = Data.m_strGuildName;
		m_TextMasterValue.text = Data.m_strGuildMasterNick;
		m_TextRankValue.text = Data.m_eGuildRank.ToString() + TableManager.instance.GetString(26);
		m_TextLevelValue.text = TableManager.instance.GetString(1029) + Data.m_iGuildLevel.ToString();
		
		
		
		// Zero level points show an empty gauge. A level missing from the guild table matches none
		// of these branches, so the gauge keeps its previous value.
		if(Data.m_iGuildLevelPoint == 0)
		{
			m_ImgExp.fillAmount = 0;
			m_TextExp.text = "0.0%";
		}
		else if(TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Data.m_iGuildLevel) == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Data.m_iGuildLevel+1) == true)
		{
			GuildTable CurrData = TableManager.instance.m_GuildTable.m_GuildTable[Data.m_iGuildLevel];
			GuildTable NextData = TableManager.instance.m_GuildTable.m_GuildTable[Data.m_iGuildLevel+1];

			// Progress is (points - current level max exp) / (next level max exp - current level
			// max exp). With maxima of 1000 and 3000 and 1500 points, that is 500 / 2000 = 0.25,
			// shown as 25.0%.
			float fAddexp = NextData.m_iMaxExp - CurrData.m_iMaxExp;
			float fMyexp = Data.m_iGuildLevelPoint - CurrData.m_iMaxExp;
			float fExp = fMyexp / fAddexp;


			m_ImgExp.fillAmount = fExp;
			m_TextExp.text = string.Format("{0:0.0}", fExp*100) + "%";
		}
		else if(TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Data.m_iGuildLevel) == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey(Data.m_iGuildLevel+1) == false)
		{
			// A level with no next entry in the table shows a full gauge.
			m_ImgExp.fillAmount = 1.0f;
			m_TextExp.text ="100%";
		}
		
		m_TextUserCountValue.text = Data.m_iGuildMemberCount.ToString() + TableManager.instance.GetString(1031);
		m_TextNoticeValue.text = Data.m_strGuildNotice;
	}
	
	/// <summary>
	/// Switches the card area back to the player view and refreshes it through SetUserFind.
	/// </summary>
	public void SetUserInfo()
	{		
		if(null != m_objGuild)
		{
			m_objGuild.SetActive(false);
		}
		
		if(null != m_objNormal)
		{
			m_objNormal.SetActive(true);
		}
		SetUserFind();
	}
	
	
	public GameObject m_objInfoMedal;
	public GameObject m_ImgGoldMedal;
	public GameObject m_ImgSilverMedal;
	public GameObject m_ImgBronzeMedal;
	
	/// <summary>
	/// Guild ranking panel. TabBtn1, TabBtn2 and TabBtn3 hide it, and BtnGuild shows or hides it.
	/// </summary>
	public GameObject m_objGuildPanel;
	
	public UILabel m_TextName;
	public UILabel m_TextMaster;
	public UILabel m_TextMasterValue;
	public UILabel m_TextRank;
	public UILabel m_TextRankValue;
	public UILabel m_TextLevel;
	public UILabel m_TextLevelValue;
	public UILabel m_TextExp;
	public UIFilledSprite m_ImgExp;
	public UILabel m_TextUserCount;
	public UILabel m_TextUserCountValue;
	public UILabel m_TextNotice;
	public UILabel m_TextNoticeValue;
	public UILabel m_RevengeTitleText;
	public GameObject m_ImgBgRecenge;
	public GameObject m_ImgLine07;
	public GameObject m_ImgLine08;



	[HideInInspector]
	public enum eWorldRankList
	{
		eWR_Normal,
		eWR_Guild,
		
		/// <summary>
		/// eWR_Max equals 2, the number of members before it.
		/// </summary>
		eWR_Max
	}
}
