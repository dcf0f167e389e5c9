/*
 * Fills one row of a guild member list with the member's name and total points, and shows the
 * row's rank as digit sprites in three slots. SetIndex drives the rank display and SetData the
 * labels. Neither reads what the other sets, so they can be called in either order.
 */
using UnityEngine;
using Protocol;

public class GuildDataLevelItemUI : MonoBehaviour {

	public UISprite m_ImgMedal;
	// 1, 2, 3위는 임시추가
	public GameObject[] m_ImgRank = new GameObject[3];
	public UILabel m_TextName;
	public UILabel m_TextGold;

	private int m_iIndex = -1;

	void OnEnable() {
		if(null != m_ImgMedal) {
			m_ImgMedal.gameObject.SetActive(false);
		}
	}

	void OnClick() {

	}

	public void SetIndex(int iIndex) {
		m_iIndex = iIndex;
		SetRank(m_iIndex);
		SetMedal(m_iIndex);
	}
	public void SetData(guild_member_info Info) {
		if(null != m_TextName) {
			m_TextName.text = Info.m_strMemberNickName;
		}

		if(null != m_TextGold) {
			// Printed without group separators, so 1234567 appears as 1234567.
			m_TextGold.text = Info.m_iGuildMemberTotalPoint.ToString();
		}
	}

	void SetRank(int iRank) {
		if(null == m_ImgRank[0] || null == m_ImgRank[1] || null == m_ImgRank[2]) {
			return;
		}

		// Slot 0 is hundreds, 1 tens and 2 ones, so 305 gives 3, 0 and 5. The ones sprite then
		// moves 5 units left and the hundreds sprite 5 units right, and all three shrink to 70
		// percent of their current scale.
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
			m_ImgRank[2].SetActive(true);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[0].SetActive(false);
			// Two-digit ranks use fixed x positions for this row layout: 12 puts 2 at -226 and 1
			// at -250, with slot 0 hidden.
			m_ImgRank[2].transform.localPosition = new Vector3(-226,m_ImgRank[2].transform.localPosition.y, m_ImgRank[2].transform.localPosition.z);
			m_ImgRank[1].transform.localPosition = new Vector3(-250,m_ImgRank[1].transform.localPosition.y, m_ImgRank[1].transform.localPosition.z);			
			m_ImgRank[2].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+(iRank%10).ToString();
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_s_"+(iRank/10).ToString();
			m_ImgRank[2].GetComponent<UISprite>().MakePixelPerfect();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else if(0 < iRank) {
			m_ImgRank[0].SetActive(false);
			m_ImgRank[1].SetActive(true);
			m_ImgRank[2].SetActive(false);			
			m_ImgRank[1].GetComponent<UISprite>().spriteName = "num_main_ranking_b_"+iRank.ToString();
			m_ImgRank[1].GetComponent<UISprite>().MakePixelPerfect();
		}
		else {
			// Rank 0 or below, including the initial -1, shows no digits.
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
