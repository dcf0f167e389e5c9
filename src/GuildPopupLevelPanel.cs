/*
 * Popup for changing one guild member's rank. Start fills labels from the string table, hides
 * every permission check mark and builds a hidden scrollable list with one GuildPopupLevelItemUI
 * row per rate table entry. Clicking a row calls SetUserLevel back on this panel. SetData records
 * the member and shows that member's current rank a frame later, and BtnApply sends the chosen
 * rank through SendPacket. The photo loads 1.5 seconds after SetData through a flag polled in
 * Update, and OnDisable re-arms that flag so the load runs again the next time the panel is shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildPopupLevelPanel : MonoBehaviour 
{
	public UILabel m_TextTitle;
	public UILabel m_TextUserName;
	public UILabel m_TextUserLevel;
	public UILabel m_TextCurrLevel;

	public GameObject m_ObjLevelList;
	public GameObject m_List;
	public GameObject m_Bar;

	public UILabel m_TextNoticeEdit;
	public UISprite m_ImgCheckNoticeEdit;
	public UILabel m_TextInvite;
	public UISprite m_ImgCheckInvite;
	public UILabel m_TextLevel;
	public UISprite m_ImgCheckLevel;
	public UILabel m_TextBreakUp;
	public UISprite m_ImgCheckBreakUp;
	public UILabel m_TextJoin;
	public UISprite m_ImgCheckJoin;
	public UILabel m_TextWithdrawal;
	public UISprite m_ImgCheckWithdrawal;
	public UILabel m_TextRivalMatch;
	public UISprite m_ImgCheckRivalMatch;
	public UILabel m_TextReportEdit;
	public UISprite m_ImgCheckReportEdit;
	public UILabel m_TextJoinRejection;
	public UISprite m_ImgCheckJoinRejection;
	public UITexture m_TexPhoto;

	/// <summary>
	/// Level rows created in Start, one for each non-null rate table entry.
	/// </summary>
	ArrayList m_UIList = new ArrayList();

	/// <summary>
	/// When true, the next Update clears it and starts the delayed photo load, so each arming
	/// schedules one load.
	/// </summary>
	private bool m_bPhotoing = false;

	private string m_strPhotoUrl = "";
	private string m_strID = "";
	/// <summary>
	/// Rank that BtnApply sends; it stays -1 until SetUserLevel runs.
	/// </summary>
	private int m_iSendLevel = -1;
	private long m_lDBKey = -1;
	/// <summary>
	/// Rank the member had when SetData ran; BtnApply checks it when level 1 is chosen.
	/// </summary>
	private int m_iFirstRank = 0;

	public void Start()
	{
		if(null != m_TextTitle)
		{
			m_TextTitle.text = TableManager.instance.GetString(1020);
		}

		if(null != m_TextNoticeEdit)
		{
			m_TextNoticeEdit.text = TableManager.instance.GetString(1016);
		}
		if(null != m_TextInvite)
		{
			m_TextInvite.text = TableManager.instance.GetString(1018);
		}
		if(null != m_TextLevel)
		{
			m_TextLevel.text = TableManager.instance.GetString(1020);
		}
		if(null != m_TextBreakUp)
		{
			m_TextBreakUp.text = TableManager.instance.GetString(1022);
		}
		if(null != m_TextJoin)
		{
			m_TextJoin.text = TableManager.instance.GetString(1017);
		}
		if(null != m_TextWithdrawal)
		{
			m_TextWithdrawal.text = TableManager.instance.GetString(1019);
		}
		if(null != m_TextRivalMatch)
		{
			m_TextRivalMatch.text = TableManager.instance.GetString(1023);
		}
		if(null != m_TextReportEdit)
		{
			m_TextReportEdit.text = TableManager.instance.GetString(1036);
		}
		if(null != m_TextJoinRejection)
		{
			m_TextJoinRejection.text = TableManager.instance.GetString(1044);
		}

		if(null != m_ImgCheckNoticeEdit)
		{
			m_ImgCheckNoticeEdit.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckInvite)
		{
			m_ImgCheckInvite.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckLevel)
		{
			m_ImgCheckLevel.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckBreakUp)
		{
			m_ImgCheckBreakUp.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckJoin)
		{
			m_ImgCheckJoin.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckWithdrawal)
		{
			m_ImgCheckWithdrawal.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckRivalMatch)
		{
			m_ImgCheckRivalMatch.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckReportEdit)
		{
			m_ImgCheckReportEdit.gameObject.SetActive(false);
		}
		if(null != m_ImgCheckJoinRejection)
		{
			m_ImgCheckJoinRejection.gameObject.SetActive(false);
		}

		// m_List is used here before any null check, so it must be assigned before Start runs.
		UIDraggablePanel Panel = m_List.GetComponent<UIDraggablePanel>();
		UIGrid Grid = m_List.GetComponentInChildren<UIGrid>();
		if(null != Panel && null != Grid)
		{
			Object objLoad = Resources.Load("UI/GuildListItemLevelAuthority") as Object;
			if(null != objLoad)
			{
				foreach(KeyValuePair<int, GuildRateTable> Info in TableManager.instance.m_GuildRateTable.m_GuildRateTable)
				{
					if(null == Info.Value)
					{
						continue;
					}

					GameObject objItem = Instantiate(objLoad) as GameObject;
					objItem.transform.parent = Grid.transform;
					objItem.transform.localScale = Vector3.one;
					objItem.transform.localRotation = Quaternion.identity;
					objItem.transform.localPosition = Vector3.zero;
					objItem.GetComponent<UIDragPanelContents>().draggablePanel = Panel;
					objItem.GetComponent<GuildPopupLevelItemUI>().SetParent(gameObject);
					objItem.GetComponent<GuildPopupLevelItemUI>().SetData(Info.Value);
					m_UIList.Add(objItem);
				}

				// Reposition lays the new rows out on the grid, and ResetPosition returns the
				// scroll panel to its start.
				Grid.Reposition();
				Panel.ResetPosition();
			}
		}

		if(null != m_ObjLevelList)
		{
			m_ObjLevelList.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Copies the member's key, ID and photo URL for the rank packet and the photo load. The
	/// current rank is applied one frame later by SetUserLevelNextFrame, and setting m_bPhotoing
	/// makes the next Update start the photo coroutine.
	/// </summary>
	public void SetData(Protocol.guild_member_info Info)
	{
		SetFirstLevel(Info);
		m_lDBKey = Info.m_MemberDBKey;
		m_strID = Info.m_strMemberID;
		m_strPhotoUrl = Info.m_strPhotoUrl;

		if(null != m_TextUserName)
		{
			m_TextUserName.text = Info.m_strMemberNickName;
		}
		if(null != m_TextUserLevel)
		{
			m_TextUserLevel.text = Info.m_iGuildMemberPoint.ToString();
		}

		StartCoroutine("SetUserLevelNextFrame", Info.m_eGuildMemberRank);
		m_bPhotoing = true;
	}

	IEnumerator SetUserLevelNextFrame(int iUserLevel)
	{
		yield return null;
		
		SetUserLevel(iUserLevel);;
	}

	/// <summary>
	/// Called both by the delayed call from SetData and by row clicks. It stores the level as the
	/// one to send, shows its class name, sets each check mark from the matching permission flag of
	/// the rate table entry and closes the level list.
	/// </summary>
	public void SetUserLevel(int iUserLevel)
	{
		m_iSendLevel = iUserLevel;
		GuildRateTable Info = TableManager.instance.m_GuildRateTable.m_GuildRateTable[iUserLevel];

		if(null != Info)
		{
			if(null != m_TextCurrLevel)
			{
				m_TextCurrLevel.text = Info.m_strClassName;
			}

			if(null != m_ImgCheckNoticeEdit)
			{
				m_ImgCheckNoticeEdit.gameObject.SetActive(Info.m_bNotice);
			}
			if(null != m_ImgCheckInvite)
			{
				m_ImgCheckInvite.gameObject.SetActive(Info.m_bInvite);
			}
			if(null != m_ImgCheckLevel)
			{
				m_ImgCheckLevel.gameObject.SetActive(Info.m_bMemberClass);
			}
			if(null != m_ImgCheckBreakUp)
			{
				m_ImgCheckBreakUp.gameObject.SetActive(Info.m_bBreakUp);
			}
			if(null != m_ImgCheckJoin)
			{
				m_ImgCheckJoin.gameObject.SetActive(Info.m_bJoin);
			}
			if(null != m_ImgCheckWithdrawal)
			{
				m_ImgCheckWithdrawal.gameObject.SetActive(Info.m_bBanish);
			}
			if(null != m_ImgCheckReportEdit)
			{
				m_ImgCheckReportEdit.gameObject.SetActive(Info.m_bReport);
			}
			if(null != m_ImgCheckJoinRejection)
			{
				m_ImgCheckJoinRejection.gameObject.SetActive(Info.m_bJoinRejection);
			}

			if(null != m_TextRivalMatch)
			{
				m_TextRivalMatch.gameObject.SetActive(true);
			}

			if(null != m_ObjLevelList)
			{
				m_ObjLevelList.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Waits 1.5 seconds before loading; if the panel is disabled first, OnDisable stops this
	/// coroutine and sets the flag again.
	/// </summary>
	IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);
		
		TableManager.instance.LoadPhotoFile(m_strID, m_strPhotoUrl, m_TexPhoto);
		m_bPhotoing = false;
	}

	// Update is called once per frame
	public void Update () 
	{
		if(false == m_bPhotoing)
		{
			return;
		}

		m_bPhotoing = false;
		StartCoroutine("SetPhotoImage");
	}

	/// <summary>
	/// Hides the level list and cancels a pending photo load; m_bPhotoing is set back to true so
	/// Update schedules a fresh load once the panel is enabled again.
	/// </summary>
	public void OnDisable()
	{
		if(null != m_ObjLevelList)
		{
			m_ObjLevelList.gameObject.SetActive(false);
		}

		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}

	public void SetFirstLevel(Protocol.guild_member_info Info)
	{
		Debug.Log("-------------Info.m_eGuildMemberRank : " + Info.m_eGuildMemberRank);
		m_iFirstRank = Info.m_eGuildMemberRank;
		Debug.Log("-------------m_iFirstRank : " + m_iFirstRank);
	}

	/// <summary>
	/// Example: choosing level 1 when the member started at rank 2 opens an OK/cancel box that is
	/// given this object and the names SendPacketRank and GameQuit. Choosing level 1 from any other
	/// rank shows an OK-only box given GameQuit. Any other level is sent at once.
	/// </summary>
	public void BtnApply()
	{
		if(1 == m_iSendLevel)
		{
			if(2 == m_iFirstRank)//길드 마스터와 서브 길드 마스터를 교체
			{
				MessageBox.CallMessageBox(MessageBoxType.EVENT_OKCANEL, 526, gameObject, "SendPacketRank", "GameQuit", string.Empty, string.Empty, string.Empty);
			}
			else
			{
				MessageBox.CallMessageBox(MessageBoxType.OK, 527, gameObject, "GameQuit", string.Empty, string.Empty, string.Empty, string.Empty);//당신은 길드 마스터를 넘겨줄수 없습니다.
			}
		}
		else
		{
			SendPacketRank();
		}
	}

	/// <summary>
	/// The request is skipped while MyInfoMgr reports loading, so a click during a load does
	/// nothing.
	/// </summary>
	public void SendPacketRank()
	{
		if(false == MyInfoMgr.instance.m_bLoading)
		{
			SendPacket.instance.RequestChangeGuildMemberRank(m_lDBKey, m_iSendLevel);
		}
	}

	public void BtnCancel()
	{
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// Toggles the level list, and only when both the list holder and m_List are set.
	/// </summary>
	public void BtnOpenList()
	{
		if(null == m_ObjLevelList || null == m_List)
		{
			return;
		}

		m_ObjLevelList.SetActive(!m_ObjLevelList.activeSelf);
	}
}
