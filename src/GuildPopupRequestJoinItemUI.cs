/*
 * A join-request row that loads its member photo lazily. SetData arms m_bPhotoing, and Update
 * waits until the photo lies inside the owning draggable panel's visible area. SetPhotoImage
 * checks visibility again after 1.5 seconds: it loads the photo if still visible, or re-arms the
 * flag if it scrolled away. BtnInfo opens the accept popup for the request matching this row's
 * nickname.
 */
using UnityEngine;
using System.Collections;

public class GuildPopupRequestJoinItemUI : MonoBehaviour 
{
	public UILabel m_TextName;
	public UITexture m_TexPhoto;

	private string m_strNickname;
	private long m_lUserDBKey = -1;
	private string m_strPhotoUrl;
	private string m_strID;
	/// <summary>
	/// Set after a load, so Update stops polling for this row.
	/// </summary>
	private bool m_bPhoto = false;
	private bool m_bPhotoing = false;
	
	public void Enable()
	{
	}

	public void OnClick()
	{
	}
	
	public void OnDisable()
	{
		// Stopping a pending load and re-arming the flag lets polling restart once the row is
		// active again.
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}

	IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);
		if(GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position))
		{
			TableManager.instance.LoadPhotoFile(m_strID, m_strPhotoUrl, m_TexPhoto);
			m_bPhoto = true;
		}
		else
		{
			m_bPhotoing = true;
		}
	}

	public void Update()
	{
		if(false == m_bPhoto && true == m_bPhotoing)
		{
			if(true == GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position))
			{
				m_bPhotoing = false;
				StartCoroutine("SetPhotoImage");
			}
		}
	}

	public void SetData(Protocol.guild_member_info Info)
	{
		m_strNickname = Info.m_strMemberNickName;
		m_lUserDBKey = Info.m_MemberDBKey;
		m_strID = Info.m_strMemberID;
		m_strPhotoUrl = Info.m_strPhotoUrl;

		if(null != m_TextName)
		{
			m_TextName.text = m_strNickname;
		}

		m_bPhotoing = true;
	}

	public void BtnInfo()
	{
		if(null == LobbyMgr.instance.GetGuildMainPanel())
		{
			return;
		}
		if(0 >= m_lUserDBKey)
		{
			return;
		}

		// The request is looked up by nickname, so nothing opens once it has left the list.
		if(true == LobbyMgr.instance.m_GuildJoinRequestList.ContainsKey(m_strNickname))
		{
			LobbyMgr.instance.GetGuildMainPanel().OpenJoinRequestAcceptPopup(LobbyMgr.instance.m_GuildJoinRequestList[m_strNickname]);
		}
	}
}
