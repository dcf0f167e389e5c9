/*
 * Fills one row of a guild member activity list: SetIndex draws the row's rank with digit sprites,
 * and SetData writes the member's name, grade and point total and arms a deferred photo load.
 * Update and the SetPhotoImage coroutine share m_bPhoto and m_bPhotoing to carry out that load.
 * Update starts the coroutine only while the photo lies inside the scrolling panel's visible area,
 * and the coroutine checks visibility again after 1.5 seconds before asking TableManager for the
 * texture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class GuildDataContributeItemUI : MonoBehaviour {
	public GameObject m_BtnVs;
	public UISprite m_ImgVsDisable;
	public UISprite m_ImgMedal;
	// 1, 2, 3위는 임시추가
	public GameObject[] m_ImgRank = new GameObject[3];
	public UILabel m_TextName;
	public UILabel m_TextContribute;
	public UILabel m_TextNumber;
	public UILabel m_TextLevel;
	public UITexture m_TexPhoto;
	private bool m_bPhoto = false;
	/// <summary>
	/// True means a load is armed and waiting. Update clears it while the coroutine runs, and the
	/// coroutine sets it again if the photo has scrolled out of view.
	/// </summary>
	private bool m_bPhotoing = false;
	private string m_strPhotoUrl = null;
	private string m_strID = null;

	// 임시 처리용
	private int m_iIndex = -1;
	void OnDisable() {
		// The coroutine was started by name, so it is stopped by name; re-arming the flag lets
		// Update retry the load when the row is enabled again.
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}
	void OnClick() {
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
		// Before the first SetData both flags are false, so nothing loads.
		if( true == m_bPhoto || false == m_bPhotoing ) return;
		if(!GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position) ) return;

		m_bPhotoing = false;
		StartCoroutine("SetPhotoImage");
	}

	public void Enable() {
		if(null != m_ImgMedal) {
			m_ImgMedal.gameObject.SetActive(false);
		}

		if( null != m_BtnVs ) {
			m_BtnVs.gameObject.SetActive(false);
		}

		if( null != m_ImgVsDisable ) {
			m_ImgVsDisable.gameObject.SetActive(false);
		}
	}
	public void SetIndex(int iIndex) {
		m_iIndex = iIndex;
		SetRank(m_iIndex);
		SetMedal(m_iIndex);

	}

	// Tab1: 총 주인장 활동력, Tab2:주인장 활동력
	public void SetData(int iTabType, guild_member_info Info) {
		m_strID = Info.m_strMemberID;
		m_strPhotoUrl = Info.m_strPhotoUrl;
		
		if(null != m_TextName) {
			m_TextName.text = Info.m_strMemberNickName;
		}

		// The grade label changes only when the rank exists in the grade table; otherwise it keeps
		// its earlier text.
		if(null != m_TextLevel && TableManager.instance.m_GuildRateTable.m_GuildRateTable.ContainsKey((int)Info.m_eGuildMemberRank))
		{
			m_TextLevel.text = TableManager.instance.m_GuildRateTable.m_GuildRateTable[(int)Info.m_eGuildMemberRank].m_strClassName;
		}


		if(null != m_TextContribute) {
			m_TextContribute.text = TableManager.instance.GetString(1014);
		}
		// Tab1에는 길드 멤버 누적 활동 랭킹, Tab2에는 길드 멤버 누적 활동력이 라벨에 셋팅됨
		if(1 == iTabType) {
			// Any other iTabType leaves the number label unchanged. The trailing 0 in the format
			// makes zero print as 0, and 1234567 prints as 1,234,567 with a comma group separator.
			if(null != m_TextNumber) {
				m_TextNumber.text = string.Format("{0:#,###,###0}",Info.m_iGuildMemberPoint);
			}
		}
		else if(0 == iTabType) {
			if(null != m_TextNumber) {
				m_TextNumber.text = string.Format("{0:#,###,###0}", Info.m_iGuildMemberTotalPoint);
			}
		}
		
		m_bPhoto = false;
		m_bPhotoing = true;
	}

	void SetRank(int iRank) {
		// 1, 2, 3위는 임시추가
		if(null == m_ImgRank[0] || null == m_ImgRank[1] || null == m_ImgRank[2]) {
			return;
		}

		// Slot 0 holds hundreds, slot 1 tens and slot 2 ones, so 123 gives 1, 2 and 3. The ones
		// sprite then moves 5 units left and the hundreds sprite 5 units right, and all three
		// shrink to 70 percent of their current scale.
		if(100 <= iRank) {
			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+(iRank%10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+((iRank%100)/10).ToString();
			m_ImgRank[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+((iRank/100)).ToString();
			m_ImgRank[2].transform.localPosition -= Vector3.right*5;
			m_ImgRank[0].transform.localPosition -= Vector3.left*5;
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[0].GetComponent<UISprite>().MakePixelPerfect();
			for(byte i = 0; i < 3; ++i) {
				m_ImgRank[i].SetActive(true);
				m_ImgRank[i].transform.localScale *= 0.7f;
			}
		}
		else if(10 <= iRank) {
			// For 47, 7 goes in slot 2 at x = -10 and 4 in slot 1 at x = -40.
			m_ImgRank[2].SetActive(true);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[0].SetActive(false);
			m_ImgRank[2].transform.localPosition = new Vector3(-10,m_ImgRank[2].transform.localPosition.y, m_ImgRank[2].transform.localPosition.z);
			m_ImgRank[1].transform.localPosition = new Vector3(-40,m_ImgRank[1].transform.localPosition.y, m_ImgRank[1].transform.localPosition.z);
			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+(iRank%10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+(iRank/10).ToString();
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if(0 < iRank) {
			// Ranks 1 to 9 use the large sprite set in the middle slot alone; 0 or the initial -1
			// hides every digit.
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[2].SetActive(false);
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_"+iRank.ToString();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else {
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(false);
			m_ImgRank[2].SetActive(false);
		}
	}

	void SetMedal(int iRank) {
		if(null == m_ImgMedal) {
			return;
		}
		m_ImgMedal.gameObject.SetActive(false);
	}
}
