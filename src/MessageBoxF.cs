/*
 * Shows the given text in a label; its button destroys the box.
 */
using UnityEngine;

public class MessageBoxF : MonoBehaviour {
	public UILabel m_Text;

	public void CallMessageBox(string TextInfo) {
		m_Text.text = TextInfo;
	}

	public void Btn1() {
		DestroyObject(gameObject);
	}
}
