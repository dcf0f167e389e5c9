using UnityEngine;

/// <summary>
/// Starts the Cyronex and Kakao SDKs once and keeps this object alive across scene loads.
/// </summary>
public class Applications : MonoBehaviour
{
    public Font font;

	[SerializeField]
	public string		    	cyronexObjectName_;

	[SerializeField]
	public string				serverZone_;
	
	[SerializeField]
	public string				gameCode_;

	[SerializeField]
	public string				domain_;

	[SerializeField]
    public string gameVersion_;

    [SerializeField]
    public string store_;

    [SerializeField]
    public string kakao_clientId_;

    [SerializeField]
    public string kakao_clientSecret_;

	private static Applications instance_ = null;
	public static Applications Instance {
		get {
			if (null == instance_) {
				instance_ = FindObjectOfType(typeof(Applications)) as Applications;
				if (null == instance_) {
					Debug.Log("Fail to get Applications Instance");
				}
			}
			return instance_;
		}
	}

    void Start()
    {
		Debug.Log("object start");
		// These components are added in Start, so other scripts can't use them during Awake.
		gameObject.AddComponent<XMLStringReader>();
		gameObject.AddComponent<MainGameObject>();
		gameObject.AddComponent<UserData>();

		if (null == cyronexObjectName_) {
			Debug.Log("not null cyronexObject name");
        } else {
			GameObject cyronexObject = new GameObject(cyronexObjectName_);

			cyronexObject.transform.localPosition = Vector3.zero;
			cyronexObject.transform.rotation = Quaternion.identity;
			cyronexObject.transform.localScale = Vector3.one;

	        cyronexObject.AddComponent<CyronexManager>();
	        cyronexObject.AddComponent<KakaoManager>();
			
			// The Cyronex object holds both managers and gets DontDestroyOnLoad, so it outlives scene
			// changes.
			CyronexManager.Instance.initCyronexManager(cyronexObject);
	        CyronexManager.Instance.setDebugMode();

			GameObject.DontDestroyOnLoad(cyronexObject);
		}

		MainGameObject.Instance.setState(MainGameObject.GameState.WmSDKStateLoading);
        // Kakao is set up even when the Cyronex object was not created; a failure is only logged.
        string res = KakaoManager.Instance.init(Instance.kakao_clientId_, Instance.kakao_clientSecret_);
        if (CyronexManager.isSuccess(res)) {
            Debug.Log("kakao can use : " + res);
        } else {
            Debug.Log("kakao can not use : " + res);
        }
    }

	void Update ()
	{
		// Forces a garbage collection every 3000 frames, which is about every 50 seconds at the 60
		// fps target set in Awake.
		if( Time.frameCount % 3000 == 0 )
		{
			System.GC.Collect();
		}
	}	

	void Awake()
	{
		Application.targetFrameRate = 60;
		DontDestroyOnLoad(this);
	}	
}
