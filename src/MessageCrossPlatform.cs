/*
 * Builds a cross-promotion popup from three files that are fetched at the same time from the table
 * server: notice text, a link and an image. A failed text download takes the same path as the
 * second button. The first button opens the fetched link only when the promotion request returns
 * true. The second button destroys the popup and opens an OK/cancel exit box that reuses the
 * stored target and message names.
 */
using UnityEngine;
using System.Collections;

public class MessageCrossPlatform : MonoBehaviour {
	public GameObject m_BtnOK;		//광고 보기
	public GameObject m_BtnCanel;	//서버 연결 종료
	public UILabel m_Text;
	public UITexture m_Image;

	GameObject m_TagetObj;
	string m_functionName1;
	string m_functionName2;

	/// <summary>
	/// Stays empty if the link download fails or has not finished when the first button is pressed.
	/// </summary>
	string m_OpenUrl = string.Empty;

	public void CallMessageBox(GameObject Obj, string functionName1 = "", string functionName2 = "") {
		m_TagetObj = Obj;
		
		m_functionName1 = functionName1;
		m_functionName2 = functionName2;

		StartCoroutine(TextInfo());
		StartCoroutine(UrlInfo());
		StartCoroutine(SetInfo());
	}

	IEnumerator TextInfo() {
		using(WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/CrossPlatfrom.txt")) {
			yield return www;
			if(www.error != null) {
				Btn2();
			} else {
				m_Text.text = www.text;
			}
		}
	}

	IEnumerator UrlInfo() {
		using(WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/CrossPlatfromUrl.txt")) {
			yield return www;
			if(www.error == null) {
				m_OpenUrl = www.text;
			}
		}
	}

	IEnumerator SetInfo() {
		using(WWW www = new WWW(TableManager.instance.url + TableManager.instance.TablePath + "notice/image/CrossPlatfrom.png")) {
			yield return www;
			if(www.error == null) {
				m_Image.gameObject.SetActive(true);
				m_Image.material.SetTexture("_MainTex", www.texture);
			}
		}
	}

	public void Btn1() {
		if(SendPacket.instance.RequestCrossPromotion ())
		{
			EndMessage();
			Application.OpenURL(m_OpenUrl);
		}
	}

	public void Btn2() {
		EndMessage();
		MyInfoMgr.instance.m_QuitMessage = null;
		MessageBox.CallMessageBoxC(MessageBoxType.OKCANEL, "ff_fight_popup_game_exit", m_TagetObj, m_functionName1, m_functionName2);
	}
	public void EndMessage()
	{
		if(gameObject != null)
		{
			DestroyObject(gameObject);
		}
	}
}
