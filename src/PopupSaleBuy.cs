/*
 * Popup that offers one cash-table entry for sale. Awake fills the fixed title and description
 * text, and Set looks up the entry to show its icon, counts and price. The buy button shows a
 * loading box and, one second later, sends a purchase request for the stored index.
 */
using UnityEngine;
using System.Collections;

public class PopupSaleBuy : MonoBehaviour {

	public UISprite m_ImgIcon;
	public UILabel m_TextTitle;
	public UILabel m_TextEx;
	public UILabel m_TextMoney;
	public UILabel m_TextPlus;
	public UILabel m_TextSale;
	public UILabel m_TextSaleLine;
	
	int m_iIndex;
	
	public void Awake ()
	{
		m_TextTitle.text = TableManager.instance.GetString(1046);
		m_TextEx.text = TableManager.instance.GetMessage(404);
	}
	
	public void Set(int iIndex)
	{
		// The index is stored before the lookup, so a later buy request still uses it even when
		// the entry is missing and the labels stay unfilled.
		m_iIndex = iIndex;
		if (!TableManager.instance.m_CashTable.m_CashTable.ContainsKey(m_iIndex))
			return;
		
		m_ImgIcon.spriteName = TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_strIcon;
		m_ImgIcon.MakePixelPerfect();
		m_TextSale.text = "x " + string.Format("{0:#,###,###0}",TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iInitCashCount);
		m_TextPlus.text = "x " + string.Format("{0:#,###,###0}",TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iCashCount);
		m_TextMoney.text = TableManager.instance.GetString(32) + " " + string.Format("{0:#,###,###0}",TableManager.instance.m_CashTable.m_CashTable[m_iIndex].m_iBuyMoney);
	}
	
	public void BtnBuy()
	{
		StartCoroutine("SendCashBuy");
	}
	
	IEnumerator SendCashBuy()
	{
		MessageBox.CallLoading();
        yield return new WaitForSeconds(1f);
		SendPacket.instance.RequestTryCash((short)m_iIndex);
	}
	
	public void BtnClose()
	{
		gameObject.SetActive(false);
		if (null != gameObject)
			GameObject.DestroyObject(gameObject);
	}
}
