/*
 * Fills a battle result panel from scores held in MyInfoMgr and FightSceneMgr, drawing each number
 * as a row of digit sprites. SetReward first hides every digit slot and separator, draws the point
 * total, and then branches on mode. In time-attack and AI modes it adds the mode bonuses into
 * MyInfoMgr.TotalScore, draws that total, and picks the buttons and quest calls from stage level
 * and stage count. Other modes show HP and time bonuses and a badge total. When badges were
 * earned, PointCount later redraws that total with the full badge count after the bonus-multiplier
 * animation.
 */
using UnityEngine;
using System.Collections;

public class Reward : MonoBehaviour
{    
    public GameObject m_BgImage;
    public GameObject m_HpText;
    public GameObject m_TimeText;
    public GameObject m_PointText;

    public UISprite m_BadgeCount;
    public Transform m_ItemPos;

    public GameObject m_BadgeImage;
    public GameObject m_BonusImage;

    public GameObject m_BtnNextStage;
    public GameObject m_BtnReStart;

    /// <summary>
    /// Badge count from the last SetReward call, read later by PointCount.
    /// </summary>
    private int m_iBadge = 0;
    
    public UISprite m_CountTextImage;

    /// <summary>
    /// Each number has seven digit slots, and slot 0 holds the rightmost digit. The two dot objects
    /// are separators: dot 0 is shown past three digits and dot 1 past six.
    /// </summary>
    public UISprite[] m_HpCount = new UISprite[7];
    public GameObject[] m_HpDot = new GameObject[2];

    public UISprite[] m_TimeCount = new UISprite[7];
    public GameObject[] m_TimeDot = new GameObject[2];

    public UISprite[] m_PointCount = new UISprite[7];
    public GameObject[] m_PointDot = new GameObject[2];
    
    public UISprite[] m_TotalCount = new UISprite[7];
    public GameObject[] m_TotalDot = new GameObject[2];

