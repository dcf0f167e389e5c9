/*
 * Shows a guild join applicant's profile and sends the accept or cancel request for that
 * applicant. Start writes the caption labels from the string table and blanks the value labels.
 * StartSetData stores the applicant's key and starts the SetData coroutine, which fills the values
 * one frame later. The accept and cancel buttons send a request only after a positive key has been
 * stored.
 */
using Protocol;
using System.Collections;
using UnityEngine;

public class GuildPopupAcceptPanel : MonoBehaviour
{
	public			UILabel		m_TextName;
	public			UILabel		m_TextNameValue;
	public			UILabel		m_TextRank;
	public			UILabel		m_TextRankValue;
	public			UILabel		m_TextArea;
	public			UILabel		m_TextAreaValue;
	public			UILabel		m_TextMedal;
	public			UILabel		m_TextGoldValue;
	public			UILabel		m_TextSilverValue;
	public			UILabel		m_TextBronzeValue;
	public			UILabel		m_Text;

	/// <summary>
	/// Stays -1 until StartSetData runs, so the buttons send nothing before an applicant is set.
	/// </summary>
	private			long		m_lUserDBKey = -1;

	private void Start () 
	{
		if(null != m_TextName)
		{
			m_TextName.text = TableManager.instance.GetString(426);
		}
		if(null != m_TextNameValue)
		{
			m_TextNameValue.text = string.Empty;
		}
		if(null != m_TextRank)
		{
			m_TextRank.text = TableManager.instance.GetString(1038);
		}
		if(null != m_TextRankValue)
		{
			m_TextRankValue.text = string.Empty;
		}
		if(null != m_TextArea)
		{
			m_TextArea.text = TableManager.instance.GetString(1039);
		}
		if(null != m_TextAreaValue)
		{
			m_TextAreaValue.text = string.Empty;
		}
		if(null != m_TextMedal)
		{
			m_TextMedal.text = TableManager.instance.GetString(1040);
		}
		if(null != m_TextGoldValue)
		{
			m_TextGoldValue.text = string.Empty;
		}
		if(null != m_TextSilverValue)
		{
			m_TextSilverValue.text = string.Empty;
		}
		if(null != m_TextBronzeValue)
		{
			m_TextBronzeValue.text = string.Empty;
		}
		if(null != m_Text)
		{
			m_Text.text = TableManager.instance.GetMessage(2137);
		}
	}

	public void StartSetData(guild_member_info Info)
	{
		m_lUserDBKey = Info.m_MemberDBKey;

		// The coroutine is started by name so that SetData can stop it with StopCoroutine using
		// the same name.
		StartCoroutine("SetData", Info);
	}

	IEnumerator SetData(guild_member_info Info)
	{
		// Waiting a frame lets Start run first on an active panel, so its blanking cannot
		// overwrite the applicant's values.
		yield return null;

		if(null != m_TextNameValue)
		{
			m_TextNameValue.text = Info.m_strMemberNickName;
		}
		if(null != m_TextRankValue)
		{
			m_TextRankValue.text = TableManager.instance.GetLadderText(Info.m_iLadderRank);
		}
		if(null != m_TextAreaValue)
		{
			// An unknown region leaves the area empty instead of throwing on the dictionary
			// lookup.
			m_TextAreaValue.text = string.Empty;
			if(TableManager.instance.m_Area02Table.m_Area02Table.ContainsKey(Info.m_iRegion))
			{
				m_TextAreaValue.text = TableManager.instance.m_Area02Table.m_Area02Table[Info.m_iRegion].m_strAreaInfoName;
			}
		}
		if(null != m_TextGoldValue)
		{
			m_TextGoldValue.text = Info.m_iGoldMedal.ToString();
		}
		if(null != m_TextSilverValue)
		{
			m_TextSilverValue.text = Info.m_iSilverMedal.ToString();
		}
		if(null != m_TextBronzeValue)
		{
			m_TextBronzeValue.text = Info.m_iBronzeMedal.ToString();
		}

		StopCoroutine("SetData");
	}

	public void BtnAccept()
	{
		if(m_lUserDBKey <= 0)
		{
			return;
		}

		SendPacket.instance.RequestJoinGuildAccept(m_lUserDBKey);
	}
	public void BtnCancel()
	{
		if(m_lUserDBKey <= 0)
		{
			return;
		}
		SendPacket.instance.RequestJoinGuildCancleToMaster(m_lUserDBKey);
	}
	public void BtnClose()
	{
		// Only hides the panel: the stored key remains, so the buttons still work if the panel is
		// shown again.
		this.gameObject.SetActive(false);
	}
}
