/*
 * Fills a profile panel for the user in LobbyMgr.instance.m_strSelectUserID, who is either the
 * local player or a friend. OnEnable caches the friend's neighbor_score_info in ScoreInfo. It then
 * sets the nickname, overall rank, ladder data and photo, and makes the survival tab active. The
 * two tab callbacks rebuild the stage rows for survival or time attack, ranking each stage score
 * against the friend list and summing the scores. Local-player data comes from
 * MyInfoMgr.instance.MyScoreList and friend data from ScoreInfo, so the tab methods rely on
 * OnEnable having run for the current selection.
 */
using UnityEngine;
using Nettention.Proud;
using System.Collections.Generic;

public class UserInfoPanel : MonoBehaviour
{
    /// <summary>
    /// One entry per stage. The tab methods walk its Length and use the same index into each score
    /// list and character list.
    /// </summary>
    public StageInfoUI[] m_StageUI = new StageInfoUI[6];

    //Right
    public UITexture m_Photo;
    public UISprite m_ModeTextImage;
    public UILabel m_NickNameText;
    public UILabel m_TotalRankingText;
    public UILabel m_TotalScoreText;
    public UILabel m_ModeText;
    public UILabel m_ModeScoreText;
    public UILabel m_WordText;

    public UILabel m_LadderScoreText;
    public UILabel m_MaxLadderTitleText;
    public UILabel m_MaxLadderText;

    public UICheckbox m_TabBtn1;

    /// <summary>
    /// Set only by OnEnable, and only when a friend is selected; the local-player branches never
    /// read it.
    /// </summary>
    Protocol.neighbor_score_info ScoreInfo;

    void Start()
    {
        // These labels take fixed string-table IDs and are filled once, at Start.
        m_WordText.text = TableManager.instance.GetString(62);
        m_ModeText.text = TableManager.instance.GetString(43);
        m_MaxLadderTitleText.text = TableManager.instance.GetString(84);
    }

    public void TabBtn1(bool bState)
    {
        if (bState)
        {
            SetAiModeScore();
        }
    }

    public void TabBtn2(bool bState)
    {
        if (bState)
        {
            SetAtkModeScore();
        }
    }

    /// <summary>
    /// Survival tab. It reads MyScoreList[1] for the local player and m_CharScoreList[0] for a
    /// friend.
    /// </summary>
    void SetAiModeScore()
    {
        m_ModeTextImage.spriteName = "game_string_survival";
        m_ModeTextImage.MakePixelPerfect();
        int iSum = 0;
        for (int i = 0; i < m_StageUI.Length; i++)
        {
            bool bOpen = false;
            bool bReward = true;
            // The rank starts at 1 and goes up by one for each competitor placed above the viewed
            // user.
            int iRanking = 1;
            foreach (KeyValuePair<string, Protocol.neighbor_score_info> x in MyInfoMgr.instance.FriendScoreList)
            {
                if (x.Value.m_ID == LobbyMgr.instance.m_strSelectUserID)
                {
                    // On the selected friend's own entry, the local player's score is compared
                    // with theirs. A higher local score counts the local player as one competitor
                    // ahead.
                    if (MyInfoMgr.instance.MyScoreList[1].m_ScoreList[i] > ScoreInfo.m_CharScoreList[0].m_ScoreList[i])
                    {
                        iRanking++;
                    }
                }
                else if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
                {
                    // When viewing oneself, every friend with a higher score pushes the rank down
                    // by one.
                    if (MyInfoMgr.instance.MyScoreList[1].m_ScoreList[i] < x.Value.m_CharScoreList[0].m_ScoreList[i])
                    {
                        iRanking++;
                    }
                }
                else
                {
                    // When viewing a friend, every other friend scoring above them adds one.
                    // Example: friend 300, local player 500, another friend 400 gives rank 3.
                    if (ScoreInfo.m_CharScoreList[0].m_ScoreList[i] < x.Value.m_CharScoreList[0].m_ScoreList[i])
                    {
                        iRanking++;
                    }
                }
            }


            if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
            {
                // Survival stage i opens once streak+1 reaches (i+1)*5. Stage 0 opens at a streak
                // of 4 and stage 1 at 9.
                if (MyInfoMgr.instance.MyScoreList[1].m_WinningStreak + 1 >= (i + 1) * 5)
                {
                    bOpen = true;
                }
                // A set bit for stage i+1 in WSRewardStage clears bReward. Friends' rows always
                // pass false.
                if ((MyInfoMgr.instance.WSRewardStage & RewardStage.GetRewardStage(i + 1)) != 0)
                {
                    bReward = false;
                }
                m_StageUI[i].SetUIInfo(0, i, MyInfoMgr.instance.MyScoreList[1].m_CharList[i], iRanking, MyInfoMgr.instance.MyScoreList[1].m_ScoreList[i], bOpen, bReward);
                iSum += MyInfoMgr.instance.MyScoreList[1].m_ScoreList[i];
            }
            else
            {
                if (ScoreInfo.m_CharScoreList[0].m_WinningStreak + 1 >= (i + 1) * 5)
                {
                    bOpen = true;
                }
                m_StageUI[i].SetUIInfo(0, i, ScoreInfo.m_CharScoreList[0].m_CharList[i], iRanking, ScoreInfo.m_CharScoreList[0].m_ScoreList[i], bOpen, false);
                iSum += ScoreInfo.m_CharScoreList[0].m_ScoreList[i];
            }
        }
        // The format groups thousands: 1234567 shows as 1,234,567, and 0 shows as 0.
        m_ModeScoreText.text = string.Format("{0:#,###,###0}", iSum);
    }

