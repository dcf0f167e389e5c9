/*
 * Shows the player beside the friend at the current ranking and animates the player's rank
 * counting down to that friend's place. OnEnable fills in names, photos and scores, draws both
 * ranks as digit sprites and hides the m_AlphaObj objects. ShowCount reveals those objects after a
 * short pause, while RankCount steps the player's rank. SetRankCount and SetUserRankCount lay out
 * one to three digits, scaling and shifting each group from the base positions captured in m_Pos.
 * RankCount finally copies m_iCurrRanking into m_iMyRanking.
 */
using UnityEngine;
using System.Collections;

public class RankingPanel : MonoBehaviour
{
	private Ranking_score				m_FriendInfo				= null;
	private bool						m_bPosCaptured				= false;
	
	public	UITexture[]					m_Photo						= new UITexture[2];
	public	UISprite[]					m_MyRankCount				= new UISprite[3];
	public	UISprite[]					m_FriendRankCount			= new UISprite[3];
	public	UILabel[]					m_NameText					= new UILabel[2];
	public	UILabel[]					m_ScoreText					= new UILabel[2];
	public	GameObject[]				m_AlphaObj					= new GameObject[4];
	/// <summary>
	/// Base local positions of m_AlphaObj[0] and m_AlphaObj[1], used as the origin for every digit
	/// layout.
	/// </summary>
	public	Vector3[]					m_Pos						= new Vector3[2];
	public	AudioClip					m_StartSound				= null;

	public	GameObject					m_HeartSendBtn				= null;

	void OnEnable()
	{
		// Base positions are captured once, before SetRankCount first moves these objects, so the offsets
		// always start from the inspector layout.
		if(!m_bPosCaptured)
		{
			m_Pos[0] = m_AlphaObj[0].transform.localPosition;
			m_Pos[1] = m_AlphaObj[1].transform.localPosition;
			m_bPosCaptured = true;
		}
		
		m_NameText[0].text = MyInfoMgr.instance.Nickname;
		TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, m_Photo[0]);
		
		// The player's total is the sum of every Endless score, every Raid score and the ladder
		// score.
		int iScore = 0;
		for(int i = 0; i < MyInfoMgr.instance.MyScoreList[(int)ScoreType.Endless].m_ScoreList.Count; ++i)
		{
			iScore += MyInfoMgr.instance.MyScoreList[(int)ScoreType.Endless].m_ScoreList[i];
		}

		for(int i = 0; i < MyInfoMgr.instance.MyScoreList[(int)ScoreType.Raid].m_ScoreList.Count; ++i)
		{
			iScore += MyInfoMgr.instance.MyScoreList[(int)ScoreType.Raid].m_ScoreList[i];
		}

		iScore += MyInfoMgr.instance.m_LadderInfo.m_iScore;

		m_ScoreText[0].text = string.Format("{0:#,###,###0}", iScore);
		
		// m_iCurrRanking indexes ScoreList, and the entry's strID must be a key of App_FriendList,
		// including when it is the player's own ID.
		m_FriendInfo = MyInfoMgr.instance.ScoreList[MyInfoMgr.instance.m_iCurrRanking];
		
		m_NameText[1].text = MyInfoMgr.instance.App_FriendList[m_FriendInfo.strID].m_Nickname;
		TableManager.instance.LoadPhotoFile(m_FriendInfo.strID, MyInfoMgr.instance.App_FriendList[m_FriendInfo.strID].m_Image_url, m_Photo[1]);
		m_ScoreText[1].text = string.Format("{0:#,###,###0}", m_FriendInfo.TotalScore);
		
		// Comparing IDs hides the heart button when the entry is the player; HeartBtn makes the
		// same check.
		if(m_FriendInfo.strID == MyInfoMgr.instance.ID)
		{
			m_HeartSendBtn.SetActive(false);
		}
		
		SetRankCount(MyInfoMgr.instance.m_iMyRanking);
		SetUserRankCount(MyInfoMgr.instance.m_iCurrRanking);
		for(int i = 0; i < m_AlphaObj.Length; ++i)
			m_AlphaObj[i].SetActive(false);
		
