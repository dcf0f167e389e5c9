// Stands in for the web view plugin: no browser; LoadURL logs the page it would show.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public void Init(Action<string> cb) { }
	public void SetMargins(int left, int top, int right, int bottom) { }
	public void SetVisibility(bool visibility) { }
	public void LoadURL(string url) { Debug.Log("WebViewObject.LoadURL " + url); }
}
