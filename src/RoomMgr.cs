/*
 * Runs the pre-match room scene: picking a character, picking a costume, buying character
 * reinforcement levels, and in PvP a select countdown and ping display, ending in the versus intro
 * before the match starts. Awake settles which character is current. Start builds the layout for
 * the mode and calls SetPanelType, which redraws the panels from MyInfoMgr.m_bDressType and
 * m_bSelect. GameStart works in two presses: the first moves from character selection to the
 * costume stage, and the second sends the match request. Models and textures come from
 * TableManager tables and asset bundles, and player state is read from and written to
 * MyInfoMgr.instance. Timed steps run as coroutines; most are started by name so that
 * StopCoroutine can stop them by name.
 */
using UnityEngine;
using System.Collections;
using Protocol;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// Scene component for the room; other scripts reach it through the static instance property.
/// Paired arrays use index 0 for the player's own side and index 1 for the enemy side, except the
/// reinforcement widgets, where 0 is the upper level and 1 is the lower level.
/// </summary>
public class RoomMgr : MonoBehaviour
{
	
	/// <summary>
	/// Background music started in Start if assigned.
	/// </summary>
	public AudioClip BGM;
	/// <summary>
	/// Played once as a sound when the versus intro switches scenes.
	/// </summary>
	public AudioClip Vs_BGM;
	/// <summary>
	/// Parent for the player's lobby model; ChrLoad spawns at its pose and keeps the prefab's own
	/// scale.
	/// </summary>
	public Transform m_CharPos;
	/// <summary>
	/// Parent for the enemy's lobby model, used the same way by EnemyChrLoad.
	/// </summary>
	public Transform m_EnemyPos;
	
	/// <summary>
	/// Character name sprites; index 0 is the player's character, index 1 the enemy's.
	/// </summary>
	public UISprite[] m_ChName = new UISprite[2];
	
	/// <summary>
	/// Player's instantiated lobby model; null until ChrLoad has run, and EquipItem does nothing
	/// while it is null.
	/// </summary>
	[HideInInspector] public GameObject m_MyCharObj = null;
	/// <summary>
	/// Renderer of the body mesh inside m_MyCharObj, found by the child name from GetChRoomString
	/// or GetLChRoomString; costume textures are written to its material.
	/// </summary>
	Renderer m_MyCharRenderer = null;
	/// <summary>
	/// Placeholder picture shown before an enemy model exists; EnemyChrLoad hides it.
	/// </summary>
	public GameObject m_EnemyCharImage;
	/// <summary>
	/// Accessory child of the player model; only assigned for character 18, when the costume names
	/// an accessory.
	/// </summary>
	[HideInInspector] public GameObject m_MyAccObj = null;
	Renderer m_MyAccRenderer = null;
	/// <summary>
	/// Chest attachment instance parented under the model's "Dummy_Chest" transform; replaced
	/// through DeleteMyChSubDress.
	/// </summary>
	[HideInInspector] public GameObject m_MyChSubDress = null;

	[HideInInspector] public GameObject m_EnemyCharObj = null;
	Renderer m_EnemyCharRenderer = null;
	[HideInInspector] public GameObject m_EnemyAccObj = null;
	Renderer m_EnemyAccRenderer = null;
	[HideInInspector] public GameObject m_EnemyChSubDress = null;
	/// <summary>
	/// Character button last clicked; while null the select button stays hidden and, outside PvP
	/// and AI/time-attack, GameStart will not advance.
	/// </summary>
	[HideInInspector] public GameObject m_ChrSelectBtn = null;
	/// <summary>
	/// PvP countdown digits: index 0 shows the ones digit, index 1 the tens digit, which is hidden
	/// once fewer than ten seconds remain.
	/// </summary>
	public UISprite[] m_SelectTime = new UISprite[2];
	public TweenScale[] m_VsImage = new TweenScale[2];
	public UITexture[] m_VsFxImage = new UITexture[2];

	[HideInInspector] public bool m_bMyCh = false;
	/// <summary>
	/// Seconds left in the PvP selection countdown, starting at 15; TimeCont lowers it once per
	/// second and auto-submits when it drops below zero.
	/// </summary>
	private int m_iTime = 15;

	public GameObject[] m_SelectPanel = new GameObject[2];
	public GameObject m_SelectBtn;
	public GameObject m_NpcSelectBtn;
	/// <summary>
	/// Stage flag: false while choosing a character, true while choosing a costume. GameStart sets
	/// it, GameBack clears it, and SetPanelType reads it.
	/// </summary>
	public bool m_bSelect = false;

	public GameObject m_DressPanel = null;
	public GameObject m_VsDressPanel = null;
	public GameObject m_ShopListPanel = null;
	public GameObject m_VsDressListPanel = null;
	public GameObject m_DressObj = null;

	public UILabel m_CashLabel = null;
	public UILabel m_PointLabel = null;
	public UILabel m_BadgeLabel = null;

	public GameObject m_MyChImage = null;
	public GameObject m_BadgeShop = null;

	public GameObject m_RoomScene = null;
	public GameObject m_VsScene = null;
	public UITexture m_BgImage = null;
	public TweenColor m_SceneImage = null;
	public GameObject m_Image;
	public GameObject m_BackBtn = null;
	/// <summary>
	/// Set once a match or select request has been sent; most buttons return early while it is
	/// true.
	/// </summary>
	public bool m_bLoading = false;

	/// <summary>
	/// Costume list entries created by SetDressItemList; all are destroyed and the list cleared on
	/// each rebuild.
	/// </summary>
	private List<GameObject> m_ItmeUIList = new List<GameObject>();

	public GameObject CashObj;
	public GameObject m_Time;

	/// <summary>
	/// Overall level labels; index 0 is the player's, index 1 the enemy's.
	/// </summary>
	public UILabel[] m_ChAllLevel = new UILabel[2];
	public UISprite[] m_ChAllLevelBg = new UISprite[2];
	public GameObject m_ChLevelUpBtn;
	/// <summary>
	/// Reinforcement labels: index 0 is the upper level (hand), index 1 the lower level (foot); the
	/// level-gold, pay icon, button and buy icon arrays below use the same order.
	/// </summary>
	public UILabel[] m_ChLevel = new UILabel[2];
	public UILabel[] m_ChLevelGold = new UILabel[2];
	public UISprite[] m_PayIcon = new UISprite[2];
	public GameObject[] m_LevelUpBtn = new GameObject[2];
	public GameObject[] m_BuyIconImage = new GameObject[2];

	/// <summary>
	/// Character info boxes (country, age, description); index 0 mine, index 1 the enemy's.
	/// </summary>
	public GameObject[] m_ChInfo = new GameObject[2];
	public UISprite[] m_Country = new UISprite[2];
	public UILabel[] m_Age = new UILabel[2];
	public UILabel[] m_Contens = new UILabel[2];

	/// <summary>
	/// Stage number digits: index 0 shows the single digit or the tens digit, index 1 the ones
	/// digit when the number is 10 or more.
	/// </summary>
	public UISprite[] m_CountTextImage = new UISprite[2];
	public UISprite m_TextImage = null;
	public GameObject m_CoinFx = null;
	/// <summary>
	/// Shop popup opened for cash or gold and closed when a match request goes out.
	/// </summary>
	public SetShop m_CoinShop = null;
	
	public int m_iStageIndex = 0;
	/// <summary>
	/// Character index of the enemy model now loaded; SetEnemyChrSelect compares against it to
	/// decide whether to rebuild the model or only retexture it.
	/// </summary>
	public short m_shIndex = 0;
	public GameObject m_StageList = null;
	public UISprite m_ModeText = null;
	public GameObject m_StageText = null;
	public UISprite m_ModeTextImage = null;
	
	/// <summary>
	/// Character select buttons searched by ChReSet.
	/// </summary>
	public List<GameObject> m_ChSelectUI = new List<GameObject>();

	public UILabel m_DressText = null;

	/// <summary>
	/// Ranking popup toggled by ShowRankingPanel and CloseRankingPanel.
	/// </summary>
	public GameObject m_RankingPanel = null;
	public RankingList m_Ranking = null;

	public GameObject m_LevelInfoImage = null;
	public GameObject m_ComboInfoImage = null;


	/// <summary>
	/// Notice shown on the character selection stage by SetChSelectPenaltyExit.
	/// </summary>
	public GameObject m_ChSelectPenaltyExit = null;
	/// <summary>
	/// Notice shown on the PvP costume stage; DressPenaltyExitActive carries the character-stage
	/// notice over to it.
	/// </summary>
	public GameObject m_DressPenaltyExit = null;


	public UILabel m_OptionAddCoinLabel = null;
	public GameObject m_OptionRoulette = null;
	/// <summary>
	/// Item index stored by DressNewPopup for the option roulette.
	/// </summary>
	public int m_iIndex;
	/// <summary>
	/// Option index stored by DressNewPopup for the option roulette.
	/// </summary>
	public int m_OptionIndex;

	public UICheckbox[] m_PvpDressCheckBox = new UICheckbox[2];
	public GameObject m_ItemShop = null;
	public GameObject m_ItemPotion = null;
	public GameObject m_ItemLucky = null;
	/// <summary>
	/// Consumable counts; index 0 is item 1 and index 1 is item 44, matching m_ItemPriceText and
	/// the two buy buttons.
	/// </summary>
	public UILabel[] m_ItemCountText = new UILabel[2];
	public UILabel[] m_ItemPriceText = new UILabel[2];

	public GameObject[] m_GuildUI = new GameObject[2];
	public UILabel[] m_GuildLevelText = new UILabel[2];
	public UILabel[] m_GuildName = new UILabel[2];

	
	public GameObject m_AddSpecialBtn;
	public GameObject m_AddSpecialDisableImage;
	public GameObject m_AddSpecialCash;
	public UILabel m_AddSpecialCashText;

	/// <summary>
	/// Latest own ping as reported; shown unclamped in the label text.
	/// </summary>
	private long m_lPingMy = 0;
	/// <summary>
	/// Own ping clamped to 999, used only to pick the signal icon.
	/// </summary>
	private long m_lPingTimeMy = 0;
	public GameObject m_PingImageMy;
	public GameObject m_WifiTextMy;
	
	/// <summary>
	/// Latest opponent ping as reported; shown unclamped in the label text.
	/// </summary>
	private long m_lPingMatch = 0;
	/// <summary>
	/// Opponent ping clamped to 999, used only to pick the signal icon.
	/// </summary>
	private long m_lPingTimeMatch = 0;
	public GameObject m_PingImageMatch;
	public GameObject m_WifiTextMatch;

