// Stands in for the Google Play in-app billing plugin. Billing stays in force: nothing is owned, and a purchase answers
// unpaid (purchaseFailedEvent, a frame later); purchaseSucceededEvent is never raised.
using System;
using UnityEngine;

public static class GoogleIAB
{
	public static Action<string> purchaseFailedEvent;
	public static Action<string, string> purchaseSucceededEvent;   // signature, signed purchase data

	public static void init(string publicKey) { }
	public static void setAutoVerifySignatures(bool verify) { }
	public static void unbindService() { }

	public static void queryInventory(string[] skus)
	{
		Debug.Log("GoogleIAB.queryInventory: " + skus.Length + " products, none owned");
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		KaKaoEventMgr.Later(() => { if (purchaseFailedEvent != null) purchaseFailedEvent("unpaid: " + sku); });
	}
}
