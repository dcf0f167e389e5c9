/*
 * Fills one guild-member row in a scrolling list. SetData copies the member's details into the
 * labels and arms the photo load, and SetIndex draws the rank from digit sprites. The photo loads
 * lazily: Update waits for the row to enter its draggable panel's visible area, then a coroutine
 * waits 1.5 seconds and checks again before asking TableManager to load it, so rows that only
 * scroll past load nothing. m_bPhoto and m_bPhotoing together track that load, and OnDisable
 * re-arms it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildMainMyItemUI : MonoBehaviour
{
	public GameObject m_BtnHeart;
	public UISprite m_ImgHeartDisible;
	public UISprite m_ImgHeartWait;
	public UILabel m_TextHeartTime;

	public GameObject m_BtnVs;
	public UISprite m_ImgVsDisible;

	public UILabel m_TextName;
	public UILabel m_TextClass;
	public UILabel m_TextArea;
	public UILabel m_TextNumber;
	public UILabel m_TextLevel;
	public UILabel m_TextGold;
	public UILabel m_TextSilver;
	public UILabel m_TextBronze;
	public UITexture m_TexPhoto;
	public GameObject[] m_ImgRank = new GameObject[3];

	/// <summary>
	/// Set once the photo load has been requested; Update stops checking after that.
	/// </summary>
	private bool m_bPhoto 	= false;
	/// <summary>
	/// True while a photo load is pending and waiting for the row to become visible.
	/// </summary>
	private bool m_bPhotoing = false;
	private string m_strPhotoUrl;

	private string m_strID;

	private int m_iIndex 	= -1;
	private int m_iDBKey 	= -1;

	public void Enable()
	{
		if(null != m_BtnHeart) 			m_BtnHeart.SetActive(false);
		if(null != m_ImgHeartDisible) 	m_ImgHeartDisible.gameObject.SetActive(false);
		if(null != m_ImgHeartWait) 		m_ImgHeartWait.gameObject.SetActive(false);
		if(null != m_TextHeartTime) 	m_TextHeartTime.gameObject.SetActive(false);

		if(null != m_BtnVs) m_BtnVs.SetActive(false);
		if(null != m_ImgVsDisible) m_ImgVsDisible.gameObject.SetActive(false);
	}
	public void OnClick()
	{
	}
	public void BtnVs()
	{
		if(string.Empty == m_TextName.text || 0 > m_iDBKey) return;
	}
	public void OnDisable()
	{
		// Stops by name, which matches the string-based StartCoroutine in Update; an in-flight
		// wait is cancelled, and re-arming lets the load retry when the row is enabled again.
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}
	private IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);

		// Visibility is checked again after the delay, so a row that scrolled out during the wait
		// does not load its photo.
		if(gameObject.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position))
		{
			TableManager.instance.LoadPhotoFile(m_strID, m_strPhotoUrl, m_TexPhoto);
			m_bPhoto = true;
		}
		else
		{
			// Re-arms the pending flag so Update tries again when the row next becomes visible.
			m_bPhotoing = true;
		}
	}
	public void Update()
	{
		if(false == m_bPhoto && true == m_bPhotoing && gameObject.GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_TexPhoto.transform.position))
		{
			// Cleared before starting so Update does not start a second coroutine while this one
			// waits.
			m_bPhotoing = false;
			StartCoroutine("SetPhotoImage");
		}
	}
	public void SetIndex(int iIndex)
	{
		m_iIndex = iIndex;
		SetRank(m_iIndex);
	}
	public void SetData(Protocol.guild_member_info Info)
	{
		m_strID = Info.m_strMemberID;
		m_strPhotoUrl = Info.m_strPhotoUrl;
		if(null != m_TextName) m_TextName.text = Info.m_strMemberNickName;
		if(null != m_TextClass && TableManager.instance.m_GuildRateTable.m_GuildRateTable.ContainsKey(Info.m_eGuildMemberRank))
			m_TextClass.text   = TableManager.instance.m_GuildRateTable.m_GuildRateTable[Info.m_eGuildMemberRank].m_strClassName;
		if(null != m_TextArea && TableManager.instance.m_Area02Table.m_Area02Table.ContainsKey(Info.m_iRegion))
			m_TextArea.text 	 = TableManager.instance.m_Area02Table.m_Area02Table[Info.m_iRegion].m_strAreaInfoName;

		if(null != m_BtnVs && null != m_ImgVsDisible) 
		{
			// The player's own row always shows the disabled versus image; other rows show the
			// button only while that member is online.
			if(Info.m_strMemberNickName == MyInfoMgr.instance.Nickname)
			{
				m_BtnVs.SetActive(false);
				m_ImgVsDisible.gameObject.SetActive(true);
			}
			else
			{
				m_BtnVs.SetActive(Info.m_bOnLine);
				m_ImgVsDisible.gameObject.SetActive(!Info.m_bOnLine);
			}
		}
		if(null != m_TextLevel) 	m_TextLevel.text 	= TableManager.instance.GetLadderText(Info.m_iLadderRank);
		if(null != m_TextGold) 		m_TextGold.text 	= Info.m_iGoldMedal.ToString();
		if(null != m_TextSilver) 	m_TextSilver.text 	= Info.m_iSilverMedal.ToString();
		if(null != m_TextBronze)	m_TextBronze.text 	= Info.m_iBronzeMedal.ToString();
		// Groups digits with commas, e.g. 1234567 becomes "1,234,567"; the final 0 placeholder
		// makes a zero value print "0" rather than an empty string.
		if(null != m_TextNumber) 	m_TextNumber.text = string.Format("{0:#,###,###0}",Info.m_iGuildMemberPoint);

		// Arms the lazy photo load; nothing loads until Update sees the row on screen.
		m_bPhotoing = true;
	}
	private void SetRank(int iRank)
	{
		if(null == m_ImgRank[0] || null == m_ImgRank[1] || null == m_ImgRank[2]) return;

		// Three digits, e.g. 123: slot 0 shows 1, slot 1 shows 2, slot 2 shows 3, drawn smaller.
		if(99 < iRank)
		{
			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" +  (iRank%10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((iRank%100)/10).ToString();
			m_ImgRank[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + 	(iRank/100).ToString();
			
			// The ones digit moves 5 units left and the hundreds digit 5 units right, pulling the
			// three digits closer.
			m_ImgRank[2].transform.localPosition -= Vector3.right * 5f;
			m_ImgRank[0].transform.localPosition -= Vector3.left  * 5f;
			
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[0].GetComponent<UISprite>().MakePixelPerfect();
			
			for(byte i = 0; i < 3; i++)
			{
				m_ImgRank[i].SetActive(true);
				m_ImgRank[i].transform.localScale *= 0.7f;
			}
		}
		else if(9 < iRank)
		{
			m_ImgRank[2].SetActive(true);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[0].SetActive(false);
			
			m_ImgRank[2].transform.localPosition = new Vector3(-10f, m_ImgRank[2].transform.localPosition.y, m_ImgRank[2].transform.localPosition.z);
			m_ImgRank[1].transform.localPosition = new Vector3(-35f, m_ImgRank[1].transform.localPosition.y, m_ImgRank[1].transform.localPosition.z);
			
			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" +  (iRank%10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" +  (iRank/10).ToString();
			
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if(0 < iRank)
		{
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[2].SetActive(false);
			
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + iRank.ToString();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else 
		{
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(false);
			m_ImgRank[2].SetActive(false);
		}
	}
}
