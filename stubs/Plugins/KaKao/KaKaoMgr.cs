// Stands in for the native phone bridge (KaKaoMgr calls, KaKaoEventMgr's events). Each call is answered a frame later
// through the event the phone would raise, for the local user of KakaoManager's settings on a plain Android phone:
// no push id, not rooted (unless rooted is set).
using System;
using System.Collections;
using System.Text.Json;
using UnityEngine;

public class KaKaoEventMgr : MonoBehaviour
{
	public static Action<string> KaKaoLoginEvent, KaKaoLogOutEvent, KaKaoLocalUserEvent, KaKaoFriendInfoEvent,
		KaKaoSendMessageEvent, KaKaoSendMessageErrEvent, KaKaoRegisterEvent, MacAddressEvent, KaKaoTokenEvent,
		PhoneModelEvent, PhoneVersionEvent, DeviceIDEvent, GCMRegIdEvent, RootingEvent;

	static KaKaoEventMgr instance_;

	/// <summary>
	/// Raises the event that ev reads on the next frame (its subscribers then, not now).
	/// </summary>
	public static void Raise(Func<Action<string>> ev, string value)
	{
		Later(() => {
			Action<string> handler = ev();
			if (handler != null)
				handler(value);
		});
	}

	/// <summary>Runs action on the next frame, as the phone's answers come.</summary>
	public static void Later(Action action)
	{
		if (instance_ == null)
		{
			GameObject obj = new GameObject("KaKaoEventMgr");
			DontDestroyOnLoad(obj);
			instance_ = obj.AddComponent<KaKaoEventMgr>();
		}
		instance_.StartCoroutine(instance_.RunLater(action));
	}

	IEnumerator RunLater(Action action)
	{
		yield return null;
		action();
	}
}

public static class KaKaoMgr
{
	public static string SEND_USER_ID = string.Empty;
	public static bool rooted;	// the phone is rooted (a test sets it; a plain phone is not)

	public static void GetDeviceID() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.DeviceIDEvent, "device-" + KakaoManager.localUserId); }
	public static void getGCMRegId() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.GCMRegIdEvent, string.Empty); }
	public static void GetPhoneModel() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.PhoneModelEvent, "Android-Model"); }
	public static void GetPhoneVersion() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.PhoneVersionEvent, "4.4.2"); }
	public static void CheckRooting() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.RootingEvent, rooted ? "true" : "false"); }
	public static void KaKaoLocalUser() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.KaKaoLocalUserEvent, JsonSerializer.Serialize(KakaoManager.LocalUser())); }
	public static void KaKaoFriendInfo() { KaKaoEventMgr.Raise(() => KaKaoEventMgr.KaKaoFriendInfoEvent, JsonSerializer.Serialize(KakaoManager.Friends())); }

	public static void FriendSendMessage(string userId, string message, string os, string device, string extra)
	{
		SEND_USER_ID = userId;
		KaKaoEventMgr.Raise(() => KaKaoEventMgr.KaKaoSendMessageEvent, "{\"status\":0}");
	}

	public static void SetRegistGCM(bool regist) { }
	public static void RemoveCookie() { }
	public static void ShowCaulyAd(string userId) { Debug.Log("KaKaoMgr.ShowCaulyAd: no ads"); }
}