	/// <summary>
	/// In time-attack and AI modes this adds bonuses into MyInfoMgr.TotalScore, so each call for
	/// the same battle adds them again.
	/// </summary>
	public void SetReward(int iPoint, int iBadge)
    {
        m_iBadge = iBadge;

        m_BadgeCount.spriteName = "ff_fight_text_score_num_type2_" + iBadge.ToString();
        
        // Every slot is reset first so digits left over from a longer earlier number do not stay
        // visible.
        for (byte i = 0; i < 7; ++i)
        {
            m_HpCount[i].gameObject.SetActive(false);
            m_TimeCount[i].gameObject.SetActive(false);
            m_PointCount[i].gameObject.SetActive(false);
            m_TotalCount[i].gameObject.SetActive(false);
        }

        for (byte i = 0; i < 2; ++i)
        {
            m_HpDot[i].gameObject.SetActive(false);
            m_TimeDot[i].gameObject.SetActive(false);
            m_PointDot[i].gameObject.SetActive(false);
            m_TotalDot[i].gameObject.SetActive(false);
        }

        // Separators follow the digit count: 1234 (four digits) shows dot 0, and 1234567 shows
        // both dots.
        string strCount = iPoint.ToString();
        if (6 < strCount.Length)
        {
            m_PointDot[1].SetActive(true);
        }
        if (3 < strCount.Length)
        {
            m_PointDot[0].SetActive(true);
        }

        // Digit i, counted from the left, goes into slot Length-1-i, so slot 0 gets the ones
        // digit. For 1234, '4' goes to slot 0 and '1' to slot 3. Indices at or past the length are
        // skipped, and the loop starts at 6 to match the seven slots.
        for (int i = 6; i > -1; --i)
        {
            if (strCount.Length <= i)
            {
                continue;
            }
            m_PointCount[strCount.Length - i - 1].gameObject.SetActive(true);
            m_PointCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strCount[i];
            m_PointCount[strCount.Length - i - 1].MakePixelPerfect();
        }

        // Time-attack mode hides the HP row and reuses the time row as the time-bonus row.
        if (MyInfoMgr.instance.IsTimeAtkMode() == true)
        {
            m_HpText.SetActive(false);
            m_TimeText.GetComponent<UISprite>().spriteName = "ff_main_challenge_mode_text_timebonus";
            m_TimeText.GetComponent<UISprite>().MakePixelPerfect();

            // Only a win earns the time bonus and the next-stage button. A loss shows a single 0
            // and offers restart instead.
            if (MyInfoMgr.instance.BattleWin == true)
            {
                strCount = FightSceneMgr.instance.GetTimeBonus().ToString();
                if (6 < strCount.Length)
                {
                    m_TimeDot[1].SetActive(true);
                }
                if (3 < strCount.Length)
                {
                    m_TimeDot[0].SetActive(true);
                }

                for (int i = 6; i > -1; --i)
                {
                    if (strCount.Length <= i)
                    {
                        continue;
                    }
                    m_TimeCount[strCount.Length - i - 1].gameObject.SetActive(true);
                    m_TimeCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type1_" + strCount[i];
                    m_TimeCount[strCount.Length - i - 1].MakePixelPerfect();
                }
                
                m_BtnNextStage.gameObject.SetActive(true);
                m_BtnReStart.gameObject.SetActive(false);
            }
            else
            {
                m_TimeCount[0].gameObject.SetActive(true);
                m_TimeCount[0].spriteName = "ff_fight_text_score_num_type1_0";
                m_TimeCount[0].MakePixelPerfect();
                m_BtnNextStage.gameObject.SetActive(false);
                m_BtnReStart.gameObject.SetActive(true);
            }

            // The amount added depends on the outcome: the time bonus on a win, the combo score on
            // a loss.
            if (MyInfoMgr.instance.BattleWin == true)
            {
                MyInfoMgr.instance.TotalScore += FightSceneMgr.instance.GetTimeBonus();
            }
            else
            {
                MyInfoMgr.instance.TotalScore += (int)FightSceneMgr.instance.m_MyInfoScore.ComboScore;
            }

            // Equipment entries with record key 1000 are looked up in the spirit table. Each match
            // overwrites rClothsAdd, so the last matching entry decides the bonus. The percentage
            // is taken from TotalScore before the character bonus below: 1000 with m_fTimeScore 10
            // gives 100.
            float rClothsAdd = 0.0f;
            for (int iEquipCnt = 0; iEquipCnt < MyInfoMgr.instance.MymatchInfo.m_EquipList.Count; ++iEquipCnt)
            {
                if (MyInfoMgr.instance.MymatchInfo.m_EquipList[iEquipCnt].m_EquipRecKey == 1000)
                {
                    if (TableManager.instance.m_SpiritTable.m_SpiritTable.ContainsKey((int)MyInfoMgr.instance.MymatchInfo.m_EquipList[iEquipCnt].m_RecKey) == true)
                    {
                        SpiritTable nTable = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)MyInfoMgr.instance.MymatchInfo.m_EquipList[iEquipCnt].m_RecKey];
                        rClothsAdd = MyInfoMgr.instance.TotalScore * ((float)nTable.m_fTimeScore * (0.01f));
                    }
                }
            }
            // Character 15 adds 15 percent. Continuing the example, 1000 becomes 1150, and adding
            // the equipment bonus of 100 gives 1250.
            if (MyInfoMgr.instance.CurrCharacter == 15)
            {
                MyInfoMgr.instance.TotalScore += (int)(MyInfoMgr.instance.TotalScore * 0.15f);
            }
            MyInfoMgr.instance.TotalScore += (int)rClothsAdd;

            strCount = MyInfoMgr.instance.TotalScore.ToString();            
            if (6 < strCount.Length)
            {
                m_TotalDot[1].SetActive(true);
            }
            if (3 < strCount.Length)
            {
                m_TotalDot[0].SetActive(true);
            }

