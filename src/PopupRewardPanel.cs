/*
 * Builds the reward popup for guild rank, medal, tournament medal, ladder and tournament rewards.
 * Each setter activates its own widgets and records the popup type that BtnOk later branches on.
 * For guild and medal popups, BtnOk sends a gacha request while m_bOutputEgg is false. The egg
 * setters set that flag and lay out the received eggs through SetEgg, after which BtnOk only
 * closes the popup. SetEgg reads m_iRankReward, so the egg setters store the key before calling
 * it.
 */
using UnityEngine;
using Nettention.Proud;
using Protocol;

public class PopupRewardPanel : MonoBehaviour {

	public UILabel			m_TextMessage1	= null;
	public UILabel			m_TextMessage2	= null;

	public UISprite			m_ImgBgPopup1	= null;
	public UISprite			m_ImgBgPopup2	= null;
	public UISprite			m_ImgBgPopup3	= null;

	public GameObject		m_ObjEgg		= null;
	public GameObject		m_ObjEgg10		= null;
	public GameObject		m_ObjEgg9		= null;
	/// <summary>
	/// Ten slots used for an even egg count, filled outward from the centre pair at indices 4 and
	/// 5.
	/// </summary>
	public UISprite[]		m_ImgEgg10		= new UISprite[10];
	/// <summary>
	/// Nine slots used for an odd egg count, with index 4 as the centre.
	/// </summary>
	public UISprite[]		m_ImgEgg9		= new UISprite[9];

	public UISprite			m_ImgIcon1	= null;
	public UISprite			m_ImgIcon2	= null;
	public UISprite			m_ImgIcon3	= null;

	public GameObject		m_ObjLadderItem		= null;
	/// <summary>
	/// Slot 0 holds a single reward; slots 1 and 2 hold a pair of rewards.
	/// </summary>
	public UISprite[]		m_ImgLadderIcon 	= new UISprite[3];
	public UISprite[]		m_ImgLadderCount	= new UISprite[3];

	public GameObject		m_ObjTournamentItem		= null;
	public UISprite[]		m_ImgTournamentIcon		= new UISprite[3];
	public UISprite[]		m_ImgTournamentCount	= new UISprite[3];
	public UILabel			m_TextScoreTitleTournament	= null;
	public UILabel			m_TextScoreTitleWorld		= null;
	public UILabel			m_TextScoreTitleGuild		= null;
	public UILabel			m_TextScoreValueTournament	= null;
	public UILabel			m_TextScoreValueWorld		= null;
	public UILabel			m_TextScoreValueGuild		= null;

	public UISprite			m_ImgTitle				= null;
	public UISprite			m_ImgTournamentTitle	= null;

	public UISprite			m_BtnOk			= null;

	/// <summary>
	/// The numeric values matter because SetMedal and SetMedalEgg cast a caller-supplied int to
	/// this enum.
	/// </summary>
	public enum ePopupType
	{
		ePT_NONE	= 0,
		ePT_GUILD,
		ePT_MEDAL,
		ePT_MEDAL_TOURNAMENT,
		ePT_CONSUME_ITEM,
		ePT_TOURNAMENT
	}

	
	/// <summary>
	/// Set only by the egg setters; it switches BtnOk from sending a gacha request to closing the
	/// popup.
	/// </summary>
	bool m_bOutputEgg						= false;
	ePopupType	m_ePopupType				= ePopupType.ePT_NONE;
	/// <summary>
	/// Rank reward table key, -1 until a guild or medal setter runs; SetEgg returns early if the
	/// key is not in the table.
	/// </summary>
	int m_iRankReward	= -1;
	#region UNITY_FUNCTION
	public void OnEnable()
	{
		gameObject.GetComponentInChildren<TweenScale>().Play(true);
	}

