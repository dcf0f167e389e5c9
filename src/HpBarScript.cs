/*
 * Tracks one fighter's HP and skill gauge and draws them on filled sprites, holding those values
 * as strings encrypted by MyInfoMgr.instance.m_crypt that are decrypted and parsed for each
 * calculation and encrypted again afterwards. HpBarInit must run first: it sets max HP by game
 * mode, current HP and skill, and m_fDelayHp, which OnEnable checks before doing anything.
 * ChangeHpValue moves the front bar at once and adds the change to m_fDelayHp; SetHpDelayCount
 * then slides the back bar to the same point over ten steps. The skill gauge is three segments of
 * m_fMaxSkill each, and nLastSkillPoint counts the full segments for SetSkillBar.
 */
using UnityEngine;
using System.Collections;

public class HpBarScript : MonoBehaviour
{
	public string m_fMaxHp = string.Empty;
	public string m_fMaxSkill;

	public string m_fCurHp = string.Empty;
	public string m_fCurSkill;
	public string m_fDelayHp = string.Empty;

	public UIFilledSprite HpBar;

	public UIFilledSprite HpBgBar;

	public UIFilledSprite[] SkillBar = new UIFilledSprite[3];

	public GameObject[] SkillBarOn = new GameObject[3];

	public UISprite LevelImage;

	public UILabel m_PlayerName;
	public UILabel m_LevelText;
	public UILabel m_DefLevelText;
	public UISprite m_CharImage;

	public UISprite m_CharNameImage;

	public UITexture m_PhotoImage;

	/// <summary>
	/// Starts at 9, which no branch of SetSkillBar handles, so the skill bars are left untouched
	/// until HpBarInit or a skill change sets it.
	/// </summary>
	int nLastSkillPoint = 9;

	public UILabel m_WifiLabel;
	public UISprite m_WifiImage;

	public UISprite[] m_WinImage = new UISprite[2];
	byte m_WinCount;

	public bool m_bPlayer = false;

	long m_PingTime;

	void Start()
	{
		m_WinCount = 0;
	}