            // Uses the same slot mapping but stops at the slot array length instead of skipping
            // indices. With seven slots, an eight-digit total draws only its seven rightmost
            // digits.
            for (int i = strCount.Length - 1; i > -1 && strCount.Length - i - 1 < m_TotalCount.Length; --i)
            {
                m_TotalCount[strCount.Length - i - 1].gameObject.SetActive(true);
                m_TotalCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strCount[i];
                m_TotalCount[strCount.Length - i - 1].MakePixelPerfect();
            }
            
            // From stage level 14 the shared next button stays hidden. A won stage whose count is
            // a multiple of 5 still reports a stage clear.
            if (MyInfoMgr.instance.StageLevel >= 14)
            {
                FightSceneMgr.instance.m_NextBtn.SetActive(false);
                if (MyInfoMgr.instance.StageCount % 5 == 0 && MyInfoMgr.instance.BattleWin == true)
                {
                    QuestMgr.instance.ModeStageClear();
                }
            }
            else
            {
                // Below level 14 the next button appears only for a won stage whose count is a
                // multiple of 5.
                if (MyInfoMgr.instance.StageCount % 5 == 0 && MyInfoMgr.instance.BattleWin == true)
                {
                    QuestMgr.instance.ModeStageClear();
                    FightSceneMgr.instance.m_NextBtn.SetActive(true);
                }
                else
                {
                    FightSceneMgr.instance.m_NextBtn.SetActive(false);
                }
            }

