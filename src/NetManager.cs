/*
 * Keeps one persistent network client alive for the game and routes its connection events and
 * incoming messages. The instance property finds or creates the single NetManager, and Awake wires
 * every stub delegate to ReceivePacket's handlers before any connection exists. Connect builds a
 * fresh NetClient, attaches the shared proxy and stubs, and starts an asynchronous join. Update
 * pumps that client each frame, which is when join results, disconnects and stub messages are
 * delivered. OnJoinServerComplete then chooses certificate request, title login or auto login from
 * MyInfoMgr flags, and Close or OnLeaveServer reset the Connected and Connecting flags.
 */
using UnityEngine;
using System.Net.Sockets;
using Nettention.Proud;
using System;

public class NetManager : MonoBehaviour
{
	/// <summary>
	/// Cached singleton; the instance getter fills it lazily and OnApplicationQuit clears it.
	/// </summary>
	static NetManager s_Instance = null;

    /// <summary>
    /// True only after a join completed with ErrorType.Ok, and reset to false by Close.
    /// </summary>
    public bool Connected;
    /// <summary>
    /// True from a successful Connect call until OnJoinServerComplete runs, so a second Connect
    /// during that window returns false.
    /// </summary>
    public bool Connecting;

    /// <summary>
    /// Connect overwrites this and m_port with the last address it was asked to reach.
    /// </summary>
    public string m_ipAddr = "203.0.113.10";
	public int m_port = 12500;
	
	public string m_KakaoToken = string.Empty;
	/* Device Info */
	public string m_PhoneModel = string.Empty;
	public string m_PhoneVersion = string.Empty;
	public string m_MacAddress = string.Empty;
	public string m_DeviceID = string.Empty;

    public bool m_iHackTime = false;
    public DateTime m_dtHackTime;

    /// <summary>
    /// Replaced by a new NetClient on each Connect and set to null by Close, so Update and Close
    /// both check it for null.
    /// </summary>
    public NetClient netClient;
	/// <summary>
	/// These three objects live as long as the component and are attached to every NetClient that
	/// Connect creates, so the delegates set in SetupMsgHandler carry over across reconnects.
	/// </summary>
	public C2S.Proxy c2sProxy = new C2S.Proxy();
    S2C.Stub s2cStub = new S2C.Stub();
    C2S.Stub c2sStub = new C2S.Stub();