	/// <summary>
	/// The button, egg object, type and key are set before the table check, so an unknown key still
	/// gives a working guild popup with empty texts and no icon.
	/// </summary>
	public void SetGuild(int iRankReward)
	{
		m_BtnOk.gameObject.SetActive(true);

		m_ObjEgg.SetActive(true);

		m_ePopupType = ePopupType.ePT_GUILD;

		m_iRankReward = iRankReward;

		if (TableManager.instance.m_RankRewardTable.m_RankRewardTable.ContainsKey(iRankReward))
		{
			RankRewardTable i_RewardTable = TableManager.instance.m_RankRewardTable.m_RankRewardTable[iRankReward];
			
			m_TextMessage1.text = i_RewardTable.m_strContents1;
			m_TextMessage2.text = i_RewardTable.m_strContents2;

			m_ImgIcon1.gameObject.SetActive(true);
			m_ImgIcon1.spriteName = i_RewardTable.m_strIcon;
			m_ImgIcon1.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Shows contents text 3 instead of text 2 and no reward icon, because the egg icons from
	/// SetEgg take its place.
	/// </summary>
	public void SetGuildEgg(int iRankReward, FastArray<string> egglist)
	{
		m_ObjEgg.SetActive(true);

		m_ePopupType = ePopupType.ePT_GUILD;

		m_bOutputEgg = true;

		m_iRankReward = iRankReward;

		m_BtnOk.gameObject.SetActive(true);

		m_BtnOk.spriteName = "btn_ok_normal";
		m_BtnOk.MakePixelPerfect();

		if (TableManager.instance.m_RankRewardTable.m_RankRewardTable.ContainsKey(iRankReward))
		{
			RankRewardTable i_RewardTable = TableManager.instance.m_RankRewardTable.m_RankRewardTable[iRankReward];
			
			m_TextMessage1.text = i_RewardTable.m_strContents1;
			m_TextMessage2.text = i_RewardTable.m_strContents3;
		}
		SetEgg(egglist);
	}

	/// <summary>
	/// iPopupType must be the int of ePT_MEDAL or ePT_MEDAL_TOURNAMENT for BtnOk to send a request;
	/// other values give a popup whose OK does nothing.
	/// </summary>
	public void SetMedal(int iPopupType, int iRankReward)
	{
		m_BtnOk.gameObject.SetActive(true);

		m_ObjEgg.SetActive(true);

		m_ePopupType = (ePopupType)iPopupType;

		m_iRankReward = iRankReward;

		if (TableManager.instance.m_RankRewardTable.m_RankRewardTable.ContainsKey(iRankReward))
		{
			RankRewardTable i_RewardTable = TableManager.instance.m_RankRewardTable.m_RankRewardTable[iRankReward];
			
			m_TextMessage1.text = i_RewardTable.m_strContents1;
			m_TextMessage2.text = i_RewardTable.m_strContents2;

			// Key 4000 puts the icon in slot 1 with no medal image. Any other key shows the icon
			// in slot 3, plus a medal image in slot 2 when SetMedalImage maps the key.
			if (iRankReward != 4000)
			{
				SetMedalImage(iRankReward);
				m_ImgIcon3.gameObject.SetActive(true);
				m_ImgIcon3.spriteName = i_RewardTable.m_strIcon;
				m_ImgIcon3.MakePixelPerfect();
			}
			else
			{
				m_ImgIcon1.gameObject.SetActive(true);
				m_ImgIcon1.spriteName = i_RewardTable.m_strIcon;
				m_ImgIcon1.MakePixelPerfect();
			}
		}
	}

	public void SetMedalEgg(int iPopupType, int iRankReward, FastArray<string> egglist)
	{
		m_ObjEgg.SetActive(true);

		m_ePopupType = (ePopupType)iPopupType;

		m_bOutputEgg = true;

		m_iRankReward = iRankReward;

		m_BtnOk.gameObject.SetActive(true);

		m_BtnOk.spriteName = "btn_ok_normal";
		m_BtnOk.MakePixelPerfect();

		if (TableManager.instance.m_RankRewardTable.m_RankRewardTable.ContainsKey(iRankReward))
		{
			RankRewardTable i_RewardTable = TableManager.instance.m_RankRewardTable.m_RankRewardTable[iRankReward];
			
			m_TextMessage1.text = i_RewardTable.m_strContents1;
			m_TextMessage2.text = i_RewardTable.m_strContents3;
		}
		SetEgg(egglist);
	}
	 
	/// <summary>
	/// Maps reward keys in pairs, 100/1000, 200/2000 and 300/3000, to the gold, silver and bronze
	/// sprites. Any other key returns before the icon is resized or activated.
	/// </summary>
	void SetMedalImage(int iRank)
	{
		if (null == m_ImgIcon2)
			return;

		if (iRank == 100 || iRank == 1000)
		{
			m_ImgIcon2.spriteName = "worldleague_medal_big_gold";
		}
		else if (iRank == 200 || iRank == 2000)
		{
			m_ImgIcon2.spriteName = "worldleague_medal_big_silver";
		}
		else if (iRank == 300 || iRank == 3000)
		{
			m_ImgIcon2.spriteName = "worldleague_medal_big_bronze";
		}
		else
			return;

		m_ImgIcon2.MakePixelPerfect();
		m_ImgIcon2.gameObject.SetActive(true);
	}

	/// <summary>
	/// egglist must hold at least m_iNumber entries, each a key in the egg table.
	/// </summary>
	public void SetEgg(FastArray<string> egglist)
	{
		if (!TableManager.instance.m_RankRewardTable.m_RankRewardTable.ContainsKey(m_iRankReward))
			return;

		RankRewardTable i_RewardTable = TableManager.instance.m_RankRewardTable.m_RankRewardTable[m_iRankReward];

		// i_iCount is the number of pairs placed on either side of the centre. With m_iNumber 6
		// (even), slots 4/5, 3/6 and 2/7 of m_ImgEgg10 are filled from egglist[0..5]. With 5
		// (odd), centre slot 4 takes egglist[0], then slots 3/5 and 2/6 take egglist[1..4]. Counts
		// above 10 (even) or 9 (odd) would index past the arrays.
		int i_iCount = i_RewardTable.m_iNumber / 2;

		if (i_RewardTable.m_iNumber % 2 == 0)
		{
			int iOffset = 0;
			m_ObjEgg10.SetActive(true);

			for (int i = 0; i < i_iCount; ++i)
			{
				m_ImgEgg10[4 - i].gameObject.SetActive(true);
				// egglist is consumed in order, alternating the left slot and then the right slot
				// of each pair.
				m_ImgEgg10[4 - i].spriteName = TableManager.instance.m_EggTable.m_EggTable[egglist[iOffset++]].m_strIcon;
				m_ImgEgg10[4 - i].MakePixelPerfect();

				m_ImgEgg10[5 + i].gameObject.SetActive(true);
				m_ImgEgg10[5 + i].spriteName = TableManager.instance.m_EggTable.m_EggTable[egglist[iOffset++]].m_strIcon;
				m_ImgEgg10[5 + i].MakePixelPerfect();
			}

		}
		else
		{
			int iOffset = 0;
			m_ObjEgg9.SetActive(true);

			// 가운데 이미지
			m_ImgEgg9[4].gameObject.SetActive(true);
			// The centre egg always uses the first list entry.
			m_ImgEgg9[4].spriteName = TableManager.instance.m_EggTable.m_EggTable[egglist[iOffset++]].m_strIcon;
			m_ImgEgg9[4].MakePixelPerfect();

			for (int i = 0; i < i_iCount; ++i)
			{
				m_ImgEgg9[3 - i].gameObject.SetActive(true);
				m_ImgEgg9[3 - i].spriteName = TableManager.instance.m_EggTable.m_EggTable[egglist[iOffset++]].m_strIcon;
				m_ImgEgg9[3 - i].MakePixelPerfect();

				m_ImgEgg9[5 + i].gameObject.SetActive(true);
				m_ImgEgg9[5 + i].spriteName = TableManager.instance.m_EggTable.m_EggTable[egglist[iOffset++]].m_strIcon;
				m_ImgEgg9[5 + i].MakePixelPerfect();
			}
		}

		// The backgrounds are widened only for more than three eggs.
		if (3 < i_RewardTable.m_iNumber)
		{
			// Records how much wider each outer background is than the next inner one before any
			// scale changes. The int cast truncates fractional gaps; the third value is the fixed
			// padding added around the eggs.
			int[] iTemp = new int[]{(int)(m_ImgBgPopup1.gameObject.transform.localScale.x - m_ImgBgPopup2.gameObject.transform.localScale.x), (int)(m_ImgBgPopup2.gameObject.transform.localScale.x - m_ImgBgPopup3.gameObject.transform.localScale.x), 30};

			// The inner width is the egg width times the count plus 30, and the width always comes
			// from m_ImgEgg10[4], even in the nine-slot layout. Example: scales of 500, 480 and
			// 460 with an egg width of 60 and 6 eggs give 390, 410 and 430.
			m_ImgBgPopup3.gameObject.transform.localScale = new Vector3(m_ImgEgg10[4].gameObject.transform.localScale.x * i_RewardTable.m_iNumber + iTemp[2], m_ImgBgPopup3.gameObject.transform.localScale.y, m_ImgBgPopup3.gameObject.transform.localScale.z);
			m_ImgBgPopup2.gameObject.transform.localScale = new Vector3(m_ImgBgPopup3.gameObject.transform.localScale.x + iTemp[1], m_ImgBgPopup2.gameObject.transform.localScale.y, m_ImgBgPopup2.gameObject.transform.localScale.z);
			m_ImgBgPopup1.gameObject.transform.localScale = new Vector3(m_ImgBgPopup2.gameObject.transform.localScale.x + iTemp[0], m_ImgBgPopup1.gameObject.transform.localScale.y, m_ImgBgPopup1.gameObject.transform.localScale.z);
		}
	}

	/// <summary>
	/// The type is recorded before the key check, so BtnOk closes the popup even if the key is
	/// unknown, though no OK button is activated in that case.
	/// </summary>
	public void SetLadder(int iLadderRank)
	{
		m_ePopupType = ePopupType.ePT_CONSUME_ITEM;

		if (!TableManager.instance.m_LadderTable.m_LadderTable.ContainsKey(iLadderRank))
			return;

		LadderTable i_Table = TableManager.instance.m_LadderTable.m_LadderTable[iLadderRank];

		m_ObjLadderItem.SetActive(true);
		m_BtnOk.gameObject.SetActive(true);
		m_BtnOk.spriteName = "btn_ok_normal";
		m_BtnOk.MakePixelPerfect();
		m_TextMessage1.text = i_Table.m_strContents1;
		m_TextMessage2.text = i_Table.m_strContents2;

		// A second reward id of "0" means there is one reward, shown in slot 0. Otherwise rewards
		// 0 and 1 go to slots 1 and 2.
		if("0" == i_Table.m_strRewardItem[1])
		{
			m_ImgLadderIcon[0].gameObject.SetActive(true);
			m_ImgLadderIcon[0].spriteName = i_Table.m_strRewardItemIcon[0];

			if(1 < i_Table.m_iRewardItemCount[0])
			{
				m_ImgLadderCount[0].gameObject.SetActive(true);
				// The count badge appears only for counts above 1, and the sprite name is built
				// from the count, so 3 gives "char_select_score_x3".
				m_ImgLadderCount[0].spriteName = "char_select_score_x" + i_Table.m_iRewardItemCount[0];
				m_ImgLadderCount[0].MakePixelPerfect();
			}
		}
		else
		{
			for(int i=1; i<3; ++i)
			{
				m_ImgLadderIcon[i].gameObject.SetActive(true);
				m_ImgLadderIcon[i].spriteName = i_Table.m_strRewardItemIcon[i-1];

				if(1 < i_Table.m_iRewardItemCount[i-1])
				{
					m_ImgLadderCount[i].gameObject.SetActive(true);
					m_ImgLadderCount[i].spriteName = "char_select_score_x" + i_Table.m_iRewardItemCount[i-1];
					m_ImgLadderCount[i].MakePixelPerfect();
				}
			}
		}
	}

	/// <summary>
	/// Replaces the standard title with the tournament title and shows the tournament and world
	/// scores. The guild score row appears only when the player has a positive guild DB key and
	/// IsGuildUser returns true.
	/// </summary>
	public void SetTournament(int iTournament)
	{
		m_ePopupType = ePopupType.ePT_TOURNAMENT;

		if(!TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable.ContainsKey(iTournament))
			return;

		m_ObjTournamentItem.SetActive(true);
		m_ImgTitle.gameObject.SetActive(false);
		m_ImgTournamentTitle.gameObject.SetActive(true);

		TournamentRewardTable	i_Table = TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable[iTournament];

		m_TextMessage1.text = i_Table.m_strContents1;
		m_TextMessage2.text = i_Table.m_strContents2;

		m_TextScoreTitleTournament.text = TableManager.instance.GetString(1052);
		m_TextScoreTitleWorld.text = TableManager.instance.GetString(1053);
		// The custom format groups digits with the current culture's separator and prints at least
		// one digit, so 1234567 gives "1,234,567" and 0 gives "0".
		m_TextScoreValueTournament.text = string.Format("{0:#,###,###0}", i_Table.m_iTournamentScore);
		m_TextScoreValueWorld.text = string.Format("{0:#,###,###0}", i_Table.m_iWorldScore);

		if(0 < MyInfoMgr.instance.GuildDBKey && true == MyInfoMgr.instance.IsGuildUser())
		{
			m_TextScoreTitleGuild.gameObject.SetActive(true);
			m_TextScoreValueGuild.gameObject.SetActive(true);

			m_TextScoreTitleGuild.text = TableManager.instance.GetString(1054);
			m_TextScoreValueGuild.text = string.Format("{0:#,###,###0}", i_Table.m_iGuildScore);
		}
		else
		{
			m_TextScoreTitleGuild.gameObject.SetActive(false);
			m_TextScoreValueGuild.gameObject.SetActive(false);
		}

		// Uses the same single-reward or two-reward slot layout as SetLadder.
		if("0" == i_Table.m_strRewardID[1])
		{
			m_ImgTournamentIcon[0].gameObject.SetActive(true);
			m_ImgTournamentIcon[0].spriteName = i_Table.m_strRewardIcon[0];

			if(1 < i_Table.m_iRewardNumber[0])
			{
				m_ImgTournamentCount[0].gameObject.SetActive(true);
				m_ImgTournamentCount[0].spriteName = "char_select_score_x" + i_Table.m_iRewardNumber[0];
				m_ImgTournamentCount[0].MakePixelPerfect();
			}
		}
		else
		{
			for(int i=1; i<3; ++i)
			{
				m_ImgTournamentIcon[i].gameObject.SetActive(true);
				m_ImgTournamentIcon[i].spriteName = i_Table.m_strRewardIcon[i-1];

				if(1 < i_Table.m_iRewardNumber[i-1])
				{
					m_ImgTournamentCount[i].gameObject.SetActive(true);
					m_ImgTournamentCount[i].spriteName = "char_select_score_x" + i_Table.m_iRewardNumber[i-1];
					m_ImgTournamentCount[i].MakePixelPerfect();
				}
			}
		}
	}
	#endregion

	#region BUTTON_EVENT
	/// <summary>
	/// Does nothing while the loading flag is set. Without egg output, a request is sent and the
	/// popup stays open. An ePT_NONE popup without eggs does nothing.
	/// </summary>
	public void BtnOk()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		if(m_ePopupType == ePopupType.ePT_CONSUME_ITEM || m_ePopupType == ePopupType.ePT_TOURNAMENT)
		{
			// Deactivated first so the popup vanishes at once, because destruction is deferred
			// until the end of the frame.
			gameObject.SetActive(false);

			if(null != gameObject)
				DestroyObject(gameObject);

			return;
		}

		if(false == m_bOutputEgg)
		{
			if (m_ePopupType == ePopupType.ePT_GUILD)
			{
				SendPacket.instance.RequestSpiritRankGacha();
			}
			else if (m_ePopupType == ePopupType.ePT_MEDAL)
			{
				SendPacket.instance.RequestSpiritMedalGacha(m_iRankReward);
			}
			else if (m_ePopupType == ePopupType.ePT_MEDAL_TOURNAMENT)
			{
				SendPacket.instance.RequestTournamentSeasonReward();
			}
		}
		else if (m_bOutputEgg == true)
		{
			// Clears the lobby's m_bEggPluck flag before the popup is destroyed.
			LobbyMgr.instance.m_bEggPluck = false;
			if (null != gameObject)
				DestroyObject(gameObject);
		}
	}

	public void BtnClose()
	{
		gameObject.SetActive(false);

		if(null != gameObject)
			DestroyObject(gameObject);
	}

	/// <summary>
	/// Opens the inventory through the lobby, then closes this popup.
	/// </summary>
	public void BtnEnchant()
	{
		LobbyMgr.instance.InvenBtn();

		gameObject.SetActive(false);

		if(null != gameObject)
			DestroyObject(gameObject);
	}

	/// <summary>
	/// Requests a new tournament for the player's league and leaves the popup open; ignored while
	/// loading.
	/// </summary>
	public void BtnReTournament()
	{
		if(MyInfoMgr.instance.m_bLoading)
			return;

		SendPacket.instance.RequestOpenTournament((int)MyInfoMgr.instance.m_eTournamentMyReague);
	}
	#endregion
}
