/*
 * One row of the friends' stage ranking. SetItemText shows the name, score, character icon and
 * rank digits from a Ranking_score, and arms photo loading. Update then polls whether the photo
 * lies inside the drag panel's visible area. The SetPhotoImage coroutine checks again after 1.5
 * seconds before loading the picture, and re-arms the poll if the row has scrolled away.
 */
using UnityEngine;
using System.Collections;

public class RankingListItem : MonoBehaviour {
	
	public UILabel m_NameText;
	public UILabel m_ScoreText;
	public UITexture m_Photo;
	public UISprite m_ChImage;
	public Ranking_score m_Score_info;
	public GameObject m_LevelBg;
	/// <summary>
	/// Set once a photo load has been requested; after that Update stops polling for good.
	/// </summary>
	private bool m_bPhoto = false;
	/// <summary>
	/// Armed flag: true means Update should start a new visibility check.
	/// </summary>
	private bool m_bPhotoing = false;
	public GameObject[] m_RankObj = new GameObject[3];
	
	
	void OnDisable()
	{
		// Stopping by name works because Update starts the coroutine by name; re-arming lets the
		// photo check resume when the row is enabled again.
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}
	
	IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);
		
		if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
		{
			if (m_Score_info.strID == MyInfoMgr.instance.ID)
			{
				TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, m_Photo);
			}
			else
			{
				// Friends' photo URLs come from App_FriendList, so every non-player ID in the
				// ranking must be a key there.
				TableManager.instance.LoadPhotoFile(m_Score_info.strID, MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Image_url, m_Photo);	
			}
			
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
	
	public void SetItemText(Ranking_score Info)
	{
		m_Score_info = Info;
		
		if (m_Score_info.strID == MyInfoMgr.instance.ID)
		{
		    m_LevelBg.GetComponent<UISlicedSprite>().spriteName = "ff_userlist_bg_me";
			m_NameText.text = MyInfoMgr.instance.Nickname;
		}
		else
		{
			m_LevelBg.GetComponent<UISlicedSprite>().spriteName = "ff_userlist_bg";
			m_NameText.text = MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Nickname;
		}	
		
		m_bPhotoing = true;
		if (m_Score_info.TotalScore == 0)
		{
			// A zero score shows table string 8 instead of a number.
			m_ScoreText.text = TableManager.instance.GetString(8);
		}
		else
		{
			// Formats with thousands grouping for the current culture, for example 1234567 as
			// "1,234,567"; zero would still print "0".
			m_ScoreText.text = string.Format("{0:#,###,###0}",m_Score_info.TotalScore);		
		}
		
		m_ChImage.spriteName = "lobby_charicon_" + Info.ChIndex.ToString();
		
		SetRank();
	}
	
	private void SetRank()
	{
		// Ranks above 99 use three small digit sprites, so 123 puts 1, 2 and 3 in slots 0, 1 and
		// 2. Ranks 10 to 99 use slots 1 and 2, so 45 gives 4 and 5. Ranks 1 to 9 use one large
		// sprite in slot 1, and zero or less hides every slot.
		if (m_Score_info.Ranking > 99)
		{
			m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking)%10).ToString();
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking%100)/10).ToString();
			m_RankObj[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking)/100).ToString();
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
		else if (m_Score_info.Ranking > 9 )
		{
			m_RankObj[2].SetActive(true);
			m_RankObj[1].SetActive(true);
			m_RankObj[0].SetActive(false);
			
			m_RankObj[2].transform.localPosition = new Vector3(-226,m_RankObj[2].transform.localPosition.y,m_RankObj[2].transform.localPosition.z);
			m_RankObj[1].transform.localPosition = new Vector3(-250,m_RankObj[1].transform.localPosition.y,m_RankObj[1].transform.localPosition.z);
			
			m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking)%10).ToString();
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking)/10).ToString();
		

			m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if (m_Score_info.Ranking > 0 )
		{
			m_RankObj[0].SetActive(false);
			m_RankObj[1].SetActive(true);
			m_RankObj[2].SetActive(false);
			
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + (m_Score_info.Ranking).ToString();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else
		{
			m_RankObj[0].SetActive(false);
			m_RankObj[1].SetActive(false);
			m_RankObj[2].SetActive(false);	
		}
	}
}
