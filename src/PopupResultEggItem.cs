/*
 * Shows the result of a single item, looking up the key in the spirit table when the caller marks
 * it as a spirit and in the etc table otherwise, and fills the icon, the name and, for spirits,
 * one stat line. OnEnable replays the child scale tween each time the popup appears, and BtnOk
 * destroys the popup object.
 */
using UnityEngine;

public class PopupResultEggItem : MonoBehaviour {

	public UISprite			m_ImgItem		= null;
	public UILabel			m_TextMessage	= null;
	public UILabel			m_TextItemName	= null;
	public UILabel			m_TextItemOption= null;

	public void OnEnable()
	{
		// Requires a TweenScale on this object or on an active child; Play(true) runs it forward
		// from its start.
		gameObject.GetComponentInChildren<TweenScale>().Play(true);
	}

	/// <summary>
	/// If bSpirit is true but the spirit table lacks the key, control falls through to the etc
	/// table. If neither table holds the key, nothing is changed and the labels keep their previous
	/// text.
	/// </summary>
	public void SetData(int iItemKey, bool bSpirit)
	{
		if(bSpirit 
			&& TableManager.instance.m_SpiritTable.m_SpiritTable.ContainsKey(iItemKey) == true)
		{
			// Only the spirit branch sets the message label; the etc branch leaves it as it was.
			m_TextMessage.text = TableManager.instance.GetMessage(2150);

			SpiritTable	i_Table = TableManager.instance.m_SpiritTable.m_SpiritTable[iItemKey];

			m_ImgItem.spriteName = i_Table.m_strIcon;
			// Resizes the sprite to the native size of the newly assigned icon.
			m_ImgItem.MakePixelPerfect();
			m_TextItemName.text = i_Table.m_strName;

			// Only the first positive stat in this fixed order is shown. For example, hand power 0
			// and vital 5 shows string 432 with "%n" replaced by "5". If no stat is positive, the
			// option label is left unchanged.
			if(0f < i_Table.m_fHandPower)
				m_TextItemOption.text = TableManager.instance.GetString(430).Replace("%n", i_Table.m_fHandPower.ToString());
			else if(0f < i_Table.m_fFootPower)
				m_TextItemOption.text = TableManager.instance.GetString(431).Replace("%n", i_Table.m_fFootPower.ToString());
			else if(0f < i_Table.m_fVital)
				m_TextItemOption.text = TableManager.instance.GetString(432).Replace("%n", i_Table.m_fVital.ToString());
			else if(0f < i_Table.m_fSp)
				m_TextItemOption.text = TableManager.instance.GetString(433).Replace("%n", i_Table.m_fSp.ToString());
			else if(0f < i_Table.m_fChallengeScore)
				m_TextItemOption.text = TableManager.instance.GetString(434).Replace("%n", i_Table.m_fChallengeScore.ToString());
			else if(0f < i_Table.m_fChallengeGold)
				m_TextItemOption.text = TableManager.instance.GetString(435).Replace("%n", i_Table.m_fChallengeGold.ToString());
			else if(0f < i_Table.m_fTimeScore)	
				m_TextItemOption.text = TableManager.instance.GetString(436).Replace("%n", i_Table.m_fTimeScore.ToString());
			else if(0f < i_Table.m_fTimeGold)
				m_TextItemOption.text = TableManager.instance.GetString(437).Replace("%n", i_Table.m_fTimeGold.ToString());
			else if(0f < i_Table.m_fPotion)
				m_TextItemOption.text = TableManager.instance.GetString(438).Replace("%n", i_Table.m_fPotion.ToString());
			else if(0f < i_Table.m_fDamageDrop)
				m_TextItemOption.text = TableManager.instance.GetString(439).Replace("%n", i_Table.m_fDamageDrop.ToString());
			else if(0f < i_Table.m_fWorldScore)
				m_TextItemOption.text = TableManager.instance.GetString(440).Replace("%n", i_Table.m_fWorldScore.ToString());
		}
		else if(TableManager.instance.m_EtcTable.m_EtcTable.ContainsKey(iItemKey) == true)
		{
			EtcTable	i_Table = TableManager.instance.m_EtcTable.m_EtcTable[iItemKey];

			m_ImgItem.spriteName = i_Table.m_strIcon;
			m_ImgItem.MakePixelPerfect();
			m_TextItemName.text = i_Table.m_strName;
		}
	}

	public void BtnOk()
	{
		if(null != gameObject)
			DestroyObject(gameObject);
	}	
}
