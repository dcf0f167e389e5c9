/*
 * Exposes seven labels, three sprites, one sliced sprite and two image buttons as public fields;
 * it contains no logic of its own.
 */
using UnityEngine;

public class FoodItemUI : MonoBehaviour 
{
	public UILabel m_ItemName;
	public UILabel m_ItemCount;
	public UILabel m_Contents;
	public UILabel m_Ability;
	public UILabel m_Point;
	public UILabel m_Cash;
	public UILabel m_Time;
	public UISprite m_CashImage;
	public UISprite m_PointImage;
	public UISlicedSprite m_BgImage;
	public UISprite m_ItemPhoto;
	public UIImageButton m_Btn1;
	public UIImageButton m_Btn2;
}