	/// <summary>
	/// Prefab for costume list entries outside network play.
	/// </summary>
	public GameObject m_DressItemObj = null;
	/// <summary>
	/// Prefab for costume list entries in network play.
	/// </summary>
	public GameObject m_PvpDressItemObj = null;

	public UICheckbox m_DressCheckBox = null;
	GameObject m_SubDress = null;
	/// <summary>
	/// Cached singleton; cleared in OnDestroy and OnApplicationQuit so the next access searches the
	/// scene again.
	/// </summary>
	static RoomMgr s_Instance = null;
	
	/// <summary>
	/// Lazy accessor: first looks for a RoomMgr already in the scene, and only if none exists
	/// creates a bare GameObject with a new RoomMgr, whose inspector references are all unassigned.
	/// </summary>
	public static RoomMgr instance{
		
		get{
			// 객체가 없으면 씬에서 찾는다
			if(s_Instance == null)
				s_Instance = FindObjectOfType(typeof(RoomMgr)) as RoomMgr;
			
			// RoomMgr 객체가 없으면 새로 만든다.
			if(s_Instance == null)
			{
				GameObject go = new GameObject("RoomMgr");
				s_Instance = go.AddComponent(typeof(RoomMgr)) as RoomMgr;
			}
			
			return s_Instance;
		}
		
	}
	
	/// <summary>
	/// Drops the static reference so that a destroyed component is not handed out again.
	/// </summary>
	void OnDestroy()
	{
		s_Instance = null;
	}
	
	void OnApplicationQuit()
	{
		s_Instance = null;
	}
	
	public void DoSomeThing()
	{
		
	}
	
	/// <summary>
	/// Shows or hides both ping labels and icons. When showing, the labels get the current values
	/// at once and the SetPingText loop then refreshes them every half second. It is started by
	/// name so that the StopCoroutine call in the hiding branch can end it.
	/// </summary>
	public void ActivePing(bool bActive)
	{
		m_WifiTextMy.SetActive(bActive);
		m_PingImageMy.SetActive(bActive);

		m_WifiTextMatch.SetActive(bActive);
		m_PingImageMatch.SetActive(bActive);

		if (bActive)
		{
			UILabel UILabelMy = m_WifiTextMy.GetComponent<UILabel>() as UILabel;
			UILabelMy.text = m_lPingMy.ToString() + "ms";

			UILabel UILabelMatch = m_WifiTextMatch.GetComponent<UILabel>() as UILabel;
			UILabelMatch.text = m_lPingMatch.ToString() + "ms";

			// Runs by name so the hiding branch and StopCoroutine can find it.
			StartCoroutine("SetPingText");
		}
		else if (!bActive)
		{
			StopCoroutine("SetPingText");
		}
	}

	/// <summary>
	/// Keeps the raw value for the label and a copy clamped to 999 for the icon. For example, 1500
	/// shows "1500ms" and chooses the icon from 999, which gives ping_1.
	/// </summary>
	public void SetPingMy(long time)
	{
		m_lPingMy = time;
		if (time >= 1000)
			time = 999;

		m_lPingTimeMy = time;
		SetPingImageMy();
	}

	/// <summary>
	/// Same as SetPingMy, for the opponent's ping: raw value for the text, clamped copy for the
	/// icon.
	/// </summary>
	public void SetPingMatch(long time)
	{
		m_lPingMatch = time;
		if (time >= 1000)
			time = 999;

		m_lPingTimeMatch = time;
		SetPingImageMatch();
	}

	/// <summary>
	/// Shows the exit-penalty notice that fits the current stage: the costume-stage notice while
	/// the PvP dress panel is open, otherwise the character-stage notice. Nothing starts when
	/// bState is false or when that notice is already visible, so repeated calls do not restart its
	/// animation.
	/// </summary>
	public void SetChSelectPenaltyExit(bool bState)
	{
		if(!m_VsDressPanel.activeSelf)
		{
			if(!m_ChSelectPenaltyExit.activeSelf)
			{
				if(bState)
				{
					StartCoroutine("ChSelectPenaltyExitAni");
				}
			}
		}
		else if(m_VsDressPanel.activeSelf)
		{
			if(!m_DressPenaltyExit.activeSelf)
			{
				if(bState)
				{
					StartCoroutine("DressPenaltyExitAni");
				}
			}
		}
	}

	/// <summary>
	/// Shows the character-stage notice, lets its fade tween run for two seconds, then turns the
	/// tween off and sets alpha to 1 so the notice stays fully visible.
	/// </summary>
	IEnumerator ChSelectPenaltyExitAni()
	{
		m_ChSelectPenaltyExit.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		m_ChSelectPenaltyExit.GetComponent<TweenAlpha>().enabled = false;
		m_ChSelectPenaltyExit.GetComponent<UISprite>().alpha = 1.0f;
		StopCoroutine ("ChSelectPenaltyExitAni");
	}
	
	/// <summary>
	/// Same sequence as ChSelectPenaltyExitAni, for the costume-stage notice.
	/// </summary>
	IEnumerator DressPenaltyExitAni()
	{
		m_DressPenaltyExit.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		m_DressPenaltyExit.GetComponent<TweenAlpha>().enabled = false;
		m_DressPenaltyExit.GetComponent<UISprite>().alpha = 1.0f;
		StopCoroutine ("DressPenaltyExitAni");
	}

	/// <summary>
	/// Called when the PvP costume stage opens. If the character-stage notice is already visible,
	/// the costume-stage notice is shown at once at full alpha with its tween off, without
	/// replaying the two-second animation.
	/// </summary>
	public void DressPenaltyExitActive()
	{
		if(m_ChSelectPenaltyExit.activeSelf)
		{
			m_DressPenaltyExit.GetComponent<TweenAlpha>().enabled = false;
			m_DressPenaltyExit.GetComponent<UISprite>().alpha = 1.0f;
			m_DressPenaltyExit.SetActive(true);
		}
	}


	/// <summary>
	/// Refreshes both ping labels after half a second, then starts itself again by name, so it
	/// keeps running until StopCoroutine("SetPingText") is called.
	/// </summary>
	IEnumerator SetPingText()
	{
		yield return new WaitForSeconds(0.5f);
		
		UILabel UILabelMy = m_WifiTextMy.GetComponent<UILabel>() as UILabel;
		UILabelMy.text = m_lPingMy.ToString() + "ms";
		
		UILabel UILabelMatch = m_WifiTextMatch.GetComponent<UILabel>() as UILabel;
		UILabelMatch.text = m_lPingMatch.ToString() + "ms";
		
		// Refresh.
		StartCoroutine("SetPingText");
	}

	/// <summary>
	/// Picks the own signal icon from the clamped ping: under 30 gives ping_3, 30 to 59 gives
	/// ping_2, and 60 or more gives ping_1. For example, 45 gives ping_2.
	/// </summary>
	void SetPingImageMy()
	{
		UISprite spImage = m_PingImageMy.GetComponent<UISprite>() as UISprite;
		if(m_lPingTimeMy < 30L)
			spImage.spriteName = "ping_3";
		else if(m_lPingTimeMy < 60L)
			spImage.spriteName = "ping_2";
		else
			spImage.spriteName = "ping_1";		

		spImage.MakePixelPerfect();
	}

	/// <summary>
	/// Same thresholds as SetPingImageMy, for the opponent icon.
	/// </summary>
	void SetPingImageMatch()
	{
		UISprite spImage = m_PingImageMatch.GetComponent<UISprite>() as UISprite;
		if(m_lPingTimeMatch < 30L)
			spImage.spriteName = "ping_3";
		else if(m_lPingTimeMatch < 60L)
			spImage.spriteName = "ping_2";
		else
			spImage.spriteName = "ping_1";		
		
		spImage.MakePixelPerfect();
	}

	/// <summary>
	/// Comparison for sorting costume entries: the higher m_iRecentEquip comes first, and ties go
	/// to the higher m_RecKey. For example, (5, 10) against (5, 12) returns 1, so the second entry
	/// sorts ahead.
	/// </summary>
	public int SortDress(KeyValuePair<int, item_info> a, KeyValuePair<int, item_info> b)
	{
		if( a.Value.m_iRecentEquip > b.Value.m_iRecentEquip ) {
			return -1;
		}
		else if( a.Value.m_iRecentEquip < b.Value.m_iRecentEquip ) {
			return 1;
		}
	
		if( a.Value.m_RecKey > b.Value.m_RecKey ) {
			return -1;
		}
		else if( a.Value.m_RecKey < b.Value.m_RecKey ) {
			return 1;
		}
		
		return 0;		
	}

	/// <summary>
	/// Stores the item and option indices for the roulette, passes the special flag to its Roulette
	/// component, then shows it.
	/// </summary>
	public void DressNewPopup(int iIndex, int OptionIndex, bool bSpecial)
	{
		m_iIndex = iIndex;
		m_OptionIndex = OptionIndex;
		m_OptionRoulette.GetComponent<Roulette>().m_bSpecial = bSpecial;
		m_OptionRoulette.SetActive(true);
	}

	/// <summary>
	/// Closes the roulette, but not while MyInfoMgr reports a request in progress.
	/// </summary>
	void RouletteCancel()
	{
		
		if(MyInfoMgr.instance.m_bLoading == true)
			return;
		
		m_OptionRoulette.SetActive(false);
	}
	
