/*
 * Drives the game's login lifecycle against the Cyronex SDK and Kakao. startCyronexManager starts
 * the SDK; StartComplete checks any existing authorization and then either logs in to Kakao or
 * shows the title login button. From there, each asynchronous callback advances the flow through
 * setState, which runs the side effect for the new state. A Kakao login stores authData in
 * UserData and then logs in to Cyronex with it; a Cyronex login then fetches the promotion and the
 * Kakao local user, whose handler loads friends into MyInfoMgr. Every state change appends a tag
 * to m_strSendErrorLog, and failure states send that accumulated trail to the game server.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using WmCyronexSDK;
using WmCyronexSDK.JSON;

public class MainGameObject : MonoBehaviour
{
    // 게임 상태값
    public enum GameState
    {
        /// <summary>
        /// These values are only assigned and switched on; setState maps each one to a log tag and,
        /// for some, a follow-up call.
        /// </summary>
        WmSDKStateLoading = 0x65,
        WmSDKStateWait = 0x66,
        WmSDKStateLogin_KakaoLogin = 0x67,
        WmSDKStateLogin_KakaoSucess = 0x68,
        WmSDKStateLogin_KakaoFailed = 0x69,
        WmSDKStateLogin_CyronexSucess = 0x6a,
        WmSDKStateLogin_CyronexFailed = 0x6b,
        WmSDKStateLogin_CyronexSDKSucess = 0x6c,
        WmSDKStateLogin_CyronexSDKFailed = 0x6d,
        WmSDKStateLogin_CyronexSDKFailed_Authorized = 0x6e,
        WmSDKState_KakaoReLogin = 0x6f,
        WmSDKState_KakaoUnregste = 0x70,
        WmSDKState_NotMobile = 0x71,
        WmSDKState_CyronexQuit = 0x72
    };

    /// <summary>
    /// Selects which exposeList entries showPromotion acts on: Start acts on band and popup
    /// entries, Quit matches ending entries but takes no action, and Lobby matches none.
    /// </summary>
    public enum CyronexPromotion
    {
        WmPromotion_Start,
        WmPromotion_Lobby,
        WmPromotion_Quit
    }

    /// <summary>
    /// Filled by the first Instance access that finds an object in the scene.
    /// </summary>
    private static MainGameObject instance_ = null;

    /// <summary>
    /// Starts at Loading without passing through setState, so the initial value adds no tag to the
    /// trail.
    /// </summary>
    private GameState state = GameState.WmSDKStateLoading;

    public MainGameObject()
    {
    }

    public GameState getState()
    {
        return state;
    }

    //  상태 전환
    public void setState(GameState newState)
    {
        // The field changes before the side effects run, so code they trigger sees the new value
        // through getState; a nested setState from that code overwrites it.
        state = newState;
        // Each case first appends a comma-prefixed tag, so the log grows as a trail; for example,
        // setState(KakaoLogin) followed by setState(KakaoSucess) appends ",WmKaLogin,WmKaSucess".
        switch (getState())
        {
            case GameState.WmSDKStateLoading:
                m_strSendErrorLog += ",WmLoading";
                break;
            case GameState.WmSDKStateWait:
                m_strSendErrorLog += ",WmWait";
                break;
            //  kakao login
            case GameState.WmSDKStateLogin_KakaoLogin:
                m_strSendErrorLog += ",WmKaLogin";

                // The login result arrives in KakaoLoginHanler, which sets either KakaoSucess or
                // KakaoFailed.
                loginKakao();
                break;
            //  kakao success. cyronex sdk login
            case GameState.WmSDKStateLogin_KakaoSucess:
                m_strSendErrorLog += ",WmKaSucess";

                // Cyronex login uses the authData that KakaoLoginHanler stored just before this state
                // was set.
                loginCyronexSdk();
                break;
            //  kakao failed (kakao도 로그인 하지 않았고, 로그인 한 계정도 없다.)
            case GameState.WmSDKStateLogin_KakaoFailed:
                m_strSendErrorLog += ",WmKaFailed";

                // Reports the accumulated trail, which by now ends with ",WmKaFailed".
                SendLoginError();
                break;
            //  Cyronex login 성공
            //  login success
            case GameState.WmSDKStateLogin_CyronexSucess:
                m_strSendErrorLog += ",WmWeSucess";

                // Both requests are issued back to back: the promotion reply is stored on its own,
                // while kakaoLocalUser continues the chain to the friend list.
                getPromotion();
                kakaoLocalUser();
                break;
            //  Cyronex login 실패
            //  cyronex login failed. (weme에는 로그인 하지 않았지만, kakao는 로그인으로 되어있다.)
            case GameState.WmSDKStateLogin_CyronexFailed:
                m_strSendErrorLog += ",WmWeFailed";

                SendLoginError();
                break;
            // Set by StartComplete before it checks authorization; it only adds a tag.
            case GameState.WmSDKStateLogin_CyronexSDKSucess:
                m_strSendErrorLog += ",WmWeSDKSucess";
                //	start cyronex gate completed
                //  cyronex sdk success
                break;
            case GameState.WmSDKStateLogin_CyronexSDKFailed:
                m_strSendErrorLog += ",WmWeSDKFailed";
                //  cyronex sdk failed
                SendLoginError();
                break;
            case GameState.WmSDKStateLogin_CyronexSDKFailed_Authorized:
                m_strSendErrorLog += ",WmWeSDKFailed_Auth";
                //  cyronex sdk failed authorized
                SendLoginError();
                break;
            case GameState.WmSDKState_KakaoReLogin:
                m_strSendErrorLog += ",WmKaReLogin";
                //  kakao relogin
                //  타이틀 UI띄움.  
                TitleMgr.instance.m_LoginBtn.SetActive(true);
                TitleMgr.instance.m_Loading.SetActive(false);
                break;
            case GameState.WmSDKState_KakaoUnregste:
                m_strSendErrorLog += ",WmKaUnregste";
                //	kakao unregster
                break;
            case GameState.WmSDKState_NotMobile:
                m_strSendErrorLog += ",WmNotMobile";
                SendLoginError();
                break;
            // KakaoLogoutHandler sets this state just before closing the connection, so the trail
            // is sent only if the connection is still open at that moment.
            case GameState.WmSDKState_CyronexQuit:
                m_strSendErrorLog += ",WmQuit";
                SendLoginError();
                break;
        }
    }

    /// <summary>
    /// Searches the scene with FindObjectOfType only while the cache is null; it returns null when
    /// no MainGameObject is active, and later calls search again.
    /// </summary>
    public static MainGameObject Instance
    {
        get
        {
            if (null == instance_)
            {
                instance_ = FindObjectOfType(typeof(MainGameObject)) as MainGameObject;
            }
            return instance_;
        }
    }

    //  앱이 puase로 될때 알려줌. (android, s/w 홈버튼 누를때 불림)
    void OnApplicationPause(bool pauseStatus)
    {
        // Cyronex suspend and resume are only called once a Cyronex login has set isAuthorized.
        if (pauseStatus)
        {
            if (UserData.Instance.isAuthorized)
            {
                CyronexManager.Instance.suspend(CyronexSDKSuspendHandler);
            }
        }
        else
        {
            if (UserData.Instance.isAuthorized)
            {
                CyronexManager.Instance.resume(CyronexSDKResumeHandler);
            }
        }
    }

    void OnApplicationQuit()
    {
        // Runs on quit whether or not any login completed, since no isAuthorized check guards it.
        CyronexManager.Instance.removeCyronexSdkNotification();
    }

    void CyronexSDKResumeHandler(string resultString)
    {
    }

    void CyronexSDKSuspendHandler(string resultString)
    {
    }

    /// <summary>
    /// SendLoginError sets m_bSendErrorLog and nothing in this class clears it. m_strSendErrorLog
    /// starts with a fixed prefix and only grows as tags are appended by setState and the Kakao
    /// handlers.
    /// </summary>
    public bool m_bSendErrorLog = false;
    public string m_strSendErrorLog = "#:P)CLoginEr!!:";

    public bool m_bPhoneModel = false;
    public bool m_bPhoneVersion = false;

    /// <summary>
    /// The trail is sent only when a connection already exists. Otherwise this call only opens a
    /// connection to the table-configured address and leaves m_bSendErrorLog true without sending
    /// anything itself.
    /// </summary>
    public void SendLoginError()
    {
        m_bSendErrorLog = true;

        if( NetManager.instance.IsConnected() == false )
        {
            NetManager.instance.Connect( TableManager.instance.m_IP, TableManager.instance.m_Port );
        }
        else
        {
            SendPacket.instance.RequestClientLoginError( m_strSendErrorLog );
        }
    }

    //  위엠 sdk 매니저 시작
    public void startCyronexManager()
    {
        // The zone from Applications is used only with the REAL IP configuration; any other
        // configuration forces "kr_beta". The chosen zone is also tagged into the trail.
        string serverZone = Applications.Instance.serverZone_;

        if (TableManager.instance.m_IPConfigType != SeverIP.REAL)
        {
            serverZone = "kr_beta";
            m_strSendErrorLog += ",kr_beta";
        }
        else
        {
            m_strSendErrorLog += ",kr_real";
        }

        string gameId = Applications.Instance.gameCode_;
        string domain = Applications.Instance.domain_;
        string gameVersion = Applications.Instance.gameVersion_;
        string storeMarketName = Applications.Instance.store_;

        // The start result arrives asynchronously in CyronexSDKStartHandler.
        CyronexManager.Instance.start(serverZone, gameId, domain, gameVersion, storeMarketName, CyronexSDKStartHandler);
    }

    void CyronexSDKStartHandler(string resultString)
    {

        // A failed start sets CyronexSDKFailed, which reports the trail.
        if (CyronexManager.isSuccess(resultString))
        {
            // StartComplete sets CyronexSDKSucess itself, so no state is set here on success.
            StartComplete();
        }
        else
        {
            setState(GameState.WmSDKStateLogin_CyronexSDKFailed);
        }
    }

    void processGateInfo()
    {
        // gateInfo returns synchronously as a JSON string and is tested with the same isSuccess
        // check used for the callback results.
        string gateInfoResult = CyronexManager.Instance.gateInfo();
        if (CyronexManager.isSuccess(gateInfoResult))
        {
            JSONObject gateInfoObject = JSONObject.Parse(gateInfoResult);
            JSONObject noticeObject = gateInfoObject.GetObject("gateInfo").GetObject("notice");
            foreach (KeyValuePair<string, JSONValue> noticeType in noticeObject)
            {
                string contents = noticeType.Value.Obj.GetString("contents");
            }
        }
    }

    /// <summary>
    /// The state becomes CyronexSDKSucess first, then gate notifications are enabled, then the flow
    /// branches on the synchronous isAuthorized result. A failed query leads to
    /// SDKFailed_Authorized. With Cyronex authorized, Kakao authorization picks KakaoLogin or
    /// KakaoReLogin. Without it, Kakao authorization on a device logs in directly; in the editor it
    /// sets NotMobile, and otherwise it sets KakaoReLogin.
    /// </summary>
    void StartComplete()
    {
        setState(GameState.WmSDKStateLogin_CyronexSDKSucess);

        CyronexManager.Instance.enableNotification("CyronexSDKGateNotification", CyronexSDKGateNotification);

        // This is a synchronous query; its success only means the call worked, while the
        // "authorized" field inside carries the answer.
        string authorizedResult = CyronexManager.Instance.isAuthorized();
        if (CyronexManager.isSuccess(authorizedResult))
        {
            processGateInfo();

            if (CyronexManager.getBoolean("authorized", authorizedResult))
            {
                // Already authorized with Cyronex: the stored authData and device login flag are
                // restored before the Kakao check decides between a login and the title button.
                UserData.Instance.authData = JSONObject.Parse(CyronexManager.Instance.authData()).GetObject("authData").ToString();
                // Setting isAuthorized here makes OnApplicationPause suspend and resume the SDK
                // from this point on, even before the Kakao check finishes.
                UserData.Instance.isAuthorized = true;

                var isDeviceLoginObject = JSONObject.Parse(CyronexOAuthManager.Instance.isDeviceLogin());
                UserData.Instance.isDeviceLogin = isDeviceLoginObject.GetBoolean("deviceLogin");

                bool kakaoAuthorized = JSONObject.Parse(KakaoManager.Instance.isAuthorized()).GetBoolean("authorized");
                if (!kakaoAuthorized)
                {
                    setState(GameState.WmSDKState_KakaoReLogin);
                }
                else
                {
					// Goes through the KakaoLogin state, which calls loginKakao, so a Kakao login
					// still runs before the Cyronex login even though Cyronex was already
					// authorized.
					setState(GameState.WmSDKStateLogin_KakaoLogin);
                }
            }
            else
            {
                bool kakaoAuthorized = CyronexManager.getBoolean("authorized", KakaoManager.Instance.isAuthorized());
                if (kakaoAuthorized)
                {
                    // Kakao login is attempted only in player builds; in the macOS or Windows
                    // editor, NotMobile reports the trail instead.
                    if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
                    {
                        // loginKakao is called directly here, not through setState, so no
                        // ",WmKaLogin" tag is added on this path.
                        loginKakao();
                    }
                    else
                    {
                        setState(GameState.WmSDKState_NotMobile);
                    }
                }
                else
                {
                    setState(GameState.WmSDKState_KakaoReLogin);
                }
            }
        }
        else
        {
            setState(GameState.WmSDKStateLogin_CyronexSDKFailed_Authorized);
        }
    }

    void StartFailed(int buttonIndex)
    {
    }

    void CyronexSDKGateNotification(string resultString)
    {
    }

    //  로그인 요청
    public void loginKakao()
    {
        // The result arrives in KakaoLoginHanler.
        KakaoManager.Instance.loginKakao(KakaoLoginHanler);
    }

    void KakaoLoginHanler(string resultString)
    {
        if (CyronexManager.isSuccess(resultString))
        {
            // authData must be stored before KakaoSucess is set, because that state calls
            // loginCyronexSdk, which reads it. The access token is then read from the same stored
            // JSON into NetManager.
            UserData.Instance.authData = JSONObject.Parse(resultString).GetObject("authData").ToString();
            NetManager.instance.m_KakaoToken = JSONObject.Parse(UserData.Instance.authData).GetString(WmIntefaceBrokerKey.WmKakaoAuthDataKey.WmCyronexAuthAccessToken).ToString();

            // Switches the title screen from the login button to the loading indicator with its
            // game-start text image.
            TitleMgr.instance.m_LoginBtn.SetActive(false);
            TitleMgr.instance.m_Loading.SetActive(true);
            TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart05";
            TitleMgr.instance.m_LoadingTextImage.MakePixelPerfect();

            // A Kakao login replaces any device login, so the flag is cleared before moving on to
            // the Cyronex login.
            UserData.Instance.isDeviceLogin = false;
            setState(GameState.WmSDKStateLogin_KakaoSucess);
        }
        else
        {
            // KakaoFailed reports the trail through SendLoginError.
            setState(GameState.WmSDKStateLogin_KakaoFailed);
            if (KakaoManager.isKakaoError(resultString))
            {
            }
        }
    }

    /// <summary>
    /// On success only authData is stored: no state change or Cyronex login follows, and a failure
    /// is ignored.
    /// </summary>
    public void loginDevice()
    {
        CyronexOAuthManager.Instance.loginDevice(CyronexDeviceLoginHandler);
    }

    void CyronexDeviceLoginHandler(string resultString)
    {
        if (CyronexManager.isSuccess(resultString))
        {
            UserData.Instance.authData = JSONObject.Parse(resultString).GetObject("authData").ToString();
        }
    }

    //  로그인 요청
    public void loginCyronexSdk()
    {
        // Passes whatever authData currently holds, which is string.Empty after a logout,
        // withdrawal or unregister.
        string data = UserData.Instance.authData;
        CyronexManager.Instance.login(data, CyronexLoginHandler);
    }

    void CyronexLoginHandler(string resultString)
    {
        if (CyronexManager.isSuccess(resultString))
        {
            // isAuthorized is set before the state change so suspend and resume apply from here.
            // The device-login flag is re-read from the OAuth manager rather than assumed.
            UserData.Instance.isAuthorized = true;

            var isDeviceLoginObject = JSONObject.Parse(CyronexOAuthManager.Instance.isDeviceLogin());
            UserData.Instance.isDeviceLogin = isDeviceLoginObject.GetBoolean("deviceLogin");

            setState(GameState.WmSDKStateLogin_CyronexSucess);
        }
        else
        {
            // For a banned player the restriction details are read from the error detail but are
            // not kept; the flow still ends in CyronexFailed.
            if (CyronexManager.isBanPlayer(resultString))
            {
                var restrCode = CyronexManager.getObject("error", resultString).GetObject("detail").GetString("restrCode");
                var restrReason = CyronexManager.getObject("error", resultString).GetObject("detail").GetString("restrReason");
                var permitTime = CyronexManager.getObject("error", resultString).GetObject("detail").GetNumber("permitTime");
            }
            setState(GameState.WmSDKStateLogin_CyronexFailed);
        }
    }

    public void getCyronexGateData()
    {
    }

    public void logoutCyronexSdk()
    {
        // The result arrives in CyronexLogoutHandler.
        CyronexManager.Instance.logout(CyronexLogoutHandler);
    }

    public void LogoutKakao()
    {
        // This path skips the Cyronex logout: KakaoLogoutHandler clears the session fields and
        // loads QuitScene regardless of the result string.
        KakaoManager.Instance.logout(KakaoLogoutHandler);
    }

    void KakaoLogoutHandler(string resultString)
    {
        // Clears the session before the scene change, and closes the game server connection after
        // CyronexQuit has already tried to report through it.
        UserData.Instance.authData = string.Empty;
        UserData.Instance.isDeviceLogin = false;
        setState(GameState.WmSDKState_CyronexQuit);
        NetManager.instance.Close( );

        // Resets timeScale to 1 so QuitScene runs at normal speed even if the game had paused or
        // slowed time.
        Time.timeScale = 1.0f;
        Application.LoadLevel("QuitScene");
    }

    void CyronexLogoutHandler(string resultString)
    {
        if (CyronexManager.isSuccess(resultString))
        {
            // Only a successful logout sets Wait and clears isAuthorized, authData and
            // isDeviceLogin; a failed result leaves the session untouched.
            setState(GameState.WmSDKStateWait);
            UserData.Instance.isAuthorized = false;
            UserData.Instance.authData = string.Empty;
            UserData.Instance.isDeviceLogin = false;

            bool kakaoAuthorized = CyronexManager.getBoolean("authorized", KakaoManager.Instance.isAuthorized(), false);
            // Kakao logout, which then loads QuitScene, follows a Cyronex logout only on a device
            // with Kakao still authorized.
            if (kakaoAuthorized && (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor))
            {
                m_strSendErrorLog += ",WmLogoutH";
                KakaoManager.Instance.logout(KakaoLogoutHandler);
            }
        }
    }

    public void withdrawCyronexSdk()
    {
        CyronexManager.Instance.withdraw(CyronexWithdrawHandler);
    }

    void CyronexWithdrawHandler(string resultString)
    {
        if (CyronexManager.isSuccess(resultString))
        {
            // Mirrors the logout handler, but on a device with Kakao still authorized it
            // unregisters Kakao instead of logging out, and no scene change follows.
            setState(GameState.WmSDKStateWait);
            UserData.Instance.isAuthorized = false;
            UserData.Instance.authData = string.Empty;
            UserData.Instance.isDeviceLogin = false;

            bool kakaoAuthorized = CyronexManager.getBoolean("authorized", KakaoManager.Instance.isAuthorized(), false);
            if (kakaoAuthorized && (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor))
            {
                KakaoManager.Instance.unregster(KakaoUnregsterHandler);
            }
        }
    }

    public void UnregsteKakao()
    {
        // The result goes to KakaoUnregsterHandler, which ignores the result string.
        KakaoManager.Instance.unregster(KakaoUnregsterHandler);
    }

    void KakaoUnregsterHandler(string resultString)
    {
        // Clears authData whatever the result, then sets KakaoUnregste, which only adds a tag.
        UserData.Instance.authData = string.Empty;
        setState(GameState.WmSDKState_KakaoUnregste);
    }

    public void kakaoLocalUser()
    {
        KakaoManager.Instance.localUser(KakaoLocalUserHandler);
    }

    void KakaoLocalUserHandler(string resultString)
    {
        // Expects a "localuser" object carrying a numeric status.
        JSONObject json = JSONObject.Parse(resultString).GetObject("localuser");
        long status = (long)json.GetNumber("status");

        // Successful
        if (status == 0 || status == 10)
        {
            MyInfoMgr.instance.ID = json.GetString("user_id");
            MyInfoMgr.instance.Nickname = json.GetString("nickname");
            MyInfoMgr.instance.Image_url = json.GetString("profile_image_url");
            MyInfoMgr.instance.message_blocked = json.GetBoolean("message_blocked");

            // Records the Kakao user id in the trail so a later error report identifies the
            // account.
            m_strSendErrorLog += ",KaLocalUser( " + MyInfoMgr.instance.ID + " )";

            kakaoFriends();
        }
        else
        {
            // Failed

            m_strSendErrorLog += ",ErKaLocalUser("+ status + ")";

            SendLoginError();

            // Raises an OK message box, passing NetManager's GameObject and the name "GameQuit".
            MessageBox.CallMessageBox(MessageBoxType.OK, 1, NetManager.instance.gameObject, "GameQuit", string.Empty, string.Empty, string.Empty, string.Empty);
        }
    }

    //  kakao friend 불러옴.
    public void kakaoFriends()
    {
        KakaoManager.Instance.friends(KakaoFriendsHandler);
    }

    //  카카오 친구창을 불러옴
    void KakaoFriendsHandler(string resultString)
    {
        // Prefix text from table entry 427, placed in front of every friend's nickname.
        string NewFriend = TableManager.instance.GetString(427);
        if (CyronexManager.isSuccess(resultString))
        {
            // Kept in UserData because sendMessageToAppFriends and sendMessageToFriends read the
            // same arrays later.
            UserData.Instance.friendJson = JSONObject.Parse(resultString).GetObject("friends");
            JSONArray isArray = UserData.Instance.friendJson.GetArray("app_friends_info");
            foreach (JSONValue isObject in isArray)
            {
                Protocol.neighbor_info info = new Protocol.neighbor_info();
                info.m_ID = isObject.Obj.GetString("user_id");
                string nickname = isObject.Obj.GetString("friend_nickname");

                // friend_nickname is preferred, and nickname is used only when friend_nickname is
                // the empty string; for example, "" with nickname "Ann" gives the prefix followed
                // by "Ann".
                if (string.Empty == nickname)
                {
                    info.m_Nickname = NewFriend + isObject.Obj.GetString("nickname");
                }
                else
                {
                    info.m_Nickname = NewFriend + nickname;
                }
                info.m_Image_url = isObject.Obj.GetString("profile_image_url");
                info.m_message_blocked = isObject.Obj.GetBoolean("message_blocked");
                // Keyed by user_id: app friends go to App_KaKaoFriend, and the "friends_info"
                // entries below go to FriendList.
                MyInfoMgr.instance.App_KaKaoFriend.Add(info.m_ID, info);
            }

            JSONArray nfArray = UserData.Instance.friendJson.GetArray("friends_info");
            foreach (JSONValue nfObject in nfArray)
            {
                Protocol.neighbor_info info = new Protocol.neighbor_info();
                info.m_ID = nfObject.Obj.GetString("user_id");
                string nickname = nfObject.Obj.GetString("friend_nickname");

                if (string.Empty == nickname)
                {
                    info.m_Nickname = NewFriend + nfObject.Obj.GetString("nickname");
                }
                else
                {
                    info.m_Nickname = NewFriend + nickname;
                }
                info.m_Image_url = nfObject.Obj.GetString("profile_image_url");
                info.m_message_blocked = nfObject.Obj.GetBoolean("message_blocked");
                MyInfoMgr.instance.FriendList.Add(info.m_ID, info);
            }

            m_strSendErrorLog += ",KaFriend";

            // The phone-version check on TitleMgr starts only in the Login scene, while
            // GetPhoneVersion runs in every scene.
            if( "Login" == Application.loadedLevelName )
            {
                TitleMgr.instance.StartCheckPhoneVersion();
            }

            KaKaoMgr.GetPhoneVersion( );
        }
        else
        {
            // A friend-list failure reports the trail but shows no message box, unlike a
            // local-user failure.
            m_strSendErrorLog += ",ErKaFriend";

            SendLoginError();
        }
    }

    //  친구들에게 메시지를 보낸다.
    public void sendMessageToAppFriends()
    {
        // Requires friendJson to have been set by KakaoFriendsHandler. Only the first app friend
        // receives the message, and an empty array sends nothing.
        JSONArray jsonArray = UserData.Instance.friendJson.GetArray("app_friends_info");
        if (jsonArray.Length > 0)
        {
            JSONObject jsonObject = jsonArray[0].Obj;
            string userId = jsonObject.GetString("user_id");
            string text = XMLStringReader.Instance.GetText("cyronex_sdk_gamestate_title_loading");
            string attachment = null;
            KakaoManager.Instance.sendMessage(userId, text, attachment, KakaoSendMessageHandler);
        }
    }

    void KakaoSendMessageHandler(string resultString)
    {
    }

    //  친구들에게 메시지를 보낸다.
    public void sendMessageToFriends()
    {
        // Same as the app-friend version, but it uses the "friends_info" array and the invitation
        // text.
        JSONArray jsonArray = UserData.Instance.friendJson.GetArray("friends_info");
        if (jsonArray.Length > 0)
        {
            JSONObject jsonObject = jsonArray[0].Obj;
            string userId = jsonObject.GetString("user_id");
            string text = XMLStringReader.Instance.GetText("kakao_invite");
            string attachment = null;
            KakaoManager.Instance.sendMessage(userId, text, attachment, KakaoSendMessageHandler);
        }
    }

    public void sendPayment()
    {
        // Fixed store, item and unit arguments; the result handler takes no action.
        string storeMarketName = "google";
        string purchaseItemIndex = "1000";
        string unitCode = "KRW";
        KakaoManager.Instance.payment(storeMarketName, purchaseItemIndex, unitCode, KakaoPaymentHandler);
    }

    void KakaoPaymentHandler(string resultString)
    {

    }

    //  push message 설정
    public void setPushAllow()
    {
        // You can call isAllowPushMessage, regardless isAuthorized.
        string result = CyronexManager.Instance.isAllowPushMessage();
        if (CyronexManager.isSuccess(result))
        {
            bool allowed = JSONObject.Parse(result).GetBoolean("allow");
            // Toggles the setting: if the current value is allowed = true, it requests false, and
            // vice versa.
            CyronexManager.Instance.requestAllowPushMessage(!allowed, CyronexPushAllowHandler);
        }
    }

    void CyronexPushAllowHandler(string resultString)
    {
        if (CyronexManager.isSuccess(resultString))
        {
        }
    }

    public void requestGameServer()
    {
        // Make a passport
        JSONObject passportObject = new JSONObject();

        // Make a header object
        JSONObject headerObject = new JSONObject();
        // Reference instant for the header; the starttime value is measured from it.
        DateTime utc0 = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
        // Whole seconds elapsed since that instant, because the "{0:0}" format rounds away the
        // fractional part.
        headerObject.Add("starttime", string.Format("{0:0}", (DateTime.UtcNow - utc0).TotalSeconds));

        // Make a body object
        JSONObject bodyObject = new JSONObject();
        string playerKeyResult = CyronexManager.Instance.playerKey();
        // playerKey and game are added only when their synchronous queries succeed, so the body
        // can lack either field.
        if (CyronexManager.isSuccess(playerKeyResult))
        {
            bodyObject.Add("playerKey", JSONObject.Parse(playerKeyResult).GetString("playerKey"));
        }

        string gameIdInfoResult = CyronexManager.Instance.gameId();
        if (CyronexManager.isSuccess(gameIdInfoResult))
        {
            bodyObject.Add("game", JSONObject.Parse(gameIdInfoResult).GetString("gameId"));
        }

        bodyObject.Add("size", 1);

        // player / game 데이타 요청일 경우
        const string WmCyronexSDKRequestGameIdUri = "hpost://beta-log.example:10080/1.0/getlog/player/game";

        // add passport objects
        passportObject.Add("uri", WmCyronexSDKRequestGameIdUri);
        passportObject.Add("header", headerObject);
        passportObject.Add("body", bodyObject);
        passportObject.Add("timeout", 10);

        // Request to server.
        CyronexManager.Instance.request(passportObject, CyronexRequestGameServerHandler);
    }

    void CyronexRequestGameServerHandler(string resultString)
    {
    }

    //  promotion 요청
    public void getPromotion()
    {
        // The reply fills UserData.promotionData, which showPromotion needs.
        CyronexManager.Instance.promotion(CyronexGetPromotionHandler);
    }

    void CyronexGetPromotionHandler(string resultString)
    {
        // Stored without an isSuccess check, so promotionData holds whatever the "promotion" key
        // yields.
        JSONObject resultObject = JSONObject.Parse(resultString);
        UserData.Instance.promotionData = resultObject.GetObject("promotion");
    }

    /// <summary>
    /// Returns false until a promotion reply has been stored. With Start, each band entry shows the
    /// banner, but only the first popup entry shows a popup. For example, [band, popup, popup]
    /// shows one banner and one popup and returns true. With Quit or Lobby nothing is shown and the
    /// result is false.
    /// </summary>
    public bool showPromotion(CyronexPromotion Promotion)
    {
        if (UserData.Instance.promotionData == null)
        {
            return false;
        }

        bool display = false;
        bool popuped = false;

        JSONArray exposeList = UserData.Instance.promotionData.GetArray("exposeList");
        foreach (JSONValue item in exposeList)
        {
            //  exposeType = popup, band or ending
            string exposeType = item.Obj.GetString("exposeType");

            //  배너 홍보임
            if ("band" == exposeType && Promotion == CyronexPromotion.WmPromotion_Start)
            {
                showBannerPromotion();
                display = true;
            }
            //  팝업광고. 이커머스 광고.
            else if ("popup" == exposeType && Promotion == CyronexPromotion.WmPromotion_Start && !popuped)
            {
                showPopupPromotion();
                display = true;
                popuped = true;
            }

            else if ("ending" == exposeType && Promotion == CyronexPromotion.WmPromotion_Quit)
            {
            }
        }
        return display;
    }

    public void showBannerPromotion()
    {
        //컨텐츠 규격에 따라 출력하도록 한다.
        CyronexManager.Instance.showBannerPromotion(CyronexManager.WmPromotionDisplayOrientation.WM_PROMOTION_DISPLAY_ORIENTATION_PORTRAIT, CyronexBannerPromotionHandler);
    }

    void CyronexBannerPromotionHandler(string resultString)
    {
    }

    /// <summary>
    /// Single-popup style; showPopupPromotions differs only by requesting the multiple-popup style.
    /// </summary>
    public void showPopupPromotion()
    {
        //컨텐츠 규격에 따라 출력하도록 한다.
        CyronexManager.Instance.showPopUpPromotion(CyronexManager.WmPromotionDisplayOrientation.WM_PROMOTION_DISPLAY_ORIENTATION_LANDSCAPE, CyronexManager.WmPromotionPopupExposeStyle.WM_PROMOTION_POPUP_EXPOSE_STYLE_SINGLE_POPUP, CyronexPopupPromotionHandler);
    }

    public void showPopupPromotions()
    {
        //컨텐츠 규격에 따라 출력하도록 한다.
        CyronexManager.Instance.showPopUpPromotion(CyronexManager.WmPromotionDisplayOrientation.WM_PROMOTION_DISPLAY_ORIENTATION_LANDSCAPE, CyronexManager.WmPromotionPopupExposeStyle.WM_PROMOTION_POPUP_EXPOSE_STYLE_MULTIPLE_POPUP, CyronexPopupPromotionsHandler);
    }

    void CyronexPopupPromotionHandler(string resultString)
    {
    }

    void CyronexPopupPromotionsHandler(string resultString)
    {
    }
}
