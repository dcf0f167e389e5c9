/*
 * Fills a fight-result panel. SetReward hides every digit sprite and dot, then draws HP, time,
 * point, guild point, guild exp and total values, which come from FightSceneMgr or are passed in.
 * It also shows bonus-multiplier badges and decides whether the guild invite button appears.
 * SetCount turns one integer into digit sprites. After drawing, SetReward calls MyInfoMgr's
 * GameCounting and RequestHackMissileLog, and GulidInviteBtn sends a guild invite to the
 * opponent's nickname.
 */
using UnityEngine;

public class WorldReward : MonoBehaviour
{
    public GameObject m_BgImage;
    public GameObject m_HpDot;
    public GameObject m_TimeDot;
    public GameObject m_PointDot;
    public GameObject m_TotalDot;
    public GameObject m_GuildPointDot;
    public GameObject m_GuildExpDot;
    public GameObject m_BonusImage;
    public GameObject m_GuildBonusImage;
    public GameObject m_GuildInviteBtn;
    /// <summary>
    /// Each row holds five digit sprites. SetReward and SetCount index 0 to 4, so each array needs
    /// at least five entries.
    /// </summary>
    public UISprite[] m_HpCount = new UISprite[5];
    public UISprite[] m_TimeCount = new UISprite[5];
    public UISprite[] m_PointCount = new UISprite[5];
    public UISprite[] m_TotalCount = new UISprite[5];
    public UISprite[] m_GuildPoint = new UISprite[5];
    public UISprite[] m_GuildExp = new UISprite[5];
    

    public void SetReward(int iPoint, int iScore)
    {
        // 초기화
        for(byte i = 0; i < 5; ++i)
        {
            m_HpCount[i].gameObject.SetActive(false);
            m_TimeCount[i].gameObject.SetActive(false);
            m_PointCount[i].gameObject.SetActive(false);
            m_TotalCount[i].gameObject.SetActive(false);
            m_GuildPoint[i].gameObject.SetActive(false);
            m_GuildExp[i].gameObject.SetActive(false);
        }

        // Dots are cleared here because SetCount only ever switches them on, never off.
        m_HpDot.SetActive(false);
        m_TimeDot.SetActive(false);
        m_PointDot.SetActive(false);
        m_TotalDot.SetActive(false);
        m_GuildPointDot.SetActive(false);
        m_GuildExpDot.SetActive(false);

        // HP and time rows pass 1 to use the type1 digit sprites; the other rows default to type2.
        SetCount(m_HpCount, m_HpDot, FightSceneMgr.instance.m_iAddScore, 1);
        SetCount(m_TimeCount, m_TimeDot, FightSceneMgr.instance.m_iTimeAddScore, 1);
        SetCount(m_PointCount, m_PointDot, iPoint);
        SetCount(m_GuildPoint, m_GuildPointDot, FightSceneMgr.instance.m_iGuildPoint);
        SetCount(m_GuildExp, m_GuildExpDot, FightSceneMgr.instance.m_iGuildExp);
        
        // A total of zero or below is displayed as 0.
        if(iScore > 0)
        {
            SetCount(m_TotalCount, m_TotalDot, iScore);
        }
        else
        {
            SetCount(m_TotalCount, m_TotalDot, 0);
        }

        // A badge changes only when its multiplier exceeds 1; for example, m_iRate 2 selects
        // sprite "result_bonus_x2" and plays its scale tween.
        if(FightSceneMgr.instance.m_iRate > 1)
        {
            m_BonusImage.GetComponent<UISprite>().spriteName = "result_bonus_x" + FightSceneMgr.instance.m_iRate.ToString();
            m_BonusImage.GetComponent<TweenScale>().Play(true);
        }

        if (FightSceneMgr.instance.m_iGuildRate > 1)
        {
            m_GuildBonusImage.GetComponent<UISprite>().spriteName = "result_bonus_x" + FightSceneMgr.instance.m_iGuildRate.ToString();
            m_GuildBonusImage.GetComponent<TweenScale>().Play(true);
        }

        // The button is shown only for a guild member with a positive guild key and
        // m_iMatchGuildLevel 0 whose rank exists in the guild rate table. That row's m_bInvite
        // then decides.
        if(MyInfoMgr.instance.GuildDBKey > 0 && MyInfoMgr.instance.IsGuildUser() && MyInfoMgr.instance.m_iMatchGuildLevel == 0)
        {
            if(TableManager.instance.m_GuildRateTable.m_GuildRateTable.ContainsKey(MyInfoMgr.instance.GuildMemberRank))
            {
                GuildRateTable Data = TableManager.instance.m_GuildRateTable.m_GuildRateTable[MyInfoMgr.instance.GuildMemberRank];
                m_GuildInviteBtn.SetActive(Data.m_bInvite);
            }
            else
            {
                m_GuildInviteBtn.SetActive(false);
            }
        }
        else
        {
            m_GuildInviteBtn.SetActive(false);
        }

        MyInfoMgr.instance.GameCounting();

        //---해킹체크 로그---
        MyInfoMgr.instance.RequestHackMissileLog();
    }

    /// <summary>
    /// Writes digits in reverse, so sprite 0 gets the last digit. For 123, i=2 puts '3' in sprite
    /// 0, i=1 puts '2' in sprite 1, and i=0 puts '1' in sprite 2. Negative values show their
    /// absolute digits with the dot turned on. Non-negative values turn the dot on above three
    /// digits.
    /// </summary>
    private void SetCount(UISprite[] CountSprite, GameObject DotObj, int iCount, short shFontType = 0)
    {
        string strNum;

        if (iCount < 0)
        {
            DotObj.SetActive(true);
            strNum = Mathf.Abs(iCount).ToString();
        }
        else
        {
            strNum = iCount.ToString();
            if (strNum.Length > 3)
            {
                DotObj.SetActive(true);
            }
        }

        for (int i = 4; i > -1; --i)
        {
            if (strNum.Length > i)
            {
                CountSprite[strNum.Length - i - 1].gameObject.SetActive(true);

                if (shFontType == 0)
                {
                    CountSprite[strNum.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strNum[i];
                }
                else
                {
                    CountSprite[strNum.Length - i - 1].spriteName = "ff_fight_text_score_num_type1_" + strNum[i];
                }

                CountSprite[strNum.Length - i - 1].MakePixelPerfect();
            }
        }
    }

    public void GulidInviteBtn()
    {
        // Returning when the button is hidden, and hiding it before sending, stops this panel from
        // sending a second invite request.
        if (!m_GuildInviteBtn.activeInHierarchy)
        {
            return;
        }

        m_GuildInviteBtn.SetActive(false);

        SendPacket.instance.RequestInviteGuild(MyInfoMgr.instance.EnemyNickname);
    }
}
