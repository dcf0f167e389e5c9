/*
 * Keeps the game's data tables, downloaded asset bundles and login-related device state on one
 * object that survives scene loads and is reached through the instance property. Start-up runs as
 * a chain: Awake plays the logo and loads Login, Init picks the server endpoints, TableLoading
 * downloads the table bundle, and LoadTables parses every table. LoadOk or its prompts then lead
 * to PathFileLoad, which fetches the bundles listed in the version table and starts the game. The
 * KaKaoEventMgr handlers form a second chain, running from device ID and login token through user,
 * friend, phone version and phone model data to TitleMgr.GameConnet. Profile photos and notice
 * banners are loaded by coroutines that reuse copies saved locally with NGUITools. The other
 * helpers turn table data into display strings, sprite names and summed equipment option values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System;

public class TableManager : MonoBehaviour {
	
	public static string m_ClientVersion = "2014.06.24.1";
    /// <summary>
    /// Becomes a path segment in the table bundle URL in TableLoading and in every bundle URL in
    /// PathFileLoad. It is also written to the firstVer preference after a complete bundle pass.
    /// </summary>
    public int m_TableVer = 1;	
    /// <summary>
    /// Cached singleton. The instance getter or Init fills it, and OnApplicationQuit clears it.
    /// </summary>
    private static TableManager s_Instance = null;	

    /// <summary>
    /// Each table container is filled by its LoadTable call in LoadTables, from the bundle asset
    /// named by the matching StrPath field. The option helpers near the end read some of them by
    /// record key without presence checks.
    /// </summary>
    public BadgeTableContainer m_BadgeTable = new BadgeTableContainer();
    /// <summary>
    /// Two logo-screen objects: LogoPlay shows index 0, hides index 1, and later clears both slots.
    /// </summary>
    public GameObject[] m_Panel = new GameObject[2];

    /// <summary>
    /// Environment folder chosen in Init, for example "dev/", or empty for REAL. It is inserted
    /// between url and every download path in this class.
    /// </summary>
    public string TablePath = null;
    /// <summary>
    /// Built in PathFileLoad as the shared prefix of each bundle URL, with or without the trailing
    /// L chosen by the LowType preference.
    /// </summary>
    public string TableFileName = null;

    public DressTableContainer m_DressTable = new DressTableContainer();
    public CharacterTableContainer m_CharacterTable = new CharacterTableContainer();    
    public StringTableContainer m_StringTable = new StringTableContainer();
    public MessageTableContainer m_MessageTable = new MessageTableContainer();
    public HeratTableContainer m_HeartTable = new HeratTableContainer();
    public PointTableContainer m_GoldTable = new PointTableContainer();
    public CashTableContainer m_CashTable = new CashTableContainer();
    public ConsumeTableContainer m_ConsumeTable = new ConsumeTableContainer();

    public DressUpgreadeTableContainer m_DressUpgreadeTable = new DressUpgreadeTableContainer();
    public SubDressUpgradeTableContainer m_SubDressUpgradeTable = new SubDressUpgradeTableContainer();

    public DressOptionTableContainer m_DressOptionTable = new DressOptionTableContainer();
    public SubDressOptionTableContainer m_SubDressOptionTable = new SubDressOptionTableContainer();
    public CharExtraUpgradeTableContainer m_CharExtraUpgradeTable = new CharExtraUpgradeTableContainer();

    public AccessaryTableContainer m_AccessaryTable = new AccessaryTableContainer();
    public OptionTableContainer m_OptionTable = new OptionTableContainer();
    public CubicTableContainer m_CubicTable = new CubicTableContainer();
    public EtcTableContainer m_EtcTable = new EtcTableContainer();
    public VerTableContainer m_VerTable = new VerTableContainer();

    public AccEnchantTableContainer m_AccEnchantTable = new AccEnchantTableContainer();
    public CubicEnchantTableContainer m_CubicEnchantTable = new CubicEnchantTableContainer();

    public Area01TableContainer m_Area01Table = new Area01TableContainer();
    public Area02TableContainer m_Area02Table = new Area02TableContainer();
    public InvenCountTableContainer m_InvenCountTable = new InvenCountTableContainer();
    public BuffTableContainer m_BuffTable = new BuffTableContainer();
    public QuestTableContainer m_QuestTable = new QuestTableContainer();
    public SubDressScaleTableContainer m_SubDressScaleTable = new SubDressScaleTableContainer();

    public GuildRewardListTableContainer m_GuildRewardListTable = new GuildRewardListTableContainer();
    public GuildRateTableContainer m_GuildRateTable = new GuildRateTableContainer();
    public GuildTableContainer m_GuildTable = new GuildTableContainer();
    public UnuseTableContainer m_UnuseTable = new UnuseTableContainer();
    
    public SpiritTableContainer m_SpiritTable = new SpiritTableContainer();
    public EggTableContainer m_EggTable = new EggTableContainer();
    public RankRewardTableContainer m_RankRewardTable = new RankRewardTableContainer();
    public LadderTableContainer m_LadderTable = new LadderTableContainer();
    public TournamentRewardTableContainer m_TournamentRewardTable = new TournamentRewardTableContainer();


    /// <summary>
    /// Asset names inside the table bundle, each passed to AssetBundle.Load in LoadTables. Several
    /// names differ from their field names; for example StrPath_VerTable loads "VersionTable". To
    /// follow a renamed asset, change the string, not the field.
    /// </summary>
    public string StrPath_DressTable = "Table/" + "DressTable";
    public string StrPath_CharacterTable = "Table/" + "CharacterTable";    
    public string StrPath_StringTable = "Table/" + "StringTable";
    public string StrPath_MessageTable = "Table/" + "MessageTable";
    public string StrPath_HeartTable = "Table/" + "HeartTable";
    public string StrPath_BadgeTable = "Table/" + "BadgeTable";
    public string StrPath_GoldTable = "Table/" + "GoldTable";
    public string StrPath_CashTable = "Table/" + "CashTable";
    public string StrPath_ConsumeTable = "Table/" + "ConsumeTable";
    public string StrPath_DressUpgreadeTable = "Table/" + "DressUpgreadeTable";
    public string StrPath_SubDressUpgradeTable = "Table/" + "SubDressUpgradeTable";
    public string StrPath_DressOptionTable = "Table/" + "DressOptionTable";
    public string StrPath_SubDressOptionTable = "Table/" + "SubDressOptionTable";
    public string StrPath_CharExtraUpgradeTable = "Table/" + "CharExtraUpgradeTable";
    public string StrPath_AccessaryTable = "Table/" + "AccessaryTable";
    public string StrPath_OptionTable = "Table/" + "OptionTable";
    public string StrPath_CubicTable = "Table/" + "CubicTable";
    public string StrPath_EtcTable = "Table/" + "EtcTable";
    public string StrPath_VerTable = "Table/" + "VersionTable";
    public string StrPath_AccEnchantTable = "Table/" + "AccessaryEnchantTable";
    public string StrPath_CubicEnchantTable = "Table/" + "CubicEnchantTable";
    public string StrPath_Area01Table = "Table/" + "Area01Table";
    public string StrPath_Area02Table = "Table/" + "Area02Table";
    public string StrPath_InvenCount = "Table/" + "InvenCount";
    public string StrPath_BuffTable = "Table/" + "BuffTable";
    public string StrPath_QuestTable = "Table/" + "QuestTable";
    public string StrPath_SubDressScaleTable = "Table/" + "SubDressScale";
    public string StrPath_GuildRewardListTable = "Table/" + "GuildRewardList";
    public string StrPath_GuildRateTable = "Table/" + "GuildRate";
    public string StrPath_GuildTable = "Table/" + "GuildTable";
    public string StrPath_UnuseTable = "Table/" + "UnUseTable";
    public string StrPath_SpiritTable = "Table/" + "SpiritTable";
    public string StrPath_EggTable = "Table/" + "EggTable";
    public string StrPath_RankRewardTable = "Table/" + "RankRewardTable";
    public string StrPath_LadderTable = "Table/" + "LadderTable";
    public string StrPath_TournamentRewardTable = "Table/" + "TournamentRewardTable";

    /// <summary>
    /// Holds the downloaded table bundle only from TableLoading until the end of LoadTables, which
    /// unloads it.
    /// </summary>
    private AssetBundle m_Tablebundle = null;    
    /// <summary>
    /// Bundles kept loaded after PathFileLoad, keyed by their version-table ID. GetChMap,
    /// GetChImage and GetChImageSub read textures from it.
    /// </summary>
    public Dictionary<string, AssetBundle> AssetBundleList = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// IDs of profile photos already saved locally by LoadPhoto. A listed ID is read back with
    /// NGUITools.Load instead of being downloaded again.
    /// </summary>
    public List<string> m_PhotoList = new List<string>();
    /// <summary>
    /// Pending photo requests keyed by ID. A newer request for the same ID replaces the older one
    /// before it runs.
    /// </summary>
    Dictionary<string, PhotoList> m_PhotoLoadList = new Dictionary<string, PhotoList>();

    
    /// <summary>
    /// When true, PathFileLoad skips the first nine version-table entries.
    /// </summary>
    public bool m_bLogin = false;
    /// <summary>
    /// Selects the server address, port, table folder and url branch in Init.
    /// </summary>
    public SeverIP m_IPType;
    public string url = string.Empty;
    /// <summary>
    /// When set, Init wipes all PlayerPrefs and the bundle cache. This also clears the firstVer,
    /// LowType, SetRegistGCM and banner keys, so the first-run prompts and downloads happen again.
    /// </summary>
    public bool m_bCleanCache = false;
	
    public int m_iTutorialVer = 0;
    public int m_iEventVer = 0;
    public int m_iPathVer = 0;

    /// <summary>
    /// Default address and port. These stay in effect when m_IPType is NONE, because that branch of
    /// Init sets only the paths.
    /// </summary>
    public string m_IP = "203.0.113.2 ";
    public int m_Port = 12400;

    [HideInInspector]
    public SeverIP m_IPConfigType = SeverIP.NONE;

    public string m_strTextNotice = string.Empty;
    public string m_strImageNotice = string.Empty;

    public string m_SeverVer = string.Empty;
    public int m_iClientPathVer = 2;
    public float m_fTimeScale = 1f;

    /// <summary>
    /// True while a LoadPhoto chain is running. LoadPhotoFile starts a new chain only when it is
    /// false, and the chain clears it when the queue is empty.
    /// </summary>
    private bool m_bPhotoLoad = false;
    /// <summary>
    /// Shared request field. PathFileLoad, TableLoading and LoadPhoto each assign it before
    /// yielding and read their results back through it afterwards.
    /// </summary>
    public WWW www;

    /// <summary>
    /// Wall-clock reference for GetSystemTime, taken when the component is created.
    /// </summary>
    DateTime tmSystemStartTime = DateTime.Now;
    /// <summary>
    /// Time of the previous GetSystemTime call, which is where the next measured interval starts.
    /// </summary>
    DateTime tmSystemLastTime  = DateTime.Now;
    /// <summary>
    /// Seconds counted as paused while Time.timeScale was 0. GetSystemTime subtracts them from
    /// elapsed time.
    /// </summary>
    private float tmStopBuffSecond;
	public AudioClip m_DraviRixSnd;
	
	
    #region PopUp
		public WebViewObject m_webViewObject;
	#endregion
	
    /// <summary>
    /// Resolves the singleton in three steps. It first looks for any loaded TableManager component,
    /// then for the component on an object named "TableManager", and finally creates that object
    /// and adds the component. The result is cached, so later reads skip the searches until
    /// s_Instance is cleared or the object is destroyed; Unity's overloaded ! treats a destroyed
    /// component as null.
    /// </summary>
    public static TableManager instance
    {

        get
        {

            if (!s_Instance)
            {
                s_Instance = FindObjectOfType(typeof(TableManager)) as TableManager;
            }

            if (!s_Instance)
            {
                GameObject tMgr = GameObject.Find("TableManager");
                if (tMgr != null)
                {
                    s_Instance = tMgr.GetComponent<TableManager>();
                }
            }

            if (!s_Instance)
            {
                var obj = new GameObject("TableManager");
                // AddComponent runs Awake on the new component at once, so a created manager also
                // calls DontDestroyOnLoad and starts LogoPlay.
                s_Instance = obj.AddComponent(typeof(TableManager)) as TableManager;
            }

            return s_Instance;
        }
    }
    /// <summary>
    /// Unbinds the billing service and drops the cached singleton, so the getter does not hand out
    /// a stale reference during shutdown.
    /// </summary>
    void OnApplicationQuit()
	{		
		GoogleIAB.unbindService();
        s_Instance = null;
    }

    /// <summary>
    /// Keeps this object alive across scene loads. It then starts the logo sequence, which ends by
    /// loading Login.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(this);
        StartCoroutine(LogoPlay());
    }

    /// <summary>
    /// Timing: one second before the logo panel appears, two seconds of display, then the Login
    /// scene loads, about three seconds in all.
    /// </summary>
    IEnumerator LogoPlay()
    {
        yield return new WaitForSeconds(1.0f);
        m_Panel[0].SetActive(true);
        // Switches the main camera to opaque white behind the logo panel.
        Camera.main.backgroundColor = new Color(1f, 1f, 1f, 1f);
        m_Panel[1].SetActive(false);
        NGUITools.PlaySound(m_DraviRixSnd);
        yield return new WaitForSeconds(2.0f);
        // The panels belong to the scene being replaced. Clearing the slots drops this persistent
        // object's references to them.
        m_Panel[0] = null;
        m_Panel[1] = null;

        Application.LoadLevel("Login");
    }

    /// <summary>
    /// Must run before TableLoading and PathFileLoad, since it sets url and TablePath, which start
    /// every download path. Besides endpoints, it sets screen sleep, frame rate, billing and push
    /// registration. It ends by requesting the device ID, whose answer arrives through
    /// DeviceIDEvent in GetDevice.
    /// </summary>
    public void Init()
    {
        if (m_IPType == SeverIP.DEV)
        {
            m_IP = "203.0.113.1";
            m_Port = 12400;
            TablePath = "dev/";
            url = "http://client-cdn.example/touchfighter/aos/";

        }
        else if (m_IPType == SeverIP.ALPHA)
        {
            m_IP = "203.0.113.2";
            m_Port = 11400;
            TablePath = "alpha/";
            url = "http://client-cdn.example/touchfighter/aos/";

        }
        else if (m_IPType == SeverIP.BETA)
        {
            m_IP = "203.0.113.3";
            m_Port = 12400;
            TablePath = "beta/";
            url = "http://client-cdn.example/touchfighter/aos/";
        }
        else if (m_IPType == SeverIP.REAL)
        {
            m_IP = "203.0.113.4";
            m_Port = 12400;
            url = "http://live-cdn.example/";
            TablePath = string.Empty;
        }
        else if (m_IPType == SeverIP.NONE)
        {
            TablePath = "dev/";
            url = "http://client-cdn.example/touchfighter/aos/";
        }

        // PlayerPrefs.DeleteAll removes every stored preference, and Caching.CleanCache removes
        // every cached bundle. PathFileLoad then has to download each bundle again.
        if (m_bCleanCache)
        {
            PlayerPrefs.DeleteAll();
            Caching.CleanCache();
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Adopts this object only if no singleton is cached yet, so an instance found earlier by
        // the getter is kept.
        if (s_Instance == null)
        {
            s_Instance = this;
        }
        Application.targetFrameRate = 60;

        GoogleIAB.setAutoVerifySignatures(false);
        GoogleIAB.init("");

        // On the first run the key is absent, so it is written and false is passed. Every later
        // run passes true. Clearing PlayerPrefs makes the next run count as the first again.
        if (PlayerPrefs.HasKey("SetRegistGCM"))
        {
            KaKaoMgr.SetRegistGCM(true);
        }
        else
        {
            PlayerPrefs.SetInt("SetRegistGCM", 1);
            KaKaoMgr.SetRegistGCM(false);
        }

        // The answer is asynchronous and comes back through DeviceIDEvent to GetDevice, which then
        // asks for the GCM registration ID.
        KaKaoMgr.GetDeviceID();
    }
    
    /// <summary>
    /// Requires m_Tablebundle from TableLoading. Tables are loaded one after another. A failed load
    /// only logs, and the sequence goes on, so the remaining tables still load. The method ends by
    /// routing to LoadOk, directly or through a prompt.
    /// </summary>
    public void LoadTables()
    {
        TextAsset obj;

        obj = m_Tablebundle.Load(StrPath_ConsumeTable, typeof(TextAsset)) as TextAsset;
        if (!m_ConsumeTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_ConsumeTable = " + StrPath_ConsumeTable);
            
        }

        obj = m_Tablebundle.Load(StrPath_DressTable, typeof(TextAsset)) as TextAsset;
        if (!m_DressTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_DressTable = " + StrPath_DressTable);            
        }
        obj = m_Tablebundle.Load(StrPath_DressUpgreadeTable, typeof(TextAsset)) as TextAsset;
        if (!m_DressUpgreadeTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_DressUpgreadeTable = " + StrPath_DressUpgreadeTable);           
        }
        obj = m_Tablebundle.Load(StrPath_SubDressUpgradeTable, typeof(TextAsset)) as TextAsset;
        if (!m_SubDressUpgradeTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_SubDressUpgradeTable = " + StrPath_SubDressUpgradeTable);
            
        }


        obj = m_Tablebundle.Load(StrPath_CharacterTable, typeof(TextAsset)) as TextAsset;
        if (!m_CharacterTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_CharacterTable = " + StrPath_CharacterTable);            
        }
        obj = m_Tablebundle.Load(StrPath_StringTable, typeof(TextAsset)) as TextAsset;
        if (!m_StringTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_StringTable = " + StrPath_StringTable);            
        }
        obj = m_Tablebundle.Load(StrPath_MessageTable, typeof(TextAsset)) as TextAsset;
        if (!m_MessageTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_MessageTable = " + StrPath_MessageTable);
        }
        obj = m_Tablebundle.Load(StrPath_HeartTable, typeof(TextAsset)) as TextAsset;
        if (!m_HeartTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_HeartTable = " + StrPath_HeartTable);            
        }
        obj = m_Tablebundle.Load(StrPath_BadgeTable, typeof(TextAsset)) as TextAsset;
        if (!m_BadgeTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_HeartTable = " + StrPath_BadgeTable);            
        }
        
        obj = m_Tablebundle.Load(StrPath_GoldTable, typeof(TextAsset)) as TextAsset;
        if (!m_GoldTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_GoldTable = " + StrPath_GoldTable);
        }
        obj = m_Tablebundle.Load(StrPath_CashTable, typeof(TextAsset)) as TextAsset;
        if (!m_CashTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_CashTable = " + StrPath_CashTable);
        }

        obj = m_Tablebundle.Load(StrPath_VerTable, typeof(TextAsset)) as TextAsset;
        if (!m_VerTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_VerTable = " + StrPath_VerTable);
        }

        obj = m_Tablebundle.Load(StrPath_AccessaryTable, typeof(TextAsset)) as TextAsset;
        if (!m_AccessaryTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_AccessaryTable = " + StrPath_AccessaryTable);
        }
        obj = m_Tablebundle.Load(StrPath_CharExtraUpgradeTable, typeof(TextAsset)) as TextAsset;
        if (!m_CharExtraUpgradeTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_CharExtraUpgradeTable = " + StrPath_CharExtraUpgradeTable);
        }
        obj = m_Tablebundle.Load(StrPath_OptionTable, typeof(TextAsset)) as TextAsset;
        if (!m_OptionTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_OptionTable = " + StrPath_OptionTable);
        }
        obj = m_Tablebundle.Load(StrPath_CubicTable, typeof(TextAsset)) as TextAsset;
        if (!m_CubicTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_CubicTable = " + StrPath_CubicTable);
        }
        obj = m_Tablebundle.Load(StrPath_EtcTable, typeof(TextAsset)) as TextAsset;
        if (!m_EtcTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_EtcTable = " + StrPath_EtcTable);
        }
        obj = m_Tablebundle.Load(StrPath_AccEnchantTable, typeof(TextAsset)) as TextAsset;
        if (!m_AccEnchantTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_AccEnchantTable = " + StrPath_AccEnchantTable);
        }
        obj = m_Tablebundle.Load(StrPath_CubicEnchantTable, typeof(TextAsset)) as TextAsset;
        if (!m_CubicEnchantTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_CubicEnchantTable = " + StrPath_CubicEnchantTable);
        }

        obj = m_Tablebundle.Load(StrPath_Area01Table, typeof(TextAsset)) as TextAsset;
        if (!m_Area01Table.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_Area01Table = " + StrPath_Area01Table);
        }
        obj = m_Tablebundle.Load(StrPath_Area02Table, typeof(TextAsset)) as TextAsset;
        if (!m_Area02Table.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_Area02Table = " + StrPath_Area02Table);
        }

        obj = m_Tablebundle.Load(StrPath_DressOptionTable, typeof(TextAsset)) as TextAsset;
        if (!m_DressOptionTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_DressOptionTable = " + StrPath_DressOptionTable);
        }

        obj = m_Tablebundle.Load(StrPath_SubDressOptionTable, typeof(TextAsset)) as TextAsset;
        if (!m_SubDressOptionTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_SubDressOptionTable = " + StrPath_SubDressOptionTable);
        }

        obj = m_Tablebundle.Load(StrPath_InvenCount, typeof(TextAsset)) as TextAsset;
        if (!m_InvenCountTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_InvenCount = " + StrPath_InvenCount);
        }

        obj = m_Tablebundle.Load(StrPath_BuffTable, typeof(TextAsset)) as TextAsset;
        if (!m_BuffTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_BuffTable = " + StrPath_BuffTable);
        }

        obj = m_Tablebundle.Load(StrPath_QuestTable, typeof(TextAsset)) as TextAsset;
        if (!m_QuestTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_QuestTable = " + StrPath_QuestTable);
        }

        obj = m_Tablebundle.Load(StrPath_SubDressScaleTable, typeof(TextAsset)) as TextAsset;
        if (!m_SubDressScaleTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_SubDressScaleTable = " + StrPath_SubDressScaleTable);
        }

        obj = m_Tablebundle.Load(StrPath_GuildRewardListTable, typeof(TextAsset)) as TextAsset;
        if (!m_GuildRewardListTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_GuildRewardListTable = " + StrPath_GuildRewardListTable);
        }

        obj = m_Tablebundle.Load(StrPath_GuildRateTable, typeof(TextAsset)) as TextAsset;
        if (!m_GuildRateTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_GuildRateTable = " + StrPath_GuildRateTable);
        }

        obj = m_Tablebundle.Load(StrPath_GuildTable, typeof(TextAsset)) as TextAsset;
        if (!m_GuildTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_GuildTable = " + StrPath_GuildTable);
        }

        obj = m_Tablebundle.Load(StrPath_UnuseTable, typeof(TextAsset)) as TextAsset;
        if (!m_UnuseTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_UnuseTable = " + StrPath_UnuseTable);
        }

        obj = m_Tablebundle.Load(StrPath_SpiritTable, typeof(TextAsset)) as TextAsset;
        if (!m_SpiritTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_SpiritTable = " + StrPath_SpiritTable);
        }

        obj = m_Tablebundle.Load(StrPath_EggTable, typeof(TextAsset)) as TextAsset;
        if (!m_EggTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_EggTable = " + StrPath_EggTable);
        }

        obj = m_Tablebundle.Load(StrPath_RankRewardTable, typeof(TextAsset)) as TextAsset;
        if (!m_RankRewardTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_RankRewardTable = " + StrPath_RankRewardTable);
        }

        obj = m_Tablebundle.Load(StrPath_LadderTable, typeof(TextAsset)) as TextAsset;
        if (!m_LadderTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_LadderTable = " + StrPath_LadderTable);
        }

        obj = m_Tablebundle.Load(StrPath_TournamentRewardTable, typeof(TextAsset)) as TextAsset;
        if (!m_TournamentRewardTable.LoadTable(obj))
        {
            Debug.Log("Table load failed.. StrPath_TournamentRewardTable = " + StrPath_TournamentRewardTable);
        }

        // Unload(true) also destroys the assets loaded from the bundle, including the TextAssets
        // above. It must therefore stay after the last LoadTable call.
        m_Tablebundle.Unload(true);

        // firstVer is written only after a fully successful bundle pass in PathFileLoad. Until
        // then, a device on mobile data first gets message 703, whose OK continues to LoadOk and
        // whose cancel goes to GameQuit. Any other reachability, or a stored firstVer, continues
        // at once.
        if (!PlayerPrefs.HasKey("firstVer"))
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                // LoadOk and GameQuit are passed by name as strings, so renaming either method
                // must be matched in this call and in the other MessageBox calls that name them.
                MessageBox.CallMessageBox(MessageBoxType.OKCANEL, 703, gameObject, "LoadOk", "GameQuit");
            }
            else
            {
                LoadOk();
            }
        }
        else
        {
            LoadOk();
        }
    }

    /// <summary>
    /// Returns seconds since creation minus the time counted as paused. Example: calls at 10 s
    /// (scale 1), 13 s (scale 0) and 15 s (scale 1) return 10, 10 and 12. The 3 s between the first
    /// two calls is charged as paused because the scale was 0 at the second call.
    /// </summary>
    public float GetSystemTime()
    {
        DateTime tmNow = DateTime.Now;
        TimeSpan ts = tmNow - tmSystemStartTime;

        // Only the interval since the previous call is charged, and only if timeScale is 0 at this
        // call. A pause that starts and ends between two calls is not subtracted.
        if (Time.timeScale == 0f)
        {
            TimeSpan tsSub = tmNow - tmSystemLastTime;
            tmStopBuffSecond += (float)(tsSub.TotalMilliseconds / 1000d);
        }
        // Updated on every call, so more frequent calls make the pause accounting finer.
        tmSystemLastTime = tmNow;
        
        return (float)(ts.TotalMilliseconds / 1000d) - tmStopBuffSecond;
    }
    
    /// <summary>
    /// Prompts once for the LowType choice with message 802, whose buttons lead to SetTypeOk or
    /// SetTypeCancel. Once the key exists, it goes straight to PathFileLoad.
    /// </summary>
    public void LoadOk()
    {
        if (!PlayerPrefs.HasKey("LowType"))
        {
            MessageBox.MessageLowType(MessageBoxType.OKCANEL, 802, gameObject, "SetTypeOk", "SetTypeCancel");            
        }
        else
        {
            StartCoroutine(PathFileLoad());
        }
    }

    /// <summary>
    /// Stores 1, which makes PathFileLoad insert the "L" prefix before every bundle name. Then it
    /// starts the bundle pass.
    /// </summary>
    public void SetTypeOk()
    {
        PlayerPrefs.SetInt("LowType", 1);
        StartCoroutine(PathFileLoad());
    }

    /// <summary>
    /// Stores 0, so PathFileLoad uses the plain prefix. Then it starts the bundle pass.
    /// </summary>
    public void SetTypeCancel()
    {
        PlayerPrefs.SetInt("LowType", 0);
        StartCoroutine(PathFileLoad());
    }

    /// <summary>
    /// Resets timeScale first, because it is global and would otherwise carry a paused value into
    /// the quit scene.
    /// </summary>
    public void GameQuit()
    {
        Time.timeScale = 1f;        
        Application.LoadLevel("QuitScene");
    }

    /// <summary>
    /// Shows the optional text notice, then walks the version table, loading each listed bundle
    /// from the cache or downloading it. It keeps a fixed set of bundles loaded. Only if every
    /// bundle loads does it record firstVer and start the game through MainGameObject.
    /// </summary>
    public IEnumerator PathFileLoad()
    {
        yield return null;

        using (www = new WWW(url + TablePath + "notice/TextNotice.txt"))
        {
            yield return www;

            // A failed or empty notice shows nothing. Otherwise MessageNotice receives the notice
            // URL, not the downloaded text.
            if (www.error != null || www.text.Length == 0)
            {

            }
            else
            {
                MessageBox.MessageNotice(url + TablePath + "notice/TextNotice.txt", null, string.Empty);
            }
        }
        www = null;
        // Turns false at the first bundle that fails to load. It gates the firstVer write and the
        // game start below.
        bool bState = true;

        int iCount = 0;
        // Example: if url is U, TablePath is "dev/" and m_TableVer is 1, LowType 1 gives U +
        // "dev/Table/1/L". A "Lobby" entry then requests U + "dev/Table/1/LLobbyAndroid.unity3d".
        // LowType 0 drops that L.
        if (PlayerPrefs.GetInt("LowType") == 1)
        {
            TableFileName = url + TablePath + "Table/" + m_TableVer + "/L";            
        }
        else
        {
            TableFileName = url + TablePath + "Table/" + m_TableVer + "/";  
        }
        // Entries are taken in the version table's enumeration order, and iCount numbers them from
        // 1.
        foreach (var Info in m_VerTable.m_VerTable)
        {
            TitleMgr.instance.m_LoadingTextImage.enabled = true;
            ++iCount;

            // With m_bLogin set, entries 1 to 9 are skipped entirely: no cache check, no bar
            // progress and no load.
            if (m_bLogin)
            {
                if (iCount <= 9)
                {
                    continue;
                }
            }
            // A cached bundle advances the loading bar one step before it loads. An uncached one
            // only switches the label sprite, and this loop does not move the bar for it.
            if (Caching.IsVersionCached(TableFileName + Info.Value.m_strID + "Android.unity3d", Info.Value.m_iVer))
            {
                TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart02";
                TitleMgr.instance.m_LoadingBar.fillAmount += TitleMgr.instance.m_fDownLoadBarSize;
                TitleMgr.instance.m_fCurrDownLoadSize = TitleMgr.instance.m_LoadingBar.fillAmount;
            }
            else
            {
                TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart01";
            }
            TitleMgr.instance.m_LoadingTextImage.MakePixelPerfect();
            // Uses the local copy when this URL and version pair is cached, or else downloads and
            // caches it. Changing m_iVer in the version table therefore forces a fresh download of
            // that bundle.
            www = WWW.LoadFromCacheOrDownload(TableFileName + Info.Value.m_strID + "Android.unity3d", Info.Value.m_iVer);
            yield return www;
            
            if (www.assetBundle != null) {
                // Only these eight IDs stay loaded in AssetBundleList for later texture lookups.
                // Every other bundle is unloaded at once, so for those the pass only fills the
                // cache. Dictionary.Add throws if the ID is already a key.
                if (Info.Value.m_strID == "BgScene" || Info.Value.m_strID == "ShopIcon" ||  Info.Value.m_strID == "Lobby" || 
                    Info.Value.m_strID == "ChSub" || Info.Value.m_strID == "ChMaps" || Info.Value.m_strID == "ChMapsSub" ||
                    Info.Value.m_strID == "ChImage" || Info.Value.m_strID == "ChImageSub")
			    {
				    instance.AssetBundleList.Add(Info.Value.m_strID, www.assetBundle);
			    }else{
				    www.assetBundle.Unload(true);
			    }
            }
            else {
                // On the first failure, message 711 offers only GameQuit, and the loop stops, so
                // the later entries are not tried.
                bState = false;
                MessageBox.CallMessageBox(MessageBoxType.OK, 711, gameObject, "GameQuit");
                break;
            }

            www = null;
        }

        if (bState)
        {
            // Marks this table version as fully fetched, which lets LoadTables skip the
            // mobile-data prompt next time.
            PlayerPrefs.SetInt("firstVer", m_TableVer);
            TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart04";
            TitleMgr.instance.m_LoadingTextImage.MakePixelPerfect();
            MainGameObject.Instance.startCyronexManager();
        }
    }
    
    public IEnumerator TableLoading()
    {
        TitleMgr.instance.m_Loading.SetActive(true);        
        TitleMgr.instance.m_LoadingTextImage.enabled = false;
        TitleMgr.instance.m_LoadingBar.fillAmount = 0f;
        www = new WWW(url + TablePath + "Table/" + m_TableVer + "/TableAndroid.unity3d");
        yield return www;
        m_Tablebundle = www.assetBundle;        
        www = null;
        if (m_Tablebundle == null)
        {
            MessageBox.CallMessageBoxC(MessageBoxType.OK, "ff_fight_popup_internet_01", gameObject, "GameQuit", string.Empty);
            yield break;
        }
        LoadTables();
	}

    /// <summary>
    /// Sets Mat's texture from the ChMaps bundle. It indexes AssetBundleList directly, so calling
    /// it before PathFileLoad has kept ChMaps throws KeyNotFoundException. If the texture or Mat is
    /// null, the material is left unchanged.
    /// </summary>
    public void GetChMap(Material Mat, string strPath)
    {
        Texture Tex = AssetBundleList["ChMaps"].Load(strPath) as Texture;
        if (Tex != null && Mat != null)
        {
            Mat.mainTexture = Tex;
        }
    }

    /// <summary>
    /// Returns false only when the ChImage bundle is not loaded. It returns true even if strPath is
    /// not found, in which case Mat keeps its texture.
    /// </summary>
    public bool GetChImage(Material Mat, string strPath)
    {
        if (!instance.AssetBundleList.ContainsKey("ChImage"))
        {
            return false;
        }

        Texture Tex = instance.AssetBundleList["ChImage"].Load(strPath) as Texture;
        if (Tex != null && Mat != null)
        {
            Mat.mainTexture = Tex;
        }
        return true;
    }
    /// <summary>
    /// Same contract as GetChImage, but reads the ChImageSub bundle.
    /// </summary>
    public bool GetChImageSub(Material Mat, string strPath)
    {
        if (!instance.AssetBundleList.ContainsKey("ChImageSub"))
        {
            return false;
        }
        
        Texture Tex = instance.AssetBundleList["ChImageSub"].Load(strPath) as Texture;
        if (Tex != null && Mat != null)
        {
            Mat.mainTexture = Tex;
        }
        return true;
    }

    void OnApplicationPause(bool pause)
    {
    }

    /// <summary>
    /// Missing keys yield an empty string rather than throwing, so GetLadderText, FriendInfo and
    /// other callers get empty text for absent IDs.
    /// </summary>
    public string GetString(int iIndex)
    {
        if(m_StringTable.m_StringTable.ContainsKey(iIndex))
        {
            return m_StringTable.m_StringTable[iIndex].m_strString;
        }
        return string.Empty;
    }

    /// <summary>
    /// Missing message IDs yield an empty string rather than throwing.
    /// </summary>
    public string GetMessage(int iIndex)
	{
        if (m_MessageTable.m_MessageTable.ContainsKey(iIndex))
        {
            return m_MessageTable.m_MessageTable[iIndex].m_strMessage;
        }
        return string.Empty;
    }
    
    #region KaKaoCallback
    /// <summary>
    /// Subscribes each KaKaoEventMgr event to its handler. The handlers form chains through the
    /// asynchronous KaKaoMgr requests. GetDevice asks for the GCM ID. A token or login leads to
    /// KaKaoLocalUser, whose answer in LocalUserInfo requests friends. FriendInfo requests the
    /// phone version, PhoneVersion requests the phone model, and PhoneModel calls
    /// TitleMgr.GameConnet.
    /// </summary>
    void OnEnable()
    {
        KaKaoEventMgr.KaKaoLoginEvent += KaKaoLogin;
        KaKaoEventMgr.KaKaoLogOutEvent += KaKaoOut;
        KaKaoEventMgr.KaKaoLocalUserEvent += LocalUserInfo;
        KaKaoEventMgr.KaKaoFriendInfoEvent += FriendInfo;
        KaKaoEventMgr.KaKaoSendMessageEvent += KaKaoMessage;
        KaKaoEventMgr.KaKaoSendMessageErrEvent += KaKaoErrMessage;
        KaKaoEventMgr.KaKaoRegisterEvent += KaKaoRegister;
        KaKaoEventMgr.MacAddressEvent += MacAddress;
        KaKaoEventMgr.KaKaoTokenEvent += KaKaoToken;
        KaKaoEventMgr.PhoneModelEvent += PhoneModel;
        KaKaoEventMgr.PhoneVersionEvent += PhoneVersion;
        KaKaoEventMgr.DeviceIDEvent += GetDevice;
        KaKaoEventMgr.GCMRegIdEvent += GetGCMRegId;
        KaKaoEventMgr.RootingEvent += Rooting;
    }

    void GetGCMRegId(string strText)
    {
        // Stores the GCM registration ID delivered after GetDevice requested it.
        MyInfoMgr.instance.m_strGCMRegId = strText;
    }

    /// <summary>
    /// Any text other than "true" or "false" leaves RootingMy unchanged. The current value is sent
    /// to the server in every case.
    /// </summary>
    void Rooting(string strText)
    {
        if ("true" == strText)
        {
            MyInfoMgr.instance.RootingMy = true;
        }
        else if ("false" == strText)
        {
            MyInfoMgr.instance.RootingMy = false;
        }
        SendPacket.instance.RequestRooting(MyInfoMgr.instance.RootingMy);
    }

    /// <summary>
    /// Takes the access token from the login JSON, switches the title screen from the login button
    /// to the loading label, and requests the local user, continuing in LocalUserInfo.
    /// </summary>
    void KaKaoLogin(string strText)
    {
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);
        NetManager.instance.m_KakaoToken = jsonNode["access_token"];
        TitleMgr.instance.m_LoginBtn.SetActive(false);
        TitleMgr.instance.m_Loading.SetActive(true);
        TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart05";
        TitleMgr.instance.m_LoadingTextImage.MakePixelPerfect();
        KaKaoMgr.KaKaoLocalUser();

    }    

    /// <summary>
    /// Status 0 counts as a completed logout: the connection is closed, timeScale is reset and
    /// QuitScene loads. Other statuses are ignored.
    /// </summary>
    void KaKaoOut(string strText)
    {
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);
        if (jsonNode["status"].AsInt == 0)
        {
            NetManager.instance.Close();
            Time.timeScale = 1f;
            Application.LoadLevel("QuitScene");
        }
    }

    /// <summary>
    /// Same handling as KaKaoOut: status 0 closes the connection and loads QuitScene, and any other
    /// status does nothing.
    /// </summary>
    void KaKaoRegister(string strText)
    {
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);
        if (jsonNode["status"].AsInt == 0)
        {
            NetManager.instance.Close();
            Time.timeScale = 1f;
            Application.LoadLevel("QuitScene");
        }
    }
    
    /// <summary>
    /// A non-zero status shows message 109, 110, 111 or 112 for codes -30, -17, -31 and -32
    /// respectively; other codes show nothing. On status 0, an invite is recorded only if the
    /// recipient KaKaoMgr.SEND_USER_ID is in FriendList.
    /// </summary>
    void KaKaoMessage(string strText)
    {
		
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);
        if (jsonNode["status"].AsInt != 0)
        {
            if (jsonNode["status"].AsInt == -30)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 109);
            }
			
            if (jsonNode["status"].AsInt == -17)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 110);
            }
			
            if (jsonNode["status"].AsInt == -31)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 111);
            }
			
            if (jsonNode["status"].AsInt == -32)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 112);
            }
        }
        else if (MyInfoMgr.instance.FriendList.ContainsKey(KaKaoMgr.SEND_USER_ID))
        {            
            // Invites stop at 40, and message 113 is shown instead of sending RequestAddInvite.
            if (MyInfoMgr.instance.m_iInviteCount >= 40)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 113);
            }
            else
            {
                SendPacket.instance.RequestAddInvite(KaKaoMgr.SEND_USER_ID);
            }
        }
		
		
    }
	

    /// <summary>
    /// Uses the same status-to-message mapping as KaKaoMessage, without the invite step.
    /// </summary>
    void KaKaoErrMessage(string strText)
    {
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);
        if (jsonNode["status"].AsInt != 0)
        {
            if (jsonNode["status"].AsInt == -30)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 109);
            }

            if (jsonNode["status"].AsInt == -17)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 110);
            }

            if (jsonNode["status"].AsInt == -31)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 111);
            }

            if (jsonNode["status"].AsInt == -32)
            {
                MessageBox.CallMessageBox(MessageBoxType.OK, 112);
            }
        }
    }

    /// <summary>
    /// Fills App_KaKaoFriend from app_friends_info and FriendList from friends_info with the same
    /// field mapping. A present nickname is prefixed with string 427. It then asks for the phone
    /// version, continuing in PhoneVersion.
    /// </summary>
    void FriendInfo(string strText)
    {
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);       

        SimpleJSON.JSONArray AppFriendInfo = jsonNode["app_friends_info"].AsArray;
        SimpleJSON.JSONArray FriendInfo = jsonNode["friends_info"].AsArray;

        int iCount = AppFriendInfo.NodeCount();
        Protocol.neighbor_info info;
        SimpleJSON.JSONClass TempClass;

        for (int i = 0; i < iCount; ++i)
        {
            TempClass = AppFriendInfo[i].AsObject;
            info = new Protocol.neighbor_info();
            info.m_ID = TempClass["user_id"];
            if (TempClass["nickname"] != null)
            {
                info.m_Nickname = GetString(427) + TempClass["nickname"];
            }
            if (TempClass["profile_image_url"] != null)
            {
                info.m_Image_url = TempClass["profile_image_url"];
            }
            // message_blocked is read without a null check, unlike nickname and profile_image_url.
            info.m_message_blocked = TempClass["message_blocked"].AsBool;
            MyInfoMgr.instance.App_KaKaoFriend.Add(info.m_ID, info);
        }

        iCount = FriendInfo.NodeCount();
        for (int i = 0; i < iCount; ++i)
        {
            TempClass = FriendInfo[i].AsObject;
            info = new Protocol.neighbor_info();            
            info.m_ID = TempClass["user_id"];
            if (TempClass["nickname"] != null)
            {
                info.m_Nickname = GetString(427) + TempClass["nickname"];
            }
            if (TempClass["profile_image_url"] != null)
            {
                info.m_Image_url = TempClass["profile_image_url"];
            }
            info.m_message_blocked = TempClass["message_blocked"].AsBool;
            MyInfoMgr.instance.FriendList.Add(info.m_ID, info);
        }
        KaKaoMgr.GetPhoneVersion();
    }

    /// <summary>
    /// Accepts status 0 or 10 and copies the user fields into MyInfoMgr before requesting friend
    /// data, which arrives in FriendInfo. Any other status shows message 1, with GameQuit sent to
    /// NetManager's object.
    /// </summary>
    void LocalUserInfo(string strText)
    {
        SimpleJSON.JSONNode jsonNode = SimpleJSON.JSON.Parse(strText);

        if (jsonNode["status"].AsInt == 0 || jsonNode["status"].AsInt == 10)
        {
            MyInfoMgr.instance.ID = jsonNode["user_id"];
            if (jsonNode["nickname"] != null)
            {
                MyInfoMgr.instance.Nickname = jsonNode["nickname"];
            }
            if (jsonNode["profile_image_url"] != null)
            {
                MyInfoMgr.instance.Image_url = jsonNode["profile_image_url"];
            }
            MyInfoMgr.instance.message_blocked = jsonNode["message_blocked"].AsBool;
            KaKaoMgr.KaKaoFriendInfo();
        }
        else
        {
            MessageBox.CallMessageBox(MessageBoxType.OK, 1, NetManager.instance.gameObject, "GameQuit");
        }
    }

    /// <summary>
    /// An empty token brings back the login button and hides the loading UI. Any other value is
    /// stored as the token and continues like KaKaoLogin by requesting the local user.
    /// </summary>
    public void KaKaoToken(string strData)
    {
        if (strData == string.Empty)
        {
            TitleMgr.instance.m_LoginBtn.SetActive(true);
            TitleMgr.instance.m_Loading.SetActive(false);
        }
        else
        {
            TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart05";
            TitleMgr.instance.m_LoadingTextImage.MakePixelPerfect();
            TitleMgr.instance.m_LoginBtn.SetActive(false);
            NetManager.instance.m_KakaoToken = strData;
            KaKaoMgr.KaKaoLocalUser();
        }
    }
	
    /// <summary>
    /// Stores the device ID, then requests the GCM registration ID, which arrives in GetGCMRegId.
    /// </summary>
    public void GetDevice(string strData)
    {
        NetManager.instance.m_DeviceID = strData;
        KaKaoMgr.getGCMRegId();
    }

    /// <summary>
    /// Sets the version flag and value. It starts TitleMgr's phone-model check only while the Login
    /// scene is loaded. In every case it then requests the model, which arrives in PhoneModel.
    /// </summary>
    public void PhoneVersion(string strData)
    {
        MainGameObject.Instance.m_bPhoneVersion = true;
        NetManager.instance.m_PhoneVersion = strData;
        if (Application.loadedLevelName == "Login")
        {
            TitleMgr.instance.StartCheckPhoneModel();
        }
        KaKaoMgr.GetPhoneModel();
    }

    /// <summary>
    /// On each scene load, stops the photo chain, empties the queue and clears the running flag, so
    /// the next LoadPhotoFile starts a fresh chain. StopCoroutine by name works here only because
    /// LoadPhoto is always started by name.
    /// </summary>
    void OnLevelWasLoaded()
    {
        StopCoroutine("LoadPhoto");
        m_PhotoLoadList.Clear();
        m_bPhotoLoad = false;
    }

    /// <summary>
    /// Queues a photo request under strID, replacing any pending one with the same ID. If no chain
    /// is running, it starts one at once with this request and removes it from the queue, because
    /// the coroutine already holds it.
    /// </summary>
    public void LoadPhotoFile(string strID, string strPath, UITexture Photo)
    {
        PhotoList data = new PhotoList();
        data.strID = strID;
        data.strPath = strPath;
        data.Photo = Photo;

        if (m_PhotoLoadList.ContainsKey(strID))
        {
            m_PhotoLoadList[strID] = data;
        }
        else
        {
            m_PhotoLoadList.Add(strID, data);
        }
        if (!m_bPhotoLoad)
        {
            m_bPhotoLoad = true;
            // Started by name so that OnLevelWasLoaded can stop it with
            // StopCoroutine("LoadPhoto").
            StartCoroutine("LoadPhoto", m_PhotoLoadList[strID]);
            m_PhotoLoadList.Remove(strID);
        }
    }

    /// <summary>
    /// Loads one photo into PhotoInfo.Photo, then starts the next queued request, so photos load
    /// one at a time. Each photo gets a fresh instance of the UI/Photo material. A null Photo is
    /// skipped, but the chain still goes on.
    /// </summary>
    public IEnumerator LoadPhoto(PhotoList PhotoInfo)
    {
        yield return null;

        if (PhotoInfo.Photo != null)
        {
            // A cached ID reads its saved PNG bytes from local storage. An empty ID never counts
            // as cached and is always downloaded.
            if (PhotoInfo.strID != string.Empty && m_PhotoList.Contains(PhotoInfo.strID))
            {
                Material Mat = Instantiate(Resources.Load("UI/Photo")) as Material;
                // The 1x1 size is a placeholder; LoadImage resizes the texture to the decoded
                // image.
                Texture2D Temp = new Texture2D(1, 1);
                Temp.LoadImage(NGUITools.Load(PhotoInfo.strID));
                Mat.mainTexture = Temp;

                PhotoInfo.Photo.material = Mat;
            }
            else
            {
                using (www = new WWW(PhotoInfo.strPath))
                {
                    yield return www;

                    // Failed downloads and downloads without a texture both fall back to the
                    // UI/profile_none image.
                    if (www.error != null)
                    {                        
                        Material Mat = Instantiate(Resources.Load("UI/Photo")) as Material;                        
                        Mat.mainTexture = Resources.Load("UI/profile_none") as Texture2D;

                        PhotoInfo.Photo.material = Mat;                        
                    }
                    else if (www.texture != null)
                    {
                        Material Mat = Instantiate(Resources.Load("UI/Photo")) as Material;
                        Mat.mainTexture = www.texture;

                        PhotoInfo.Photo.material = Mat;

                        // The ID is recorded before the PNG is saved, and only for non-empty IDs,
                        // so later requests for it read the local copy.
                        if (PhotoInfo.strID != string.Empty)
                        {
                            m_PhotoList.Add(PhotoInfo.strID);
                            yield return NGUITools.Save(PhotoInfo.strID, www.texture.EncodeToPNG());
                        }
                    }
                    else
                    {
                        Material Mat = Instantiate(Resources.Load("UI/Photo")) as Material;
                        Mat.mainTexture = Resources.Load("UI/profile_none") as Texture2D;

                        PhotoInfo.Photo.material = Mat;
                    }
                }
            }
        }

        // Waits 0.1 s between photos before taking the next request.
        yield return new WaitForSeconds(0.1f);

        if (m_PhotoLoadList.Count > 0)
        {            
            // Takes only the first pending entry. The break right after Remove ends the
            // enumeration, so the changed dictionary is not enumerated any further.
            foreach (var Info in m_PhotoLoadList)
            {
                StartCoroutine("LoadPhoto", Info.Value);
                m_PhotoLoadList.Remove(Info.Key);
                break;
            }
        }
        else
        {
            // Empty queue: the chain ends, and the next LoadPhotoFile starts a new one.
            m_bPhotoLoad = false;
        }
    }

    /// <summary>
    /// Last step of the device chain: sets the model flag and value, switches the loading label,
    /// and hands off to TitleMgr.GameConnet.
    /// </summary>
    public void PhoneModel(string strData)
    {
        MainGameObject.Instance.m_bPhoneModel = true;
        NetManager.instance.m_PhoneModel = strData;
        TitleMgr.instance.m_LoadingTextImage.spriteName = "string_gamestart03";
        TitleMgr.instance.m_LoadingTextImage.MakePixelPerfect();
        Debug.Log("PhoneModel");		
        TitleMgr.instance.GameConnet();
    }

    /// <summary>
    /// Stores the address delivered through MacAddressEvent.
    /// </summary>
    public void MacAddress(string strAddress)
    {
        NetManager.instance.m_MacAddress = strAddress;
    }
    #endregion

    /// <summary>
    /// Levels 0 and 1 share string 63, levels 2 to 6 map to 64 to 68, level 7 uses 87, and 8 or
    /// more, as well as negative levels, use 90.
    /// </summary>
    public string GetLadderText(int iLevel)
    {
        switch (iLevel)
        {
            case 0: return GetString(63);
            case 1: return GetString(63);
            case 2: return GetString(64);
            case 3: return GetString(65);
            case 4: return GetString(66);
            case 5: return GetString(67);
            case 6: return GetString(68);
            case 7: return GetString(87);
            case 8: return GetString(90);
            case 9: return GetString(90);
            case 10: return GetString(90);
            default: return GetString(90);
        }
    }

    /// <summary>
    /// Levels 0 and below match no range and fall through to the last branch, so they get the same
    /// sprite as levels above 30.
    /// </summary>
    public string GetLevelImgInGame(int iLevel)
    {
        if (iLevel >= 1 && iLevel < 8)//이하  1 ~ 7
        {        
            return "ingame_level_icon_01_02";
        }
        else if (iLevel >= 8 && iLevel < 14)//이하  8 ~ 13
        {
            return "ingame_level_icon_01_01";
        }
        else if (iLevel >= 14 && iLevel < 20)//이하  14 ~ 19
        {
            return "ingame_level_icon_01_03";
        }
        else if (iLevel >= 20 && iLevel <= 25)//이하         20 ~ 25
        {
            return "ingame_level_icon_02_02";
        }
        else if (iLevel >= 26 && iLevel <= 30)//이하         26 ~ 30
        {
            return "ingame_level_icon_02_01";
        }
        else if (iLevel > 30)//이하         31 ~        
        {
            return "ingame_level_icon_02_03";
        }
        else
            return "ingame_level_icon_02_03";
    }

    /// <summary>
    /// Sums one stat over every equipped SPIRIT item, looked up by record key in the spirit table.
    /// An unknown strOptKey adds nothing and returns 0. When bPersent is true the raw sum is
    /// returned; otherwise it is divided by 100. Example: spirits with HandPower 5 and 7 give 12,
    /// returned as 0.12.
    /// </summary>
    public float GetOptionFromSpiritItem(Protocol.match_info Info, string strOptKey, bool bPersent = false)
    {
        float fVal = 0f;
        
        for (int iOptIndex1 = 0; iOptIndex1 < Info.m_EquipList.Count; ++iOptIndex1)
        {
            
            if (Info.m_EquipList[iOptIndex1].m_ItemType == (int)ItemType.SPIRIT)
            {
                if (strOptKey == "HandPower")
                {
                    fVal += instance.m_SpiritTable.m_SpiritTable[(int)Info.m_EquipList[iOptIndex1].m_RecKey].m_fHandPower;
                }
                else if (strOptKey == "FootPower")
                {
                    fVal += instance.m_SpiritTable.m_SpiritTable[(int)Info.m_EquipList[iOptIndex1].m_RecKey].m_fFootPower;
                }
                else if (strOptKey == "Vital")
                {
                    fVal += instance.m_SpiritTable.m_SpiritTable[(int)Info.m_EquipList[iOptIndex1].m_RecKey].m_fVital;
                }
                else if (strOptKey == "SP")
                {
                    fVal += instance.m_SpiritTable.m_SpiritTable[(int)Info.m_EquipList[iOptIndex1].m_RecKey].m_fSp;
                }
                else if (strOptKey == "DamageDrop")
                {
                    fVal += instance.m_SpiritTable.m_SpiritTable[(int)Info.m_EquipList[iOptIndex1].m_RecKey].m_fDamageDrop;
                }
                else if (strOptKey == "Potion")
                {
                    fVal += instance.m_SpiritTable.m_SpiritTable[(int)Info.m_EquipList[iOptIndex1].m_RecKey].m_fPotion;
                }                
            }
        }
        if (bPersent)
        {
            return fVal;
        }
        else
        {
            return fVal / 100.0f;
        }
    }
    /// <summary>
    /// For every equipped accessory, adds the base ability for option03, option24 or option25
    /// (indices 0, 1 and 2), then every rolled option whose ID equals nOptKey. Example: ability 5
    /// plus a step value of 10 gives 15, returned as 0.15, or 15 when bPersent is true.
    /// </summary>
    public float GetOptionFromItem(Protocol.match_info Info, string nOptKey, bool bPersent = false)
    {
        float fVal = 0f;

        for (int i = 0; i < Info.m_EquipList.Count; ++i)
        {

            if (Info.m_EquipList[i].m_ItemType == (int)ItemType.ACCESARRY)
            {
                if (nOptKey == "option03")    //힘
                {
                    fVal += (float)instance.m_AccessaryTable.m_AccessaryTable[(int)Info.m_EquipList[i].m_RecKey].m_iAbility[0];
                }
                else if (nOptKey == "option24")    //민첩
                {
                    fVal += (float)instance.m_AccessaryTable.m_AccessaryTable[(int)Info.m_EquipList[i].m_RecKey].m_iAbility[1];
                }
                else if (nOptKey == "option25")    //체력
                {
                    fVal += (float)instance.m_AccessaryTable.m_AccessaryTable[(int)Info.m_EquipList[i].m_RecKey].m_iAbility[2];
                }

                for (int j = 0; j < Info.m_EquipList[i].m_OptionList.Count; ++j)
                {
                    OptionTable Opt = instance.m_OptionTable.m_OptionTable[(int)Info.m_EquipList[i].m_OptionList[j].m_Option];
                    if (Opt.m_strID != nOptKey)
                        continue;
                    // m_iStep is 1-based: step 1 reads m_fStep[0].
                    float fOptVal = Opt.m_fStep[Info.m_EquipList[i].m_OptionList[j].m_iStep - 1];
                    fVal += fOptVal;
                }
            }
        }
        if(bPersent)
        {
            return fVal;
        }
        else
        {
            return fVal / 100.0f;
        }
    }

    /// <summary>
    /// Sums the rolled options of equipped BODY dresses that match nOptKey or have key 0. When
    /// every option slot of the dress holds a matching option, a one-third bonus is added. The
    /// result is always divided by 100.
    /// </summary>
    public float GetDressOptionFromItem(Protocol.match_info Info, int nOptKey)
    {
        float fOption = 0f;
        int iEquipOptCount = 0;
        int iOptKey = -1;
        int iOptTotalCount = 0;

        for (int i = 0; i < Info.m_EquipList.Count; ++i)
        {
            if (Info.m_EquipList[i].m_ItemType == (int)ItemType.DRESS && m_DressTable.m_DressTable[(int)Info.m_EquipList[i].m_RecKey].m_iDressType == (int)DressType.BODY)
            {
                // Overwritten for each BODY dress, so with more than one equipped, the last
                // dress's slot count is used.
                iOptTotalCount = m_DressTable.m_DressTable[(int)Info.m_EquipList[i].m_RecKey].m_iOptionCount + m_DressTable.m_DressTable[(int)Info.m_EquipList[i].m_RecKey].m_iSpecialOptionCount;
                for (int j = 0; j < Info.m_EquipList[i].m_OptionList.Count; ++j)
                {
                    // An option ID of 0 marks an empty slot and is skipped without counting.
                    if (Info.m_EquipList[i].m_OptionList[j].m_Option == 0)
                        continue;

                    DressOptionTable Opt = instance.m_DressOptionTable.m_DressOptionTable[(int)Info.m_EquipList[i].m_OptionList[j].m_Option];

                    // Key 0 matches any nOptKey, so such options add to every stat queried.
                    if (Opt.m_iChakey == nOptKey || Opt.m_iChakey == 0)
                    {
                        float fOptVal = Opt.m_iStep[Info.m_EquipList[i].m_OptionList[j].m_iStep - 1];
                        fOption += fOptVal;

                        // The count follows the key of the first matching option. Later matches
                        // count only if they share that key, so mixing key 0 with nOptKey can keep
                        // the count below the slot total.
                        if (iOptKey == -1)
                        {
                            iOptKey = Opt.m_iChakey;
                        }
                        if (iOptKey == Opt.m_iChakey)
                        {
                            iEquipOptCount++;
                        }
                    }
                }
            }
        }
        // Example: 2 normal plus 1 special slot, all 3 matched at 10 each, gives 30. The bonus
        // (int)(30 / 3) = 10 makes 40, returned as 0.4. With a single slot, no bonus is given.
        if (iOptTotalCount >= 2 && iOptTotalCount == iEquipOptCount)
        {
            fOption += (int)(fOption / 3f);
        }

        return fOption / 100.0f;
    }

    /// <summary>
    /// Returns 0 at once when m_EquipItemRecKey2 is not positive. Otherwise it sums options
    /// matching nOptKey by ID on equipped CLOAK dresses, using 1-based steps, divided by 100.
    /// </summary>
    public float GetSubDressOptionFromItem(Protocol.match_info Info, string nOptKey)
    {
        if (Info.m_EquipItemRecKey2 <= 0)
        {
            return 0;
        }
        float fOption = 0f;

        for (int i = 0; i < Info.m_EquipList.Count; ++i)
        {
            if (Info.m_EquipList[i].m_ItemType == (int)ItemType.DRESS && instance.m_DressTable.m_DressTable[(int)Info.m_EquipList[i].m_RecKey].m_iDressType == (int)DressType.CLOAK)
            {
                for (int j = 0; j < Info.m_EquipList[i].m_OptionList.Count; ++j)
                {
                    if (Info.m_EquipList[i].m_OptionList[j].m_Option == 0)
                        continue;

                    SubDressOptionTable Opt = instance.m_SubDressOptionTable.m_SubDressOptionTable[(int)Info.m_EquipList[i].m_OptionList[j].m_Option];
                    if (Opt.m_strID == nOptKey)
                    {
                        float fOptVal = Opt.m_iStep[Info.m_EquipList[i].m_OptionList[j].m_iStep - 1];
                        fOption += fOptVal;
                    }
                }
            }
        }

        return fOption / 100.0f;
    }
    

	/// <summary>
	/// Reads notice/StrPath.txt and sets up the two banners from its first two lines. A request
	/// error hides both banners. Each line is comma-separated: field 0 equal to 0 hides that
	/// banner, field 1 is a version tag, and field 2 is the image name under notice/image/. The
	/// file needs at least two lines, or indexing testText throws.
	/// </summary>
	public IEnumerator SetBannerLoad(string StrPath, GameObject[] BannerObj)
	{
		using (var www = new WWW(instance.url + instance.TablePath + "notice/" + StrPath+ ".txt"))
		{
			yield return www;

			if (www.error != null)
			{
				BannerObj[0].SetActive(false);
				BannerObj[1].SetActive(false);
			}
			else
			{

				string ReadText = System.Text.Encoding.Default.GetString(www.bytes);
				string[] testText = ReadText.Split('\n');
				// Line i drives BannerObj[i]. Example: for "1,t2,b.png", the PNG saved locally is
				// reused if PlayerPrefs holds "t2" under StrPath + i; otherwise b.png is
				// downloaded and saved.
				for (int i = 0; i < 2; ++i)
				{
					string[] TextInfo = testText[i].Split(',');

					if (int.Parse(TextInfo[0]) == 0)
					{
						BannerObj[i].SetActive(false);
					}
					else if (PlayerPrefs.HasKey(StrPath + i.ToString())
						&& PlayerPrefs.GetString(StrPath + i.ToString()) == TextInfo[1])
					{
						// Reuses the PNG saved by an earlier download under StrPath + i + ".png".
						// LoadImage sizes the texture to the image.
						Texture2D Temp = new Texture2D(1, 1, TextureFormat.ARGB32, false);
						Temp.LoadImage(NGUITools.Load(StrPath + i.ToString() +".png"));
						BannerObj[i].GetComponent<UITexture>().material.mainTexture = Temp;
	                    BannerObj[i].GetComponent<UITexture>().MakePixelPerfect();
	                    BannerObj[i].GetComponent<UITexture>().MarkAsChanged();
						BannerObj[i].SetActive(true);
					}
					else
					{
						using (var www1 = new WWW(instance.url + instance.TablePath + "notice/image/" + TextInfo[2]))
						{
							yield return www1;
							if (www1.error != null)
							{
								// A failed image download hides only this banner and leaves the
								// stored tag unchanged, so the download is tried again next time.
								BannerObj[i].SetActive(false);
							}
							else
							{
								// The tag and the PNG are stored together, so a matching tag later
								// finds the saved image.
								PlayerPrefs.SetString(StrPath + i.ToString(), TextInfo[1]);
								BannerObj[i].GetComponent<UITexture>().material.mainTexture = www1.texture;
	                            BannerObj[i].GetComponent<UITexture>().MakePixelPerfect();
	                            BannerObj[i].GetComponent<UITexture>().MarkAsChanged();
								NGUITools.Save(StrPath + i.ToString() + ".png", www1.bytes);
								BannerObj[i].SetActive(true);
							}
						}
					}
				}

			}
		}
	}

    /// <summary>
    /// Maps a character key to its fight resource code. Any key not listed returns an empty string.
    /// The mapping is the same as GetChRoomString.
    /// </summary>
    public string GetChFightString(int iCharKey)
    {
        string strTemp = string.Empty;
        switch (iCharKey)
        {
            case (int)CharKey.PRO_TF_CHAR_RUYUI:
                strTemp = "Ch01";
                break;
            case (int)CharKey.PRO_TF_CHAR_PUWARA:
                strTemp = "Ch02";
                break;
            case (int)CharKey.PRO_TF_CHAR_SHIRA:
                strTemp = "Ch03";
                break;
            case (int)CharKey.PRO_TF_CHAR_LEON:
                strTemp = "ch04";
                break;
            case (int)CharKey.PRO_TF_CHAR_KAI:
                strTemp = "Ch08";
                break;
            case (int)CharKey.PRO_TF_CHAR_DRONGON:
                strTemp = "Ch10";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHUN:
                strTemp = "Ch12";
                break;
            case (int)CharKey.PRO_TF_CHAR_COME:
                strTemp = "Ch13";
                break;
            case (int)CharKey.PRO_TF_CHAR_BAC:
                strTemp = "Ch014";
                break;
            case (int)CharKey.PRO_TF_CHAR_IRIEN:
                strTemp = "Ch15";
                break;
            case (int)CharKey.PRO_TF_CHAR_NARU:
                strTemp = "Ch16";
                break;
            case (int)CharKey.PRO_TF_CHAR_TAEKON:
                strTemp = "Ch17";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHINO:
                strTemp = "Ch18";
                break;
        }
        return strTemp;
    }


    /// <summary>
    /// Maps a character key to its L-prefixed fight code. Any key not listed returns an empty
    /// string. The mapping is the same as GetLChRoomString.
    /// </summary>
    public string GetLChFightString(int iCharKey)
    {
        string strTemp = string.Empty;
        switch (iCharKey)
        {
            case (int)CharKey.PRO_TF_CHAR_RUYUI:
                strTemp = "LCh01";
                break;
            case (int)CharKey.PRO_TF_CHAR_PUWARA:
                strTemp = "LCh02";
                break;
            case (int)CharKey.PRO_TF_CHAR_SHIRA:
                strTemp = "LCh03";
                break;
            case (int)CharKey.PRO_TF_CHAR_LEON:
                strTemp = "LCh04";
                break;
            case (int)CharKey.PRO_TF_CHAR_KAI:
                strTemp = "LCh08";
                break;
            case (int)CharKey.PRO_TF_CHAR_DRONGON:
                strTemp = "LCh10";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHUN:
                strTemp = "LCh12";
                break;
            case (int)CharKey.PRO_TF_CHAR_COME:
                strTemp = "LCh13";
                break;
            case (int)CharKey.PRO_TF_CHAR_BAC:
                strTemp = "LCh14";
                break;
            case (int)CharKey.PRO_TF_CHAR_IRIEN:
                strTemp = "Lch15";
                break;
            case (int)CharKey.PRO_TF_CHAR_NARU:
                strTemp = "LCh16";
                break;
            case (int)CharKey.PRO_TF_CHAR_TAEKON:
                strTemp = "LCh17";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHINO:
                strTemp = "LCH18";
                break;
        }
        return strTemp;
    }

    /// <summary>
    /// Maps a character key to its room resource code. Any key not listed returns an empty string.
    /// </summary>
    public string GetChRoomString(int iCharKey)
    {
        string strTemp = string.Empty;
        switch (iCharKey)
        {
            case (int)CharKey.PRO_TF_CHAR_RUYUI:
                strTemp = "Ch01";
                break;
            case (int)CharKey.PRO_TF_CHAR_PUWARA:
                strTemp = "Ch02";
                break;
            case (int)CharKey.PRO_TF_CHAR_SHIRA:
                strTemp = "Ch03";
                break;
            case (int)CharKey.PRO_TF_CHAR_LEON:
                strTemp = "ch04";
                break;
            case (int)CharKey.PRO_TF_CHAR_KAI:
                strTemp = "Ch08";
                break;
            case (int)CharKey.PRO_TF_CHAR_DRONGON:
                strTemp = "Ch10";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHUN:
                strTemp = "Ch12";
                break;
            case (int)CharKey.PRO_TF_CHAR_COME:
                strTemp = "Ch13";
                break;
            case (int)CharKey.PRO_TF_CHAR_BAC:
                strTemp = "Ch014";
                break;
            case (int)CharKey.PRO_TF_CHAR_IRIEN:
                strTemp = "Ch15";
                break;
            case (int)CharKey.PRO_TF_CHAR_NARU:
                strTemp = "Ch16";
                break;
            case (int)CharKey.PRO_TF_CHAR_TAEKON:
                strTemp = "Ch17";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHINO:
                strTemp = "Ch18";
                break;
        }
        return strTemp;
    }

    /// <summary>
    /// Maps a character key to its L-prefixed room code. Any key not listed returns an empty
    /// string.
    /// </summary>
    public string GetLChRoomString(int iCharKey)
    {
        string strTemp = string.Empty;
        switch (iCharKey)
        {
            case (int)CharKey.PRO_TF_CHAR_RUYUI:
                strTemp = "LCh01";
                break;
            case (int)CharKey.PRO_TF_CHAR_PUWARA:
                strTemp = "LCh02";
                break;
            case (int)CharKey.PRO_TF_CHAR_SHIRA:
                strTemp = "LCh03";
                break;
            case (int)CharKey.PRO_TF_CHAR_LEON:
                strTemp = "LCh04";
                break;
            case (int)CharKey.PRO_TF_CHAR_KAI:
                strTemp = "LCh08";
                break;
            case (int)CharKey.PRO_TF_CHAR_DRONGON:
                strTemp = "LCh10";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHUN:
                strTemp = "LCh12";
                break;
            case (int)CharKey.PRO_TF_CHAR_COME:
                strTemp = "LCh13";
                break;
            case (int)CharKey.PRO_TF_CHAR_BAC:
                strTemp = "LCh14";
                break;
            case (int)CharKey.PRO_TF_CHAR_IRIEN:
                strTemp = "Lch15";
                break;
            case (int)CharKey.PRO_TF_CHAR_NARU:
                strTemp = "LCh16";
                break;
            case (int)CharKey.PRO_TF_CHAR_TAEKON:
                strTemp = "LCh17";
                break;
            case (int)CharKey.PRO_TF_CHAR_CHINO:
                strTemp = "LCH18";
                break;
        }
        return strTemp;
    }
}
