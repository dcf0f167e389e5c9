/*
 * Keeps the player's session state in one Unity singleton that survives scene loads, and drives
 * the scene changes between lobby, room and game. Most player and match values sit in the shared
 * m_MyInfoAll object and are reached through the pass-through properties at the end of the class,
 * while friends, items, rankings and tournament data sit in public collections. GameStart,
 * GamePlay and ReGameStart set a background index and run the GameScene coroutine, which fetches
 * missing character bundles before loading the stage scene plus BaseScene. EnemyInfo builds an AI
 * opponent from the stage count, and the missile counters feed RequestHackMissileLog, which
 * reports and then resets them through InitHack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using Nettention;
using Nettention.Proud;
using Protocol;

public class MyInfoMgr : MonoBehaviour
{
	/// <summary>
	/// Backing store for nearly every property in the get/set region, so replacing this object
	/// changes what all of those properties read and write.
	/// </summary>
	public MyInfo m_MyInfoAll = new MyInfo();

	// Login Info
	public string m_strAccount		= string.Empty;
	public string m_strAccountPassword	= string.Empty;

	public bool m_bLogin;
	public bool m_bSeverChange;
	public bool m_bReConnect;
	public bool m_bServerLogin;

	// 티켓 보상 창
	[HideInInspector]
	public List<RewardPopupInfo> m_ListRewardPopup = new List<RewardPopupInfo>();

	//리뷰체크
	[HideInInspector]
	public bool m_bWebOpen;

	// Time
	public int m_iMyKey;
	public bool m_bNewWeek;
	public int m_iRemainsecond;
	public DateTime m_iCurrRemainsecond;

	// Dictionary
	public Dictionary<short, char_info>	CharList			= new Dictionary<short, char_info>();
	/// <summary>
	/// -1 means no ranking has been recorded yet; SetRanking only stores the first value it
	/// receives while this is still -1.
	/// </summary>
	public int m_iMyRanking = -1;
	public Dictionary<int, score_info> MyScoreList = new Dictionary<int, score_info>();
	public List<Ranking_score> ScoreList = new List<Ranking_score>();
	public Dictionary<string, neighbor_score_info>	FriendScoreList = new Dictionary<string, neighbor_score_info>();
	public Dictionary<string, neighbor_info>	App_KaKaoFriend		= new Dictionary<string, neighbor_info>();
	public Dictionary<string, neighbor_info>	App_FriendList		= new Dictionary<string, neighbor_info>();
	public Dictionary<string, neighbor_info>	FriendList			= new Dictionary<string, neighbor_info>();
	public Dictionary<string, revenge_info>		RevengeList			= new Dictionary<string, revenge_info>();
	public Dictionary<short, quest_info>		QuestList			= new Dictionary<short, quest_info>();	// 미션 내용 저장 변수
	public List<ladder_ranking_info>	LadderRanking		= new List<ladder_ranking_info>();
	public List<ladder_ranking_info>	AreaRanking			= new List<ladder_ranking_info>();
	public Dictionary<string, byte[]>		PhotoList		= new Dictionary<string, byte[]>();
	public Dictionary<long, item_info>	RandomItemList		= new Dictionary<long, item_info>();
	public Dictionary<long, item_info>	InvenItemList		= new Dictionary<long, item_info>();
	public Dictionary<long, item_info>	PostItemList		= new Dictionary<long, item_info>();
	public Dictionary<int, item_info>	FoodItemList		= new Dictionary<int, item_info>();
	public Dictionary<int, item_info>	DressItemList		= new Dictionary<int, item_info>();
	public Dictionary<long, memo_info>	MemoInfoList		= new Dictionary<long, memo_info>();
	public Dictionary<short, limit_item_info> limitItemInfoList = new Dictionary<short, limit_item_info>();
	public Dictionary<long, memo_info>	MemoList			= new Dictionary<long, memo_info>();
	public List<neighbor_info>			EnermyFriend		= new List<neighbor_info>();

	/// <summary>
	/// Pool of character keys for AI opponents, drawn without replacement by EnermyNpcIndex and
	/// refilled from the character table once it is empty.
	/// </summary>
	public List<short>					NpcList				= new List<short>();

	public WATCrypt m_crypt = new WATCrypt();
	public bool m_bLadderMatch = true;
	public ladder_info m_LadderInfo = new ladder_info();
	public Dictionary<string, DateTime> VsTimeCount = new Dictionary<string, DateTime>();
	/// <summary>
	/// Looks up the friend whose ID is held in BattleUserName; null when that ID is not in
	/// App_FriendList.
	/// </summary>
	public neighbor_info GetBattleUser()
	{
		return GetFriendInfo(BattleUserName);
	}
	
	/// <summary>
	/// Searches only App_FriendList and not FriendList, and goes through the singleton instance
	/// rather than this component; returns null when the ID is absent.
	/// </summary>
	public neighbor_info GetFriendInfo(string strID)
	{
		if (instance.App_FriendList.ContainsKey(strID))
		{
			return instance.App_FriendList[strID];
		}
		
		return null;
	}
					
	/// <summary>
	/// Ladder Type Info
	/// </summary>		
	
	public MyMode m_GameMode;
	// SaveOption bits, as eSaveOption: match off and heart off
	public enum OPTION
	{
		/// <summary>
		/// Each value is a single bit, so both options can be held at once in one uint.
		/// </summary>
		BLOCKMATCH = 0x04,
		BLOCKMESSAGE = 0x08,
	}
	public int m_iMatchType;
	public bool m_bGamePlay;		// Playing Game
	public bool m_bUseAIInLadderMode;
	
	// 다른 사람과 내용을 공유 해선 안된다.
	public string m_LeftID;				// Use CharSelect
	public string m_RightID = string.Empty;

	public short m_BgIndex;
	public bool m_bLoading;
	public bool m_ReStartItem;
	public bool m_bDressType;
	public bool m_bBestScore;
	public int m_iBestScoreStage;

	public GameObject m_InGameNotice;
	public string m_strInGameNotice = string.Empty;
	public bool m_bCrossPromotion;
	public bool m_bWoldLeague;
	public bool m_bLadderMatchTrickEnd;
	public bool m_bRevenge;
	public int m_LadderRank;
	public float m_fLadderPercentValue;

	public int m_iEnermyArea;

	public bool m_bHeartDelete;

	public string m_strMatchGuildName;
	public int m_iMatchGuildLevel;

	public int m_iMyBuff;
	public int m_iEnemyBuff;

	public eSceneType m_SceneType;
	public int m_iMemoCount;
	public int m_iHeartCount;
	public int m_HeartTime;
	public DateTime m_HeartCurrTime;
	public DateTime m_PunchCurrTime;

	public GameObject m_MessageBox;
	public GameObject m_VsMessageBox;
	public GameObject m_QuitMessage;
	public string m_strGCMRegId;

	public int m_iSeason;
	public DateTime m_SeasonendDate;
	public long m_InviteGuildMasterDBKey;
	public string m_strInviteGuildName = string.Empty;
	[HideInInspector] public guild_info m_GuildInfo = new guild_info();	
	public bool m_bOpenEventNotice;
	public bool m_bOpenPromotion;
	public bool m_bTournamentMode;
	public bool m_bTournamentOpen;
	public int m_iTournamentWinCount;
	public DateTime m_TournamentTime;
	public double m_iTournamentCount;
	[HideInInspector] public List<string> TournamentWinNotice = new List<string>();

	public List<tournament_info>								TournamentRankingList	= new List<tournament_info>();
	public Dictionary<long, tournament_match_info>				TournamentTeamInfoList	= new Dictionary<long, tournament_match_info>();
	public Dictionary<int, long>								TournamentTeamSlotList	= new Dictionary<int, long>();
	public my_tournament_info									m_TournamentMyInfo		= new my_tournament_info();
	/// <summary>
	/// Starts at the enum's MAX member, which is not a real league.
	/// </summary>
	public eTournamentReague									m_eTournamentMyReague	= eTournamentReague.eTournamentReague_MAX;
	/// <summary>
	/// -1 stands for no tournament slot; InitTournament puts it back to -1.
	/// </summary>
	public int													m_iTournamentSlot		= -1;
	public bool													m_bGoldShopOpen;
	
	public BuffType m_BuffType;
	public int m_iCurrRanking;
	public bool m_bShowRanking;
	public bool m_bLobbyShopPanel;

	/// <summary>
	/// Eight equipment DB keys, one per array slot.
	/// </summary>
	[HideInInspector] public long[]	m_lEquipItemDBKey = new long[8];
	
	public int m_iBestScore;
	public byte m_byMatchType;
	public int m_iLastRanking;
	public int m_iInviteCount;
	public bool m_bRefresh;
	public bool m_bSetMatchInfo;

	/// <summary>
	/// Scratch list that EnemyInfo clears and refills on every call.
	/// </summary>
	private List<short>	DressList = new List<short>();
	
	private static MyInfoMgr s_Instance = null;
	/// <summary>
	/// Lazy lookup: reuses a MyInfoMgr already in the scene, otherwise creates a GameObject named
	/// MyInfoMgr and adds the component. AddComponent runs Awake right away, so a created instance
	/// is also kept across scene loads.
	/// </summary>
	public static MyInfoMgr instance
	{
		get{
			if (s_Instance == null)
			{
				s_Instance = FindObjectOfType(typeof(MyInfoMgr)) as MyInfoMgr;
			}
			
			if (s_Instance == null)
			{
				GameObject obj		= new GameObject("MyInfoMgr");
				s_Instance			= obj.AddComponent(typeof(MyInfoMgr)) as MyInfoMgr;					
			}
			
			return s_Instance;
		}
	}
	
	/// <summary>
	/// Drops the cached static reference so it stops pointing at this component once the
	/// application quits.
	/// </summary>
	void OnApplicationQuit()
	{
		s_Instance = null;
	}
	
	void OnDisable()
	{
	}
	
	/// <summary>
	/// Keeps this object and all its collections alive across the Application.LoadLevel calls that
	/// this class itself makes.
	/// </summary>
	void Awake()
	{			
		DontDestroyOnLoad(this);		
	}
	
	public bool IsAiMode()
	{
		if (m_GameMode == MyMode.AI_MODE)
			return true;
		
		return false;
	}
	
	public bool IsTimeAtkMode()
	{
		if (m_GameMode == MyMode.TIMEATK_MODE)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// NETWORK_MODE is the mode treated as a friend match.
	/// </summary>
	public bool IsFriendMatchMode()
	{
		if (m_GameMode == MyMode.NETWORK_MODE)
			return true;
		
		return false;
	}
	
	public bool IsLadderMatchMode()
	{
		if (m_GameMode == MyMode.LADDERMATCH_MODE)
			return true;
		
		return false;
	}
	
	public bool IsPracticeMode()
	{
		if (m_GameMode == MyMode.PRACTICE_MODE)
			return true;
		
		return false;
	}

	/// <summary>
	/// True for both friend and ladder matches whatever m_bLadderMatchTrickEnd holds, unlike
	/// IsNetworkPlay.
	/// </summary>
	public bool IsPvPMode()
	{
		if (m_GameMode == MyMode.NETWORK_MODE || m_GameMode == MyMode.LADDERMATCH_MODE)
		{
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// A ladder match counts as network play only while m_bLadderMatchTrickEnd is false. With the
	/// flag set it returns false, so GameStart rolls a random background and RequestHackMissileLog
	/// skips ReportGiveupMatch.
	/// </summary>
	public bool IsNetworkPlay()
	{
		if (m_GameMode == MyMode.NETWORK_MODE)
		{
			return true;
		}
		else if (m_GameMode == MyMode.LADDERMATCH_MODE)
		{
			return !m_bLadderMatchTrickEnd;
		}
		
		return false;
	}
	
	/// <summary>
	/// Resets the slot to -1, clears the win and match counters and empties the three tournament
	/// collections. m_TournamentMyInfo, the league and the mode flags are left unchanged.
	/// </summary>
	public void InitTournament()
	{
		m_iTournamentSlot = -1;
		m_iTournamentWinCount = 0;
		m_iTournamentCount = 0;
		TournamentRankingList.Clear();
		TournamentTeamInfoList.Clear();
		TournamentTeamSlotList.Clear();
	}
	
	// Use this for initialization
	void Start () {		
		// The same defaults that Reset restores, so a fresh object and a reset one start alike.
		m_bBestScore		= false;
		m_GameMode			= MyMode.NONE_MODE;
		m_BuffType			= BuffType.NONE;
		m_bLadderMatchTrickEnd = false;
		m_bUseAIInLadderMode = false;
	}
	
	/// <summary>
	/// Clears only the collections listed here; ScoreList, the inventory, post, quest, memo-info
	/// and tournament collections keep their contents. It also restores the Start defaults and
	/// clears m_bGamePlay.
	/// </summary>
	public void Reset()
	{
		CharList.Clear();
		App_FriendList.Clear();
		FriendList.Clear();
		PhotoList.Clear();
		FoodItemList.Clear();
		DressItemList.Clear();
		MemoList.Clear();
		EnermyFriend.Clear();
		NpcList.Clear();
		
		m_bBestScore		= false;
		m_GameMode			= MyMode.NONE_MODE;	
		m_BuffType			= BuffType.NONE;

		// Logs m_bGamePlay before the next line clears it.
		Debug.Log(instance.m_bGamePlay);
		
		m_bGamePlay			= false;
		m_bLadderMatchTrickEnd = false;
		m_bUseAIInLadderMode = false;
	}
	
	/// <summary>
	/// For local play, Range(1, 9) yields 1 to 8, and a roll of 3 is turned into 8. So 3 never
	/// appears and 8 comes up with odds of 2 in 8. For network play the current m_BgIndex is kept.
	/// </summary>
	public void GameStart()
	{
		if (!IsNetworkPlay())
		{
			m_BgIndex = (short)UnityEngine.Random.Range(1, 9);
			
			if (m_BgIndex == 3)						// 컨베이어 벨트는 1개
			{
				m_BgIndex = 8;
			}
		}
		
		StartCoroutine(GameScene());
	}
	
	/// <summary>
	/// Reloads the game scenes with the same background index.
	/// </summary>
	public void ReGameStart()
	{
		StartCoroutine(GameScene());
	}
	
	public void GameEnding()
	{
		LobbyLoad();
	}
	
	/// <summary>
	/// Rerolls until the raw roll differs from the current background, then applies the same 3-to-8
	/// mapping as GameStart before storing it.
	/// </summary>
	public void GamePlay()
	{
		short iIndex = (short)UnityEngine.Random.Range(1, 9);
		while(m_BgIndex == iIndex)
		{
			iIndex = (short)UnityEngine.Random.Range(1, 9);
		}

		if (iIndex == 3)     // 컨베이어 벨트는 1개
		{
			iIndex = 8;
		}
		
		m_BgIndex = iIndex;
		
		StartCoroutine(GameScene());
	}
	
	/// <summary>
	/// Does nothing unless a load is in progress. Otherwise it clears the flag and turns off the
	/// collider on the object named LoadingBox, if one exists.
	/// </summary>
	public void EndLoading()
	{
		if (m_bLoading == false)
			return;
		
		m_bLoading = false;
		
		if (GameObject.Find("LoadingBox") != null)
		{
			GameObject.Find("LoadingBox").collider.enabled = false;
		}
	}
	
	/// <summary>
	/// A true bType re-enables the LoadingBox collider even when loading is already flagged;
	/// otherwise a second call returns early.
	/// </summary>
	public void StartLoading(bool bType = false, string Message = "Loading...")
	{
		if (m_bLoading == true && bType == false)
			return;
		
		m_bLoading = true;
		
		if (GameObject.Find("LoadingBox") != null)
		{
			GameObject.Find("LoadingBox").collider.enabled = true;
		}
	}
	
	/// <summary>
	/// Clears both ladder flags before the Room scene loads, so the next match starts with
	/// IsNetworkPlay using the normal ladder rule.
	/// </summary>
	public void RoomLoad()
	{
		m_bLadderMatchTrickEnd = false;
		m_bUseAIInLadderMode = false;
		Application.LoadLevel("Room");
	}

	/// <summary>
	/// Waits one second and then loads Room.
	/// </summary>
	IEnumerator RoomLoading()
	{
		yield return new WaitForSeconds(1f);
		
		Application.LoadLevel("Room");		
	}
	
	/// <summary>
	/// Clears BuffSet after AI and time-attack games. The Loading scene is requested first and
	/// LobbyLoading is started by name; since this object is not destroyed on load, the coroutine
	/// goes on to load LobbyScene.
	/// </summary>
	public void LobbyLoad()
	{
		if (instance.IsAiMode() || instance.IsTimeAtkMode())
		{
			instance.BuffSet = 0;
		}

		Application.LoadLevel("Loading");

		StartCoroutine("LobbyLoading");
	}
	
	IEnumerator LobbyLoading()
	{
		// Two half-second waits, one second in all, before the lobby loads.
		yield return new WaitForSeconds(0.5f);

		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("LobbyScene");
	}
	
	/// <summary>
	/// Forwards the review request to SendPacket.
	/// </summary>
	public void ReviewOk()
	{
		SendPacket.instance.RequestReview();
	}

	/// <summary>
	/// Yielding the bool Application.isLoadingLevel only pauses the coroutine for one frame. Each
	/// bundle key is "Ch" plus a character key. A missing bundle is downloaded, or taken from the
	/// cache, under the version stored in m_VerTable for that key, and is then added to
	/// AssetBundleList. If the enemy and the player use the same character, the second check finds
	/// the bundle already stored.
	/// </summary>
	IEnumerator GameScene()
	{		
		Application.LoadLevel("Loading");
		
		yield return Application.isLoadingLevel;
		
		// The opponent's bundle is fetched before the player's; each yield waits until its
		// download finishes.
		if (!TableManager.instance.AssetBundleList.ContainsKey("Ch" + instance.EnemychInfo.m_CharRecKey.ToString()))
		{
			WWW www = WWW.LoadFromCacheOrDownload(TableManager.instance.TableFileName + "Ch" + instance.EnemychInfo.m_CharRecKey + "Android.unity3d", TableManager.instance.m_VerTable.m_VerTable["Ch" + instance.EnemychInfo.m_CharRecKey.ToString()].m_iVer);
			yield return www;
			TableManager.instance.AssetBundleList.Add("Ch" + instance.EnemychInfo.m_CharRecKey.ToString(), www.assetBundle);
		}
		
		if (!TableManager.instance.AssetBundleList.ContainsKey("Ch" + instance.CurrCharacter.ToString()))
		{
			WWW www = WWW.LoadFromCacheOrDownload(TableManager.instance.TableFileName + "Ch" + instance.CurrCharacter.ToString() + "Android.unity3d", TableManager.instance.m_VerTable.m_VerTable["Ch" + instance.CurrCharacter.ToString()].m_iVer);
			yield return www;
			TableManager.instance.AssetBundleList.Add("Ch" + instance.CurrCharacter.ToString(), www.assetBundle);
		}

		// 저사양 폰인지 체크
		int iLowType = PlayerPrefs.GetInt("LowType");
		// GetInt returns 0 when the LowType key was never saved, so the normal scene is the
		// default. Example: m_BgIndex 5 with LowType 0 loads "Scene5", and BaseScene is then added
		// on top of it.
		if (iLowType == 1)
		{
			// 저사양 폰 체크
			Application.LoadLevel("LScene" + m_BgIndex.ToString());
		}
		else
		{
			Application.LoadLevel("Scene" + m_BgIndex.ToString());
		}
		Application.LoadLevelAdditive("BaseScene");
	}
	
	/// <summary>
	/// Linear scan of the option table that returns the first entry, in enumeration order, matching
	/// both the character type and the option type; returns an empty string when nothing matches.
	/// </summary>
	public string GetOptionID(int RecKey, int iType)
	{		
		foreach(KeyValuePair<int, OptionTable> Data in TableManager.instance.m_OptionTable.m_OptionTable)
		{
			if (Data.Value.m_iChType == RecKey && Data.Value.m_iOptionType == iType)
			{				
				return Data.Value.m_strID;
			}
		}
		
		return string.Empty;
	}

	/// <summary>
	/// Builds the local player's match_info from Myinfo and the current character. It returns null
	/// without Myinfo. If CharList lacks the current character, the reinforce levels keep their
	/// defaults and the equip key is 0. The equipment list always starts empty.
	/// </summary>
	public match_info MyGuardInfo()
	{		
		if (Myinfo == null)
			return null;
		
		match_info Mymatch = new match_info();
		Mymatch.m_UserID = Myinfo.m_ID;
		Mymatch.m_Nickname = Myinfo.m_Nickname;
		Mymatch.m_Image_url = Image_url;		
		
		Mymatch.m_CharRecKey = CurrCharacter;
		if (CharList.ContainsKey(CurrCharacter))
		{
			Mymatch.m_LowerLevel = (CharList[CurrCharacter] as char_info).m_byLowerReinforceLv;
			Mymatch.m_UpperLevel = (CharList[CurrCharacter] as char_info).m_byUpperReinforceLv;
			Mymatch.m_EquipItemRecKey = CharList[CurrCharacter].m_EquipItemRecKey;
		}
		else
		{
			Mymatch.m_EquipItemRecKey = 0;
		}
		Mymatch.m_EquipList = new FastArray<item_info>();
		
		return Mymatch;
	}
	
	/// <summary>
	/// Appends every App_FriendList entry except the player's own ID to whatever EnermyFriend
	/// already holds; Reset is what empties it.
	/// </summary>
	public void EnermyFriendList()
	{	
		foreach (KeyValuePair<string, neighbor_info> Data in App_FriendList)
		{
			if (Data.Key == Myinfo.m_ID)
				continue;

			EnermyFriend.Add(Data.Value);
		}	
	}
	
	/// <summary>
	/// Removes and returns a random key from NpcList, refilling it first with every character-table
	/// key once it is empty. Example: with three keys, three calls return each key once and the
	/// fourth call refills the pool. If the table is empty as well, Range(0, 0) gives 0 and
	/// indexing the empty list throws.
	/// </summary>
	public short EnermyNpcIndex()
	{
		if (NpcList.Count == 0)
		{
			foreach(KeyValuePair<int, CharacterTable> Data in TableManager.instance.m_CharacterTable.m_CharacterTable)
			{	
				NpcList.Add((short)Data.Key);
			}
		}
		
		int iIndex = UnityEngine.Random.Range(0, NpcList.Count);
		short chIndex = NpcList[iIndex];
		NpcList.RemoveAt(iIndex);	
		
		return chIndex;
	}
	
	public void SetBuff()
	{
		// The roll is 1 to 100. Bands: 1–30 HP200 (30%), 31–35 HP500 (5%), 36–65 SP1 (30%), 66–70
		// SP3 (5%), 71–98 SCORE2 (28%) and 99–100 SCORE5 (2%).
		int iSetPercent = UnityEngine.Random.Range(1, 101);
		if (iSetPercent <= 65)
		{
			if (iSetPercent <= 35)
			{
				if (iSetPercent <= 30)
					m_BuffType = BuffType.HP200;
				else					
					m_BuffType = BuffType.HP500;
			}
			else
			{
				m_BuffType = BuffType.SP1;
			}
		}
		else
		{
			if (iSetPercent <= 70)
				m_BuffType = BuffType.SP3;
			else if (iSetPercent <= 98)
				m_BuffType = BuffType.SCORE2;
			else
				m_BuffType = BuffType.SCORE5;			
		}	
	}
	
	/// <summary>
	/// Builds an AI opponent. A ChKey of 0 draws a character from the NPC pool. The AI level comes
	/// from StageCount and is also written to the shared Level property, and m_BuffType is reset to
	/// NONE.
	/// </summary>
	public match_info EnemyInfo(short ChKey = 0)
	{
		DressList.Clear();
		match_info Info = new match_info();	
		Info.m_LowerLevel = 0;
		Info.m_UpperLevel = 0;
		
		if (ChKey != 0)
		{
			Info.m_CharRecKey = ChKey;
		}
		else
		{
			Info.m_CharRecKey = EnermyNpcIndex();
		}
		
		int iLevelStep = (instance.StageCount - 1) / 5;
		int iStageStep = (instance.StageCount - 1) % 5;
		
		// This reduces to 3 * iLevelStep + 1 + iStageStep. StageCount 1 gives 1, 5 gives 5, 6
		// gives 4 and 12 gives 8 (steps 2 and 1), so each block of five stages starts three levels
		// higher than the last.
		Level = (byte)((iLevelStep * 5 + 1) - (iLevelStep * 2) + iStageStep);
		Info.m_UserID = string.Empty;
		Info.m_AILevel = Level;
		Info.m_Nickname = string.Empty;
		m_BuffType = BuffType.NONE;

		// Only enabled dresses of type 1 belonging to the chosen character are kept, in the
		// table's enumeration order.
		var dataList = from Data in TableManager.instance.m_DressTable.m_DressTable
					  where Data.Value.m_CharRecID == Info.m_CharRecKey && Data.Value.m_bState == true && Data.Value.m_iDressType == 1
					  select Data;
		foreach(var Data in dataList)
		{
			DressList.Add((short)Data.Value.m_iIndex);
		}

		// One dress step per six stages, capped at the last dress. Example: StageCount 13 gives
		// step 2, which with two dresses is capped to index 1. With no matching dress the index
		// becomes -1 and the list access throws.
		int iClothIndexStep = instance.StageCount / 6;
		if (iClothIndexStep >= DressList.Count)
			iClothIndexStep = DressList.Count - 1;

		short dressValue = DressList[iClothIndexStep];
		
		Info.m_EquipItemRecKey = dressValue;		
		Info.m_EquipList = new FastArray<item_info>();
		return Info;
	}

	/// <summary>
	/// The first call only stores the ranking. After that, &amp;&amp; binds tighter than ||. An
	/// improvement over the stored rank, or a stored 0 with m_iLastRanking above the new value,
	/// goes into m_iCurrRanking and raises m_bShowRanking outside tournament mode, while
	/// m_iMyRanking stays the same. Example: stored 10 and new 7 shows 7 and keeps 10. Stored 10
	/// and new 12 overwrites it with 12.
	/// </summary>
	public void SetRanking(int iRanking)
	{
		if (m_iMyRanking == -1)
		{
			m_iMyRanking = iRanking;
		}
		else if (m_iMyRanking == 0 && m_iLastRanking > iRanking || m_iMyRanking > iRanking)
		{
			m_iCurrRanking = iRanking;
			if (m_bTournamentMode == false)
			{
				m_bShowRanking = true;
			}
		}
		else
		{
			m_iMyRanking = iRanking;
		}
	}

	/// <summary>
	/// Ranks 0 and 4 both count as not being in a guild; any other rank counts as membership.
	/// </summary>
	public bool IsGuildUser()
	{
		if (4 != m_MyInfoAll.m_Myinfo.m_GuildMemberRank && 0 != m_MyInfoAll.m_Myinfo.m_GuildMemberRank)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rank 4 marks a player who is waiting to join.
	/// </summary>
	public bool IsGuildWaitUser()
	{
		if (4 == m_MyInfoAll.m_Myinfo.m_GuildMemberRank)
		{
			return true;
		}
		return false;
	}

	#region 핵 검증 시스템
	/// <summary>
	/// Same field that the GameCount property exposes.
	/// </summary>
	public void GameCounting()
	{
		++m_MyInfoAll.m_iGameCount;
	}

	/// <summary>
	/// Flags the opponent when both max-damage values are nonzero and the received one exceeds the
	/// player's by more than 300, or when 20 or more missiles were received. Example: 1000 against
	/// 600 is flagged because 1000 &gt; 900, but 800 against 600 is not. Both checks fill one
	/// report, which is sent once.
	/// </summary>
	public void RequestHackMissileLog()
	{
		bool bIsHack = false;
		hack_report temp = new hack_report();

		if (0 != MaxDamageTargetRecv && 0 != MaxDamageTargetMy && MaxDamageTargetRecv > MaxDamageTargetMy + 300)
		{
			bIsHack = true;
			temp.m_iUpperDamage = MaxDamageTargetRecv;
			temp.m_iLowerDamage = MaxDamageTargetMy;
			temp.m_iAniCount = (int)AniCodeRecv;
		}
		if (20 <= MissileCountRecv)
		{
			bIsHack = true;
			temp.m_iMissileCount = MissileCountRecv;
		}

		if (bIsHack)
		{
			temp.m_bIsRooting = RootingEnemy;
			temp.m_strNickName = instance.EnemyNickname;
			temp.m_strID = instance.EnemychInfo.m_UserID;
			SendPacket.instance.RequestHackMissileLog(temp);
		}

		// Twenty or more of the player's own missiles sends a self report, concedes a network
		// match and then calls GameQuit.
		if (20 <= MissileCountMy)
		{
			hack_report myRecord = new hack_report();
			myRecord.m_bIsRooting = instance.RootingMy;
			myRecord.m_iMissileCount = MissileCountMy;
			myRecord.m_strNickName = instance.Nickname;
			myRecord.m_strID = instance.Myinfo.m_ID;
			SendPacket.instance.RequestHackMissileLog(myRecord);

			if (instance.IsNetworkPlay())
			{
				SendPacket.instance.ReportGiveupMatch();
			}

			TableManager.instance.GameQuit();
		}

		// Runs on every path, so the counters are reset even after the quit call.
		InitHack();
	}

	/// <summary>
	/// AniCodeRecv and RootingMy are not reset here.
	/// </summary>
	public void InitHack()
	{
		RootingEnemy = false;
		MaxDamageTargetRecv = 0;
		MaxDamageTargetMy = 0;
		MissileCountRecv = 0;
		MissileCountMy = 0;
		RecvProjAni = enAniCode.MAX;
		RecvProjIndex = 0;
	}
	#endregion
	#region get set
	/// <summary>
	/// Each property reads and writes m_MyInfoAll directly. Those going through m_Myinfo or
	/// m_EnemyInfo dereference that nested object, so they fail while it is null.
	/// </summary>
	public int StageLevel
	{
		get { return m_MyInfoAll.m_iStageLevel; }
		set { m_MyInfoAll.m_iStageLevel = value; }
	}
	public int StageCount
	{
		get { return m_MyInfoAll.m_StageCount; }
		set { m_MyInfoAll.m_StageCount = value; }
	}
	public int TotalScore
	{
		get { return m_MyInfoAll.m_iTotalScore; }
		set { m_MyInfoAll.m_iTotalScore = value; }
	}
	public int TotalTime
	{
		get { return m_MyInfoAll.m_iTotalTime; }
		set { m_MyInfoAll.m_iTotalTime = value; }
	}
	public short CurrCharacter
	{
		get { return m_MyInfoAll.m_iCurrCharacter; }
		set { m_MyInfoAll.m_iCurrCharacter = value; }
	}
	public string BattleUserName
	{
		get { return m_MyInfoAll.m_BattleUserName; }
		set { m_MyInfoAll.m_BattleUserName = value; }
	}
	public bool BattleWin
	{
		get { return m_MyInfoAll.m_bBattleWin; }
		set { m_MyInfoAll.m_bBattleWin = value; }
	}
	public float MyCurrHp
	{
		get { return m_MyInfoAll.m_fMyCurrHp; }
		set { m_MyInfoAll.m_fMyCurrHp = value; }
	}
	public float MyCurrSp
	{
		get { return m_MyInfoAll.m_fMyCurrSp; }
		set { m_MyInfoAll.m_fMyCurrSp = value; }
	}
	/// <summary>
	/// EnemyInfo writes the AI level here as a side effect.
	/// </summary>
	public byte Level
	{
		get { return m_MyInfoAll.m_byLevel; }
		set { m_MyInfoAll.m_byLevel = value; }
	}
	public int HpUseCount
	{
		get { return m_MyInfoAll.m_iHpUseCount; }
		set { m_MyInfoAll.m_iHpUseCount = value; }
	}
	public int SpUseCount
	{
		get { return m_MyInfoAll.m_iSpUseCount; }
		set { m_MyInfoAll.m_iSpUseCount = value; }
	}
	public float Defense
	{
		get { return m_MyInfoAll.m_fDefense; }
		set { m_MyInfoAll.m_fDefense = value; }
	}

	public float Power
	{
		get { return m_MyInfoAll.m_fPower; }
		set { m_MyInfoAll.m_fPower = value; }
	}
	public float PowerBuff
	{
		get { return m_MyInfoAll.m_fPowerBuff; }
		set { m_MyInfoAll.m_fPowerBuff = value; }
	}
	public uint EnemyKey
	{
		get { return m_MyInfoAll.m_EnemyKey; }
		set { m_MyInfoAll.m_EnemyKey = value; }
	}
	public match_info MymatchInfo
	{
		get { return m_MyInfoAll.m_MymatchInfo; }
		set { m_MyInfoAll.m_MymatchInfo = value; }
	}
	public match_info EnemychInfo
	{
		get { return m_MyInfoAll.m_EnemyInfo; }
		set { m_MyInfoAll.m_EnemyInfo = value; }
	}
	public user_info Myinfo
	{
		get { return m_MyInfoAll.m_Myinfo; }
		set { m_MyInfoAll.m_Myinfo = value; }
	}
	public current_match_info MatchInfo
	{
		get { return m_MyInfoAll.m_MatchInfo; }
		set { m_MyInfoAll.m_MatchInfo = value; }
	}
	/// <summary>
	/// Same field as Myinfo.m_ID, which MyGuardInfo and EnermyFriendList read.
	/// </summary>
	public string ID
	{
		get { return m_MyInfoAll.m_Myinfo.m_ID; }
		set { m_MyInfoAll.m_Myinfo.m_ID = value; }
	}
	public string Nickname
	{
		get { return m_MyInfoAll.m_Myinfo.m_Nickname; }
		set { m_MyInfoAll.m_Myinfo.m_Nickname = value; }
	}
	public bool ConfirmTerms
	{
		get { return m_MyInfoAll.m_Myinfo.m_ConfirmTerms; }
		set { m_MyInfoAll.m_Myinfo.m_ConfirmTerms = value; }
	}
	public int Point
	{
		get { return m_MyInfoAll.m_Myinfo.m_Point; }
		set { m_MyInfoAll.m_Myinfo.m_Point = value; }
	}
	public int Medal
	{
		get { return m_MyInfoAll.m_Myinfo.m_Medal; }
		set { m_MyInfoAll.m_Myinfo.m_Medal = value; }
	}
	public int Badge
	{
		get { return m_MyInfoAll.m_Myinfo.m_Badge;}
		set { m_MyInfoAll.m_Myinfo.m_Badge = value; }
	}
	/// <summary>
	/// LobbyLoad sets this to 0 after AI and time-attack games.
	/// </summary>
	public uint BuffSet
	{
		get { return m_MyInfoAll.m_Myinfo.m_BuffSet; }
		set { m_MyInfoAll.m_Myinfo.m_BuffSet = value; }
	}
	public int BlockDay
	{
		get { return m_MyInfoAll.m_Myinfo.m_BlockDay; }
		set { m_MyInfoAll.m_Myinfo.m_BlockDay = value; }
	}
	public string BlockEndDate
	{
		get { return m_MyInfoAll.m_Myinfo.m_BlockEndDate; }
		set { m_MyInfoAll.m_Myinfo.m_BlockEndDate = value; }
	}
	public byte BlockType
	{
		get { return m_MyInfoAll.m_Myinfo.m_BlockType; }
		set { m_MyInfoAll.m_Myinfo.m_BlockType = value; }
	}
	/// <summary>
	/// Holds the OPTION bits together with any other flags in the same uint.
	/// </summary>
	public uint SaveOption
	{
		get { return m_MyInfoAll.m_Myinfo.m_SaveOption; }
		set { m_MyInfoAll.m_Myinfo.m_SaveOption = value; }
	}
	public int InvenCount
	{
		get { return m_MyInfoAll.m_Myinfo.m_InvenCount; }
		set { m_MyInfoAll.m_Myinfo.m_InvenCount = value; }
	}
	public uint WSRewardStage
	{
		get { return m_MyInfoAll.m_Myinfo.m_WSRewardStage; }
		set { m_MyInfoAll.m_Myinfo.m_WSRewardStage = value; }
	}
	public uint TARewardStage
	{
		get { return m_MyInfoAll.m_Myinfo.m_TARewardStage; }
		set { m_MyInfoAll.m_Myinfo.m_TARewardStage = value; }
	}
	public bool IsReview
	{
		get { return m_MyInfoAll.m_Myinfo.m_IsReview; }
		set { m_MyInfoAll.m_Myinfo.m_IsReview = value; }
	}
	public string Image_url
	{
		get { return m_MyInfoAll.m_Myinfo.m_Image_url; }
		set { m_MyInfoAll.m_Myinfo.m_Image_url = value; }
	}
	public bool message_blocked
	{
		get { return m_MyInfoAll.m_Myinfo.m_message_blocked; }
		set { m_MyInfoAll.m_Myinfo.m_message_blocked = value; }
	}
	public long GuildDBKey
	{
		get { return m_MyInfoAll.m_Myinfo.m_GuildDBKey; }
		set { m_MyInfoAll.m_Myinfo.m_GuildDBKey = value; }
	}
	public string GuildName
	{
		get { return m_MyInfoAll.m_Myinfo.m_GuildName; }
		set { m_MyInfoAll.m_Myinfo.m_GuildName = value; }
	}
	public int GuildMemberRank
	{
		get { return m_MyInfoAll.m_Myinfo.m_GuildMemberRank; }
		set { m_MyInfoAll.m_Myinfo.m_GuildMemberRank = value; }
	}
	public int GameCount
	{
		get { return m_MyInfoAll.m_iGameCount; }
		set { m_MyInfoAll.m_iGameCount = value; }
	}
	public bool OpenBuySale
	{
		get { return m_MyInfoAll.m_bOpenBuySale; }
		set { m_MyInfoAll.m_bOpenBuySale = value; }
	}
	public bool MonthPay
	{
		get { return m_MyInfoAll.m_bMonthPay; }
		set { m_MyInfoAll.m_bMonthPay = value; }
	}
	public bool EventProduct
	{
		get { return m_MyInfoAll.m_bEventProduct; }
		set { m_MyInfoAll.m_bEventProduct = value; }
	}
	public int EventProductItem
	{
		get { return m_MyInfoAll.m_iEventProductItem; }
		set { m_MyInfoAll.m_iEventProductItem = value; }
	}
	public bool RootingMy
	{
		get { return m_MyInfoAll.m_bRootingMy; }
		set { m_MyInfoAll.m_bRootingMy = value; }
	}
	public bool RootingEnemy
	{
		get { return m_MyInfoAll.m_bRootingEnemy; }
		set { m_MyInfoAll.m_bRootingEnemy = value; }
	}
	/// <summary>
	/// This and the missile counters below are read by RequestHackMissileLog and reset by InitHack.
	/// </summary>
	public int MaxDamageTargetRecv
	{
		get { return m_MyInfoAll.m_iMaxDamageTargetRecv; }
		set { m_MyInfoAll.m_iMaxDamageTargetRecv = value; }
	}
	public int MaxDamageTargetMy
	{
		get { return m_MyInfoAll.m_iMaxDamageTargetMy; }
		set { m_MyInfoAll.m_iMaxDamageTargetMy = value; }
	}
	public enAniCode AniCodeRecv
	{
		get { return m_MyInfoAll.m_eAniCodeRecv; }
		set { m_MyInfoAll.m_eAniCodeRecv = value; }
	}
	public int MissileCountRecv
	{
		get { return m_MyInfoAll.m_iMissileCountRecv; }
		set { m_MyInfoAll.m_iMissileCountRecv = value; }
	}
	public int MissileCountMy
	{
		get { return m_MyInfoAll.m_iMissileCountMy; }
		set { m_MyInfoAll.m_iMissileCountMy = value; }
	}
	public enAniCode RecvProjAni
	{
		get { return m_MyInfoAll.m_eRecvProjAni; }
		set { m_MyInfoAll.m_eRecvProjAni = value; }
	}
	public uint RecvProjIndex
	{
		get { return m_MyInfoAll.m_iRecvProjIndex; }
		set { m_MyInfoAll.m_iRecvProjIndex = value; }
	}
	public string PlayerKey
	{
		get { return m_MyInfoAll.m_Myinfo.m_PlayerKey; }
		set { m_MyInfoAll.m_Myinfo.m_PlayerKey = value; }
	}
	public string EnemyNickname
	{
		get { return m_MyInfoAll.m_EnemyInfo.m_Nickname; }
		set { m_MyInfoAll.m_EnemyInfo.m_Nickname = value; }
	}
	public string EnemyImage_url
	{
		get { return m_MyInfoAll.m_EnemyInfo.m_PhotoUrl; }
		set { m_MyInfoAll.m_EnemyInfo.m_PhotoUrl = value; }
	}
	#endregion
}