	/// <summary>
	/// Tells the server the room scene is active, shows the combo info image in ladder mode and the
	/// level info image otherwise, and makes sure CurrCharacter points at an owned character.
	/// </summary>
	void Awake() 
	{
		SendPacket.instance.ReportRefresh(eSceneType.eSceneType_Room);
		if(MyInfoMgr.instance.IsLadderMatchMode())
		{
			m_LevelInfoImage.SetActive(false);
			m_ComboInfoImage.SetActive(true);
		}
		else
		{
			m_LevelInfoImage.SetActive(true);
			m_ComboInfoImage.SetActive(false);
		}

		// An invalid or unowned current character falls back first to the index saved in
		// PlayerPrefs "ChIndex" by VsScenePlay, then to character 1.
		if(MyInfoMgr.instance.CurrCharacter <= 0 || MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) == false)
		{
			MyInfoMgr.instance.CurrCharacter = (short)PlayerPrefs.GetInt("ChIndex");
			if(MyInfoMgr.instance.CurrCharacter <= 0 || MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) == false)
			{
				MyInfoMgr.instance.CurrCharacter = 1;
			}
		}
	}
	
	/// <summary>
	/// Clears MyInfoMgr's loading flag and builds the mode-specific parts of the room before the
	/// first SetPanelType call.
	/// </summary>
	void Start()
	{
		MyInfoMgr.instance.m_bLoading = false;

		// The currency bar exists only in AI, time-attack and costume-shop visits; in every other
		// mode it is destroyed, and SetCashPoint checks the same condition.
		if(!MyInfoMgr.instance.IsAiMode() && !MyInfoMgr.instance.IsTimeAtkMode() && !MyInfoMgr.instance.m_bDressType)
		{
			DestroyObject(CashObj);
		}
		else
		{
			SetCashPoint();		
		}

		// Uses UnityEngine.Object's boolean conversion, so an unassigned clip skips playback.
		if((AudioClip)BGM)
		{
			NGUITools.PlayBgm (BGM);
		}

		// PvP gets item counts and prices, starts the selection countdown and previews the enemy's
		// character. Prices come from consume table rows 1 and 44, the same items BuyHpItemBtn and
		// BuyRandomItemBtn request.
		if(MyInfoMgr.instance.IsPvPMode())
		{
			SetItemCount();
			m_ItemPriceText[0].text = TableManager.instance.m_ConsumeTable.m_ConsumeTable[1].m_iBuyPoint.ToString();
			m_ItemPriceText[1].text = TableManager.instance.m_ConsumeTable.m_ConsumeTable[44].m_iBuyPoint.ToString();

			m_Time.SetActive(true);
			m_BackBtn.SetActive(false);
			DestroyObject(m_Image);
			StartCoroutine("TimeCont");
			// true also builds the enemy's chest attachment on first load.
			SetEnemyChrSelect(MyInfoMgr.instance.EnemychInfo.m_CharRecKey, true);
		}
		else
		{
			DestroyObject(m_Image);
			DestroyObject(m_Time);		
		}

		m_BgImage.material.mainTexture = Resources.Load("UI/BG02") as Texture2D;
		// Always opens on the character selection stage before the first layout pass.
		m_bSelect = false;
		SetPanelType();
		// Plays the scene tween forward to reveal the room; PlayVs reverses it before switching
		// scenes.
		m_SceneImage.Play(true);
		
	}

	/// <summary>
	/// Asks the server to add consumable 44; ignored while MyInfoMgr is loading.
	/// </summary>
	public void BuyRandomItemBtn()
	{
		if(MyInfoMgr.instance.m_bLoading == true)
			return;
		
		SendPacket.instance.RequestAddItem(44, 0, false);
	}

	/// <summary>
	/// Asks the server to add consumable 1; ignored while MyInfoMgr is loading.
	/// </summary>
	public void BuyHpItemBtn()
	{
		if(MyInfoMgr.instance.m_bLoading == true)
			return;

		SendPacket.instance.RequestAddItem(1, 0, false);
	}

	/// <summary>
	/// Writes the owned counts of consumables 1 and 44 to the two labels; an item missing from
	/// FoodItemList shows "0".
	/// </summary>
	public void SetItemCount()
	{
		if(MyInfoMgr.instance.FoodItemList.ContainsKey(1))
		{
			m_ItemCountText[0].text = MyInfoMgr.instance.FoodItemList[1].m_iCount.ToString();
		}
		else
		{			
			m_ItemCountText[0].text = "0";
		}

		if(MyInfoMgr.instance.FoodItemList.ContainsKey(44))
		{
			m_ItemCountText[1].text = MyInfoMgr.instance.FoodItemList[44].m_iCount.ToString();
		}
		else
		{			
			m_ItemCountText[1].text = "0";
		}
	}

	/// <summary>
	/// Rebuilds the room layout in one of three modes. A costume-shop visit (m_bDressType) shows
	/// the current character with its reinforcement prices. When m_bSelect is true it shows the
	/// costume stage, and in ladder PvP and non-PvP also the reinforcement prices. Otherwise it
	/// shows the character selection stage. PvP then turns the ping display on.
	/// </summary>
	void SetPanelType()
	{
		if(MyInfoMgr.instance.m_bDressType)
		{
			m_MyChImage.SetActive(false);

			// Overall level is the rounded-up average of the lower and upper levels. For example,
			// lower 7 and upper 8 give 7.5, shown as 8.
			float iLevel = Mathf.CeilToInt((MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv)/(float)2);
			m_ChAllLevelBg[0].spriteName = GetLevelImg(Mathf.CeilToInt(iLevel));
			m_ChAllLevelBg[0].MakePixelPerfect();
			m_ChAllLevelBg[0].gameObject.SetActive(true);
			m_ChAllLevel[0].text = (Mathf.CeilToInt(iLevel)).ToString();
			
			m_ChName[0].gameObject.SetActive(true);
			m_ChName[0].spriteName = "ff_main_fight_text_character_Ch_" + MyInfoMgr.instance.CurrCharacter.ToString();
			m_ChName[0].MakePixelPerfect();

			m_Country[0].spriteName = "char_contury_icon_" + MyInfoMgr.instance.CurrCharacter.ToString();
			m_Age[0].text = TableManager.instance.m_CharacterTable.m_CharacterTable[MyInfoMgr.instance.CurrCharacter].m_strAge;
			m_Contens[0].text = TableManager.instance.m_CharacterTable.m_CharacterTable[MyInfoMgr.instance.CurrCharacter].m_strContents;

			StartCoroutine(ChrLoad(MyInfoMgr.instance.CurrCharacter));

			m_DressPanel.SetActive(true);
			m_ShopListPanel.SetActive(true);
			m_DressCheckBox.SetState(true);
			m_ChLevelUpBtn.SetActive(true);
			// Moves the level-up button, level badge, level label and name 100 units down from
			// their current spots; each call moves them again.
			m_ChLevelUpBtn.transform.localPosition += Vector3.down*100;
			m_ChAllLevelBg[0].transform.localPosition += Vector3.down*100;
			m_ChAllLevel[0].transform.localPosition += Vector3.down*100;
			m_ChName[0].transform.localPosition += Vector3.down*100;

			m_SelectBtn.SetActive(false);
			
			// Lower-level price: under 35 shows the cost of the next level from the upgrade table;
			// exactly 35 locks the button and clears the price; anything higher shows string 33
			// and hides the buy icon, leaving the button as it was.
			if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv < 35)
			{
				float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+1].m_iCost;
				// The guild discount applies only when guild info exists, the guild key is
				// positive, the player is a guild user and the guild table has that level;
				// otherwise the full price shows. For example, cost 1000 with a 10 percent foot
				// discount shows 900.
				if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
				{
					GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
					iPrice = iPrice - (iPrice*(GData.m_iFootEnchantCD/100.0f));
				}

				// The custom format adds thousands separators and keeps a single 0 for zero. For
				// example, 12345 becomes "12,345". The discounted float is truncated to int first.
				m_ChLevelGold[1].text = string.Format ("{0:#,###,###0}", (int)iPrice);
				m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_normal";
				m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
				m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = true;
				m_BuyIconImage[1].SetActive(true);			
			}
			else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv == 35)
			{
				m_ChLevelGold[1].text = string.Empty;
				m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_lock";
				m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
				m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = false;
				m_BuyIconImage[1].SetActive(false);	
			}
			else
			{
				m_ChLevelGold[1].text = TableManager.instance.GetString(33);
				m_BuyIconImage[1].SetActive(false);	
			}
			
			m_ChLevel[1].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv.ToString();
	
			// Upper level, with the same three cases as the lower level but with the hand discount
			// and the index 0 widgets.
			if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv < 35)
			{
				float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv+1].m_iCost;
				if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
				{
					GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
					iPrice = iPrice - (iPrice*(GData.m_iHandEnchantCD/100.0f));
				}

				m_ChLevelGold[0].text = string.Format ("{0:#,###,###0}", (int)iPrice);
				m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_normal";
				m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
				m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = true;
				m_BuyIconImage[0].SetActive(true);
			}
			else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv == 35)
			{
				m_ChLevelGold[0].text = string.Empty;
				m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_lock";
				m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
				m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = false;
				m_BuyIconImage[0].SetActive(false);
			}
			else
			{
				m_ChLevelGold[0].text = TableManager.instance.GetString(33);
				m_BuyIconImage[0].SetActive(false);
			}

			m_ChLevel[0].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv.ToString();

			m_BackBtn.GetComponent<UISprite>().spriteName = "btn_x_normal";
			m_BackBtn.GetComponent<UISprite>().MakePixelPerfect();
		}
		else if( true == m_bSelect ) {			
			m_SelectBtn.GetComponent<UIButtonMessage>().m_SoundName = string.Empty;

			m_SelectPanel[0].SetActive(false);
			m_SelectPanel[1].SetActive(false);
			
			// PvP opens the versus costume panel and carries over any penalty notice. Ladder
			// matches also offer the item shop (not in tournaments) and reinforcement buttons.
			if(MyInfoMgr.instance.IsPvPMode()) {
				m_VsDressPanel.SetActive(true);
				DressPenaltyExitActive();
				m_PvpDressCheckBox[0].SetState(true);
				m_VsDressListPanel.SetActive(true);
				if(MyInfoMgr.instance.IsLadderMatchMode())
				{
					if(MyInfoMgr.instance.m_bTournamentMode)
					{
						m_ItemShop.SetActive(false);
					}
					else
					{
						m_ItemShop.SetActive(true);					
					}
					m_ChInfo[0].gameObject.SetActive(false);
					m_ChLevelUpBtn.SetActive(true);
					
					if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv < 35)
					{						
						float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+1].m_iCost;
						if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
						{
							GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
							iPrice = iPrice - (iPrice*(GData.m_iFootEnchantCD/100.0f));
						}

						m_ChLevelGold[1].text = string.Format ("{0:#,###,###0}", (int)iPrice);
						m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_normal";
						m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
						m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = true;
						m_BuyIconImage[1].SetActive(true);
					}
					else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv == 35)
					{
						m_ChLevelGold[1].text = string.Empty;
						m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_lock";
						m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
						m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = false;
						m_BuyIconImage[1].SetActive(false);
					}
					else
					{
						m_ChLevelGold[1].text = TableManager.instance.GetString(33);
						m_BuyIconImage[1].SetActive(false);
					}
					
					m_ChLevel[1].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv.ToString();
					
					if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv < 35)
					{
						float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv+1].m_iCost;
						if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
						{
							GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
							iPrice = iPrice - (iPrice*(GData.m_iHandEnchantCD/100.0f));
						}

						m_ChLevelGold[0].text = string.Format ("{0:#,###,###0}", (int)iPrice);
						m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_normal";
						m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
						m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = true;
						m_BuyIconImage[0].SetActive(true);
					}
					else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv == 35)
					{
						m_ChLevelGold[0].text = string.Empty;
						m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_lock";
						m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
						m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = false;
						m_BuyIconImage[0].SetActive(false);
					}
					else
					{
						m_ChLevelGold[0].text = TableManager.instance.GetString(33);
						m_BuyIconImage[0].SetActive(false);
					}

					m_ChLevel[0].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv.ToString();
				}

			}
			else {
				
				// When arriving from the stage list, swaps it for a fixed stage caption showing
				// the mode and stage number.
				if(true == m_StageList.activeSelf) {
					m_StageList.SetActive(false);
					m_ModeText.gameObject.SetActive(false);
					m_StageText.SetActive(true);

					if(MyInfoMgr.instance.IsAiMode()==true) {
						m_ModeTextImage.spriteName = "game_string_survival_m";
						m_ModeTextImage.MakePixelPerfect();
						// The shown stage is StageLevel+1, drawn as one or two digit sprites. For
						// example, StageLevel 11 shows 12: the tens sprite "_1" in index 0 and the
						// ones sprite "_2" in index 1.
						if(MyInfoMgr.instance.StageLevel+1 >= 10)
						{
							m_CountTextImage[1].gameObject.SetActive(true);
							m_CountTextImage[0].spriteName = "num_gamemode_stage_" +((MyInfoMgr.instance.StageLevel+1)/10).ToString();
							m_CountTextImage[1].spriteName = "num_gamemode_stage_" +((MyInfoMgr.instance.StageLevel+1)%10).ToString();
							m_CountTextImage[1].MakePixelPerfect();
						}
						else
						{
							m_CountTextImage[0].spriteName = "num_gamemode_stage_" +(MyInfoMgr.instance.StageLevel+1).ToString();
							m_CountTextImage[1].gameObject.SetActive(false);
						}
						m_CountTextImage[0].MakePixelPerfect();

					}
					else if(MyInfoMgr.instance.IsTimeAtkMode()==true){
						m_ModeTextImage.spriteName = "game_string_timeattack_m";
						m_ModeTextImage.MakePixelPerfect();
						if(MyInfoMgr.instance.StageLevel+1 >= 10)
						{
							m_CountTextImage[1].gameObject.SetActive(true);
							m_CountTextImage[0].spriteName = "num_gamemode_stage_" +((MyInfoMgr.instance.StageLevel+1)/10).ToString();
							m_CountTextImage[1].spriteName = "num_gamemode_stage_" +((MyInfoMgr.instance.StageLevel+1)%10).ToString();
							m_CountTextImage[1].MakePixelPerfect();
						}
						else
						{
							m_CountTextImage[0].spriteName = "num_gamemode_stage_" +(MyInfoMgr.instance.StageLevel+1).ToString();
							m_CountTextImage[1].gameObject.SetActive(false);
						}
						m_CountTextImage[0].MakePixelPerfect();						
					}
				}	

				m_ChInfo[0].gameObject.SetActive(false);
				m_ChInfo[1].gameObject.SetActive(false);
				m_DressPanel.SetActive(true);
				m_ShopListPanel.SetActive(true);
				m_DressCheckBox.SetState(true);
				m_ChLevelUpBtn.SetActive(true);
				
				// Non-PvP costume stage gets the same reinforcement price display as the other
				// branches.
				if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv < 35)
				{
					float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+1].m_iCost;
					if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
					{
						GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
						iPrice = iPrice - (iPrice*(GData.m_iFootEnchantCD/100.0f));
					}					
					
					m_ChLevelGold[1].text = string.Format ("{0:#,###,###0}", (int)iPrice);
					m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_normal";
					m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
					m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = true;
					m_BuyIconImage[1].SetActive(true);
				}
				else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv == 35)
				{
					m_ChLevelGold[1].text = string.Empty;
					m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_lock";
					m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
					m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = false;
					m_BuyIconImage[1].SetActive(false);
				}
				else
				{
					m_ChLevelGold[1].text = TableManager.instance.GetString(33);
					m_BuyIconImage[1].SetActive(false);
				}
				
				m_ChLevel[1].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv.ToString();
				
				if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv < 35)
				{
					float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv+1].m_iCost;
					if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
					{
						GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
						iPrice = iPrice - (iPrice*(GData.m_iHandEnchantCD/100.0f));
					}				

					m_ChLevelGold[0].text = string.Format ("{0:#,###,###0}", (int)iPrice);
					m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_normal";
					m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
					m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = true;
					m_BuyIconImage[0].SetActive(true);
				}
				else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv == 35)
				{
					m_ChLevelGold[0].text = string.Empty;
					m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_lock";
					m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
					m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = false;
					m_BuyIconImage[0].SetActive(false);
				}
				else
				{
					m_ChLevelGold[0].text = TableManager.instance.GetString(33);
					m_BuyIconImage[0].SetActive(false);
				}

				m_ChLevel[0].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv.ToString();
			}
			// In practice mode the enemy is chosen next, so the NPC select button replaces the
			// costume confirm button.
			if ( MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE ) {
				m_NpcSelectBtn.SetActive(true);
				m_SelectBtn.SetActive(false);
				m_StageText.SetActive(false);
			}
			else {
				m_SelectBtn.GetComponent<UIImageButton>().normalSprite = "btn_costumeselect_normal";
				m_SelectBtn.GetComponent<UIImageButton>().pressedSprite = "btn_costumeselect_down";
				m_SelectBtn.GetComponent<UIImageButton>().hoverSprite = "btn_costumeselect_down";
				m_SelectBtn.GetComponent<UIImageButton>().target.spriteName = "btn_costumeselect_normal";
				m_SelectBtn.GetComponent<UIImageButton>().target.MakePixelPerfect();
			}
		}
		else {
			m_SelectBtn.GetComponent<UIButtonMessage>().m_SoundName = "SoundUI_CharacterConfirm";

			m_ChInfo[0].gameObject.SetActive(true);

			// The enemy info box only shows once an enemy model exists.
			if(null != m_EnemyCharObj)
				m_ChInfo[1].gameObject.SetActive(true);

			m_SelectPanel[0].SetActive(true);
			m_SelectPanel[1].SetActive(true);
			m_DressPanel.SetActive(false);
			m_VsDressPanel.SetActive(false);
			m_ShopListPanel.SetActive(false);
			m_VsDressListPanel.SetActive(false);

			// The select button appears only after a character button has been clicked.
			if(null != m_ChrSelectBtn) {
				m_SelectBtn.SetActive(true);
			}
			else {
				m_SelectBtn.SetActive(false);
			}

			if ( MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE ) {
				m_NpcSelectBtn.SetActive(false);
				m_SelectBtn.SetActive(true);
				m_StageText.SetActive(false);
			}
			else {
				// AI and time-attack modes show the stage list and mode caption instead of an
				// enemy preview.
				if(MyInfoMgr.instance.IsAiMode()) {
					m_StageText.SetActive(false);
					m_StageList.SetActive(true);
					m_ModeText.gameObject.SetActive(true);
					m_ModeText.spriteName = "game_string_survival_m";
					m_ModeText.MakePixelPerfect();
					m_EnemyCharImage.gameObject.SetActive(false);
				}
				else if(MyInfoMgr.instance.IsTimeAtkMode()) {
					m_StageText.SetActive(false);
					m_StageList.SetActive(true);
					m_ModeText.gameObject.SetActive(true);
					m_ModeText.spriteName = "game_string_timeattack_m";
					m_ModeText.MakePixelPerfect();
					m_EnemyCharImage.gameObject.SetActive(false);
				}
				else
				{
					m_StageText.SetActive(false);
				}
				

				m_SelectBtn.GetComponent<UIImageButton>().normalSprite = "btn_charselect_normal";
				m_SelectBtn.GetComponent<UIImageButton>().pressedSprite = "btn_charselect_down";
				m_SelectBtn.GetComponent<UIImageButton>().hoverSprite = "btn_charselect_down";
				m_SelectBtn.GetComponent<UIImageButton>().target.spriteName = "btn_charselect_normal";
				m_SelectBtn.GetComponent<UIImageButton>().target.MakePixelPerfect();
			}
			m_ChLevelUpBtn.SetActive(false);
		}

		// Ping display only in PvP.
		if ( MyInfoMgr.instance.IsPvPMode() )
		{
			ActivePing(true);
		}
	}
	
	/// <summary>
	/// Rebuilds the player's preview model for the given character: it destroys the old model,
	/// instantiates the lobby prefab (the "LLobby_Ch" variant when the "LowType" pref is 1),
	/// textures it with the equipped costume or the character's default, attaches any chest item,
	/// and in PvP reports the pick to the server.
	/// </summary>
	IEnumerator ChrLoad(short iIndex)
	{
		// Waits one frame, so the rebuild runs after the caller has finished.
		yield return null;
		if(null != m_MyCharObj)
		{
			DestroyObject(m_MyCharObj);
			m_MyCharObj = null;
			m_MyAccObj = null;
		}

		DeleteMyChSubDress();
		string strMyModel = string.Empty;
		if(PlayerPrefs.GetInt("LowType") == 1)
		{
			strMyModel = TableManager.instance.GetLChRoomString(MyInfoMgr.instance.CurrCharacter);
			m_MyCharObj = Instantiate(TableManager.instance.AssetBundleList["Lobby"].Load("LLobby_Ch" + iIndex.ToString()), m_CharPos.position, m_CharPos.rotation) as GameObject;
		}
		else
		{
			strMyModel = TableManager.instance.GetChRoomString(MyInfoMgr.instance.CurrCharacter);
			m_MyCharObj = Instantiate(TableManager.instance.AssetBundleList["Lobby"].Load("Lobby_Ch" + iIndex.ToString()), m_CharPos.position, m_CharPos.rotation) as GameObject;
		}

		// Setting transform.parent keeps the world transform and so changes localScale; saving and
		// restoring it keeps the prefab's own scale under m_CharPos.
		Vector3 vScale = m_MyCharObj.transform.localScale;
		m_MyCharObj.transform.parent = m_CharPos;
		m_MyCharObj.transform.localScale = vScale;
		m_MyCharRenderer = m_MyCharObj.transform.FindChild(strMyModel).gameObject.GetComponentInChildren<Renderer>() as Renderer;

		if(null != m_MyAccObj)
		{
			m_MyAccObj.SetActive(false);
		}

		// An equipped costume found in the dress table sets the texture. With no costume equipped,
		// the dress table entry keyed by the character index serves as the default. An equipped
		// key missing from the table leaves the prefab's texture.
		if(MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) && MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey > 0)
		{
			if(true == TableManager.instance.m_DressTable.m_DressTable.ContainsKey((int)MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey))
			{
				var Info = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey];
				m_MyCharRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;

				// Only character 18 has a toggleable accessory; it is shown and textured only when
				// the costume's m_bAccOnOff is set.
				if(MyInfoMgr.instance.CurrCharacter == 18)
				{
					var Acc = m_MyCharObj.transform.FindChild(Info.m_strAcc);
					if(null != Acc)
					{
						m_MyAccObj = Acc.gameObject as GameObject;
						if(true == Info.m_bAccOnOff)
						{			
							m_MyAccObj.SetActive(true);
							m_MyAccRenderer = m_MyAccObj.GetComponentInChildren<Renderer>() as Renderer;
							m_MyAccRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
						}
					}
				}
			}
		}
		else if(true == TableManager.instance.m_DressTable.m_DressTable.ContainsKey((int)MyInfoMgr.instance.CurrCharacter))
		{
			var Info = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.CurrCharacter];
			m_MyCharRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;

			if(MyInfoMgr.instance.CurrCharacter == 18)
			{
				var Acc = m_MyCharObj.transform.FindChild(Info.m_strAcc);
				if(null != Acc)
				{
					m_MyAccObj = Acc.gameObject as GameObject;
					if(true == Info.m_bAccOnOff)
					{			
						m_MyAccObj.SetActive(true);
						m_MyAccRenderer = m_MyAccObj.GetComponentInChildren<Renderer>() as Renderer;
						m_MyAccRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
					}
				}
			}
		}

		
		// The second equipped item is a chest attachment. It goes under the first transform named
		// "Dummy_Chest", with scale, position and rotation taken from the sub-dress scale table; a
		// failed load or instantiate leaves it absent.
		if(MyInfoMgr.instance.CharList.ContainsKey(iIndex) && MyInfoMgr.instance.CharList[iIndex].m_EquipItemRecKey2 > 0)
		{
			var TableInfo = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.CharList[iIndex].m_EquipItemRecKey2];
			foreach(var InfoPos in m_MyCharObj.GetComponentsInChildren<Transform>())
			{
				if(InfoPos.name == "Dummy_Chest")
				{
					Object objMap = TableManager.instance.AssetBundleList["ChSub"].Load(TableInfo.m_strPath);
					if(null == objMap)
						break;

					m_MyChSubDress = Instantiate(objMap) as GameObject;
					if(null == m_MyChSubDress)
						break;  

					m_MyChSubDress.transform.parent = InfoPos as Transform;
					m_MyChSubDress.transform.localScale = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vScale;
					m_MyChSubDress.transform.localPosition = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vPos;
					m_MyChSubDress.transform.localRotation = Quaternion.Euler(TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vRotate);

					break;
				}
			}
		}

		// Keeps the opponent informed of the character and both equipped items in PvP.
		if ( MyInfoMgr.instance.IsPvPMode() )
			SendPacket.instance.ReportUserMatchPickChar(MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);


	}
	
	/// <summary>
	/// Destroys the player's chest attachment if one exists and clears the reference; calling it
	/// with none present does nothing.
	/// </summary>
	public void DeleteMyChSubDress()
	{
		if(m_MyChSubDress == null)
			return;

		DestroyObject(m_MyChSubDress);
		m_MyChSubDress = null;
	}	

	/// <summary>
	/// Handler for a character button: makes its character current, shows that character's level,
	/// name, country, age and description, and rebuilds the preview model. The first click also
	/// swaps the placeholder image for the select button.
	/// </summary>
	public void  SetChrSelect(GameObject BtnObj)
	{
		if(m_SelectBtn.activeSelf == false)
		{
			m_MyChImage.SetActive(false);
			m_SelectBtn.SetActive(true);
		}

		m_ChrSelectBtn = BtnObj;
		MyInfoMgr.instance.CurrCharacter = (short)m_ChrSelectBtn.GetComponent<ChSelectUI>().m_ChIndex;

		float iLevel = 0;
		// In practice mode a character the player does not own shows level 1; otherwise the
		// rounded-up average of the two reinforcement levels is used.
		if(MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE && false == MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter))
		{
			iLevel = 1;
		}
		else
		{
			iLevel = Mathf.CeilToInt((MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv)/(float)2);
		}


		m_ChAllLevelBg[0].spriteName = GetLevelImg(Mathf.CeilToInt(iLevel));
		m_ChAllLevelBg[0].MakePixelPerfect();
		m_ChAllLevelBg[0].gameObject.SetActive(true);
		m_ChAllLevel[0].text = (Mathf.CeilToInt(iLevel)).ToString();

		m_ChName[0].gameObject.SetActive(true);
		m_ChName[0].spriteName = "ff_main_fight_text_character_Ch_" + MyInfoMgr.instance.CurrCharacter.ToString();
		m_ChName[0].MakePixelPerfect();

		m_Country[0].spriteName = "char_contury_icon_" + MyInfoMgr.instance.CurrCharacter.ToString();
		m_Age[0].text = TableManager.instance.m_CharacterTable.m_CharacterTable[MyInfoMgr.instance.CurrCharacter].m_strAge;
		m_Contens[0].text = TableManager.instance.m_CharacterTable.m_CharacterTable[MyInfoMgr.instance.CurrCharacter].m_strContents;

		StartCoroutine(ChrLoad(MyInfoMgr.instance.CurrCharacter));
	}
	
	/// <summary>
	/// Fills the enemy column for character shIndex and loads its model. Passing the index that is
	/// already loaded reuses the model and only retextures it, while a new index rebuilds it.
	/// bSubDressUpdate decides whether the chest attachment is rebuilt.
	/// </summary>
	public void SetEnemyChrSelect(short shIndex, bool bSubDressUpdate = false)
	{
		m_ChName[1].gameObject.SetActive(true);
		m_ChName[1].spriteName = "ff_main_fight_text_character_Ch_" + shIndex.ToString();
		m_ChName[1].MakePixelPerfect();

		if(!m_ChInfo[1].activeSelf)
			m_ChInfo[1].SetActive(true);

		m_Country[1].spriteName = "char_contury_icon_" + shIndex.ToString();
		m_Age[1].text = TableManager.instance.m_CharacterTable.m_CharacterTable[shIndex].m_strAge;
		m_Contens[1].text = TableManager.instance.m_CharacterTable.m_CharacterTable[shIndex].m_strContents;

		// In friend matches the enemy badge uses half the AI level rounded up. For example,
		// AILevel 15 gives 7.5, then 8, which is the icon01_01 badge.
		if(MyInfoMgr.instance.IsFriendMatchMode())
		{
			float fLevel = MyInfoMgr.instance.EnemychInfo.m_AILevel/(float)2;
			m_ChAllLevelBg[1].spriteName = GetLevelImg(Mathf.CeilToInt(fLevel));
			m_ChAllLevelBg[1].MakePixelPerfect();
			m_ChAllLevelBg[1].gameObject.SetActive(true);				
		}

		if(m_shIndex == shIndex)
		{
			StartCoroutine(EnemyChrLoad(m_shIndex.ToString(), false, bSubDressUpdate));
		}
		else
		{
			m_shIndex = shIndex;
			StartCoroutine(EnemyChrLoad(m_shIndex.ToString(), true, bSubDressUpdate));
		}
	}

	/// <summary>
	/// Maps an overall level to a badge sprite: 1 to 7, 8 to 13, 14 to 19, 20 to 25, 26 to 30, and
	/// above 30. For example, 25 gives icon02_02 and 26 gives icon02_01. Zero or negative levels
	/// fall through to the 1 to 7 sprite.
	/// </summary>
	public string GetLevelImg(int iLevel)
	{
		if(iLevel >= 1 && iLevel < 8)
		{
			return "lobby_level_icon01_02";
		}		
		else if(iLevel >= 8 && iLevel < 14)
		{
			return "lobby_level_icon01_01";						
		}		
		else if(iLevel >= 14 && iLevel < 20)
		{
			return "lobby_level_icon01_03";						
		}		
		else if(iLevel >= 20 && iLevel <= 25)
		{
			return "lobby_level_icon02_02";						
		}		
		else if(iLevel > 25 && iLevel <= 30)
		{
			return "lobby_level_icon02_01";						
		}				
		else if(iLevel > 30)
		{
			return "lobby_level_icon02_03";						
		}

		return "lobby_level_icon01_02";
	}

	/// <summary>
	/// Loads or retextures the enemy preview one frame later. bChange destroys and re-instantiates
	/// the model, and bChangeSubDress rebuilds the chest attachment; when bChange is false the
	/// existing model only gets its costume texture again.
	/// </summary>
	IEnumerator EnemyChrLoad(string strIndex, bool bChange, bool bChangeSubDress)
	{
		yield return null;
		
		m_EnemyCharImage.gameObject.SetActive(false);

		if(bChange)
		{
			if (null != m_EnemyCharObj)
			{
				DestroyObject(m_EnemyCharObj);
				m_EnemyCharObj = null;
				m_EnemyAccObj = null;
			}

			string strEnemyModel = string.Empty;
			if(PlayerPrefs.GetInt("LowType") == 1)
			{
				strEnemyModel = TableManager.instance.GetLChRoomString(MyInfoMgr.instance.EnemychInfo.m_CharRecKey);
				m_EnemyCharObj = Instantiate(TableManager.instance.AssetBundleList["Lobby"].Load("LLobby_Ch" + strIndex), m_EnemyPos.position, m_EnemyPos.rotation) as GameObject;
			}
			else
			{
				strEnemyModel = TableManager.instance.GetChRoomString(MyInfoMgr.instance.EnemychInfo.m_CharRecKey);
				m_EnemyCharObj = Instantiate(TableManager.instance.AssetBundleList["Lobby"].Load("Lobby_Ch" + strIndex), m_EnemyPos.position, m_EnemyPos.rotation) as GameObject;
			}
			
			// Keeps the prefab's scale under m_EnemyPos, for the same reason as in ChrLoad.
			Vector3 vScale = m_EnemyCharObj.transform.localScale;
			m_EnemyCharObj.transform.parent = m_EnemyPos;
			m_EnemyCharObj.transform.localScale = vScale;
			m_EnemyCharRenderer = m_EnemyCharObj.transform.FindChild(strEnemyModel).gameObject.GetComponentInChildren<Renderer>() as Renderer;
		}

		if(null != m_EnemyAccObj)
		{
			m_EnemyAccObj.SetActive(false);
		}

		// When the enemy uses the player's character and the same costume (or the player does not
		// own that character), the costume's m_iChangeDress alternate is applied so the two
		// previews differ. Otherwise the enemy's own costume is used, but for a different
		// character only when its key is positive.
		if(MyInfoMgr.instance.EnemychInfo.m_CharRecKey == MyInfoMgr.instance.CurrCharacter)
		{
			if(!MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) || MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey == MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey)
			{
				if(TableManager.instance.m_DressTable.m_DressTable.ContainsKey((int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey))
				{
					if(TableManager.instance.m_DressTable.m_DressTable.ContainsKey(TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey].m_iChangeDress))
					{
						var Info = (DressTable)TableManager.instance.m_DressTable.m_DressTable[TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey].m_iChangeDress];
						m_EnemyCharRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
						if(MyInfoMgr.instance.EnemychInfo.m_CharRecKey == 18)
						{
							var Acc = m_EnemyCharObj.transform.FindChild(Info.m_strAcc);
							if(null != Acc)
							{
								m_EnemyAccObj = Acc.gameObject as GameObject;
								if(true == Info.m_bAccOnOff)
								{
									m_EnemyAccObj.SetActive(true);
									m_EnemyAccRenderer = m_EnemyAccObj.GetComponentInChildren<Renderer>() as Renderer;
									m_EnemyAccRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
								}
							}
						}
					}
				}
			}
			else if(TableManager.instance.m_DressTable.m_DressTable.ContainsKey((int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey))
			{
				var Info = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey];
				m_EnemyCharRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
				if(MyInfoMgr.instance.EnemychInfo.m_CharRecKey == 18)
				{
					var Acc = m_EnemyCharObj.transform.FindChild(Info.m_strAcc);
					if(null != Acc)
					{
						m_EnemyAccObj = Acc.gameObject as GameObject;
						if(true == Info.m_bAccOnOff)
						{
							m_EnemyAccObj.SetActive(true);
							m_EnemyAccRenderer = m_EnemyAccObj.GetComponentInChildren<Renderer>() as Renderer;
							m_EnemyAccRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
						}
					}
				}
			}
		}
		else if(MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey > 0)
		{
			if(TableManager.instance.m_DressTable.m_DressTable.ContainsKey((int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey))
			{
				var Info = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey];
				m_EnemyCharRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
				if(MyInfoMgr.instance.EnemychInfo.m_CharRecKey == 18)
				{
					var Acc = m_EnemyCharObj.transform.FindChild(Info.m_strAcc);
					if(null != Acc)
					{
						m_EnemyAccObj = Acc.gameObject as GameObject;
						if(true == Info.m_bAccOnOff)
						{
							m_EnemyAccObj.SetActive(true);
							m_EnemyAccRenderer = m_EnemyAccObj.GetComponentInChildren<Renderer>() as Renderer;
							m_EnemyAccRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
						}
					}
				}
			}
		}

		// 추가 상의.
		if(bChangeSubDress)
		{
			if(null != m_EnemyChSubDress)
			{
				DestroyObject(m_EnemyChSubDress);
				m_EnemyChSubDress = null;
			}
			
			// Rebuilds the enemy's chest item under "Dummy_Chest", the same way ChrLoad does; the
			// old one is destroyed first even if none is equipped now.
			if(MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey2 > 0)
			{
				var TableInfo = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey2];
				foreach(var InfoPos in m_EnemyCharObj.GetComponentsInChildren<Transform>())
				{
					if(InfoPos.name == "Dummy_Chest")
					{
						Object objMap = TableManager.instance.AssetBundleList["ChSub"].Load(TableInfo.m_strPath);
						if(null == objMap)
							break;
						
						m_EnemyChSubDress = Instantiate(objMap) as GameObject;
						if(null == m_EnemyChSubDress)
							break;  
						
						m_EnemyChSubDress.transform.parent = InfoPos as Transform;
						m_EnemyChSubDress.transform.localScale = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vScale;
						m_EnemyChSubDress.transform.localPosition = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vPos;
						m_EnemyChSubDress.transform.localRotation = Quaternion.Euler(TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[TableInfo.m_iSubDressScale].vRotate);
						break;
					}
				}
			}
		}

		
	}
	
	/// <summary>
	/// One tick of the PvP countdown; it restarts itself by name each second until the selection is
	/// sent. At 10 or more both digits show (15 gives ones "_5" and tens "_1"). From 9 to 0 the
	/// tens sprite hides and the ones sprite moves to x 0. Negative values leave the display
	/// unchanged.
	/// </summary>
	IEnumerator TimeCont()
	{
		if(m_iTime >= 10)
		{
			m_SelectTime[0].spriteName = "ff_main_fight_text_select_count_" + (m_iTime%10).ToString();
			m_SelectTime[1].spriteName = "ff_main_fight_text_select_count_" + (m_iTime/10).ToString();
			m_SelectTime[0].MakePixelPerfect();
			m_SelectTime[1].MakePixelPerfect();
		}
		else if(m_iTime > -1)
		{
			m_SelectTime[0].transform.localPosition = new Vector3(0,m_SelectTime[0].transform.localPosition.y,m_SelectTime[0].transform.localPosition.z);
			m_SelectTime[1].gameObject.SetActive(false);
			m_SelectTime[0].spriteName = "ff_main_fight_text_select_count_" + m_iTime.ToString();
			m_SelectTime[0].MakePixelPerfect();
		}
		yield return new WaitForSeconds(1.0f);
		
		// After the count passes zero the selection is submitted automatically.
		m_iTime--;
		if(m_iTime < 0)
		{
			// With no character chosen, one owned character is picked at random by walking the
			// dictionary to a random position; Random.Range with ints excludes Count, so the
			// position is always valid.
			if(MyInfoMgr.instance.CurrCharacter == 0)
			{
				int iCount = UnityEngine.Random.Range(0, MyInfoMgr.instance.CharList.Count);
				int iCount2 = 0;

				foreach(var Data in MyInfoMgr.instance.CharList)
				{
					if(iCount == iCount2)
					{
						MyInfoMgr.instance.CurrCharacter =  Data.Key;
						break;
					}
					iCount2++;
				}
			}

			// A successful request locks the room; a failed one restarts the tick, so the submit
			// is retried every second while m_iTime keeps falling.
			if(SendPacket.instance.RequestUserMatchSelectChar(MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2)==true)
			{
				m_bLoading = true;
				m_CoinShop.gameObject.SetActive(false);
				m_SelectBtn.SetActive(false);
				m_ItemShop.SetActive(false);				
				m_ChLevelUpBtn.SetActive(false);
				m_Time.SetActive(false);
			}
			else
			{
				StartCoroutine("TimeCont");
			}
		}
		else {
			StartCoroutine("TimeCont");
		}
	}
	
	/// <summary>
	/// Main confirm button. It returns when no character is current or a request is already
	/// pending. In each mode the first press moves from character selection to the costume stage,
	/// and the next press sends that mode's match request.
	/// </summary>
	public void GameStart()
	{
		if ( MyInfoMgr.instance.CurrCharacter <= 0 || m_bLoading == true)
			return;

		m_CoinShop.gameObject.SetActive(false);

		if ( MyInfoMgr.instance.IsPvPMode() ) {
			if( true == m_bSelect) {
				if(SendPacket.instance.RequestUserMatchSelectChar(MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2)==true)
				{
					m_bLoading = true;
					m_SelectBtn.SetActive(false);
					m_ChLevelUpBtn.SetActive(false);
					m_Time.SetActive(false);
					m_ItemShop.SetActive(false);
					
					ActivePing(false);
				}
			}
			else
			{
				m_bSelect = true;
				SetPanelType();
			}
		}
		else if( MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode() ) {
			if( true == m_bSelect)
			{		
				// AI and time-attack entry costs a heart; with none left, message 30 is shown and
				// nothing is sent.
				if(MyInfoMgr.instance.m_iHeartCount <= 0)
				{
					MessageBox.CallMessageBox(MessageBoxType.OK, 30, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);				
					return;				
				}

				if(SendPacket.instance.AiMatchSend()==true)
				{
					m_bLoading = true;
					
					if(MyInfoMgr.instance.DressItemList.ContainsKey((int)MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey))
					{
						// Defense is a tenth of the equipped costume's reinforcement level. For
						// example, level 3 gives 0.3. It is left unchanged if the costume is not
						// in DressItemList.
						MyInfoMgr.instance.Defense = MyInfoMgr.instance.DressItemList[(int)MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey].m_byReinforceLv * 0.1f;
					}					
					
					// Bit 5 of BuffSet gives 0.5 power buff, otherwise bit 6 gives 1.0, otherwise
					// 0; when both bits are set, bit 5 wins.
					if((MyInfoMgr.instance.BuffSet & (1u << 5)) > 0)
						MyInfoMgr.instance.PowerBuff = 0.5f;
					else if((MyInfoMgr.instance.BuffSet & (1u << 6)) > 0)
						MyInfoMgr.instance.PowerBuff = 1.0f;
					else
						MyInfoMgr.instance.PowerBuff = 0;
					
					MessageBox.CallLoading();
				}
			}
			else
			{
				m_bSelect = true;
				SetPanelType();
			}
		}
		else {
			// Remaining modes (practice): the second press needs an enemy model before requesting
			// the match. The first press needs a character button, switches the prompt to enemy
			// selection and replays that button's OnClick.
			if(true == m_bSelect)
			{
				if(null == m_EnemyCharObj)
					return;

				if(SendPacket.instance.RequestExMatch()==true)
				{
					m_NpcSelectBtn.SetActive(false);
					m_bLoading = true;
					MessageBox.CallLoading();
				}
			}
			else
			{
				if(null == m_ChrSelectBtn)
					return;
				m_bSelect = true;
				m_TextImage.spriteName = "ff_main_fight_text_character_select_enermy";
				m_TextImage.MakePixelPerfect();
				
				m_NpcSelectBtn.SetActive(true);
				m_SelectBtn.SetActive(false);
				
				m_ChrSelectBtn.GetComponent<ChSelectUI>().OnClick();				
			}
		}
	}

	/// <summary>
	/// Called after a costume purchase: refreshes the currency labels, shows the select button
	/// again in AI and time-attack modes, and refreshes every list entry if a costume is selected
	/// and visible.
	/// </summary>
	public void BuyDress()
	{
		SetCashPoint();
		if(MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
		{
			m_SelectBtn.SetActive(true);
		}

		if(null != m_DressObj && m_DressObj.activeInHierarchy == true)
		{
			foreach(var objData in m_ItmeUIList)
			{
				objData.GetComponent<DressItemUI>().ReSetInfo();
			}
		}
	}
	
	/// <summary>
	/// Back button, ignored while loading. A costume-shop visit returns to LobbyScene and practice
	/// mode goes to the lobby. Other modes step back from the costume stage to character selection,
	/// or from character selection to the lobby.
	/// </summary>
	public void GameBack()
	{
		if(m_bLoading == true)
			return;
		
		if(MyInfoMgr.instance.m_bDressType == true)
		{
			Application.LoadLevel("LobbyScene");
		}
		else if ( MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE ) {
			MyInfoMgr.instance.LobbyLoad();
		}
		else {
			if(true == m_bSelect) {
				m_bSelect = false;
				m_DressObj = null;
				SetPanelType();
			}
			else {
				MyInfoMgr.instance.LobbyLoad();
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the costume list for the current character and the given costume type. All old
	/// entries are destroyed and the selection cleared before any new ones are created.
	/// </summary>
	public void SetDressItemList(GameObject ListObj, int iDressType)
	{
		foreach(var obj in m_ItmeUIList)
		{
			UnityEngine.Object.Destroy(obj);
		}
		m_ItmeUIList.Clear();
		RoomMgr.instance.m_DressObj = null;
		ListObj.GetComponent<UIDraggablePanel>().ResetPosition();
		
		// Network play lists only owned costumes for the current character and type, most recently
		// equipped first.
		if( true == MyInfoMgr.instance.IsNetworkPlay()) {
			var Dataquery = 
				from Data in MyInfoMgr.instance.DressItemList
					where TableManager.instance.m_DressTable.m_DressTable[((int)Data.Value.m_RecKey)].m_CharRecID == MyInfoMgr.instance.CurrCharacter && TableManager.instance.m_DressTable.m_DressTable[((int)Data.Value.m_RecKey)].m_iDressType == iDressType
					orderby Data.Value.m_iRecentEquip descending
					select Data;

			foreach(var Data in Dataquery)
			{				
				var Temp = Instantiate(m_PvpDressItemObj) as GameObject;
				Temp.transform.parent = ListObj.GetComponentInChildren<UIGrid>().transform;
				Temp.transform.localScale = Vector3.one;
				Temp.transform.localPosition = Vector3.zero;
			
				Temp.GetComponent<UIDragPanelContents>().draggablePanel = ListObj.GetComponent<UIDraggablePanel>();
				Temp.GetComponent<DressItemUI>().SetCharItemUI(TableManager.instance.m_DressTable.m_DressTable[(int)Data.Value.m_RecKey]);
				
				m_ItmeUIList.Add(Temp);
			}
		}
		else {
			// Otherwise the whole dress table is scanned. A costume qualifies if it is on sale or
			// owned, and is shared (m_CharRecID 0) or made for the current character. In PvP it
			// must also be owned or be the default costume keyed by the character index.
			var QueryResult = 
				from DataSearch in TableManager.instance.m_DressTable.m_DressTable
					where iDressType == DataSearch.Value.m_iDressType && (DataSearch.Value.m_bState == true || (DataSearch.Value.m_bState == false && true == MyInfoMgr.instance.DressItemList.ContainsKey(DataSearch.Key))) 
						&& (DataSearch.Value.m_CharRecID == 0 || DataSearch.Value.m_CharRecID == MyInfoMgr.instance.CurrCharacter)
			&& (!MyInfoMgr.instance.IsPvPMode() || true == MyInfoMgr.instance.DressItemList.ContainsKey(DataSearch.Key) || MyInfoMgr.instance.CurrCharacter == DataSearch.Key)
					select DataSearch;
			
			foreach(KeyValuePair<int, DressTable> kvp in QueryResult) {
				var Temp = Instantiate(m_DressItemObj) as GameObject;
				Temp.transform.parent = ListObj.GetComponentInChildren<UIGrid>().transform;
				Temp.transform.localScale = Vector3.one;
				Temp.transform.localPosition = Vector3.zero;

				Temp.GetComponent<UIDragPanelContents>().draggablePanel = ListObj.GetComponent<UIDraggablePanel>();
				Temp.GetComponent<DressItemUI>().SetCharItemUI(kvp.Value);
				
				m_ItmeUIList.Add(Temp);
			}
		}
		// Layout is deferred to the next frame, after the new entries are parented.
		StartCoroutine(Reposition(ListObj));
	}
	
	/// <summary>
	/// Arranges the grid one frame after the entries were added, and allows dragging only when
	/// there are more than two entries.
	/// </summary>
	IEnumerator Reposition(GameObject ListObj)
	{			
		yield return null;
		ListObj.GetComponentInChildren<UIGrid>().Reposition();

		if(m_ItmeUIList.Count > 2)
		{
			ListObj.GetComponent<UIDraggablePanel>().enabled = true;
		}
		else
		{
			ListObj.GetComponent<UIDraggablePanel>().enabled = false;
		}
	}

	/// <summary>
	/// Refreshes the selected costume's special button and every list entry, for use after a
	/// reinforcement changes their display.
	/// </summary>
	public void ReLevelUp()
	{
		if(null != m_DressObj)
		{
			m_DressObj.GetComponent<DressItemUI>().SetSpecialBtn();
		}

		foreach(var objData in m_ItmeUIList)
		{
			objData.GetComponent<DressItemUI>().ReSetInfo();
		}
	}
	
	/// <summary>
	/// Previews the costume with key shIndex on the player's model: type 1 retextures the body (and
	/// character 18's accessory), and any other type replaces the chest attachment. It does nothing
	/// without a model, and only reports to the server in PvP.
	/// </summary>
	public void EquipItem(short shIndex)
	{		
		if(m_MyCharObj == null)
			return;
		
		if(MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) && shIndex > 0)
		{
			var Info = (DressTable)TableManager.instance.m_DressTable.m_DressTable[(int)shIndex];
			if(Info.m_iDressType == 1)
			{
				TableManager.instance.GetChMap(m_MyCharRenderer.material, Info.m_strPath);
				if(MyInfoMgr.instance.CurrCharacter == 18)
				{
					var Acc = m_MyCharObj.transform.FindChild(Info.m_strAcc);
					if(null != Acc)
					{
						m_MyAccObj = Acc.gameObject as GameObject;
						// The accessory is hidden first, so costumes without one clear the
						// previous costume's accessory.
						m_MyAccObj.SetActive(false);
						if(true == Info.m_bAccOnOff)
						{			
							m_MyAccObj.SetActive(true);
							m_MyAccRenderer = m_MyAccObj.GetComponentInChildren<Renderer>() as Renderer;
							m_MyAccRenderer.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(Info.m_strPath) as Texture2D;
						}
					}
				}
			}
			else
			{
				// The old chest item is removed before the new one is attached, so at most one
				// exists.
				DeleteMyChSubDress();
				foreach(var InfoPos in m_MyCharObj.GetComponentsInChildren<Transform>())
				{
					if(InfoPos.name == "Dummy_Chest")
					{
						UnityEngine.Object objMap = TableManager.instance.AssetBundleList["ChSub"].Load(Info.m_strPath);
						if(null == objMap)
							break;
						
						m_MyChSubDress = Instantiate(objMap) as GameObject;
						if(null == m_MyChSubDress)
							break;  
						
						m_MyChSubDress.transform.parent = InfoPos as Transform;
						m_MyChSubDress.transform.localScale = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[Info.m_iSubDressScale].vScale;
						m_MyChSubDress.transform.localPosition = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[Info.m_iSubDressScale].vPos;
						m_MyChSubDress.transform.localRotation = Quaternion.Euler(TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[Info.m_iSubDressScale].vRotate);
						break;
					}
				}
			}
		}

		if ( MyInfoMgr.instance.IsPvPMode() )
			SendPacket.instance.ReportUserMatchPickChar(MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);

	}
	public void DeleteSubDress()
	{
		if(m_SubDress == null)
			return;
		
		DestroyObject(m_SubDress);
		m_SubDress = null;
	}

	
	/// <summary>
	/// Upper (hand) level-up button: ignored while loading, and shows message 716 at level 35 or
	/// above. It works out the next level's price with the guild hand discount. If Point is too
	/// low, message 712 offers the gold shop; otherwise confirmation 705 with the shown price calls
	/// HandLevelUp.
	/// </summary>
	public void HandLevelUpBtn()
	{
		if(MyInfoMgr.instance.m_bLoading == true || m_bLoading == true)
			return;

		if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv >= 35)
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 716, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);				
			return;
		}
		
		float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv+1].m_iCost;
		if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
		{
			GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
			iPrice = iPrice - (iPrice*(GData.m_iHandEnchantCD/100.0f));
		}	
		
		if(MyInfoMgr.instance.Point < (int)iPrice)
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop", string.Empty, string.Empty, string.Empty, string.Empty);				
			NGUITools.PlaySound( Resources.Load("Sound/SoundUI_NoMoney") as AudioClip );					
		}
		else
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 705, gameObject, "HandLevelUp", string.Empty, m_ChLevelGold[0].text, string.Empty, "SoundUI_Buy");
		}
	}
	
	/// <summary>
	/// Sends the reinforce request; 0 selects the upper level, matching HandLevelUpBtn.
	/// </summary>
	public void HandLevelUp()
	{
		SendPacket.instance.RequestReinforceChar(MyInfoMgr.instance.CurrCharacter, 0);
	}	

	/// <summary>
	/// Lower (foot) level-up button, the same as HandLevelUpBtn but with the foot discount, the
	/// lower level and confirmation 706. It compares the price against Myinfo.m_Point.
	/// </summary>
	public void FootLevelUpBtn()
	{
		if(MyInfoMgr.instance.m_bLoading == true || m_bLoading == true)
			return;
		
		if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv >= 35)
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 716, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);				
			return;
		}
		
		float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+1].m_iCost;
		if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
		{
			GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
			iPrice = iPrice - (iPrice*(GData.m_iFootEnchantCD/100.0f));
		}
		
		if(MyInfoMgr.instance.Myinfo.m_Point < (int)iPrice)
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 712, gameObject, "ShowGoldShop", string.Empty, string.Empty, string.Empty, string.Empty);
			NGUITools.PlaySound( Resources.Load("Sound/SoundUI_NoMoney") as AudioClip );					
		}
		else
		{
			MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 706, gameObject, "FootLevelUp", string.Empty, m_ChLevelGold[1].text, string.Empty, "SoundUI_Buy");
		}
	}

	/// <summary>
	/// Sends the reinforce request; 1 selects the lower level.
	/// </summary>
	public void FootLevelUp()
	{
		SendPacket.instance.RequestReinforceChar(MyInfoMgr.instance.CurrCharacter, 1);
	}	
	/// <summary>
	/// Opens the shop on its cash view unless a request is pending.
	/// </summary>
	public void ShowCashShop()
	{
		if(m_bLoading == true)
			return;
		
		m_CoinShop.gameObject.SetActive(true);
		m_CoinShop.ShowCash();			
	}
	
	/// <summary>
	/// Opens the shop on its gold view unless a request is pending; also the OK target of message
	/// 712.
	/// </summary>
	public void ShowGoldShop()
	{
		if(m_bLoading == true)
			return;

		m_CoinShop.gameObject.SetActive(true);
		m_CoinShop.ShowGold();
	}
	
	/// <summary>
	/// Hides the shop unless MyInfoMgr reports a pending request.
	/// </summary>
	public void CloseShop()
	{
		if(MyInfoMgr.instance.m_bLoading == true)
			return;
		
		m_CoinShop.gameObject.SetActive(false);
	}

	/// <summary>
	/// Redraws both reinforcement price blocks and the overall level badge after a level change,
	/// using the same 35-level rules and guild discounts as SetPanelType.
	/// </summary>
	public void ReSetChLevelUp()
	{
		m_ChLevelUpBtn.SetActive(true);
		
		if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv < 35)
		{
			float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+1].m_iCost;
			if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
			{
				GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
				iPrice = iPrice - (iPrice*(GData.m_iFootEnchantCD/100.0f));
			}				
			
			m_ChLevelGold[1].text = string.Format ("{0:#,###,###0}", (int)iPrice);
			m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_normal";
			m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
			m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = true;
			m_BuyIconImage[1].SetActive(true);			
		}
		else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv == 35)
		{
			m_ChLevelGold[1].text = string.Empty;
			m_LevelUpBtn[1].GetComponent<UISprite>().spriteName = "btn_char_levelup02_lock";
			m_LevelUpBtn[1].GetComponent<UISprite>().MakePixelPerfect();
			m_LevelUpBtn[1].GetComponent<BoxCollider>().enabled = false;
			m_BuyIconImage[1].SetActive(false);	
		}
		else
		{
			m_ChLevelGold[1].text = TableManager.instance.GetString(33);
			m_BuyIconImage[1].SetActive(false);	
		}
		
		m_ChLevel[1].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv.ToString();
		
		if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv < 35)
		{
			float iPrice = TableManager.instance.m_CharExtraUpgradeTable.m_CharExtraUpgradeTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv+1].m_iCost;
			if(MyInfoMgr.instance.m_GuildInfo != null && 0 < MyInfoMgr.instance.GuildDBKey && MyInfoMgr.instance.IsGuildUser() == true && TableManager.instance.m_GuildTable.m_GuildTable.ContainsKey((int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel) == true)
			{
				GuildTable GData = (GuildTable)TableManager.instance.m_GuildTable.m_GuildTable[(int)MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel];
				iPrice = iPrice - (iPrice*(GData.m_iHandEnchantCD/100.0f));
			}				

			m_ChLevelGold[0].text = string.Format ("{0:#,###,###0}", (int)iPrice);
			m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_normal";
			m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
			m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = true;
			m_BuyIconImage[0].SetActive(true);
		}
		else if(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv == 35)
		{
			m_ChLevelGold[0].text = string.Empty;
			m_LevelUpBtn[0].GetComponent<UISprite>().spriteName = "btn_char_levelup_lock";
			m_LevelUpBtn[0].GetComponent<UISprite>().MakePixelPerfect();
			m_LevelUpBtn[0].GetComponent<BoxCollider>().enabled = false;
			m_BuyIconImage[0].SetActive(false);
		}
		else
		{
			m_ChLevelGold[0].text = TableManager.instance.GetString(33);
			m_BuyIconImage[0].SetActive(false);
		}
		
		m_ChLevel[0].text = "+" + MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv.ToString();

		int iLevel = Mathf.CeilToInt((MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv+MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv)/(float)2);
		m_ChAllLevel[0].text = iLevel.ToString();
		m_ChAllLevelBg[0].spriteName = GetLevelImg(Mathf.CeilToInt(iLevel));
		m_ChAllLevelBg[0].MakePixelPerfect();
		m_ChAllLevelBg[0].gameObject.SetActive(true);			

	}

	/// <summary>
	/// Writes medal, point and badge totals with thousands separators; skipped in the modes where
	/// Start destroyed the currency bar.
	/// </summary>
	void SetCashPoint()
	{	
		if(!MyInfoMgr.instance.IsAiMode() && !MyInfoMgr.instance.IsTimeAtkMode() && !MyInfoMgr.instance.m_bDressType)
		{
			return;
		}
		
		m_CashLabel.text = string.Format ("{0:#,###,###0}", MyInfoMgr.instance.Medal);
		m_PointLabel.text = string.Format ("{0:#,###,###0}", MyInfoMgr.instance.Point);
		m_BadgeLabel.text = string.Format ("{0:#,###,###0}", MyInfoMgr.instance.Badge);
	}
	
	/// <summary>
	/// Saves the current character to PlayerPrefs "ChIndex" so Awake can fall back to it later,
	/// stops the room music, and runs the versus intro.
	/// </summary>
	public void VsScenePlay()
	{
		PlayerPrefs.SetInt("ChIndex", (int)MyInfoMgr.instance.CurrCharacter);
		
		NGUITools.StopBgm();
		StartCoroutine("PlayVs");
	}
	
	/// <summary>
	/// Versus intro: the room fades out for one second, the scene switches and the enemy model is
	/// fully rebuilt, then the room fades back in. The enemy name voice and first VS image follow
	/// after 0.2 s, the second VS image 0.2 s later, then a fade-out, and MyInfoMgr.GameStart runs
	/// about 3.4 s after the start.
	/// </summary>
	IEnumerator PlayVs()
	{
		// Stops the player's animation before the fade; it is replayed from its default clip after
		// the scene switch.
		if(m_MyCharObj != null)
		{
			m_MyCharObj.animation.Stop();
		}
		m_SceneImage.Play(false);
		yield return new WaitForSeconds(1.0f);
		NGUITools.PlaySound(Vs_BGM);
		m_BgImage.material.mainTexture = Resources.Load("UI/ff_main_vs_mode_background_red") as Texture2D;
		m_RoomScene.SetActive(false);
		m_VsScene.SetActive(true);
		
		m_VsImage[0].gameObject.SetActive(false);
		m_VsImage[1].gameObject.SetActive(false);
		
		StartCoroutine(EnemyChrLoad(MyInfoMgr.instance.EnemychInfo.m_CharRecKey.ToString(), true, true));
		
		if(m_MyCharObj != null)
		{
			m_MyCharObj.animation.Stop();
			m_MyCharObj.animation.Play(m_MyCharObj.animation.clip.name);
		}
		
		m_SceneImage.Play(true);
		
		yield return new WaitForSeconds(0.2f);
			
		NGUITools.PlaySound( Resources.Load("Sound/ChName_" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey.ToString()) as AudioClip );	
		m_VsImage[0].gameObject.SetActive(true);			
		m_VsImage[0].Play(true);
		yield return new WaitForSeconds(0.2f);
		
		m_VsImage[1].gameObject.SetActive(true);			
		m_VsImage[1].Play(true);
		
		yield return new WaitForSeconds(1.0f);
				
		m_SceneImage.Play(false);
		
		yield return new WaitForSeconds(1.0f);
		
		MyInfoMgr.instance.GameStart();
		
	}

	/// <summary>
	/// Re-initialises the select button of the current character; only the first matching button is
	/// reset.
	/// </summary>
	public void ChReSet()
	{
		foreach(var obj in m_ChSelectUI)
		{
			if(MyInfoMgr.instance.CurrCharacter == obj.GetComponent<ChSelectUI>().m_ChIndex)
			{
				obj.GetComponent<ChSelectUI>().InitUI();
				break;
			}
		}
	}

	/// <summary>
	/// Stops the PvP countdown and plays the entry animation. The coin effect is skipped in PvP
	/// when no heart is taken and in practice mode.
	/// </summary>
	public void PlayHeartAni()
	{
		StopCoroutine("TimeCont");

		if((MyInfoMgr.instance.IsPvPMode() && !MyInfoMgr.instance.m_bHeartDelete) || MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
			StartCoroutine("HeartAni", false);
		else
			StartCoroutine("HeartAni", true);
	}
	
	/// <summary>
	/// Optionally spawns the coin effect on the select button, waits 1.5 s, then starts practice
	/// matches directly. In other modes it destroys any open message box and plays the versus
	/// intro.
	/// </summary>
	IEnumerator HeartAni(bool bState)
	{
		if(bState)
		{
			GameObject Temp = Instantiate(m_CoinFx) as GameObject;
			Temp.transform.parent = m_SelectBtn.transform.parent;
			Temp.transform.position = m_SelectBtn.transform.position;
			Temp.transform.localPosition += Vector3.back*5;
			Temp.transform.localScale = Vector3.one;
		}

		yield return new WaitForSeconds(1.5f);
		
		if(MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
		{
			MyInfoMgr.instance.m_MessageBox = null;
			MyInfoMgr.instance.GameStart();
		}
		else
		{
			if(MyInfoMgr.instance.m_MessageBox != null)
			{
				DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
				MyInfoMgr.instance.m_MessageBox = null;
			}
			
			VsScenePlay();
		}
	}

	public  void ShowRankingPanel()
	{
		m_RankingPanel.SetActive(true);
	}

	public void CloseRankingPanel()
	{
		m_RankingPanel.SetActive(false);
	}

	/// <summary>
	/// Toggles the badge shop open or closed.
	/// </summary>
	public void BadgeBtn()
	{
		m_BadgeShop.SetActive(!m_BadgeShop.activeSelf);
	}

	/// <summary>
	/// Asks for confirmation 737 naming the selected costume, with SendAddSpecial as the OK action;
	/// it expects m_DressObj to hold the selected entry.
	/// </summary>
	public void AddSpecialBtn()
	{
		if(MyInfoMgr.instance.m_bLoading == true)
			return;
		
		MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 737, gameObject, "SendAddSpecial", string.Empty, m_DressObj.GetComponent<DressItemUI>().m_Info.m_strName, string.Empty, string.Empty);				
	}

	/// <summary>
	/// Requests a socket for the selected costume's index on the current character.
	/// </summary>
	public void SendAddSpecial()
	{		
		SendPacket.instance.RequestDressSocket((short)m_DressObj.GetComponent<DressItemUI>().m_Info.m_iIndex, MyInfoMgr.instance.CurrCharacter);
	}
}
