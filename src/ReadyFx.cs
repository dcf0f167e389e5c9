/*
 * Plays the pre-round intro: Start chooses round-number, final-round, bonus or plain "ready"
 * visuals and a voice clip from the play mode and stage counters, then PlayFx runs a timed
 * sequence into the fight graphics and destroys this object. Elements a branch does not use are
 * destroyed rather than hidden. Every branch starts PlayFx once, either before an early return or
 * at the end of Start.
 */
using UnityEngine;
using System.Collections;

public class ReadyFx : MonoBehaviour {
	public UnityEngine.GameObject[] FightImage = new UnityEngine.GameObject[2];
	public UnityEngine.GameObject[] RoundImage = new UnityEngine.GameObject[3];
	public UISprite m_RoundCountImage;
    public UISprite m_RoundCountImage1;
    public UISprite m_ReadyImage;

    public GameObject m_Round;
    public GameObject m_Fight;
    public GameObject m_Special;

    public AudioClip m_FightSound;
    public AudioClip m_ReadySound;
    public AudioClip m_FinaloundSound;
    public AudioClip m_RoundReadySound;
    public AudioClip m_BonusSound;

    public GameObject LineImage;
    public UISprite m_ModeImage;
    public UISprite m_StageCount;
    private UISprite Data;

	// Use this for initialization
	void Start () 
	{
        m_Fight.SetActive(false);
        m_Round.SetActive(true);

        if (MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
        {
            m_Special.SetActive(false);

            if (MyInfoMgr.instance.IsAiMode())
            {
                // In AI mode every stage divisible by 5 is a bonus round and the stage before it
                // is the final round. For example, StageCount 10 gives bonus, 9 gives final (10 %
                // 5 == 0), and 7 is a normal round. The bonus branch keeps m_ReadyImage's existing
                // sprite.
                if (MyInfoMgr.instance.StageCount % 5 == 0)
                {
                    // 보너스 라운드
                    for (byte i = 0; i < 3; ++i)
                    {
                        DestroyObject(RoundImage[i].gameObject);
                    }
                    
                    NGUITools.PlaySound(m_BonusSound);
                    StartCoroutine("PlayFx");
                    return;
                }
                else if ((MyInfoMgr.instance.StageCount + 1) % 5 == 0)
                {
                    // 파이널 라운드
                    for (byte i = 0; i < 3; ++i)
                    {
                        DestroyObject(RoundImage[i].gameObject);
                    }

                    m_ReadyImage.spriteName = "ff_fight_text_finalround";
                    m_ReadyImage.MakePixelPerfect();

                    NGUITools.PlaySound(m_FinaloundSound);
                    StartCoroutine("PlayFx");
                    return;                    
                }
                else
                {
                    DestroyObject(m_ReadyImage.gameObject);
                }
            }
            else if (MyInfoMgr.instance.IsTimeAtkMode())
            {
                // Time attack has no bonus round; stages divisible by 5 are the final round.
                if (MyInfoMgr.instance.StageCount % 5 == 0)
                {
                    // 파이널 라운드
                    for (byte i = 0; i < 3; ++i)
                    {
                        DestroyObject(RoundImage[i].gameObject);
                    }

                    m_ReadyImage.spriteName = "ff_fight_text_finalround";
                    m_ReadyImage.MakePixelPerfect();

                    NGUITools.PlaySound(m_FinaloundSound);
                    StartCoroutine("PlayFx");
                    return;
                }
                else
                {
                    DestroyObject(m_ReadyImage.gameObject);
                }
            }
            
            // 라운드 셋팅
            int iRound = MyInfoMgr.instance.StageCount - (MyInfoMgr.instance.StageLevel * 5);

            RoundImage[0].SetActive(true);
            RoundImage[1].SetActive(true);

            // Two-digit rounds put the tens digit on m_RoundCountImage and the units on
            // m_RoundCountImage1, e.g. 12 gives "1" and "2".
            if (iRound > 9)
            {
                RoundImage[2].SetActive(true);

                m_RoundCountImage1.spriteName = "ff_fight_mode_text_round_num_" + (iRound % 10).ToString();

                m_RoundCountImage.spriteName = "ff_fight_mode_text_round_num_" + (iRound / 10).ToString();

                m_RoundCountImage.MakePixelPerfect();
                m_RoundCountImage1.MakePixelPerfect();

            }
            else
            {
                RoundImage[2].SetActive(false);
         
                m_RoundCountImage.spriteName = "ff_fight_mode_text_round_num_" + iRound.ToString();
                m_RoundCountImage.MakePixelPerfect();
            }
            
            AudioClip Play;
            // Rounds above 30 use the generic clip. Others load a numbered clip from Resources,
            // zero-padded below 10, e.g. round 7 loads "Round/round07" and round 12 loads
            // "Round/round12".
            if (iRound > 30)
            {
                Play = m_RoundReadySound;
            }
            else if (iRound < 10)
            {
                Play = Resources.Load("Round/round0" + iRound.ToString()) as AudioClip;
            }
            else
            {
                Play = Resources.Load("Round/round" + iRound.ToString()) as AudioClip;
            }

            NGUITools.PlaySound(Play);
        }
        else if (MyInfoMgr.instance.IsFriendMatchMode())
        {
            Destroy(m_Special);
            // Friend matches use StageCount directly; round 3 is treated as the final round, and
            // lower rounds show a single digit with its "round0N" clip.
            int iRound = MyInfoMgr.instance.StageCount;

            if (iRound == 3)
            {
                // 파이널 라운드
                for (byte i = 0; i < 3; ++i)
                {
                    DestroyObject(RoundImage[i].gameObject);
                }

                m_ReadyImage.spriteName = "ff_fight_text_finalround";
                m_ReadyImage.MakePixelPerfect();

                NGUITools.PlaySound(m_FinaloundSound);
            }
            else
            {
                DestroyObject(m_ReadyImage.gameObject);
                RoundImage[0].SetActive(true);
                RoundImage[1].SetActive(true);
                RoundImage[2].SetActive(false);

                m_RoundCountImage.spriteName = "ff_fight_mode_text_round_num_" + iRound.ToString();
                m_RoundCountImage.MakePixelPerfect();

                AudioClip Play = Resources.Load("Round/round0" + iRound.ToString()) as AudioClip;
                NGUITools.PlaySound(Play);
            }
        }
        else
        {
            // Modes other than AI, time attack and friend match show only the ready text with its
            // sound.
            Destroy(m_Special);
            // 라운드 셋팅
            for (byte i = 0; i < 3; ++i)
            {
                DestroyObject(RoundImage[i].gameObject);
            }

            m_ReadyImage.spriteName = "ff_fight_text_ready";
            m_ReadyImage.MakePixelPerfect();

            NGUITools.PlaySound(m_ReadySound);
        }

        StartCoroutine("PlayFx");
	}

    /// <summary>
    /// Timeline from the start: line at 1.0 s, round group hidden at 1.6 s, fight group, first
    /// image and sound at 2.1 s, second fight image at 2.2 s, and this object destroyed at 2.7 s.
    /// </summary>
    IEnumerator PlayFx()
    {
        yield return new WaitForSeconds(1.0f);

        LineImage.SetActive(true);

        yield return new WaitForSeconds(0.6f);

        m_Round.SetActive(false);

        yield return new WaitForSeconds(0.5f);
		
        m_Fight.SetActive(true);
		FightImage[0].SetActive(true);

		NGUITools.PlaySound(m_FightSound);

        KaKaoMgr.CheckRooting();

        yield return new WaitForSeconds(0.1f);

        FightImage[1].SetActive(true);
		
		yield return new WaitForSeconds(0.5f);

		DestroyObject(gameObject);
    }
}
