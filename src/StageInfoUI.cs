/*
 * Fills one stage row of a user's info screen: character icon, rank, score, and an arrow and
 * colour that compare the score with the local player's own score for the same mode and stage.
 */
using UnityEngine;

public class StageInfoUI : MonoBehaviour {

    public UISprite m_ChImage;
    public UILabel m_RankingText;
    public UILabel m_ScoreText;

    public GameObject m_ClearImage;
    public GameObject m_CheckImage;
    public UISprite m_RankingState;


    public void SetUIInfo(int iMode, int iStage, short shCh, int iRanking, int iScore, bool bClear, bool bBadge)
    {
        // A character id above 0 picks lobby_charicon_ plus the id, so 3 gives lobby_charicon_3; 0
        // or less uses the none icon.
        if (shCh > 0)
        {
            m_ChImage.spriteName = "lobby_charicon_" + shCh;
        }
        else
        {
            m_ChImage.spriteName = "lobby_charicon_none";
        }

        m_ChImage.MakePixelPerfect();
        

        if (iRanking != 0)
        {
            m_RankingText.text = iRanking.ToString() + TableManager.instance.GetString(26);
        }
        else
        {
            m_RankingText.text = string.Empty;
        }
        

        // A zero score shows table string 8 and blanks the rank text, even if a nonzero rank was
        // set above.
        if (iScore != 0)
        {
            m_ScoreText.text = string.Format("{0:#,###,###0}", iScore);
        }
        else
        {
            m_ScoreText.text = TableManager.instance.GetString(8);
            m_RankingText.text = string.Empty;
        }



        // Viewing one's own info always gives the white me arrow. Otherwise the score is compared
        // with MyScoreList at iMode + 1, stage iStage: lower gives a down arrow in light blue,
        // higher gives an up arrow in pale pink, and equal gives the white me arrow.
        if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
        {
            m_ScoreText.color = new Color(1f, 1f, 1f);
            m_RankingState.spriteName = "userinfo_arrow_me";
        }
        else if (iScore < MyInfoMgr.instance.MyScoreList[(int)iMode + 1].m_ScoreList[iStage])
        {
            m_ScoreText.color = new Color(72f / 255, 231f / 255, 1f);
            m_RankingState.spriteName = "userinfo_arrow_down";
        }
        else if (iScore > MyInfoMgr.instance.MyScoreList[(int)iMode + 1].m_ScoreList[iStage])
        {
            m_RankingState.spriteName = "userinfo_arrow_up";
            m_ScoreText.color = new Color(244f / 255, 209f / 255, 209f / 255);
        }
        else
        {
            m_RankingState.spriteName = "userinfo_arrow_me";
            m_ScoreText.color = new Color(1f, 1f, 1f);
        }

        m_RankingState.MakePixelPerfect();

        // The check image follows bClear and the clear image follows bBadge.
        m_CheckImage.SetActive(bClear);
        m_ClearImage.SetActive(bBadge);
    }
}
