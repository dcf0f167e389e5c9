// Stands in for the TnkAd ads plugin: no ad is ever shown, calls are only logged.
using UnityEngine;

namespace TnkAd
{
	public class Plugin
	{
		static Plugin instance_;
		public static Plugin Instance { get { return instance_ ?? (instance_ = new Plugin()); } }

		public bool isInterstitialAdVisible() { return false; }
		public void onBackPressed() { }
		public void setUserName(string userName) { Debug.Log("TnkAd.setUserName " + userName); }
		public void showAdList() { Debug.Log("TnkAd.showAdList: no ads"); }
		public void showInterstitialAd() { Debug.Log("TnkAd.showInterstitialAd: no ads"); }
	}

	/// <summary>Receives the plugin's ad events; none come, as no ad is loaded.</summary>
	public class EventHandler : MonoBehaviour
	{
		public virtual void onLoad() { }
	}
}
