/*
 * Configures one stage entry from the player's score data in MyInfoMgr. SetUI uses score slot 1,
 * or 2 in time-attack mode, and sets the lock, the best score with its rank among friends, the
 * checkbox and two marker images. Update reruns SetUI whenever MyInfoMgr.CurrCharacter changes.
 */
using UnityEngine;
using Protocol;
using System.Collections.Generic;

public class StageListUI : MonoBehaviour 
{
	public UILabel m_ScoreText;
	public UILabel m_RankingText;
	public UISprite m_ChImage;
	public GameObject m_LockBgImage;
	public GameObject m_ClearImage;
	public GameObject m_CheckImage;
	public int m_iStageIndex = 0;

    short m_shChar;

	// Use this for initialization
	void Start () 
	{
	    SetUI();
	}

    void SetUI()
    {
        int iIndex = 1;
        if (MyInfoMgr.instance.IsTimeAtkMode())
            iIndex = 2;

        m_shChar = MyInfoMgr.instance.CurrCharacter;

        // Stage 0 is always open. Otherwise AI mode needs WinningStreak + 1 >= stage * 5 and
        // time-attack needs WinningStreak >= stage * 5: stage 2 opens at a streak of 9 in AI mode
        // and 10 in time-attack. In any other mode only stage 0 opens.
        if (m_iStageIndex == 0 || (MyInfoMgr.instance.IsAiMode() && MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak + 1 >= m_iStageIndex * 5) ||
            MyInfoMgr.instance.IsTimeAtkMode() && MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak >= m_iStageIndex * 5)
        {
            gameObject.GetComponent<UICheckbox>().enabled = true;
            m_LockBgImage.SetActive(false);
        }
        else
        {
            m_LockBgImage.SetActive(true);
            gameObject.GetComponent<UICheckbox>().enabled = false;
        }

        int iRankScore = MyInfoMgr.instance.MyScoreList[iIndex].m_ScoreList[m_iStageIndex];

        if (iRankScore == 0)
        {
            m_RankingText.text = string.Empty;
            if (gameObject.GetComponent<UICheckbox>().enabled)
                m_ScoreText.text = TableManager.instance.GetString(8);
            else
                m_ScoreText.text = string.Empty;
            m_ChImage.spriteName = "lobby_charicon_none";
            m_ChImage.MakePixelPerfect();
        }
        else
        {
            int iRank = 1;

            // Rank is 1 plus the number of friends with a strictly higher score on this stage, so
            // ties share a rank. Friend lists are indexed by iIndex - 1, while MyScoreList uses
            // iIndex.
            foreach(KeyValuePair<string, neighbor_score_info> Item in  MyInfoMgr.instance.FriendScoreList)
            {
                if(iRankScore < Item.Value.m_CharScoreList[iIndex-1].m_ScoreList[m_iStageIndex])
                {
                    iRank++;
                }
            }

            m_RankingText.text = iRank.ToString() + TableManager.instance.GetString(26);
            // Groups digits, so 1234567 shows as 1,234,567 in a comma-grouping culture.
            m_ScoreText.text = string.Format("{0:#,###,###0}", iRankScore);
            m_ChImage.spriteName = "lobby_charicon_" + MyInfoMgr.instance.MyScoreList[iIndex].m_CharList[m_iStageIndex].ToString();
            m_ChImage.MakePixelPerfect();
        }

        // AI mode checks the entry where (WinningStreak + 1) / 5 equals the stage (a streak of 9
        // gives 2); time-attack uses WinningStreak / 5. This code only ever sets isChecked to
        // true.
        if (MyInfoMgr.instance.IsAiMode() && (MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak + 1) / 5 == m_iStageIndex)
        {
            gameObject.GetComponent<UICheckbox>().isChecked = true;
        }
        else if (MyInfoMgr.instance.IsTimeAtkMode() && MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak / 5 == m_iStageIndex)
        {
            gameObject.GetComponent<UICheckbox>().isChecked = true;
        }
        else if (MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak / 5 > 14 && m_iStageIndex == 14)
        {
            // Reached when WinningStreak / 5 exceeds 14, i.e. a streak of 75 or more, which checks
            // stage 14.
            gameObject.GetComponent<UICheckbox>().isChecked = true;
        }

        // Marks a stage whose next threshold is reached: stage 2 needs a streak of 14 in AI mode
        // or 15 in time-attack.
        if (MyInfoMgr.instance.IsAiMode() && MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak + 1 >= (m_iStageIndex + 1) * 5 || 
            MyInfoMgr.instance.IsTimeAtkMode() && MyInfoMgr.instance.MyScoreList[iIndex].m_WinningStreak >= (m_iStageIndex + 1) * 5)
        {
            m_CheckImage.SetActive(true);
        }
        else
        {
            m_CheckImage.SetActive(false);
        }




        // The clear image is hidden when the mode's mask (TARewardStage for slot 2, WSRewardStage
        // for slot 1) shares a bit with GetRewardStage(m_iStageIndex + 1).
        if ((MyInfoMgr.instance.TARewardStage & RewardStage.GetRewardStage(m_iStageIndex + 1)) != 0 && iIndex == 2 ||
            (MyInfoMgr.instance.WSRewardStage & RewardStage.GetRewardStage(m_iStageIndex + 1)) != 0 && iIndex == 1)
        {
            m_ClearImage.SetActive(false);
        }
        else
        {
            m_ClearImage.SetActive(true);
        }
    }

    void Update()
    {
        if (m_shChar != MyInfoMgr.instance.CurrCharacter)
            SetUI();
    }

	/// <summary>
	/// Checkbox callback; only the checked state is acted on.
	/// </summary>
	public void OnBtn(bool bState)
	{
		if(bState)
		{
			MyInfoMgr.instance.StageLevel = m_iStageIndex;	
		}
		else
		{
		}
	}

    public void RankingListOpen()
    {
        RoomMgr.instance.m_Ranking.m_iModeIndex = m_iStageIndex;
        RoomMgr.instance.ShowRankingPanel();
    }
}