    /// <summary>
    /// Finds an existing NetManager in the scene first, and only if none exists creates a
    /// GameObject named NetManager and adds the component. Adding it runs Awake at once, so the
    /// returned instance already has its handlers wired.
    /// </summary>
    public static NetManager instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = FindObjectOfType(typeof(NetManager)) as NetManager;
			}

			if (s_Instance == null)
			{
				GameObject go = new GameObject("NetManager");
				s_Instance = go.AddComponent(typeof(NetManager)) as NetManager;
			}
			
			return s_Instance;
		}
	}
	
	/// <summary>
	/// Disconnects before the application exits and drops the cached reference, so a later access
	/// looks the object up again.
	/// </summary>
	void OnApplicationQuit()
	{
		Close();
		s_Instance = null;
	}
	
	/// <summary>
	/// DontDestroyOnLoad keeps the connection and its handlers alive when scenes change, including
	/// the load of QuitScene in GameQuit.
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad (this);
		// Runs before any Connect can attach the stubs; it reads ReceivePacket.instance, so that
		// singleton must be reachable during Awake.
		SetupMsgHandler();
		
		// Sets the library's global TCP send buffer length to 16384 before any NetClient is
		// created here.
		NetConfig.TcpSendBufferLength = 16384;
	}
	
	void Start () {
	}

	// Update is called once per frame
	void Update () 
	{
        if (netClient != null)
        {
            // Pumps the client. Join completion, leave events and every stub handler wired in
            // SetupMsgHandler are delivered from this call, so they run during Update.
            netClient.FrameMove();
        }

		// The back key is handled by the first match in a fixed order: a visible interstitial ad,
		// then an open web view, then the logged-in exit prompt, and otherwise the generic exit
		// confirmation.
		if( Input.GetKeyUp(KeyCode.Escape) )
		{
			if(TnkAd.Plugin.Instance.isInterstitialAdVisible() == true)		
			{
				// TNK 광고가 있을때
				TnkAd.Plugin.Instance.onBackPressed();
			}
			else if(TableManager.instance.m_webViewObject != null)
			{
				// Before tearing down the web view it sends NetworkConnected, then hides and
				// destroys the view, removes cookies, and clears the reference so the next back
				// press falls through to the exit prompts.
				SendPacket.instance.NetworkConnected();
				TableManager.instance.m_webViewObject.SetVisibility(false);
				DestroyObject(TableManager.instance.m_webViewObject);

				KaKaoMgr.RemoveCookie();
				TableManager.instance.m_webViewObject = null;
			}
			else if( MyInfoMgr.instance.m_bLogin == true && MyInfoMgr.instance.m_bCrossPromotion == false )
			{
				// Applies only when the player is logged in and the cross-promotion flag is off;
				// GameQuit on this object is the callback.
				MessageBox.MessageCrossPlatform(this.gameObject, "GameQuit", string.Empty);
			}
			else
			{
				// Confirmation popup with OK and cancel buttons; GameQuit is the callback on this
				// object and no cancel callback is given.
				MessageBox.CallMessageBoxC( MessageBoxType.OKCANEL, "ff_fight_popup_game_exit", this.gameObject, "GameQuit", string.Empty);
			}
		}
	}
	
	/// <summary>
	/// Restores a time scale of 1 in case gameplay had paused or slowed it, then loads QuitScene.
	/// It is invoked by name from the message boxes.
	/// </summary>
	public void GameQuit()
	{
		Time.timeScale = 1.0f;
		Application.LoadLevel("QuitScene");
	}
	
	/// <summary>
	/// Callback for the connection-failure popups. Before login it reconnects to the address held
	/// in TableManager; after login it only calls NetworkConnected.
	/// </summary>
	public void ReGameConnection()
	{
		if( !MyInfoMgr.instance.m_bLogin )
		{
			// Goes through the singleton rather than this. Connect returns false without doing
			// anything if a connection is already in progress or up.
			instance.Connect(TableManager.instance.m_IP, TableManager.instance.m_Port);
		}
		else
		{
			SendPacket.instance.NetworkConnected();
		}
	}
	
	/// <summary>
	/// Returns false when already connecting or connected; otherwise it returns whether the join
	/// attempt started. The join result arrives later in OnJoinServerComplete.
	/// </summary>
	public bool Connect(string ipAddr, int port)
	{
        if (Connecting || Connected) return false;

        // A new client per attempt; a client left over from a failed start is simply replaced
        // here, because Close is what disconnects the old one.
        netClient = new NetClient();
        netClient.JoinServerCompleteHandler = new NetClient.JoinServerCompleteDelegate(OnJoinServerComplete);
        netClient.LeaveServerHandler = new NetClient.LeaveServerDelegate(OnLeaveServer);

        netClient.AttachProxy(c2sProxy);
        netClient.AttachStub(s2cStub);
        netClient.AttachStub(c2sStub);
		
		m_ipAddr = ipAddr;
		m_port = port;

        NetConnectionParam cp = new NetConnectionParam();
        // The protocol version sent with the join is the game's Vars.m_Version value.
        cp.protocolVersion = Vars.m_Version;
		
		// The cast keeps only the low 16 bits of the port, for example 12500 stays 12500 but 70000
		// becomes 70000 − 65536 = 4464.
		cp.serverPort = (ushort)port;
		cp.serverIP = ipAddr;
        // If the attempt cannot start, Connecting stays false and netClient still holds the unused
        // client until the next Connect or Close.
        Connecting = netClient.Connect(cp);
        return Connecting;
	}

    public bool IsConnected()
    {
        return Connected;
    }

    public bool IsConnecting()
    {
        return Connecting;
    }
	
	/// <summary>
	/// Clears both flags before disconnecting, so IsConnected and IsConnecting report false even
	/// when netClient is already null.
	/// </summary>
	public void Close()
	{
        Connected = false;
        Connecting = false;
		if (netClient != null)
        {
            netClient.Disconnect();
			netClient = null;
        }
	}
	
	#region Common Net
    /// <summary>
    /// Binds each stub delegate to the ReceivePacket method of the same name. The s2cStub entries
    /// handle server messages. The c2sStub entries handle the Report messages of the C2S protocol,
    /// the same protocol this client sends through c2sProxy.
    /// </summary>
    void SetupMsgHandler()
    {
        s2cStub.InformTransferServer = ReceivePacket.instance.InformTransferServer;
        s2cStub.ResultWithdrawal = ReceivePacket.instance.ResultWithdrawal;
        s2cStub.RequestConfirmWithdrawal = ReceivePacket.instance.RequestConfirmWithdrawal;
        s2cStub.ResultPrepare = ReceivePacket.instance.ResultPrepare;
        s2cStub.TestPingPacket = ReceivePacket.instance.TestPingPacket;
        s2cStub.ResultRegister = ReceivePacket.instance.ResultRegister;
        s2cStub.ResultServer = ReceivePacket.instance.ResultServer;
        s2cStub.ResultLogin = ReceivePacket.instance.ResultLogin;
        s2cStub.InformPoint = ReceivePacket.instance.InformPoint;
        s2cStub.ResultAddPoint = ReceivePacket.instance.ResultAddPoint;
        s2cStub.InformBadge = ReceivePacket.instance.InformBadge;
        s2cStub.ResultAddBadge = ReceivePacket.instance.ResultAddBadge;
        s2cStub.InformMedal = ReceivePacket.instance.InformMedal;
        s2cStub.InformScore = ReceivePacket.instance.InformScore;

        s2cStub.InformUserScore = ReceivePacket.instance.InformUserScore;
        s2cStub.InformNeighborScore = ReceivePacket.instance.InformNeighborScore;
        s2cStub.InformWinningStreak = ReceivePacket.instance.InformWinningStreak;
        s2cStub.ResultAddChar = ReceivePacket.instance.ResultAddChar;
        s2cStub.InformAddChar = ReceivePacket.instance.InformAddChar;
        s2cStub.InformAddNeighbor = ReceivePacket.instance.InformAddNeighbor;
        s2cStub.InformOnline = ReceivePacket.instance.InformOnline;
        s2cStub.ResultExMatch = ReceivePacket.instance.ResultExMatch;
        s2cStub.ResultAIMatch = ReceivePacket.instance.ResultAIMatch;
        s2cStub.ResultUserMatch = ReceivePacket.instance.ResultUserMatch;
        s2cStub.InformUserMatch = ReceivePacket.instance.InformUserMatch;
        s2cStub.InformUserMatchStart = ReceivePacket.instance.InformUserMatchStart;
        s2cStub.InformMatchGiveUp = ReceivePacket.instance.InformMatchGiveUp;
        s2cStub.InformMatchCancel = ReceivePacket.instance.InformMatchCancel;
        s2cStub.ResultReview = ReceivePacket.instance.ResultReview;
        s2cStub.InformSendDataComplete = ReceivePacket.instance.InformSendDataComplete;

        // These Report handlers are bound on c2sStub, not s2cStub, because they belong to the C2S
        // protocol.
        c2sStub.ReportVSStart = ReceivePacket.instance.ReportVSStart;
        c2sStub.ReportCurrentAni = ReceivePacket.instance.ReportCurrentAni;
        c2sStub.ReportAnimation = ReceivePacket.instance.ReportAnimation;
        c2sStub.ReportAttack = ReceivePacket.instance.ReportAttack;
        c2sStub.ReportAttackHit = ReceivePacket.instance.ReportAttackHit;
        c2sStub.ReportDelayAttack = ReceivePacket.instance.ReportDelayAttack;
        c2sStub.ReportDelayHit = ReceivePacket.instance.ReportDelayHit;
        c2sStub.ReportAttackBlock = ReceivePacket.instance.ReportAttackBlock;
        c2sStub.ReportProjStart = ReceivePacket.instance.ReportProjStart;
        c2sStub.ReportProjHit = ReceivePacket.instance.ReportProjHit;
        c2sStub.ReportProjBlock = ReceivePacket.instance.ReportProjBlock;
        c2sStub.ReportPreBlock = ReceivePacket.instance.ReportPreBlock;
        c2sStub.ReportUseItem = ReceivePacket.instance.ReportUseItem;

        s2cStub.ResultReinforceChar = ReceivePacket.instance.ResultReinforceChar;
        s2cStub.ResultReinforceItem = ReceivePacket.instance.ResultReinforceItem;
        s2cStub.InformPopup = ReceivePacket.instance.InformPopup;
        s2cStub.InformAddItem = ReceivePacket.instance.InformAddItem;
        s2cStub.ResultAddItem = ReceivePacket.instance.ResultAddItem;
        s2cStub.InformDeleteItem = ReceivePacket.instance.InformDeleteItem;
        s2cStub.ResultUseItem = ReceivePacket.instance.ResultUseItem;
        s2cStub.ResultRandomItem = ReceivePacket.instance.ResultRandomItem;
        s2cStub.ResultEquipItem = ReceivePacket.instance.ResultEquipItem;
        s2cStub.InformItemCount = ReceivePacket.instance.InformItemCount;
        s2cStub.ResultAIMatchRound = ReceivePacket.instance.ResultAIMatchRound;
        s2cStub.InformAIMatchReward = ReceivePacket.instance.InformAIMatchReward;
        s2cStub.InformMatchEnd = ReceivePacket.instance.InformMatchEnd;
        s2cStub.InformNotice = ReceivePacket.instance.InformNotice;
        s2cStub.InformRefresh = ReceivePacket.instance.InformRefresh;
        s2cStub.InformHeartCount = ReceivePacket.instance.InformHeartCount;
        s2cStub.ResultAddHeart = ReceivePacket.instance.ResultAddHeart;
        s2cStub.ResultAddHeartItem = ReceivePacket.instance.ResultAddHeartItem;
        s2cStub.InformAddNeighbor = ReceivePacket.instance.InformAddNeighbor;
        s2cStub.InformRequestUserMatch = ReceivePacket.instance.InformRequestUserMatch;
        s2cStub.ResultConfirmUserMatch = ReceivePacket.instance.ResultConfirmUserMatch;
        s2cStub.InformUserMatchPickChar = ReceivePacket.instance.InformUserMatchPickChar;
        s2cStub.ResultGiftHeartList = ReceivePacket.instance.ResultGiftHeartList;
        s2cStub.InformGiftHeartList = ReceivePacket.instance.InformGiftHeartList;
        s2cStub.InformMemoCount = ReceivePacket.instance.InformMemoCount;
        s2cStub.InformMemoAlter = ReceivePacket.instance.InformMemoAlter;
        s2cStub.ResultMemoTakeItem = ReceivePacket.instance.ResultMemoTakeItem;
        s2cStub.ResultReadGiftHeart = ReceivePacket.instance.ResultReadGiftHeart;
        s2cStub.ResultGiveHeart = ReceivePacket.instance.ResultGiveHeart;
        s2cStub.ResultTryCash = ReceivePacket.instance.ResultTryCash;
        s2cStub.ResultAddCash = ReceivePacket.instance.ResultAddCash;
        s2cStub.InformAddCash = ReceivePacket.instance.InformAddCash;
        s2cStub.ResultAddInvite = ReceivePacket.instance.ResultAddInvite;
        s2cStub.ResultSaveOption = ReceivePacket.instance.ResultSaveOption;
        s2cStub.InformInviteList = ReceivePacket.instance.InformInviteList;
        s2cStub.InformSaveOption = ReceivePacket.instance.InformSaveOption;
        s2cStub.InformWithdrawal = ReceivePacket.instance.InformWithdrawal;
        s2cStub.InformUserPing = ReceivePacket.instance.InformUserPing;
        s2cStub.InformFriendPing = ReceivePacket.instance.InformFriendPing;
        s2cStub.RequestPingTest = ReceivePacket.instance.RequestPingTest;
        s2cStub.InformInviteCount = ReceivePacket.instance.InformInviteCount;
        s2cStub.InformEventReward = ReceivePacket.instance.InformEventReward;
        s2cStub.ResultAINextStage = ReceivePacket.instance.ResultAINextStage;
        s2cStub.InformCurrentAIMatch = ReceivePacket.instance.InformCurrentAIMatch;
        s2cStub.ResultConfirmLadderMatch = ReceivePacket.instance.ResultConfirmLadderMatch;
        s2cStub.ResultLadderMatch = ReceivePacket.instance.ResultLadderMatch;
        s2cStub.InformRequestLadderMatch = ReceivePacket.instance.InformRequestLadderMatch;
        s2cStub.ResultSellInvenItem = ReceivePacket.instance.ResultSellInvenItem;
        s2cStub.ResultEquipInvenItem = ReceivePacket.instance.ResultEquipInvenItem;
        s2cStub.ResultOpenGachaBox = ReceivePacket.instance.ResultOpenGachaBox;
        s2cStub.ResultMoveItem = ReceivePacket.instance.ResultMoveItem;
        s2cStub.InformUserLadder = ReceivePacket.instance.InformUserLadder;
        s2cStub.InformLadderRankingInfo = ReceivePacket.instance.InformLadderRankingInfo;
        s2cStub.ResultSellAllInvenItem = ReceivePacket.instance.ResultSellAllInvenItem;
        s2cStub.ResultIncreaseInvenCount = ReceivePacket.instance.ResultIncreaseInvenCount;
        s2cStub.InformLadderMatchOnOff = ReceivePacket.instance.InformLadderMatchOnOff;
        s2cStub.InformLadderMatchUserPing = ReceivePacket.instance.InformLadderMatchUserPing;
        s2cStub.InformRewardStage = ReceivePacket.instance.InformRewardStage;
        s2cStub.ResultEventPrize = ReceivePacket.instance.ResultEventPrize;
        s2cStub.ResultCoupon = ReceivePacket.instance.ResultCoupon;
        s2cStub.ResultDressSocket = ReceivePacket.instance.ResultDressSocket;
        s2cStub.ResultDressOption = ReceivePacket.instance.ResultDressOption;
        s2cStub.ResultEnchantItem = ReceivePacket.instance.ResultEnchantItem;
        s2cStub.InformChangeItemRecord = ReceivePacket.instance.InformChangeItemRecord;
        s2cStub.InformChangeItemGrade = ReceivePacket.instance.InformChangeItemGrade;
        s2cStub.InformChangeItemExp = ReceivePacket.instance.InformChangeItemExp;
        s2cStub.InformRevengeList = ReceivePacket.instance.InformRevengeList;
        s2cStub.InformDeleteRevenge = ReceivePacket.instance.InformDeleteRevenge;
        s2cStub.ResultRevengeRemove = ReceivePacket.instance.ResultRevengeRemove;
        s2cStub.ResultRevengeTakeHeart = ReceivePacket.instance.ResultRevengeTakeHeart;
        s2cStub.InformLadderMatchUserID = ReceivePacket.instance.InformLadderMatchUserID;
        s2cStub.ResultConfirmRegion = ReceivePacket.instance.ResultConfirmRegion;
        s2cStub.ResultChangeRegion = ReceivePacket.instance.ResultChangeRegion;
        s2cStub.InformLadderPlayCount = ReceivePacket.instance.InformLadderPlayCount;
        s2cStub.InformDressRecentEquip = ReceivePacket.instance.InformDressRecentEquip;
        s2cStub.InformQuest = ReceivePacket.instance.InformQuest;
        s2cStub.InformAllQuest = ReceivePacket.instance.InformAllQuest;
        s2cStub.ResultUseItemCheck = ReceivePacket.instance.ResultUseItemCheck;
        s2cStub.InformLadderSeason = ReceivePacket.instance.InformLadderSeason;
        s2cStub.ResultChangeNickName = ReceivePacket.instance.ResultChangeNickName;

        s2cStub.ResultCreateGuild = ReceivePacket.instance.ResultCreateGuild;
        s2cStub.ResultDeleteGuild = ReceivePacket.instance.ResultDeleteGuild;
        s2cStub.ResultJoinGuild = ReceivePacket.instance.ResultJoinGuild;
        s2cStub.ResultJoinSuccessGuild = ReceivePacket.instance.ResultJoinSuccessGuild;
        s2cStub.ResultInviteGuild = ReceivePacket.instance.ResultInviteGuild;
        s2cStub.ResultInviteGuildConfirm = ReceivePacket.instance.ResultInviteGuildConfirm;
        s2cStub.ResultJoinGuildCancle = ReceivePacket.instance.ResultJoinGuildCancle;
        s2cStub.ResultJoinGuildCancleToMaster = ReceivePacket.instance.ResultJoinGuildCancleToMaster;
        s2cStub.ResultJoinGuildAccept = ReceivePacket.instance.ResultJoinGuildAccept;
        s2cStub.ResultJoinGuildAcceptToUser = ReceivePacket.instance.ResultJoinGuildAcceptToUser;
        s2cStub.ResultLeaveGuild = ReceivePacket.instance.ResultLeaveGuild;
        s2cStub.ResultLeaveGuildToMaster = ReceivePacket.instance.ResultLeaveGuildToMaster;
        s2cStub.ResultOpenGuildUI = ReceivePacket.instance.ResultOpenGuildUI;
        s2cStub.ResultOpenGuildWaitUser = ReceivePacket.instance.ResultOpenGuildWaitUser;
        s2cStub.ResultMyGuildInfo = ReceivePacket.instance.ResultMyGuildInfo;
        s2cStub.ResultGuildInfo = ReceivePacket.instance.ResultGuildInfo;
        s2cStub.ResultGuildList = ReceivePacket.instance.ResultGuildList;
        s2cStub.ResultGuildMemberList = ReceivePacket.instance.ResultGuildMemberList;
        s2cStub.ResultUserGuildInfo = ReceivePacket.instance.ResultUserGuildInfo;
        s2cStub.ResultOpenGuildListUI = ReceivePacket.instance.ResultOpenGuildListUI;
        s2cStub.ResultUserGuildLobbyInfo = ReceivePacket.instance.ResultUserGuildLobbyInfo;
        s2cStub.ResultChangeGuildNotice = ReceivePacket.instance.ResultChangeGuildNotice;
        s2cStub.ResultChangeGuildMemberRank = ReceivePacket.instance.ResultChangeGuildMemberRank;
        s2cStub.ResultInviteGuildToUser = ReceivePacket.instance.ResultInviteGuildToUser;
        s2cStub.ResultInviteGuildConfirmToMaster = ReceivePacket.instance.ResultInviteGuildConfirmToMaster;
        s2cStub.ResultJoinGuildCancleToUser = ReceivePacket.instance.ResultJoinGuildCancleToUser;
        s2cStub.ResultLeaveGuildToUser = ReceivePacket.instance.ResultLeaveGuildToUser;
        s2cStub.ResultJoinGuildOnOff = ReceivePacket.instance.ResultJoinGuildOnOff;
        s2cStub.ResultSpiritReward = ReceivePacket.instance.ResultSpiritReward;
        s2cStub.ResultSpiritRankGacha = ReceivePacket.instance.ResultSpiritRankGacha;
        s2cStub.ResultSpiritOpen = ReceivePacket.instance.ResultSpiritOpen;
        s2cStub.ResultMedalSpiritReward = ReceivePacket.instance.ResultMedalSpiritReward;
        s2cStub.ResultSpiritMedalGacha = ReceivePacket.instance.ResultSpiritMedalGacha;
        s2cStub.InformRankReward = ReceivePacket.instance.InformRankReward;
        s2cStub.InformEventProductList = ReceivePacket.instance.InformEventProductList;
        s2cStub.InformMyTournamentInfo = ReceivePacket.instance.InformMyTournamentInfo;
        s2cStub.InformTournamentRankerInfo = ReceivePacket.instance.InformTournamentRankerInfo;
        s2cStub.ResultSearchTournament = ReceivePacket.instance.ResultSearchTournament;
        s2cStub.InformTournamentRoom = ReceivePacket.instance.InformTournamentRoom;
        s2cStub.ResultSearchTournamentCancle = ReceivePacket.instance.ResultSearchTournamentCancle;
        s2cStub.InformTournamentRemainTime = ReceivePacket.instance.InformTournamentRemainTime;
        s2cStub.InformTournamentEraseMember = ReceivePacket.instance.InformTournamentEraseMember;
        s2cStub.InformTournamentConfirm = ReceivePacket.instance.InformTournamentConfirm;
        s2cStub.ResultTournamentEnd = ReceivePacket.instance.ResultTournamentEnd;
        s2cStub.ResultConfirmTournament = ReceivePacket.instance.ResultConfirmTournament;
        s2cStub.InformPunchCount = ReceivePacket.instance.InformPunchCount;
        s2cStub.InformTournamentReward = ReceivePacket.instance.InformTournamentReward;
        s2cStub.ResultAddPunch = ReceivePacket.instance.ResultAddPunch;
        s2cStub.InformTournamentScore = ReceivePacket.instance.InformTournamentScore;
        s2cStub.InformTournamentNotice = ReceivePacket.instance.InformTournamentNotice;
        s2cStub.InformTournamentReadyCount = ReceivePacket.instance.InformTournamentReadyCount;
        s2cStub.InformTournamentBackToList = ReceivePacket.instance.InformTournamentBackToList;
        s2cStub.InformTournamentSeasonReward = ReceivePacket.instance.InformTournamentSeasonReward;
        s2cStub.ResultTournamentSeasonReward = ReceivePacket.instance.ResultTournamentSeasonReward;
        s2cStub.InformLimitItem = ReceivePacket.instance.InformLimitItem;
        s2cStub.InformHack = ReceivePacket.instance.InformHack;
    }

    /// <summary>
    /// Called from FrameMove when the join attempt started by Connect finishes, whether it
    /// succeeded or failed.
    /// </summary>
    void OnJoinServerComplete(Nettention.Proud.ErrorInfo info, ByteArray replyFromServer)
    {
        // Error-report mode: the connection is used only to send the stored error log, then
        // closed, and none of the login steps below run.
        if (MainGameObject.Instance.m_bSendErrorLog == true)
        {
            // Connected is set from the join result before RequestClientLoginError is called, and
            // Close then resets it to false.
            Connected = info.errorType == ErrorType.Ok;
            SendPacket.instance.RequestClientLoginError(MainGameObject.Instance.m_strSendErrorLog);
            Close();
            return;
        }

        // The attempt is over whatever its result, so a later Connect is allowed once this is
        // false.
        Connecting = false;
        // On failure both popups offer ReGameConnection and GameQuit as callbacks. The text
        // differs only by whether the device reports no internet reachability.
        if (info.errorType != ErrorType.Ok)
        {
            // 접속에 실패하였습니다. 
            if (Application.internetReachability == NetworkReachability.NotReachable)
                MessageBox.CallMessageBoxC(MessageBoxType.OKCANEL, "ff_fight_popup_internet_01", this.gameObject, "ReGameConnection", "GameQuit");
            else
			{
				MessageBox.CallMessageBoxC(MessageBoxType.OKCANEL, "ff_fight_popup_server_fail", this.gameObject, "ReGameConnection", "GameQuit");
			}
        }
        else
        {
            Connected = true;
            // Not yet logged in: a pending server login asks for a certificate and clears its flag
            // first, so it is done only once. Otherwise the title screen starts its login flow.
            if (!MyInfoMgr.instance.m_bLogin)
            {
                if (MyInfoMgr.instance.m_bServerLogin)
                {
                    MyInfoMgr.instance.m_bServerLogin = false;
                    SendPacket.instance.RequestCert();
                }
                else
                {
                    TitleMgr.instance.StartLogin();
                }
            }
            else
            {
                // Already logged in: nothing more is sent unless this is a reconnect or a server
                // change. A server change or pending server login requests a certificate, and a
                // plain reconnect uses Auto_Login. Only m_bServerLogin is cleared here;
                // m_bReConnect and m_bSeverChange are left as they are.
                if (MyInfoMgr.instance.m_bReConnect == true || MyInfoMgr.instance.m_bSeverChange == true)
                {
                    if (MyInfoMgr.instance.m_bServerLogin || MyInfoMgr.instance.m_bSeverChange)
                    {
                        MyInfoMgr.instance.m_bServerLogin = false;
                        SendPacket.instance.RequestCert();
                    }
                    else
                        SendPacket.instance.Auto_Login();
                }
            }
        }
    }

    /// <summary>
    /// A disconnect from the server resets the flags and drops the client through Close. No popup
    /// or reconnection is started here.
    /// </summary>
    void OnLeaveServer(ErrorInfo errorInfo)
    {
        Close();
    }
	#endregion
}
