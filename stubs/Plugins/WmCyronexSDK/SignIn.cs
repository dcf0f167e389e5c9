// Stands in for the Cyronex/Kakao sign-in SDK managers (CyronexManager, CyronexOAuthManager, KakaoManager, WmIntefaceBrokerKey).
// The sign-in services are not rebuilt: every call answers as for the signed-in local user that KakaoManager's static
// settings name. Callbacks come on a later frame, as on a phone. A failed call answers {"error":{...}}.
using System;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using WmCyronexSDK.JSON;

namespace WmCyronexSDK
{
	public static class WmIntefaceBrokerKey
	{
		public static class WmKakaoAuthDataKey
		{
			public const string WmCyronexAuthAccessToken = "access_token";
		}
	}
}

/// <summary>
/// Shared by the sign-in stand-ins: delivers an answer to its handler on the next frame.
/// </summary>
public class SignInStandIn : MonoBehaviour
{
	public const string Success = "{}";

	public static string Error(string message)
	{
		return JsonSerializer.Serialize(new { error = new { code = -1, message = message } });
	}

	protected void Answer(Action<string> handler, string result)
	{
		KaKaoEventMgr.Later(() => {
			if (handler != null)
				handler(result);
		});
	}
}

public class CyronexManager : SignInStandIn
{
	public enum WmPromotionDisplayOrientation
	{
		WM_PROMOTION_DISPLAY_ORIENTATION_PORTRAIT,
		WM_PROMOTION_DISPLAY_ORIENTATION_LANDSCAPE
	}

	public enum WmPromotionPopupExposeStyle
	{
		WM_PROMOTION_POPUP_EXPOSE_STYLE_SINGLE_POPUP,
		WM_PROMOTION_POPUP_EXPOSE_STYLE_MULTIPLE_POPUP
	}

	static CyronexManager instance_;
	public static CyronexManager Instance
	{
		get
		{
			if (instance_ == null)
				instance_ = FindObjectOfType(typeof(CyronexManager)) as CyronexManager;
			return instance_;
		}
	}

	bool authorized_;
	bool allowPush_;
	string authData_ = "{}";
	string gameId_ = string.Empty;

	public static bool isSuccess(string result)
	{
		JSONObject json = JSONObject.Parse(result);
		return json != null && json.GetObject("error") == null;
	}

	public static bool isBanPlayer(string result)
	{
		JSONObject error = getObject("error", result);
		return error != null && error.GetObject("detail") != null;
	}

	public static bool getBoolean(string key, string result, bool defaultValue = false)
	{
		JSONObject json = JSONObject.Parse(result);
		return json != null && json.Get(key, JSONValueType.Boolean) != null ? json.GetBoolean(key) : defaultValue;
	}

	public static JSONObject getObject(string key, string result)
	{
		JSONObject json = JSONObject.Parse(result);
		return json == null ? null : json.GetObject(key);
	}

	public void initCyronexManager(GameObject cyronexObject) { }
	public void setDebugMode() { }
	public void enableNotification(string name, Action<string> handler) { }
	public void removeCyronexSdkNotification() { }

	public void start(string serverZone, string gameId, string domain, string gameVersion, string storeMarketName, Action<string> handler)
	{
		gameId_ = gameId;
		Answer(handler, Success);
	}

	public void suspend(Action<string> handler) { Answer(handler, Success); }
	public void resume(Action<string> handler) { Answer(handler, Success); }

	public string isAuthorized() { return JsonSerializer.Serialize(new { authorized = authorized_ }); }
	public string authData() { return "{\"authData\":" + authData_ + "}"; }
	public string gateInfo() { return "{\"gateInfo\":{\"notice\":{}}}"; }
	public string playerKey() { return JsonSerializer.Serialize(new { playerKey = KakaoManager.localUserId }); }
	public string gameId() { return JsonSerializer.Serialize(new { gameId = gameId_ }); }
	public string isAllowPushMessage() { return JsonSerializer.Serialize(new { allow = allowPush_ }); }

	// The login rests on the Kakao sign-in's authData: without one it is refused.
	public void login(string data, Action<string> handler)
	{
		if (string.IsNullOrEmpty(data)) { Answer(handler, Error("no authData")); return; }
		authorized_ = true;
		authData_ = data;
		Answer(handler, Success);
	}

