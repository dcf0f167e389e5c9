/*
 * Downloads notice text from the given URL into a label, and closes the notice if the download
 * fails or returns no text. Closing always clears the table manager's stored notice text.
 */
using UnityEngine;
using System.IO;
using System.Collections;

public class MessageNotice : MonoBehaviour {
	public UILabel m_Text;
	GameObject m_TagetObj;
	string m_functionName1;
	public string m_strUrl;



	public void CallMessageBox(string strUrl, GameObject Obj = null, string functionName1 = "") {
		m_TagetObj = Obj;

		m_functionName1 = functionName1;

		m_strUrl = strUrl;
		StartCoroutine ( NoticeTextLoad());
	}

	IEnumerator NoticeTextLoad() {
		using(WWW www = new WWW(m_strUrl)) {
			yield return www;

			if(www.error != null || www.text.Length == 0) {
				EndMessage();
			} else {
				m_Text.text = www.text;
			}
		}
		// Still runs after closing, because the destroy only takes effect at the end of the frame.
		NGUITools.AddWidgetCollider(m_Text.gameObject);
	}

	public void Btn1() {
		if(m_functionName1 != string.Empty) {
			string strFullPath = Application.persistentDataPath + "/Config.txt";
			// When Config.txt exists, the target message is skipped and the game connects
			// directly.
			if(File.Exists(strFullPath)) {
				TitleMgr.instance.SetGameConnect();
			} else {
				m_TagetObj.SendMessage(m_functionName1, gameObject,SendMessageOptions.DontRequireReceiver);
			}
		}
		EndMessage ();
	}
	
	public void EndMessage()
	{
		TableManager.instance.m_strTextNotice = string.Empty;
		DestroyObject(gameObject);
	}
}