    /// <summary>
    /// Time-attack tab. It follows the same steps as SetAiModeScore but reads MyScoreList[2] and
    /// m_CharScoreList[1].
    /// </summary>
    void SetAtkModeScore()
    {
        int iSum = 0;
        m_ModeTextImage.spriteName = "game_string_timeattack";
        m_ModeTextImage.MakePixelPerfect();
        for (int i = 0; i < m_StageUI.Length; i++)
        {
            bool bOpen = false;
            bool bReward = true;
            int iRanking = 1;
            foreach (KeyValuePair<string, Protocol.neighbor_score_info> x in MyInfoMgr.instance.FriendScoreList)
            {
                if (x.Value.m_ID == LobbyMgr.instance.m_strSelectUserID)
                {
                    if (MyInfoMgr.instance.MyScoreList[2].m_ScoreList[i] > ScoreInfo.m_CharScoreList[1].m_ScoreList[i])
                    {
                        iRanking++;
                    }
                }
                else if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
                {
                    if (MyInfoMgr.instance.MyScoreList[2].m_ScoreList[i] < x.Value.m_CharScoreList[1].m_ScoreList[i])
                    {
                        iRanking++;
                    }
                }
                else
                {
                    if (ScoreInfo.m_CharScoreList[1].m_ScoreList[i] < x.Value.m_CharScoreList[1].m_ScoreList[i])
                    {
                        iRanking++;
                    }
                }
            }

            if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
            {
                // There is no +1 here, unlike survival: stage 0 opens at a streak of 5 and stage 1
                // at 10.
                if (MyInfoMgr.instance.MyScoreList[2].m_WinningStreak >= (i + 1) * 5)
                {
                    bOpen = true;
                }
                // TARewardStage plays the part that WSRewardStage plays for survival.
                if ((MyInfoMgr.instance.TARewardStage & RewardStage.GetRewardStage(i + 1)) != 0)
                {
                    bReward = false;
                }

                m_StageUI[i].SetUIInfo(1, i, MyInfoMgr.instance.MyScoreList[2].m_CharList[i], iRanking,
                    MyInfoMgr.instance.MyScoreList[2].m_ScoreList[i], bOpen, bReward);
                iSum += MyInfoMgr.instance.MyScoreList[2].m_ScoreList[i];
            }
            else
            {
                if (ScoreInfo.m_CharScoreList[1].m_WinningStreak >= (i + 1) * 5)
                {
                    bOpen = true;
                }
                m_StageUI[i].SetUIInfo(1, i, ScoreInfo.m_CharScoreList[1].m_CharList[i], iRanking,
                    ScoreInfo.m_CharScoreList[1].m_ScoreList[i], bOpen, false);
                iSum += ScoreInfo.m_CharScoreList[1].m_ScoreList[i];
            }
            m_ModeScoreText.text = string.Format("{0:#,###,###0}", iSum);
        }

    }

    void OnEnable()
    {
        // FriendScoreList is indexed directly, so a selected ID missing from it throws
        // KeyNotFoundException before anything is shown.
        if (LobbyMgr.instance.m_strSelectUserID != MyInfoMgr.instance.ID)
            ScoreInfo = MyInfoMgr.instance.FriendScoreList[LobbyMgr.instance.m_strSelectUserID];

        if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
        {
            m_NickNameText.text = MyInfoMgr.instance.Nickname;
        }
        else
        {
            // App_FriendList is also indexed directly, and a friend missing from it throws here.
            m_NickNameText.text = MyInfoMgr.instance.App_FriendList[LobbyMgr.instance.m_strSelectUserID].m_Nickname;
        }

        int iRanking = 1;
        // Walks ScoreList in order, counting positions. A Ranking of 0 falls back to that
        // position; for example, the third entry shows 3 followed by string 26. If the ID is
        // absent, both labels keep their old text.
        foreach (Ranking_score x in MyInfoMgr.instance.ScoreList)
        {
            if (x.strID == LobbyMgr.instance.m_strSelectUserID)
            {
                if (x.Ranking == 0)
                {
                    m_TotalRankingText.text = iRanking.ToString() + TableManager.instance.GetString(26);
                }
                else
                {
                    m_TotalRankingText.text = x.Ranking.ToString() + TableManager.instance.GetString(26);
                }
                m_TotalScoreText.text = string.Format("{0:#,###,###0}", x.TotalScore);
                break;
            }
            else
                iRanking++;
        }

        // When tab 1 is already checked, the survival rows are rebuilt here directly. Setting
        // isChecked afterwards leaves tab 1 as the active tab in either case.
        if (m_TabBtn1.isChecked)
        {
            SetAiModeScore();
        }
        m_TabBtn1.isChecked = true;


        // Ladder score, best-ladder text and photo come from MyInfoMgr for the local player. For a
        // friend they come from ScoreInfo and App_FriendList.
        if (LobbyMgr.instance.m_strSelectUserID == MyInfoMgr.instance.ID)
        {
            m_LadderScoreText.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.m_LadderInfo.m_iScore);
            m_MaxLadderText.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.m_LadderInfo.m_iMaxLadderRank);
            TableManager.instance.LoadPhotoFile(LobbyMgr.instance.m_strSelectUserID, MyInfoMgr.instance.Image_url, m_Photo);
        }
        else
        {
            m_LadderScoreText.text = string.Format("{0:#,###,###0}", ScoreInfo.m_Score);
            m_MaxLadderText.text = TableManager.instance.GetLadderText(ScoreInfo.m_MaxLadderRank);
            TableManager.instance.LoadPhotoFile(LobbyMgr.instance.m_strSelectUserID, MyInfoMgr.instance.App_FriendList[LobbyMgr.instance.m_strSelectUserID].m_Image_url, m_Photo);
        }
    }
}
