/*
 * Fills one shop entry for a character. SetCharItemUI stores the table row, writes its name and
 * description, calls ReSetText, then sets the photo from the character table by the row's index.
 * ReSetText switches the background sprite when the point price exceeds the player's points or the
 * cash price exceeds their medals, shows the owned marker when the player's character list has
 * this index, and hides any price whose value is zero or less.
 */
using UnityEngine;

public class CharItemUI : MonoBehaviour
{
    public UILabel       m_ItemName;
    public UILabel       m_Contents;
	public UILabel       m_Point;
	public UILabel       m_Cash;
	
	public UISprite      m_CashImage;
	public UISprite      m_PointImage;
	public UISlicedSprite m_BgImage;
	
	public UISprite      m_ItemPhoto;
	
	public UIImageButton m_Btn1;

	/// <summary>
	/// SetCharItemUI sets this, and it must be set before ReSetText runs, because ReSetText reads
	/// it without a null check.
	/// </summary>
	private CharacterTable m_Info;

    public GameObject    m_BuyImage;

	public void ReSetText()
	{
		if(m_Info.m_iPoint > MyInfoMgr.instance.Point || m_Info.m_iCash > MyInfoMgr.instance.Medal)
			m_BgImage.spriteName = "ff_main_btn_list_back_on";
		
		if (MyInfoMgr.instance.CharList.ContainsKey((short)m_Info.m_iIndex))
			m_BuyImage.SetActive(true);
		else
			m_BuyImage.SetActive(false);
		
		if(m_Info.m_iPoint >0)
			m_Point.text = m_Info.m_iPoint.ToString();
		else
		{
			m_PointImage.gameObject.SetActive(false);
			m_Point.gameObject.SetActive(false);
		}
		
			
		if(m_Info.m_iCash >0)
			m_Cash.text = m_Info.m_iCash.ToString();
		else
		{
			m_CashImage.gameObject.SetActive(false);
			m_Cash.gameObject.SetActive(false);
		}
	}

    public void SetCharItemUI(CharacterTable Data)
    {
		m_Info = Data;
		m_ItemName.text	= m_Info.m_strName;
        m_Contents.text = m_Info.m_strContents;
		
		ReSetText();
		
        m_ItemPhoto.spriteName = TableManager.instance.m_CharacterTable.m_CharacterTable[m_Info.m_iIndex].m_strIcon;
    }

	public void Btn1()
	{
	}
}
