/*
 * One row of the ladder ranking, filled from a ladder_ranking_info and a rank passed in by the
 * caller. SetItemText shows the nickname, ladder points, ladder text, area name, medal counts and
 * guild, marks the player's own row, draws the rank digits and arms photo loading. Update polls
 * whether the photo is visible inside the drag panel. SetPhotoImage confirms it 1.5 seconds later
 * before loading the photo, and re-arms the poll if the row has scrolled away.
 */
using UnityEngine;
using System.Collections;

public class RankingListUI : MonoBehaviour {
	
	public UILabel m_NameText;
	public UILabel m_ScoreText;
	public UILabel m_LevelText;
	public UISprite m_BgImage;
	public UITexture m_Photo;
	public UILabel m_GoldCountText;
	public UILabel m_SilverCountText;
	public UILabel m_BronzeText;
	public UILabel m_AreaText;
	public UILabel m_GuildNameText;
	/// <summary>
	/// Kept so the delayed photo load has the ID and photo URL.
	/// </summary>
	private Protocol.ladder_ranking_info m_Info;
	
	private bool m_bPhoto = false;
	private bool m_bPhotoing = false;
	public GameObject[] m_RankObj = new GameObject[3];
	
	public void SetItemText(int iRanking,Protocol.ladder_ranking_info Info)
	{
		m_Info = Info;
		m_NameText.text = Info.m_NickName;
		m_ScoreText.text = string.Format("{0:#,###,###0}",Info.m_LadderPoint);
		m_LevelText.text = TableManager.instance.GetLadderText(Info.m_Rank);
        // Region 0 shows no area text; any other value is looked up in the area table and must
        // exist there.
        if (Info.m_Region == 0)
		{
			m_AreaText.text = string.Empty;
		}
		else
		{
        	m_AreaText.text = TableManager.instance.m_Area02Table.m_Area02Table[Info.m_Region].m_strAreaInfoName;
		}
		
		// Medal counts above zero are tinted yellow (red 1, green about 0.98, blue 0); zero counts
		// keep their default color.
		if (Info.m_GoldMedal > 0)
		{
			m_GoldCountText.color = new Color(255.0f/255,251.0f/255,0.0f);
		}
		if (Info.m_SilverMedal > 0)
		{
			m_SilverCountText.color = new Color(255.0f/255,251.0f/255,0.0f);
		}
		if (Info.m_BronzeMedal > 0)
		{
			m_BronzeText.color = new Color(255.0f/255,251.0f/255,0.0f);
		}
		m_GoldCountText.text = Info.m_GoldMedal.ToString() ;
		m_SilverCountText.text = Info.m_SilverMedal.ToString();
		m_BronzeText.text = Info.m_BronzeMedal.ToString();
		m_GuildNameText.text = Info.m_GuildName;
		// Only the player's own row changes its background; other rows keep the default sprite.
		if (Info.m_ID ==MyInfoMgr.instance.ID)
		{
			m_BgImage.spriteName = "ff_userlist_bg_me";	
		}	
		
		SetRank(iRanking);
	
		m_bPhotoing = true;
	}
	
	
	
	private void SetRank(int iRanking)
	{
		// A rank of 123 fills slots 0, 1 and 2 with small sprites for 1, 2 and 3. A rank of 45
		// puts 4 in slot 1 at x -250 and 5 in slot 2 at x -226. Ranks 1 to 9 use one large sprite
		// in slot 1, and zero or less hides every slot.
		if (iRanking > 99)
		{
			m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking%10).ToString();
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((iRanking%100)/10).ToString();
			m_RankObj[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking/100).ToString();
			m_RankObj[2].transform.localPosition -= Vector3.right*5;
			m_RankObj[0].transform.localPosition -= Vector3.left*5;
			m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[0].GetComponent<UISprite>().MakePixelPerfect();
			
			for (byte i=0;i<3;i++)
			{
				m_RankObj[i].SetActive(true);
				m_RankObj[i].transform.localScale *= 0.7f;
			}

		}
		else if (iRanking > 9 )
		{
			m_RankObj[2].SetActive(true);
			m_RankObj[1].SetActive(true);
			m_RankObj[0].SetActive(false);
			
			m_RankObj[2].transform.localPosition = new Vector3(-226,m_RankObj[2].transform.localPosition.y,m_RankObj[2].transform.localPosition.z);
			m_RankObj[1].transform.localPosition = new Vector3(-250,m_RankObj[1].transform.localPosition.y,m_RankObj[1].transform.localPosition.z);
			
			m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking%10).ToString();
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (iRanking/10).ToString();
		

			m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if (iRanking > 0 )
		{
			m_RankObj[0].SetActive(false);
			m_RankObj[1].SetActive(true);
			m_RankObj[2].SetActive(false);
			
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + iRanking.ToString();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else
		{
			m_RankObj[0].SetActive(false);
			m_RankObj[1].SetActive(false);
			m_RankObj[2].SetActive(false);	
		}
	}
	
	
	void OnDisable()
	{
		// Stopping by name matches the name-based start in Update; re-arming lets the check run
		// again once the row is re-enabled.
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}
	
	IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);
		
		if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
		{
			TableManager.instance.LoadPhotoFile(m_Info.m_ID,m_Info.m_PhotoUrl,m_Photo);
			m_bPhoto = true;	
		}
		else
		{
			m_bPhotoing = true;	
		}
	}
	
	public void Update()
	{
		if (!m_bPhoto &&  m_bPhotoing)
		{
			if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
			{
				m_bPhotoing = false;	
				StartCoroutine("SetPhotoImage");
			}
        }
		 
	}
	
}
