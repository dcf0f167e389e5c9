/*
 * Runs a popup that edits either the guild notice or the guild advertisement. SetEdtitInfo picks
 * the mode, labels and prefilled text, InputEdit toggles the apply button by text length, and
 * BtnApply screens the text against the banned-word table before sending it. Cancelling destroys
 * the popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildDataEditPopupPanel : MonoBehaviour {
	// UI Reference
	public UILabel m_TextTitle;
	public UILabel m_TextEdit;
	public UILabel m_TextEx;
	public UIInput m_Input;

	public GameObject m_BtnApply;
	public GameObject m_ImgDisableApply;

	[HideInInspector]
	public enum eGuildDataEditType {
		eGDET_Report,
		eGDET_Notice,
		eGDET_Max,
	}
	/// <summary>
	/// Until SetEdtitInfo runs no mode is set, and BtnApply would send the text with the notice
	/// flag false.
	/// </summary>
	private int m_iEditType = ((int)eGuildDataEditType.eGDET_Max);

	void Awake() {
		m_TextEx.text = TableManager.instance.GetMessage(2144);
	}

	public void InputEdit()
	{		
		if(null == m_Input) {
			return;
		}

		string InputText = m_Input.text;
		// With empty input the apply button keeps its previous state.
		if(string.Empty == InputText) return;

		// Up to 30 characters can be applied; a 31-character text hides the apply button and shows
		// its disabled image.
		if(m_Input.text.Length > 30)
		{
			SetBtnEditState(false);
		}
		else
		{
			SetBtnEditState(true);
		}
	}

	private bool IsEdit() {
		if(null == m_Input) {
			return false;
		}

		string NoticeMessage = m_Input.text;
		// The text and every banned entry are lower-cased, so matching ignores case and catches
		// banned words inside longer text. The first hit ends the check.
		string ConvertMessage = NoticeMessage.ToLower();
		foreach( KeyValuePair< int, UnuseTable > pairList in TableManager.instance.m_UnuseTable.m_UnuseTable )
		{						
			UnuseTable Item = pairList.Value;
			if(null == Item) continue;
			
			string UnUseMessage = Item.m_strUnuse.ToLower();
			
			bool Contains = ConvertMessage.Contains( UnUseMessage );
			if( Contains ) 
			{
				// 사용할수 없는 문자열 입니다.
				MessageBox.CallMessageBoxE(78, string.Empty, 1.0f, false, false);
				return false;
			}
		}

		return true;
	}

	public void SetBtnEditState(bool bState) {
		if(null != m_BtnApply) {
			m_BtnApply.SetActive(bState);
		}

		if(null != m_ImgDisableApply) {
			m_ImgDisableApply.SetActive(!bState);
		}
	}

	public void SetEdtitInfo(int iEditType) {
		m_iEditType = iEditType;

		if((int)eGuildDataEditType.eGDET_Notice == m_iEditType) {
			m_TextTitle.text = TableManager.instance.GetMessage(2133);
			m_TextEdit.text = TableManager.instance.GetMessage(2135);
			m_Input.text = MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice;
		}
		else if((int)eGuildDataEditType.eGDET_Report == m_iEditType) {
			m_TextTitle.text = TableManager.instance.GetMessage(2132);
			m_TextEdit.text = TableManager.instance.GetMessage(2134);
			m_Input.text = MyInfoMgr.instance.m_GuildInfo.m_strGuildAD;
		}

		InputEdit();
	}

	public void BtnApply() {
		if( true == IsEdit() ) {
			// protocol
			SendPacket.instance.RequestChangeGuildNotice(m_Input.text, (((int)eGuildDataEditType.eGDET_Notice == m_iEditType)?true:false));
		}
	}
	
	public void BtnCancel() {
		EndMessage();
	}

	public void EndMessage()
	{
		if(this.gameObject != null)
		{
			DestroyObject( this.gameObject );
		}
	}
}
