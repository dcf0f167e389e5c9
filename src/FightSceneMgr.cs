/*
 * Runs one fight scene. Awake resets the round score and global flags, then calls Init, which
 * spawns or repositions both fighters, applies costume textures, frames the camera and starts
 * CameraCutScene. The cut scene builds the consumable item list and then either sends a ready
 * message (PvP) or shows the ready effect, whose CreateEffect branch leads through BattleStart to
 * GamePlay and the one-second TimeCount chain. Round endings arrive as CreateEffect tags and lead
 * to ReStart (GameEnd) or GameReStart, which reruns Init with m_bReStart set. Several coroutines
 * are started and stopped by string name, so those names must stay in step with the method names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using UnityEngine;

public class FightSceneMgr : MonoBehaviour
{
	public string strPlayer;

	public string strTarget;

	public GameObject Prefab_BuffEffect;

	public GameObject Prefab_ReadyEffect;

	public GameObject Prefab_KOEffect;

	public AudioClip KO_Sound;

	public GameObject Prefab_PerPectEffect;

	public AudioClip PerPect_Sound;

	public AudioClip Time_Sound;

	public AudioClip ScoreCount_Sound;

	public GameObject Prefab_WinEffect;

	public GameObject Prefab_LoseEffect;

	public GameObject Prefab_CutSceneEffect;

	public GameObject Prefab_BossSceneEffect;

	public GameObject Prefab_TimeOverEffect;

	public GameObject Prefab_ComboTitle;

	/// <summary>
	/// Set by CreateComboEffect once a combo reaches three hits; Update clears it and hides the
	/// combo title two seconds after the last combo update.
	/// </summary>
	private bool bComboShow;

	/// <summary>
	/// Armed only in AI and time-attack modes by CreateComboEffect; the ComboScore coroutine clears
	/// it, so each arming shows at most one score popup.
	/// </summary>
	private bool bComboScoreShow;

	public GameObject ObjPlayer;

	public GameObject ObjEnemy;

	public PlayerScript ScrPlayer;

	public PlayerScript ScrEnemy;

	/// <summary>
	/// Index 0 shows the tens digit of the combo count and index 1 the units digit.
	/// </summary>
	public GameObject[] Prefab_ComboNumber = new GameObject[2];

	/// <summary>
	/// Index 0 shows the units digit of the timer and index 1 the tens digit; Init destroys a third
	/// entry when one is assigned.
	/// </summary>
	public UISprite[] m_TimeImage = new UISprite[2];

	public BackGroundColor Background;

	/// <summary>
	/// Lower and upper bounds that LateUpdate clamps the camera's x position to.
	/// </summary>
	public float fMinX = -10f;

	public float fMaxX = 10f;

	public float fCameraSpeed = 4f;

	/// <summary>
	/// Camera z captured in Awake; LateUpdate and Init never place the camera closer than this, so
	/// it is the nearest zoom.
	/// </summary>
	private float fStartZPos;

	/// <summary>
	/// Camera height captured in Awake; LateUpdate adds jump lift on top of this baseline every
	/// frame.
	/// </summary>
	private float fStartYPos;

	public float m_fShakingSum = 0.1f;

	public Color BodyColor_Ememy;

	/// <summary>
	/// Spawn markers are looked up by name on the first Init only and reused on restarts and by the
	/// Reward screen.
	/// </summary>
	private Transform ObjSpawnMyPlyaer;

	private Transform ObjSpawnTarPlyaer;

	private bool m_bShaking;

	public UIDraggablePanel m_CommandList;

	public GameObject m_CommandPanel;

	public GameObject m_MenuPanel;

	public UITexture m_CommandImage;

	public UITexture m_CommandChImage;

	public GameObject m_ItemList;

	public GameObject m_HpItemListPanel;

	public GameObject m_SpItemListPanel;

	/// <summary>
	/// Battle HUD panels hidden together by the menu, command list and reward screen, and shown
	/// again by MenuClose and GameReStart.
	/// </summary>
	public GameObject[] m_GUIPanel = new GameObject[5];

	private int m_iItemTime;

	/// <summary>
	/// Item buttons instantiated by SetItemList; they are destroyed and the list cleared on every
	/// rebuild and in OnDisable.
	/// </summary>
	private List<GameObject> m_ItemUIList = new List<GameObject>();

	/// <summary>
	/// The three button flags are mutually exclusive: a press registers only while neither of the
	/// other two is held.
	/// </summary>
	public bool m_bAButton;

	public bool m_bBButton;

	public bool m_bSButton;

	/// <summary>
	/// False while the first Init spawns the fighters; set before Init is rerun so it takes the
	/// reposition branch instead, and cleared again by GamePlay.
	/// </summary>
	public bool m_bReStart;

	/// <summary>
	/// While true, LateUpdate leaves the camera alone and MenuShow refuses to open; GamePlay clears
	/// it when the fight begins.
	/// </summary>
	public bool m_bCameraCutScene = true;

	private GameObject m_EffectObj;

	/// <summary>
	/// Home positions of the two fighters, saved on the first Init and used to reset them on
	/// restarts and to frame the camera.
	/// </summary>
	private Vector3 m_PlayerPos;

	private Vector3 m_EmemyPos;

	/// <summary>
	/// Per-axis velocities that Mathf.SmoothDamp keeps between frames in LateUpdate.
	/// </summary>
	private Vector3 m_Velocity;

	/// <summary>
	/// m_bIn and m_bOut remember which zoom band the camera was last in, so the vertical lift keeps
	/// its mode until both fighters land.
	/// </summary>
	private bool m_bIn;

	private bool m_bOut;

	/// <summary>
	/// Friend-match round wins and losses; the first side to reach two ends the match.
	/// </summary>
	public byte m_Win;

	public byte m_Lose;

	public bool m_bVsWin;

	public bool m_bGiveUp;

	public bool m_bGiveWin;

	public TweenColor m_CutSceneColor;

	public Transform m_UICamera;

	public UICheckbox[] m_TabBtn = new UICheckbox[2];

	/// <summary>
	/// Set only in practice mode; enables the enemy HP refill in Update and makes CreateEffect skip
	/// every effect except ready and timeout.
	/// </summary>
	private bool m_HpReSet;

	/// <summary>
	/// Player HP recorded when GamePlay starts; a KO with this HP unchanged and no HP item used
	/// scores a perfect.
	/// </summary>
	private float m_fStartHp;

	public RoundScore m_AiRoundScore;

	public Reward m_Reward;

	public WorldReward m_WorldReward;

	public TournamentReward m_TournamentReward;

	public TweenAlpha[] m_TimeAlpha = new TweenAlpha[2];

	public UILabel[] m_WinCountText = new UILabel[2];

	public TweenPosition m_ComboScore;

	public UILabel m_MyNameText;

	public GameObject m_PongFx;

	public GameObject m_GameOver;

	public GameObject m_Tutorial;

	public GameObject m_RoundPassFx;

	public GameObject m_FullReward;

	public GameObject m_RewardTotal;

	/// <summary>
	/// Incremented once per perfect KO in CreateEffect.
	/// </summary>
	public int m_iPerPectCount;

	/// <summary>
	/// Set when the time item is used; GetTimeScore then adds its ten seconds back into the elapsed
	/// time.
	/// </summary>
	public bool m_bUseTimer;

	/// <summary>
	/// Guards round-end handling: once set, further ko, timeout, win or lose tags are ignored until
	/// Init clears it.
	/// </summary>
	public bool m_bGameEnd;

	/// <summary>
	/// Per-round score state: TimeCount is the seconds left, FinishScore the base value every other
	/// bonus is derived from.
	/// </summary>
	public MyInfoScore m_MyInfoScore = new MyInfoScore();

	public UISprite[] m_ComboCount = new UISprite[5];

	public GameObject m_HeartFx;

	public GameObject m_NextBtn;

	public Transform m_TimeItemPos;

	public GameObject m_TimeItem;

	/// <summary>
	/// Makes the low-time item offer in TimeCount happen at most once per round.
	/// </summary>
	public bool m_bShowItem;

	/// <summary>
	/// Damage taken this round; reset by Init and compared with max HP in GetHpScore.
	/// </summary>
	public float fRealTotalDam;

	public float tmAIAttackDelay;

	public UILabel m_StageText;

	public UILabel m_ModeText;

	public Transform m_LeftDamgeFont;

	public Transform m_RightDamgeFont;

	/// <summary>
	/// Time-attack seconds left at round start, the reference for elapsed time in GetTimeScore.
	/// </summary>
	private float m_fStartTime;

	/// <summary>
	/// Points and badges handed to SetReward by NetMatchReward.
	/// </summary>
	public int m_iMyPoint;

	public int m_iMyBagde;

	public int m_iRate;

	public int m_iAddScore;

	public int m_iTimeAddScore;

	public int m_iGuildPoint;

	public int m_iGuildExp;

	public int m_iGuildRate;

	public UILabel m_LeftAreaText;

	public UILabel m_RightAreaText;

	public GameObject m_FxPotion;

	public bool m_bUseItem;

	public UILabel m_BuffText;

	public GameObject m_BuffObj;

	public GameObject m_QuestObj;

	public UILabel m_QuestText;

	public UnityEngine.Object m_DelayHiFx;

	public bool m_bTournamentPlay;

	/// <summary>
	/// In network play GamePlay does nothing until BattleStart sets this after sending the start
	/// message.
	/// </summary>
	public bool m_bEnemyStart;

	public GameObject[] m_GuildUI = new GameObject[2];

	public UILabel[] m_GuildLevelText = new UILabel[2];

	public UILabel[] m_GuildName = new UILabel[2];

	private static FightSceneMgr s_Instance = null;

	/// <summary>
	/// Returns the cached manager, else searches the loaded scene, else creates a bare GameObject
	/// carrying the component; such a fresh instance has none of the inspector references set.
	/// </summary>
	public static FightSceneMgr instance
	{
		get
		{
			if (null == s_Instance)
			{
				s_Instance = UnityEngine.Object.FindObjectOfType(typeof(FightSceneMgr)) as FightSceneMgr;
			}
			if (null == s_Instance)
			{
				GameObject gameObject = new GameObject("FightSceneMgr");
				s_Instance = (gameObject.AddComponent(typeof(FightSceneMgr)) as FightSceneMgr);
			}
			return s_Instance;
		}
	}

	/// <summary>
	/// Time.time of the latest combo event; zero means no practice-mode HP refill is pending.
	/// </summary>
	private float tmLastComboUpdateTime;

	/// <summary>
	/// Clearing the static reference lets the next scene's lookup find its own manager instead of a
	/// destroyed one.
	/// </summary>
	private void OnDestroy()
	{
		s_Instance = null;
	}

	private void OnApplicationQuit()
	{
		s_Instance = null;
	}

	public void DoSomeThing()
	{
	}

	private void Awake()
	{
		// Score fields are reset before Init runs because SetFinishScore and the timer setup
		// inside Init overwrite only some of them.
		m_MyInfoScore.ComboScore = 0f;
		m_MyInfoScore.FinishScore = 0f;
		m_MyInfoScore.PerPectScore = 0f;
		m_MyInfoScore.TimeCount = 99f;
		SendPacket.instance.ReportRefresh(eSceneType.eSceneType_Game);
		MyInfoMgr.instance.m_bGamePlay = false;
		UnityEngine.Debug.Log("MyInfoMgr.instance.m_bLobbyShopPanel = true");
		MyInfoMgr.instance.m_bLobbyShopPanel = true;
		MyInfoMgr.instance.m_bLoading = false;
		MyInfoMgr.instance.BattleWin = false;
		// The background music clip is chosen by the background index, e.g. index 3 loads
		// "BGM/BGM_scene3".
		NGUITools.PlayBgm(UnityEngine.Resources.Load("BGM/BGM_scene" + MyInfoMgr.instance.m_BgIndex) as AudioClip);
		// The camera's starting z and y must be captured before Init moves the camera, since Init
		// caps z at fStartZPos.
		fStartZPos = base.transform.position.z;
		fStartYPos = base.transform.position.y;
		m_StageText.text = string.Empty;
		// Stage label for AI and time-attack modes; Init overwrites it with the fuller label
		// straight after.
		if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
		{
			m_StageText.text = TableManager.instance.GetString(41) + (MyInfoMgr.instance.StageLevel + 1);
		}
		else
		{
			m_StageText.text = string.Empty;
		}
		if (MyInfoMgr.instance.m_bTournamentMode)
		{
			m_bTournamentPlay = true;
		}
		Init();
	}

	private void Start()
	{
		// The tutorial appears only on a device where the "Tutorial" key was never saved and never
		// in tournaments; the game stays paused at time scale zero until CloseTutorial.
		if (!MyInfoMgr.instance.m_bTournamentMode && !PlayerPrefs.HasKey("Tutorial"))
		{
			Time.timeScale = 0f;
			m_Tutorial.SetActive(true);
			PlayerPrefs.SetString("Tutorial", "1");
		}
		Background = GameObject.Find("Background").GetComponent<BackGroundColor>();
		// Cleared here; TimeCount sets it again with a timestamp on the first tick of a PvP round.
		NetManager.instance.m_iHackTime = false;
	}

	/// <summary>
	/// Shared by the first load and every restart: it resets round flags, rebuilds the labels and
	/// timer, spawns or repositions the fighters, then frames the camera and starts CameraCutScene.
	/// </summary>
	public void Init()
	{
		QuestMgr.instance.ResetInfo();
		fRealTotalDam = 0f;
		tmAIAttackDelay = 0f;
		m_bGameEnd = false;
		m_bUseTimer = false;
		m_bShowItem = false;
		MyInfoMgr.instance.HpUseCount = 0;
		ResourcesMgr.instance.ResourcesFxDelete();
		// Stage label: a StageCount that is a multiple of five shows string 40, one below such a
		// multiple shows string 39, otherwise the sub-stage number StageCount - StageLevel*5; with
		// StageLevel 1, StageCount 7 shows 2, 9 shows string 39 and 10 shows string 40.
		if (MyInfoMgr.instance.IsAiMode())
		{
			if (MyInfoMgr.instance.StageCount % 5 == 0)
			{
				m_StageText.text = TableManager.instance.GetString(41) + (MyInfoMgr.instance.StageLevel + 1) + "     " + TableManager.instance.GetString(40);
			}
			else if ((MyInfoMgr.instance.StageCount + 1) % 5 == 0)
			{
				m_StageText.text = TableManager.instance.GetString(41) + (MyInfoMgr.instance.StageLevel + 1) + "     " + TableManager.instance.GetString(39);
			}
			else
			{
				m_StageText.text = TableManager.instance.GetString(41) + (MyInfoMgr.instance.StageLevel + 1) + "     " + TableManager.instance.GetString(2) + " " + (MyInfoMgr.instance.StageCount - MyInfoMgr.instance.StageLevel * 5);
			}
			// The "{0:#,###,###0}" format groups thousands, so 1234567 prints as 1,234,567 and 0
			// still prints 0; MyScoreList entry 1 holds the AI-mode scores and entry 2 the
			// time-attack scores.
			m_WinCountText[1].text = TableManager.instance.GetString(3) + " " + string.Format("{0:#,###,###0}", MyInfoMgr.instance.TotalScore);
			m_WinCountText[0].text = TableManager.instance.GetString(4) + " " + string.Format("{0:#,###,###0}", MyInfoMgr.instance.MyScoreList[1].m_ScoreList[MyInfoMgr.instance.StageLevel]);
		}
		else if (MyInfoMgr.instance.IsTimeAtkMode())
		{
			// Time attack has only the multiple-of-five special label.
			if (MyInfoMgr.instance.StageCount % 5 == 0)
			{
				m_StageText.text = TableManager.instance.GetString(41) + (MyInfoMgr.instance.StageLevel + 1) + "     " + TableManager.instance.GetString(39);
			}
			else
			{
				m_StageText.text = TableManager.instance.GetString(41) + (MyInfoMgr.instance.StageLevel + 1) + "     " + TableManager.instance.GetString(2) + " " + (MyInfoMgr.instance.StageCount - MyInfoMgr.instance.StageLevel * 5);
			}
			m_WinCountText[1].text = TableManager.instance.GetString(3) + " " + string.Format("{0:#,###,###0}", MyInfoMgr.instance.TotalScore);
			m_WinCountText[0].text = TableManager.instance.GetString(4) + " " + string.Format("{0:#,###,###0}", MyInfoMgr.instance.MyScoreList[2].m_ScoreList[MyInfoMgr.instance.StageLevel]);
		}
		else
		{
			// Outside AI and time attack the next button and both win-count labels are destroyed;
			// later code null-checks them.
			if (null != m_NextBtn)
			{
				UnityEngine.Object.DestroyObject(m_NextBtn);
			}
			for (byte b = 0; b < 2; b = (byte)(b + 1))
			{
				if (null != m_WinCountText[b])
				{
					UnityEngine.Object.DestroyObject(m_WinCountText[b].gameObject);
				}
			}
		}
		if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
		{
			SetFinishScore();
		}
		m_bCameraCutScene = true;
		// The timer starts at 60 in tournaments and 99 otherwise; time attack keeps the TimeCount
		// it carries over and records it as m_fStartTime.
		if (!MyInfoMgr.instance.IsTimeAtkMode())
		{
			if (MyInfoMgr.instance.m_bTournamentMode)
			{
				m_MyInfoScore.TimeCount = 60f;
			}
			else
			{
				m_MyInfoScore.TimeCount = 99f;
			}
		}
		else
		{
			m_fStartTime = m_MyInfoScore.TimeCount;
		}
		// Practice has no visible timer, so its digit sprites are removed.
		if (MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
		{
			UnityEngine.Object.DestroyObject(m_TimeImage[0].gameObject);
			UnityEngine.Object.DestroyObject(m_TimeImage[1].gameObject);
		}
		else
		{
			// Digits are split by integer arithmetic: 45 sets index 0 to "..._5" and index 1 to
			// "..._4".
			int iTime = (int)m_MyInfoScore.TimeCount;
			m_TimeImage[0].spriteName = "ff_fight_mode_text_num_" + iTime % 10;
			m_TimeImage[0].MakePixelPerfect();
			m_TimeImage[1].spriteName = "ff_fight_mode_text_num_" + iTime / 10;
			m_TimeImage[1].MakePixelPerfect();
			if (null != m_TimeImage[2])
			{
				UnityEngine.Object.DestroyObject(m_TimeImage[2].gameObject);
			}
		}
		// Character prefabs are named "Ch" plus the record key; the bundle entry must exist, and
		// when m_bLogin is set the prefab is loaded from Resources under "Character/" instead.
		strTarget = MyInfoMgr.instance.EnemychInfo.m_CharRecKey.ToString();
		GameObject enemyPrefab = TableManager.instance.AssetBundleList["Ch" + strTarget].mainAsset as GameObject;
		strPlayer = MyInfoMgr.instance.CurrCharacter.ToString();
		GameObject playerPrefab = TableManager.instance.AssetBundleList["Ch" + strPlayer].mainAsset as GameObject;
		// First setup: find spawn markers, create fighters, label areas; restarts take the else
		// branch and only reposition.
		if (!m_bReStart)
		{
			if (MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
			{
				m_HpReSet = true;
			}
			ObjSpawnMyPlyaer = GameObject.Find("SpawnPositionMy").transform;
			if (!ObjSpawnMyPlyaer)
			{
				UnityEngine.Debug.Log("SpawnPositionMy == NULL");
			}
			ObjSpawnTarPlyaer = GameObject.Find("SpawnPositionTarget").transform;
			if (!ObjSpawnTarPlyaer)
			{
				UnityEngine.Debug.Log("SpawnPositionTarget == NULL");
			}
			// In PvP the left side is whoever's ID equals m_LeftID; the local player takes
			// SpawnPositionMy when on the left, SpawnPositionTarget when on the right, and the
			// enemy the other marker. Area names come from the Area02 table only for region values
			// above zero.
			if (MyInfoMgr.instance.IsPvPMode())
			{
				if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
				{
					if (MyInfoMgr.instance.m_LadderInfo.m_iRegion > 0)
					{
						m_LeftAreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName;
					}
					else
					{
						m_LeftAreaText.text = string.Empty;
					}
					if (MyInfoMgr.instance.m_iEnermyArea > 0)
					{
						m_RightAreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_iEnermyArea].m_strAreaInfoName;
					}
					else
					{
						m_RightAreaText.text = string.Empty;
					}
					if ((bool)ObjSpawnTarPlyaer)
					{
						// The enemy spawns five units beyond its marker; its home position is
						// still the marker, and CameraCutScene walks it back after the entrance
						// animation.
						ObjEnemy = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(enemyPrefab, ObjSpawnTarPlyaer.position + Vector3.right * 5f, ObjSpawnTarPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strTarget) as GameObject, ObjSpawnTarPlyaer.position + Vector3.right * 5f, ObjSpawnTarPlyaer.rotation) as GameObject));
						m_EmemyPos = ObjSpawnTarPlyaer.position;
						ObjEnemy.gameObject.tag = "Enemy";
						ScrEnemy = ObjEnemy.GetComponent<PlayerScript>();
						ScrEnemy.m_CharInfo = MyInfoMgr.instance.EnemychInfo;
						ScrEnemy._ChangePosition(false);
					}
					if ((bool)ObjSpawnMyPlyaer)
					{
						m_PlayerPos = ObjSpawnMyPlyaer.position;
						// An existing player object is reused and only reset to its marker and
						// stand animation.
						if (null == ObjPlayer)
						{
							ObjPlayer = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(playerPrefab, ObjSpawnMyPlyaer.position, ObjSpawnMyPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strPlayer) as GameObject, ObjSpawnMyPlyaer.position, ObjSpawnMyPlyaer.rotation) as GameObject));
							ObjPlayer.gameObject.tag = "Player";
							ScrPlayer = ObjPlayer.GetComponent<PlayerScript>();
							ScrPlayer.m_CharInfo = MyInfoMgr.instance.MymatchInfo;
						}
						else
						{
							ObjPlayer.transform.position = m_PlayerPos;
							ObjPlayer.transform.rotation = ObjSpawnMyPlyaer.rotation;
							ScrPlayer.StartLoopAnimation(enAniCode.Ready_Stand);
							ScrPlayer.targetobject = ObjEnemy;
							ScrPlayer.targetscript = ScrEnemy;
						}
						ScrEnemy._ChangePosition(true);
					}
				}
				else
				{
					if (MyInfoMgr.instance.m_LadderInfo.m_iRegion > 0)
					{
						m_RightAreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_LadderInfo.m_iRegion].m_strAreaInfoName;
					}
					else
					{
						m_RightAreaText.text = string.Empty;
					}
					if (MyInfoMgr.instance.m_iEnermyArea > 0)
					{
						m_LeftAreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[MyInfoMgr.instance.m_iEnermyArea].m_strAreaInfoName;
					}
					else
					{
						m_LeftAreaText.text = string.Empty;
					}
					if ((bool)ObjSpawnMyPlyaer)
					{
						ObjEnemy = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(enemyPrefab, ObjSpawnMyPlyaer.position + Vector3.left * 5f, ObjSpawnMyPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strTarget) as GameObject, ObjSpawnMyPlyaer.position + Vector3.left * 5f, ObjSpawnMyPlyaer.rotation) as GameObject));
						ObjEnemy.gameObject.tag = "Enemy";
						m_EmemyPos = ObjSpawnMyPlyaer.position;
						ScrEnemy = ObjEnemy.GetComponent<PlayerScript>();
						ScrEnemy.m_CharInfo = MyInfoMgr.instance.EnemychInfo;
						ScrEnemy._ChangePosition(true);
					}
					if ((bool)ObjSpawnTarPlyaer)
					{
						m_PlayerPos = ObjSpawnTarPlyaer.position;
						if (null == ObjPlayer)
						{
							ObjPlayer = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(playerPrefab, ObjSpawnTarPlyaer.position, ObjSpawnTarPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strPlayer) as GameObject, ObjSpawnTarPlyaer.position, ObjSpawnTarPlyaer.rotation) as GameObject));
							ObjPlayer.gameObject.tag = "Player";
							ScrPlayer = ObjPlayer.GetComponent<PlayerScript>();
							ScrPlayer.m_CharInfo = MyInfoMgr.instance.MymatchInfo;
						}
						else
						{
							ObjPlayer.transform.position = m_PlayerPos;
							ObjPlayer.transform.rotation = ObjSpawnTarPlyaer.rotation;
							ScrPlayer.StartLoopAnimation(enAniCode.Ready_Stand);
							ScrPlayer.targetobject = ObjEnemy;
							ScrPlayer.targetscript = ScrEnemy;
						}
						ScrEnemy._ChangePosition(false);
					}
				}
			}
			else
			{
				// Offline modes: the player stands at SpawnPositionMy and the enemy three units
				// right of SpawnPositionTarget, whose marker is its home position.
				if ((bool)ObjSpawnMyPlyaer)
				{
					m_EmemyPos = ObjSpawnMyPlyaer.position;
					ObjPlayer = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(playerPrefab, ObjSpawnMyPlyaer.position, ObjSpawnMyPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strPlayer) as GameObject, ObjSpawnMyPlyaer.position, ObjSpawnMyPlyaer.rotation) as GameObject));
					m_PlayerPos = ObjSpawnMyPlyaer.position;
					ObjPlayer.gameObject.tag = "Player";
					ScrPlayer = ObjPlayer.GetComponent<PlayerScript>();
					ScrPlayer.m_CharInfo = MyInfoMgr.instance.MymatchInfo;
					ScrPlayer._ChangePosition(true);
				}
				if ((bool)ObjSpawnTarPlyaer)
				{
					ObjEnemy = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(enemyPrefab, ObjSpawnTarPlyaer.position + Vector3.right * 3f, ObjSpawnTarPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strTarget) as GameObject, ObjSpawnTarPlyaer.position + Vector3.right * 3f, ObjSpawnTarPlyaer.rotation) as GameObject));
					ObjEnemy.gameObject.tag = "Enemy";
					m_EmemyPos = ObjSpawnTarPlyaer.position;
					ScrEnemy = ObjEnemy.GetComponent<PlayerScript>();
					ScrEnemy.m_CharInfo = MyInfoMgr.instance.EnemychInfo;
					ScrPlayer._ChangePosition(false);
				}
			}
		}
		else
		{
			// Restart branch: the menu is closed and the time scale restored before the fighters
			// are reset.
			InitMenuClose();
			if (MyInfoMgr.instance.IsPvPMode())
			{
				// PvP restarts keep both fighter objects and reset position, HP bar and animator
				// for each, then reapply facing by side.
				ObjPlayer.transform.position = m_PlayerPos;
				ScrPlayer.ScrGaugeBar.HpBarInit(ScrPlayer.m_CharInfo);
				ObjEnemy.transform.position = m_EmemyPos;
				ScrEnemy.ScrGaugeBar.HpBarInit(ScrEnemy.m_CharInfo);
				ScrPlayer.AniComponent.Init(ObjPlayer);
				ScrEnemy.AniComponent.Init(ObjEnemy);
				ScrPlayer.StartLoopAnimation(enAniCode.Ready_Stand);
				ScrEnemy.StartLoopAnimation(enAniCode.Ready_Stand);
				if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
				{
					ScrPlayer._ChangePosition(true);
					ScrEnemy._ChangePosition(false);
				}
				else
				{
					ScrPlayer._ChangePosition(false);
					ScrEnemy._ChangePosition(true);
				}
			}
			else
			{
				// Non-PvP restarts create a new enemy because GameReStart destroyed the old one;
				// AI restores the player's HP via HpBarInit while time attack refills it to max.
				ObjEnemy = ((!TableManager.instance.m_bLogin) ? (UnityEngine.Object.Instantiate(enemyPrefab, ObjSpawnTarPlyaer.position + Vector3.right * 3f, ObjSpawnTarPlyaer.rotation) as GameObject) : (UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Character/Ch" + strTarget) as GameObject, ObjSpawnTarPlyaer.position + Vector3.right * 3f, ObjSpawnTarPlyaer.rotation) as GameObject));
				ObjEnemy.gameObject.tag = "Enemy";
				ScrEnemy = ObjEnemy.GetComponent<PlayerScript>();
				ScrEnemy.m_CharInfo = MyInfoMgr.instance.EnemychInfo;
				ScrPlayer._ChangePosition(false);
				ObjPlayer.transform.position = m_PlayerPos;
				if (MyInfoMgr.instance.IsAiMode())
				{
					ScrPlayer.ScrGaugeBar.HpBarInit(ScrPlayer.m_CharInfo);
				}
				else if (MyInfoMgr.instance.IsTimeAtkMode())
				{
					ScrPlayer.ScrGaugeBar.SetMaxHpValue();
				}
				ScrPlayer.AniComponent.Init(ObjPlayer);
				ScrEnemy.AniComponent.Init(ObjEnemy);
				ScrPlayer.StartLoopAnimation(enAniCode.Ready_Stand);
				ScrEnemy.StartLoopAnimation(enAniCode.Ready_Stand);
				ScrPlayer.targetobject = ObjEnemy;
				ScrPlayer.targetscript = ScrEnemy;
				ScrPlayer._ChangePosition(true);
			}
		}
		// The "LowType" preference selects the low-detail bone name that holds the character's
		// renderer.
		string boneName = string.Empty;
		if (PlayerPrefs.GetInt("LowType") == 1)
		{
			boneName = TableManager.instance.GetLChFightString(MyInfoMgr.instance.CurrCharacter);
		}
		else
		{
			boneName = TableManager.instance.GetChFightString(MyInfoMgr.instance.CurrCharacter);
		}
		// Player costume: an equipped dress key above zero that exists in the dress table supplies
		// the texture path; otherwise the default dress keyed by the character ID is used.
		// Character 18 also has an accessory shown or hidden by m_bAccOnOff.
		if (MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) && MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey > 0)
		{
			if (TableManager.instance.m_DressTable.m_DressTable.ContainsKey(MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey))
			{
				DressTable dressTable = TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey];
				Renderer componentInChildren = ObjPlayer.transform.FindChild(boneName).gameObject.GetComponentInChildren<Renderer>();
				TableManager.instance.GetChMap(componentInChildren.material, dressTable.m_strPath);
				if (MyInfoMgr.instance.CurrCharacter == 18)
				{
					Transform transform = ObjPlayer.transform.FindChild(dressTable.m_strAcc);
					if (null != transform)
					{
						if (dressTable.m_bAccOnOff)
						{
							transform.gameObject.SetActive(true);
							Renderer componentInChildren2 = transform.GetComponentInChildren<Renderer>();
							TableManager.instance.GetChMap(componentInChildren2.material, dressTable.m_strPath);
						}
						else
						{
							transform.gameObject.SetActive(false);
						}
					}
				}
			}
		}
		else if (TableManager.instance.m_DressTable.m_DressTable.ContainsKey(MyInfoMgr.instance.CurrCharacter))
		{
			DressTable dressTable2 = TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.CurrCharacter];
			Renderer componentInChildren3 = ObjPlayer.transform.FindChild(boneName).gameObject.GetComponentInChildren<Renderer>();
			TableManager.instance.GetChMap(componentInChildren3.material, dressTable2.m_strPath);
			if (MyInfoMgr.instance.CurrCharacter == 18)
			{
				Transform transform2 = ObjPlayer.transform.FindChild(dressTable2.m_strAcc);
				if (null != transform2)
				{
					if (dressTable2.m_bAccOnOff)
					{
						transform2.gameObject.SetActive(true);
						Renderer componentInChildren4 = transform2.GetComponentInChildren<Renderer>();
						TableManager.instance.GetChMap(componentInChildren4.material, dressTable2.m_strPath);
					}
					else
					{
						transform2.gameObject.SetActive(false);
					}
				}
			}
		}
		// Enemy costume, resolved with the same bone-name choice as the player's.
		string boneName2 = string.Empty;
		if (PlayerPrefs.GetInt("LowType") == 1)
		{
			boneName2 = TableManager.instance.GetLChFightString(MyInfoMgr.instance.EnemychInfo.m_CharRecKey);
		}
		else
		{
			boneName2 = TableManager.instance.GetChFightString(MyInfoMgr.instance.EnemychInfo.m_CharRecKey);
		}
		// When the enemy is the same character and wears the same dress (or the player doesn't own
		// that character), the entry named by m_iChangeDress on the equipped dress is used
		// instead, and both entries must be in the table.
		if (MyInfoMgr.instance.EnemychInfo.m_CharRecKey == MyInfoMgr.instance.CurrCharacter)
		{
			if (!MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) || MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey == MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey)
			{
				if (TableManager.instance.m_DressTable.m_DressTable.ContainsKey(MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey) && TableManager.instance.m_DressTable.m_DressTable.ContainsKey(TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey].m_iChangeDress))
				{
					DressTable dressTable3 = TableManager.instance.m_DressTable.m_DressTable[TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey].m_iChangeDress];
					Renderer componentInChildren5 = ObjEnemy.transform.FindChild(boneName2).gameObject.GetComponentInChildren<Renderer>();
					// Enemy textures are loaded straight from the "ChMaps" bundle into
					// mainTexture, while the player's go through GetChMap.
					componentInChildren5.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(dressTable3.m_strPath) as Texture2D;
					if (MyInfoMgr.instance.EnemychInfo.m_CharRecKey == 18)
					{
						Transform transform3 = ObjEnemy.transform.FindChild(dressTable3.m_strAcc);
						if (null != transform3)
						{
							if (dressTable3.m_bAccOnOff)
							{
								transform3.gameObject.SetActive(true);
								Renderer componentInChildren6 = transform3.GetComponentInChildren<Renderer>();
								TableManager.instance.GetChMap(componentInChildren6.material, dressTable3.m_strPath);
							}
							else
							{
								transform3.gameObject.SetActive(false);
							}
						}
					}
				}
			}
			else if (TableManager.instance.m_DressTable.m_DressTable.ContainsKey(MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey))
			{
				DressTable dressTable4 = TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey];
				Renderer componentInChildren7 = ObjEnemy.transform.FindChild(boneName2).gameObject.GetComponentInChildren<Renderer>();
				componentInChildren7.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(dressTable4.m_strPath) as Texture2D;
				if (MyInfoMgr.instance.EnemychInfo.m_CharRecKey == 18)
				{
					Transform transform4 = ObjEnemy.transform.FindChild(dressTable4.m_strAcc);
					if (null != transform4)
					{
						if (dressTable4.m_bAccOnOff)
						{
							transform4.gameObject.SetActive(true);
							Renderer componentInChildren8 = transform4.GetComponentInChildren<Renderer>();
							TableManager.instance.GetChMap(componentInChildren8.material, dressTable4.m_strPath);
						}
						else
						{
							transform4.gameObject.SetActive(false);
						}
					}
				}
			}
		}
		else if (MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey > 0 && TableManager.instance.m_DressTable.m_DressTable.ContainsKey(MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey))
		{
			DressTable dressTable5 = TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey];
			Renderer componentInChildren9 = ObjEnemy.transform.FindChild(boneName2).gameObject.GetComponentInChildren<Renderer>();
			componentInChildren9.material.mainTexture = TableManager.instance.AssetBundleList["ChMaps"].Load(dressTable5.m_strPath) as Texture2D;
			if (MyInfoMgr.instance.EnemychInfo.m_CharRecKey == 18)
			{
				Transform transform5 = ObjEnemy.transform.FindChild(dressTable5.m_strAcc);
				if (null != transform5)
				{
					if (dressTable5.m_bAccOnOff)
					{
						transform5.gameObject.SetActive(true);
						Renderer componentInChildren10 = transform5.GetComponentInChildren<Renderer>();
						TableManager.instance.GetChMap(componentInChildren10.material, dressTable5.m_strPath);
					}
					else
					{
						transform5.gameObject.SetActive(false);
					}
				}
			}
		}
		// A second dress slot above zero adds the sub-dress object to each fighter.
		if (MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter))
		{
			short subDressKey = MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2;
			if (subDressKey > 0)
			{
				ScrPlayer.CreateSubDress(ObjPlayer, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);
			}
		}
		if (MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey2 > 0)
		{
			ScrEnemy.CreateSubDress(ObjEnemy, MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey2);
		}
		Prefab_ComboTitle.SetActive(false);
		// Camera framing uses the home positions: x is their midpoint and z is minus their
		// distance minus one, capped at fStartZPos; e.g. x -2 and 3 give centre 0.5 and z -6,
		// while a distance of 1 gives -2, which is capped to a start z of -4.
		float fCenterX = (m_PlayerPos.x + m_EmemyPos.x) / 2f;
		float fCameraZ = Mathf.Abs(m_PlayerPos.x - m_EmemyPos.x) * -1f - 1f;
		if (fCameraZ > fStartZPos)
		{
			fCameraZ = fStartZPos;
		}
		base.transform.position = new Vector3(fCenterX, base.transform.position.y, fCameraZ);
		if (MyInfoMgr.instance.IsPvPMode())
		{
			if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
			{
				if (MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel != 0 && MyInfoMgr.instance.IsGuildUser())
				{
					m_GuildUI[0].SetActive(true);
					m_GuildLevelText[0].text = "Lv." + MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel;
					m_GuildName[0].text = MyInfoMgr.instance.GuildName;
				}
				if (MyInfoMgr.instance.m_iMatchGuildLevel != 0)
				{
					m_GuildUI[1].SetActive(true);
					m_GuildLevelText[1].text = "Lv." + MyInfoMgr.instance.m_iMatchGuildLevel;
					m_GuildName[1].text = MyInfoMgr.instance.m_strMatchGuildName;
				}
			}
			else
			{
				if (MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel != 0 && MyInfoMgr.instance.IsGuildUser())
				{
					m_GuildUI[1].SetActive(true);
					m_GuildLevelText[1].text = "Lv." + MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel;
					m_GuildName[1].text = MyInfoMgr.instance.GuildName;
				}
				if (MyInfoMgr.instance.m_iMatchGuildLevel != 0)
				{
					m_GuildUI[0].SetActive(true);
					m_GuildLevelText[0].text = "Lv." + MyInfoMgr.instance.m_iMatchGuildLevel;
					m_GuildName[0].text = MyInfoMgr.instance.m_strMatchGuildName;
				}
			}
		}
		// The enemy is pushed a further three units out on its side; those offsets are undone when
		// its position is reset to m_EmemyPos.
		if (MyInfoMgr.instance.m_GameMode == MyMode.NETWORK_MODE)
		{
			if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
			{
				if ((bool)ObjSpawnTarPlyaer)
				{
					ScrEnemy.transform.position += Vector3.right * 3f;
				}
			}
			else if ((bool)ObjSpawnMyPlyaer)
			{
				ScrEnemy.transform.position += Vector3.left * 3f;
			}
		}
		else if ((bool)ObjSpawnTarPlyaer)
		{
			ScrEnemy.transform.position += Vector3.right * 3f;
		}
		// These modes keep the enemy offset for the entrance animation; the other modes end
		// loading and snap the enemy home immediately.
		if (MyInfoMgr.instance.IsFriendMatchMode() || MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode() || MyInfoMgr.instance.IsLadderMatchMode())
		{
			StartCoroutine(CameraCutScene());
		}
		else
		{
			MyInfoMgr.instance.EndLoading();
			ScrEnemy.transform.position = m_EmemyPos;
			StartCoroutine(CameraCutScene());
		}
	}

	/// <summary>
	/// Sends the ready message, shows the waiting message box only on the first round, and starts
	/// the 30-second ReadyCount by name so StopReadyCount can cancel it.
	/// </summary>
	public IEnumerator ReadySend()
	{
		SendPacket.instance.SendMsg_UserMatch_Ready();
		if (!m_bReStart)
		{
			MessageBox.CallMessageBoxD(1);
		}
		StartCoroutine("ReadyCount");
		yield return null;
	}

	/// <summary>
	/// Intro timeline: 0.5 s, fade in, 0.2 s, build the item list, then either a 1 s pause with
	/// full skill gauges (none and practice modes) or the enemy's entrance animation and return to
	/// its home position, before the ready step.
	/// </summary>
	public IEnumerator CameraCutScene()
	{
		MyInfoMgr.instance.EndLoading();
		yield return new WaitForSeconds(0.5f);
		m_CutSceneColor.Play(true);
		yield return new WaitForSeconds(0.2f);
		if (MyInfoMgr.instance.m_GameMode != MyMode.PRACTICE_MODE)
		{
			m_ItemList.SetActive(true);
			SetItemList();
			// An item list with no usable items is hidden.
			if (m_ItemUIList.Count == 0)
			{
				m_ItemList.SetActive(false);
			}
		}
		else
		{
			m_ItemList.SetActive(false);
		}
		if (MyInfoMgr.instance.m_GameMode == MyMode.NONE_MODE || MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
		{
			ScrPlayer.ScrGaugeBar.ChangeSkillValue(1500f);
			ScrEnemy.ScrGaugeBar.ChangeSkillValue(1500f);
			yield return new WaitForSeconds(1f);
		}
		else
		{
			yield return new WaitForSeconds(0.2f);
			ScrEnemy.AniComponent.Start(enAniCode.Event_BattleStart, 0f, false);
			yield return null;
			// Waiting one frame after starting the entrance animation lets it begin before the
			// enemy is moved back to its marker.
			ScrEnemy.transform.position = m_EmemyPos;
			yield return new WaitForSeconds(1f);
		}
		if (MyInfoMgr.instance.IsPvPMode())
		{
			StartCoroutine("ReadySend");
		}
		else
		{
			CreateEffect(enScreenEffect.ready);
		}
	}

	/// <summary>
	/// Rebuilds the item buttons: items outside the inclusive m_ShowRoundMin..m_ShowRoundMax stage
	/// window or with a count of zero or less are skipped.
	/// </summary>
	public void SetItemList()
	{
		m_SpItemListPanel.SetActive(true);
		m_HpItemListPanel.SetActive(true);
		foreach (GameObject m_ItemUI in m_ItemUIList)
		{
			UnityEngine.Object.Destroy(m_ItemUI);
		}
		m_ItemUIList.Clear();
		foreach (KeyValuePair<int, item_info> FoodItem in MyInfoMgr.instance.FoodItemList)
		{
			// The consume table is indexed directly, so every owned food item key must have a
			// table row.
			if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[FoodItem.Key].m_ShowRoundMin > MyInfoMgr.instance.StageCount || TableManager.instance.m_ConsumeTable.m_ConsumeTable[FoodItem.Key].m_ShowRoundMax < MyInfoMgr.instance.StageCount)
			{
				continue;
			}
			if (MyInfoMgr.instance.FoodItemList[FoodItem.Key].m_iCount <= 0)
			{
				continue;
			}
			// Network play lists only "ce01" items, none in tournaments, in the HP panel for the
			// left player and the SP panel for the right one.
			if (MyInfoMgr.instance.IsNetworkPlay())
			{
				if (!MyInfoMgr.instance.m_bTournamentMode && TableManager.instance.m_ConsumeTable.m_ConsumeTable[FoodItem.Key].m_strID == "ce01")
				{
					GameObject itemObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("UI/UseItem")) as GameObject;
					if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
					{
						itemObj.transform.parent = m_HpItemListPanel.GetComponentInChildren<UIGrid>().transform;
					}
					else
					{
						itemObj.transform.parent = m_SpItemListPanel.GetComponentInChildren<UIGrid>().transform;
					}
					itemObj.transform.localScale = Vector3.one;
					itemObj.transform.localRotation = Quaternion.identity;
					itemObj.transform.localPosition = Vector3.zero;
					if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
					{
						itemObj.GetComponent<UIDragPanelContents>().draggablePanel = m_HpItemListPanel.GetComponent<UIDraggablePanel>();
					}
					else
					{
						itemObj.GetComponent<UIDragPanelContents>().draggablePanel = m_SpItemListPanel.GetComponent<UIDraggablePanel>();
					}
					itemObj.GetComponent<ItemUseUI>().SetItemUI(FoodItem.Value);
					m_ItemUIList.Add(itemObj);
				}
			}
			else
			{
				// Offline, item type 1 goes to the HP panel and type 2 to the SP panel; other
				// types are not listed here.
				if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[FoodItem.Key].m_ItemType == 1)
				{
					GameObject hpItemObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("UI/UseItem")) as GameObject;
					hpItemObj.transform.parent = m_HpItemListPanel.GetComponentInChildren<UIGrid>().transform;
					hpItemObj.transform.localScale = Vector3.one;
					hpItemObj.transform.localRotation = Quaternion.identity;
					hpItemObj.transform.localPosition = Vector3.zero;
					hpItemObj.GetComponent<UIDragPanelContents>().draggablePanel = m_HpItemListPanel.GetComponent<UIDraggablePanel>();
					hpItemObj.GetComponent<ItemUseUI>().SetItemUI(FoodItem.Value);
					m_ItemUIList.Add(hpItemObj);
				}
				if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[FoodItem.Key].m_ItemType == 2)
				{
					GameObject spItemObj = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("UI/UseItem")) as GameObject;
					spItemObj.transform.parent = m_SpItemListPanel.GetComponentInChildren<UIGrid>().transform;
					spItemObj.transform.localScale = Vector3.one;
					spItemObj.transform.localRotation = Quaternion.identity;
					spItemObj.transform.localPosition = Vector3.zero;
					spItemObj.GetComponent<UIDragPanelContents>().draggablePanel = m_SpItemListPanel.GetComponent<UIDraggablePanel>();
					spItemObj.GetComponent<ItemUseUI>().SetItemUI(FoodItem.Value);
					m_ItemUIList.Add(spItemObj);
				}
			}
		}
		// Grid layout is deferred one frame so the new children are in place before Reposition
		// runs.
		if (m_ItemUIList.Count > 0)
		{
			StartCoroutine(ItemListReposition());
		}
	}

	private IEnumerator ItemListReposition()
	{
		yield return null;
		// After laying out both grids their drag panels are disabled, so the lists no longer
		// scroll.
		m_HpItemListPanel.GetComponentInChildren<UIGrid>().Reposition();
		m_HpItemListPanel.GetComponent<UIDraggablePanel>().enabled = false;
		m_SpItemListPanel.GetComponentInChildren<UIGrid>().Reposition();
		m_SpItemListPanel.GetComponent<UIDraggablePanel>().enabled = false;
	}

	private void Update()
	{
		// Practice refill: three seconds after the last combo event the enemy's HP is restored and
		// the player gets SP buff level 3; zeroing the timestamp makes this happen once per combo
		// streak.
		if (m_HpReSet && tmLastComboUpdateTime != 0f && Time.time > tmLastComboUpdateTime + 3f)
		{
			tmLastComboUpdateTime = 0f;
			ScrEnemy.ScrGaugeBar.SetMaxHpValue();
			StartCoroutine(SetBuffSp(3));
		}
		// The combo title stays up for two seconds after the last combo update.
		if (bComboShow && Time.time > tmLastComboUpdateTime + 2f)
		{
			bComboShow = false;
			Prefab_ComboTitle.SetActive(false);
		}
	}

	private void LateUpdate()
	{
		// The camera doesn't follow during cut scenes, while paused, or before both fighters
		// exist.
		if (m_bCameraCutScene || Time.timeScale == 0f || null == ObjEnemy || null == ObjPlayer)
		{
			return;
		}
		Vector3 position = base.transform.position;
		// Equals the midpoint of the two fighters, clamped to fMinX..fMaxX.
		float fCenterX = ObjPlayer.transform.position.x - (ObjPlayer.transform.position.x - ObjEnemy.transform.position.x) / 2f;
		position.x = Mathf.Clamp(fCenterX, fMinX, fMaxX);
		float fCameraZ = Mathf.Abs(ObjPlayer.transform.position.x - ObjEnemy.transform.position.x) * -1f - 1f;
		if (fCameraZ > fStartZPos)
		{
			fCameraZ = fStartZPos;
		}
		position.z = fCameraZ;
		position.y = fStartYPos;
		// Within 1.5 units of the start z counts as zoomed in: the camera lifts by half of the
		// higher fighter's height, e.g. player y 2 and enemy y 0 lift it by 1. After coming back
		// from zoomed out it waits until both are grounded first.
		if (fStartZPos - base.transform.position.z < 1.5f)
		{
			m_bIn = true;
			if (m_bOut)
			{
				if (ScrPlayer.IsGrounded() && ScrEnemy.IsGrounded())
				{
					m_bOut = false;
				}
			}
			else if (ObjPlayer.transform.position.y > ObjEnemy.transform.position.y)
			{
				position.y += Mathf.Abs(ObjPlayer.transform.position.y) / 2f;
			}
			else
			{
				position.y += Mathf.Abs(ObjEnemy.transform.position.y) / 2f;
			}
		}
		else
		{
			// Zoomed out, the lift is half the height difference between the fighters, and only
			// until both land after a zoomed-in phase.
			m_bOut = true;
			if (m_bIn)
			{
				position.y += Mathf.Abs(ObjPlayer.transform.position.y - ObjEnemy.transform.position.y) / 2f;
				if (ScrPlayer.IsGrounded() && ScrEnemy.IsGrounded())
				{
					m_bIn = false;
				}
			}
		}
		// Each axis eases toward the target with a 0.05-second smoothing time.
		base.transform.position = new Vector3(Mathf.SmoothDamp(base.transform.position.x, position.x, ref m_Velocity.x, 0.05f), Mathf.SmoothDamp(base.transform.position.y, position.y, ref m_Velocity.y, 0.05f), Mathf.SmoothDamp(base.transform.position.z, position.z, ref m_Velocity.z, 0.05f));
	}

	/// <summary>
	/// Plays the first death sound of the fighter unless its death animation is already current;
	/// while its animation is stopped it polls every 0.01 s by restarting itself by name.
	/// </summary>
	private IEnumerator DieSndPlay(PlayerScript ScrInfo)
	{
		if (ScrInfo.GetCurAni() != enAniCode.React_Death)
		{
			if (ScrInfo.AniComponent.IsAniStopNow())
			{
				yield return new WaitForSeconds(0.01f);
				StartCoroutine("DieSndPlay", ScrInfo);
			}
			else
			{
				NGUITools.PlaySound(ScrInfo.GetAniInfo(enAniCode.React_Death).SndData[0].SndClip);
			}
		}
	}

	/// <summary>
	/// Central screen-effect dispatcher; it picks a prefab by tag, handles round end for ko and
	/// timeout, and hands win, lose and ready to their follow-up steps.
	/// </summary>
	public void CreateEffect(enScreenEffect tag)
	{
		GameObject effectPrefab = null;
		if (tag == enScreenEffect.ready)
		{
			effectPrefab = Prefab_ReadyEffect;
		}
		else if (tag == enScreenEffect.ko || tag == enScreenEffect.timeout)
		{
			// Only the first ko or timeout of a round counts.
			if (m_bGameEnd)
			{
				return;
			}
			if (tag == enScreenEffect.ko)
			{
				// A KO zeroes the enemy's HP, and the player's too when the player had less HP;
				// the result is then read from whether the player is dead.
				if (ScrPlayer.ScrGaugeBar.GetCurHP() < ScrEnemy.ScrGaugeBar.GetCurHP())
				{
					ScrPlayer.ScrGaugeBar.ChangeHpValue(0f);
				}
				ScrEnemy.ScrGaugeBar.ChangeHpValue(0f);
			}
			MyInfoMgr.instance.BattleWin = !ScrPlayer.IsDead();
			if (MyInfoMgr.instance.BattleWin)
			{
				QuestMgr.instance.WinCharacter();
			}
			if (MyInfoMgr.instance.IsLadderMatchMode())
			{
				SendPacket.instance.SendMsg_UserMatch_Result();
			}
			// The round is over, so the time item, item list and timer chain are shut down.
			if (null != m_TimeItem)
			{
				UnityEngine.Object.DestroyObject(m_TimeItem);
			}
			m_ItemList.SetActive(false);
			StopCoroutine("TimeCount");
			if (tag == enScreenEffect.ko)
			{
				// A perfect needs the HP recorded at GamePlay and no HP item use; it pays 70% of
				// FinishScore, e.g. 2000 gives 1400.
				if (m_fStartHp == ScrPlayer.ScrGaugeBar.GetCurHP() && MyInfoMgr.instance.HpUseCount == 0)
				{
					m_MyInfoScore.PerPectScore = (int)((float)m_MyInfoScore.FinishScore * 0.7f);
					effectPrefab = Prefab_PerPectEffect;
					NGUITools.PlaySound(PerPect_Sound);
					m_iPerPectCount++;
				}
				else
				{
					effectPrefab = Prefab_KOEffect;
					NGUITools.PlaySound(KO_Sound);
				}
				if (MyInfoMgr.instance.BattleWin)
				{
					StartCoroutine("DieSndPlay", ScrEnemy);
				}
				else
				{
					StartCoroutine("DieSndPlay", ScrPlayer);
				}
			}
		}
		else if (tag == enScreenEffect.cutscene)
		{
			effectPrefab = Prefab_CutSceneEffect;
		}
		else if (tag == enScreenEffect.bossscene)
		{
			effectPrefab = Prefab_BossSceneEffect;
		}
		// From here on practice mode only continues for ready and timeout, so a practice KO shows
		// no effect and starts no end-of-round step.
		if (m_HpReSet && tag != enScreenEffect.ready && tag != enScreenEffect.timeout)
		{
			return;
		}
		// Only one screen effect exists at a time; the previous one is destroyed first.
		if (null != effectPrefab)
		{
			if (null != m_EffectObj)
			{
				UnityEngine.Object.DestroyObject(m_EffectObj);
			}
			m_EffectObj = UnityEngine.Object.Instantiate(effectPrefab) as GameObject;
			m_EffectObj.transform.parent = m_UICamera;
			m_EffectObj.transform.localScale = Vector3.one;
			m_EffectObj.transform.localPosition = Vector3.zero;
		}
		// Because this is an else-if chain, a ko tag in AI or time attack only resets the combo;
		// win and lose arrive as separate tags.
		if ((MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode()) && tag == enScreenEffect.ko)
		{
			ScrPlayer.InitCombo();
		}
		else if (tag == enScreenEffect.lose || tag == enScreenEffect.win)
		{
			// Win or lose is handled once per round.
			if (m_bGameEnd)
			{
				return;
			}
			m_bGameEnd = true;
			m_TimeAlpha[0].enabled = false;
			m_TimeAlpha[1].enabled = false;
			m_TimeAlpha[0].gameObject.GetComponent<UISprite>().alpha = 1f;
			m_TimeAlpha[1].gameObject.GetComponent<UISprite>().alpha = 1f;
			// Adds the seconds used against a 99-second baseline, e.g. 63 left adds 36.
			MyInfoMgr.instance.TotalTime += (int)(99f - m_MyInfoScore.TimeCount);
			if (null != m_EffectObj)
			{
				UnityEngine.Object.DestroyObject(m_EffectObj);
			}
			// AI, time attack and ladder end after one round; friend matches are best of three
			// unless m_bGiveWin ends them at once.
			if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode() || MyInfoMgr.instance.IsLadderMatchMode())
			{
				ReStart();
			}
			else if (MyInfoMgr.instance.IsFriendMatchMode())
			{
				if (m_bGiveWin)
				{
					ReStart();
					return;
				}
				if (tag == enScreenEffect.lose)
				{
					m_Lose++;
					m_bVsWin = false;
					ScrEnemy.ScrGaugeBar.WinCountUp();
				}
				else if (tag == enScreenEffect.win)
				{
					m_Win++;
					m_bVsWin = true;
					ScrPlayer.ScrGaugeBar.WinCountUp();
				}
				if (m_Win >= 2)
				{
					MyInfoMgr.instance.BattleWin = true;
					SendPacket.instance.SendMsg_UserMatch_Result();
					ReStart();
				}
				else if (m_Lose >= 2)
				{
					MyInfoMgr.instance.BattleWin = false;
					SendPacket.instance.SendMsg_UserMatch_Result();
					ReStart();
				}
				else
				{
					// Neither side has two wins yet, so the next round starts with m_bReStart set
					// so Init repositions.
					m_bReStart = true;
					StartCoroutine(GameReStart());
				}
			}
		}
		else if (tag == enScreenEffect.ready)
		{
			if (MyInfoMgr.instance.IsLadderMatchMode() && MyInfoMgr.instance.m_iMyBuff > 0)
			{
				m_BuffText.text = TableManager.instance.m_BuffTable.m_BuffTable[MyInfoMgr.instance.m_iMyBuff].m_strName;
				m_BuffObj.SetActive(true);
			}
			StartCoroutine("BattleStart");
		}
	}

	/// <summary>
	/// Clears leftover hit effects, then either keeps both fighters (friend match, counting the
	/// round in StageCount) or destroys the enemy and ensures its bundle is loaded, then fades out
	/// and reruns Init. Callers must set m_bReStart first.
	/// </summary>
	public IEnumerator GameReStart()
	{
		ScrPlayer.DeleteDelayHitFx();
		ScrPlayer.AniComponent.DelayHitData.Clear();
		ScrPlayer.ComboDirectKey.Clear();
		ScrEnemy.DeleteDelayHitFx();
		ScrEnemy.AniComponent.DelayHitData.Clear();
		if (MyInfoMgr.instance.IsFriendMatchMode())
		{
			MyInfoMgr.instance.StageCount++;
			yield return new WaitForSeconds(2f);
		}
		else
		{
			UnityEngine.Object.DestroyObject(ScrEnemy.GetObjectShadow());
			UnityEngine.Object.DestroyObject(ObjEnemy);
			// Init reads the enemy prefab from AssetBundleList, so a missing bundle is fetched
			// from cache or downloaded with the version from the version table before continuing.
			if (!TableManager.instance.AssetBundleList.ContainsKey("Ch" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey))
			{
				WWW eWWW = WWW.LoadFromCacheOrDownload(TableManager.instance.TableFileName + "Ch" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey + "Android.unity3d", TableManager.instance.m_VerTable.m_VerTable["Ch" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey].m_iVer);
				yield return eWWW;
				TableManager.instance.AssetBundleList.Add("Ch" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey, eWWW.assetBundle);
			}
			if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
			{
				m_AiRoundScore.gameObject.SetActive(false);
			}
		}
		m_CutSceneColor.Play(false);
		yield return new WaitForSeconds(1f);
		// Round scores are reset before Init, which sets FinishScore again in scoring modes.
		m_MyInfoScore.ComboScore = 0f;
		m_MyInfoScore.FinishScore = 0f;
		m_MyInfoScore.PerPectScore = 0f;
		m_bCameraCutScene = true;
		m_bVsWin = false;
		for (int i = 0; i < m_GUIPanel.Length; i++)
		{
			m_GUIPanel[i].SetActive(true);
		}
		Init();
	}

	/// <summary>
	/// Waits 2.5 s in total, showing and sliding out the buff banner when it is active; network
	/// play then sends start and waits 2 s more before GamePlay may run.
	/// </summary>
	private IEnumerator BattleStart()
	{
		if (m_BuffObj.activeInHierarchy)
		{
			yield return new WaitForSeconds(1.5f);
			Prefab_BuffEffect.SetActive(true);
			yield return new WaitForSeconds(1f);
			// The tween's from.x is negated before playing backward so the banner leaves on the
			// opposite side.
			m_BuffObj.GetComponent<TweenPosition>().from.x *= -1f;
			m_BuffObj.GetComponent<TweenPosition>().Play(false);
		}
		else
		{
			yield return new WaitForSeconds(2.5f);
		}
		if (MyInfoMgr.instance.IsNetworkPlay())
		{
			SendPacket.instance.SendMsg_Start();
			yield return new WaitForSeconds(2f);
			m_bEnemyStart = true;
		}
		GamePlay();
	}

	/// <summary>
	/// Starts the round at most once: network play needs m_bEnemyStart, and an already-set
	/// m_bGamePlay makes repeat calls do nothing.
	/// </summary>
	public void GamePlay()
	{
		if (MyInfoMgr.instance.IsNetworkPlay() && !m_bEnemyStart)
		{
			return;
		}
		if (MyInfoMgr.instance.m_bGamePlay)
		{
			return;
		}
		if (null != m_EffectObj)
		{
			m_EffectObj.SetActive(false);
		}
		m_bReStart = false;
		MyInfoMgr.instance.m_bGamePlay = true;
		m_bCameraCutScene = false;
		// The timer and the start HP for the perfect check exist only in these modes.
		if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsFriendMatchMode() || MyInfoMgr.instance.IsTimeAtkMode() || MyInfoMgr.instance.IsLadderMatchMode())
		{
			m_fStartHp = ScrPlayer.ScrGaugeBar.GetCurHP();
			StartCoroutine("TimeCount");
		}
	}

	/// <summary>
	/// Each run is one tick: it shows the current whole seconds, waits one second, decrements, and
	/// restarts itself by name, so StopCoroutine("TimeCount") ends the chain; it quits silently
	/// once play stops or a fighter is dead.
	/// </summary>
	private IEnumerator TimeCount()
	{
		int iTime = (int)m_MyInfoScore.TimeCount;
		if (MyInfoMgr.instance.m_bGamePlay && !ScrPlayer.IsDead() && !ScrEnemy.IsDead())
		{
			// At 20 seconds or less the digits blink, and in time attack a type-4 item with a
			// count above zero is offered once unless the time item was already used.
			if (iTime <= 20)
			{
				m_TimeAlpha[0].Play(true);
				m_TimeAlpha[1].Play(true);
				if (MyInfoMgr.instance.IsTimeAtkMode() && !m_bUseTimer && !m_bShowItem)
				{
					m_bShowItem = true;
					foreach (KeyValuePair<int, item_info> Data in MyInfoMgr.instance.FoodItemList)
					{
						if (TableManager.instance.m_ConsumeTable.m_ConsumeTable[Data.Key].m_ItemType == 4 && Data.Value.m_iCount > 0)
						{
							m_TimeItem = UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("UI/UseItem")) as GameObject;
							m_TimeItem.transform.parent = m_TimeItemPos;
							m_TimeItem.transform.localScale = Vector3.one;
							m_TimeItem.transform.localRotation = Quaternion.identity;
							m_TimeItem.transform.localPosition = Vector3.zero;
							m_TimeItem.GetComponent<ItemUseUI>().SetItemUI(Data.Value);
						}
					}
				}
			}
			else if (m_TimeAlpha[0].enabled)
			{
				m_TimeAlpha[0].enabled = false;
				m_TimeAlpha[1].enabled = false;
				m_TimeAlpha[0].gameObject.GetComponent<UISprite>().alpha = 1f;
				m_TimeAlpha[1].gameObject.GetComponent<UISprite>().alpha = 1f;
			}
			m_TimeImage[0].spriteName = "ff_fight_mode_text_num_" + iTime % 10;
			m_TimeImage[0].MakePixelPerfect();
			m_TimeImage[1].spriteName = "ff_fight_mode_text_num_" + iTime / 10;
			m_TimeImage[1].MakePixelPerfect();
			// The first PvP tick records a timestamp in NetManager.
			if (MyInfoMgr.instance.IsPvPMode() && MyInfoMgr.instance.m_bGamePlay && !NetManager.instance.m_iHackTime)
			{
				NetManager.instance.m_iHackTime = true;
				NetManager.instance.m_dtHackTime = DateTime.Now;
			}
			yield return new WaitForSeconds(1f);
			iTime--;
			m_MyInfoScore.TimeCount = iTime;
			// Reaching zero shows 00 and raises the timeout effect instead of scheduling another
			// tick.
			if (iTime <= 0)
			{
				m_TimeImage[0].spriteName = "ff_fight_mode_text_num_" + iTime % 10;
				m_TimeImage[0].MakePixelPerfect();
				m_TimeImage[1].spriteName = "ff_fight_mode_text_num_" + iTime / 10;
				m_TimeImage[1].MakePixelPerfect();
				CreateEffect(enScreenEffect.timeout);
			}
			else
			{
				StartCoroutine("TimeCount");
			}
		}
	}

	public void PracticeGameOver()
	{
		StartCoroutine("PracticeOver");
	}

	/// <summary>
	/// Practice ends with the win animation, three seconds, then a return to the lobby.
	/// </summary>
	private IEnumerator PracticeOver()
	{
		ScrPlayer.AniStart(enAniCode.Event_Win);
		yield return new WaitForSeconds(3f);
		RoomCall();
	}

	/// <summary>
	/// The timestamp is updated for every count, so even short combos postpone the practice refill;
	/// the title appears from three hits.
	/// </summary>
	public void CreateComboEffect(int cnt)
	{
		tmLastComboUpdateTime = Time.time;
		if (cnt < 3)
		{
			Prefab_ComboTitle.SetActive(false);
			return;
		}
		Prefab_ComboTitle.SetActive(true);
		bComboShow = true;
		if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
		{
			bComboScoreShow = true;
		}
		// Two-digit counts split into tens and units, e.g. 14 shows "1" and "4"; below ten the
		// tens sprite is hidden.
		if (cnt > 9)
		{
			Prefab_ComboNumber[0].SetActive(true);
			Prefab_ComboNumber[1].GetComponent<UISprite>().spriteName = "ff_fight_text_score_num_type2_" + cnt % 10;
			Prefab_ComboNumber[0].GetComponent<UISprite>().spriteName = "ff_fight_text_score_num_type2_" + cnt / 10;
		}
		else
		{
			Prefab_ComboNumber[0].SetActive(false);
			Prefab_ComboNumber[1].GetComponent<UISprite>().spriteName = "ff_fight_text_score_num_type2_" + cnt;
		}
	}

	public void SetAButtonPress()
	{
		if (!m_bSButton && !m_bBButton)
		{
			m_bAButton = true;
		}
	}

	public void SetAButtonRelease()
	{
		if (m_bAButton)
		{
			m_bAButton = false;
		}
	}

	public void SetBButtonPress()
	{
		if (!m_bSButton && !m_bAButton)
		{
			m_bBButton = true;
		}
	}

	public void SetBButtonRelease()
	{
		if (m_bBButton)
		{
			m_bBButton = false;
		}
	}

	public void SetSButtonPress()
	{
		if (!m_bAButton && !m_bBButton)
		{
			m_bSButton = true;
		}
	}

	public void SetSButtonRelease()
	{
		if (m_bSButton)
		{
			m_bSButton = false;
		}
	}

	/// <summary>
	/// Freezes the camera, marks the next Init as a restart and runs GameEnd by name.
	/// </summary>
	public void ReStart()
	{
		m_bCameraCutScene = true;
		m_bReStart = true;
		StartCoroutine("GameEnd");
	}

	public bool IsTimeOver()
	{
		return m_MyInfoScore.TimeCount <= 0f;
	}

	/// <summary>
	/// Decides how the match ends by mode; the time scale is restored first since a menu may have
	/// paused the game.
	/// </summary>
	private IEnumerator GameEnd()
	{
		Time.timeScale = 1f;
		if (MyInfoMgr.instance.m_GameMode == MyMode.NONE_MODE)
		{
			// Random.Range with integers excludes the maximum, so one of Scene1..Scene6 is loaded,
			// with BaseScene added on top.
			UnityEngine.Application.LoadLevel("Scene" + UnityEngine.Random.Range(1, 7));
			UnityEngine.Application.LoadLevelAdditive("BaseScene");
		}
		else if (MyInfoMgr.instance.m_GameMode == MyMode.NETWORK_MODE)
		{
			if (m_bGiveUp)
			{
				SendPacket.instance.ReportGiveupMatch();
			}
			else
			{
				yield return new WaitForSeconds(3.5f);
				NetMatchReward();
			}
		}
		else if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
		{
			if (m_bGiveUp)
			{
				SendPacket.instance.ReportGiveupMatch();
			}
			else if (MyInfoMgr.instance.BattleWin)
			{
				m_CommandPanel.SetActive(false);
				Prefab_ComboTitle.SetActive(false);
				m_MenuPanel.SetActive(false);
				m_AiRoundScore.gameObject.SetActive(true);
				m_AiRoundScore.Init();
				m_AiRoundScore.StartRoundScore();
			}
			else
			{
				yield return new WaitForSeconds(2.5f);
				SendPacket.instance.ReportAIMatchReward((int)m_MyInfoScore.ComboScore);
			}
		}
		else if (MyInfoMgr.instance.IsLadderMatchMode())
		{
			if (m_bGiveUp)
			{
				SendPacket.instance.ReportGiveupMatch();
			}
			else
			{
				yield return new WaitForSeconds(3.5f);
				NetMatchReward();
			}
		}
		else
		{
			RoomCall();
		}
	}

	/// <summary>
	/// Hides the combat panels and runs the Reward sequence.
	/// </summary>
	public void SetReward(int iPoint, int iBadge)
	{
		m_CommandPanel.SetActive(false);
		Prefab_ComboTitle.SetActive(false);
		m_MenuPanel.SetActive(false);
		StartCoroutine(Reward(iPoint, iBadge));
	}

	/// <summary>
	/// Fades out, hides the HUD, shows the reward panel that fits the mode, sets the result sprite,
	/// then parks the player on SpawnPositionMy with a fixed camera and fades back in.
	/// </summary>
	public IEnumerator Reward(int iPoint, int iBadge)
	{
		m_CutSceneColor.Play(false);
		yield return new WaitForSeconds(0.2f);
		for (int i = 0; i < m_GUIPanel.Length; i++)
		{
			m_GUIPanel[i].SetActive(false);
		}
		m_ItemList.SetActive(false);
		if (MyInfoMgr.instance.IsLadderMatchMode())
		{
			// Ladder matches use the tournament panel when the match began in tournament mode,
			// otherwise the world panel.
			if (m_bTournamentPlay)
			{
				m_TournamentReward.gameObject.SetActive(true);
				m_TournamentReward.SetReward(iPoint, iBadge);
			}
			else
			{
				m_WorldReward.gameObject.SetActive(true);
				m_WorldReward.SetReward(iPoint, iBadge);
			}
		}
		else
		{
			m_Reward.gameObject.SetActive(true);
			m_Reward.SetReward(iPoint, iBadge);
		}
		m_GameOver.SetActive(true);
		if (MyInfoMgr.instance.IsAiMode())
		{
			if (MyInfoMgr.instance.BattleWin)
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_main_text_stage_clear";
			}
			else
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_fight_text_gameover";
			}
		}
		else if (MyInfoMgr.instance.IsTimeAtkMode())
		{
			if (MyInfoMgr.instance.BattleWin)
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_main_text_stage_clear";
			}
			else if (instance.ScrPlayer.ScrGaugeBar.GetCurHP() > 0f)
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_main_text_time_over";
			}
			else
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_fight_text_gameover";
			}
		}
		else if (MyInfoMgr.instance.IsPvPMode())
		{
			if (MyInfoMgr.instance.BattleWin)
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_main_text_you_win";
			}
			else
			{
				m_GameOver.GetComponent<UISprite>().spriteName = "ff_main_text_you_lose";
			}
		}
		m_GameOver.GetComponent<UISprite>().MakePixelPerfect();
		UnityEngine.Object.DestroyObject(ObjEnemy);
		ObjPlayer.transform.position = ObjSpawnMyPlyaer.position;
		ScrPlayer._ChangePosition(true);
		ScrPlayer.GetObjectShadow().transform.position = ObjSpawnMyPlyaer.position;
		ScrPlayer.StartLoopAnimation(enAniCode.Ready_Stand);
		base.transform.position = new Vector3(0f, 1.1f, -4f);
		yield return null;
		m_CutSceneColor.Play(true);
	}

	public void AiMatchEnd()
	{
		// m_bLoading keeps a repeated press from sending the result twice.
		if (MyInfoMgr.instance.m_bLoading)
		{
			return;
		}
		MyInfoMgr.instance.m_bLoading = true;
		if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
		{
			SendPacket.instance.AiMatchResultSend(true);
		}
		else
		{
			RoomCall();
		}
	}

	public void TournamentEnd()
	{
		// The mode is reset to none before leaving so the lobby doesn't treat the player as still
		// in a tournament.
		MyInfoMgr.instance.m_GameMode = MyMode.NONE_MODE;
		RoomCall();
	}

	public void RoomCall()
	{
		MyInfoMgr.instance.LobbyLoad();
	}

	public void CommandClose()
	{
		m_CommandPanel.SetActive(false);
		MenuShow();
	}

	public void CommandShow()
	{
		// Name and icon come from tables keyed by the match character's ID, so that ID must exist
		// in both the character and dress tables.
		m_MyNameText.text = TableManager.instance.m_CharacterTable.m_CharacterTable[MyInfoMgr.instance.MymatchInfo.m_CharRecKey].m_strName;
		m_TabBtn[0].isChecked = true;
		TableManager.instance.GetChImage(m_CommandChImage.material, TableManager.instance.m_DressTable.m_DressTable[MyInfoMgr.instance.MymatchInfo.m_CharRecKey].m_strIcon);
		m_CommandChImage.MakePixelPerfect();
		for (int i = 0; i < m_GUIPanel.Length; i++)
		{
			m_GUIPanel[i].SetActive(false);
		}
		m_CommandPanel.SetActive(true);
		m_MenuPanel.SetActive(false);
	}

	/// <summary>
	/// Loads the shared skill list image, sizes it to the texture, gives it a collider matching the
	/// new size, and scrolls the list back to the start.
	/// </summary>
	public void CommandTab1(bool bState)
	{
		if (bState)
		{
			m_CommandImage.material.SetTexture("_MainTex", UnityEngine.Resources.Load("UI/ff_fight_pause_skilllist_ch_all") as Texture);
			m_CommandImage.MakePixelPerfect();
			m_CommandImage.MarkAsChanged();
			m_CommandImage.gameObject.SetActive(false);
			m_CommandImage.gameObject.SetActive(true);
			NGUITools.AddWidgetCollider(m_CommandImage.gameObject);
			m_CommandList.ResetPosition();
		}
	}

	/// <summary>
	/// Same as CommandTab1 but with the current character's own skill list image.
	/// </summary>
	public void CommandTab2(bool bState)
	{
		if (bState)
		{
			m_CommandImage.material.SetTexture("_MainTex", UnityEngine.Resources.Load("UI/ff_fight_pause_skilllist_ch_" + MyInfoMgr.instance.CurrCharacter) as Texture);
			m_CommandImage.MakePixelPerfect();
			m_CommandImage.gameObject.SetActive(false);
			m_CommandImage.gameObject.SetActive(true);
			NGUITools.AddWidgetCollider(m_CommandImage.gameObject);
			m_CommandList.ResetPosition();
		}
	}

	public void MenuShow()
	{
		// The pause menu is unavailable during cut scenes and in PvP; with no game mode it leaves
		// for the Login scene instead.
		if (m_bCameraCutScene || MyInfoMgr.instance.IsPvPMode())
		{
			return;
		}
		if (MyInfoMgr.instance.m_GameMode == MyMode.NONE_MODE)
		{
			MyInfoMgr.instance.m_bGamePlay = false;
			UnityEngine.Application.LoadLevel("Login");
			return;
		}
		if (!MyInfoMgr.instance.IsPvPMode())
		{
			Time.timeScale = 0f;
		}
		foreach (GameObject panel in m_GUIPanel)
		{
			panel.SetActive(false);
		}
		m_MenuPanel.SetActive(true);
		m_ItemList.SetActive(false);
	}

	/// <summary>
	/// Resumes play and restores the HUD and item list.
	/// </summary>
	public void MenuClose()
	{
		Time.timeScale = 1f;
		foreach (GameObject panel in m_GUIPanel)
		{
			panel.SetActive(true);
		}
		m_ItemList.SetActive(true);
		m_CommandPanel.SetActive(false);
		Prefab_ComboTitle.SetActive(false);
		m_MenuPanel.SetActive(false);
	}

	/// <summary>
	/// Used by Init on restarts: resumes time and closes the overlays without touching the HUD
	/// panels.
	/// </summary>
	public void InitMenuClose()
	{
		Time.timeScale = 1f;
		m_CommandPanel.SetActive(false);
		Prefab_ComboTitle.SetActive(false);
		m_MenuPanel.SetActive(false);
	}

	/// <summary>
	/// m_bGiveUp makes GameEnd report a give-up instead of running the reward flow.
	/// </summary>
	public void MatchGiveUpBtn()
	{
		m_bGiveUp = true;
		ReStart();
	}

	/// <summary>
	/// Removes the waiting message box at once and cancels the 30-second ready timeout.
	/// </summary>
	public void StopReadyCount()
	{
		if (null != MyInfoMgr.instance.m_MessageBox)
		{
			UnityEngine.Object.DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
			MyInfoMgr.instance.m_MessageBox = null;
		}
		StopCoroutine("ReadyCount");
	}

	public IEnumerator ReadyCount()
	{
		yield return new WaitForSeconds(30f);
		SendPacket.instance.SendMsg_Timeout();
	}

	/// <summary>
	/// Combo score is a share of FinishScore per hit: 1% below 4 hits, 2% for 4 to 7, 3% from 8,
	/// e.g. 2000 and 5 hits give 200, then scaled by the animator's combo option; the popup shows
	/// the unscaled value.
	/// </summary>
	public void SetComboScore(int iCombCount)
	{
		int iScore = 0;
		if (iCombCount < 4)
		{
			iScore = (int)(m_MyInfoScore.FinishScore * 0.01f * iCombCount);
		}
		else if (iCombCount < 8)
		{
			iScore = (int)(m_MyInfoScore.FinishScore * 0.02f * iCombCount);
		}
		else
		{
			iScore = (int)(m_MyInfoScore.FinishScore * 0.03f * iCombCount);
		}
		m_MyInfoScore.ComboScore += (float)iScore * ScrPlayer.AniComponent.fComboScorePlusOption;
		QuestMgr.instance.SetMaxComCount(iCombCount);
		if (bComboScoreShow)
		{
			StartCoroutine("ComboScore", iScore);
		}
	}

	/// <summary>
	/// Base score is 1800 plus 200 per stage, cut by the gap between the stage value
	/// (StageLevel+1)*4, capped at 26, and the rounded-up mean reinforce level: 90% from 6, 80%
	/// from 11, 75% from 16, 70% from 21.
	/// </summary>
	public void SetFinishScore()
	{
		int iStageLv = (MyInfoMgr.instance.StageLevel + 1) * 4;
		if (iStageLv > 26)
		{
			iStageLv = 26;
		}
		int iScore = 1800 + MyInfoMgr.instance.StageCount * 200;
		// The current character must be in CharList; e.g. StageLevel 2 gives 12, reinforce 3 and 4
		// give 4, StageCount 11 gives 4000, and the gap of 8 cuts it to 3600.
		int iReinforceLv = Mathf.CeilToInt((float)((int)MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byLowerReinforceLv + (int)MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_byUpperReinforceLv) / 2f);
		if (Mathf.Abs(iStageLv - iReinforceLv) >= 21)
		{
			iScore = (int)((float)iScore * 0.7f);
		}
		else if (Mathf.Abs(iStageLv - iReinforceLv) >= 16)
		{
			iScore = (int)((float)iScore * 0.75f);
		}
		else if (Mathf.Abs(iStageLv - iReinforceLv) >= 11)
		{
			iScore = (int)((float)iScore * 0.8f);
		}
		else if (Mathf.Abs(iStageLv - iReinforceLv) >= 6)
		{
			iScore = (int)((float)iScore * 0.9f);
		}
		m_MyInfoScore.FinishScore = iScore;
	}

	/// <summary>
	/// AI pays 40% of FinishScore scaled by time left over 99, e.g. 3600 and 66 s give 960. Time
	/// attack divides four times FinishScore by seconds used, e.g. 60 to 40 gives 720; zero seconds
	/// used counts as 1.
	/// </summary>
	public int GetTimeScore()
	{
		if (MyInfoMgr.instance.IsAiMode())
		{
			return (int)((float)m_MyInfoScore.FinishScore * 0.4f * m_MyInfoScore.TimeCount / 99f);
		}
		if (MyInfoMgr.instance.IsTimeAtkMode())
		{
			if (m_bUseTimer)
			{
				// When the time item was used its ten added seconds are counted back into the
				// elapsed time.
				return (int)((float)m_MyInfoScore.FinishScore * 4f / (m_fStartTime + 10f == m_MyInfoScore.TimeCount ? 1f : (m_fStartTime + 10f - m_MyInfoScore.TimeCount)));
			}
			return (int)((float)m_MyInfoScore.FinishScore * 4f / (m_fStartTime == m_MyInfoScore.TimeCount ? 1f : (m_fStartTime - m_MyInfoScore.TimeCount)));
		}
		return 0;
	}

	/// <summary>
	/// Pays 40% of FinishScore in time attack and 20% elsewhere, reduced by the damage share of max
	/// HP, e.g. 3600 with a quarter lost gives 540; damage above max HP pays nothing.
	/// </summary>
	public int GetHpScore()
	{
		float fRate = (!MyInfoMgr.instance.IsTimeAtkMode()) ? 0.2f : 0.4f;
		float fDamRate = fRealTotalDam / ScrPlayer.ScrGaugeBar.GetMaxHP();
		if (fDamRate > 1f)
		{
			return 0;
		}
		return (int)((float)m_MyInfoScore.FinishScore * fRate * (1f - fDamRate));
	}

	/// <summary>
	/// Round total: HP, time, combo, finish and perfect scores.
	/// </summary>
	public int GetRoundScore()
	{
		return GetHpScore() + GetTimeScore() + (int)(m_MyInfoScore.ComboScore + (float)m_MyInfoScore.FinishScore + m_MyInfoScore.PerPectScore);
	}

	public int GetTimeRoundScore()
	{
		return GetTimeScore() + (int)(m_MyInfoScore.ComboScore + (float)m_MyInfoScore.FinishScore + m_MyInfoScore.PerPectScore + (float)GetHpScore());
	}

	/// <summary>
	/// Three times FinishScore scaled by time left over 99, e.g. 3600 with 33 s gives 3600.
	/// </summary>
	public int GetTimeBonus()
	{
		return (int)((float)m_MyInfoScore.FinishScore * 3f * m_MyInfoScore.TimeCount / 99f);
	}

	/// <summary>
	/// Shows the combo score digits, tweens them in for one second and out, then hides all five
	/// sprites; clearing bComboScoreShow first limits it to one popup per arming.
	/// </summary>
	private IEnumerator ComboScore(int iComboScore)
	{
		bComboScoreShow = false;
		string strCount = iComboScore.ToString();
		if (strCount.Length > 3)
		{
			m_ComboCount[4].gameObject.SetActive(true);
		}
		// Sprite k gets the k-th digit from the right, e.g. 250 puts 0, 5 and 2 into sprites 0, 1
		// and 2; sprite 4 is turned on for values over three digits.
		for (int i = 3; i > -1; i--)
		{
			if (strCount.Length > i)
			{
				m_ComboCount[strCount.Length - i - 1].gameObject.SetActive(true);
				m_ComboCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type1_" + strCount[i];
				m_ComboCount[strCount.Length - i - 1].MakePixelPerfect();
			}
		}
		m_ComboScore.Play(true);
		yield return new WaitForSeconds(1f);
		m_ComboScore.Play(false);
		yield return new WaitForSeconds(0.2f);
		for (int i = 0; i < 5; i++)
		{
			m_ComboCount[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// m_bLoading blocks repeated presses; StageLevel is raised before the next-stage request is
	/// sent.
	/// </summary>
	public void BtnNextGameStart()
	{
		if (!MyInfoMgr.instance.m_bLoading)
		{
			MyInfoMgr.instance.m_bLoading = true;
			MyInfoMgr.instance.StageLevel++;
			SendPacket.instance.RequestAINextStage();
		}
	}

	/// <summary>
	/// AI and time attack report the current result as not finished and then request a fresh match.
	/// </summary>
	public void BtnReStart()
	{
		if (!MyInfoMgr.instance.m_bLoading)
		{
			MyInfoMgr.instance.m_bLoading = true;
			if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
			{
				SendPacket.instance.AiMatchResultSend(false);
				SendPacket.instance.AiMatchSend();
			}
		}
	}

	/// <summary>
	/// Plays the heart effect at the next button, slightly in front of it, then after one second
	/// resets progress to the first stage of the current level, e.g. StageLevel 2 gives StageCount
	/// 11, clears totals and carried HP and SP, and starts a new game.
	/// </summary>
	public IEnumerator HeartAni()
	{
		GameObject Temp = UnityEngine.Object.Instantiate(m_HeartFx) as GameObject;
		Temp.transform.parent = m_NextBtn.transform.parent;
		Temp.transform.position = m_NextBtn.transform.position;
		Temp.transform.localPosition += Vector3.back * 5f;
		Temp.transform.localScale = Vector3.one;
		yield return new WaitForSeconds(1f);
		int iStage = 1 + MyInfoMgr.instance.StageLevel * 5;
		MyInfoMgr.instance.StageCount = iStage;
		MyInfoMgr.instance.Level = (byte)iStage;
		MyInfoMgr.instance.TotalScore = 0;
		MyInfoMgr.instance.m_ReStartItem = false;
		MyInfoMgr.instance.TotalTime = 0;
		MyInfoMgr.instance.NpcList.Clear();
		MyInfoMgr.instance.EnermyFriend.Clear();
		MyInfoMgr.instance.EnemychInfo = MyInfoMgr.instance.EnemyInfo(0);
		MyInfoMgr.instance.MyCurrHp = 0f;
		MyInfoMgr.instance.MyCurrSp = 0f;
		MyInfoMgr.instance.HpUseCount = 0;
		MyInfoMgr.instance.SpUseCount = 0;
		MyInfoMgr.instance.GameStart();
	}

	/// <summary>
	/// Adds fHp to the player's HP in 50 equal steps, one per wait of at least 0.01 s.
	/// </summary>
	public IEnumerator SetBuffHp(float fHp)
	{
		float fSum = fHp / 50f;
		for (byte i = 0; i < 50; i = (byte)(i + 1))
		{
			yield return new WaitForSeconds(0.01f);
			ScrPlayer.ScrGaugeBar.ChangeHpValue(fSum);
		}
	}

	/// <summary>
	/// Adds 10*iCount skill points per step over 50 steps, so levels 1, 2 and 3 give 500, 1000 and
	/// 1500 in total.
	/// </summary>
	public IEnumerator SetBuffSp(int iCount)
	{
		int iSum = 10 * iCount;
		for (byte i = 0; i < 50; i = (byte)(i + 1))
		{
			yield return new WaitForSeconds(0.01f);
			ScrPlayer.ScrGaugeBar.ChangeSkillValue(iSum);
		}
	}

	/// <summary>
	/// Animates the timer up by as many as eleven seconds at 0.05 s per step, stopping at 99, then
	/// stores the result; e.g. 50 becomes 61.
	/// </summary>
	public IEnumerator SetTime()
	{
		int iTime = (int)m_MyInfoScore.TimeCount;
		if (iTime != 99)
		{
			for (byte i = 0; i < 11; i = (byte)(i + 1))
			{
				iTime++;
				yield return new WaitForSeconds(0.05f);
				m_TimeImage[0].spriteName = "ff_fight_mode_text_num_" + iTime % 10;
				m_TimeImage[0].MakePixelPerfect();
				m_TimeImage[1].spriteName = "ff_fight_mode_text_num_" + iTime / 10;
				m_TimeImage[1].MakePixelPerfect();
				if (iTime == 99)
				{
					break;
				}
			}
			m_MyInfoScore.TimeCount = iTime;
		}
	}

	/// <summary>
	/// Applies a consumable by its table ID string after reporting it to the quest manager; reckey
	/// must exist in the consume table.
	/// </summary>
	public void UseItem(short reckey)
	{
		string key = TableManager.instance.m_ConsumeTable.m_ConsumeTable[reckey].m_strID;
		QuestMgr.instance.ItemUse(key);
		switch (key)
		{
		case "ce01":
		{
			// The use is counted before the HP check, so it removes any chance of a perfect even
			// when the player is already at zero HP and nothing is healed.
			MyInfoMgr.instance.HpUseCount++;
			if (ScrPlayer.ScrGaugeBar.GetCurHP() == 0f)
			{
				return;
			}
			float optionFromSpiritItem2 = TableManager.instance.GetOptionFromSpiritItem(ScrPlayer.m_CharInfo, "Potion");
			// Heals 30% of max HP plus that amount times the spirit "Potion" option, e.g. max 1000
			// with option 0.2 heals 360; ce02 and ce03 do the same at 50% and 80%.
			float changeValue2 = ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.3f + ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.3f * optionFromSpiritItem2;
			ScrPlayer.ScrGaugeBar.ChangeHpValue(changeValue2);
			m_HpItemListPanel.SetActive(false);
			ResourcesMgr.instance.SpawnFx(m_FxPotion, ScrPlayer.transform.position, Quaternion.identity);
			// In PvP the use also closes the SP list and is reported to the server.
			if (MyInfoMgr.instance.IsPvPMode())
			{
				m_SpItemListPanel.SetActive(false);
				SendPacket.instance.SendMsg_ReportUseItem(reckey);
			}
			break;
		}
		case "ce02":
		{
			MyInfoMgr.instance.HpUseCount++;
			if (ScrPlayer.ScrGaugeBar.GetCurHP() == 0f)
			{
				return;
			}
			float optionFromSpiritItem3 = TableManager.instance.GetOptionFromSpiritItem(ScrPlayer.m_CharInfo, "Potion");
			ScrPlayer.ScrGaugeBar.ChangeHpValue(ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.5f + ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.5f * optionFromSpiritItem3);
			m_HpItemListPanel.SetActive(false);
			ResourcesMgr.instance.SpawnFx(m_FxPotion, ScrPlayer.transform.position, Quaternion.identity);
			break;
		}
		case "ce03":
		{
			MyInfoMgr.instance.HpUseCount++;
			if (ScrPlayer.ScrGaugeBar.GetCurHP() == 0f)
			{
				return;
			}
			float optionFromSpiritItem = TableManager.instance.GetOptionFromSpiritItem(ScrPlayer.m_CharInfo, "Potion");
			ScrPlayer.ScrGaugeBar.ChangeHpValue(ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.8f + ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.8f * optionFromSpiritItem);
			m_HpItemListPanel.SetActive(false);
			ResourcesMgr.instance.SpawnFx(m_FxPotion, ScrPlayer.transform.position, Quaternion.identity);
			break;
		}
		// ce04 to ce06 fill the skill gauge through SetBuffSp at levels 1 to 3.
		case "ce04":
			MyInfoMgr.instance.SpUseCount++;
			StartCoroutine(SetBuffSp(1));
			m_SpItemListPanel.SetActive(false);
			break;
		case "ce05":
			MyInfoMgr.instance.SpUseCount++;
			StartCoroutine(SetBuffSp(2));
			m_SpItemListPanel.SetActive(false);
			break;
		case "ce06":
			MyInfoMgr.instance.SpUseCount++;
			StartCoroutine(SetBuffSp(3));
			m_SpItemListPanel.SetActive(false);
			break;
		// Continue item: carries half max HP and current SP into MyInfoMgr, hides the result
		// screen and reruns the round as a restart.
		case "ce09":
			MyInfoMgr.instance.MyCurrHp = instance.ScrPlayer.ScrGaugeBar.GetMaxHP() * 0.5f;
			MyInfoMgr.instance.MyCurrSp = instance.ScrPlayer.ScrGaugeBar.GetCurSP();
			MyInfoMgr.instance.m_ReStartItem = true;
			m_bReStart = true;
			m_GameOver.SetActive(false);
			m_Reward.gameObject.SetActive(false);
			StartCoroutine(GameReStart());
			break;
		// Adds ten seconds up to 99 and restarts the timer chain so the next tick counts from the
		// new value.
		case "ce21":
			UnityEngine.Object.DestroyObject(m_TimeItem);
			m_bUseTimer = true;
			m_MyInfoScore.TimeCount += 10f;
			if (m_MyInfoScore.TimeCount > 99f)
			{
				m_MyInfoScore.TimeCount = 99f;
			}
			StopCoroutine("TimeCount");
			StartCoroutine("TimeCount");
			break;
		}
	}

	public void CloseTutorial()
	{
		Time.timeScale = 1f;
		m_Tutorial.SetActive(false);
	}

	/// <summary>
	/// Friend matches also update the local win or loss count for that friend when present, then
	/// the reward screen opens with the stored points and badges.
	/// </summary>
	public void NetMatchReward()
	{
		if (MyInfoMgr.instance.IsFriendMatchMode() && MyInfoMgr.instance.App_FriendList.ContainsKey(MyInfoMgr.instance.EnemychInfo.m_UserID))
		{
			if (MyInfoMgr.instance.BattleWin)
			{
				MyInfoMgr.instance.App_FriendList[MyInfoMgr.instance.EnemychInfo.m_UserID].m_iWinCount++;
			}
			else
			{
				MyInfoMgr.instance.App_FriendList[MyInfoMgr.instance.EnemychInfo.m_UserID].m_iLoseCount++;
			}
		}
		SetReward(m_iMyPoint, m_iMyBagde);
	}

	/// <summary>
	/// Destroys the item buttons and clears the global play and win flags when the manager goes
	/// inactive.
	/// </summary>
	private void OnDisable()
	{
		foreach (GameObject m_ItemUI in m_ItemUIList)
		{
			UnityEngine.Object.Destroy(m_ItemUI);
		}
		m_ItemUIList.Clear();
		MyInfoMgr.instance.m_bGamePlay = false;
		MyInfoMgr.instance.BattleWin = false;
	}

	/// <summary>
	/// Plays the quest banner and clears its text three seconds later via ReSetQuest.
	/// </summary>
	public void QusetTextPlay()
	{
		m_QuestObj.GetComponent<TweenScale>().Play(true);
		StartCoroutine("ReSetQuest");
	}

	private IEnumerator ReSetQuest()
	{
		yield return new WaitForSeconds(3f);
		m_QuestText.text = string.Empty;
	}
}