            // Reported for every time-attack result, win or loss.
            QuestMgr.instance.ModeStagePoint();        
        }
        else if(MyInfoMgr.instance.IsAiMode() == true)
        {
            // AI mode hides both bonus rows. Only a loss adds the combo score here, before the
            // equipment and character bonuses.
            m_TimeText.SetActive(false);
            m_HpText.SetActive(false);

            if (MyInfoMgr.instance.BattleWin == false)
            {
                MyInfoMgr.instance.TotalScore += (int)FightSceneMgr.instance.m_MyInfoScore.ComboScore;
            }

            // Same equipment and character bonus steps as time attack, but the percentage comes
            // from m_fChallengeScore.
            float rClothsAdd = 0.0f;
            for (int iEquipCnt = 0; iEquipCnt < MyInfoMgr.instance.MymatchInfo.m_EquipList.Count; ++iEquipCnt)
            {
                if (MyInfoMgr.instance.MymatchInfo.m_EquipList[iEquipCnt].m_EquipRecKey == 1000)
                {
                    if (TableManager.instance.m_SpiritTable.m_SpiritTable.ContainsKey((int)MyInfoMgr.instance.MymatchInfo.m_EquipList[iEquipCnt].m_RecKey) == true)
                    {
                        SpiritTable nTable = TableManager.instance.m_SpiritTable.m_SpiritTable[(int)MyInfoMgr.instance.MymatchInfo.m_EquipList[iEquipCnt].m_RecKey];
                        rClothsAdd = MyInfoMgr.instance.TotalScore * ((float)nTable.m_fChallengeScore * (0.01f));
                    }
                }
            }
            if (MyInfoMgr.instance.CurrCharacter == 15)
            {
                MyInfoMgr.instance.TotalScore += (int)(MyInfoMgr.instance.TotalScore * 0.15f);
            }
            MyInfoMgr.instance.TotalScore += (int)rClothsAdd;

            strCount = MyInfoMgr.instance.TotalScore.ToString();            
            if (6 < strCount.Length)
            {
                m_TotalDot[1].SetActive(true);
            }
            if (3 < strCount.Length)
            {
                m_TotalDot[0].SetActive(true);
            }

            for (int i = strCount.Length - 1; i > -1 && strCount.Length - i - 1 < m_TotalCount.Length; --i)
            {
                m_TotalCount[strCount.Length - i - 1].gameObject.SetActive(true);
                m_TotalCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strCount[i];
                m_TotalCount[strCount.Length - i - 1].MakePixelPerfect();
            }

            // A lost battle without the restart flag may offer food item 9. This needs at least
            // one held and a stage count that is not a multiple of 5. The item UI is parented
            // under m_ItemPos, and the anchor is scaled by 1.5. A win or a set restart flag
            // destroys the anchor instead.
            if (MyInfoMgr.instance.m_ReStartItem == false && MyInfoMgr.instance.BattleWin == false)
            {
                if (MyInfoMgr.instance.StageCount % 5 != 0 && MyInfoMgr.instance.FoodItemList.ContainsKey(9) && MyInfoMgr.instance.FoodItemList[9].m_iCount > 0)
                {
                    GameObject objItem = Instantiate(Resources.Load("UI/UseItem")) as GameObject;
                    objItem.transform.parent = m_ItemPos;
                    objItem.transform.localScale = Vector3.one;
                    objItem.transform.localRotation = Quaternion.identity;
                    objItem.transform.localPosition = Vector3.zero;
                    m_ItemPos.localScale = m_ItemPos.localScale * 1.5f;
                    objItem.GetComponent<ItemUseUI>().SetItemUI(MyInfoMgr.instance.FoodItemList[9]);
                }
            }
            else
            {
                DestroyObject(m_ItemPos.gameObject);
            }

            if (MyInfoMgr.instance.BattleWin == true)
            {
                m_BtnNextStage.gameObject.SetActive(true);
                m_BtnReStart.gameObject.SetActive(false);
            }
            else
            {
                m_BtnNextStage.gameObject.SetActive(false);
                m_BtnReStart.gameObject.SetActive(true);
            }

            // At level 14 and above, a win on a stage count with remainder 0 or 4 modulo 5 reports
            // a stage clear, while the next button stays hidden.
            if (MyInfoMgr.instance.StageLevel >= 14)
            {
                FightSceneMgr.instance.m_NextBtn.SetActive(false);
                if (MyInfoMgr.instance.StageCount % 5 == 0 || MyInfoMgr.instance.StageCount % 5 == 4)
                {
                    if (MyInfoMgr.instance.BattleWin == true)
                    {
                        QuestMgr.instance.ModeStageClear();
                    }
                }
            }
            else
            {
                // Below level 14, either a stage count that is a multiple of 5 or any win reports
                // a clear and shows the next button.
                if (MyInfoMgr.instance.StageCount % 5 == 0 || MyInfoMgr.instance.BattleWin == true)
                {
                    QuestMgr.instance.ModeStageClear();
                    FightSceneMgr.instance.m_NextBtn.SetActive(true);
                }
                else
                {
                    FightSceneMgr.instance.m_NextBtn.SetActive(false);
                }
            }

            QuestMgr.instance.ModeStagePoint();
        }
        else
        {
            // The remaining modes show the summed-score caption and hide the badge display. Friend
            // matches also hide all three bonus rows and leave the buttons as they are.
            m_CountTextImage.spriteName = "ff_main_challenge_mode_text_sumscore02";
            m_BadgeCount.gameObject.SetActive(false);
            m_BadgeImage.SetActive(false);
            if (MyInfoMgr.instance.IsFriendMatchMode() == true)
            {
                m_TimeText.SetActive(false);
                m_PointText.SetActive(false);
                m_HpText.SetActive(false);
            }
            else
            {
                // Other matches show the HP bonus (m_iAddScore) and the time bonus
                // (m_iTimeAddScore) in the type1 digit style.
                m_BtnNextStage.gameObject.SetActive(true);
                m_BtnReStart.gameObject.SetActive(false);

                strCount = FightSceneMgr.instance.m_iAddScore.ToString();
                if (6 < strCount.Length)
                {
                    m_HpDot[1].SetActive(true);
                }
                if (3 < strCount.Length)
                {
                    m_HpDot[0].SetActive(true);
                }
                for (int i = 6; i > -1; --i)
                {
                    if (strCount.Length <= i)
                    {
                        continue;
                    }
                    m_HpCount[strCount.Length - i - 1].gameObject.SetActive(true);
                    m_HpCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type1_" + strCount[i];
                    m_HpCount[strCount.Length - i - 1].MakePixelPerfect();
                }

                strCount = FightSceneMgr.instance.m_iTimeAddScore.ToString();                
                if (6 < strCount.Length)
                {
                    m_TimeDot[1].SetActive(true);
                }
                if (3 < strCount.Length)
                {
                    m_TimeDot[0].SetActive(true);
                }
                for (int i = 6; i > -1; --i)
                {
                    if (strCount.Length <= i)
                    {
                        continue;
                    }
                    m_TimeCount[strCount.Length - i - 1].gameObject.SetActive(true);
                    m_TimeCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type1_" + strCount[i];
                    m_TimeCount[strCount.Length - i - 1].MakePixelPerfect();
                }

                // When badges were earned, the total first shows the badge count divided by the
                // rate. For example, 30 badges at rate 3 shows 10, and PointCount redraws it as 30
                // after the multiplier animation.
                if (iBadge > 0)
                {
                    strCount = (iBadge / FightSceneMgr.instance.m_iRate).ToString();
                    if (6 < strCount.Length)
                    {
                        m_TotalDot[1].SetActive(true);
                    }
                    if (3 < strCount.Length)
                    {
                        m_TotalDot[0].SetActive(true);
                    }
                    for (int i = 6; i > -1; --i)
                    {
                        if (strCount.Length <= i)
                        {
                            continue;
                        }
                        m_TotalCount[strCount.Length - i - 1].gameObject.SetActive(true);
                        m_TotalCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strCount[i];
                        m_TotalCount[strCount.Length - i - 1].MakePixelPerfect();
                    }
                    StartCoroutine(PointCount());                    
                }
                else
                {
                    // With no badges, a single 0 is drawn through the same slot logic.
                    strCount = "0";
                    if (6 < strCount.Length)
                    {
                        m_TotalDot[1].SetActive(true);
                    }
                    if (3 < strCount.Length)
                    {
                        m_TotalDot[0].SetActive(true);
                    }
                    for (int i = 6; i > -1; --i)
                    {
                        if (strCount.Length <= i)
                        {
                            continue;
                        }
                        m_TotalCount[strCount.Length - i - 1].gameObject.SetActive(true);
                        m_TotalCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strCount[i];
                        m_TotalCount[strCount.Length - i - 1].MakePixelPerfect();
                    }
                }                
            }
        }

        // These two calls run after every mode branch, including friend matches.
        MyInfoMgr.instance.GameCounting();
        MyInfoMgr.instance.InitHack();        
	}

    /// <summary>
    /// Shows the multiplier sprite only for rates above 1 and plays its scale tween one frame
    /// later. After 0.3 seconds it redraws the total with the full badge count. The slots are not
    /// cleared first. With a rate of at least 1, the full count has at least as many digits as the
    /// divided value, so every slot shown earlier is overwritten.
    /// </summary>
    IEnumerator PointCount()
    {
        if (FightSceneMgr.instance.m_iRate > 1)
        {
            m_BonusImage.GetComponent<UISprite>().spriteName = "result_bonus_x" + FightSceneMgr.instance.m_iRate.ToString();
        }

        yield return null;

        if (FightSceneMgr.instance.m_iRate > 1)
        {
            m_BonusImage.GetComponent<TweenScale>().Play(true);            
        }
        
        yield return new WaitForSeconds(0.3f);

        string strCount = m_iBadge.ToString();

        if (6 < strCount.Length)
        {
            m_TotalDot[1].SetActive(true);
        }
        if (3 < strCount.Length)
        {
            m_TotalDot[0].SetActive(true);
        }
        for (int i = 6; i > -1; --i)
        {
            if (strCount.Length <= i)
            {
                continue;
            }
            m_TotalCount[strCount.Length - i - 1].gameObject.SetActive(true);
            m_TotalCount[strCount.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strCount[i];
            m_TotalCount[strCount.Length - i - 1].MakePixelPerfect();
        }
    }
}
