/*
 * Fills one score-ranking row with a name, a formatted score, rank digits and a photo that loads
 * only once the row is in view. SetItemText stores the entry and arms m_bPhotoing; Update then
 * starts SetPhotoImage when the photo point is visible in the row's scroll panel, and the
 * coroutine checks visibility again 1.5 s later before loading. A load sets m_bPhoto, which stops
 * further tries, while a failed check or OnDisable arms m_bPhotoing again. SetRank can run more
 * than once per row, so it restores the digit layout it first recorded before adjusting it.
 */
using UnityEngine;
using System.Collections;

public class LastScoreListItem : MonoBehaviour
{
	public UILabel m_NameText;
	public UILabel m_ScoreText;
	public UITexture m_Photo;

	public GameObject[] m_RankObj = new GameObject[3];
	public Ranking_score m_Score_info;
	public GameObject m_LevelBg;

	bool m_bPhoto = false;

	bool m_bPhotoing = false;

	Vector3[] m_RankPos = null;
	Vector3[] m_RankScale = null;

	void OnDisable()
	{
		StopCoroutine("SetPhotoImage");
		m_bPhotoing = true;
	}

	IEnumerator SetPhotoImage()
	{
		yield return new WaitForSeconds(1.5f);
		if (GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
		{
			if (m_Score_info.strID == LobbyMgr.instance.m_strMyID)
			{
				TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, m_Photo);
			}
			else
			{
				// Other players' photo URLs come from MyInfoMgr's friend list under the entry's
				// strID, and the name in SetItemText comes from the same place.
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
		if (m_bPhoto == false &&
			m_bPhotoing == true &&
			GetComponent<UIDragPanelContents>().draggablePanel.gameObject.GetComponent<UIPanel>().IsVisible(m_Photo.transform.position))
		{
			m_bPhotoing = false;
			StartCoroutine("SetPhotoImage");
		}
	}

	public void ReSetUI()
	{
		SetItemText(m_Score_info);
	}

	public void SetItemText(Ranking_score Info)
	{
		m_Score_info = Info;
		if (m_Score_info.strID == LobbyMgr.instance.m_strMyID)
		{
			m_LevelBg.GetComponent<UISlicedSprite>().spriteName = "ff_userlist_bg_top";
			m_NameText.text = MyInfoMgr.instance.Nickname;
		}
		else
		{
			m_LevelBg.GetComponent<UISlicedSprite>().spriteName = "ff_userlist_bg";
			m_NameText.text = MyInfoMgr.instance.App_FriendList[m_Score_info.strID].m_Nickname;
		}
		m_bPhotoing = true;
		// A score of 0 shows table string 8; other scores get group separators, e.g. 1234567 shows
		// as 1,234,567.
		if (m_Score_info.TotalScore == 0)
		{
			m_ScoreText.text = TableManager.instance.GetString(8);
		}
		else
		{
			m_ScoreText.text = string.Format("{0:#,###,###0}", m_Score_info.TotalScore);
		}
		SetRank();
	}

	/// <summary>
	/// The first call records each digit's position and scale, and later calls put them back first,
	/// so the shifts and shrinking below do not stack across calls.
	/// </summary>
	void SetRank()
	{
		if (m_RankPos == null)
		{
			m_RankPos = new Vector3[3];
			m_RankScale = new Vector3[3];
			for (int i = 0; i < 3; i++)
			{
				m_RankPos[i] = m_RankObj[i].transform.localPosition;
				m_RankScale[i] = m_RankObj[i].transform.localScale;
			}
		}
		else
		{
			for (int i = 0; i < 3; i++)
			{
				m_RankObj[i].transform.localPosition = m_RankPos[i];
				m_RankObj[i].transform.localScale = m_RankScale[i];
			}
		}

		if (m_Score_info.Ranking > 99)
		{
			// Three digits use the small sprites, e.g. 345 puts 3, 4 and 5 in slots 0, 1 and 2.
			m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking % 10).ToString();
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + ((m_Score_info.Ranking % 100) / 10).ToString();
			m_RankObj[0].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking / 100).ToString();

			// These offsets and the 0.7 scale are relative to the layout restored at the start of
			// each call.
			m_RankObj[2].transform.localPosition -= Vector3.right * 5f;
			// Subtracting Vector3.left moves slot 0 five units right, while the line above moves
			// slot 2 five units left, drawing the outer digits toward the middle.
			m_RankObj[0].transform.localPosition -= Vector3.left * 5f;

			m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[0].GetComponent<UISprite>().MakePixelPerfect();

			for (byte i = 0; i < 3; i++)
			{
				m_RankObj[i].SetActive(true);
				// The shrink follows MakePixelPerfect so that it applies to the pixel-perfect
				// size.
				m_RankObj[i].transform.localScale *= 0.7f;
			}
		}
		else if (m_Score_info.Ranking > 9)
		{
			// Two digits go in slots 1 and 2 at fixed x positions of -250 and -226, e.g. 42 shows
			// 4 then 2.
			m_RankObj[2].SetActive(true);
			m_RankObj[1].SetActive(true);
			m_RankObj[0].SetActive(false);
			m_RankObj[2].transform.localPosition = new Vector3(-226f, m_RankObj[2].transform.localPosition.y, m_RankObj[2].transform.localPosition.z);
			m_RankObj[1].transform.localPosition = new Vector3(-250f, m_RankObj[1].transform.localPosition.y, m_RankObj[1].transform.localPosition.z);

			m_RankObj[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking % 10).ToString();
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_" + (m_Score_info.Ranking / 10).ToString();
	

			m_RankObj[2].GetComponent<UISprite>().MakePixelPerfect();
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if (m_Score_info.Ranking > 0)
		{
			// Ranks 1 to 9 use one large sprite in the middle slot.
			m_RankObj[0].SetActive(false);
			m_RankObj[1].SetActive(true);
			m_RankObj[2].SetActive(false);
			m_RankObj[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_" + m_Score_info.Ranking;
			m_RankObj[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else
		{
			// A rank of 0 or below hides every digit.
			m_RankObj[0].SetActive(false);
			m_RankObj[1].SetActive(false);
			m_RankObj[2].SetActive(false);
		}
	}
}
