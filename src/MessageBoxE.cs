using UnityEngine;
using System.Collections;

public class MessageBoxE : MonoBehaviour {
	public TweenScale m_Scale;
	public TweenAlpha m_Alpha;
	public UILabel m_Text;
	public GameObject m_ObjBg;

    /// <summary>
    /// 메시지 박스 생성
    /// </summary>
    /// <param name="iMessage"> 생성할 메시지 번호 </param>
    /// <param name="strText"> -1일 경우 텍스트 없이 아웃라인만 남겨둠 직접 입력할 메시지 </param>
    /// <param name="fTime"> 표시될 시간 </param>
    /// <param name="bAlpha"> 메시지 박스 생성시 서서히 나타나는 연출을 할 것인지에 대한 여부 </param>

	public void CallMessageBox(int iMessage, string strText, float fTime, bool bAlpha)
    {
		// 서서히 등장하는 애니메이션이 필요할 때 호출
		if(bAlpha == true)
		{
			// Plays the alpha tween forward only when asked. Otherwise the label shows at its
			// current alpha.
			m_Alpha.Play(true);
		}
		
		// 표시하고자 하는 텍스트 외곽선 뿐일 경우
		if(iMessage == -1)
		{
			// A -1 message clears the text, hides the background and returns early. It skips the
			// timed destroy, the 12 second check and the scale tween.
			m_Text.text = string.Empty;
			m_ObjBg.SetActive(false);
			return;
		}
		else
		{
			if(iMessage == 0)
			{
				m_Text.text = strText;
			}
			else
			{
				// Message 0 shows strText as given. Any other number is looked up in the message
				// table.
				m_Text.text = TableManager.instance.GetMessage(iMessage);
			}
		}

		// Object안의 UILabel값을 변경 시킴
		// 표기할 텍스트의 인덱스

		
		// fTime (-) 값은 무한으로 표시
		if(fTime > 0 && fTime != 12f)
		{
			DestroyObject(gameObject, fTime);
		}

		// Only a lifetime of exactly 12 starts TimeCheck. The OK popup fires at 12 seconds, and
		// TimeCheck then destroys the box.
		if(fTime == 12f) {
			StartCoroutine("TimeCheck");
		}

		// Widens the background when the text comes within 50 units of its edge. For example, text
		// 300 wide on a 320 background makes the background 400, leaving 50 on each side.
		float width = m_Text.transform.localScale.x * m_Text.relativeSize.x;

		if(width >= m_ObjBg.transform.localScale.x - 50)
		{
			m_ObjBg.transform.localScale = new Vector3(width + 100f, m_ObjBg.transform.localScale.y, m_ObjBg.transform.localScale.z);
		}

		StartCoroutine(ScalePlay());
	}

	IEnumerator ScalePlay()
	{
		m_Scale.Play (true);
		yield return new WaitForSeconds (0.1f);
		// After the first 0.1 second pop, from is pinned to one so the reverse play settles at
		// normal scale.
		m_Scale.from = Vector3.one;
		m_Scale.Play (false);
	}

	IEnumerator TimeCheck() {
		yield return new WaitForSeconds (12f);

		MessageBox.CallMessageBox(MessageBoxType.OK, 29, null, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		DestroyObject(gameObject);
	}

	/// <summary>
	/// Disabling stops the pending TimeCheck, so a box hidden early never raises its follow-up
	/// popup.
	/// </summary>
	void OnDisable() {
		StopAllCoroutines ();
	}
}