	public void HpBarInit(Protocol.match_info Info)
	{
		float itemBaseOption = TableManager.instance.GetOptionFromItem(Info, "option03", true);
		float itemOptionNum = TableManager.instance.GetOptionFromSpiritItem(Info, "Vital", false);
		// Worked base: with m_LowerLevel + m_UpperLevel = 14 and m_Defence = 2, 1000 + 2750 * 14 /
		// 70 + 2 * 75 = 1700. In AI and time-attack modes, the player's item-boosted base is
		// scaled by 1 plus 0.03 per m_Defence2 point, plus another 0.1 when m_CharRecKey is 16,
		// but only while m_Defence2 is above 0.
		if (MyInfoMgr.instance.IsAiMode() == true || MyInfoMgr.instance.IsTimeAtkMode() == true)
		{
			if (m_bPlayer == true)
			{
				if (Info.m_Defence2 > 0f)
				{
					if (Info.m_CharRecKey == 16)
					{
						m_fMaxHp = 
							MyInfoMgr.instance.m_crypt.Encrypt(
							((1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f + Info.m_Defence * 75f + itemBaseOption) * (1.1f + Info.m_Defence2 * 0.03f)
							+ (1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f + Info.m_Defence * 75f) * itemOptionNum).ToString());
					}
					else
					{
						m_fMaxHp =
							MyInfoMgr.instance.m_crypt.Encrypt(
							((1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f + Info.m_Defence * 75f + itemBaseOption) * (1f + Info.m_Defence2 * 0.03f)
							+ (1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f + Info.m_Defence * 75f) * itemOptionNum).ToString());
					}
				}
				else
				{
					m_fMaxHp =
						MyInfoMgr.instance.m_crypt.Encrypt(
						((1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f
						+ Info.m_Defence * 75f + itemBaseOption)
						+ ((1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f
						+ Info.m_Defence * 75f) * itemOptionNum)).ToString());
				}
			}
			else
			{
				// The AI opponent's max HP comes from its level alone, e.g. m_AILevel 7 gives 1000
				// + 2750 * 7 / 35 = 1550.
				m_fMaxHp = 
					MyInfoMgr.instance.m_crypt.Encrypt(
					(1000 + 2750f * (Info.m_AILevel) / 35f).ToString());
			}
		}
		else
		{
			// In other modes the bonuses add into one percentage: the buff table's m_iHP / 100,
			// 0.05 per m_Defence2 point and 0.1 for m_CharRecKey 16. E.g. a buff of 10 and an
			// m_Defence2 of 2 give 0.2, so a 1700 total becomes 2040.
			float Percent = 0f;
			if (m_bPlayer == true && MyInfoMgr.instance.m_iMyBuff > 0 && TableManager.instance.m_BuffTable.m_BuffTable[MyInfoMgr.instance.m_iMyBuff].m_iHP > 0)
			{
				Percent = TableManager.instance.m_BuffTable.m_BuffTable[MyInfoMgr.instance.m_iMyBuff].m_iHP / 100f;
			}
			else if (m_bPlayer == false && MyInfoMgr.instance.m_iEnemyBuff > 0 && TableManager.instance.m_BuffTable.m_BuffTable[MyInfoMgr.instance.m_iEnemyBuff].m_iHP > 0)
			{
				Percent = TableManager.instance.m_BuffTable.m_BuffTable[MyInfoMgr.instance.m_iEnemyBuff].m_iHP / 100f;
			}
			if (Info.m_Defence2 > 0f)
			{
				Percent += Info.m_Defence2 * 0.05f;
			}
			if (Info.m_CharRecKey == 16)
			{
				Percent += 0.1f;
			}

			float fMaxHp = (1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f
						+ Info.m_Defence * 75f + itemBaseOption)
						+ ((1000 + 2750f * (Info.m_LowerLevel + Info.m_UpperLevel) / 70f
						+ Info.m_Defence * 75f) * itemOptionNum);
			fMaxHp = fMaxHp + (fMaxHp * Percent);

			m_fMaxHp = MyInfoMgr.instance.m_crypt.Encrypt(fMaxHp.ToString());
		}
		// m_fMaxSkill is the size of one gauge segment; the full gauge is three times this, 1500,
		// which is what GetMaxSP returns.
		m_fMaxSkill = MyInfoMgr.instance.m_crypt.Encrypt("500");

		// Outside friend and ladder matches the ping label and icon are destroyed, so SetPing must
		// only be used in those modes.
		if (!(MyInfoMgr.instance.IsFriendMatchMode() || MyInfoMgr.instance.IsLadderMatchMode()))
		{
			if (m_WifiLabel != null)
				GameObject.DestroyObject(m_WifiLabel.gameObject);
			if (m_WifiImage != null)
				GameObject.DestroyObject(m_WifiImage.gameObject);
		}

		// A player carrying HP from an earlier round of AI or time-attack play resumes that HP and
		// skill, and the full-segment count is recomputed, e.g. 1200 skill gives 2.
		if (m_bPlayer == true && MyInfoMgr.instance.MyCurrHp > 0
			&& (MyInfoMgr.instance.IsAiMode() == true || MyInfoMgr.instance.IsTimeAtkMode() == true))
		{
			m_fCurHp = MyInfoMgr.instance.m_crypt.Encrypt(MyInfoMgr.instance.MyCurrHp.ToString());
			m_fCurSkill = MyInfoMgr.instance.m_crypt.Encrypt(MyInfoMgr.instance.MyCurrSp.ToString());

			nLastSkillPoint = (int)(float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) / float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)));
		}
		else if (MyInfoMgr.instance.IsFriendMatchMode() == true && MyInfoMgr.instance.StageCount > 1)
		{
			m_fCurHp = m_fMaxHp;
		}
		else
		{
			// 친선전 두번째 뉴런이 아니면
			m_fCurHp = m_fMaxHp;
			m_fCurSkill = MyInfoMgr.instance.m_crypt.Encrypt("0");
			// Only the player's starting HP is written back to MyInfoMgr.MyCurrHp.
			if (m_bPlayer == true)
			{
				MyInfoMgr.instance.MyCurrHp = float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp));
			}
			nLastSkillPoint = 0;
		}

		HpBgBar.fillAmount = float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) / float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp));
		HpBar.fillAmount = float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) / float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp));

		m_fDelayHp = MyInfoMgr.instance.m_crypt.Encrypt("0");
		
		SetSkillBar();

		// OnEnable is called directly because it skipped its work while m_fDelayHp was still
		// empty.
		OnEnable();
	}

	public void Test(bool bType)
	{
	}

	/// <summary>
	/// v is a signed change. A negative v spawns a damage number, on the right for the object named
	/// TagetUI and on the left otherwise, showing the truncated amount, so -123.7 shows 123. The
	/// back bar only moves once SetHpDelayCount is called.
	/// </summary>
	public void ChangeHpValue(float v, bool Cubic = false)
	{
		if (v < 0)
		{
			GameObject DFont;
			bool bRight = false;
			if (gameObject.name == "TagetUI")
			{
				DFont = Instantiate(Resources.Load("UI/RightDamageFont")) as GameObject;
				DFont.transform.parent = FightSceneMgr.instance.m_RightDamgeFont;
				bRight = true;
			}
			else
			{
				DFont = Instantiate(Resources.Load("UI/LeftDamageFont")) as GameObject;
				DFont.transform.parent = FightSceneMgr.instance.m_LeftDamgeFont;

			}

			DFont.transform.localPosition = Vector3.zero;
			float Damage = v * -1f;
			DFont.transform.localScale = Vector3.one;
			DFont.GetComponentInChildren<DamageFont>().SetDamage(((int)Damage).ToString(), Cubic, bRight);
		}
		// The back bar first snaps to the HP before any pending change. Example: max 1000, HP 800,
		// nothing pending and v = -200 give a back bar of 0.8, a front bar of 0.6 and an
		// m_fDelayHp of -200, which HpDelayCount spends as ten steps of -0.02.
		HpBgBar.fillAmount = (float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) + float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fDelayHp)) * -1)
								/ float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp));

		m_fCurHp = MyInfoMgr.instance.m_crypt.Encrypt((float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) + v).ToString());

		// In practice mode a lethal hit refills HP instead.
		if (MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
		{
			if (float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) <= 0)
			{
				m_fCurHp = m_fMaxHp;
			}
		}
		if (float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) > float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp)))
		{
			m_fCurHp = m_fMaxHp;
		}
		HpBar.fillAmount = float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) / float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp));

		m_fDelayHp = MyInfoMgr.instance.m_crypt.Encrypt((float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fDelayHp)) + v).ToString());
	}

	/// <summary>
	/// 친선전 다시하기일때
	/// </summary>
	public void SetMaxHpValue()
	{
		m_fCurHp = m_fMaxHp;
		HpBar.fillAmount = 1f;
		HpBgBar.fillAmount = 1f;
	}

	/// <summary>
	/// Restarting by name cancels a slide in progress, so only one coroutine moves the back bar; an
	/// inactive object skips this, and OnEnable calls it again.
	/// </summary>
	public void SetHpDelayCount()
	{
		if (gameObject.activeSelf == false)
		{
			return;
		}
		StopCoroutine("HpDelayCount");
		StartCoroutine("HpDelayCount");
	}

	/// <summary>
	/// Ten steps 0.02 s apart each add a tenth of the pending change, and then the pending change
	/// is cleared.
	/// </summary>
	public IEnumerator HpDelayCount()
	{

		for (byte i = 0; i < 10; i++)
		{
			HpBgBar.fillAmount += ((float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fDelayHp)) * 0.1f) / float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp)));
			yield return new WaitForSeconds(0.02f);
		}
		m_fDelayHp = MyInfoMgr.instance.m_crypt.Encrypt("0");
	}

	/// <summary>
	/// Adds v and caps the total at three segments; the full-segment count is the truncated
	/// quotient.
	/// </summary>
	public void ChangeSkillValue(float v)
	{
		m_fCurSkill = MyInfoMgr.instance.m_crypt.Encrypt((float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) + v).ToString());
		if (float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) > float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)) * 3f)
		{
			m_fCurSkill = MyInfoMgr.instance.m_crypt.Encrypt((float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)) * 3f).ToString());
		}
		nLastSkillPoint = (int)(float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) / float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)));

		SetSkillBar();
	}

	/// <summary>
	/// Segments below nLastSkillPoint fill completely and light their On object, the segment at
	/// that index shows the remainder, and any above it are empty. E.g. 1200 at 500 per segment
	/// fills two segments and sets the third to 0.4; at 3, all three are full.
	/// </summary>
	public void SetSkillBar()
	{
		if (nLastSkillPoint == 3)
		{
			SkillBar[0].fillAmount = 1;
			SkillBar[1].fillAmount = 1;
			SkillBar[2].fillAmount = 1;

			SkillBarOn[0].SetActive(true);
			SkillBarOn[1].SetActive(true);
			SkillBarOn[2].SetActive(true);
		}
		else if (nLastSkillPoint == 2)
		{
			SkillBar[0].fillAmount = 1;
			SkillBar[1].fillAmount = 1;
			SkillBar[nLastSkillPoint].fillAmount =
						(float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) % float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)))
						/ float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill));
			SkillBarOn[2].SetActive(false);

			SkillBarOn[0].SetActive(true);
			SkillBarOn[1].SetActive(true);
		}
		else if (nLastSkillPoint == 1)
		{
			SkillBar[0].fillAmount = 1;
			SkillBar[2].fillAmount = 0;
			SkillBar[nLastSkillPoint].fillAmount =
						(float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) % float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)))
						/ float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill));
			SkillBarOn[2].SetActive(false);

			SkillBarOn[0].SetActive(true);
			SkillBarOn[1].SetActive(false);
		}
		else if (nLastSkillPoint == 0)
		{
			SkillBar[2].fillAmount = 0;
			SkillBar[1].fillAmount = 0;
			SkillBar[nLastSkillPoint].fillAmount =
						 (float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) % float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)))
							/ float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill));
			SkillBarOn[2].SetActive(false);

			SkillBarOn[0].SetActive(false);
			SkillBarOn[1].SetActive(false);
		}
	}

	public bool IsDead()
	{
		// A dead value is clamped to 0, so later reads show 0 rather than a negative number.
		if (float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp)) <= 0)
		{
			m_fCurHp = MyInfoMgr.instance.m_crypt.Encrypt("0");
			return true;
		}
		return false;
	}

	public float GetCurSP()
	{
		return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill));
	}

	public float GetCurHP()
	{
		return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurHp));
	}

	public float GetMaxHP()
	{
		return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxHp));
	}

	public float GetMaxSP()
	{
		return float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)) * 3f;
	}

	public int GetSkillPoint()
	{
		return nLastSkillPoint;
	}

	/// <summary>
	/// Moves the gauge by v whole segments, changing the count and the value together, without the
	/// cap that ChangeSkillValue applies.
	/// </summary>
	public void ChangeSkillTurnPoint(int v)
	{
		nLastSkillPoint += v;
		m_fCurSkill = MyInfoMgr.instance.m_crypt.Encrypt((float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fCurSkill)) + float.Parse(MyInfoMgr.instance.m_crypt.Decrypt(m_fMaxSkill)) * v).ToString());

		SetSkillBar();
	}

	/// <summary>
	/// Each call marks the next of the two win images; m_WinCount is set to 0 in Start.
	/// </summary>
	public void WinCountUp()
	{
		m_WinImage[m_WinCount].spriteName = "ff_fight_mode_icon_win";
		m_WinCount++;
	}

	public void SetPing(long time)
	{
		if (gameObject.activeInHierarchy == false)
		{
			return;
		}
		// Pings are capped at 999 for display; under 30 ms shows ping_3, under 60 ms shows ping_2,
		// and anything higher shows ping_1.
		if (time >= 1000)
		{
			time = 999;
		}
		m_PingTime = time;
		m_WifiLabel.text = time + "ms";
		SetPingImage();
	}

	void SetPingImage()
	{
		if (m_PingTime < 30)
		{
			m_WifiImage.spriteName = "ping_3";
		}
		else if (m_PingTime < 60)
		{
			m_WifiImage.spriteName = "ping_2";
		}
		else
		{
			m_WifiImage.spriteName = "ping_1";
		}
		m_WifiImage.MakePixelPerfect();
	}

	void OnEnable()
	{
		// OnEnable이 무조건 먼저호출되서 이쪽으로 세팅해줌
		if (m_fDelayHp != string.Empty)
		{
			SetSkillBar();
			SetHpDelayCount();
			// The win images show only in friend matches.
			if (MyInfoMgr.instance.IsFriendMatchMode() == true)
			{
				m_WinImage[0].gameObject.SetActive(true);
				m_WinImage[1].gameObject.SetActive(true);
			}
			else
			{
				m_WinImage[0].gameObject.SetActive(false);
				m_WinImage[1].gameObject.SetActive(false);
			}
		}
	}

	void OnDisable()
	{
		// A slide stopped here keeps its pending change, and the next OnEnable restarts it.
		StopAllCoroutines();
	}
}
