/*
 * Shows a result panel for the best-score stage. Start fills in the mode title, the stage number,
 * the character icon, the player's rank among friends and the starting score, then launches
 * TotalScorePlay. That coroutine counts the shown stage score up to the stored stage score and
 * slides the stage group. It then reveals the sum of all stored scores plus the ladder score and
 * finally shows the close button. Both methods pick score list 1 or 2 by mode and use the same
 * stage index from MyInfoMgr.
 */
using UnityEngine;
using System.Collections;

public class BastScorePanel : MonoBehaviour {
	public AudioClip m_StartSound = null;
	
	public UISprite m_ModeTextImage = null;
	public UISprite m_ChImage = null;
	public UISprite[] m_StageCountImage = new UISprite[2];
	public UILabel m_StageScoreText = null;
	public UILabel m_RankingText = null;
	public TweenPosition m_StageObj = null;
	public GameObject m_TotalScoreObj = null;
	public UILabel m_TotalScore = null;
	
	public GameObject m_CloseBtn = null;
	
	void Start () {
		MyInfoMgr.instance.m_bBestScore = false;
		
		NGUITools.PlaySound(m_StartSound);
		
		if(MyInfoMgr.instance.IsAiMode()) {
			m_ModeTextImage.spriteName = "game_string_survival";
		}
		else {
			m_ModeTextImage.spriteName = "game_string_timeattack";
		}
		
		m_ModeTextImage.MakePixelPerfect();
	
		// The stage index is zero-based, so index 11 shows as stage 12, with tens digit 1 in the
		// first image and units digit 2 in the second. Below 10 the second image is hidden.
		if(MyInfoMgr.instance.m_iBestScoreStage + 1 >= 10) {
			m_StageCountImage[0].spriteName = "num_gamemode_stage_" + ( (MyInfoMgr.instance.m_iBestScoreStage + 1) / 10).ToString();
			m_StageCountImage[1].spriteName = "num_gamemode_stage_" + ( (MyInfoMgr.instance.m_iBestScoreStage + 1) % 10).ToString();
			m_StageCountImage[1].MakePixelPerfect();
		}
		else {
			m_StageCountImage[0].spriteName = "num_gamemode_stage_" + (MyInfoMgr.instance.m_iBestScoreStage + 1).ToString();
			m_StageCountImage[1].gameObject.SetActive(false);
		}
		
		m_StageCountImage[0].MakePixelPerfect();
		
		m_ChImage.spriteName = "lobby_charicon_" + MyInfoMgr.instance.CurrCharacter.ToString();
	
		int iMode = 1;
		if(MyInfoMgr.instance.IsTimeAtkMode()) {
			iMode = 2;
		}
		
		int iMyRanking = 1;
		// Rank starts at 1 and rises by one for each friend whose score on the same stage and mode
		// is strictly higher, so ties keep the better rank. Friend score lists are indexed by mode
		// minus one.
		foreach(System.Collections.Generic.KeyValuePair<string, Protocol.neighbor_score_info> iter in MyInfoMgr.instance.FriendScoreList) {
			if(MyInfoMgr.instance.MyScoreList[iMode].m_ScoreList[MyInfoMgr.instance.m_iBestScoreStage] < iter.Value.m_CharScoreList[iMode - 1].m_ScoreList[MyInfoMgr.instance.m_iBestScoreStage]) {
				iMyRanking++;
			}
		}
		
		m_RankingText.text = iMyRanking.ToString() + TableManager.instance.GetString(26);
		m_StageScoreText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.m_iBestScore);
		
		StartCoroutine("TotalScorePlay");
	}
	
	IEnumerator TotalScorePlay() {
		int iMode = 1;
		if(MyInfoMgr.instance.IsTimeAtkMode()) {
			iMode = 2;
		}
		
		// Integer division splits the gap into 20 equal steps. A gap of 1005 gives 50 per step,
		// which only reaches 1000 more, so the exact stored score is written after the loop.
		int iScoreTemp = (MyInfoMgr.instance.MyScoreList[iMode].m_ScoreList[MyInfoMgr.instance.m_iBestScoreStage] - MyInfoMgr.instance.m_iBestScore) / 20;
		int iBestScore = MyInfoMgr.instance.m_iBestScore;
		for(int i = 0 ;i < 20; i++) {
			iBestScore += iScoreTemp;

			yield return new WaitForSeconds(0.05f);
			m_StageScoreText.text = string.Format("{0:#,###,###0}", iBestScore);
		}

		yield return new WaitForSeconds(0.05f);
		m_StageScoreText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.MyScoreList[iMode].m_ScoreList[MyInfoMgr.instance.m_iBestScoreStage]);

		m_StageObj.Play(true);
		
		yield return new WaitForSeconds(0.5f);
		
		m_TotalScoreObj.SetActive(true);
		
		// The total adds every stage of both mode lists and the ladder score, whichever mode is
		// current.
		int iTotalScore = 0;
		for(int i = 0; i < MyInfoMgr.instance.MyScoreList[1].m_ScoreList.Count; i++) {
			iTotalScore += MyInfoMgr.instance.MyScoreList[1].m_ScoreList[i];
		}
		
		for(int i = 0; i < MyInfoMgr.instance.MyScoreList[2].m_ScoreList.Count; i++) {
			iTotalScore += MyInfoMgr.instance.MyScoreList[2].m_ScoreList[i];
		}
		
		iTotalScore += MyInfoMgr.instance.m_LadderInfo.m_iScore;
		m_TotalScore.text = string.Format("{0:#,###,###0}", iTotalScore);
		
		yield return new WaitForSeconds(0.5f);
		
		m_CloseBtn.SetActive(true);
	}
}
