/*
 * Fills one selectable row in the guild member management list, and lets a member of a suitable
 * grade banish the row's member after a confirmation box. SetParent must be given the object
 * holding GuildPopupDataPanel for a click to select the member. That panel's m_ObjSelect records
 * which row is highlighted so the previous one can be unlit. SetData stores the member's key and
 * nickname, decides whether banishing is offered, and arms a deferred photo load. Update and
 * SetPhotoImage carry out that load once the photo is visible.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class GuildDataManagementItemUI : MonoBehaviour {

	public UILabel m_TextName;
	public UILabel m_TextLevel;
	public UnityEngine.GameObject m_BtnBanish;	
	public UnityEngine.GameObject m_ImgDisableBanish;	
	public UITexture m_TexPhoto;
	public UISprite m_ImgBgOn;
	private bool m_bPhoto = false;
	private bool m_bPhotoing = false;
	private string m_strNickName = null;
	private string m_strPhotoUrl = null;
	private string m_strID = null;
	private GameObject m_objParent = null;
	/// <summary>
	/// -1 means no member; BtnBanish and SendBanish do nothing while the key is negative.
	/// </summary>
	private long m_lDBKey = -1;
	void OnEnable() {
		if(null != m_BtnBanish) {
			m_BtnBanish.SetActive(false);
		}
		
		if(null != m_ImgDisableBanish) {
			m_ImgDisableBanish.SetActive(false);
		}

	}
	void OnDisable() {
		// Clearing the key means a hidden or recycled row cannot send a banish until SetData runs
		// again.
		m_lDBKey = -1;
		m_strNickName = null;
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}
	void OnClick() {
		if(null == m_objParent) {
			return;
		}

		GuildPopupDataPanel guildPopDataPanel = m_objParent.GetComponent<GuildPopupDataPanel>();
		if(null == guildPopDataPanel) {
			return;
		}

		guildPopDataPanel.SetSelectUser(m_lDBKey,m_strNickName);
		EnableBgOn();
	}

	public void EnableBgOn() {
		if(null != m_objParent) {
			GuildPopupDataPanel guildPopDataPanel = m_objParent.GetComponent<GuildPopupDataPanel>();
			if(null != guildPopDataPanel) {
				// The previously selected row loses its highlight before this one is recorded.
				// Clicking the same row again turns its highlight off and straight back on.
				if(null != guildPopDataPanel.m_ObjSelect) {
					GuildDataManagementItemUI manageItem = guildPopDataPanel.m_ObjSelect.GetComponent<GuildDataManagementItemUI>();
					if(null != manageItem) {
						manageItem.DisableBgOn();
					}
				}
				guildPopDataPanel.m_ObjSelect= this.gameObject;
			}
		}

		if(null != m_ImgBgOn) {
			m_ImgBgOn.gameObject.SetActive(true);
		}
	}

	public void DisableBgOn() {
		if(null != m_ImgBgOn) {
			m_ImgBgOn.gameObject.SetActive(false);
		}
	}

	public void SetParent(GameObject objParent) {
		m_objParent = objParent;
	}
	IEnumerator SetPhotoImage() {
		yield return new WaitForSeconds(1.5f);

		if(!GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position) ) {
			m_bPhotoing = true;
			yield break;
		}
		
		TableManager.instance.LoadPhotoFile(m_strID, m_strPhotoUrl, m_TexPhoto);
		m_bPhoto = true;
	}
	// 사진셋팅은 바로하면 느리너 일정시간 후에 한번씩 체크한다.
	void Update() {
		if( true == m_bPhoto || false == m_bPhotoing ) return;
		if(!GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position) ) return;
		
		m_bPhotoing = false;

		StartCoroutine("SetPhotoImage");
	}

	public void SetData(guild_member_info Info) {
		m_lDBKey = Info.m_MemberDBKey;
		m_strNickName = Info.m_strMemberNickName;
		m_strID = Info.m_strMemberID;
		m_strPhotoUrl = Info.m_strPhotoUrl;

		if(null != m_TextName) {
			m_TextName.text = Info.m_strMemberNickName;
		}

		if( true == TableManager.instance.m_GuildRateTable.m_GuildRateTable.ContainsKey((int)Info.m_eGuildMemberRank) ) {
			GuildRateTable GuildRateTable = TableManager.instance.m_GuildRateTable.m_GuildRateTable[(int)Info.m_eGuildMemberRank];
			if(null != m_TextLevel) {
				m_TextLevel.text = GuildRateTable.m_strClassName;
			}

			if(null != m_BtnBanish && null != m_ImgDisableBanish) {
				// Grade 1 members can never be banished, and a grade 2 viewer cannot banish
				// another grade 2 member; in both cases the disabled image is shown.
				if(1 == Info.m_eGuildMemberRank /*|| (Me=2, Other=2)*/
				   || (2 == MyInfoMgr.instance.GuildMemberRank && 2 == Info.m_eGuildMemberRank)) {
					m_BtnBanish.SetActive(false);
					m_ImgDisableBanish.SetActive(true);
				}
				else {
					// For any other pair the viewer's own grade row decides: if its m_bBanish is
					// true the active button shows, otherwise the disabled image does.
					GuildRateTable MyGuildRateTable = TableManager.instance.m_GuildRateTable.m_GuildRateTable[(int)MyInfoMgr.instance.GuildMemberRank];
					if(null != MyGuildRateTable) {
						m_BtnBanish.SetActive(MyGuildRateTable.m_bBanish);
						m_ImgDisableBanish.SetActive(!MyGuildRateTable.m_bBanish);
					}
				}
			}
		}
		
		m_bPhoto = false;
		m_bPhotoing = true;
	}

	public void BtnBanish() {
		if(true == MyInfoMgr.instance.m_bLoading) return;
		if(0 > m_lDBKey) {
			return;
		}

		string strMessage = TableManager.instance.GetMessage(2138);
		if(string.Empty != strMessage) {
			strMessage = strMessage.Replace("%n", m_strNickName);
			// When accepted, the confirm box calls SendBanish on this object; if message 2138 is
			// empty, no box appears.
			MessageBox.CallMessageBox(MessageBoxType.EVENT_OKCANEL, 0, this.gameObject, "SendBanish", string.Empty, string.Empty, strMessage);
		}
	}
	public void SendBanish() {
		if(0 > m_lDBKey) {
			return;
		}

		if(null == LobbyMgr.instance.GetGuildMainPanel()) {
			return;
		}

		// Records that the reply belongs to the data popup before the request goes out.
		LobbyMgr.instance.GetGuildMainPanel().m_eSendGuildPopup = GuildMainPanel.eGuildPopup.ePopup_Data;
		SendPacket.instance.RequestLeaveGuildToMaster(m_lDBKey);
	}
}
