/*
 * Runs a tournament lobby panel with three views: a weekly ranking list, a 32-player waiting room
 * and a reward popup. OnEnable opens the ranking view or the waiting room, depending on
 * MyInfoMgr's tournament mode, and OpenTournament activates only the chosen entry of m_ObjUI
 * before filling it. The matchmaking flow runs from BtnUserFind through CheckPunchCount and
 * message-box callbacks (BuyPunch, GotoTournament) to a search request. FindUserStart, FindUserOk
 * and FindEnd then set the m_bFindUser flag and show or hide the loading indicator. Repeating work
 * runs in coroutines started by name, which OnDisable stops by the same names.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class TournamentPanel : MonoBehaviour {
	
	/// <summary>
	/// Tab last chosen in the ranking view, cast to an index into m_Tab; League1 and League2
	/// compare against it so a request is sent only when the league actually changes.
	/// </summary>
	private eTournamentReague	m_eCurrentTab = new eTournamentReague();

	public UILabel				m_TextName;//이름
	public UILabel				m_TextLadderRank;//래더랭킹
	public UILabel				m_TextPointTitle;//주간 점수 타이틀
	public UILabel				m_TextPointValue;//주간 점수 값
	public UILabel				m_TextRankingTitle;//내 랭킹 타이틀
	public UILabel				m_TextRankingValue;//내 랭킹 값
	public UILabel				m_TextWeekWinTitle;//주간 리그 승리 타이틀
	public UILabel				m_TextWeekWinValue;//주간 리그 승리 값
	public UILabel				m_TextLastWinTitle;//전체 리그 승리 타이틀
	public UILabel				m_TextLastWinValue;//전체 리그 승리 값
	
	public UISprite				m_imgMarkLeague;
	public UITexture			m_TexPhoto;//사진
	
	private string 				m_strPhotoUrl = null;
	private string 				m_strID = null;
	
	public UISprite				m_ImgPing;//핑
	public UILabel				m_TextWifi;//핑 값
	/// <summary>
	/// One root object per view, indexed by eTournamentUI; the reward entry is also shown and
	/// hidden on its own by BtnReward and RewardClose.
	/// </summary>
	public GameObject[] 		m_ObjUI = new GameObject[(int)eTournamentUI.eTUI_Max];
	public UISprite				m_ImgClock;
	public UILabel				m_TextPunchTime;
	
	public UISprite[]			m_ImgPunchIcon = new UISprite[(int)eTournament.eT_ICON_MAX];

	public enum eTournamentUI
	{
		eTUI_WeekRanking = 0,
		eTUI_WaitingRoon,
		eTUI_Reward,
		eTUI_Max,
		/// <summary>
		/// Alias with the same value as eTUI_WeekRanking, so both names select index 0.
		/// </summary>
		eTUI_Ranking_Week = eTUI_WeekRanking,
	}

	public enum eTournament
	{
		eT_ICON_MAX = 5,
	}


	public GameObject			m_ListWeekRanking;//랭킹 리스트

	/// <summary>
	/// Ranking rows instantiated by SetListWeekRanking, kept so InitListWeekRanking can destroy
	/// them before the next rebuild.
	/// </summary>
	private ArrayList			m_UIList = new ArrayList();

	/// <summary>
	/// Currently open view; eTUI_Max means none, which lets OpenTournament's same-view check pass
	/// after OnDisable resets it.
	/// </summary>
	public eTournamentUI		m_eTournamentUI = eTournamentUI.eTUI_Max;

	public UISprite				m_ImgMedalInfo;//리그 정보

	public UICheckbox[]			m_Tab = new UICheckbox[2];

	public GameObject			m_BtnUserFind;
	public GameObject			m_ObjLoading;
	/// <summary>
	/// True while a matchmaking search is pending; it blocks GotoTournament and tells
	/// CloseFindUserPanel to send a cancel.
	/// </summary>
	public bool                 m_bFindUser = false;

	public UIFilledSprite		m_ImgUserCountGauge;//유저 카운트 게이지
	public UILabel				m_TextUserCount;//유저 카운트

	/// <summary>
	/// Bracket box objects created by SetImageGrop and SetImageGropMy, destroyed before each redraw
	/// of the waiting room.
	/// </summary>
	private ArrayList			m_GropImgList = new ArrayList();
	public GameObject			m_ObjGropBack;

	/// <summary>
	/// Slot count of the waiting room; it matches the length of m_ArrTexPhoto and is the last index
	/// used in SetGrop's final-round case.
	/// </summary>
	private int					m_iMaxUser = 32;
	/// <summary>
	/// Last whole second drawn by SetWatingRoomTimeCount, kept to skip redundant sprite updates.
	/// </summary>
	private long				m_iTimeCount = 0;

	public UISprite[]			m_ImgTimeCount = new UISprite[3];

	public GameObject[]			m_ArrTexPhoto = new GameObject[32];
	/// <summary>
	/// Box prefabs: indexes 0 to 3 are used for the bracket groups in SetGrop, and index 4 is used
	/// only for the player's own slot highlight.
	/// </summary>
	public GameObject[]			m_ArrImgGropBack = new GameObject[5];
	
	//보상 관련

	public UILabel				m_TextTitle;//보상안내 타이틀
	
	public UISprite[]			m_ImgWinItemIcon1 = new UISprite[(int)eTournament.eT_ICON_MAX];//이미지
	public UISprite[]			m_ImgWinItemIcon2 = new UISprite[(int)eTournament.eT_ICON_MAX];//이미지
	
	public UISprite[]			m_ImgWinItemCount1 = new UISprite[(int)eTournament.eT_ICON_MAX];//이미지 수
	public UISprite[]			m_ImgWinItemCount2 = new UISprite[(int)eTournament.eT_ICON_MAX];//이미지 수
	
	public UICheckbox[]			m_RewardTab = new UICheckbox[2];
	private eTournamentReague	m_eRewardCurrentTab = new eTournamentReague();

	public void OnEnable()
	{
		MyInfoMgr.instance.m_bTournamentOpen = true;
		if(!MyInfoMgr.instance.m_bTournamentMode)
		{
			// Outside tournament mode the panel opens on the weekly ranking; in tournament mode it
			// opens straight into the waiting room.
			OpenTournament((int)eTournamentUI.eTUI_WeekRanking);
		}
		else
		{
			OpenTournament((int)eTournamentUI.eTUI_WaitingRoon);
		}
		// The user-count gauge stays hidden until SetTournamentUserCount supplies values.
		m_ImgUserCountGauge.gameObject.SetActive(false);
		m_TextUserCount.gameObject.SetActive(false);
	}

	public void OnDisable()
	{
		MyInfoMgr.instance.m_bTournamentOpen = false;
		
		// Resetting to eTUI_Max lets the next OnEnable pass OpenTournament's same-view check and
		// rebuild the view.
		m_eTournamentUI = eTournamentUI.eTUI_Max;
		
		// Coroutines started by name can only be stopped by name, so each looping or delayed
		// routine is listed here.
		StopCoroutine("SetMyPhotoImage");
		StopCoroutine("PunchTime");
		StopCoroutine("SetListWeekRanking");
		StopCoroutine ("SetWatingRoomPhotoImage");
		StopCoroutine("SetPingText");
	}

	public void Awake()
	{
		// Static titles are filled once from the string table; the point title is left blank.
		m_TextPointTitle.text = string.Empty;
		m_TextRankingTitle.text = TableManager.instance.GetString(1047);
		m_TextWeekWinTitle.text = TableManager.instance.GetString(1048);
		m_TextLastWinTitle.text = TableManager.instance.GetString(1049);
	}

	public void Update()
	{
		// The countdown is polled every frame only while the waiting room is open.
		if(m_eTournamentUI == eTournamentUI.eTUI_WaitingRoon)
		{
			SetWatingRoomTimeCount();
		}
	}
	
	public void OpenTournament(int iTournamentUI)
	{
		// Reopening the already active view is ignored, so its lists and coroutines are not
		// rebuilt twice.
		if((int)m_eTournamentUI == iTournamentUI)
			return;
		
		m_eTournamentUI = (eTournamentUI)iTournamentUI;

		// Every view is hidden first, so exactly one view is left active, including the reward
		// view.
		for(int i=0; i<(int)eTournamentUI.eTUI_Max; i++)
		{
			m_ObjUI[i].SetActive(false);
		}
		
		m_ObjUI[(int)m_eTournamentUI].SetActive(true);

		if(m_eTournamentUI == eTournamentUI.eTUI_WeekRanking)
		{
			SetMyInfo();

			StartCoroutine("SetListWeekRanking");

			// The league tab is synced to the player's own league; setting isChecked fires League1
			// or League2, which sends a request only if the tab differs from m_eCurrentTab.
			m_eCurrentTab = MyInfoMgr.instance.m_eTournamentMyReague;
			
			if(!m_Tab[(int)m_eCurrentTab].isChecked)
			{
				if(m_eCurrentTab == eTournamentReague.eTournamentReague_1)
				{
					m_Tab[(int)eTournamentReague.eTournamentReague_1].isChecked = true;
				}
				else if(m_eCurrentTab == eTournamentReague.eTournamentReague_2)
				{
					m_Tab[(int)eTournamentReague.eTournamentReague_2].isChecked = true;
				}
			}
		}
		else if(m_eTournamentUI == eTournamentUI.eTUI_WaitingRoon)
		{
			// UpdateWaitingRoom rechecks the open view, which at this point is already the waiting
			// room.
			UpdateWaitingRoom();
		}
	}

	public void SetMyInfo()
	{
		//Name
		m_TextName.text = MyInfoMgr.instance.Nickname;
		//LadderRank
		m_TextLadderRank.text = TableManager.instance.GetLadderText(MyInfoMgr.instance.m_LadderInfo.m_iMaxLadderRank);
		
		// With the format "#,###,###0", 1234567 shows as "1,234,567" and 0 shows as "0".
		m_TextPointValue.text = String.Format("{0:#,###,###0}", MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekScore);
		
		// A ranking of zero or less means unranked and shows a dash.
		if (0 < MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekRanking)
		{
			m_TextRankingValue.text = String.Format("{0:#,###,###0}", MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekRanking) + TableManager.instance.GetString(26);
		}
		else
		{
			m_TextRankingValue.text = "-";
		}
		
		m_TextWeekWinValue.text = String.Format("{0:#,###,###0}", MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekWin) + TableManager.instance.GetString(69);
		
		m_TextLastWinValue.text = String.Format("{0:#,###,###0}", MyInfoMgr.instance.m_TournamentMyInfo.m_iTotalWin) + TableManager.instance.GetString(69);

		// Leagues other than the first two leave the previous mark sprite in place.
		if (eTournamentReague.eTournamentReague_1 == MyInfoMgr.instance.m_eTournamentMyReague)
		{
			m_imgMarkLeague.spriteName = "icon_tournament_1st";
		}
		else if (eTournamentReague.eTournamentReague_2 == MyInfoMgr.instance.m_eTournamentMyReague)
		{
			m_imgMarkLeague.spriteName = "icon_tournament_2nd";
		}

		m_imgMarkLeague.MakePixelPerfect();
		
		StartCoroutine("SetMyPhotoImage");

		// Stopping before starting keeps a single ping loop running, even when SetMyInfo is called
		// repeatedly.
		StopCoroutine("SetPingText");
		StartCoroutine("SetPingText");
	}

	IEnumerator SetMyPhotoImage()
	{
		// The photo load is delayed 1.5 seconds after the ranking view opens.
		yield return new WaitForSeconds(1.5f);

		TableManager.instance.LoadPhotoFile(MyInfoMgr.instance.ID, MyInfoMgr.instance.Image_url, m_TexPhoto);

		StopCoroutine("SetMyPhotoImage");
	}

	public void BtnClose()
	{
		// Any pending search is cancelled and the panel is deactivated before the lobby switches
		// back to the main panel.
		CloseFindUserPanel();

		LobbyMgr.instance.SetPanel(PanelType.MAIN, PanelType.NONE);
		LobbyMgr.instance.m_PanelList[8].SetActive(true);

	}
	
	/// <summary>
	/// Refreshes the ping every half second by starting a fresh copy of itself; it stops only
	/// through StopCoroutine("SetPingText").
	/// </summary>
	IEnumerator SetPingText()
	{
		yield return new WaitForSeconds(0.5f);

		SetPingImage();
		m_TextWifi.text = LobbyMgr.instance.m_LPing.ToString() + "ms";

		StartCoroutine("SetPingText");
	}

	void SetPingImage()
	{
		// Ping below 30 ms shows ping_3, 30 to 59 ms shows ping_2, and 60 ms or more shows ping_1.
		if (LobbyMgr.instance.m_LPing < 30)
		{
			m_ImgPing.spriteName = "ping_3";
		}
		else if (LobbyMgr.instance.m_LPing < 60)
		{
			m_ImgPing.spriteName = "ping_2";
		}
		else
		{
			m_ImgPing.spriteName = "ping_1";
		}
		
		m_ImgPing.MakePixelPerfect();
	}

	//_****************************************************
	//펀치 관련
	//******************************************************
	public void SetPunchIcon()
	{
		// One icon per remaining punch: a count of 3 shows icons 0 to 2 and hides 3 and 4.
		for(int i=0; i<(int)eTournament.eT_ICON_MAX; i++)
		{
			if(i < MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount)
			{
				m_ImgPunchIcon[i].gameObject.SetActive(true);
			}
			else
			{
				m_ImgPunchIcon[i].gameObject.SetActive(false);
			}
		}

		// The recharge clock is shown only while a recharge time is pending.
		if(0 >= MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchChargeRemain)
		{
			m_ImgClock.gameObject.SetActive(false);
			m_TextPunchTime.gameObject.SetActive(false);
			StopCoroutine("PunchTime");
		}
		else
		{
			m_ImgClock.gameObject.SetActive(true);
			m_TextPunchTime.gameObject.SetActive(true);
			StartCoroutine("PunchTime");
		}
	}

	IEnumerator PunchTime()
	{
		// Remaining time is the server-given remaining seconds minus the time elapsed since
		// m_PunchCurrTime. For example, 300 remaining with 120 elapsed shows 180.
		double currTime = MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchChargeRemain - (DateTime.Now - MyInfoMgr.instance.m_PunchCurrTime).TotalSeconds;
			
		if(currTime >= 0)
		{
			m_TextPunchTime.text = TimeConvert.ConvertElectronic((int)currTime);
			
			yield return new WaitForSeconds(1.0f);
			
			// Restarts itself each second until the remaining time drops below zero.
			StartCoroutine("PunchTime");
		}
		else
		{
			StopCoroutine("PunchTime");
		}
	}

	//_****************************************************
	//주간 랭킹 관련
	//******************************************************
	public void UpdateWeekRanking()
	{
		// Ranking refreshes are ignored unless the ranking view is open.
		if(m_eTournamentUI != eTournamentUI.eTUI_WeekRanking)
			return;
		
		StartCoroutine ("SetListWeekRanking");
	}

	public void InitListWeekRanking()
	{
		foreach(GameObject obj in m_UIList)
		{
			DestroyObject(obj);
		}
		
		m_UIList.Clear();
	}
	

	IEnumerator SetListWeekRanking()
	{
		// Old rows are destroyed and the routine waits one frame, because Unity removes destroyed
		// objects at the end of the frame and Reposition would still count them.
		InitListWeekRanking();

		yield return null;

		if (null != m_ListWeekRanking)
		{
			m_ListWeekRanking.gameObject.SetActive(true);

			UIDraggablePanel	DraggableComponent = m_ListWeekRanking.GetComponent<UIDraggablePanel>();
			UIGrid				GridComponent = m_ListWeekRanking.GetComponentInChildren<UIGrid>();
			
			if (null != GridComponent && null != DraggableComponent)
			{
				object objClone = Resources.Load ("UI/TournamentListItem");
		
				if (objClone != null)
				{
					// One row prefab is cloned per ranking entry, parented under the grid with a
					// reset transform, and wired to the draggable panel so the rows scroll.
					foreach (Protocol.tournament_info Data in MyInfoMgr.instance.TournamentRankingList)
					{
						GameObject objItem = Instantiate(objClone as GameObject) as GameObject;
						
						if (null == objItem)
							continue;

						objItem.transform.parent = GridComponent.transform;
						objItem.transform.localPosition = Vector3.zero;
						objItem.transform.localScale = Vector3.one;
						objItem.transform.localRotation = Quaternion.identity;
						objItem.GetComponent<UIDragPanelContents>().draggablePanel = DraggableComponent;
						
						objItem.GetComponent<TournamentListItemWeek>().SetData(Data);
						m_UIList.Add(objItem);
					}
				}

				GridComponent.Reposition();

				DraggableComponent.ResetPosition();
				
				// With fewer than 5 rows the list fits without scrolling, so dragging is turned
				// off.
				if (5 > m_UIList.Count)
					DraggableComponent.enabled = false;
				else
					DraggableComponent.enabled = true;
			}
		}

		StopCoroutine("SetListWeekRanking");
	}


	public void League1(bool bState)
	{
		// Checkbox callbacks also fire on uncheck, so only the checked state is handled.
		if(!bState)
			return;

		if(eTournamentReague.eTournamentReague_1 != m_eCurrentTab)
		{
			m_eCurrentTab = eTournamentReague.eTournamentReague_1;

	
			// The current tab is updated before the request goes out, so repeated toggles to the
			// same league send nothing.
			SendPacket.instance.RequestOpenTournament((int)m_eCurrentTab);
	
			m_ImgMedalInfo.spriteName = "tournament_medal_info_area_1st_stage";
			
			m_ImgMedalInfo.MakePixelPerfect();
		}

	}

	public void League2(bool bState)
	{
		
		if(!bState)
			return;

		if(eTournamentReague.eTournamentReague_2 != m_eCurrentTab)
		{
			m_eCurrentTab = eTournamentReague.eTournamentReague_2;


			SendPacket.instance.RequestOpenTournament((int)m_eCurrentTab);
	
			m_ImgMedalInfo.spriteName = "tournament_medal_info_area_2nd_stage";
			
			m_ImgMedalInfo.MakePixelPerfect();
		}
	}

	public void League3(bool bState)
	{
			
		if(!bState)
			return;
	}

	/// <summary>
	/// While MyInfoMgr is loading, the press is ignored.
	/// </summary>
	public void BtnUserFind()//사인인 도중에 버튼이 눌리지 못하게...
	{
		if (MyInfoMgr.instance.m_bLoading) return;

		CheckPunchCount();

	}

	public void CheckPunchCount()
	{
		// With no punches left, the player is offered a purchase, and BuyPunch runs on confirm;
		// otherwise the league-specific entry prompt is shown.
		if( 0 < MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount )
		{
			CheckLeague();
		}
		else
		{
			MessageBox.CallMessageBoxSub(MessageBoxType.EVENT_ENTERCANCEL, 
			                             4004,
			                             4005,
			                             this.gameObject,"BuyPunch");
		}
	}

	public void BuyPunch()
	{
		// A second confirmation follows, and SendBuyPunch runs when it is accepted.
		MessageBox.CallMessageBox(MessageBoxType.EVENT_BUY_PUNCH, 4006, this.gameObject, "SendBuyPunch");
	}

	public void SendBuyPunch()
	{
		SendPacket.instance.RequestAddPunch(53, 0, true);//구매
	}

	public void CheckLeague()
	{
		// Each league uses its own prompt strings; both confirm into GotoTournament, and other
		// leagues get no prompt.
		if (eTournamentReague.eTournamentReague_1 == MyInfoMgr.instance.m_eTournamentMyReague)
		{
			MessageBox.CallMessageBoxSub(MessageBoxType.EVENT_ENTERCANCEL, 4000, 4001, this.gameObject, "GotoTournament");
		}
		else if (eTournamentReague.eTournamentReague_2 == MyInfoMgr.instance.m_eTournamentMyReague)
		{
			MessageBox.CallMessageBoxSub(MessageBoxType.EVENT_ENTERCANCEL, 4002, 4003, this.gameObject, "GotoTournament");
		}
	}

	public void GotoTournament()
	{
		// Prevents a second search request while loading or while a search is already pending.
		if(MyInfoMgr.instance.m_bLoading || m_bFindUser)
			return;

		// Sends the current character index together with that character's two equipped item keys.
		SendPacket.instance.RequestSearchTournament(MyInfoMgr.instance.CurrCharacter,
		                                            MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey,
		                                            MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);
	}


	public void FindUserStart()
	{
		m_bFindUser = true;
		
		m_ObjLoading.SetActive(true);
		
		m_BtnUserFind.SetActive(false);
	}

	public void FindUserOk()
	{
		// Clears the search flags but leaves the loading indicator and the hidden search button as
		// they are; FindEnd restores those.
		m_bFindUser = false;

		MyInfoMgr.instance.m_bLoading = false;
	}

	public void FindEnd()
	{
		m_bFindUser = false;

		MyInfoMgr.instance.m_bLoading = false;

		m_ObjLoading.SetActive(false);
		
		m_BtnUserFind.SetActive(true);
		
		m_ImgUserCountGauge.gameObject.SetActive(false);
	}

	public void CloseFindUserPanel()
	{
		// Only a pending search is cancelled on the server; FindEnd then restores the button and
		// hides the gauge.
		if( true == m_bFindUser )
		{
			//찾는 중이면 취소 메시지 보낸다.
			SendPacket.instance.RequestSearchTournamentCancle();
			FindEnd();
		}

		LobbyMgr.instance.SetGoldText(true);

		// Deactivating the panel triggers OnDisable, which stops every named coroutine.
		this.gameObject.SetActive(false);
	}

	public void SetTournamentUserCount(int iNowCount, int iMaxCount)
	{
		m_ImgUserCountGauge.gameObject.SetActive(true);
		// Gauge fill is a ratio: 12 of 32 players gives 0.375 and the label "12/32".
		m_ImgUserCountGauge.fillAmount = (float)iNowCount / (float)iMaxCount;
		
		m_TextUserCount.gameObject.SetActive(true);
		m_TextUserCount.text = iNowCount.ToString() + "/" + iMaxCount.ToString();
	}

	public void UpdateWaitingRoom()
	{
		if(m_eTournamentUI != eTournamentUI.eTUI_WaitingRoon)
			return;

		foreach(GameObject obj in m_GropImgList)
		{
			DestroyObject(obj);
		}

		// Brackets are redrawn, gold text is hidden while in the room, and the 32 slot photos are
		// then loaded in stages.
		SetGrop();

		LobbyMgr.instance.SetGoldText(false);

		StartCoroutine ("SetWatingRoomPhotoImage");
	}

	public void SetGrop()
	{
		foreach(GameObject obj in m_GropImgList)
		{
			DestroyObject(obj);
		}

		// The number of wins sets the bracket size. 0 gives 16 boxes of two slots ((0,1), (2,3) …
		// (30,31)). 1 gives 8 boxes of four. 2 gives 4 boxes of eight ((0,7) … (24,31)). 3 gives
		// two boxes, (0,15) and (16,31). 4 gives one box over all 32. Any other count draws no
		// bracket.
		switch(MyInfoMgr.instance.m_iTournamentWinCount)
		{
		case 0:
			{
				for(int j = 0; j<4; j++)
				{
					for(int i = 0; i<8; i+=2)
					{
						SetImageGrop(j, i+j*8, i+j*8+1);
					}
				}
			}
			break;
		case 1:
			{
				for(int j = 0; j<4; j++)
				{
					for(int i = 0; i<8; i+=4)
					{
						SetImageGrop(j, i+j*8, i+j*8+3);
					}
				}
			}
			break;
		case 2:
			{
				for(int j = 0; j<4; j++)
				{
					SetImageGrop(j, j*8, j*8+7);
				}
			}
			break;
		case 3:
			{
				for(int j = 0; j<4; j+=2)
				{
					SetImageGrop(j, j*8, j*8+15);
				}
			}
			break;
		case 4:
			{
				SetImageGrop(0, 0, m_iMaxUser-1);
			}
			break;
		}
		
		// A negative slot means the player has no seat, so no highlight is drawn.
		if(0 <= MyInfoMgr.instance.m_iTournamentSlot)
		{
			SetImageGropMy(4, MyInfoMgr.instance.m_iTournamentSlot);
		}
	}

	public void SetImageGropMy(int iImgIndex, int iMyIndex)
	{
		GameObject gropImg = Instantiate(m_ArrImgGropBack[iImgIndex]) as GameObject;
		if(null == gropImg)	return;
		
		// The highlight is centred on the player's slot and made 27 units larger than the slot
		// background on each axis.
		UISprite tempUI = m_ArrTexPhoto[iMyIndex].GetComponent<TournamentUserPhotoUI>().m_ImgBack;
		
		Vector3 tempVector = tempUI.transform.localScale;
		Vector3 itemVector = new Vector3(tempVector.x+27, tempVector.y+27);
		
		gropImg.transform.parent = m_ObjGropBack.transform;
		gropImg.transform.localPosition = m_ArrTexPhoto[iMyIndex].transform.localPosition;

		gropImg.transform.localScale = itemVector;
		gropImg.SetActive(true);

		m_GropImgList.Add(gropImg);
	}

	public void SetImageGrop(int iImgIndex, int iFirstIndex, int iLastIndex)
	{
		
		GameObject gropImg = Instantiate(m_ArrImgGropBack[iImgIndex]) as GameObject;
		if(null == gropImg)	return;
		
		// The top-left corner is the first slot's position moved half its background scale left
		// and up. The bottom-right corner is the last slot moved half right and down.
		UISprite firstUI = m_ArrTexPhoto[iFirstIndex].GetComponent<TournamentUserPhotoUI>().m_ImgBack;
		Vector3 firstVector = m_ArrTexPhoto[iFirstIndex].transform.localPosition;
		Vector3 tempFirstVector = firstUI.transform.localScale;
		Vector3 firstItemVector = new Vector3(firstVector.x-(tempFirstVector.x/2), firstVector.y+(tempFirstVector.y/2));
		
		UISprite lastUI = m_ArrTexPhoto[iLastIndex].GetComponent<TournamentUserPhotoUI>().m_ImgBack;
		Vector3 lastVector = m_ArrTexPhoto[iLastIndex].transform.localPosition;
		Vector3 tempLastVector = lastUI.transform.localScale;
		Vector3 lastItemVector = new Vector3(lastVector.x+(tempLastVector.x/2), lastVector.y-(tempLastVector.y/2));
		
		// The box centre is the midpoint of the two slot positions. Example: first slot at
		// (100,50) and last slot at (300,-50), each with scale 80, give corners (60,90) and
		// (340,-90), a centre of (200,0) and a size of (302,202), with 22 units of padding.
		Vector3 middleItemVector = new Vector3(firstVector.x+((lastVector.x - firstVector.x)/2), (firstVector.y == lastVector.y)?(firstVector.y):(firstVector.y+((lastVector.y - firstVector.y)/2)), firstVector.z);
		
		Vector3 gropVector = new Vector3(lastItemVector.x-firstItemVector.x+22, firstItemVector.y-lastItemVector.y+22);
		
		gropImg.transform.parent = m_ObjGropBack.transform;
		gropImg.transform.localPosition = middleItemVector;
		gropImg.transform.localScale = gropVector;
		gropImg.SetActive(true);
		
		m_GropImgList.Add(gropImg);
	}

	public void SetUpdatePhotoImage(int iIndex)
	{
		m_ArrTexPhoto[iIndex].GetComponent<TournamentUserPhotoUI>().UpdatePhoto(iIndex);
	}

	IEnumerator SetWatingRoomPhotoImage()
	{
		// Photos load one slot every 0.1 seconds, so all 32 finish after about 3.2 seconds.
		yield return null;

		for(int i = 0; i<m_iMaxUser; i++)
		{
			yield return new WaitForSeconds(0.1f);
			m_ArrTexPhoto[i].GetComponent<TournamentUserPhotoUI>().UpdatePhoto(i);
		}
		
		StopCoroutine ("SetWatingRoomPhotoImage");
	}

	public void SetWatingRoomTimeCount()
	{
		// Seconds left until m_TournamentTime; a time already past draws nothing.
		double iTimeCount = ((MyInfoMgr.instance.m_TournamentTime - DateTime.Now).TotalSeconds);
		
		if(iTimeCount == (double)m_iTimeCount)
			return;
		
		if(iTimeCount < 0)
			return;

		m_iTimeCount = (long)iTimeCount;

		// The digit sprites are 0 for hundreds, 1 for tens and 2 for ones. 245 shows 2, 4 and 5;
		// 37 hides index 0 and shows 3 and 7; 5 shows only index 2.
		if(m_iTimeCount > 99)
		{
			m_ImgTimeCount[2].spriteName = "num_main_ranking_b_" + (m_iTimeCount%10).ToString();
			m_ImgTimeCount[1].spriteName = "num_main_ranking_b_" + (m_iTimeCount%100/10).ToString();
			m_ImgTimeCount[0].spriteName = "num_main_ranking_b_" + (m_iTimeCount/100).ToString();
			
			m_ImgTimeCount[2].MakePixelPerfect();
			m_ImgTimeCount[1].MakePixelPerfect();
			m_ImgTimeCount[0].MakePixelPerfect();
			
			for(byte i = 0; i<3; i++)
			{
				m_ImgTimeCount[i].gameObject.SetActive(true);
			}
		}
		else if(m_iTimeCount > 9)
		{
			m_ImgTimeCount[2].gameObject.SetActive(true);
			m_ImgTimeCount[1].gameObject.SetActive(true);
			m_ImgTimeCount[0].gameObject.SetActive(false);
			
			m_ImgTimeCount[2].spriteName = "num_main_ranking_b_" + (m_iTimeCount%10).ToString();
			m_ImgTimeCount[1].spriteName = "num_main_ranking_b_" + (m_iTimeCount/10).ToString();
			
			m_ImgTimeCount[2].MakePixelPerfect();
			m_ImgTimeCount[1].MakePixelPerfect();
		}
		else if(m_iTimeCount >= 0)
		{
			m_ImgTimeCount[0].gameObject.SetActive(false);
			m_ImgTimeCount[1].gameObject.SetActive(false);
			m_ImgTimeCount[2].gameObject.SetActive(true);
			
			m_ImgTimeCount[2].spriteName = "num_main_ranking_b_" + m_iTimeCount.ToString();
			
			m_ImgTimeCount[2].MakePixelPerfect();
		}
		else
		{
			m_ImgTimeCount[0].gameObject.SetActive(false);
			m_ImgTimeCount[1].gameObject.SetActive(false);
			m_ImgTimeCount[2].gameObject.SetActive(false);
		}
	}
	//_****************************************************
	//보상 관련
	//******************************************************
	

	public void BtnReward()
	{
		m_ObjUI[(int)eTournamentUI.eTUI_Reward].SetActive(true);
		
		// The reward popup opens on the player's own league tab; checking that tab also fires
		// Reward1 or Reward2.
		m_eRewardCurrentTab = MyInfoMgr.instance.m_eTournamentMyReague;
		
		if(!m_RewardTab[(int)m_eRewardCurrentTab].isChecked)
		{
			if(m_eRewardCurrentTab == eTournamentReague.eTournamentReague_1)
			{
				m_RewardTab[(int)eTournamentReague.eTournamentReague_1].isChecked = true;
			}
			else if(m_eRewardCurrentTab == eTournamentReague.eTournamentReague_2)
			{
				m_RewardTab[(int)eTournamentReague.eTournamentReague_2].isChecked = true;
			}
		}

		SetReward();
	}
	
	public void Reward1(bool bState)
	{
		if(!bState)
			return;
		
		m_eRewardCurrentTab = eTournamentReague.eTournamentReague_1;
		
		SetReward();
	}
	
	public void Reward2(bool bState)
	{
		if(!bState)
			return;
		
		m_eRewardCurrentTab = eTournamentReague.eTournamentReague_2;
		
		SetReward();
	}
	
	public void Reward3(bool bState)
	{
	}
	
	public void SetReward()
	{
		m_TextTitle.text = TableManager.instance.GetString(442);
		
		for(int i=0; i<(int)eTournament.eT_ICON_MAX; i++)
		{
			m_ImgWinItemIcon1[i].gameObject.SetActive(false);
			m_ImgWinItemIcon2[i].gameObject.SetActive(false);
			m_ImgWinItemCount1[i].gameObject.SetActive(false);
			m_ImgWinItemCount2[i].gameObject.SetActive(false);
		}

		int iIndex = 0;
		// Rows with m_iWinNumber equal to 4 are skipped, and iIndex advances only for the kept
		// rows, so the kept rows must fit within the five icon slots.
		foreach(var row in TableManager.instance.m_TournamentRewardTable.m_TournamentRewardTable)
		{
			if(row.Value.m_iWinNumber == 4)
				continue;

			// A zero second reward ID marks a single-item reward; any other value fills both icon
			// columns.
			if(row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_1] == 0)//아이템 보상
			{
				m_ImgWinItemIcon1[iIndex].gameObject.SetActive(true);
				m_ImgWinItemIcon1[iIndex].spriteName = row.Value.m_strRewardIcon[(int)eTournamentReward.eTournamentReward_0];
				
				int iCount = 1;
				// A quantity is read only for reward type 4 and only if the ID is found in the Etc
				// table; otherwise it stays 1 and no badge is shown. A count of 3 shows
				// "result_bonus_x3".
				if(4 == row.Value.m_iRewardType[(int)eTournamentReward.eTournamentReward_0])
				{
					if(TableManager.instance.m_EtcTable.m_EtcTable.ContainsKey(row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_0]))
					{
						iCount = (int)TableManager.instance.m_EtcTable.m_EtcTable[row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_0]].m_iCount;
					}
				}
				if(1 < iCount)
				{
					m_ImgWinItemCount1[iIndex].gameObject.SetActive(true);
					m_ImgWinItemCount1[iIndex].spriteName = "result_bonus_x" + (iCount).ToString();
					
					m_ImgWinItemCount1[iIndex].MakePixelPerfect();
				}
			}
			else//아이템 보상 2개
			{
				m_ImgWinItemIcon1[iIndex].gameObject.SetActive(true);
				m_ImgWinItemIcon1[iIndex].spriteName = row.Value.m_strRewardIcon[(int)eTournamentReward.eTournamentReward_0];
				
				int iCount1 = 1;
				if(4 == row.Value.m_iRewardType[(int)eTournamentReward.eTournamentReward_0])
				{
					if(TableManager.instance.m_EtcTable.m_EtcTable.ContainsKey(row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_0]))
					{
						iCount1 = (int)TableManager.instance.m_EtcTable.m_EtcTable[row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_0]].m_iCount;
					}
				}
				if(1 < iCount1)
				{
					m_ImgWinItemCount1[iIndex].gameObject.SetActive(true);
					m_ImgWinItemCount1[iIndex].spriteName = "result_bonus_x" + (iCount1).ToString();
					
					m_ImgWinItemCount1[iIndex].MakePixelPerfect();
				}
				
				
				m_ImgWinItemIcon2[iIndex].gameObject.SetActive(true);
				m_ImgWinItemIcon2[iIndex].spriteName = row.Value.m_strRewardIcon[(int)eTournamentReward.eTournamentReward_1];
				
				int iCount2 = 1;
				if(4 == row.Value.m_iRewardType[(int)eTournamentReward.eTournamentReward_1])
				{
					if(TableManager.instance.m_EtcTable.m_EtcTable.ContainsKey(row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_1]))
					{
						iCount2 = (int)TableManager.instance.m_EtcTable.m_EtcTable[row.Value.m_iRewardID[(int)eTournamentReward.eTournamentReward_1]].m_iCount;
					}
				}
				if(1 < iCount2)
				{
					m_ImgWinItemCount2[iIndex].gameObject.SetActive(true);
					m_ImgWinItemCount2[iIndex].spriteName = "result_bonus_x" + (iCount2).ToString();
					
					m_ImgWinItemCount2[iIndex].MakePixelPerfect();
				}
			}

			iIndex+= 1;
		}
	}
	
	public void RewardClose()
	{
		// Hides only the reward view; the view underneath stays as it was.
		m_ObjUI[(int)eTournamentUI.eTUI_Reward].SetActive(false);
	}
}
