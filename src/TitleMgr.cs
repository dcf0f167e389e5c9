/*
 * Drives the title scene from launch to the lobby. Start applies an optional comma-separated
 * config.txt for server address and environment. A chain of coroutines then checks the network,
 * fetches an optional notice, reads the version file and starts TableManager's table loading,
 * whose WWW progress Update turns into a loading bar. Public methods cover later steps: terms
 * consent, login, an optional nickname change and the delayed switch to LobbyScene. A lazy
 * singleton gives other code the one instance.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Nettention.Proud;
public class TitleMgr : MonoBehaviour
{
    private static TitleMgr s_Instance = null;

    /// <summary>
    /// Uses the TitleMgr already in the scene if there is one, otherwise creates a GameObject
    /// carrying a new one; OnDestroy and OnApplicationQuit clear the cache so the next access looks
    /// again.
    /// </summary>
    public static TitleMgr instance
    {
        get
        {
            if (null == s_Instance)
            {
                s_Instance = GameObject.FindObjectOfType(typeof(TitleMgr)) as TitleMgr;
            }

            if (null == s_Instance)
            {
                GameObject obj = new GameObject("TitleMgr");
                s_Instance = obj.AddComponent(typeof(TitleMgr)) as TitleMgr;
            }
            return s_Instance;
        }
    }

    void OnDestroy()
    {
        s_Instance = null;
    }
    void OnApplicationQuit()
    {
        s_Instance = null;
    }

    public GameObject m_TermsPanel;
    public GameObject m_LoginBtn;
    public GameObject m_StartBtn;

    //배너
    public GameObject m_Banner;
    public GameObject m_BannerBtnUp;
    public UITweener m_BannerTween;
    /// <summary>
    /// Elements 0 and 1 take the two downloaded terms texts; 2 and 3 both get string 25 in
    /// StartTerms.
    /// </summary>
    public UILabel[] m_TextInfo = new UILabel[4];
    //약관 체크
    private bool m_bChack1 = false;
    /// <summary>
    /// m_bChack1 and m_bChack2 hold the two terms boxes; both must be true before GameStart runs.
    /// </summary>
    private bool m_bChack2 = false;

    //배너 애니메이션
    private bool m_bFirstBanner = false;
    public UIDraggablePanel m_DraggablePanel;

    //로딩
    public GameObject m_Loading;
    public UISprite m_LoadingTextImage;
    public UIFilledSprite m_LoadingBar;
    public AudioClip m_TouchSnd;
    public AudioClip m_LoadingSnd;
    public AudioClip m_StartSnd;
    public UILabel m_VerText;
    private float m_fFileCount = 21; //다운로드할 파일 갯수
    private bool m_bStartGame = false;
    /// <summary>
    /// Flipped by each Bannerdownbtn press to choose which sprite set and tween direction come
    /// next.
    /// </summary>
    private bool m_bflag = false;
    /// <summary>
    /// m_fCurrDownLoadSize is the fill already earned by finished downloads; Update adds the
    /// current file's share on top.
    /// </summary>
    [HideInInspector]
    public float m_fCurrDownLoadSize = 0;
    /// <summary>
    /// Share of the bar for one file, set in Start from m_fFileCount.
    /// </summary>
    [HideInInspector]
    public float m_fDownLoadBarSize = 0;
    /// <summary>
    /// Set while a download is seen in progress, so its finished fill is committed to
    /// m_fCurrDownLoadSize only once.
    /// </summary>
    private bool m_bDownLoad = false;

    // 닉네임 변경
    [HideInInspector]
    public bool m_bChangeNickname = false;
    /// <summary>
    /// Holds the nickname popup built in GameStartBtn; StartLobbyScene destroys it.
    /// </summary>
    public GameObject m_ObjChangeNickname;

    // 타이틀 애니메이션
    public Transform m_TitlePos;
    public Transform m_BiObj;
    public TweenScale m_BgFxImage;
    public GameObject m_FireFxObj;

    void OnDisable()
    {
        // Stops every coroutine started here, including table loading and a pending lobby load,
        // when the component is disabled.
        StopAllCoroutines();
    }

    // 시작
    public TweenPosition m_ChMove;
    public UILabel m_Cyronex;
    void Start()
    {
        m_Cyronex.gameObject.SetActive(false);
        TableManager.instance.Init();
        // Config type starts equal to the build's IP type and changes only when config.txt names a
        // known environment.
        TableManager.instance.m_IPConfigType = TableManager.instance.m_IPType;
        // config.txt is read as "ip,port" with an optional third field. The third field is matched
        // case-insensitively to dev, alpha, beta or real, each setting table path, base download
        // address and config type; any other value changes only address and port.
        if (NGUITools.Load("config.txt") != null)
        {
            string[] ReadText;

            string ReadBytes = Encoding.Default.GetString(NGUITools.Load("config.txt"));
            ReadText = ReadBytes.Split(',');

            TableManager.instance.m_IP = ReadText[0];
            // A non-numeric port makes Int32.Parse throw, ending Start before the coroutines below
            // are started.
            TableManager.instance.m_Port = Int32.Parse(ReadText[1]);
            if (ReadText.Length > 2 && string.Empty != ReadText[2])
            {
                string dev = "dev";
                string alpha = "alpha";
                string beta = "beta";
                string real = "real";

                if (dev == ReadText[2].ToLower())
                {
                    TableManager.instance.TablePath = "dev/";
                    TableManager.instance.url = "http://client.cdn.example/touchfighter/aos/";
                    TableManager.instance.m_IPConfigType = SeverIP.DEV;
                }
                else if (alpha == ReadText[2].ToLower())
                {
                    TableManager.instance.TablePath = "alpha/";
                    TableManager.instance.url = "http://client.cdn.example/touchfighter/aos/";
                    TableManager.instance.m_IPConfigType = SeverIP.ALPHA;
                }
                else if (beta == ReadText[2].ToLower())
                {
                    TableManager.instance.TablePath = "beta/";
                    TableManager.instance.url = "http://client.cdn.example/touchfighter/aos/";
                    TableManager.instance.m_IPConfigType = SeverIP.BETA;
                }
                else if (real == ReadText[2].ToLower())
                {
                    TableManager.instance.url = "http://live.cdn.example/";
                    // The real environment uses an empty table path, so files are fetched from the
                    // base address itself.
                    TableManager.instance.TablePath = string.Empty;
                    TableManager.instance.m_IPConfigType = SeverIP.REAL;
                }
            }
            m_VerText.text = TableManager.instance.TablePath + " " + TableManager.instance.m_IP + " " + TableManager.instance.m_Port;
        }
        // Outside the REAL build type the address line shows even without config.txt; this test
        // reads m_IPType, not the config type set above.
        if (TableManager.instance.m_IPType != SeverIP.REAL)
        {
            m_VerText.text = TableManager.instance.TablePath + " " + TableManager.instance.m_IP + " " + TableManager.instance.m_Port;
        }

        // With 21 files each slice is 1/21, about 0.048 of the bar.
        m_fDownLoadBarSize = 1.0f / m_fFileCount;

        StartCoroutine(InternetInfo());

        TouchSndPlay();

        m_FireFxObj.SetActive(true);

    }
    void Update()
    {

        // With three files done the base is 3/21 ≈ 0.143, so the fourth at progress 0.5 shows
        // 0.143 + 0.048 × 0.5 ≈ 0.167. When a download finishes, the last drawn fill becomes the
        // new base.
        if (null != TableManager.instance.www)
        {
            if (TableManager.instance.www.isDone == false)
            {
                m_bDownLoad = true;
                m_LoadingBar.fillAmount = m_fCurrDownLoadSize + (m_fDownLoadBarSize * TableManager.instance.www.progress);
            }
            else
            {
                if (m_bDownLoad)
                {
                    m_bDownLoad = false;
                    m_fCurrDownLoadSize = TitleMgr.instance.m_LoadingBar.fillAmount;
                }
            }
        }
    }

    IEnumerator InternetInfo()
    {
        // Waits one frame before testing reachability; with no network the box calls GameQuit on
        // OK, otherwise the notice check follows.
        yield return null;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            MessageBox.CallMessageBoxC(MessageBoxType.OK, "ff_fight_popup_internet_01", gameObject, "GameQuit", string.Empty);
        }
        else
        {
            /*공지사항 로딩부분*/
            StartCoroutine(NoticeCheck());
        }
        yield break;
    }
    //공지사항 로딩
    IEnumerator NoticeCheck()
    {
        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/CheckNotice.txt"))
        {
            yield return www;
            // A missing or empty notice file goes straight to the version check. Otherwise the
            // notice is shown with GameQuit as its callback, and this coroutine does not reach the
            // version check; SetGameConnect starts it.
            if (www.error != null || www.text.Length == 0)
            {
                StartCoroutine(SetSeverVer());
                yield break;
            }
            MessageBox.MessageNotice(TableManager.instance.url + TableManager.instance.TablePath + "notice/CheckNotice.txt", gameObject, "GameQuit");
        }
    }
    public void SetGameConnect()
    {
        StartCoroutine(SetSeverVer());
    }

    public void GameQuit()
    {
        Time.timeScale = 1;
        Application.LoadLevel("QuitScene");
    }
    //버전체크
    public IEnumerator SetSeverVer()
    {
        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/Version.txt"))
        {
            yield return www;
            // On a download error the player is told and the game quits from the message box.
            if (www.error != null)
            {
                MessageBox.CallMessageBoxC(MessageBoxType.OK, "ff_fight_popup_internet_01", gameObject, "GameQuit", string.Empty);
            }
            else
            {
                // Version.txt fields are: 0 table version, 1 server version text, 2 cache version,
                // 3 tutorial, 4 event, 5 path version. Fewer than six fields, or a non-numeric
                // one, throws and stops this coroutine.
                String ReadText = Encoding.Default.GetString(www.bytes);
                String[] testText;
                testText = ReadText.Split(',');

                TableManager.instance.m_TableVer = Int32.Parse(testText[0]);
                TableManager.instance.m_SeverVer = testText[1];

                // A cache version that differs from the saved TableVer, or none saved yet, clears
                // Unity's download cache: saved 3 and file 4 cleans the cache and stores 4.
                if (!PlayerPrefs.HasKey("TableVer") || PlayerPrefs.GetInt("TableVer") != Int32.Parse(testText[2]))
                {
                    Caching.CleanCache();
                    PlayerPrefs.SetInt("TableVer", Int32.Parse(testText[2]));
                }

                TableManager.instance.m_iTutorialVer = Int32.Parse(testText[3]);
                TableManager.instance.m_iEventVer = Int32.Parse(testText[4]);
                TableManager.instance.m_iPathVer = Int32.Parse(testText[5]);
                // A client path version below the server's blocks loading; OK on the box runs
                // OpenUrl, which opens the store page and quits.
                if (TableManager.instance.m_iClientPathVer < TableManager.instance.m_iPathVer)
                {
                    MessageBox.CallMessageBoxC(MessageBoxType.OK, "ff_fight_popup_server_check_02", gameObject, "OpenUrl", string.Empty);
                    yield break;
                }

                // The coroutine comes from TableManager but runs on this object, so disabling
                // TitleMgr also stops table loading.
                StartCoroutine(TableManager.instance.TableLoading());
            }
        }
    }

    public void OpenUrl()
    {
        Application.OpenURL("market://details?id=com.example.TouchFighter");
        GameQuit();
    }

    //로그인
    public void StartLogin()
    {
        SendPacket.instance.button_Login_Click(MyInfoMgr.instance.ID);
        m_Banner.GetComponent<Banner>().SetBanner();
    }

    //약관 
    public void StartTerms()
    {
		// Labels 2 and 3 get their text at once, while the two terms texts arrive by download.
		instance.m_Loading.SetActive(false);
        m_TermsPanel.SetActive(true);
        StartCoroutine(SetTermsText());
		m_TextInfo[2].text = TableManager.instance.GetString(25);
		m_TextInfo[3].text = TableManager.instance.GetString(25);
    }

    IEnumerator SetTermsText()
    {
        // The two terms files load one after the other; a failed download leaves that label
        // unchanged.
        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/Terms1.txt"))
        {
            yield return www;
            if (www.error == null)
            {
                m_TextInfo[0].text = www.text;
            }
        }

        using (WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/Terms2.txt"))
        {
            yield return www;
            if (www.error == null)
            {
                m_TextInfo[1].text = www.text;
            }
        }
        // Colliders are added after both texts are set, so each box fits the final label size.
        NGUITools.AddWidgetCollider(m_TextInfo[0].gameObject);
        NGUITools.AddWidgetCollider(m_TextInfo[1].gameObject);
    }

    //약관 동의 버튼
    public void Chack1(bool bState)
    {
        m_bChack1 = bState;
        // Whichever box completes the pair calls GameStart; unticking and ticking again calls it
        // again.
        if (m_bChack1 == true && m_bChack2 == true)
        {
            GameStart();
            Debug.Log("Chack1");
        }
    }

    public void Chack2(bool bState)
    {
        m_bChack2 = bState;
        if (m_bChack1 == true && m_bChack2 == true)
        {
            GameStart();
            Debug.Log("Chack1");
        }
    }

    // 타이틀 터치 후 시작 함수
    public void GameStartBtn()
    {
        // m_bStartGame is never cleared in this class, so only the first tap per instance does
        // anything.
        if (m_bStartGame)
            return;

        m_bStartGame = true;
        NGUITools.PlaySound(m_StartSnd);

        TnkManager.instance.SetID(MyInfoMgr.instance.ID);
        if (false == m_bChangeNickname)
        {
            StartLobbyScene();
        }
        else
        {
            m_ObjChangeNickname = Instantiate(Resources.Load("UI/ChangeNickname")) as GameObject;
            if (null != m_ObjChangeNickname)
            {
                m_ObjChangeNickname.transform.parent = Camera.mainCamera.transform;
                m_ObjChangeNickname.transform.localScale = Vector3.one;
                // Puts the popup on the camera axis at z = (2 - manualHeight) / 2, so a
                // manualHeight of 640 gives -319.
                m_ObjChangeNickname.transform.localPosition = (Vector3.forward * 2f + Vector3.back * (Camera.mainCamera.transform.parent.GetComponent<UIRoot>().manualHeight)) / 2f;
            }
        }
    }

    public void ChangeNicknameApplyClear()
    {
        // Lets the nickname popup send again by clearing its pending flag; does nothing without a
        // popup.
        if (null == m_ObjChangeNickname)
            return;
        m_ObjChangeNickname.GetComponent<ChangeNickname>().m_bSendAplly = false;
    }

    public void StartLobbyScene()
    {
        if (null != m_ObjChangeNickname)
        {
            m_bChangeNickname = false;
            m_ObjChangeNickname.SetActive(false);
            DestroyObject(m_ObjChangeNickname);
        }

        StartCoroutine(SetGameStart());
    }

    IEnumerator SetGameStart()
    {
        // Reports the start scene to the server, then loads LobbyScene 0.8 seconds later.
        SendPacket.instance.ReportRefresh(eSceneType.eSceneType_Start);
        yield return new WaitForSeconds(0.8f);

        Application.LoadLevel("LobbyScene");
    }

    public void GameStart()
    {
        m_TermsPanel.SetActive(false);
        Debug.Log("GameStart");

        // Consent finishes by hiding the terms and asking the server for neighbor info.
        SendPacket.instance.RequestNeighborInfo();
    }

    public void TouchSndPlay()
    {
        NGUITools.PlaySound(m_TouchSnd);
        StartCoroutine(BgFxPlay());
    }

    IEnumerator BgFxPlay()
    {
        yield return new WaitForSeconds(0.2f);
    }

    IEnumerator TitleMove()
    {

        yield return new WaitForSeconds(0.2f);

        // Scales the background tween's x range by aspect / 1.5: a 16:9 screen (≈1.778) gives
        // ≈1.185, and 3:2 leaves it unchanged. The tween's own values are changed in place.
        m_BgFxImage.from.x = m_BgFxImage.from.x * (Camera.main.aspect / 1.5f);
        m_BgFxImage.to.x = m_BgFxImage.to.x * (Camera.main.aspect / 1.5f);
        m_BgFxImage.Play(true);

        // Reparenting keeps the world position, so the position tween starts from where the object
        // now sits under m_TitlePos.
        m_BiObj.parent = m_TitlePos;
        m_BiObj.gameObject.GetComponent<TweenScale>().Play(true);
        m_BiObj.gameObject.GetComponent<TweenPosition>().from = m_BiObj.localPosition;
        m_BiObj.gameObject.GetComponent<TweenPosition>().Play(true);

        yield return new WaitForSeconds(0.2f);

        NGUITools.PlayBgm(m_LoadingSnd);
    }

    public void LoadingSndPlay()
    {

        StartCoroutine(TitleMove());
    }

    //게임 접속 끊은 후 다시 연결
    public void GameConnet()
    {
        // Reconnects with the address and port chosen in Start.
        NetManager.instance.Connect(TableManager.instance.m_IP, TableManager.instance.m_Port);
    }
    public void BannerBtn()
    {
        // An empty banner address does nothing.
        if (m_Banner.GetComponent<Banner>().m_strUrl == string.Empty)
        {
            return;
        }

        // Type 1 appends the user ID, ASCII-encoded, then Base64 and URL-escaped, so "ab" becomes
        // "YWI=" before escaping. Non-ASCII characters turn into '?' first.
        if (m_Banner.GetComponent<Banner>().m_iUserInfoType == 1)
        {
            Debug.Log("BannerBtn");
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            byte[] byteArray = asciiEncoding.GetBytes(MyInfoMgr.instance.ID);
            string Temp1 = System.Convert.ToBase64String(byteArray);
            string Temp2 = WWW.EscapeURL(Temp1);
            Application.OpenURL(m_Banner.GetComponent<Banner>().m_strUrl + Temp2);
        }
        else
        {
            Application.OpenURL(m_Banner.GetComponent<Banner>().m_strUrl);
        }
    }
    public void Bannerdownbtn()
    {
        // Each press swaps the button between the down and up sprite sets, plays m_BannerTween the
        // other way and flips m_bflag.
        if (!m_bflag)
        {
            m_BannerBtnUp.GetComponent<UIImageButton>().normalSprite = "btn_news_down_normal";
            m_BannerBtnUp.GetComponent<UIImageButton>().pressedSprite = "btn_news_down_down";
            m_BannerBtnUp.GetComponent<UIImageButton>().hoverSprite = "btn_news_down_down";
            m_BannerBtnUp.GetComponent<UIImageButton>().target.spriteName = "btn_news_down_normal";
            m_BannerBtnUp.GetComponent<UIImageButton>().target.MakePixelPerfect();
            m_BannerTween.Play(false);
            m_bflag = true;
        }
        else
        {
            m_BannerBtnUp.GetComponent<UIImageButton>().normalSprite = "btn_news_up_normal";
            m_BannerBtnUp.GetComponent<UIImageButton>().pressedSprite = "btn_news_up_down";
            m_BannerBtnUp.GetComponent<UIImageButton>().hoverSprite = "btn_news_up_down";
            m_BannerBtnUp.GetComponent<UIImageButton>().target.spriteName = "btn_news_up_normal";
            m_BannerBtnUp.GetComponent<UIImageButton>().target.MakePixelPerfect();
            m_BannerTween.Play(true);
            m_bflag = false;
        }
    }
    public void LoginBtn()
    {
        MainGameObject.Instance.loginKakao();
        Debug.Log("LoginBtn");
    }
    public void CyronexBtn()
    {
        MainGameObject.Instance.loginCyronexSdk();
    }

    public void StartCheckPhoneVersion()
    {
        StartCoroutine("CheckPhoneVersion");
    }

    IEnumerator CheckPhoneVersion()
    {
        // Polls up to five times, a second apart, and leaves as soon as the flag is seen set. If
        // it is still false after about five seconds, a tag is appended to the error log and the
        // log is sent.
        for (int i = 0; i < 5; i++)
        {
            if (false == MainGameObject.Instance.m_bPhoneVersion)
            {
                yield return new WaitForSeconds(1f);
            }
            else
            {
                if (true == MainGameObject.Instance.m_bPhoneVersion)
                    break;
            }
        }

        if (false == MainGameObject.Instance.m_bPhoneVersion)
        {
            MainGameObject.Instance.m_strSendErrorLog += ",ErTFPhoneVer";
            MainGameObject.Instance.SendLoginError();
        }
    }

    public void StartCheckPhoneModel()
    {
        StartCoroutine("CheckPhoneModel");
    }

    IEnumerator CheckPhoneModel()
    {
        // Same five-second poll as CheckPhoneVersion, for the phone-model flag and its own error
        // tag.
        for (int i = 0; i < 5; i++)
        {
            if (false == MainGameObject.Instance.m_bPhoneModel)
            {
                yield return new WaitForSeconds(1f);
            }
            else
            {
                if (true == MainGameObject.Instance.m_bPhoneModel)
                    break;
            }
        }

        if (false == MainGameObject.Instance.m_bPhoneModel)
        {
            MainGameObject.Instance.m_strSendErrorLog += ",ErTFPhoneMod";
            MainGameObject.Instance.SendLoginError();
        }
    }
}