	public void logout(Action<string> handler)
	{
		authorized_ = false;
		Answer(handler, Success);
	}

	public void withdraw(Action<string> handler)
	{
		Debug.Log("CyronexManager.withdraw");
		authorized_ = false;
		Answer(handler, Success);
	}

	public void requestAllowPushMessage(bool allow, Action<string> handler)
	{
		allowPush_ = allow;
		Answer(handler, Success);
	}

	public void request(JSONObject passport, Action<string> handler)
	{
		Debug.Log("CyronexManager.request: no server for " + passport.GetString("uri"));
		Answer(handler, Error("no server"));
	}

	// No promotions: the answer has no "promotion" object.
	public void promotion(Action<string> handler) { Answer(handler, Success); }
	public void showBannerPromotion(WmPromotionDisplayOrientation orientation, Action<string> handler) { Answer(handler, Success); }
	public void showPopUpPromotion(WmPromotionDisplayOrientation orientation, WmPromotionPopupExposeStyle style, Action<string> handler) { Answer(handler, Success); }
}

public class CyronexOAuthManager : SignInStandIn
{
	static CyronexOAuthManager instance_;
	public static CyronexOAuthManager Instance
	{
		get
		{
			if (instance_ == null)
			{
				GameObject obj = new GameObject("CyronexOAuthManager");
				DontDestroyOnLoad(obj);
				instance_ = obj.AddComponent<CyronexOAuthManager>();
			}
			return instance_;
		}
	}

	bool deviceLogin_;

	public string isDeviceLogin() { return JsonSerializer.Serialize(new { deviceLogin = deviceLogin_ }); }

	public void loginDevice(Action<string> handler)
	{
		deviceLogin_ = true;
		Answer(handler, KakaoManager.AuthDataResult());
	}
}

public class KakaoManager : SignInStandIn
{
	// The signed-in local user (set by the player): id, nickname, friends' ids who play and who don't yet, separated by commas.
	public static string localUserId = "1000001", localUserNickname = "Player", localUserFriends = "", localUserInvitable = "";

	static KakaoManager instance_;
	public static KakaoManager Instance
	{
		get
		{
			if (instance_ == null)
				instance_ = FindObjectOfType(typeof(KakaoManager)) as KakaoManager;
			return instance_;
		}
	}

	public static bool authorized_ = true;	// the phone is signed in to Kakao (set by the player)

	public static bool isKakaoError(string result)
	{
		return CyronexManager.getObject("error", result) != null;
	}

	internal static string AuthDataResult()
	{
		return JsonSerializer.Serialize(new { authData = new { access_token = "token-" + localUserId, user_id = localUserId } });
	}

	internal static object LocalUser()
	{
		return new { status = 0, user_id = localUserId, nickname = localUserNickname, profile_image_url = "", message_blocked = false };
	}

	internal static object Friends()
	{
		return new { app_friends_info = FriendsOf(localUserFriends), friends_info = FriendsOf(localUserInvitable) };
	}

	static object FriendsOf(string ids)
	{
		return ids.Split(',').Select(id => id.Trim()).Where(id => id != "")
			.Select(id => new { user_id = id, nickname = id, friend_nickname = "", profile_image_url = "", message_blocked = false });
	}

	public string init(string clientId, string clientSecret) { return Success; }
	public string isAuthorized() { return JsonSerializer.Serialize(new { authorized = authorized_ }); }

	public void loginKakao(Action<string> handler)
	{
		authorized_ = true;
		Answer(handler, AuthDataResult());
	}

	public void logout(Action<string> handler)
	{
		authorized_ = false;
		Answer(handler, Success);
	}

	public void unregster(Action<string> handler)
	{
		Debug.Log("KakaoManager.unregster");
		authorized_ = false;
		Answer(handler, Success);
	}

	public void localUser(Action<string> handler) { Answer(handler, JsonSerializer.Serialize(new { localuser = LocalUser() })); }
	public void friends(Action<string> handler) { Answer(handler, JsonSerializer.Serialize(new { friends = Friends() })); }
	public void sendMessage(string userId, string text, string attachment, Action<string> handler) { Answer(handler, Success); }

	// Billing stays in force: a payment is always refused.
	public void payment(string storeMarketName, string purchaseItemIndex, string unitCode, Action<string> handler)
	{
		Answer(handler, Error("payment refused"));
	}
}
