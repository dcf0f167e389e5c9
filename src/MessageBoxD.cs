using UnityEngine;

public class MessageBoxD : MonoBehaviour
{
	public UISprite m_Type;
	public TweenAlpha m_Alpha;

	/// <summary>
	/// An iType other than 0, 1 or 2 leaves the sprite unchanged. A zero or negative fTime keeps
	/// the box until something else destroys it.
	/// </summary>
	public void CallMessageBox(int iType, float fTime, bool bAlpha = false) 
	{
		// 서서히 등장하는 애니메이션이 필요할 때 호출
		if(bAlpha == true)
		{
			m_Alpha.enabled = true;
		}

		// Object안의 UISprite값을 변경 시킴
		// 표기할 텍스트의 인덱스를 타입으로 구분
		if(iType == 0) {
			m_Type.spriteName = "ff_fight_text_character_select_2";
		} else if(iType == 1) {
			m_Type.spriteName = "ff_fight_text_loading_2";
		}else if(iType == 2)
        {
            m_Type.spriteName = "ff_fight_text_lost_signal";
        }
		m_Type.MakePixelPerfect();

		// fTime (-) 값은 무한으로 표시
		if(fTime > 0)
		{
			DestroyObject(gameObject, fTime);
		}
	}
}
