/*
 * Guild dialog with four views in m_Object, chosen by index in SetData. View 0 creates a guild, 1
 * sends an invite by name, 2 leaves or disbands the current guild after a typed confirmation, and
 * 3 answers a received invitation. m_iCurrObjectPopup then gates each button handler, so only the
 * handler for the shown view sends a request. A creation name is checked twice: InputCreate
 * switches the create button by counting characters, and BtnCreate runs IsCreate's character and
 * banned-word checks before sending. BtnCancel destroys the whole dialog object.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildPopupPanel : MonoBehaviour 
{
	public UILabel m_TextTitle;

	public GameObject m_BtnCreate;
	public GameObject m_ImgDisableCreate;

	public UILabel m_TextInvite;
	public UILabel m_TextInviteRequest;

	/// <summary>
	/// Indexed 0 to 3 by view; ePopupType below names only 0, 2 and 3.
	/// </summary>
	public GameObject[] m_Object = new GameObject[4];
	public UIInput[] m_Input = new UIInput[4];
	public UILabel[] m_TextCreate = new UILabel[4];
	public UILabel[] m_textWithdrawal = new UILabel[2];

	public enum ePopupType
	{
		eTypeCreate = 0,
		eTypeWithdrawal = 2,
		eTypeRequestAccept = 3,
	}

	[HideInInspector]
	public int m_iCurrObjectPopup = 4;
	/// <summary>
	/// Name and key from SetData for view 3, used when the invitation is accepted or declined.
	/// </summary>
	private string m_strValue;
	private long m_lValue = -1;

	public void Awake()
	{
		m_TextCreate[0].text = TableManager.instance.GetMessage(2104);
		m_TextCreate[1].text = TableManager.instance.GetMessage(2117);

		// The price string is shown with digit grouping, e.g. "1500000" becomes "1,500,000"; if
		// the string is empty, the label is left unchanged.
		string strPrice = TableManager.instance.GetString(1042);
		if(string.Empty != strPrice)
		{
			long lPrice = int.Parse(strPrice);
			m_TextCreate[2].text = string.Format("{0:#,###,###0}", lPrice);;
		}
		m_TextCreate[3].text = TableManager.instance.GetMessage(2147);

		m_TextInvite.text = TableManager.instance.GetMessage(2112);

		m_textWithdrawal[0].text = TableManager.instance.GetMessage(2109);
		m_textWithdrawal[1].text = TableManager.instance.GetMessage(2110);
	}

	/// <summary>
	/// Hides all four views and resets the selection to 4.
	/// </summary>
	public void Enable()
	{
		for(int i = 0; 4 > i; ++i)
		{
			if(null != m_Object[i])
			{
				m_Object[i].SetActive(false);
			}
		}
		
		m_iCurrObjectPopup = 4;
	}

	public void SetData(int iOP, string strTemp, long lTemp)
	{
		m_iCurrObjectPopup = iOP;
		if(null == m_Object[m_iCurrObjectPopup])
		{
			return;
		}
		m_Object[m_iCurrObjectPopup].SetActive(true);

		if(null == m_TextTitle)
		{
			return;
		}
		if(0 == m_iCurrObjectPopup)
		{
			m_TextTitle.text = TableManager.instance.GetMessage(2116);
			if(null != m_Input[m_iCurrObjectPopup])
			{
				m_Input[0].label.text = string.Empty;
			}
			// The create button starts disabled until InputCreate accepts a name.
			SetBtnCreateState(false);
		}
		else if(1 == m_iCurrObjectPopup)
		{
			m_TextTitle.text = TableManager.instance.GetMessage(2118);
			if(null != m_Input[m_iCurrObjectPopup])
			{
				m_Input[1].label.text = string.Empty;
			}
		}
		else if(2 == m_iCurrObjectPopup)
		{
			m_TextTitle.text = TableManager.instance.GetMessage(2119);
			if(null != m_Input[m_iCurrObjectPopup])
			{
				m_Input[2].label.text = string.Empty;
			}
		}
		else if(3 == m_iCurrObjectPopup)
		{
			m_TextTitle.text = TableManager.instance.GetMessage(2118);
			if(null != m_TextInviteRequest)
			{
				string strText = TableManager.instance.GetMessage(2113);
				// The "%n" placeholder in the message is replaced by strTemp.
				m_TextInviteRequest.text = strText.Replace("%n", strTemp);
			}
			m_strValue = strTemp;
			m_lValue = lTemp;
		}
		else
		{
			m_TextTitle.text = "Error!!";
		}
	}

	/// <summary>
	/// Counts two kinds of characters: sCharCnt for UnicodeCategory.OtherLetter, sNameCnt for other
	/// letters and digits; symbols are not counted. A name with only the second kind needs 4 to 10
	/// of them, one with only the first kind needs 2 to 7, and a mix needs 2 to 7 in total.
	/// Example: "ab12" gives sNameCnt 4 and passes, "abc" gives 3 and fails, and "!!" counts 0 and
	/// fails.
	/// </summary>
	public void InputCreate()
	{
		if(null == m_Input[0])
		{
			return;
		}
		string strName = m_Input[0].text;
		if(string.Empty == strName)
		{
			SetBtnCreateState(false);
			return;
		}

		short sLength = (short)strName.Length;
		short sNameCnt = 0;
		short sCharCnt = 0;
		for(short sTemp = 0; sTemp < sLength; ++sTemp)
		{
			if(System.Globalization.UnicodeCategory.OtherLetter == char.GetUnicodeCategory(strName[sTemp]))
			{
				++sCharCnt;
			}
			else if(true == char.IsLetter(strName[sTemp]) ||
			        true == char.IsDigit(strName[sTemp]))
			{
				++sNameCnt;
			}
		}

		bool bIs = true;
		if(0 < sNameCnt && 0 == sCharCnt)
		{
			if(4 > sNameCnt)
			{
				bIs = false;
			}
			else if(10 < sNameCnt)
			{
				bIs = false;
			}
		}
		else if(0 < sCharCnt && 0 == sNameCnt)
		{
			if(2 > sCharCnt)
			{
				bIs = false;
			}
			else if(7 < sCharCnt)
			{
				bIs = false;
			}
		}
		else if(2 > sCharCnt + sNameCnt)
		{
			bIs = false;
		}
		else if(7 < sCharCnt + sNameCnt)
		{
			bIs = false;
		}

		SetBtnCreateState(bIs);
	}

	/// <summary>
	/// Final check before sending. It rejects any character strictly between 0x3130 and 0x318F,
	/// then any character that is not a letter, digit or other letter. It then rejects the name if
	/// its lower-cased form contains any lower-cased word from the unuse table. Each rejection
	/// shows message 78 and returns false.
	/// </summary>
	bool IsCreate()
	{
		if(null == m_Input[0])
		{
			return false;
		}
		string strName = m_Input[0].text;

		short sLength = (short)strName.Length;
		for(short sTemp = 0; sTemp < sLength; ++sTemp)
		{
			if(0x3130 < strName[sTemp] && 0x318F > strName[sTemp])
			{
				MessageBox.CallMessageBoxE(78, string.Empty);//허용하지 않는 특수문자가 포함되어 있습니다.
				return false;
			}

			bool bIsLetter = char.IsLetter(strName[sTemp]);
			bool bIsDigit = char.IsDigit(strName[sTemp]);
			bool bIsOtherLetter = System.Globalization.UnicodeCategory.OtherLetter == char.GetUnicodeCategory(strName[sTemp]);
			if(false == bIsLetter &&
			   false == bIsDigit &&
			   false == bIsOtherLetter)
			{
				MessageBox.CallMessageBoxE(78, string.Empty);//허용하지 않는 특수문자가 포함되어 있습니다.
				return false;
			}
		}

		string strCompare = strName.ToLower();
		foreach(KeyValuePair<int, UnuseTable> Info in TableManager.instance.m_UnuseTable.m_UnuseTable)
		{
			if(null == Info.Value)
			{
				continue;
			}

			string strTemp = Info.Value.m_strUnuse.ToLower();
			bool bIsCheck = strCompare.Contains(strTemp);
			if(true == bIsCheck)
			{
				MessageBox.CallMessageBoxE(78, string.Empty);
				return false;
			}
		}

		return true;
	}
	
	/// <summary>
	/// The create button and its disabled image are always set to opposite visibility.
	/// </summary>
	public void SetBtnCreateState(bool bState)
	{
		if(null != m_BtnCreate)
		{
			m_BtnCreate.SetActive(bState);
		}

		if(null != m_ImgDisableCreate)
		{
			m_ImgDisableCreate.SetActive(!bState);
		}
	}

	public void BtnCreate()
	{
		if(MyInfoMgr.instance.m_bLoading)
		{
			return;
		}

		if(0 != m_iCurrObjectPopup)
		{
			return;
		}
		if(null == m_Input[0])
		{
			return;
		}

		if(true == IsCreate())
		{
			SendPacket.instance.RequestCreateGuild(m_Input[0].text);
		}
	}

	public void BtnInvite()
	{
		if(MyInfoMgr.instance.m_bLoading)
		{
			return;
		}

		if(1 != m_iCurrObjectPopup)
		{
			return;
		}
		if(null == m_Input[1])
		{
			return;
		}

		SendPacket.instance.RequestInviteGuild(m_Input[1].text);
	}

	public void BtnWithdrawal()
	{
		if(MyInfoMgr.instance.m_bLoading)
		{
			return;
		}

		if(2 != m_iCurrObjectPopup)
		{
			return;
		}
		if(null == m_Input[2])
		{
			return;
		}
		// The typed text must match message 2141 exactly before the request is sent.
		if(m_Input[2].text != TableManager.instance.GetMessage(2141))
		{
			MessageBox.CallMessageBoxE(2142, string.Empty);//입력하신 문자가 틀렸습니다.
			return;
		}

		Protocol.guild_info Info = MyInfoMgr.instance.m_GuildInfo;
		if(null == Info)
		{
			return;
		}

		// If the player's nickname matches the guild master's, the guild is deleted; otherwise the
		// player leaves it.
		if(Info.m_strGuildMasterNick == MyInfoMgr.instance.Myinfo.m_Nickname)
		{
			SendPacket.instance.RequestDeleteGuild();
		}
		else
		{
			SendPacket.instance.RequestLeaveGuild();
		}
	}

	/// <summary>
	/// In view 3, with a stored name and a positive key, closing also sends a decline unless
	/// loading; in every view the dialog is then destroyed.
	/// </summary>
	public void BtnCancel()
	{
		if(3 == m_iCurrObjectPopup &&
		   string.Empty != m_strValue &&
		   0 < m_lValue)
		{
			if(false == MyInfoMgr.instance.m_bLoading)
			{
				SendPacket.instance.RequestInviteGuildConfirm(m_strValue, false, m_lValue);
			}
		}

		EndMessage();
	}

	public void BtnInviteAccept()
	{
		if(MyInfoMgr.instance.m_bLoading)
		{
			return;
		}

		// Needs the stored name and a key of zero or more; the initial -1 blocks accepting until
		// view 3 has been set.
		if(string.Empty == m_strValue ||
		   0 > m_lValue)
		{
			return;
		}

		SendPacket.instance.RequestInviteGuildConfirm(m_strValue, true, m_lValue);
	}

	public void EndMessage()
	{
		if(this.gameObject != null)
		{
			DestroyObject(this.gameObject);
		}
	}
}
