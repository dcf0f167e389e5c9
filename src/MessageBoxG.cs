/*
 * Sets up a two-button box with sprite names, text, a target object and two message names. Each
 * button destroys the box, then sends its message name to the target with this box as the
 * argument, and skips the send when the name is empty.
 */
using UnityEngine;

public class MessageBoxG : MonoBehaviour {
	public UISprite m_Btn1;
	public UISprite m_Btn2;
	public UILabel m_Text;
	
	GameObject m_ObjTarget;
	string m_strFunctionName1;
	string m_strFunctionName2;

	public void CallMessageBox(GameObject objTarget, string strBtnImgName1, string strBtnImgName2, string strText, string strFunctionName1 = "", string strFunctionName2 = "") {
		if(m_Btn1 != null) {
			m_Btn1.spriteName = strBtnImgName1;
		}
		if(m_Btn2 != null) {
			m_Btn2.spriteName = strBtnImgName2;
		}

		if(m_Text != null) {
			m_Text.text = strText;
		}

		m_ObjTarget = objTarget;

		m_strFunctionName1 = strFunctionName1;
		m_strFunctionName2 = strFunctionName2;
	}

	public void Btn1 () {
		EndMessage ();
		// An empty name means the button only closes the box, which is what the default arguments
		// give.
		if(m_strFunctionName1 != string.Empty) {
			m_ObjTarget.SendMessage(m_strFunctionName1, gameObject,SendMessageOptions.DontRequireReceiver);
		}
	}

	public void Btn2() {
		EndMessage();
		if(m_strFunctionName2 != string.Empty) {
			m_ObjTarget.SendMessage(m_strFunctionName2, gameObject,SendMessageOptions.DontRequireReceiver);
		}
	}
	public void EndMessage()
	{
		if (gameObject != null) {
			DestroyObject (gameObject);
		}
	}
}
