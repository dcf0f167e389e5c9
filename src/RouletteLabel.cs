/*
 * Shows one reel entry by storing its option index and zero-based step, then building its text and
 * icon from the option table for the current dress type.
 */
using UnityEngine;

public class RouletteLabel : MonoBehaviour 
{
	public UILabel m_Label;
	public UISprite m_IconSprite;
	public int m_iPos;
	public int m_Index;
	public int m_Step;

	/// <summary>
	/// iIndex must be a key of that table, and iStep a valid index into its m_iStep array. The text
	/// is contents, a space, the step value, then the label. Other dress types keep the old text
	/// and icon.
	/// </summary>
	public void SetLabel(int iIndex, int iStep)
	{
		m_Step = iStep;
		m_Index = iIndex;


		if(TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iDressType == (int)ItemConstants.DS_Dress.ROB)
		{
			DressOptionTable ele = TableManager.instance.m_DressOptionTable.m_DressOptionTable[iIndex];
			m_Label.text = ele.m_strContents+ " "+ ele.m_iStep[iStep].ToString() + ele.m_strLabel;
			m_IconSprite.spriteName = "btn_coutume_char"+ele.m_iChakey.ToString();
		}
		else if(TableManager.instance.m_DressTable.m_DressTable[RoomMgr.instance.m_iIndex].m_iDressType == (int)ItemConstants.DS_Dress.SUB)
		{
			SubDressOptionTable ele = TableManager.instance.m_SubDressOptionTable.m_SubDressOptionTable[iIndex];
			m_Label.text = ele.m_strContents+ " "+ ele.m_iStep[iStep].ToString() + ele.m_strLabel;
			m_IconSprite.spriteName = ele.m_strIcon;
		}

		m_IconSprite.MakePixelPerfect();
	}
}
