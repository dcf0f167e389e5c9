/*
 * Drives one of the two fighters in a match. Each frame, Update reads input through PressActionKey
 * and ComboDirectKey, and Update_ControlAction picks the action with the highest priority.
 * Update_Move moves the CharacterController with gravity and push rules, and Update_ControlNormal
 * falls back to looping stand, sit, walk or guard clips. Each fighter holds the other in
 * targetobject and targetscript and reads and moves it directly, so both must have finished Start
 * before Update does anything. StartAnimation records LastAniTag and, for the controlled fighter
 * in network play, sends packets; the cbRecv_ methods apply received events of the same kinds, and
 * CheckDamage and CheckProjDamage turn the attacker's hit or projectile data into integer damage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Nettention.Proud;
using Protocol;

[RequireComponent(typeof(CharacterController))]
public class PlayerScript : MonoBehaviour
{
    //----------------------------------------------------------
    //--------------------- Animation 정보 ---------------------
    //---- 연출할 애니메이션
    public AnimationClip Animation_Ready_Stand;
    /// <summary>
    /// The eight clips from Animation_Ready_Stand to Animation_Move_BackSit are the looping stance
    /// and walk states. InitAnimation sets WrapMode.Loop on each by name and copies them into
    /// ArrayAniClip. They have no CAniInfo, so GetAniInfo returns null for their codes, which is
    /// how cbRecv_StartAnimation tells them apart from actions.
    /// </summary>
    public AnimationClip Animation_Ready_Sit;
    public AnimationClip Animation_Ready_DefenceStand;
    public AnimationClip Animation_Ready_DefenceSit;
    public AnimationClip Animation_Move_Forward;
    public AnimationClip Animation_Move_Back;
    public AnimationClip Animation_Move_ForwardSit;
    public AnimationClip Animation_Move_BackSit;
    //---- 변경할 액션 정보
    //---- jump

    public CAniInfo AniInfo_Jump_Forward;
    /// <summary>
    /// Each CAniInfo below holds the key, hit, move and projectile data for one action code.
    /// InitAnimation calls SetAniType on every one of them, so each field must be assigned. A
    /// missing AniClip is tolerated: it leaves that ArrayAniClip slot null, and StartAnimation then
    /// skips playback for the code.
    /// </summary>
    public CAniInfo AniInfo_Jump_Back;
    public CAniInfo AniInfo_Jump_Stand;
    public CAniInfo AniInfo_Jump_ForwardDash;
    public CAniInfo AniInfo_Jump_BackDash;
    //---- dash

    public CAniInfo AniInfo_Dash_Forward;
    public CAniInfo AniInfo_Dash_Back;
    public CAniInfo AniInfo_Dash_Dodge;
    public CAniInfo AniInfo_Special_Dodge01;
    public CAniInfo AniInfo_Special_Dodge02;
    public CAniInfo AniInfo_Special_Dodge03;
    //---- attack

    public CAniInfo AniInfo_Attack_Basic01;
    public CAniInfo AniInfo_Attack_Basic02;
    public CAniInfo AniInfo_Attack_Basic03;
    public CAniInfo AniInfo_Attack_Basic04;
    public CAniInfo AniInfo_Attack_Basic05;
    public CAniInfo AniInfo_Attack_Basic06;
    public CAniInfo AniInfo_Attack_Basic07;
    public CAniInfo AniInfo_Attack_Basic08;
    public CAniInfo AniInfo_Attack_Basic09;
    public CAniInfo AniInfo_Attack_Basic10;
    public CAniInfo AniInfo_Attack_Basic11;
    public CAniInfo AniInfo_Attack_Basic12;
    public CAniInfo AniInfo_Attack_Basic13;
    public CAniInfo AniInfo_Attack_Basic14;
    public CAniInfo AniInfo_Attack_Basic15A;
    public CAniInfo AniInfo_Attack_Basic15B;
    public CAniInfo AniInfo_Attack_Basic15C;
    public CAniInfo AniInfo_Attack_Basic16;
    public CAniInfo AniInfo_Attack_Basic17;
    public CAniInfo AniInfo_Attack_Basic18;
    public CAniInfo AniInfo_Attack_Basic19;
    public CAniInfo AniInfo_Attack_Basic19S;
    public CAniInfo AniInfo_Attack_Basic20;
    public CAniInfo AniInfo_Attack_Basic21;
    public CAniInfo AniInfo_Attack_Basic22;
    public CAniInfo AniInfo_Attack_Basic23;
    public CAniInfo AniInfo_Attack_Basic24;
    public CAniInfo AniInfo_Attack_Basic25;
    public CAniInfo AniInfo_Attack_Basic26;
    public CAniInfo AniInfo_Attack_Basic27;
    public CAniInfo AniInfo_Attack_Basic28;
    public CAniInfo AniInfo_Attack_Basic29;
    public CAniInfo AniInfo_Attack_Basic30;
    public CAniInfo AniInfo_Attack_Basic31;
    public CAniInfo AniInfo_Attack_Basic32;
    public CAniInfo AniInfo_Attack_Basic33;
    public CAniInfo AniInfo_Attack_Basic34;
    public CAniInfo AniInfo_Attack_Basic35;
    public CAniInfo AniInfo_Attack_Basic36;
    public CAniInfo AniInfo_Attack_Basic37;
    public CAniInfo AniInfo_Attack_Basic38;
    public CAniInfo AniInfo_Attack_Basic39;
    public CAniInfo AniInfo_Attack_Basic40;

    public CAniInfo AniInfo_Attack_Special01;
    public CAniInfo AniInfo_Attack_Special02;
    public CAniInfo AniInfo_Attack_Special03;

    public CAniInfo AniInfo_Attack_Cash;
    public CAniInfo AniInfo_Attack_Provoke;	// 도발

    // ---- react
    public CAniInfo AniInfo_React_Stand1;
    public CAniInfo AniInfo_React_Stand2;
    public CAniInfo AniInfo_React_Stand3;
    public CAniInfo AniInfo_React_Sit1;
    public CAniInfo AniInfo_React_Sit2;
    public CAniInfo AniInfo_React_Sit3;
    public CAniInfo AniInfo_React_Air1;
    public CAniInfo AniInfo_React_Air2;
    public CAniInfo AniInfo_React_Air3;
    public CAniInfo AniInfo_React_Hitup1;
    public CAniInfo AniInfo_React_Hitup2;
    public CAniInfo AniInfo_React_Hitup3;
    public CAniInfo AniInfo_React_Down;
    public CAniInfo AniInfo_React_Cri1;
    public CAniInfo AniInfo_React_Cri2;
    public CAniInfo AniInfo_React_Trip;
    public CAniInfo AniInfo_React_Push;
    public CAniInfo AniInfo_React_PushAir;
    public CAniInfo AniInfo_React_knock;
    public CAniInfo AniInfo_React_Defence1;
    public CAniInfo AniInfo_React_Defence2;
    public CAniInfo AniInfo_React_Defence3;
    public CAniInfo AniInfo_React_DefenceSit1;
    public CAniInfo AniInfo_React_DefenceSit2;
    public CAniInfo AniInfo_React_DefenceSit3;
    public CAniInfo AniInfo_React_Death;
    // ---- landing
    public CAniInfo AniInfo_Land_Jump;
    public CAniInfo AniInfo_Land_Fall;
    public CAniInfo AniInfo_Land_Death;
    public CAniInfo AniInfo_Land_BreakFall;


    // ---- caught
    public CAniInfo AniInfo_Caught_01A;
    public CAniInfo AniInfo_Caught_02A;
    public CAniInfo AniInfo_Caught_03A;
    public CAniInfo AniInfo_Caught_03B;
    public CAniInfo AniInfo_Caught_03C;
    public CAniInfo AniInfo_Caught_04A;
    public CAniInfo AniInfo_Caught_04B;
    public CAniInfo AniInfo_Caught_04C;
    public CAniInfo AniInfo_Caught_04D;
    public CAniInfo AniInfo_Caught_05A;
    public CAniInfo AniInfo_Caught_06A;
    public CAniInfo AniInfo_Caught_07A;
    public CAniInfo AniInfo_Caught_07B;
    public CAniInfo AniInfo_Caught_08A;
    public CAniInfo AniInfo_Caught_08B;
    public CAniInfo AniInfo_Caught_09A;
    public CAniInfo AniInfo_Caught_10A;
    public CAniInfo AniInfo_Caught_11A;
    public CAniInfo AniInfo_Caught_12A;
    public CAniInfo AniInfo_Caught_13A;

    // --- event
    public CAniInfo AniInfo_Event_BattleStart;
    public CAniInfo AniInfo_Event_Win;


    //---------------------- Animation 액션 정보들 끝 ---------------------

    //----------------------------------------------------------------

    // 광역 시간
    public float tmGlobalTime = 0.0f;
    //------------------------------------------------------------------

    public Protocol.match_info m_CharInfo;
    //------------------------------------------------------------------

    public GameObject targetobject;
    /// <summary>
    /// Set in Start to the other fighter, found by tag (Enemy for the controlled fighter, Player
    /// otherwise). Movement, blocking, combo reset, game over and damage code all read or move the
    /// opponent through this reference.
    /// </summary>
    public PlayerScript targetscript;
    /// <summary>
    /// Fetched with GetComponent in SetAiScriptComponent; both branches there use the result, so
    /// the object must carry a PlayerAIScript.
    /// </summary>
    public PlayerAIScript AIScript;

    /// <summary>
    /// Cached in Awake. Positions change through its Move, and also through direct transform writes
    /// in _TransformPosition and cbRecv_PositionX.
    /// </summary>
    CharacterController controller;

    //--- 제한
    public bool bControl;
    /// <summary>
    /// Recomputed each Update_Move: true while the fighters are under 0.9 apart on x and under 1.5
    /// on y. While it is true, walking and attack moves toward the target become pushes.
    /// </summary>
    public bool b_CollisionNowWithTarget;
    /// <summary>
    /// Maintained only by OnTriggerEnter and OnTriggerExit against colliders tagged Wall.
    /// Update_Move and Update_ControlNormal read both fighters' flags to decide who gets pushed.
    /// </summary>
    public bool b_CollisionNowWithWall;

    // 수행전에 백업해두는 루프 카운트 => 중복 수행 방지
    int nLoopCount = 0;


    // -- 점프
    public float f_verticalSpeed = 0.0f; // 수직, 위,아래로 움직이는 속도

    /// <summary>
    /// A cache refreshed on each IsGrounded call from controller.isGrounded, which reflects the
    /// last CharacterController.Move.
    /// </summary>
    public bool b_Grounded = false; // 공중에 있는지 체크하는 용도

    // 이동 스피드
    float f_moveSpeed = 0.0f;

    /// <summary>
    /// Gravity in units per second squared, subtracted from f_verticalSpeed every Update_Move
    /// frame. Attack moves and continuing moves may replace it with a positive value from
    /// AniComponent.
    /// </summary>
    public float fDefGravity = 20.0f;
    public float backSpeed = 1.0f;
    public float runSpeed = 2.0f;

    // 조작 가능 여부
    private bool bCanControlKey;
    // 이동 방향
    private enMovDir tagMovDir;

    //----------------------------------------
    // 블락대기상태에서 네트워크로 받은 블락 상태 명령
    public uint nPreBlockFromNetwork = 0;
    //----------------------------------------

    //----------------------------------------------
    // 공중에서 Break Fall 버튼을 눌렀을 때 happen되는 시간, 허용시간보다 빠르게 버튼을 누르면 Break fall 모션으로 바뀜
    private float tmBreakFallReservedTime;
    //-----------------------------------------------



    //  시연회용 조작제한 플레그 => 조작 가능하게 설정 ( 0 = 제한 , 1 = 조작가능 )
    public bool b_left = true;
    //-----------------------
    // 바닥 Y값 ( 보정을 위해서 씀 )
    public float MyStartYPos = -0.7793806f;
    //-----------------------

    public GameObject[] EffPart = new GameObject[11]; //=게임오브젝트 타겟중 파트지정

    /// <summary>
    /// Start copies these into EffPart in the order rh, lh, rf, lf, center, head, back, land, wpr,
    /// wpl for indexes 0 to 9. Slot 10 of the eleven-entry array is not filled there.
    /// </summary>
    public GameObject EffPart_rh; //--- right hand
    public GameObject EffPart_lh;   //--- left hand
    public GameObject EffPart_rf;   //--- right foot
    public GameObject EffPart_lf;
    public GameObject EffPart_center;
    public GameObject EffPart_head;
    public GameObject EffPart_back;
    public GameObject EffPart_land;
    public GameObject EffPart_wpr;
    public GameObject EffPart_wpl;

    // 발밑 그림자
    GameObject ObjectShadow;

    // 차징바
    GameObject ObjGaugeBar;
    /// <summary>
    /// The gauge bar for this fighter, chosen in Start. HP, skill points and death are read from
    /// it. IsRealDead treats a null bar as alive, while the other users dereference it directly.
    /// </summary>
    public HpBarScript ScrGaugeBar;

    // for critical matrix
    // 미사일에 의한 블락
    public bool m_bMissileBlock = false;
    // 미사일에 의한 히트수
    public int m_iMissileHitCount = 0;
    // 미사일의 총갯수
    public int m_nMissileCount = 0;
    /// <summary>
    /// m_nMissileCount is zeroed in Start. Once m_bMissileBlock is set, _IsTargetNearForBlock
    /// reports true regardless of distance, until Update_ControlNormal clears the flag while the
    /// fighter is controllable with an action running.
    /// </summary>
    public List<GameObject> m_MissileList = new List<GameObject>(); //--- c#에서 숫자를 벡터로 늘리는 것 

    /// <summary>
    /// At most one delayed-hit effect exists at a time. DelayHitFx creates it only when this field
    /// is null, DeleteDelayHitFx destroys it and nulls the field, and LateUpdate turns it toward
    /// the FightSceneMgr object each frame.
    /// </summary>
    private GameObject m_DelayDmgFx;    // 딜레이 히트용 이펙트 객체
    /// <summary>
    /// The Dummy_Chest child found in Awake. It stays null if no such child exists.
    /// </summary>
    private Transform m_DelayDmgFxPos;    // 딜레이 히트용 시작 지점
    //-------------------------
    //---- 복장 보여주기 위한
    private GameObject m_SubDress;
    /// <summary>
    /// The Animation of the sub dress made in CreateSubDress. It is null until then, which makes
    /// both sub-animation methods return early.
    /// </summary>
    private Animation m_SubAnimation;
    /// <summary>
    /// Clip names of the sub dress in enumeration order, indexed by (int)enSubAniCode. Each
    /// animation state of the dress fills the next slot, so a dress may have at most three states.
    /// </summary>
    private string[] m_strAniName = new string[3];
    /// <summary>
    /// The sub-dress state last played. CheckPlaySubAnimation skips replaying it, and
    /// SetCurSubAniSpeed changes that state's clip.
    /// </summary>
    private enSubAniCode m_eCurrSubAniCode = enSubAniCode.SubAni_Idle;
    //------------------------

    // 반복 실행
    public int nLoopCnt = 0;

    // 현재 동작 전송
    float tmNextSendCurAni = 0.0f;
    /// <summary>
    /// The last code sent with SendMsg_CurrentAni. Update compares it with GetLastAniTag each frame
    /// to resend on change.
    /// </summary>
    enAniCode tagLastSentAni = enAniCode.MAX;
    /// <summary>
    /// The last pre-block value sent. Update_PreBlock sends only when nPreBlockFromNetwork differs
    /// from it, so holding a guard direction sends one packet.
    /// </summary>
    uint nLastSendBlockType = 0;

    /// <summary>
    /// The code passed to the latest StartAnimation; MAX means nothing has played yet, which
    /// SetCurAniSpeed treats as no clip. Blocking checks, loop-stance dedup and the
    /// current-animation packet all read it.
    /// </summary>
    enAniCode LastAniTag = enAniCode.MAX;

    /// <summary>
    /// One clip per enAniCode, sized 121 in InitAnimation and indexed by (int)code. Entries are
    /// null where an info has no clip, and the network handlers reject codes of 121 or more before
    /// indexing.
    /// </summary>
    public AnimationClip[] ArrayAniClip;
    /// <summary>
    /// InitAnimation allocates this with 110 entries and writes nothing into it.
    /// </summary>
    public enAniCode[] ArrayAniInfo;

    /// <summary>
    /// The inclusive code range scanned by Update_ControlAction and stamped by InitAnimation.
    /// InitAnimation calls SetAniCode on each code's info without a null check, so every code in
    /// the range must map to a field in GetAniInfo.
    /// </summary>
    enAniCode tagAniInfoStart = enAniCode.Jump_ForwardDash;
    enAniCode tagAniInfoEnd = enAniCode.Caught_13A;

    // 애니 정지 중에 입력된 동작
    private enAniCode tagBufferAniWhileStop = enAniCode.MAX;

    //**********************************************************

    public CAniComponent AniComponent = new CAniComponent();

    /// <summary>
    /// Both input readers are bound to this fighter in Awake and polled in Update only while
    /// m_bGamePlay is true. CheckButton combines them to match a key definition.
    /// </summary>
    public CPressActionKey PressActionKey = new CPressActionKey();
    public CComboDirectKey ComboDirectKey = new CComboDirectKey();



    /// <summary>
    /// Runs before Start. In the Room scene it returns at once, leaving controller and the input
    /// readers unset; Update then stays idle because targetobject is never assigned.
    /// </summary>
    public void Awake()
    {
        if (Application.loadedLevelName == "Room")
        {
            return;
        }
        // Finds the chest anchor used for the delayed-hit effect. GetComponentsInChildren walks
        // the whole hierarchy, and the first Dummy_Chest found wins.
        foreach (Transform sTransform in GetComponentsInChildren<Transform>())
        {
            if (sTransform.name == "Dummy_Chest")
            {
                m_DelayDmgFxPos = sTransform;
                break;
            }
        }

        //-------------- 초기화 ----------------------
        controller = GetComponent<CharacterController>();

        tagMovDir = enMovDir.stop;
        b_CollisionNowWithTarget = false;
        b_CollisionNowWithWall = false;

        //---------------
        ComboDirectKey.Init(this);
        // Both input readers get this fighter before the first Update polls them.
        PressActionKey.Init(this);

        // 광역 시간
        tmGlobalTime = TableManager.instance.GetSystemTime();

    }

    // Use this for initialization 
    // 초기화 때 할인에서 y 위치를 구해서 Shadow에게 넘겨줘야 할 것 같다
    // 차징바 셋팅
    void Start()
    {
        // Same Room-scene exit as Awake. Everything below needs a fight scene with both fighters,
        // the UI objects, and the MyInfoMgr and TableManager instances present.
        if (Application.loadedLevelName == "Room")
        {
            return;
        }

        // The Player tag marks the locally controlled fighter. bControl then drives UI choice,
        // target lookup, AI enabling, network sends and the branch taken in the damage formula.
        if (this.tag == "Player")
        {
            bControl = true;
        }
        else
        {
            bControl = false;
        }

        // 네트워크 여부에 따른 두 UI 중 하나를 선택 
        if (MyInfoMgr.instance.IsNetworkPlay())
        {
            // In network play the left-side user's own fighter uses MyUI. On the other client the
            // bars are swapped, so the local fighter uses TagetUI and the opponent MyUI. Player
            // names are shown only in network play.
            if (MyInfoMgr.instance.m_LeftID == MyInfoMgr.instance.ID)
            {
                ObjGaugeBar = GameObject.Find(bControl ? "MyUI" : "TagetUI");
                ScrGaugeBar = ObjGaugeBar.GetComponent<HpBarScript>();
            }
            else
            {
                ObjGaugeBar = GameObject.Find(bControl ? "TagetUI" : "MyUI");
                ScrGaugeBar = ObjGaugeBar.GetComponent<HpBarScript>();
            }

            ScrGaugeBar.m_PlayerName.gameObject.SetActive(true);
        }
        else
        {
            ObjGaugeBar = GameObject.Find(bControl ? "MyUI" : "TagetUI");
            ScrGaugeBar = ObjGaugeBar.GetComponent<HpBarScript>();
            ScrGaugeBar.m_PlayerName.gameObject.SetActive(false);
        }

        // 타겟 오브젝트, 스크립트 획득
        targetobject = GameObject.FindWithTag(bControl ? "Enemy" : "Player");
        // Finds the opponent by the opposite tag. If none exists, targetobject is null and the
        // GetComponent call throws, so both fighters must be in the scene when Start runs.
        targetscript = targetobject.GetComponent<PlayerScript>();

        // AI 모드일 때는 AI 컴포넌트를 켜준다.
        if (bControl == false &&
            (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode()))
        {
            // Only the non-controlled fighter in AI or time-attack mode gets an active
            // PlayerAIScript; every other case disables it. Enabling passes targetobject to
            // SetPlayer, so it must come after the target lookup above.
            SetAiScriptComponent(true);
        }
        else
        {
            SetAiScriptComponent(false);
        }

        Vector3 pos = transform.position;
        pos.y -= 0.01f;

        // The shadow is instantiated from Resources. _TransformPosition later copies this
        // fighter's x to it; its y and z stay as loaded.
        ObjectShadow = Instantiate(Resources.Load("UI/PlayerShadow")) as GameObject;


        // Slot order differs from field order: index 4 is center, 5 is head and 6 is back.
        EffPart[0] = EffPart_rh;
        EffPart[1] = EffPart_lh;
        EffPart[2] = EffPart_rf;
        EffPart[3] = EffPart_lf;
        EffPart[6] = EffPart_back;
        EffPart[4] = EffPart_center;
        EffPart[5] = EffPart_head;
        EffPart[7] = EffPart_land;
        EffPart[8] = EffPart_wpr;
        EffPart[9] = EffPart_wpl;

        // Outside network play the controlled fighter is always the left one. In network play
        // b_left keeps the value it had before Start.
        if (MyInfoMgr.instance.IsNetworkPlay() == false)
        {
            if (bControl == true)
            {
                b_left = true;
            }
            else
            {
                b_left = false;
            }
        }

        // The right side is a 180-degree rotation about z plus a negated scale; the left side uses
        // the plain rotation and a positive scale. Here the current scale is negated, whereas
        // _ChangePosition negates its absolute value.
        if (b_left == false)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0.0f, 90.0f, 180.0f));
            transform.localScale = transform.localScale * -1.0f;
        }
        else
        {
            transform.rotation = Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f));
            transform.localScale = new Vector3(Mathf.Abs(transform.localScale.x), Mathf.Abs(transform.localScale.y), Mathf.Abs(transform.localScale.z));
        }

        // some oter initializes
        InitAnimation();
        // InitAnimation must run before AniComponent.Init and before any StartAnimation, since it
        // builds ArrayAniClip and gives each info its code and type.
        AniComponent.Init(this.gameObject);
        m_nMissileCount = 0;

        nPreBlockFromNetwork = 0;

        LastAniTag = enAniCode.MAX;

        //--
        if (bControl == true)
        {
            // bCanControlKey is false unless set here. The local fighter gets key control except
            // in simulation mode, and the opponent only in practice mode. Fighters without it are
            // steered by _MoveAuto and get the longer break-fall window in Update_ControlNormal.
            if (MyInfoMgr.instance.m_GameMode != MyMode.SIMULATION_MODE)
            {
                bCanControlKey = true;
            }
        }
        else
        {
            if (MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
            {
                bCanControlKey = true;
            }
        }

        // UI setup differs by side. The local fighter shows its own nickname, photo and ladder
        // text in PvP, and its character portrait and averaged level otherwise; the opponent's
        // values come from MyInfoMgr.EnemychInfo.
        if (this.tag == "Player")
        {
            if (MyInfoMgr.instance.IsPvPMode())
            {
                ScrGaugeBar.m_CharImage.gameObject.SetActive(false);
                ScrGaugeBar.m_CharNameImage.gameObject.SetActive(false);
                ScrGaugeBar.m_PhotoImage.gameObject.SetActive(true);

                ScrGaugeBar.m_PlayerName.text = MyInfoMgr.instance.Nickname;
                TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, ScrGaugeBar.m_PhotoImage);
                ScrGaugeBar.m_LevelText.text = TableManager.instance.GetLadderText(m_CharInfo.m_LadderRank);
            }
            else
            {
                ScrGaugeBar.m_CharImage.gameObject.SetActive(true);
                ScrGaugeBar.m_CharNameImage.gameObject.SetActive(true);
                ScrGaugeBar.m_PhotoImage.gameObject.SetActive(false);

                ScrGaugeBar.m_CharImage.spriteName = "ff_main_Ch_" + MyInfoMgr.instance.CurrCharacter.ToString();
                ScrGaugeBar.m_CharNameImage.spriteName = "ff_fight_mode_text_Ch_" + MyInfoMgr.instance.CurrCharacter.ToString();
                ScrGaugeBar.m_CharNameImage.MakePixelPerfect();
                // The shown level is the ceiling of the mean of upper and lower level. For
                // example, upper 7 and lower 4 give (7 + 4) / 2 = 5.5, shown as 6; the same value
                // picks LevelImage below.
                ScrGaugeBar.m_LevelText.text = Mathf.CeilToInt(((float)m_CharInfo.m_UpperLevel + (float)m_CharInfo.m_LowerLevel) / 2.0f).ToString();
            }

            ScrGaugeBar.LevelImage.spriteName = TableManager.instance.GetLevelImgInGame(Mathf.CeilToInt(((float)m_CharInfo.m_UpperLevel + (float)m_CharInfo.m_LowerLevel) / 2.0f));
            ScrGaugeBar.LevelImage.MakePixelPerfect();
            ScrGaugeBar.m_bPlayer = true;
        }
        else
        {
            if (MyInfoMgr.instance.IsPvPMode())
            {
                ScrGaugeBar.m_CharImage.gameObject.SetActive(false);
                ScrGaugeBar.m_CharNameImage.gameObject.SetActive(false);
                ScrGaugeBar.m_PhotoImage.gameObject.SetActive(true);

                ScrGaugeBar.m_PlayerName.text = MyInfoMgr.instance.EnemychInfo.m_Nickname;
                ScrGaugeBar.LevelImage.spriteName = TableManager.instance.GetLevelImgInGame(Mathf.CeilToInt(((float)m_CharInfo.m_UpperLevel + (float)m_CharInfo.m_LowerLevel) / 2.0f));
                ScrGaugeBar.LevelImage.MakePixelPerfect();
                ScrGaugeBar.m_LevelText.text = TableManager.instance.GetLadderText(m_CharInfo.m_LadderRank);
                TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.EnemychInfo.m_UserID, MyInfoMgr.instance.EnemyImage_url, ScrGaugeBar.m_PhotoImage);
            }
            else
            {
                ScrGaugeBar.m_CharImage.gameObject.SetActive(true);
                ScrGaugeBar.m_CharNameImage.gameObject.SetActive(true);
                ScrGaugeBar.m_PhotoImage.gameObject.SetActive(false);

                ScrGaugeBar.m_CharImage.spriteName = "ff_main_Ch_" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey.ToString();
                // Against AI, the opponent's level text and image come from m_AILevel. In other
                // non-PvP modes the level text is blanked and LevelImage is left as it was.
                if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
                {
                    ScrGaugeBar.m_LevelText.text = m_CharInfo.m_AILevel.ToString();
                    ScrGaugeBar.LevelImage.spriteName = TableManager.instance.GetLevelImgInGame(m_CharInfo.m_AILevel);
                    ScrGaugeBar.LevelImage.MakePixelPerfect();
                }
                else
                {
                    ScrGaugeBar.m_LevelText.text = string.Empty;
                }

                ScrGaugeBar.m_DefLevelText.text = string.Empty;

                ScrGaugeBar.m_CharNameImage.spriteName = "ff_fight_mode_text_Ch_" + MyInfoMgr.instance.EnemychInfo.m_CharRecKey.ToString();
                ScrGaugeBar.m_CharNameImage.MakePixelPerfect();
            }
        }

        // Runs last, after all the UI fields above are set, and initialises the bar from
        // m_CharInfo.
        ScrGaugeBar.HpBarInit(m_CharInfo);
    }

    //--------------------------------------------------

    public void SetAiScriptComponent(bool bEnable)
    {
        // Both branches fetch PlayerAIScript again. Enabling also hands it this object and the
        // target, so it needs targetobject set, as in Start and cbRecv_KilledMe.
        if (bEnable == true)
        {
            AIScript = this.GetComponent<PlayerAIScript>();
            AIScript.SetPlayer(this.gameObject, targetobject);
            AIScript.enabled = true;
        }
        else
        {
            AIScript = this.GetComponent<PlayerAIScript>();
            AIScript.enabled = false;
        }
    }

    // Update is called once per frame
    // f_grav 에 대해서 2011.11.25
    void Update()
    {
        // Without a target (Room scene, or before Start) nothing in the frame is processed.
        if (null == targetobject)
        {
            return;
        }

        // 광역시간
        tmGlobalTime = TableManager.instance.GetSystemTime();

        //----- Combo 관련 => 내가 공격 X 상태이면 타겟의 current combo 초기화
        if ((AniComponent.CanControl() == true) // 완전히 조작 가능한 상태 
            || ((AniComponent.GetCurAniType() != enAniType.react) // 타격, 잡힘상태
                && (AniComponent.GetCurAniType() != enAniType.caught)))
        {
            // The opponent's combo state is reset through its InitCombo whenever this fighter is
            // free to act or is in neither a react nor a caught animation. It therefore survives
            // only while this fighter stays in a hit or grab reaction without control.
            targetscript.InitCombo();
        }

        //----- AniComponent 갱신 => 현재 trick AIScript에서 실행중
        AniComponent.Update();

        // Input is polled and acted on only during gameplay. Movement, idle fallback and pre-block
        // run every frame, so physics and guard state keep updating.
        if (MyInfoMgr.instance.m_bGamePlay == true)
        {
            PressActionKey.Update();
            // The flag tells ComboDirectKey whether this fighter is currently left of its target.
            ComboDirectKey.Update(transform.position.x < targetobject.transform.position.x);

            Update_ControlAction();
        }

        // Movement runs before Update_ControlNormal, so a stance started there moves the fighter
        // from the next frame. Update_PreBlock runs last and reads the keys polled above in this
        // frame.
        Update_Move();
        Update_ControlNormal();

        Update_PreBlock();

        // 현재의 Ani 상태 전송
        if ((MyInfoMgr.instance.m_bGamePlay == true)
            && (MyInfoMgr.instance.IsNetworkPlay() == true)
            && (bControl == true))
        {
            // The current animation is reported when it changes, or when tmGlobalTime passes the
            // scheduled time. The schedule advances by 0.5 seconds from its previous value on each
            // send.
            if ((tagLastSentAni != GetLastAniTag())
                || (tmGlobalTime > tmNextSendCurAni))
            {
                SendPacket.instance.SendMsg_CurrentAni((uint)GetLastAniTag());
                tmNextSendCurAni = tmNextSendCurAni + 0.5f;

                tagLastSentAni = GetLastAniTag();
            }
        }

        // 핵유저 체크
        if (MyInfoMgr.instance.IsPvPMode() == true)
        {
            // While NetManager flags a hack time, ReportHackTime is sent at most once per 3000
            // milliseconds, and the timestamp is reset after each report.
            if (NetManager.instance.m_iHackTime == true)
            {
                TimeSpan span = DateTime.Now - NetManager.instance.m_dtHackTime;
                if (span.TotalMilliseconds >= 3000.0f)
                {
                    SendPacket.instance.ReportHackTime();
                    NetManager.instance.m_dtHackTime = DateTime.Now;
                }
            }
        }

        //----------------------
        nLoopCount = nLoopCount + 1;
    }

    // 내용은 DelaHitFx().
    private void LateUpdate()
    {
        // Keeps the delayed-hit effect facing the FightSceneMgr object. Because this runs after
        // every Update, it sees the final pose of the frame.
        if (m_DelayDmgFx != null)
        {
            m_DelayDmgFx.transform.LookAt(FightSceneMgr.instance.transform);
        }
    }

    /// <summary>
    /// tmBreakFallReservedTime holds the tmGlobalTime of a break-fall press made while falling, or
    /// 0 when none is pending. Update_ControlNormal compares it on landing and clears it.
    /// </summary>
    public float GetBreakFallReservedTime()
    {
        return tmBreakFallReservedTime;
    }
    public void SetBreakFallReservedTime(float time)
    {
        tmBreakFallReservedTime = time;
    }

    public GameObject GetObjectShadow()
    {
        return ObjectShadow;
    }


    /// <summary>
    /// Replaces any previous sub dress with the one from DressTable row iRecKey. The dress is
    /// loaded from the ChSub asset bundle and attached to the Dummy_Chest child, with scale,
    /// position and rotation taken from the scale-table row the dress entry names. If the asset or
    /// the instance is null, or there is no Dummy_Chest, no new dress is attached, but the old one
    /// has already been destroyed.
    /// </summary>
    public void CreateSubDress(GameObject gameObject, int iRecKey)
    {
        if (null != m_SubDress)
        {
            DestroyObject(m_SubDress);
            m_SubDress = null;
        }

        DressTable sInfo = TableManager.instance.m_DressTable.m_DressTable[iRecKey];

        foreach (Transform sTransform in GetComponentsInChildren<Transform>())
        {
            if (sTransform.name == "Dummy_Chest")
            {
                UnityEngine.Object pLoadData = TableManager.instance.AssetBundleList["ChSub"].Load(sInfo.m_strPath);
                if (null == pLoadData)
                {
                    break;
                }

                m_SubDress = Instantiate(pLoadData) as GameObject;
                if (null == m_SubDress)
                {
                    break;
                }

                m_SubAnimation = m_SubDress.GetComponentInChildren<Animation>();
                int iCount = 0;
                // Records each state name of the dress animation in order. CheckPlaySubAnimation
                // and SetCurSubAniSpeed then look the names up by sub-animation code.
                foreach (AnimationState sAniState in m_SubAnimation)
                {
                    m_strAniName[iCount] = sAniState.name;
                    iCount++;
                }

                // The dress is parented first, so the scale, position and rotation that follow are
                // local to the chest.
                m_SubDress.transform.parent = sTransform;
                m_SubDress.transform.localScale = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[sInfo.m_iSubDressScale].vScale;
                m_SubDress.transform.localPosition = TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[sInfo.m_iSubDressScale].vPos;
                m_SubDress.transform.localRotation = Quaternion.Euler(TableManager.instance.m_SubDressScaleTable.m_SubDressScaleTable[sInfo.m_iSubDressScale].vRotate);
                break;
            }
        }
    }

    /// <summary>
    /// Maps a body animation code to a sub-dress state: the five jump codes give Jump, Event_Win
    /// gives Win, and any other code gives Idle. The state plays only if its clip exists and
    /// differs from the current state. For example, a jump after idle cross-fades to the jump clip,
    /// and a second jump code then stops at the equality check.
    /// </summary>
    public void CheckPlaySubAnimation(enAniCode enCheckAniCode, float fFadeTime)
    {
        if (null == m_SubAnimation)
        {
            return;
        }

        enSubAniCode enSubAni = enSubAniCode.SubAni_Idle;

        switch (enCheckAniCode)
        {
            case enAniCode.Jump_ForwardDash:
            case enAniCode.Jump_BackDash:
            case enAniCode.Jump_Forward:
            case enAniCode.Jump_Back:
            case enAniCode.Jump_Stand:
                {
                    enSubAni = enSubAniCode.SubAni_Jump;
                    break;
                }

            case enAniCode.Event_Win:
                {
                    enSubAni = enSubAniCode.SubAni_Win;
                    break;
                }
        }

        if (null == m_strAniName[(int)enSubAni] || null == m_SubAnimation[m_strAniName[(int)enSubAni]])
        {
            return;
        }

        if (enSubAni == m_eCurrSubAniCode)
        {
            return;
        }

        m_eCurrSubAniCode = enSubAni;

        // A positive fade time cross-fades; zero or a negative value switches at once, the same
        // rule StartAnimation uses.
        if (0.0f < fFadeTime)
        {
            m_SubAnimation.CrossFade(m_SubAnimation[m_strAniName[(int)enSubAni]].name, fFadeTime);
        }
        else
        {
            m_SubAnimation.Play(m_SubAnimation[m_strAniName[(int)enSubAni]].name);
        }
    }

    /// <summary>
    /// Mirrors SetCurAniSpeed for the dress. A speed of 0 with a positive time also seeks to that
    /// time, so the dress freezes on the same pose as the body.
    /// </summary>
    public void SetCurSubAniSpeed(float fSpeed, float fTime)
    {
        if (null == m_SubAnimation || null == m_strAniName[(int)m_eCurrSubAniCode] || null == m_SubAnimation[m_strAniName[(int)m_eCurrSubAniCode]])
        {
            return;
        }

        m_SubAnimation[m_strAniName[(int)m_eCurrSubAniCode]].speed = fSpeed;
        if (fSpeed == 0.0f && 0.0f < fTime)
        {
            m_SubAnimation[m_strAniName[(int)m_eCurrSubAniCode]].time = fTime;
        }
    }

    public void MoveController(Vector3 vec)
    {
        controller.Move(vec);
    }



    //------------------[ Animation 시작 ]--------------------------------
    public void StartAnimation(enAniCode anitag, float fadetime, bool bStop, bool bReserved)
    {
        // LastAniTag is updated before anything else, even for a code without a clip. Blocking
        // checks and loop dedup therefore see the requested code immediately.
        LastAniTag = anitag;

        // bStop halts every clip on the component before the new one starts.
        if (bStop == true)
        {
            animation.Stop();
        }

        if (anitag == enAniCode.Special_Dodge01 ||
            anitag == enAniCode.Special_Dodge02)
        {
            Debug.Log("StartAnimation( enAniCode.Special_Dodge01, enAniCode.Special_Dodge02 )");
        }
        // A code whose clip slot is null still records LastAniTag and stops walking, but plays
        // nothing.
        if (ArrayAniClip[(int)anitag]) //=attack, jump, react,dash
        {
            CheckPlaySubAnimation(anitag, fadetime);
            if (fadetime > 0.0f)
            {
                animation.CrossFade(ArrayAniClip[(int)anitag].name, fadetime);
            }
            else
            {
                animation.Play(ArrayAniClip[(int)anitag].name);
            }
        }

        // Each start resets the clip speed to 1, so a freeze left by SetCurAniSpeed(0) or
        // AniForceStop does not carry over.
        SetCurAniSpeed(1.0f, 0.0f);

        // 이동 정지
        if (tagMovDir != enMovDir.stop)
        {
            tagMovDir = enMovDir.stop;
        }

        //자신의 캐릭터가 움직일 때
        if (MyInfoMgr.instance.IsNetworkPlay() == true
            && bControl == true)
        {
            //자신의 캐릭터가 루프에니메이션을 하고 있을때
            if (IsLoopAni(anitag) == true)
            {
                //전 루프가 루프에니메이션을 하고 있을때
                if (IsLoopAni(LastAniTag) == true)
                {
                    SendPacket.instance.SendMsg_AnimationStart((uint)anitag);
                    Debug.Log("Send Ani : " + anitag);
                }
            }
            //자신의 캐릭터가 루프에니메이션을 하고 있지 않을때
            else
            {

                // For non-loop codes, the send decision uses the type AniComponent reports now,
                // not the type of anitag; Land_BreakFall is sent in any case. The attack-start
                // packet carries both fighters' x positions.
                enAniType aniType = AniComponent.GetCurAniType();
                //공격, 점프, 대쉬 중 하나를 하거나 브레이크폴 중일때
                if (aniType == enAniType.attack ||
                        aniType == enAniType.jump ||
                        aniType == enAniType.dash ||
                        anitag == enAniCode.Land_BreakFall)
                {
                    SendPacket.instance.SendMsg_AttackStart((uint)anitag, transform.position.x, targetobject.transform.position.x, 0.0f);
                    Debug.Log("Send Ani : " + anitag);
                }
            }
        }
    }



    /// <summary>
    /// Differs from GetLastAniTag: this reads AniComponent's current action code, while LastAniTag
    /// also records the loop stances started through StartAnimation.
    /// </summary>
    public enAniCode GetCurAni()
    {
        return AniComponent.GetCurAniCode();
    }

    public CAniInfo GetCurAniInfo()
    {
        // Returns null when AniComponent reports that no action is on.
        if (AniComponent.IsNowOn() == false)
        {
            return null;
        }

        return AniComponent.GetAniInfo();
    }

    public void SetCurAniSpeed(float speed, float time)
    {
        // Before any StartAnimation there is no clip to change.
        if (LastAniTag == enAniCode.MAX)
        {
            return;
        }

        // The sub dress follows the body speed. A speed of 0 with a positive time also seeks to
        // that time, while a time of 0 freezes the clip where it is.
        if (ArrayAniClip[(int)LastAniTag])
        {
            SetCurSubAniSpeed(speed, time);

            animation[ArrayAniClip[(int)LastAniTag].name].speed = speed;
            if (speed == 0.0f && time > 0.0f)
            {
                animation[ArrayAniClip[(int)LastAniTag].name].time = time;
            }
        }
    }


    public void CreateScreenEffect(enScreenEffect tag)
    {
        FightSceneMgr.instance.CreateEffect(tag);
    }

    public void CreateComboEffect(int cnt)
    {
        FightSceneMgr.instance.CreateComboEffect(cnt);
    }

    public void AniStart(enAniCode anitag)
    {
        // Starts an action with the same -1 and false arguments that _ApplyControl and the landing
        // code pass.
        AniComponent.Start(anitag, -1, false);
    }

    //------------------------------
    public void AniStopStart(float stoptime, float anitime)
    {
        AniComponent.AniStopStart(stoptime, anitime);
    }

    public enReactType GetReactType()
    {
        return AniComponent.GetReactType();
    }

    // 상대 -> 내가 때림
    public enAniCode RecvHit(
        enDamType DamType, float dam, float fCubicDam, enAniCode spec_react, enAttackProperty att_prop, float stoptime,
        enAniCode tagFixReactAni, float tmReactionSkipAlphaTime, AudioClip aud, bool bRecv = false,
        enAniCode tagAniCode = enAniCode.MAX, uint iHitIndex = 0)
    {
        // Forwards a hit on this fighter to AniComponent. Network handlers such as
        // cbRecv_ProjectHit pass bRecv as true.
        return AniComponent.RecvHit(
            DamType, dam, fCubicDam, spec_react, att_prop, stoptime, tagFixReactAni, tmReactionSkipAlphaTime, aud, bRecv, tagAniCode, iHitIndex);
    }

    public void RecvBlock(enAttackProperty tagAttProperty, float stoptime)
    {
        AniComponent.RecvBlock(tagAttProperty, stoptime);
    }
    //---------------------

    public void ChangeSkillPoint(float point) //--- 공격받았을 때 point가 증가 
    {
        // Skill gained when hit is point × 1.2 × the equipment option. For example, 10 points with
        // an option of 1.5 give 10 × 1.2 × 1.5 = 18.
        float fRealPoint = point * 1.2f;              // 공격 받았을 때는 1.2를 상승시킨다.
        fRealPoint *= AniComponent.fSkillPointOption; // i.e) 트로피 장비
        ScrGaugeBar.ChangeSkillValue(fRealPoint);
    }




    public void InitCombo() //--- 콤보는 모두 sharp script에 적혀 있음 
    {
        AniComponent.InitCombo();
    }




    public bool IsBlockingStandNow()
    {
        // A standing guard counts if the last started animation is walk-back, stand guard or a
        // stand guard reaction. It also counts if the pre-block value is 1 while the fighter is
        // grounded and controllable. For the controlled fighter that value comes from
        // Update_PreBlock; for the other it comes from cbRecv_PreBlock.
        if (LastAniTag == enAniCode.Move_Back ||
            LastAniTag == enAniCode.Ready_DefenceStand ||
            LastAniTag == enAniCode.React_Defence1 ||
            LastAniTag == enAniCode.React_Defence2 ||
            LastAniTag == enAniCode.React_Defence3)
        {
            return true;
        }
        else if (nPreBlockFromNetwork == 1 &&
            IsGrounded() == true &&
            AniComponent.CanControl() == true)
        {
            return true;
        }

        return false;
    }



    public bool IsBlockingSitNow()
    {
        // A crouching guard uses the same two tests, with the sit guard codes and pre-block value
        // 2.
        if (LastAniTag == enAniCode.Ready_DefenceSit ||
            LastAniTag == enAniCode.React_DefenceSit1 ||
            LastAniTag == enAniCode.React_DefenceSit2 ||
            LastAniTag == enAniCode.React_DefenceSit3)
        {
            return true;
        }
        else if (nPreBlockFromNetwork == 2 &&
            IsGrounded() == true &&
            AniComponent.CanControl() == true)
        {
            return true;
        }

        return false;
    }

    public bool IsBlockingNow()
    {
        if (IsBlockingStandNow() == true)
        {
            return true;
        }
        else if (IsBlockingSitNow() == true)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Chooses at most one action per frame from the key definitions. After the control gates, a
    /// break-fall press while falling is stamped, and an action buffered during an animation stop
    /// is applied first. Otherwise each code in the info range is filtered by skill points,
    /// reservation, reaction states, required current code or type, distance and key match, and the
    /// code with the highest priority goes to _ApplyControl.
    /// </summary>
    public void Update_ControlAction()
    {
        // Fighters without key control get no actions here. Event animations on either side, and
        // game over, also block input below.
        if ( false == bCanControlKey)
        {
            return;
        }

        // 이벤트 중 컨트롤 제한
        if( AniComponent.GetCurAniType() == enAniType._event )
        {
            return;
        }

        // 이벤트, 게임오버 중 컨트롤 제한

        if( IsGameOver() == true ||
            targetscript.AniComponent.GetCurAniType() == enAniType._event)
        {
            return;
        }

        // Being able to attack resets the opponent's combo state, as in Update.
        if (AniComponent.CanAttack() == true)
        {
            targetscript.InitCombo();
        }

        // Facing may flip here before keys are matched; _CheckLeft(false) does nothing while
        // airborne or while an action runs.
        _CheckLeft(false);


        //----------------------
        // AirDash type과 상관없이 추락중에는 Break Fall을 할 수 있게해준다. 
        if (AniComponent.IsAirNow() &&
            AniComponent.IsDamageNow() &&
            tmBreakFallReservedTime == 0.0f &&
            CheckButton(AniInfo_Land_BreakFall.KeyData, AniComponent.IsReserveNow()))
        {
            // Only the first press during an airborne damage state is stamped. The time stays
            // until landing, where Update_ControlNormal turns it into Land_BreakFall if it is
            // recent enough, then resets it to 0.
            tmBreakFallReservedTime = tmGlobalTime;
        }
        //----------------------

        // 우선순위 연산
        if (tagBufferAniWhileStop != enAniCode.MAX &&
            AniComponent.IsAniStopNow() == false) //--- 애니정지 중이 아닐 때
        {
            // An action chosen while AniComponent was stopped is applied as soon as the stop ends,
            // and replaces any new input in that frame.
            _ApplyControl(tagBufferAniWhileStop);
            tagBufferAniWhileStop = enAniCode.MAX;

            return;
        }

        // 1.
        // AniInfo_Land_BreakFall을 제외하고
        // 2.
        // 모든 상태에서 조작 가능해지는 순간에 예약된 조작이 적용되지 않도록

        // 2. 의 해결 방법
        // 위 방식을 취해서 일부로 "CheckButton( curkey , AniComponent.IsReserveNow() )" 를 제한했는데
        // 그 결과 Air 상태에서는 극히 조작이 어려워 진다.
        // 따라서 취한 대안 => 예약 상태면 체크 안되는 문제 해결
        if (AniComponent.CanControl() ||
            AniComponent.IsReserveNow() ||
            AniComponent.GetReactType() == enReactType.liebreak)
        {
            // The scan runs while the fighter is free, while a reservation window is open, or
            // while lying in liebreak. In the liebreak case, only infos whose tagMyReactType is
            // liebreak survive the filter below.
            enAniCode tagAniCode = enAniCode.MAX;
            int iMaxPriority = 0;

            // Walks the enum range in order. A code wins only with a priority strictly higher than
            // the best so far, so on a tie the earlier code stays; because iMaxPriority starts at
            // 0, an info with priority 0 or less is never chosen. For example, priorities 3, 5, 5
            // pick the first 5.
            for (enAniCode code = tagAniInfoStart; code <= tagAniInfoEnd; code++)
            {
                CAniInfo curkey = GetAniInfo(code);

                if (curkey == null)
                {
                    continue;
                }

                // Attack_Basic21 cannot be triggered while in the air.
                if (curkey.GetAniCode() == enAniCode.Attack_Basic21 &&
                    IsAir() == true)
                {
                    continue;
                }

                /////////////////////////////////////////
                // 스킬 조건을 만족하는 경우에만 조작이 변경되도 하기 위해서
                // 스킬 포인트에 대해서 처리
                if (curkey.nNeedSkillPoint > ScrGaugeBar.GetSkillPoint())
                {
                    // Actions cost skill points. If the gauge holds fewer than nNeedSkillPoint the
                    // action is skipped; for example, an action needing 100 is skipped with 80
                    // stored.
                    continue;
                }
                /////////////////////////////////////////
                // 예약 중인 동작 중복 조작 제한
                if (AniComponent.IsReserveNow() == true &&
                    AniComponent.GetCurAniCode() == curkey.GetAniCode())
                {
                    // During a reservation window, the action already running cannot be reserved
                    // again.
                    continue;
                }

                // tagTargetReactType none means any opponent state; otherwise the opponent's react
                // type must match it.
                if (curkey.KeyData.tagTargetReactType != enReactType.none &&
                    targetscript.AniComponent.GetReactType() != curkey.KeyData.tagTargetReactType)
                {
                    continue;
                }

                // tagMyReactType none means any own state. When this fighter lies in liebreak the
                // rule flips, and only liebreak actions pass.
                if (AniComponent.GetReactType() != enReactType.liebreak)
                {
                    if (curkey.KeyData.tagMyReactType != enReactType.none &&
                        AniComponent.GetReactType() != curkey.KeyData.tagMyReactType)
                    {
                        continue;
                    }
                }
                else
                {
                    // 누워있는 자세에서 조작가능한 것들을 지정
                    if (curkey.KeyData.tagMyReactType != enReactType.liebreak)
                    {
                        continue;
                    }
                }

                // A non-empty tagMyWorkingAniCode list limits the action to times when one of
                // those codes is running; an empty list allows any current code.
                if (curkey.KeyData.tagMyWorkingAniCode.Length > 0)
                {
                    bool code_abled = false;
                    for (int idx = 0; idx < curkey.KeyData.tagMyWorkingAniCode.Length; idx++)
                    {
                        if (AniComponent.GetCurAniCode() == curkey.KeyData.tagMyWorkingAniCode[idx])
                        {
                            code_abled = true;
                            break;
                        }
                    }
                    if (code_abled == false)
                    {
                        continue;
                    }
                }

                // tagMyWorkingAniType none allows any current type.
                if (curkey.KeyData.tagMyWorkingAniType != enAniType.none &&
                    AniComponent.GetCurAniType() != curkey.KeyData.tagMyWorkingAniType)
                {
                    continue;
                }

                // When bCheckDistanceBefore is set, the opponent must be within the info's
                // horizontal and vertical reach, measured as absolute x and y differences. For
                // example, with a horizontal reach of 1.5, an opponent 2 units away on x skips the
                // action.
                if (curkey.bCheckDistanceBefore == true)
                {
                    float fXDistance = Mathf.Abs(transform.position.x - targetobject.transform.position.x);
                    if (fXDistance > curkey.GetDistHorActable4ai())
                    {
                        continue;
                    }

                    float fYDistance = Mathf.Abs(transform.position.y - targetobject.transform.position.y);
                    if (fYDistance > curkey.GetDistVecActable4ai())
                    {
                        continue;
                    }
                }

                // Key matching is the last filter before the release rule. bWaitReserve tells it
                // whether a reservation window is open.
                if (CheckButton(curkey.KeyData, AniComponent.IsReserveNow()) == false)
                {
                    continue;
                }

                // 결과
                if (curkey.KeyData.tagActionButtonEvent == enKeyEvent.up &&
                    AniComponent.IsAttackNow() == true &&
                    AniComponent.HitMoreOnce() == true)
                {
                    // Actions bound to a key release are dropped while an attack runs for which
                    // AniComponent.HitMoreOnce() is true.
                    continue;
                }

                if (iMaxPriority < curkey.GetPriorityNum())
                {
                    tagAniCode = code;
                    iMaxPriority = curkey.GetPriorityNum();
                }
            }

            if (tagAniCode != enAniCode.MAX)
            {
                _ApplyControl(tagAniCode);
            }
        }
    }

    /// <summary>
    /// Applies a chosen action in one of three ways. It is buffered in tagBufferAniWhileStop while
    /// AniComponent is stopped, started at once when the fighter is free or in liebreak, or
    /// reserved when a window is open and SetReserveAni accepts it. In the last two cases the
    /// direction-key history is reset so the matched sequence starts over. Actions with no hit data
    /// are reported to QuestMgr first.
    /// </summary>
    private void _ApplyControl(enAniCode tagAniCode)
    {
        if( GetAniInfo(tagAniCode).HitData.Length == 0 )
        {
            QuestMgr.instance.ControlAction(tagAniCode);
        }

        if (AniComponent.IsAniStopNow() == true)    // 애니멜션 정지 중일 경우
        {
            tagBufferAniWhileStop = tagAniCode;
        }
        else if (AniComponent.CanControl() == true ||
            AniComponent.GetReactType() == enReactType.liebreak)
        {
            AniComponent.Start(tagAniCode, -1.0f, false);

            ComboDirectKey.Reset();
        }
        else if (AniComponent.IsReserveNow() == true &&
            AniComponent.SetReserveAni(tagAniCode) == true)
        {
            ComboDirectKey.Reset();
        }
    }

    /// <summary>
    /// Ground-state upkeep, run every frame. On touchdown from the air it picks a landing
    /// animation, clears the break-fall stamp, separates overlapping fighters and fixes facing.
    /// Otherwise it keeps or chooses a loop stance: from keys through _MoveControl, or from the
    /// last stance through _MoveAuto.
    /// </summary>
    public void Update_ControlNormal()
    {
        // ---- 왜 이런게 필요한거지?
        if (AniComponent.GetCurAniType() == enAniType._event)
        {
            // Event animations are left alone; no landing, walk or idle animation replaces them.
            return;
        }

        // Everything below needs the fighter on the ground, so airborne fighters keep their
        // current animation until they land.
        if (IsGrounded() == false)
        {
            return;
        }

        // Nothing changes while AniComponent holds the animation stopped.
        if (AniComponent.IsAniStopNow() == true)
        {
            return;
        }

        // Ground 상태에서 공중 상태였을 경우 
        // 1. 콤보 히트 후 땅에 복귀
        // 2. 내 캐릭터가 Out of action 감지 후 땅에 다시 복귀
        // 3. 우선순위상 내가 먼저 땅에 (새로하강) 한 후 상대 캐릭터가 새로올라감
        // 4. 이 때 이 코드가 먼 실행되면 어떻게 새로 하강한 캐릭터의 위치를 찾아 가려나?
        if (AniComponent.IsAirNow() ||  //--- 공중에 있을 때
            AniComponent.GetReactType() == enReactType.air) //--- 공중에 떠 있을 때
        {
            // Touching ground while flagged airborne, or while in the air react type, ends the air
            // state; a landing animation is then picked at most once.
            AniComponent.SetAirState(false);

            // AniInfo_Land_BreakFall 제외
            if (AniComponent.IsNowOn() == true)
            {
                // A landing animation is chosen only when an action is on and the last started
                // animation is not a loop stance. The choices are checked in order: break fall,
                // jump landing after a jump or attack, and fall landing after most reactions.
                if (IsLoopAni(LastAniTag) == false)
                {   // 지정한 시간 내에 Break fall 버튼을 눌렀을 때만 Break fall 모션 제공
                    // The break-fall window is 0.5 seconds for key-controlled fighters and 2
                    // seconds otherwise. A press stamped at 10.2 with a landing at 10.6 gives 0.4
                    // and a break fall. A landing at 10.8 gives 0.6, which only a fighter without
                    // key control still accepts.
                    if (tmBreakFallReservedTime > 0.0f &&
                        tmGlobalTime - tmBreakFallReservedTime < (bCanControlKey ? 0.5f : 2.0f))
                    {
                        AniComponent.Start(enAniCode.Land_BreakFall, -1.0f, false);
                    }
                    else if (AniComponent.IsJumpNow() || AniComponent.IsAttackNow())
                    {
                        AniComponent.Start(enAniCode.Land_Jump, -1.0f, false); //2011.11.16 jump 의 경우 애니 불러질 때 저절로 멈춤 ( why ? )
                                                                               //--- why?: 다른 함수에서 StartA..() 때문인 듯
                    }
                    else if (AniComponent.GetCurAniType() == enAniType.react &&
                        AniComponent.GetCurAniCode() != enAniCode.React_Push &&
                        AniComponent.GetCurAniCode() != enAniCode.React_PushAir && // push에 사용되는 모션은 때구름 없음. push/pushAir
                        AniComponent.GetCurAniCode() != enAniCode.React_Trip)      // 보거나 과거 방식이라서 예외처리  0.10
                    {
                        // Push, push-air and trip reactions get no Land_Fall and keep their own
                        // clip.
                        AniComponent.Start(enAniCode.Land_Fall, -1.0f, false);
                    }
                }
                /////////////////////////////////////////
                // ErrorLog 에서 발견된 버그를 수정하기 위해서
                // 첫 로딩할 때 왼쪽 캐릭터가 오른쪽 캐릭터에게 공격히트당했을 때 LastAniTag 변수가 0 으로 설정됨(정상)
                // 왼쪽 캐릭터가 공중에 떠오르자마자 LastAniTag 변수가 0 으로 설정되어있어
                // 공중에서 지상으로 착지시 Land_jump 애니메이션이 허용되서 발견한 버그
                else if (LastAniTag == enAniCode.Ready_Stand)
                {
                    // With no action on and Ready_Stand as the last animation, a landing still
                    // plays Land_Jump.
                    AniComponent.Start(enAniCode.Land_Jump, -1.0f, false); //--- 로딩할 때(쓰러졌을 때) 뜨는
                }
            }

            // Any pending break-fall press is cleared on every landing, whether used or not.
            tmBreakFallReservedTime = 0.0f;

            //------------------ 서로 땅에 떨어질 때
            float fTemp = Mathf.Abs(targetobject.transform.position.x - transform.position.x);
            // If both fighters are on the ground within 0.5 on x, they are separated. The one not
            // pinned to a wall is moved by its CharacterController to a spot 0.5 from the other.
            if (fTemp < 0.5f && targetscript.AniComponent.IsAirNow() == false) //--- targetscript.AniComponent.IsAirNow() == false = 상대가 땅에 있을 때
            {
                // When this fighter is at a wall, the target is placed 0.5 from this fighter
                // toward x = 0. For example, with this fighter at 3.8 and the target at 3.6,
                // x_position is 3.3 and the target moves by 3.3 − 3.6 = −0.3.
                if (b_CollisionNowWithWall == true)
                {
                    float x_position = transform.position.x;
                    if (x_position > 0.0f)
                    {
                        x_position = x_position - 0.5f;
                    }
                    else
                    {
                        x_position = x_position + 0.5f;
                    }

                    Vector3 new_xpos_vector = new Vector3(x_position - targetobject.transform.position.x, 0.0f, 0.0f);
                    targetscript.controller.Move(new_xpos_vector);
                }
                else if (targetscript.b_CollisionNowWithWall == true)
                {
                    // When the target is at the wall, this fighter moves instead, by the same rule
                    // applied around the target's x.
                    float x_position = targetobject.transform.position.x;
                    if (x_position > 0.0f)
                    {
                        x_position = x_position - 0.5f;
                    }
                    else
                    {
                        x_position = x_position + 0.5f;
                    }

                    Vector3 new_xpos_vector = new Vector3(x_position - transform.position.x, 0.0f, 0.0f);
                    controller.Move(new_xpos_vector);
                }
                else
                {
                    // Away from walls, the target goes to this fighter's x minus 0.5 when the
                    // target's b_left is true, and plus 0.5 otherwise.
                    float x_position = transform.position.x;
                    bool targetscript_left = targetscript.b_left;
                    if (targetscript_left == true)
                    {
                        x_position = x_position - 0.5f;
                    }
                    else
                    {
                        x_position = x_position + 0.5f;
                    }

                    Vector3 new_xpos_vector = new Vector3(x_position - targetobject.transform.position.x, 0.0f, 0.0f);
                    targetscript.controller.Move(new_xpos_vector);
                }
            }

            // Facing is rechecked while ignoring air and action state, since the fighters may have
            // crossed sides before landing.
            _CheckLeft(true); // 서로 뒤집어질 때
        }
        else if (bCanControlKey == false) // 조작 불가능 할때
        {
            // Without key control, a fighter that is controllable with an action on keeps its
            // stance through _MoveAuto. With no action on and no stance kept, it falls back to
            // Ready_Stand unless dead or airborne. The missile block is cleared in the first case.
            if (AniComponent.CanControl() == true &&
                AniComponent.IsNowOn() == true)
            {
                _MoveAuto();
                m_bMissileBlock = false;
            }
            else if (AniComponent.IsNowOn() == false &&
                _MoveAuto() == false)
            {
                if (IsDead() == false && IsAir() == false)
                {
                    StartLoopAnimation(enAniCode.Ready_Stand, 0.1f, true, false);
                }
            }
        }
        else // 조작가능 일떼
        {
            // Key-controlled fighters follow the same scheme with _MoveControl, which starts a
            // loop stance from the held direction.
            if (AniComponent.CanControl() == true &&
                AniComponent.IsNowOn() == true)
            {
                _MoveControl();
                m_bMissileBlock = false;
            }
            else if (AniComponent.IsNowOn() == false &&
                _MoveControl() == false)
            {
                if (IsDead() == false && IsAir() == false)
                {
                    StartLoopAnimation(enAniCode.Ready_Stand, 0.1f, true, false);
                }
            }
        }
    }

    // 유저 조작
    private bool _MoveControl()
    {
        // 게임 오버처리 중에는 조작 불가
        if (IsGameOver() == true ||
            targetscript.AniComponent.GetCurAniType() == enAniType._event)
        {
            // No stance change while the match is over or while the opponent plays an event
            // animation.
            return false;
        }

        // 타겟이 가까이 공격중일 때는 ction 대신
        // move back or defence as direction
        bool bTargetNearForBlock = _IsTargetNearForBlock();

        // Directions are tested in the order down, right-down, left-down, right, left, and the
        // first held one decides. Right-down walks forward while crouched, but left-down
        // crouch-guards instead of walking back.
        if (ComboDirectKey.GetButton(enDirectKey.down) == true)
        {
            StartLoopAnimation(enAniCode.Ready_Sit, 0.1f, true, false);
            return true;
        }
        else if (ComboDirectKey.GetButton(enDirectKey.rightdown) == true)
        {
            StartLoopAnimation(enAniCode.Move_ForwardSit, 0.1f, true, false);
            return true;
        }
        else if (ComboDirectKey.GetButton(enDirectKey.leftdown) == true)
        {
            StartLoopAnimation(enAniCode.Ready_DefenceSit, 0.1f, true, false);
            return true;
        }
        else if (ComboDirectKey.GetButton(enDirectKey.right) == true)
        {
            StartLoopAnimation(enAniCode.Move_Forward, 0.1f, true, false);
            return true;
        }
        else if (ComboDirectKey.GetButton(enDirectKey.left) == true)
        {
            // Holding left guards instead of walking away when _IsTargetNearForBlock reports an
            // attacking opponent close by, or a missile block.
            if (bTargetNearForBlock == false)
            {
                StartLoopAnimation(enAniCode.Move_Back, 0.1f, true, false);
            }
            else
            {
                StartLoopAnimation(enAniCode.Ready_DefenceStand, 0.1f, true, false);
            }
            return true;
        }

        return false;
    }

    // 게임 오버 후 조작 
    private bool _MoveAuto()
    {
        // 게임 오버처리 중에는 조작 불가
        if (IsGameOver() == true ||
            targetscript.AniComponent.GetCurAniType() == enAniType._event)
        {
            return false;
        }

        // Keeps the last stance instead of reading keys. Crouch, forward walk and the crouch
        // stances stay as they are, while back-walk and stand guard are re-chosen from the
        // target's state each frame.
        var lastAni = GetLastAniTag();

        if (lastAni == enAniCode.Ready_Sit ||
            lastAni == enAniCode.Move_ForwardSit ||
            lastAni == enAniCode.Ready_DefenceSit ||
            lastAni == enAniCode.Move_Forward)
        {
            // Returning true without a call keeps the running loop clip.
            return true;
        }
        else if (GetLastAniTag() == enAniCode.Move_Back ||
            GetLastAniTag() == enAniCode.Ready_DefenceStand)
        {
            // bControl == true 여러가지 대기 상태중 하나
            bool bTargetNearForBlock = _IsTargetNearForBlock();
            if (bTargetNearForBlock == false)
            {
                StartLoopAnimation(enAniCode.Move_Back, 0.1f, true, false);
            }
            else
            {
                StartLoopAnimation(enAniCode.Ready_DefenceStand, 0.1f, true, false);
            }
            return true;
        }

        return false;
    }

    /// <summary>
    /// Tracks guard intent as 0 (none), 1 (stand, left held) or 2 (crouch, left-down held). The
    /// controlled fighter derives the value from keys each frame and sends it on change in network
    /// play. For the other fighter the value comes from cbRecv_PreBlock, and a value of 2 while
    /// controllable forces the crouch guard stance.
    /// </summary>
    private void Update_PreBlock()
    {
        // 유저
        if (bControl == true)
        {
            // The value is reset every frame, so releasing the key clears the guard.
            nPreBlockFromNetwork = 0;
            if (ComboDirectKey.GetButton(enDirectKey.left) == true)
            {
                nPreBlockFromNetwork = 1;
            }
            else if (ComboDirectKey.GetButton(enDirectKey.leftdown) == true)
            {
                nPreBlockFromNetwork = 2;
            }

            if (MyInfoMgr.instance.IsNetworkPlay() == false)
            {
                return;
            }

            // Only changes are sent: holding left for many frames sends 1 once, and releasing it
            // sends 0 once.
            if (nPreBlockFromNetwork != nLastSendBlockType)
            {
                SendPacket.instance.SendMsg_PreBlock(nPreBlockFromNetwork);
                nLastSendBlockType = nPreBlockFromNetwork;
            }
        }
        // 상대(AI)
        else
        {
            // 서있는 상태에서 방어 자세 include 애니의 경우, 네트워크로 받은 상대의
            // 서있는 블락 명령을 받을 때 애니메이션 Stop되는 버그 수정을 위해
            if (nPreBlockFromNetwork == 2 &&
                AniComponent.CanControl() == true) //--- canControl = ? true = 대기상태 
            {
                // Only the crouch value starts an animation here; a value of 1 affects
                // IsBlockingStandNow without changing the clip.
                StartLoopAnimation(enAniCode.Ready_DefenceSit, 0.1f, true, false);
            }
        }

    }

    /// <summary>
    /// Guard is preferred over walking back when the opponent is in an attack within 2 units on x,
    /// or when m_bMissileBlock is set, whatever the distance.
    /// </summary>
    private bool _IsTargetNearForBlock()
    {
        if (((targetscript.AniComponent.IsAttackNow() == true) &&
            (Mathf.Abs(transform.position.x - targetobject.transform.position.x) < 2.0f)) || // 2유닛 정도 가까울 때 서로 block
            (m_bMissileBlock == true))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Per-frame physics. Direction and speed come from the walk state, the attack move data or a
    /// continuing move, and gravity is applied to f_verticalSpeed. Pushing into the opponent
    /// becomes a shared, slower move, then _TransformPosition moves the fighter and facing is
    /// updated.
    /// </summary>
    public void Update_Move()
    {
        float fGravity = fDefGravity;

        Vector3 vecMoveDir = Vector3.zero;
        // f_moveSpeed is set by StartLoopAnimation for walks; attack and continuing moves replace
        // it for this frame only.
        float fMoveSpeed = f_moveSpeed;

        // While AniComponent holds the animation stopped, the fighter neither moves nor falls.
        if (AniComponent.IsAniStopNow() == true)
        {
            return;
        }

        if ((Mathf.Abs(transform.position.x - targetobject.transform.position.x) < 0.9f) &&
            (Mathf.Abs(transform.position.y - targetobject.transform.position.y) < 1.5f))
        {
            b_CollisionNowWithTarget = true;
        }
        else
        {
            b_CollisionNowWithTarget = false;
        }

        if (tagMovDir != enMovDir.stop)
        {
            // Walking proceeds unless it is a forward walk into a touching opponent that is pinned
            // to a wall while this fighter is not. Walking back is never blocked here.
            if (b_CollisionNowWithTarget == false ||
                b_CollisionNowWithWall == true ||
                targetscript.b_CollisionNowWithWall == false ||
                tagMovDir != enMovDir.run)
            {
                vecMoveDir = CalcMoveDir(b_left, tagMovDir);
            }
        }
        else if (AniComponent.IsAttackMoveNow() == true)
        {
            // Attack moves use the forward direction; a negative speed from GetCurActMoveSpeed
            // moves the fighter backward.
            vecMoveDir = CalcMoveDir(b_left, enMovDir.run);
            fMoveSpeed = AniComponent.GetCurActMoveSpeed();
            // The launch happens once per move. An upward speed from MoveData replaces
            // f_verticalSpeed; otherwise a nonzero vertical speed is set to 1. SetMoveStart then
            // marks the launch as done.
            if (AniComponent.IsMoveStart() == false)
            {
                if (AniComponent.MoveData.fVerSpeed > 0.0f)
                {
                    f_verticalSpeed = AniComponent.MoveData.fVerSpeed;
                }
                else if (f_verticalSpeed != 0.0f)
                {
                    f_verticalSpeed = 1.0f;
                }

                AniComponent.SetMoveStart();
            }

            // A positive gravity in the move data replaces the default for this frame.
            if (AniComponent.MoveData.fGravity > 0.0f)
            {
                fGravity = AniComponent.MoveData.fGravity;
            }

            // A fighter moving backward into a wall while taking damage stays put. The
            // wall-adjusted speed is applied to the opponent with the sign reversed.
            if (b_CollisionNowWithWall == true &&
                fMoveSpeed < 0.0f &&
                AniComponent.IsDamageNow() == true)
            {
                fMoveSpeed = AniComponent.ChangeActMoveSpeedByWall();
                targetscript._TransformPosition(vecMoveDir, -fMoveSpeed, 0.0f, true);
                fMoveSpeed = 0;
            }
        }
        else if (AniComponent.IsContinueMoveNow() == true)
        {
            // Continuing moves use the forward direction, their own horizontal speed and, if
            // positive, their own gravity.
            vecMoveDir = CalcMoveDir(b_left, enMovDir.run);
            fMoveSpeed = AniComponent.GetContinueHorSpeed();

            if (AniComponent.GetContinueGravity() > 0.0f)
            {
                fGravity = AniComponent.GetContinueGravity();
            }
        }

        // Gravity integrates every frame, even on the ground. With the default 20 and a
        // 0.02-second frame the speed drops by 0.4. After the move, a grounded fighter has it
        // reset to 0, so each frame sends a small downward step that keeps isGrounded true.
        f_verticalSpeed -= fGravity * Time.deltaTime;

        if (b_CollisionNowWithTarget == true)
        {
            // Pushing applies to forward walking and to attack moves outside damage. It applies
            // only when the move heads toward the opponent: rightward while left of it, or
            // leftward while right of it.
            if (tagMovDir == enMovDir.run ||
                (AniComponent.IsAttackMoveNow() == true &&
                    AniComponent.IsDamageNow() == false))
            {
                if (((transform.position.x < targetobject.transform.position.x) && (vecMoveDir.x * fMoveSpeed) > 0.0f) ||
                    ((transform.position.x > targetobject.transform.position.x) && (vecMoveDir.x * fMoveSpeed) < 0.0f))
                {
                    // Unless only the opponent is pinned to a wall, both fighters move at half
                    // speed, the opponent through its own _TransformPosition; a walk at 2 units
                    // per second moves both at 1. If only the opponent is at a wall, this fighter
                    // stops.
                    if (targetscript.b_CollisionNowWithWall == false ||
                        (b_CollisionNowWithWall == true &&
                            targetscript.b_CollisionNowWithWall == true))
                    {
                        fMoveSpeed = fMoveSpeed * 0.5f;
                        targetscript._TransformPosition(vecMoveDir, fMoveSpeed, 0.0f, true);
                    }
                    else
                    {
                        fMoveSpeed = 0.0f;
                    }
                }
            }
        }

        // Horizontal and vertical motion go through one CharacterController.Move, so walking and
        // falling share the same collision pass.
        _TransformPosition(vecMoveDir, fMoveSpeed, f_verticalSpeed, true);

        if (IsGrounded() == true)
        {
            f_verticalSpeed = 0.0f;
        }

        _CheckLeft(false);
    }

    /// <summary>
    /// Moves this fighter by dir × speed plus the vertical speed, scaled by Time.deltaTime when
    /// bApplyDelta is set. It then pins z to 0 and keeps the fighters from drifting more than 8
    /// units apart on x. Example: dir (1,0,0), speed 2, vertical −0.4 and a 0.02-second frame give
    /// a move of (0.04, −0.008, 0).
    /// </summary>
    public void _TransformPosition(Vector3 dir, float speed, float vertical, bool bApplyDelta)
    {
        // The x before moving is kept so an outward step can be undone.
        float fFixXPosition = transform.position.x;

        float deltaTime = Time.deltaTime;

        Vector3 vecDest = dir * speed + new Vector3(0, vertical, 0);
        if (bApplyDelta == true)
        {
            vecDest *= deltaTime; // 프레임 보정
        }

        controller.Move(vecDest); //--- vecDest를 controller(charactercontroller)의 bounds를 기준으로 움직임 

        //---------------------
        transform.position = new Vector3(transform.position.x, transform.position.y, 0.0f);

        // Beyond 8 units apart, only an outward move is undone. For example, the left fighter at
        // −4.10, with the opponent at 4.00, steps to −4.14 (8.14 apart, x decreased) and is put
        // back to −4.10, while a step toward the opponent stays.
        if (Mathf.Abs(transform.position.x - targetscript.transform.position.x) > 8)
        {
            if (b_left == true)
            {
                if (transform.position.x < fFixXPosition)
                {
                    transform.position = new Vector3(fFixXPosition, transform.position.y, transform.position.z);
                }
            }
            else
            {
                if (transform.position.x > fFixXPosition)
                {
                    transform.position = new Vector3(fFixXPosition, transform.position.y, transform.position.z);
                }
            }
        }
        //-----------------------

        ObjectShadow.transform.position = new Vector3(transform.position.x, ObjectShadow.transform.position.y, ObjectShadow.transform.position.z);
    }



    /// <summary>
    /// Flips facing once the fighters have crossed on x. With bIgnoreState false, the check waits
    /// until the fighter is on the ground with no action on, so sides do not switch mid-action; the
    /// landing and jump code passes true to force it.
    /// </summary>
    public void _CheckLeft(bool bIgnoreState)
    {
        if (bIgnoreState == false)
        {
            if (AniComponent.IsAirNow() == true)
            {
                return;
            }

            if (AniComponent.IsNowOn() == true)
            {
                return;
            }
        }

        if (b_left == true)
        {
            if (transform.position.x > targetobject.transform.position.x)
            {
                _ChangePosition(false);
            }
        }
        else
        {
            if (transform.position.x < targetobject.transform.position.x)
            {
                _ChangePosition(true);
            }
        }
    }

    /// <summary>
    /// Sets b_left and the mirrored transform. The right side uses a 180-degree z rotation with
    /// every scale axis negative; the left side uses the plain rotation with positive scale. Taking
    /// absolute values first makes repeated calls give the same result.
    /// </summary>
    public void _ChangePosition(bool bLeft)
    {
        if (bLeft == false)
        {
            b_left = false;
            transform.rotation = Quaternion.Euler(new Vector3(0.0f, 90.0f, 180.0f));
            transform.localScale = new Vector3(Mathf.Abs(transform.localScale.x), Mathf.Abs(transform.localScale.y), Mathf.Abs(transform.localScale.z)) * (-1.0f);
        }
        else
        {
            b_left = true;
            transform.rotation = Quaternion.Euler(new Vector3(0.0f, 90.0f, 0.0f));
            transform.localScale = new Vector3(Mathf.Abs(transform.localScale.x), Mathf.Abs(transform.localScale.y), Mathf.Abs(transform.localScale.z));
        }
    }

    /// <summary>
    /// The value of nLoopCount at the last local loop request; it starts at -1 so the first frame
    /// is never blocked.
    /// </summary>
    private int nLastAniLoopCnt = -1;
    /// <summary>
    /// Starts one of the eight loop stances and sets the walk state for it. Local requests are
    /// limited to one per frame; network requests are not. A request for the animation already in
    /// LastAniTag, or any request while dead, is ignored. Walk codes set tagMovDir and f_moveSpeed
    /// from the four speed fields, and sit codes mark the react type as sit.
    /// </summary>
    public void StartLoopAnimation(enAniCode anitag, float fadetime = 0.1f, bool bStop = true, bool bViaNet = false)
    {
        if (IsDead() == true)
        {
            return;
        }

        if (bViaNet == false)
        {
            if (nLastAniLoopCnt == nLoopCount)
            {
                return;
            }
            // For example, if Update_ControlNormal starts Ready_Stand for the non-controlled
            // fighter, a Update_PreBlock request later in the same frame is dropped.
            nLastAniLoopCnt = nLoopCount;
        }

        if (anitag == LastAniTag)
        {
            return;
        }

        // The walk state is cleared and the react type reset to stand before the clip starts; both
        // are set again below for walking and sitting codes.
        tagMovDir = enMovDir.stop;
        AniComponent.InitAniVar();

        AniComponent.SetReactType(enReactType.stand);

        // The clip cross-fades over 0.07 seconds without stopping other clips.
        StartAnimation(anitag, 0.07f, false, false);

        if (anitag == enAniCode.Move_Back)
        {
            tagMovDir = enMovDir.back;
            f_moveSpeed = fStandMoveBackSpeed;
        }
        else if (anitag == enAniCode.Move_Forward)
        {
            tagMovDir = enMovDir.run;
            f_moveSpeed = fStandMoveForwardSpeed;
        }
        else if (anitag == enAniCode.Move_BackSit)
        {
            tagMovDir = enMovDir.back;
            f_moveSpeed = fSitMoveBackSpeed;
            AniComponent.SetReactType(enReactType.sit);
        }
        else if (anitag == enAniCode.Move_ForwardSit)
        {
            tagMovDir = enMovDir.run;
            f_moveSpeed = fSitMoveForwardSpeed;
            AniComponent.SetReactType(enReactType.sit);
        }
        else if (anitag == enAniCode.Ready_Sit)
        {
            AniComponent.SetReactType(enReactType.sit);
        }
        else if (anitag == enAniCode.Ready_DefenceSit)
        {
            AniComponent.SetReactType(enReactType.sit);
        }
    }

    /// <summary>
    /// Walk speeds in units per second, copied into f_moveSpeed by StartLoopAnimation. CalcMoveDir
    /// supplies the direction.
    /// </summary>
    public float fStandMoveForwardSpeed = 2;
    public float fStandMoveBackSpeed = 1;
    public float fSitMoveForwardSpeed = 1;
    public float fSitMoveBackSpeed = 0.5f;

    public void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Wall")
        {
            b_CollisionNowWithWall = true;
        }
    }

    public void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Wall")
        {
            b_CollisionNowWithWall = false;
        }
    }

    public bool IsGrounded()
    {
        b_Grounded = controller.isGrounded;

        return b_Grounded;
    }

    /// <summary>
    /// A fighter counts as dead if its gauge says so, or if it has lost on remaining HP after time
    /// over. In time-attack mode the Player-tagged fighter loses at time over and the other never
    /// does. Otherwise the fighter with the higher ratio of current to maximum HP lives, and an
    /// exact tie counts as a loss only for the Player-tagged fighter.
    /// </summary>
    public bool IsDead()
    {
        if (IsRealDead() == true)
        {
            return true;
        }

        if (FightSceneMgr.instance.IsTimeOver() == true)
        {
            // aimode 일떈 무조건 졌다고 한다
            if (MyInfoMgr.instance.IsTimeAtkMode())
            {
                if (this.tag == "Player")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // 체력의 남은 비율을 계산
            //---------------
            if ((ScrGaugeBar.GetCurHP() / ScrGaugeBar.GetMaxHP()) >
                (targetscript.ScrGaugeBar.GetCurHP()) / targetscript.ScrGaugeBar.GetMaxHP())
            {
                return false;
            }
            else if ((ScrGaugeBar.GetCurHP() / ScrGaugeBar.GetMaxHP()) ==
                (targetscript.ScrGaugeBar.GetCurHP() / targetscript.ScrGaugeBar.GetMaxHP()))
            {
                // 동일하다면 로컬만 진 것으로
                if (this.tag == "Player")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    public bool IsRealDead()
    {
        // Before Start assigns the gauge bar, the fighter counts as alive.
        if (ScrGaugeBar == null)
        {
            return false;
        }

        if (ScrGaugeBar.IsDead() == true)
        {
            return true;
        }

        return false;
    }

    public bool IsAir()
    {
        return (AniComponent.IsAirNow());
    }

    public bool IsGameOver()
    {
        // True once either fighter is dead by IsDead, including a time-over decision.
        return (IsDead() || targetscript.IsDead());
    }

    /// <summary>
    /// Turns a side and a walk state into a unit x vector. Run points toward +x for the left
    /// fighter and −x for the right one, back points the other way, and stop gives zero. For
    /// example, a right-side fighter walking back gets (1, 0, 0).
    /// </summary>
    public Vector3 CalcMoveDir(bool left, enMovDir movdir)
    {
        Vector3 vecMove = Vector3.zero;

        if (movdir == enMovDir.run)
        {
            if (left == true)
            {
                vecMove = new Vector3(1.0f, 0.0f, 0.0f);
            }
            else
            {
                vecMove = new Vector3(-1.0f, 0.0f, 0.0f);
            }
        }
        else if (movdir == enMovDir.back)
        {
            if (left == true)
            {
                vecMove = new Vector3(-1.0f, 0.0f, 0.0f);
            }
            else
            {
                vecMove = new Vector3(1.0f, 0.0f, 0.0f);
            }
        }

        return vecMove;
    }

    /// <summary>
    /// Matches one key definition against current input. A single direction must be held now, other
    /// direction lists go through ComboDirectKey.CheckCombo, and the action button must then pass
    /// PressActionKey.CheckKey.
    /// </summary>
    private bool CheckButton(CAniKeyData keydata, bool bWaitReserve)
    {
        // A definition with no direction and an action-button value of 3 or more is rejected
        // before any input is read.
        if (keydata.tagDirectButton.Length <= 0 &&
            (int)keydata.tagActionButton >= 3)
        {
            return false;
        }

        // 방향 조작
        if (keydata.tagDirectButton.Length == 1)
        {
            if (ComboDirectKey.GetButton(keydata.tagDirectButton[0]) == false)
            {
                return false;
            }
        }
        else if (ComboDirectKey.CheckCombo(keydata) == false)
        {
            // An empty direction list with an action-button value below 3 also reaches CheckCombo
            // here.
            return false;
        }

        // 액션 조작
        return PressActionKey.CheckKey(keydata, bWaitReserve);
    }

    //-------------------------


    public CAniInfo GetAniInfo(enAniCode code)
    {
        // 공격, 잡기, 특수공격(무시또는 점프방어 등등 포함), 
        // 점프, 대쉬, 
        // 맞음 ( 히트 상태 ), 
        // 대기상태, 
        if (enAniCode.Jump_Forward == code)
        {
            // Maps an action code to its inspector-assigned info by comparing codes one by one.
            // The eight loop codes, MAX and any unlisted code return null, which callers treat as
            // no action data.
            return AniInfo_Jump_Forward;
        }
        else if (enAniCode.Jump_Back == code)
        {
            return AniInfo_Jump_Back;
        }
        else if (enAniCode.Jump_Stand == code)
        {
            return AniInfo_Jump_Stand;
        }
        else if (enAniCode.Jump_ForwardDash == code)
        {
            return AniInfo_Jump_ForwardDash;
        }
        else if (enAniCode.Jump_BackDash == code)
        {
            return AniInfo_Jump_BackDash;
        }
        else if (enAniCode.Dash_Forward == code)
        {
            return AniInfo_Dash_Forward;
        }
        else if (enAniCode.Dash_Back == code)
        {
            return AniInfo_Dash_Back;
        }
        else if (enAniCode.Dash_Dodge == code)
        {
            return AniInfo_Dash_Dodge;
        }
        else if (enAniCode.Special_Dodge01 == code)
        {
            return AniInfo_Special_Dodge01;
        }
        else if (enAniCode.Special_Dodge02 == code)
        {
            return AniInfo_Special_Dodge02;
        }
        else if (enAniCode.Special_Dodge03 == code)
        {
            return AniInfo_Special_Dodge03;
        }
        else if (enAniCode.Attack_Basic01 == code)
        {
            return AniInfo_Attack_Basic01;
        }
        else if (enAniCode.Attack_Basic02 == code)
        {
            return AniInfo_Attack_Basic02;
        }
        else if (enAniCode.Attack_Basic03 == code)
        {
            return AniInfo_Attack_Basic03;
        }
        else if (enAniCode.Attack_Basic04 == code)
        {
            return AniInfo_Attack_Basic04;
        }
        else if (enAniCode.Attack_Basic05 == code)
        {
            return AniInfo_Attack_Basic05;
        }
        else if (enAniCode.Attack_Basic06 == code)
        {
            return AniInfo_Attack_Basic06;
        }
        else if (enAniCode.Attack_Basic07 == code)
        {
            return AniInfo_Attack_Basic07;
        }
        else if (enAniCode.Attack_Basic08 == code)
        {
            return AniInfo_Attack_Basic08;
        }
        else if (enAniCode.Attack_Basic09 == code)
        {
            return AniInfo_Attack_Basic09;
        }
        else if (enAniCode.Attack_Basic10 == code)
        {
            return AniInfo_Attack_Basic10;
        }
        else if (enAniCode.Attack_Basic11 == code)
        {
            return AniInfo_Attack_Basic11;
        }
        else if (enAniCode.Attack_Basic12 == code)
        {
            return AniInfo_Attack_Basic12;
        }
        else if (enAniCode.Attack_Basic13 == code)
        {
            return AniInfo_Attack_Basic13;
        }
        else if (enAniCode.Attack_Basic14 == code)
        {
            return AniInfo_Attack_Basic14;
        }
        else if (enAniCode.Attack_Basic15A == code)
        {
            return AniInfo_Attack_Basic15A;
        }
        else if (enAniCode.Attack_Basic15B == code)
        {
            return AniInfo_Attack_Basic15B;
        }
        else if (enAniCode.Attack_Basic15C == code)
        {
            return AniInfo_Attack_Basic15C;
        }
        else if (enAniCode.Attack_Basic16 == code)
        {
            return AniInfo_Attack_Basic16;
        }
        else if (enAniCode.Attack_Basic17 == code)
        {
            return AniInfo_Attack_Basic17;
        }
        else if (enAniCode.Attack_Basic18 == code)
        {
            return AniInfo_Attack_Basic18;
        }
        else if (enAniCode.Attack_Basic19 == code)
        {
            return AniInfo_Attack_Basic19;
        }
        else if (enAniCode.Attack_Basic19S == code)
        {
            return AniInfo_Attack_Basic19S;
        }
        else if (enAniCode.Attack_Basic20 == code)
        {
            return AniInfo_Attack_Basic20;
        }
        else if (enAniCode.Attack_Basic21 == code)
        {
            return AniInfo_Attack_Basic21;
        }
        else if (enAniCode.Attack_Basic22 == code)
        {
            return AniInfo_Attack_Basic22;
        }
        else if (enAniCode.Attack_Basic23 == code)
        {
            return AniInfo_Attack_Basic23;
        }
        else if (enAniCode.Attack_Basic24 == code)
        {
            return AniInfo_Attack_Basic24;
        }
        else if (enAniCode.Attack_Basic25 == code)
        {
            return AniInfo_Attack_Basic25;
        }
        else if (enAniCode.Attack_Basic26 == code)
        {
            return AniInfo_Attack_Basic26;
        }
        else if (enAniCode.Attack_Basic27 == code)
        {
            return AniInfo_Attack_Basic27;
        }
        else if (enAniCode.Attack_Basic28 == code)
        {
            return AniInfo_Attack_Basic28;
        }
        else if (enAniCode.Attack_Basic29 == code)
        {
            return AniInfo_Attack_Basic29;
        }
        else if (enAniCode.Attack_Basic30 == code)
        {
            return AniInfo_Attack_Basic30;
        }
        else if (enAniCode.Attack_Basic31 == code)
        {
            return AniInfo_Attack_Basic31;
        }
        else if (enAniCode.Attack_Basic32 == code)
        {
            return AniInfo_Attack_Basic32;
        }
        else if (enAniCode.Attack_Basic33 == code)
        {
            return AniInfo_Attack_Basic33;
        }
        else if (enAniCode.Attack_Basic34 == code)
        {
            return AniInfo_Attack_Basic34;
        }
        else if (enAniCode.Attack_Basic35 == code)
        {
            return AniInfo_Attack_Basic35;
        }
        else if (enAniCode.Attack_Basic36 == code)
        {
            return AniInfo_Attack_Basic36;
        }
        else if (enAniCode.Attack_Basic37 == code)
        {
            return AniInfo_Attack_Basic37;
        }
        else if (enAniCode.Attack_Basic38 == code)
        {
            return AniInfo_Attack_Basic38;
        }
        else if (enAniCode.Attack_Basic39 == code)
        {
            return AniInfo_Attack_Basic39;
        }
        else if (enAniCode.Attack_Basic40 == code)
        {
            return AniInfo_Attack_Basic40;
        }
        else if (enAniCode.Attack_Special01 == code)
        {
            return AniInfo_Attack_Special01;
        }
        else if (enAniCode.Attack_Special02 == code)
        {
            return AniInfo_Attack_Special02;
        }
        else if (enAniCode.Attack_Special03 == code)
        {
            return AniInfo_Attack_Special03;
        }
        else if (enAniCode.Attack_Cash == code)
        {
            return AniInfo_Attack_Cash;
        }
        else if (enAniCode.Attack_Provoke == code)
        {
            return AniInfo_Attack_Provoke;
        }
        else if (enAniCode.React_Stand1 == code)
        {
            return AniInfo_React_Stand1;
        }
        else if (enAniCode.React_Stand2 == code)
        {
            return AniInfo_React_Stand2;
        }
        else if (enAniCode.React_Stand3 == code)
        {
            return AniInfo_React_Stand3;
        }
        else if (enAniCode.React_Sit1 == code)
        {
            return AniInfo_React_Sit1;
        }
        else if (enAniCode.React_Sit2 == code)
        {
            return AniInfo_React_Sit2;
        }
        else if (enAniCode.React_Sit3 == code)
        {
            return AniInfo_React_Sit3;
        }
        else if (enAniCode.React_Air1 == code)
        {
            return AniInfo_React_Air1;
        }
        else if (enAniCode.React_Air2 == code)
        {
            return AniInfo_React_Air2;
        }
        else if (enAniCode.React_Air3 == code)
        {
            return AniInfo_React_Air3;
        }
        else if (enAniCode.React_Down == code)
        {
            return AniInfo_React_Down;
        }
        else if (enAniCode.React_Trip == code)
        {
            return AniInfo_React_Trip;
        }
        else if (enAniCode.React_Hitup1 == code)
        {
            return AniInfo_React_Hitup1;
        }
        else if (enAniCode.React_Hitup2 == code)
        {
            return AniInfo_React_Hitup2;
        }
        else if (enAniCode.React_Hitup3 == code)
        {
            return AniInfo_React_Hitup3;
        }
        else if (enAniCode.React_Cri1 == code)
        {
            return AniInfo_React_Cri1;
        }
        else if (enAniCode.React_Cri2 == code)
        {
            return AniInfo_React_Cri2;
        }
        else if (enAniCode.React_Push == code)
        {
            return AniInfo_React_Push;
        }
        else if (enAniCode.React_PushAir == code)   //0.10  push에 사용되는 모션은 때구름 없음. push/pushAir
        {
            return AniInfo_React_PushAir;
        }
        else if (enAniCode.React_knock == code)
        {
            return AniInfo_React_knock;
        }
        else if (enAniCode.React_Death == code)
        {
            return AniInfo_React_Death;
        }
        else if (enAniCode.React_Defence1 == code)
        {
            return AniInfo_React_Defence1;
        }
        else if (enAniCode.React_Defence2 == code)
        {
            return AniInfo_React_Defence2;
        }
        else if (enAniCode.React_Defence3 == code)
        {
            return AniInfo_React_Defence3;
        }
        else if (enAniCode.React_DefenceSit1 == code)
        {
            return AniInfo_React_DefenceSit1;
        }
        else if (enAniCode.React_DefenceSit2 == code)
        {
            return AniInfo_React_DefenceSit2;
        }
        else if (enAniCode.React_DefenceSit3 == code)
        {
            return AniInfo_React_DefenceSit3;
        }
        else if (enAniCode.Caught_01A == code)
        {
            return AniInfo_Caught_01A;
        }
        else if (enAniCode.Caught_02A == code)
        {
            return AniInfo_Caught_02A;
        }
        else if (enAniCode.Caught_03A == code)
        {
            return AniInfo_Caught_03A;
        }
        else if (enAniCode.Caught_03B == code)
        {
            return AniInfo_Caught_03B;
        }
        else if (enAniCode.Caught_03C == code)
        {
            return AniInfo_Caught_03C;
        }
        else if (enAniCode.Caught_04A == code)
        {
            return AniInfo_Caught_04A;
        }
        else if (enAniCode.Caught_04B == code)
        {
            return AniInfo_Caught_04B;
        }
        else if (enAniCode.Caught_04C == code)
        {
            return AniInfo_Caught_04C;
        }
        else if (enAniCode.Caught_04D == code)
        {
            return AniInfo_Caught_04D;
        }
        else if (enAniCode.Caught_05A == code)
        {
            return AniInfo_Caught_05A;
        }
        else if (enAniCode.Caught_06A == code)
        {
            return AniInfo_Caught_06A;
        }
        else if (enAniCode.Caught_07A == code)
        {
            return AniInfo_Caught_07A;
        }
        else if (enAniCode.Caught_07B == code)
        {
            return AniInfo_Caught_07B;
        }
        else if (enAniCode.Caught_08A == code)
        {
            return AniInfo_Caught_08A;
        }
        else if (enAniCode.Caught_08B == code)
        {
            return AniInfo_Caught_08B;
        }
        else if (enAniCode.Caught_09A == code)
        {
            return AniInfo_Caught_09A;
        }
        else if (enAniCode.Caught_10A == code)
        {
            return AniInfo_Caught_10A;
        }
        else if (enAniCode.Caught_11A == code)
        {
            return AniInfo_Caught_11A;
        }
        else if (enAniCode.Caught_12A == code)
        {
            return AniInfo_Caught_12A;
        }
        else if (enAniCode.Caught_13A == code)
        {
            return AniInfo_Caught_13A;
        }
        else if (enAniCode.Land_Jump == code)
        {
            return AniInfo_Land_Jump;
        }
        else if (enAniCode.Land_Fall == code)
        {
            return AniInfo_Land_Fall;
        }
        else if (enAniCode.Land_Death == code)
        {
            return AniInfo_Land_Death;
        }
        else if (enAniCode.Land_BreakFall == code)
        {
            return AniInfo_Land_BreakFall;
        }
        else if (enAniCode.Event_BattleStart == code)
        {
            return AniInfo_Event_BattleStart;
        }
        if (enAniCode.Event_Win == code)
        {
            return AniInfo_Event_Win;
        }

        return null;
    }

    public enAniCode GetLastAniTag()
    {
        return LastAniTag;
    }

    /// <summary>
    /// Prepares animation data once per fighter. Stance clips get WrapMode.Loop and action clips
    /// ClampForever, so actions hold their last frame. Each info is given its type, ArrayAniClip is
    /// filled by code, and each info in the scanned range is stamped with its code.
    /// </summary>
    public void InitAnimation()
    {
        // 121 slots, the same bound the network handlers check before indexing.
        ArrayAniClip = new AnimationClip[121];
        ArrayAniInfo = new enAniCode[110];

        // Stance clips are read by name without a null check, so all eight must be assigned.
        animation[Animation_Ready_Stand.name].wrapMode = WrapMode.Loop;
        animation[Animation_Ready_Sit.name].wrapMode = WrapMode.Loop;
        animation[Animation_Ready_DefenceStand.name].wrapMode = WrapMode.Loop;
        animation[Animation_Ready_DefenceSit.name].wrapMode = WrapMode.Loop;
        animation[Animation_Move_Forward.name].wrapMode = WrapMode.Loop;
        animation[Animation_Move_Back.name].wrapMode = WrapMode.Loop;
        animation[Animation_Move_ForwardSit.name].wrapMode = WrapMode.Loop;
        animation[Animation_Move_BackSit.name].wrapMode = WrapMode.Loop;

        // Jump infos are typed jump; the type decides landing choice, network routing and which
        // filters in Update_ControlAction apply.
        AniInfo_Jump_Forward.SetAniType(enAniType.jump);
        if (AniInfo_Jump_Forward.AniClip)
        {
            animation[AniInfo_Jump_Forward.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Jump_Back.SetAniType(enAniType.jump);
        if (AniInfo_Jump_Back.AniClip)
        {
            animation[AniInfo_Jump_Back.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Jump_Stand.SetAniType(enAniType.jump);
        if (AniInfo_Jump_Stand.AniClip)
        {
            animation[AniInfo_Jump_Stand.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Jump_ForwardDash.SetAniType(enAniType.jump);
        if (AniInfo_Jump_ForwardDash.AniClip)
        {
            animation[AniInfo_Jump_ForwardDash.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Jump_BackDash.SetAniType(enAniType.jump);
        if (AniInfo_Jump_BackDash.AniClip)
        {
            animation[AniInfo_Jump_BackDash.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Dash_Forward.SetAniType(enAniType.dash);
        if (AniInfo_Dash_Forward.AniClip)
        {
            animation[AniInfo_Dash_Forward.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Dash_Back.SetAniType(enAniType.dash);
        if (AniInfo_Dash_Back.AniClip)
        {
            animation[AniInfo_Dash_Back.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Dash_Dodge.SetAniType(enAniType.dash);
        if (AniInfo_Dash_Dodge.AniClip)
        {
            animation[AniInfo_Dash_Dodge.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        // Special_Dodge01 and 02 are typed attack, but Special_Dodge03 is typed dash, so the first
        // two follow attack rules wherever GetAniType or the current type is tested.
        AniInfo_Special_Dodge01.SetAniType(enAniType.attack);
        if (AniInfo_Special_Dodge01.AniClip)
        {
            animation[AniInfo_Special_Dodge01.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Special_Dodge02.SetAniType(enAniType.attack);
        if (AniInfo_Special_Dodge02.AniClip)
        {
            animation[AniInfo_Special_Dodge02.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Special_Dodge03.SetAniType(enAniType.dash);
        if (AniInfo_Special_Dodge03.AniClip)
        {
            animation[AniInfo_Special_Dodge03.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic01.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic01.AniClip)
        {
            animation[AniInfo_Attack_Basic01.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic02.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic02.AniClip)
        {
            animation[AniInfo_Attack_Basic02.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic03.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic03.AniClip)
        {
            animation[AniInfo_Attack_Basic03.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic04.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic04.AniClip)
        {
            animation[AniInfo_Attack_Basic04.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic05.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic05.AniClip)
        {
            animation[AniInfo_Attack_Basic05.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic06.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic06.AniClip)
        {
            animation[AniInfo_Attack_Basic06.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic07.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic07.AniClip)
        {
            animation[AniInfo_Attack_Basic07.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic08.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic08.AniClip)
        {
            animation[AniInfo_Attack_Basic08.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic09.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic09.AniClip)
        {
            animation[AniInfo_Attack_Basic09.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic10.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic10.AniClip)
        {
            animation[AniInfo_Attack_Basic10.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic11.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic11.AniClip)
        {
            animation[AniInfo_Attack_Basic11.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic12.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic12.AniClip)
        {
            animation[AniInfo_Attack_Basic12.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic13.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic13.AniClip)
        {
            animation[AniInfo_Attack_Basic13.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic14.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic14.AniClip)
        {
            animation[AniInfo_Attack_Basic14.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic15A.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic15A.AniClip)
        {
            animation[AniInfo_Attack_Basic15A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic15B.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic15B.AniClip)
        {
            animation[AniInfo_Attack_Basic15B.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic15C.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic15C.AniClip)
        {
            animation[AniInfo_Attack_Basic15C.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic16.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic16.AniClip)
        {
            animation[AniInfo_Attack_Basic16.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic17.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic17.AniClip)
        {
            animation[AniInfo_Attack_Basic17.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic18.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic18.AniClip)
        {
            animation[AniInfo_Attack_Basic18.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic19.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic19.AniClip)
        {
            animation[AniInfo_Attack_Basic19.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic19S.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic19S.AniClip)
        {
            animation[AniInfo_Attack_Basic19S.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic20.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic20.AniClip)
        {
            animation[AniInfo_Attack_Basic20.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic21.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic21.AniClip)
        {
            animation[AniInfo_Attack_Basic21.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic22.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic22.AniClip)
        {
            animation[AniInfo_Attack_Basic22.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic23.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic23.AniClip)
        {
            animation[AniInfo_Attack_Basic23.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic24.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic24.AniClip)
        {
            animation[AniInfo_Attack_Basic24.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic25.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic25.AniClip)
        {
            animation[AniInfo_Attack_Basic25.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic26.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic26.AniClip)
        {
            animation[AniInfo_Attack_Basic26.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic27.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic27.AniClip)
        {
            animation[AniInfo_Attack_Basic27.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic28.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic28.AniClip)
        {
            animation[AniInfo_Attack_Basic28.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic29.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic29.AniClip)
        {
            animation[AniInfo_Attack_Basic29.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic30.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic30.AniClip)
        {
            animation[AniInfo_Attack_Basic30.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic31.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic31.AniClip)
        {
            animation[AniInfo_Attack_Basic31.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic32.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic32.AniClip)
        {
            animation[AniInfo_Attack_Basic32.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic33.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic33.AniClip)
        {
            animation[AniInfo_Attack_Basic33.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic34.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic34.AniClip)
        {
            animation[AniInfo_Attack_Basic34.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic35.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic35.AniClip)
        {
            animation[AniInfo_Attack_Basic35.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic36.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic36.AniClip)
        {
            animation[AniInfo_Attack_Basic36.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic37.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic37.AniClip)
        {
            animation[AniInfo_Attack_Basic37.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic38.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic38.AniClip)
        {
            animation[AniInfo_Attack_Basic38.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic39.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic39.AniClip)
        {
            animation[AniInfo_Attack_Basic39.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Basic40.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Basic40.AniClip)
        {
            animation[AniInfo_Attack_Basic40.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Special01.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Special01.AniClip)
        {
            animation[AniInfo_Attack_Special01.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Special02.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Special02.AniClip)
        {
            animation[AniInfo_Attack_Special02.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Special03.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Special03.AniClip)
        {
            animation[AniInfo_Attack_Special03.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Cash.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Cash.AniClip)
        {
            animation[AniInfo_Attack_Cash.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Attack_Provoke.SetAniType(enAniType.attack);
        if (AniInfo_Attack_Provoke.AniClip)
        {
            animation[AniInfo_Attack_Provoke.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        // React infos, including the defence reactions, are typed react; while this fighter is in
        // one and not controllable, Update skips the opponent's combo reset.
        AniInfo_React_Stand1.SetAniType(enAniType.react);
        if (AniInfo_React_Stand1.AniClip)
        {
            animation[AniInfo_React_Stand1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Stand2.SetAniType(enAniType.react);
        if (AniInfo_React_Stand2.AniClip)
        {
            animation[AniInfo_React_Stand2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Stand3.SetAniType(enAniType.react);
        if (AniInfo_React_Stand3.AniClip)
        {
            animation[AniInfo_React_Stand3.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Sit1.SetAniType(enAniType.react);
        if (AniInfo_React_Sit1.AniClip)
        {
            animation[AniInfo_React_Sit1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Sit2.SetAniType(enAniType.react);
        if (AniInfo_React_Sit2.AniClip)
        {
            animation[AniInfo_React_Sit2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Sit3.SetAniType(enAniType.react);
        if (AniInfo_React_Sit3.AniClip)
        {
            animation[AniInfo_React_Sit3.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Air1.SetAniType(enAniType.react);
        if (AniInfo_React_Air1.AniClip)
        {
            animation[AniInfo_React_Air1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Air2.SetAniType(enAniType.react);
        if (AniInfo_React_Air2.AniClip)
        {
            animation[AniInfo_React_Air2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Air3.SetAniType(enAniType.react);
        if (AniInfo_React_Air3.AniClip)
        {
            animation[AniInfo_React_Air3.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Down.SetAniType(enAniType.react);
        if (AniInfo_React_Down.AniClip)
        {
            animation[AniInfo_React_Down.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Trip.SetAniType(enAniType.react);
        if (AniInfo_React_Trip.AniClip)
        {
            animation[AniInfo_React_Trip.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Hitup1.SetAniType(enAniType.react);
        if (AniInfo_React_Hitup1.AniClip)
        {
            animation[AniInfo_React_Hitup1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Hitup2.SetAniType(enAniType.react);
        if (AniInfo_React_Hitup2.AniClip)
        {
            animation[AniInfo_React_Hitup2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Hitup3.SetAniType(enAniType.react);
        if (AniInfo_React_Hitup3.AniClip)
        {
            animation[AniInfo_React_Hitup3.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Cri1.SetAniType(enAniType.react);
        if (AniInfo_React_Cri1.AniClip)
        {
            animation[AniInfo_React_Cri1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Cri2.SetAniType(enAniType.react);
        if (AniInfo_React_Cri2.AniClip)
        {
            animation[AniInfo_React_Cri2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Push.SetAniType(enAniType.react);
        if (AniInfo_React_Push.AniClip)
        {
            animation[AniInfo_React_Push.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_PushAir.SetAniType(enAniType.react);      //0.10  push에 사용되는 모션은 때구름 없음. push/pushAir
        if (AniInfo_React_PushAir.AniClip)
        {
            animation[AniInfo_React_PushAir.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_knock.SetAniType(enAniType.react);
        if (AniInfo_React_knock.AniClip)
        {
            animation[AniInfo_React_knock.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Death.SetAniType(enAniType.react);
        if (AniInfo_React_Death.AniClip)
        {
            animation[AniInfo_React_Death.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Defence1.SetAniType(enAniType.react);
        if (AniInfo_React_Defence1.AniClip)
        {
            animation[AniInfo_React_Defence1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Defence2.SetAniType(enAniType.react);
        if (AniInfo_React_Defence2.AniClip)
        {
            animation[AniInfo_React_Defence2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_Defence3.SetAniType(enAniType.react);
        if (AniInfo_React_Defence3.AniClip)
        {
            animation[AniInfo_React_Defence3.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_DefenceSit1.SetAniType(enAniType.react);
        if (AniInfo_React_DefenceSit1.AniClip)
        {
            animation[AniInfo_React_DefenceSit1.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_DefenceSit2.SetAniType(enAniType.react);
        if (AniInfo_React_DefenceSit2.AniClip)
        {
            animation[AniInfo_React_DefenceSit2.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_React_DefenceSit3.SetAniType(enAniType.react);
        if (AniInfo_React_DefenceSit3.AniClip)
        {
            animation[AniInfo_React_DefenceSit3.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        // Caught infos get the caught type, which Update and cbRecv_StartAnimation treat the same
        // way as react.
        AniInfo_Caught_01A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_01A.AniClip)
        {
            animation[AniInfo_Caught_01A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_02A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_02A.AniClip)
        {
            animation[AniInfo_Caught_02A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_03A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_03A.AniClip)
        {
            animation[AniInfo_Caught_03A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_03B.SetAniType(enAniType.caught);
        if (AniInfo_Caught_03B.AniClip)
        {
            animation[AniInfo_Caught_03B.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_03C.SetAniType(enAniType.caught);
        if (AniInfo_Caught_03C.AniClip)
        {
            animation[AniInfo_Caught_03C.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_04A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_04A.AniClip)
        {
            animation[AniInfo_Caught_04A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_04B.SetAniType(enAniType.caught);
        if (AniInfo_Caught_04B.AniClip)
        {
            animation[AniInfo_Caught_04B.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_04C.SetAniType(enAniType.caught);
        if (AniInfo_Caught_04C.AniClip)
        {
            animation[AniInfo_Caught_04C.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_04D.SetAniType(enAniType.caught);
        if (AniInfo_Caught_04D.AniClip)
        {
            animation[AniInfo_Caught_04D.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_05A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_05A.AniClip)
        {
            animation[AniInfo_Caught_05A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_06A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_06A.AniClip)
        {
            animation[AniInfo_Caught_06A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_07A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_07A.AniClip)
        {
            animation[AniInfo_Caught_07A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_07B.SetAniType(enAniType.caught);
        if (AniInfo_Caught_07B.AniClip)
        {
            animation[AniInfo_Caught_07B.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_08A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_08A.AniClip)
        {
            animation[AniInfo_Caught_08A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_08B.SetAniType(enAniType.caught);
        if (AniInfo_Caught_08B.AniClip)
        {
            animation[AniInfo_Caught_08B.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_09A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_09A.AniClip)
        {
            animation[AniInfo_Caught_09A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_10A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_10A.AniClip)
        {
            animation[AniInfo_Caught_10A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_11A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_11A.AniClip)
        {
            animation[AniInfo_Caught_11A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_12A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_12A.AniClip)
        {
            animation[AniInfo_Caught_12A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Caught_13A.SetAniType(enAniType.caught);
        if (AniInfo_Caught_13A.AniClip)
        {
            animation[AniInfo_Caught_13A.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Land_Jump.SetAniType(enAniType.land);
        if (AniInfo_Land_Jump.AniClip)
        {
            animation[AniInfo_Land_Jump.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Land_Fall.SetAniType(enAniType.land);
        if (AniInfo_Land_Fall.AniClip)
        {
            animation[AniInfo_Land_Fall.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Land_Death.SetAniType(enAniType.land);
        if (AniInfo_Land_Death.AniClip)
        {
            animation[AniInfo_Land_Death.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Land_BreakFall.SetAniType(enAniType.land);
        if (AniInfo_Land_BreakFall.AniClip)
        {
            animation[AniInfo_Land_BreakFall.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        // Event infos get _event, which blocks input and the idle fallback while they run.
        AniInfo_Event_BattleStart.SetAniType(enAniType._event);
        if (AniInfo_Event_BattleStart.AniClip)
        {
            animation[AniInfo_Event_BattleStart.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        AniInfo_Event_Win.SetAniType(enAniType._event);
        if (AniInfo_Event_Win.AniClip)
        {
            animation[AniInfo_Event_Win.AniClip.name].wrapMode = WrapMode.ClampForever;
        }

        // Clip slots are indexed by the numeric code. Infos without a clip leave their slot null,
        // and StartAnimation and SetCurAniSpeed test for that before playing.
        ArrayAniClip[(int)enAniCode.Ready_Stand] = Animation_Ready_Stand;
        ArrayAniClip[(int)enAniCode.Ready_Sit] = Animation_Ready_Sit;
        ArrayAniClip[(int)enAniCode.Ready_DefenceStand] = Animation_Ready_DefenceStand;
        ArrayAniClip[(int)enAniCode.Ready_DefenceSit] = Animation_Ready_DefenceSit;
        ArrayAniClip[(int)enAniCode.Move_Forward] = Animation_Move_Forward;
        ArrayAniClip[(int)enAniCode.Move_Back] = Animation_Move_Back;
        ArrayAniClip[(int)enAniCode.Move_ForwardSit] = Animation_Move_ForwardSit;
        ArrayAniClip[(int)enAniCode.Move_BackSit] = Animation_Move_BackSit;

        ArrayAniClip[(int)enAniCode.Jump_Forward] = AniInfo_Jump_Forward.AniClip;
        ArrayAniClip[(int)enAniCode.Jump_Back] = AniInfo_Jump_Back.AniClip;
        ArrayAniClip[(int)enAniCode.Jump_Stand] = AniInfo_Jump_Stand.AniClip;
        ArrayAniClip[(int)enAniCode.Jump_ForwardDash] = AniInfo_Jump_ForwardDash.AniClip;
        ArrayAniClip[(int)enAniCode.Jump_BackDash] = AniInfo_Jump_BackDash.AniClip;
        ArrayAniClip[(int)enAniCode.Dash_Forward] = AniInfo_Dash_Forward.AniClip;
        ArrayAniClip[(int)enAniCode.Dash_Back] = AniInfo_Dash_Back.AniClip;
        ArrayAniClip[(int)enAniCode.Dash_Dodge] = AniInfo_Dash_Dodge.AniClip;
        ArrayAniClip[(int)enAniCode.Special_Dodge01] = AniInfo_Special_Dodge01.AniClip;
        ArrayAniClip[(int)enAniCode.Special_Dodge02] = AniInfo_Special_Dodge02.AniClip;
        ArrayAniClip[(int)enAniCode.Special_Dodge03] = AniInfo_Special_Dodge03.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic01] = AniInfo_Attack_Basic01.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic02] = AniInfo_Attack_Basic02.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic03] = AniInfo_Attack_Basic03.AniClip;
        // Every entry maps its code to its own clip.
        ArrayAniClip[(int)enAniCode.Attack_Basic04] = AniInfo_Attack_Basic04.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic05] = AniInfo_Attack_Basic05.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic06] = AniInfo_Attack_Basic06.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic07] = AniInfo_Attack_Basic07.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic08] = AniInfo_Attack_Basic08.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic09] = AniInfo_Attack_Basic09.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic10] = AniInfo_Attack_Basic10.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic11] = AniInfo_Attack_Basic11.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic12] = AniInfo_Attack_Basic12.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic13] = AniInfo_Attack_Basic13.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic14] = AniInfo_Attack_Basic14.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic15A] = AniInfo_Attack_Basic15A.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic15B] = AniInfo_Attack_Basic15B.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic15C] = AniInfo_Attack_Basic15C.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic16] = AniInfo_Attack_Basic16.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic17] = AniInfo_Attack_Basic17.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic18] = AniInfo_Attack_Basic18.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic19] = AniInfo_Attack_Basic19.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic19S] = AniInfo_Attack_Basic19S.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic20] = AniInfo_Attack_Basic20.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic21] = AniInfo_Attack_Basic21.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic22] = AniInfo_Attack_Basic22.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic23] = AniInfo_Attack_Basic23.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic24] = AniInfo_Attack_Basic24.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic25] = AniInfo_Attack_Basic25.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic26] = AniInfo_Attack_Basic26.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic27] = AniInfo_Attack_Basic27.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic28] = AniInfo_Attack_Basic28.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic29] = AniInfo_Attack_Basic29.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic30] = AniInfo_Attack_Basic30.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic31] = AniInfo_Attack_Basic31.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic32] = AniInfo_Attack_Basic32.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic33] = AniInfo_Attack_Basic33.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic34] = AniInfo_Attack_Basic34.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic35] = AniInfo_Attack_Basic35.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic36] = AniInfo_Attack_Basic36.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic37] = AniInfo_Attack_Basic37.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic38] = AniInfo_Attack_Basic38.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic39] = AniInfo_Attack_Basic39.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Basic40] = AniInfo_Attack_Basic40.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Special01] = AniInfo_Attack_Special01.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Special02] = AniInfo_Attack_Special02.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Special03] = AniInfo_Attack_Special03.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Cash] = AniInfo_Attack_Cash.AniClip;
        ArrayAniClip[(int)enAniCode.Attack_Provoke] = AniInfo_Attack_Provoke.AniClip;
        ArrayAniClip[(int)enAniCode.React_Stand1] = AniInfo_React_Stand1.AniClip;
        ArrayAniClip[(int)enAniCode.React_Stand2] = AniInfo_React_Stand2.AniClip;
        ArrayAniClip[(int)enAniCode.React_Stand3] = AniInfo_React_Stand3.AniClip;
        ArrayAniClip[(int)enAniCode.React_Sit1] = AniInfo_React_Sit1.AniClip;
        ArrayAniClip[(int)enAniCode.React_Sit2] = AniInfo_React_Sit2.AniClip;
        ArrayAniClip[(int)enAniCode.React_Sit3] = AniInfo_React_Sit3.AniClip;
        ArrayAniClip[(int)enAniCode.React_Air1] = AniInfo_React_Air1.AniClip;
        ArrayAniClip[(int)enAniCode.React_Air2] = AniInfo_React_Air2.AniClip;
        ArrayAniClip[(int)enAniCode.React_Air3] = AniInfo_React_Air3.AniClip;
        ArrayAniClip[(int)enAniCode.React_Down] = AniInfo_React_Down.AniClip;
        ArrayAniClip[(int)enAniCode.React_Trip] = AniInfo_React_Trip.AniClip;
        ArrayAniClip[(int)enAniCode.React_Hitup1] = AniInfo_React_Hitup1.AniClip;
        ArrayAniClip[(int)enAniCode.React_Hitup2] = AniInfo_React_Hitup2.AniClip;
        ArrayAniClip[(int)enAniCode.React_Hitup3] = AniInfo_React_Hitup3.AniClip;
        ArrayAniClip[(int)enAniCode.React_Cri1] = AniInfo_React_Cri1.AniClip;
        ArrayAniClip[(int)enAniCode.React_Cri2] = AniInfo_React_Cri2.AniClip;
        ArrayAniClip[(int)enAniCode.React_Push] = AniInfo_React_Push.AniClip;
        ArrayAniClip[(int)enAniCode.React_PushAir] = AniInfo_React_PushAir.AniClip; //0.10   push에 사용되는 모션은 때구름 없음. push/pushAir
        ArrayAniClip[(int)enAniCode.React_knock] = AniInfo_React_knock.AniClip;
        ArrayAniClip[(int)enAniCode.React_Defence1] = AniInfo_React_Defence1.AniClip;
        ArrayAniClip[(int)enAniCode.React_Defence2] = AniInfo_React_Defence2.AniClip;
        ArrayAniClip[(int)enAniCode.React_Defence3] = AniInfo_React_Defence3.AniClip;
        ArrayAniClip[(int)enAniCode.React_DefenceSit1] = AniInfo_React_DefenceSit1.AniClip;
        ArrayAniClip[(int)enAniCode.React_DefenceSit2] = AniInfo_React_DefenceSit2.AniClip;
        ArrayAniClip[(int)enAniCode.React_DefenceSit3] = AniInfo_React_DefenceSit3.AniClip;
        ArrayAniClip[(int)enAniCode.React_Death] = AniInfo_React_Death.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_01A] = AniInfo_Caught_01A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_02A] = AniInfo_Caught_02A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_03A] = AniInfo_Caught_03A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_03B] = AniInfo_Caught_03B.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_03C] = AniInfo_Caught_03C.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_04A] = AniInfo_Caught_04A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_04B] = AniInfo_Caught_04B.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_04C] = AniInfo_Caught_04C.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_04D] = AniInfo_Caught_04D.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_05A] = AniInfo_Caught_05A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_06A] = AniInfo_Caught_06A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_07A] = AniInfo_Caught_07A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_07B] = AniInfo_Caught_07B.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_08A] = AniInfo_Caught_08A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_08B] = AniInfo_Caught_08B.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_09A] = AniInfo_Caught_09A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_10A] = AniInfo_Caught_10A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_11A] = AniInfo_Caught_11A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_12A] = AniInfo_Caught_12A.AniClip;
        ArrayAniClip[(int)enAniCode.Caught_13A] = AniInfo_Caught_13A.AniClip;

        ArrayAniClip[(int)enAniCode.Land_Jump] = AniInfo_Land_Jump.AniClip;
        ArrayAniClip[(int)enAniCode.Land_Fall] = AniInfo_Land_Fall.AniClip;
        ArrayAniClip[(int)enAniCode.Land_Death] = AniInfo_Land_Death.AniClip;
        ArrayAniClip[(int)enAniCode.Land_BreakFall] = AniInfo_Land_BreakFall.AniClip;
        ArrayAniClip[(int)enAniCode.Event_BattleStart] = AniInfo_Event_BattleStart.AniClip;
        ArrayAniClip[(int)enAniCode.Event_Win] = AniInfo_Event_Win.AniClip;

        // Every code from Jump_ForwardDash to Caught_13A must have an info, since the result is
        // used without a null check.
        for (enAniCode code = tagAniInfoStart; code <= tagAniInfoEnd; code++)
        {
            CAniInfo curKey = GetAniInfo(code);
            curKey.SetAniCode(code);
        }
    }

    /// <summary>
    /// Applies an animation start received for the remote fighter. Codes of 121 or more are
    /// dropped. Loop codes start only when the fighter is free or in Land_Jump. Jump, dash and
    /// attack codes start at once unless the fighter is reacting, caught or stopped; then only an
    /// unbeaten attack, a free, reservable or liebreak state, or an accepted reservation lets them
    /// through. Land_BreakFall always starts.
    /// </summary>
    public void cbRecv_StartAnimation(enAniCode anitag, float tmAniStartServerTime = -1)
    {
        if ((int)anitag >= 121)
        {
            return;
        }

        // A received Ready_Stand is ignored while reacting, caught or stopped, so the current
        // reaction is not cut short.
        if (anitag == enAniCode.Ready_Stand)
        {
            if (AniComponent.GetCurAniType() == enAniType.react ||
                AniComponent.GetCurAniType() == enAniType.caught ||
                AniComponent.IsAniStopNow() == true)
            {
                return;
            }
        }

        CAniInfo curKey = GetAniInfo(anitag);
        if (curKey == null)
        {
            if (AniComponent.CanControl() == true ||
                AniComponent.GetCurAniCode() == enAniCode.Land_Jump)
            {
                // Passing true for bViaNet bypasses the one-per-frame limit.
                StartLoopAnimation(anitag, 0.1f, true, true);
            }
        }
        else if (curKey.GetAniType() == enAniType.jump ||
            curKey.GetAniType() == enAniType.dash ||
            curKey.GetAniType() == enAniType.attack)
        {
            if (curKey.GetAniType() == enAniType.jump)
            {
                // Jumps correct facing first, even in the middle of an action.
                _CheckLeft(true);
            }

            if (AniComponent.GetCurAniType() == enAniType.react ||
                AniComponent.GetCurAniType() == enAniType.caught ||
                AniComponent.IsAniStopNow() == true)
            {
                bool bIsDead = IsDead();

                // Unbeaten attacks start even during a reaction, unless the fighter is dead.
                if (bIsDead == false && curKey.IsUnbeatenAttack() == true)
                {
                    AniComponent.Start(anitag, -1.0f, false);
                }
                else if (AniComponent.CanControl() == true ||
                    AniComponent.IsReserveNow() == true ||
                    AniComponent.GetReactType() == enReactType.liebreak)
                {
                    AniComponent.Start(anitag, -1.0f, false);
                }
                else if (AniComponent.IsReserved() == false &&
                    AniComponent.IsReservingAni(anitag) == true)
                {
                    // With nothing reserved yet, a code that AniComponent accepts as reservable is
                    // reserved instead of started.
                    AniComponent.SetReserveAni(anitag);
                }
            }
            else if (AniComponent.GetCurAniType() == enAniType.jump &&
                curKey.GetAniType() == enAniType.attack)
            {
                AniComponent.Start(anitag, -1.0f, false);
            }
            else
            {
                AniComponent.Start(anitag, -1.0f, false);
            }
        }
        else if (anitag == enAniCode.Land_BreakFall)
        {
            AniComponent.Start(anitag, -1.0f, false);
        }
    }

    public void cbRecv_PositionX(float x)
    {
        // The x position is written to the transform directly, bypassing CharacterController
        // collisions. It is skipped once the ladder trick has ended.
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        transform.position = new Vector3(x, transform.position.y, transform.position.z);
    }

    public void cbRecv_CurrentAni(enAniCode anitag)
    {
        // Same 121 bound as cbRecv_StartAnimation; a code equal to the last started one is
        // ignored.
        if ((int)anitag >= 121)
        {
            return;
        }

        if (GetLastAniTag() == anitag)
        {
            return;
        }

        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        // Only changes into or out of a loop stance are applied from this report; a change between
        // two actions is not applied here.
        if (IsLoopAni(GetLastAniTag()) == true)
        {
            cbRecv_StartAnimation(anitag);
        }
        else if (IsLoopAni(anitag) == true)
        {
            cbRecv_StartAnimation(anitag);
        }
    }


    public bool IsLoopAni(enAniCode tag) //--- condition : ready_stand ~ move_back_sit
    {
        // Exactly the eight stance codes that have clips but no CAniInfo.
        if (tag == enAniCode.Ready_Stand) { return true; }
        else if (tag == enAniCode.Ready_Sit) { return true; }
        else if (tag == enAniCode.Ready_DefenceStand) { return true; }
        else if (tag == enAniCode.Ready_DefenceSit) { return true; }
        else if (tag == enAniCode.Move_Forward) { return true; }
        else if (tag == enAniCode.Move_Back) { return true; }
        else if (tag == enAniCode.Move_ForwardSit) { return true; }
        else if (tag == enAniCode.Move_BackSit) { return true; }

        return false;
    }

    public void cbRecv_StartProjectile(enAniCode nAniCode, uint nProIndex)
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        CAniInfo curKey = GetAniInfo(nAniCode);
        if (curKey == null)
        {
            return;
        }

        // An index past the info's projectile list is ignored; nProIndex is unsigned, so there is
        // no negative case.
        if (curKey.ProjectileData.Length <= nProIndex)
        {
            return;
        }

        CProjectileData projData = curKey.ProjectileData[nProIndex];

        // Fires the projectile with the network flag set.
        AniComponent._Projectile(projData, true);

        // The attack and index are stored in MyInfoMgr so that CheckProjDamage on the other
        // fighter reads the same projectile data.
        MyInfoMgr.instance.RecvProjAni = nAniCode;
        MyInfoMgr.instance.RecvProjIndex = nProIndex;

        if (GetCurAni() != nAniCode)
        {
            AniComponent.StartSplashAni(nAniCode, projData.tmTime, 0.1f);
        }
        AniComponent.SetProjectileOffsetFromNetwork((int)nProIndex + 1);
    }

    public void cbRecv_ProjectHit(enAniCode nReactIndex, float fDam, float fCubicDam, enDamType damtype)
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        // The hit lands on the opponent with fixed values: Ready_Stand as the special react,
        // basic1 property, 0.1 stop time, no sound and bRecv true. Only the react code and damage
        // come from the packet.
        targetscript.RecvHit(damtype, fDam, fCubicDam, enAniCode.Ready_Stand, enAttackProperty.basic1, 0.1f, nReactIndex, 0, null, true, enAniCode.MAX, 0);
    }

    public void cbRecv_ProjectBlock()
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        targetscript.RecvBlock(enAttackProperty.basic1, 0.1f);
    }

    public void cbRecv_KilledMe()
    {
        // In ladder mode, the first kill report ends the trick and hands the opponent to AI. After
        // that, the handlers that check m_bLadderMatchTrickEnd ignore further packets.
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == false)
        {
            MyInfoMgr.instance.m_bLadderMatchTrickEnd = true;
            targetscript.SetAiScriptComponent(true);
        }
    }

    public void cbRecv_PreBlock(uint nType)
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        // The stored value drives IsBlockingStandNow (1), IsBlockingSitNow (2) and the crouch
        // guard in Update_PreBlock.
        nPreBlockFromNetwork = nType;
    }

    public void cbRecv_PositionAir(float fAir)
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        // Any nonzero value means airborne. The value also becomes the vertical speed that
        // Update_Move keeps integrating with gravity.
        if (fAir != 0.0f)
        {
            AniComponent.SetAirState(true);
        }
        else
        {
            AniComponent.SetAirState(false);
        }

        f_verticalSpeed = fAir;
    }

    public void cbRecv_PositionY(float y)
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }
        // Y is applied as a relative Move so collisions still apply, unlike cbRecv_PositionX.
        Vector3 MoveTemp = new Vector3(0,y - transform.position.y,0);
        controller.Move(MoveTemp);
    }

    public void cbRecv_AttackBlock(enAniCode tagAniCode, uint nHitIndex)
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        CAniInfo curKey = GetAniInfo(tagAniCode);
        if (curKey == null)
        {
            return;
        }

        // Out-of-range hit indexes are ignored.
        if (curKey.HitData.Length <= nHitIndex)
        {
            return;
        }

        CAniHitData hitData = curKey.HitData[nHitIndex];
        AniComponent.ProcessBlock(hitData, tagAniCode);
    }

    public void cbRecv_DelayHit()
    {
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bLadderMatchTrickEnd == true)
        {
            return;
        }

        AniComponent.HitCommandDelay();
    }

    public void DelayHitFx()
    {
        // Only one effect exists at a time; repeated calls keep the first.
        if (m_DelayDmgFx != null)
        {
            return;
        }

        m_DelayDmgFx = Instantiate(FightSceneMgr.instance.m_DelayHiFx) as GameObject;
        // The effect is parented to the chest anchor with unit scale and zero offset, so it
        // follows the body.
        m_DelayDmgFx.transform.parent = m_DelayDmgFxPos;
        m_DelayDmgFx.transform.localScale = Vector3.one;
        m_DelayDmgFx.transform.localPosition = Vector3.zero;
    }

    public void DeleteDelayHitFx()
    {
        if (m_DelayDmgFx == null)
        {
            return;
        }

        DestroyObject(m_DelayDmgFx);
        m_DelayDmgFx = null;
    }

    // fDam -1 means no set
    public void cbRecv_AttackHit(enAniCode tagAttackAniCode, uint nHitIndex, enAniCode tagReactAniCode, float fDam)
    {
        CAniInfo curKey = GetAniInfo(tagAttackAniCode);
        if (curKey == null)
        {
            return;
        }

        if (curKey.HitData.Length <= nHitIndex)
        {
            return;
        }

        CAniHitData hitData = curKey.HitData[nHitIndex];

        enAniCode useReactCode = tagReactAniCode;
        // If the body already plays the attack, the clip is seeked to the hit time. Otherwise the
        // attack is shown through StartSplashAni, with Mathf.Max(tmAniStop, 0.1) as the last
        // argument; a tmAniStop of 0.05, for example, becomes 0.1.
        if (GetCurAni() == tagAttackAniCode)
        {
            AdjustAniTime(hitData.tmAttackHit);
        }
        else
        {
            AniComponent.StartSplashAni(tagAttackAniCode, hitData.tmAttackHit, Mathf.Max(hitData.tmAniStop, 0.1f));
        }
        AniComponent.SetHitOffsetFromNetwork((int)nHitIndex);

        // ProcessHit receives the hit, the react code from the packet and the damage (-1 for
        // none), with the network flag set.
        AniComponent.ProcessHit(hitData, tagAttackAniCode, useReactCode, fDam, true, nHitIndex);
    }

    /// <summary>
    /// Computes the integer damage this fighter takes from hit nHitIndex of the opponent's attack.
    /// The steps are cubic damage, a ladder reduction, a level bonus, the attacker's plus options,
    /// this fighter's minus options, then flooring. Returns 0 for an unknown code or index.
    /// </summary>
    public int CheckDamage(enAniCode tagAttackAniCode, uint nHitIndex)
    {
        //------------------------
        CAniInfo curKey = targetscript.GetAniInfo(tagAttackAniCode);
        if (curKey == null)
        {
            return 0;
        }

        if (curKey.HitData.Length <= nHitIndex)
        {
            return 0;
        }

        CAniHitData hitData = curKey.HitData[nHitIndex];

        float fCubicDam = 0;
        // AllDamVal is split across repeats unless bRepeatFirstBreak is set: 30 over 3 repeats
        // gives 10 per hit before CalcCubicDamage.
        if (hitData.AllDamVal > 0)
        {
            float fAllDam = hitData.AllDamVal;
            if (hitData.nRepeatCount > 0 &&
                hitData.bRepeatFirstBreak == false)
            {
                fAllDam /= hitData.nRepeatCount;
            }

            fCubicDam = targetscript.AniComponent.CalcCubicDamage(hitData.strCubicIndex, fAllDam);
        }
        //------------------------
        float original = hitData.DamVal;
        // In ladder mode with AI, when its rank is at or below the enemy's, the controlled fighter
        // takes 20% less: 10 becomes 8, and cubic damage is cut the same way.
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bUseAIInLadderMode == true &&
            bControl == true &&
            MyInfoMgr.instance.MymatchInfo.m_LadderRank <= MyInfoMgr.instance.EnemychInfo.m_LadderRank)
        {
            original *= 0.8f;
            fCubicDam *= 0.8f;
        }

        // join 목록에 있는 케릭터들이 기존의 AI character 일 때는 필요없지만,
        // 상대 character 가 유저인 경우는 필요하다
        float fReconsider = 0;
        // In PvP, or for the non-controlled fighter, the bonus uses the attacker's level: the
        // lower level for foot hits and the upper level for the rest. Otherwise the enemy's AI
        // level is used.
        if (MyInfoMgr.instance.IsPvPMode() == true || bControl == false)
        {
            if (hitData.DamType == enDamType.Foot)
            {
                // With DamVal 10 and a level of 7, the factor is 1 + 3 × 7 / 35 = 1.6, giving 16;
                // a level of 35 quadruples the base.
                fReconsider = original * (1.0f + 3.0f * targetscript.m_CharInfo.m_LowerLevel / 35.0f);
            }
            else
            {
                fReconsider = original * (1.0f + 3.0f * targetscript.m_CharInfo.m_UpperLevel / 35.0f);
            }
        }
        else
        {
            fReconsider = original * (1.0f + 3.0f * MyInfoMgr.instance.EnemychInfo.m_AILevel / 35.0f);
        }

        // The attacker's options add up; for example, a general 0.1 plus a hand 0.05 gives 0.15.
        float fTemp3 = targetscript.AniComponent.fDamagePlusOption;
        if (hitData.DamType == enDamType.Foot)
        {
            fTemp3 += targetscript.AniComponent.fFootPlusOption;
        }
        else if (hitData.DamType == enDamType.Hand)
        {
            fTemp3 += targetscript.AniComponent.fHandPlusOption;
        }

        // The base is doubled and then raised by the options: 16 × 2 × 1.15 = 36.8.
        float fTemp = fReconsider * 2;

        float fTemp2 = fTemp * (1 + fTemp3);

        // Foot 또는 Hand 만 옵션이 있는 것은 아니지만, 대부분의 경우가 그렇다 생각해서
        // 추가된 옵션값을 아래의 방식으로 데미지에 엽데이트
        if (hitData.DamType == enDamType.Foot)
        {
            // This fighter's reduction for the damage type multiplies next. Each general reduction
            // strictly between 0 and 1 then applies, and values of 0, 1 or more are skipped. With
            // a hand factor of 1.0 and one 0.9 entry, 36.8 becomes 33.12.
            fTemp2 *= AniComponent.fFootMinusOption;
        }
        else if (hitData.DamType == enDamType.Hand)
        {
            fTemp2 *= AniComponent.fHandMinusOption;
        }

        float fRealDam3 = fTemp2;
        for (int i = 0; i < AniComponent.m_DamageMinusOption.Count; i++)
        {
            if (0.0f < AniComponent.m_DamageMinusOption[i] &&
                1.0f > AniComponent.m_DamageMinusOption[i])
            {
                fRealDam3 *= (AniComponent.m_DamageMinusOption[i]);
            }
        }

        // Cubic damage is added after the reductions, scaled by its own option. Adding 5 at 1.0
        // gives 38.12, which floors to 38.
        float fRealDam4 = fRealDam3 + (fCubicDam * AniComponent.fCubicDamageMinusOption);
        Debug.Log("fRealDam4 : " + fRealDam4 + ", fRealDam3 : " + fRealDam3 + ", fCubicDam :" + fCubicDam + ", AniComponent.fCubicDamageMinusOption : " + AniComponent.fCubicDamageMinusOption);

        float fRealDam5 = Mathf.Floor(fRealDam4);

        return (int)fRealDam5;
    }

    /// <summary>
    /// Same formula as CheckDamage, for the projectile last stored in MyInfoMgr by
    /// cbRecv_StartProjectile. AllDamVal goes to CalcCubicDamage without a repeat split.
    /// </summary>
    public int CheckProjDamage()
    {
        //------------------------
        CAniInfo curKey = targetscript.GetAniInfo(MyInfoMgr.instance.RecvProjAni);
        if (curKey == null)
        {
            return 0;
        }

        // An unknown code or index returns 0.
        if (curKey.ProjectileData.Length <= MyInfoMgr.instance.RecvProjIndex)
        {
            return 0;
        }

        CProjectileData projData = curKey.ProjectileData[MyInfoMgr.instance.RecvProjIndex];

        float fCubicDam = targetscript.AniComponent.CalcCubicDamage(projData.strCubicIndex, projData.AllDamVal);
        //------------------------

        float original = projData.DamVal;
        if (MyInfoMgr.instance.IsLadderMatchMode() == true &&
            MyInfoMgr.instance.m_bUseAIInLadderMode == true &&
            bControl == true &&
            MyInfoMgr.instance.MymatchInfo.m_LadderRank <= MyInfoMgr.instance.EnemychInfo.m_LadderRank)
        {
            original *= 0.8f;
            fCubicDam *= 0.8f;
        }

        // join 목록에 있는 케릭터들이 기존의 AI character 일 때는 필요없지만,
        // 상대 character 가 유저인 경우는 필요하다
        float fReconsider = 0;
        if (MyInfoMgr.instance.IsPvPMode() == true || bControl == false)
        {
            if (projData.DamType == enDamType.Foot)
            {
                // As in CheckDamage, the level here comes from the attacker's m_CharInfo, not
                // from this fighter's.
                fReconsider = original * (1.0f + 3.0f * targetscript.m_CharInfo.m_LowerLevel / 35.0f);
            }
            else
            {
                fReconsider = original * (1.0f + 3.0f * targetscript.m_CharInfo.m_UpperLevel / 35.0f);
            }
        }
        else
        {
            fReconsider = original * (1.0f + 3.0f * MyInfoMgr.instance.EnemychInfo.m_AILevel / 35.0f);
        }

        // Options and reductions apply in the same order as in CheckDamage.
        float fTemp3 = targetscript.AniComponent.fDamagePlusOption;
        if (projData.DamType == enDamType.Foot)
        {
            fTemp3 += targetscript.AniComponent.fFootPlusOption;
        }
        else if (projData.DamType == enDamType.Hand)
        {
            fTemp3 += targetscript.AniComponent.fHandPlusOption;
        }

        float fTemp = fReconsider * 2;

        float fTemp2 = fTemp * (1 + fTemp3);

        // Foot 또는 Hand 만 옵션이 있는 것은 아니지만, 대부분의 경우가 그렇다 생각해서
        // 추가된 옵션값을 아래의 방식으로 데미지에 엽데이트
        if (projData.DamType == enDamType.Foot)
        {
            fTemp2 *= AniComponent.fFootMinusOption;
        }
        else if (projData.DamType == enDamType.Hand)
        {
            fTemp2 *= AniComponent.fHandMinusOption;
        }

        float fRealDam3 = fTemp2;
        for (int i = 0; i < AniComponent.m_DamageMinusOption.Count; i++)
        {
            if (0.0f < AniComponent.m_DamageMinusOption[i] &&
                1.0f > AniComponent.m_DamageMinusOption[i])
            {
                fRealDam3 *= (AniComponent.m_DamageMinusOption[i]);
            }
        }

        float fRealDam4 = fRealDam3 + (fCubicDam * AniComponent.fCubicDamageMinusOption);
        Debug.Log("fRealDam4 : " + fRealDam4 + ", fRealDam3 : " + fRealDam3 + ", fCubicDam :" + fCubicDam + ", AniComponent.fCubicDamageMinusOption : " + AniComponent.fCubicDamageMinusOption);

        float fRealDam5 = Mathf.Floor(fRealDam4);

        return (int)fRealDam5;
    }

    /////////////////////

    public void AdjustAniTime(float tmTime)
    {
        // Seeks the clip of the last started code, not of GetCurAni; cbRecv_AttackHit calls this
        // only when the current action is the attack.
        animation[ArrayAniClip[(int)LastAniTag].name].time = tmTime;
    }

    public void AniForceStop(bool bStop)
    {
        // Skipped while AniComponent holds its own stop. Otherwise it freezes (speed 0) or resumes
        // (speed 1) the body and the sub dress.
        if (AniComponent.IsAniStopNow() == true)
        {
            return;
        }

        if (bStop == true)
        {
            SetCurAniSpeed(0.0f, 0.0f);
        }
        else
        {
            SetCurAniSpeed(1.0f, 0.0f);
        }
    }

    //-----------
    // 캐릭터 셣E
    public void StartCharShaking(float fTime, float fDistance)
    {
        // float fTime, float fDistance 설정 값
        // -------------------------
        // 맞았을 때의 기본 셣E ( 감도가 떨어져서 미사용 )
        // A : 0.05f , 0.07f
        // -------------------------

        // 진동 중에 또 요청 들어오면 stop
        StopCoroutine("CharShaking");
        // Stopping by name cancels a shake that is still running, so a new request replaces it.
        Vector2 vTemp = new Vector2(fTime, fDistance);
        StartCoroutine("CharShaking", vTemp);
    }

    /// <summary>
    /// Moves the fighter sideways six times, waiting fTime after each step. The sign alternates, so
    /// with fDistance 0.07 the steps are +0.07, −0.07 and so on, and the net offset is zero when
    /// none of the moves is blocked.
    /// </summary>
    IEnumerator CharShaking(Vector2 vTemp)
    {
        float fMoveX = (float)vTemp.y;	// 좌우 진동 거리

        // 진동횟수	한 횟수당 위아래 한번의 진동 맞으면 3번 오른쪽 3번 외쪽으로 우로 3번 진동
        for (int i = 0; i < 6; i++)
        {
            // 좌우 진동
            controller.Move(Vector3.right * fMoveX);
            yield return new WaitForSeconds(vTemp.x);	// WaitForSeconds : 한 횟수당 진동 한번에 쓰는 시간
            fMoveX *= -1;
        }
    }
}
