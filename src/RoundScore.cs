/*
 * Fills a round-result panel made of digit sprites and, in AI or time-attack mode, animates the
 * round score and running total before moving to the next round or the reward report. Init hides
 * every slot, and StartRoundScore launches the RounScore coroutine. RounScore writes five
 * breakdown values through SetScore and shows the stored total through SetTotalScore. It then
 * counts both totals up in 50 steps and adds the round score to MyInfoMgr.TotalScore. Finally it
 * either reports the reward and hides the panel, or restores HP or time and requests the next
 * round.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoundScore : MonoBehaviour {
    /// <summary>
    /// Slots for the five breakdown values drawn by SetScore: up to five digits, with a separator
    /// in slot 3 and the lowest digit in slot 0.
    /// </summary>
    public UISprite[] m_ScoreCout1 = new UISprite[6];
    public UISprite[] m_ScoreCout2 = new UISprite[6];
    public UISprite[] m_ScoreCout3 = new UISprite[6];
    public UISprite[] m_ScoreCout4 = new UISprite[6];
    public UISprite[] m_ScoreCout5 = new UISprite[6];
    /// <summary>
    /// Nine slots for SetTotalScore, with separators in slots 3 and 6. m_ScoreCout6 shows the
    /// counting round score and m_ScoreCout7 the running total.
    /// </summary>
    public UISprite[] m_ScoreCout6 = new UISprite[9];
    public UISprite[] m_ScoreCout7 = new UISprite[9];

	/// <summary>
	/// Hides all 48 slots. SetScore only ever activates slots, so the slots a short value leaves
	/// unused rely on this call to stay hidden.
	/// </summary>
	public void Init() {
		for( byte i = 0; i < 6; ++i ) {
			m_ScoreCout1[i].gameObject.SetActive(false);
			m_ScoreCout2[i].gameObject.SetActive(false);
			m_ScoreCout3[i].gameObject.SetActive(false);
			m_ScoreCout4[i].gameObject.SetActive(false);
			m_ScoreCout5[i].gameObject.SetActive(false);
		}

		for( byte i = 0; i < 9; ++i ) {
			m_ScoreCout6[i].gameObject.SetActive(false);
			m_ScoreCout7[i].gameObject.SetActive(false);
		}
	}

	public void StartRoundScore() {
		// The coroutine is started by name, so this string must match the method RounScore
		// exactly, and a mismatch only shows up at run time.
		StartCoroutine( "RounScore" );
	}

    /// <summary>
    /// Draws a score clamped to 0 or more. A value of 42 puts 2 in slot 0 and 4 in slot 1. For
    /// 12345, slots 0-2 get 5, 4, 3, slot 3 gets the separator, slot 4 gets 2 and slot 5 gets 1.
    /// </summary>
    private void SetScore(UISprite[] Count, int iScore)
    {
        if (iScore < 0)
        {
            iScore = 0;
        }

        string strScore = iScore.ToString();
        if (strScore.Length > 3)
        {
            Count[3].gameObject.SetActive(true);
            // The separator's height is 10 below slot 2's height. It is recomputed on every call
            // rather than shifted, so it doesn't drift.
            Count[3].transform.localPosition = new Vector3(Count[3].transform.localPosition.x, Count[2].transform.localPosition.y - 10, Count[3].transform.localPosition.z);
            Count[3].spriteName = "ff_fight_text_score_num_type1_dot";
			Count[3].MakePixelPerfect();
            // Reads characters 4 down to 0 and skips those past the end. Digits fourth from the
            // right or higher (length - i > 3) go one slot further up, past the separator: for
            // 1234, index 0 lands in slot 4.
            for (int i = 4; i > -1; i--)
            {
                if (strScore.Length <= i)
                    continue;
                if (strScore.Length - i > 3)
                {
                    Count[strScore.Length - i].gameObject.SetActive(true);
                    Count[strScore.Length - i].spriteName = "ff_fight_text_score_num_type1_" + strScore[i];
					Count[strScore.Length - i].MakePixelPerfect();
                }
                else
                {
                    Count[strScore.Length - i - 1].gameObject.SetActive(true);
                    Count[strScore.Length - i - 1].spriteName = "ff_fight_text_score_num_type1_" + strScore[i];
					Count[strScore.Length - i - 1].MakePixelPerfect();
                }
            }
        }
        else
        {
            for (int i = 0; i < strScore.Length; i++)
            {
                Count[strScore.Length - 1 - i].gameObject.SetActive(true);
                Count[strScore.Length - 1 - i].spriteName = "ff_fight_text_score_num_type1_" + strScore[i];
				Count[strScore.Length - 1 - i].MakePixelPerfect();
            }
        }

    }

	/// <summary>
	/// Fully redraws a total, because it runs once per count-up step. Slots above the new length
	/// are hidden before the digits are set. Slot 0 holds the lowest digit.
	/// </summary>
	private void SetTotalScore(UISprite[] Count, string strScore)
	{
		// Seven or more digits need both separators. With 1234567, slot 6 and slot 3 hold
		// separators and the digits fill 0-2, 4-5 and 7-8.
		if (strScore.Length > 6)
		{
			Count[6].gameObject.SetActive(true);
			Count[6].transform.localPosition = new Vector3( Count[6].transform.localPosition.x, Count[5].transform.localPosition.y - 10, Count[6].transform.localPosition.z);
			Count[6].spriteName = "ff_fight_text_score_num_type2_dot";
			Count[6].MakePixelPerfect();

			Count[3].gameObject.SetActive(true);
			Count[3].transform.localPosition = new Vector3(Count[3].transform.localPosition.x, Count[2].transform.localPosition.y - 10, Count[3].transform.localPosition.z);
			Count[3].spriteName = "ff_fight_text_score_num_type2_dot";
			Count[3].MakePixelPerfect();

			// Only the seven lowest digits fit beside the two separators.
			for (int i = 8; i > -1 && strScore.Length - i < 8; i--)
			{
				// A slot hidden here can be set again by a lower i. For 1234567, slots 8 and 7 are
				// hidden at i = 8 and 7, then get 1 and 2 at i = 0 and 1.
				if (strScore.Length <= i)
				{
					Count[i].gameObject.SetActive(false);
				}
				else if (strScore.Length - i > 5)
				{
					// Sixth digit from the right and higher skip both separators; fourth and fifth
					// skip only slot 3.
					Count[strScore.Length - i + 1].gameObject.SetActive(true);
					Count[strScore.Length - i + 1].gameObject.SetActive(true);
					Count[strScore.Length - i + 1].spriteName = "ff_fight_text_score_num_type2_" + strScore[i];
					Count[strScore.Length - i + 1].MakePixelPerfect();
				}
				else if (strScore.Length - i > 3)
				{
					Count[strScore.Length - i].gameObject.SetActive(true);
					Count[strScore.Length - i].gameObject.SetActive(true);
					Count[strScore.Length - i].spriteName = "ff_fight_text_score_num_type2_" + strScore[i];
					Count[strScore.Length - i].MakePixelPerfect();
				}
				else
				{
					Count[strScore.Length - i - 1].gameObject.SetActive(true);
					Count[strScore.Length - i - 1].gameObject.SetActive(true);
					Count[strScore.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strScore[i];
					Count[strScore.Length - i - 1].MakePixelPerfect();
				}
			}
		}
		else if (strScore.Length > 3)
		{
			// For 1234, slots 8-4 are hidden first, i = 3..1 fill slots 0-2 with 4, 3, 2, and i =
			// 0 puts 1 back into slot 4.
			Count[3].gameObject.SetActive(true);
			Count[3].transform.localPosition = new Vector3(Count[3].transform.localPosition.x, Count[2].transform.localPosition.y - 10, Count[3].transform.localPosition.z);
			Count[3].spriteName = "ff_fight_text_score_num_type2_dot";
			Count[3].MakePixelPerfect();

			for (int i = 8; i > -1; i--)
			{
				if (strScore.Length <= i)
				{
					Count[i].gameObject.SetActive(false);
				}
				else if (strScore.Length - i > 3)
				{
					Count[strScore.Length - i].gameObject.SetActive(true);
					Count[strScore.Length - i].gameObject.SetActive(true);
					Count[strScore.Length - i].spriteName = "ff_fight_text_score_num_type2_" + strScore[i];
					Count[strScore.Length - i].MakePixelPerfect();
				}
				else
				{
					Count[strScore.Length - i - 1].gameObject.SetActive(true);
					Count[strScore.Length - i - 1].gameObject.SetActive(true);
					Count[strScore.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strScore[i];
					Count[strScore.Length - i - 1].MakePixelPerfect();
				}
			}
		}
		else
		{
			// For 42, slot 2 is hidden, slot 0 gets 2 and slot 1 gets 4.
			for (int i = 2; i > -1; i--)
			{
				if (strScore.Length <= i)
				{
					Count[i].gameObject.SetActive(false);
				}
				else
				{
					Count[strScore.Length - i - 1].gameObject.SetActive(true);
					Count[strScore.Length - i - 1].gameObject.SetActive(true);
					Count[strScore.Length - i - 1].spriteName = "ff_fight_text_score_num_type2_" + strScore[i];
					Count[strScore.Length - i - 1].MakePixelPerfect();
				}
			}
		}
	}

	/// <summary>
	/// TotalScore is drawn as it stands and raised only after the count-up, so m_ScoreCout7 counts
	/// from the old total to the new one. In any other mode, the coroutine ends after the first
	/// wait.
	/// </summary>
	private IEnumerator RounScore() {
		SetScore(m_ScoreCout1, (int)FightSceneMgr.instance.m_MyInfoScore.FinishScore);
		SetScore(m_ScoreCout2, FightSceneMgr.instance.GetTimeScore());
		SetScore(m_ScoreCout3, FightSceneMgr.instance.GetHpScore());
		SetScore(m_ScoreCout4, (int)FightSceneMgr.instance.m_MyInfoScore.ComboScore);
		SetScore(m_ScoreCout5, (int)FightSceneMgr.instance.m_MyInfoScore.PerPectScore);
		SetTotalScore(m_ScoreCout7, MyInfoMgr.instance.TotalScore.ToString());
		MyInfoMgr.instance.InitHack ();

		yield return new WaitForSeconds( 0.1f );
        if (MyInfoMgr.instance.IsAiMode())
        {
            // The step is 2% of the round score, truncated. A round score of 1234 gives a step of
            // 24, so the loop shows 0 up to 1176 and the next line snaps to 1234. Each 0.01 s wait
            // lasts at least a frame.
            int iTotalCount = (int)(FightSceneMgr.instance.GetRoundScore() * 0.02f);
            int iCount = 0;
            for (int j = 0; j < 50; ++j)
            {
                SetTotalScore(m_ScoreCout6, iCount.ToString());
                yield return new WaitForSeconds(0.01f);                
				iCount += iTotalCount;
            }
            SetTotalScore(m_ScoreCout6, FightSceneMgr.instance.GetRoundScore().ToString());

            iCount = MyInfoMgr.instance.TotalScore;
            for (int j = 0; j < 50; ++j)
            {
                SetTotalScore(m_ScoreCout7, iCount.ToString());
                yield return new WaitForSeconds(0.01f);
				iCount += iTotalCount;
            }
            MyInfoMgr.instance.TotalScore += FightSceneMgr.instance.GetRoundScore();
            SetTotalScore(m_ScoreCout7, MyInfoMgr.instance.TotalScore.ToString());

            // The stage ends with a reward report in two cases: StageCount is a multiple of 5 with
            // at least one perfect, or StageCount + 1 is a multiple of 5 with none. StageCount 10
            // with 2 perfects also calls BounsRound; StageCount 9 with 0 perfects does not.
            if ((MyInfoMgr.instance.StageCount % 5 == 0 && FightSceneMgr.instance.m_iPerPectCount > 0) || (FightSceneMgr.instance.m_iPerPectCount == 0 && (MyInfoMgr.instance.StageCount + 1) % 5 == 0))
            {
				if (MyInfoMgr.instance.StageCount % 5 == 0 && FightSceneMgr.instance.m_iPerPectCount > 0) {
					QuestMgr.instance.BounsRound();
				}
                SendPacket.instance.ReportAIMatchReward(FightSceneMgr.instance.GetRoundScore());
                gameObject.SetActive(false);
            }
            else
            {
				// The heal is 15% of max HP plus any positive option01 value. With max HP 1000 and
				// option 0.05, SetBuffHp receives 200.
				float fAddHpInChallengeMode = TableManager.instance.GetOptionFromItem(FightSceneMgr.instance.ScrPlayer.m_CharInfo, "option01", false);
				float fAddHpRate = 0.15f;
				if (fAddHpInChallengeMode > 0) {
					fAddHpRate += fAddHpInChallengeMode;
				}
                StartCoroutine(FightSceneMgr.instance.SetBuffHp((FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetMaxHP() * fAddHpRate)));
                yield return new WaitForSeconds(1.0f);
                // HP and SP are read after the one-second wait, once SetBuffHp has been running
                // for that time.
                MyInfoMgr.instance.MyCurrHp = FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurHP();
                MyInfoMgr.instance.MyCurrSp = FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurSP();
                SendPacket.instance.RequestAIMatchRound(MyInfoMgr.instance.StageCount, FightSceneMgr.instance.GetRoundScore(),
                FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurHP(), FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurSP(), MyInfoMgr.instance.TotalTime);
            }
        }
        else if (MyInfoMgr.instance.IsTimeAtkMode())
        {
            yield return new WaitForSeconds(0.1f);
            int iTotalCount = (int)(FightSceneMgr.instance.GetTimeRoundScore() * 0.02f);
            int iCount = 0;
            for (int j = 0; j < 50; ++j)
            {
                SetTotalScore(m_ScoreCout6, iCount.ToString());
                yield return new WaitForSeconds(0.01f);
				iCount += iTotalCount;
            }
            SetTotalScore(m_ScoreCout6, FightSceneMgr.instance.GetTimeRoundScore().ToString());

            iCount = MyInfoMgr.instance.TotalScore;
            for (int j = 0; j < 50; ++j)
            {
                SetTotalScore(m_ScoreCout7, iCount.ToString());
                yield return new WaitForSeconds(0.01f);
				iCount += iTotalCount;
            }
            MyInfoMgr.instance.TotalScore += FightSceneMgr.instance.GetTimeRoundScore();
            SetTotalScore(m_ScoreCout7, MyInfoMgr.instance.TotalScore.ToString());

            // Every fifth stage ends the run, and GetTimeBonus is added only when BattleWin is
            // set.
            if (MyInfoMgr.instance.StageCount % 5 == 0)
            {
                int iScore = FightSceneMgr.instance.GetTimeRoundScore();
                if (MyInfoMgr.instance.BattleWin)
                {
                    iScore += FightSceneMgr.instance.GetTimeBonus();
                }
                SendPacket.instance.ReportAIMatchReward(iScore);
                gameObject.SetActive(false);
            }
            else
            {
                // The score is read before SetTime starts. HP, SP and TimeCount are read after the
                // 1.5 s wait.
                int iScore = FightSceneMgr.instance.GetTimeRoundScore();
                StartCoroutine(FightSceneMgr.instance.SetTime());
                yield return new WaitForSeconds(1.5f);
                SendPacket.instance.RequestAIMatchRound(MyInfoMgr.instance.StageCount, iScore,
                    FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurHP(), FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurSP(), (int)FightSceneMgr.instance.m_MyInfoScore.TimeCount);
            }
        }
    }
}
