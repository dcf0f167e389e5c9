/*
 * Wraps the TnkAd plugin in a singleton component that sets the advertising user name from the
 * player ID and shows ads; each plugin call returns early unless the platform is Android.
 */
using UnityEngine;
using TnkAd;

public class TnkManager : TnkAd.EventHandler {
	static TnkManager s_Instance = null;

	/// <summary>
	/// Finds an existing TnkManager first and creates a GameObject named TnkManager with this
	/// component only if none is found.
	/// </summary>
	public static TnkManager instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = FindObjectOfType(typeof(TnkManager)) as TnkManager;
            }
            if (s_Instance == null)
            {
                GameObject Obj = new GameObject("TnkManager");
                s_Instance = Obj.AddComponent(typeof(TnkManager)) as TnkManager;
            }
			return s_Instance;
        }
    }	
	
	void OnApplicationQuit()
	{
		// Drops the static reference so the getter cannot hand back a destroyed component.
		s_Instance = null;
	}		
	
	public void Start()
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		TnkAd.Plugin.Instance.setUserName(MyInfoMgr.instance.ID);
	}
	
	public void SetID( string strID )
	{
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		TnkAd.Plugin.Instance.setUserName(strID);
	}
	
	
	public override void onLoad() 
	{		
		if( Application.platform != RuntimePlatform.Android )
			return;
		
		TnkAd.Plugin.Instance.showInterstitialAd();
	}
	
	public void OpenFreeGemList()
	{		
		if( Application.platform != RuntimePlatform.Android )
			return;
		
        MessageBox.CallMessageBoxE( -1, string.Empty, 1.0f, false, false );
		// The network connection is closed before the ad list opens.
		NetManager.instance.Close();
		
		TnkAd.Plugin.Instance.showAdList();
	}
}
