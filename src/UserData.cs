/*
 * Holds the login session shared by the login flow (auth data, authorization and device-login
 * flags, promotion and friend JSON), reachable through Instance after Awake runs.
 */
using UnityEngine;
using WmCyronexSDK.JSON;

public class UserData : MonoBehaviour
{
	private static UserData instance_ = null;
    public JSONObject promotionData;
    public string authData = string.Empty;
    public bool isAuthorized;
    public bool isDeviceLogin;

    public JSONObject friendJson;

    void Awake()
    {
		instance_ = this;
    }

    public static UserData Instance
    {
		get
		{
			return instance_;
		}
    }
}