		StartCoroutine(ShowCount());
		StartCoroutine(RankCount());
	}

	private void SetRankCount(int iCount)
	{
		// Example: rank 123 shows digits 1, 2 and 3 at half scale. Rank 45 hides the first digit,
		// puts 4 and 5 in the last two at 0.7 scale and shifts the group 20 units left. Rank 7
		// shows only the middle digit at full scale.
		if(100 <= iCount)
		{
			m_AlphaObj[0].transform.localScale = Vector3.one * 0.5f;
			m_AlphaObj[0].transform.localPosition = m_Pos[0];
			m_MyRankCount[0].gameObject.SetActive(true);
			m_MyRankCount[1].gameObject.SetActive(true);
			m_MyRankCount[2].gameObject.SetActive(true);
			m_MyRankCount[0].spriteName = "num_rankingup_" + (iCount / 100).ToString();
			m_MyRankCount[1].spriteName = "num_rankingup_" + ((iCount / 10) % 10).ToString();
			m_MyRankCount[2].spriteName = "num_rankingup_" + (iCount % 10).ToString();
			m_MyRankCount[0].MakePixelPerfect();
			m_MyRankCount[1].MakePixelPerfect();
			m_MyRankCount[2].MakePixelPerfect();
		}
		else if(10 <= iCount)
		{
			m_AlphaObj[0].transform.localScale = Vector3.one * 0.7f;
			m_AlphaObj[0].transform.localPosition = m_Pos[0] + Vector3.left * 20f;
			m_MyRankCount[0].gameObject.SetActive(false);
			m_MyRankCount[2].gameObject.SetActive(true);
			m_MyRankCount[1].spriteName = "num_rankingup_" + (iCount / 10).ToString();
			m_MyRankCount[2].spriteName = "num_rankingup_" + (iCount % 10).ToString();
			m_MyRankCount[1].MakePixelPerfect();
			m_MyRankCount[2].MakePixelPerfect();
		}
		else
		{
			m_AlphaObj[0].transform.localScale = Vector3.one;
			m_AlphaObj[0].transform.localPosition = m_Pos[0];
			m_MyRankCount[1].spriteName = "num_rankingup_" + iCount.ToString();
			m_MyRankCount[1].MakePixelPerfect();
			m_MyRankCount[0].gameObject.SetActive(false);
			m_MyRankCount[2].gameObject.SetActive(false);
		}
	}

	private void SetUserRankCount(int iFriendRank)
	{
		// Uses the same layout as SetRankCount, applied to the friend's digits and m_AlphaObj[1].
		if(100 <= iFriendRank)
		{
			m_AlphaObj[1].transform.localScale = Vector3.one * 0.5f;
			m_AlphaObj[1].transform.localPosition = m_Pos[1];
			m_FriendRankCount[0].gameObject.SetActive(true);
			m_FriendRankCount[1].gameObject.SetActive(true);
			m_FriendRankCount[2].gameObject.SetActive(true);
			m_FriendRankCount[0].spriteName = "num_rankingup_" + (iFriendRank / 100).ToString();
			m_FriendRankCount[1].spriteName = "num_rankingup_" + ((iFriendRank / 10) % 10).ToString();
			m_FriendRankCount[2].spriteName = "num_rankingup_" + (iFriendRank % 10).ToString();
			m_FriendRankCount[0].MakePixelPerfect();
			m_FriendRankCount[1].MakePixelPerfect();
			m_FriendRankCount[2].MakePixelPerfect();
		}
		else if(10 <= iFriendRank)
		{
			m_AlphaObj[1].transform.localScale = Vector3.one * 0.7f;
			m_AlphaObj[1].transform.localPosition = m_Pos[1] + Vector3.left * 20f;
			m_FriendRankCount[0].gameObject.SetActive(false);
			m_FriendRankCount[2].gameObject.SetActive(true);
			m_FriendRankCount[1].spriteName = "num_rankingup_" + (iFriendRank / 10).ToString();
			m_FriendRankCount[2].spriteName = "num_rankingup_" + (iFriendRank % 10).ToString();
			m_FriendRankCount[1].MakePixelPerfect();
			m_FriendRankCount[2].MakePixelPerfect();
		}
		else
		{
			m_AlphaObj[1].transform.localScale = Vector3.one;
			m_AlphaObj[1].transform.localPosition = m_Pos[1];
			m_FriendRankCount[1].spriteName = "num_rankingup_" + iFriendRank.ToString();
			m_FriendRankCount[0].gameObject.SetActive(false);
			m_FriendRankCount[2].gameObject.SetActive(false);
		}
	}

	IEnumerator ShowCount()
	{
		// Waits one frame before playing the sound, then shows every m_AlphaObj object 0.3 seconds
		// later.
		yield return null;
		NGUITools.PlaySound(m_StartSound);
		yield return new WaitForSeconds(0.3f);
		
		foreach(GameObject Obj in m_AlphaObj)
		{
			Obj.SetActive(true);
		}
	}
	
	IEnumerator RankCount()
	{
		yield return new WaitForSeconds(1.0f);
		// The friend's digits show m_iCurrRanking + 1, then the player's rank drops one step at a
		// time over about 0.6 seconds. Example: a ranking of 8 against a current ranking of 5
		// gives iCount 3, so three waits of 0.2 seconds show 7, 6 and 5.
		SetUserRankCount(MyInfoMgr.instance.m_iCurrRanking+1);
		int iCount = MyInfoMgr.instance.m_iMyRanking - MyInfoMgr.instance.m_iCurrRanking;
		for(int i = 1; i <= iCount; ++i)
		{
			yield return new WaitForSeconds(0.6f/iCount);
			SetRankCount(MyInfoMgr.instance.m_iMyRanking - i);
		}
		
		// Storing the reached rank makes the next opening start from it. When iCount is zero or
		// less, no steps run, but the rank is still stored.
		MyInfoMgr.instance.m_iMyRanking = MyInfoMgr.instance.m_iCurrRanking;
	}

	public void HeartBtn()
	{
		// Sending a heart to oneself is blocked. Otherwise the heart gift is requested and the
		// panel is closed.
		if(m_FriendInfo.strID != MyInfoMgr.instance.ID)
		{
			LobbyMgr.instance.HeartGiveMessage(m_FriendInfo.strID);
			LobbyMgr.instance.ClosePanelBtn();
		}
	}
}
