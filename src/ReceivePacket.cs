using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;
using Protocol;

/// <summary>
/// Handlers of the server's messages and of the opponent's fight reports, bound in
/// NetManager.SetupMsgHandler. A result of 0 means success.
/// </summary>
public class ReceivePacket : MonoBehaviour
{
	private static ReceivePacket s_Instance = null;
	public static ReceivePacket instance
	{
		get
		{
			// The scene is searched first so that an instance already placed there is reused.
			if( s_Instance == null )
			{
				s_Instance = FindObjectOfType(typeof(ReceivePacket)) as ReceivePacket;
			}

			// A new object is made only when none exists, so handlers still run in a scene that
			// lacks one. Awake then keeps that object across scene loads.
			if( s_Instance == null )
			{
				GameObject obj = new GameObject("ReceivePacket");
				s_Instance = obj.AddComponent(typeof (ReceivePacket)) as ReceivePacket;
			}

			return s_Instance;
		}
	}

	void OnApplicationQuit()
	{
		// Cleared at quit so the getter no longer hands out this instance once the application is
		// quitting.
		s_Instance = null;
	}

	void Awake()
	{
		// The object outlives scene loads, which is why handlers check the current scene before
		// touching that scene's manager.
		DontDestroyOnLoad (this);
		// The store's answer to the purchase started in ResultTryCash: a paid receipt goes to the server, a refusal is shown.
		GoogleIAB.purchaseSucceededEvent = (signature, signedData) => SendPacket.instance.RequestAddCash(signature, signedData);
		GoogleIAB.purchaseFailedEvent = error => MessageBox.CallMessageBox(MessageBoxType.OK, error);
	}

	bool IsLobby()
	{
		// Scene names are compared as exact strings. Renaming the LobbyScene or Room scene
		// silently turns off every lobby or room branch.
		return "LobbyScene" == Application.loadedLevelName;
	}

	bool IsRoom()
	{
		return "Room" == Application.loadedLevelName;
	}

	bool IsFight()
	{
		// A fight needs both the game scene type and a spawned player. Until the player exists,
		// fight reports are dropped.
		return eSceneType.eSceneType_Game == MyInfoMgr.instance.m_SceneType && null != FightSceneMgr.instance.ScrPlayer;
	}

	// Removes the loading box or the message box shown while a request was pending.
	void CloseMessageBox()
	{
		// The loading flag is cleared even when no box is open, so a request that showed no box
		// still ends its wait here.
		MyInfoMgr.instance.m_bLoading = false;
		if( null != MyInfoMgr.instance.m_MessageBox )
		{
			// DestroyImmediate removes the box within this call rather than at the end of the
			// frame.
			DestroyImmediate(MyInfoMgr.instance.m_MessageBox);
			MyInfoMgr.instance.m_MessageBox = null;
		}
	}

	void SetMoneyLabel()
	{
		if( IsLobby() && null != LobbyMgr.instance.m_CashLabel )
		{
			// The number is grouped with the current culture's separator, e.g. 1,234,567. The
			// final 0 makes zero print as 0 instead of an empty string.
			LobbyMgr.instance.m_CashLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Medal);
			LobbyMgr.instance.m_PointLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Point);
			LobbyMgr.instance.m_BadgeLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Badge);
		}
		else if( IsRoom() && null != RoomMgr.instance.m_CashLabel )
		{
			RoomMgr.instance.m_CashLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Medal);
			RoomMgr.instance.m_PointLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Point);
			RoomMgr.instance.m_BadgeLabel.text = string.Format("{0:#,###,###0}", MyInfoMgr.instance.Badge);
		}
	}

	// The lobby's game mode panel while it is shown, else null.
	GameMode GetGameMode()
	{
		// Index 8 of the panel list holds the GameMode component. A hidden panel counts as absent,
		// so updates aimed at it are skipped.
		return IsLobby() && LobbyMgr.instance.m_PanelList[8].activeSelf ? LobbyMgr.instance.m_PanelList[8].GetComponent<GameMode>() : null;
	}

	// Queued for the lobby's reward popup (LobbyMgr shows them in turn).
	void AddRewardPopup(int type, int key)
	{
		RewardPopupInfo Info = new RewardPopupInfo();
		Info.m_iType = type;
		Info.m_iRankRewardKey = key;
		MyInfoMgr.instance.m_ListRewardPopup.Add(Info);
	}

	#region Login
	public bool InformTransferServer(HostID remote, RmiContext rmiContext, string ip, ushort port)
	{
		// Both flags are set before reconnecting. When the new server's login answer arrives,
		// ResultLogin sees m_bSeverChange and sends the queued packets again.
		MyInfoMgr.instance.m_bSeverChange = true;
		MyInfoMgr.instance.m_bServerLogin = true;
		// The old connection is closed before connecting to the given address.
		NetManager.instance.Close();
		NetManager.instance.Connect(ip, port);
		return true;
	}

	public bool ResultServer(HostID remote, RmiContext rmiContext, int result, string id, string ip, ushort port)
	{
		if( 0 != result )
		{
			NetManager.instance.Close();
			// The button callbacks are given as method names of NetManager's object, so they must
			// match those methods exactly.
			MessageBox.CallMessageBoxC(MessageBoxType.OKCANEL, "ff_fight_popup_server_fail", NetManager.instance.gameObject, "ReGameConnection", "GameQuit");
			return true;
		}

		// Unlike InformTransferServer, this does not set m_bSeverChange. ResultLogin therefore
		// takes its resend path here only if m_bReConnect is set.
		MyInfoMgr.instance.m_bServerLogin = true;
		NetManager.instance.Close();
		NetManager.instance.Connect(ip, port);
		return true;
	}

	public bool ResultLogin(HostID remote, RmiContext rmiContext, int result, user_info userinfo, bool newweek, int remainsecond)
	{
		if( 0 != result )
		{
			NetManager.instance.Close();
			MessageBox.CallMessageBoxC(MessageBoxType.OKCANEL, "ff_fight_popup_server_fail", NetManager.instance.gameObject, "ReGameConnection", "GameQuit");
			return true;
		}

		// This must be taken before m_bLogin is set below; read afterwards, it would always be
		// false.
		bool bFirst = !MyInfoMgr.instance.m_bLogin;
		MyInfoMgr.instance.Myinfo = userinfo;
		MyInfoMgr.instance.m_bNewWeek = newweek;
		MyInfoMgr.instance.m_iRemainsecond = remainsecond;
		// The remaining seconds count from this moment, so the value and its time stamp must be
		// stored together.
		MyInfoMgr.instance.m_iCurrRemainsecond = DateTime.Now;
		MyInfoMgr.instance.m_bLogin = true;

		// The flags are cleared first, so a later login does not take this restore path again.
		if( MyInfoMgr.instance.m_bReConnect || MyInfoMgr.instance.m_bSeverChange )
		{
			MyInfoMgr.instance.m_bReConnect = false;
			MyInfoMgr.instance.m_bSeverChange = false;
			MyInfoMgr.instance.m_bWebOpen = false;
			CloseMessageBox();
			// A table value of 0 or less leaves Time.timeScale as it is, so a zero from the table
			// never stops game time.
			if( 0 < TableManager.instance.m_fTimeScale )
				Time.timeScale = TableManager.instance.m_fTimeScale;
			SendPacket.instance.RePacketSend();
		}

		// Only the first successful login in the Login scene moves on; later logins stay where
		// they are.
		if( bFirst && "Login" == Application.loadedLevelName )
		{
			// An account without a nickname picks one before the lobby.
			TitleMgr.instance.m_bChangeNickname = string.Empty == userinfo.m_Nickname;
			if( !MyInfoMgr.instance.ConfirmTerms )
				TitleMgr.instance.StartTerms();
			else
				TitleMgr.instance.GameStart();
		}
		return true;
	}

	public bool ResultRegister(HostID remote, RmiContext rmiContext, int result, string id)
	{
		return true;
	}

	public bool ResultPrepare(HostID remote, RmiContext rmiContext)
	{
		return true;
	}

	public bool TestPingPacket(HostID remote, RmiContext rmiContext, string text)
	{
		return true;
	}

	public bool InformSendDataComplete(HostID remote, RmiContext rmiContext)
	{
		if( "Login" == Application.loadedLevelName )
		{
			TitleMgr.instance.m_Loading.SetActive(false);
			TitleMgr.instance.m_StartBtn.SetActive(true);
		}
		return true;
	}

	public bool InformRefresh(HostID remote, RmiContext rmiContext)
	{
		MyInfoMgr.instance.m_bRefresh = true;
		return true;
	}

	public bool ResultChangeNickName(HostID remote, RmiContext rmiContext, int result, string nickname)
	{
		// Outside the Login scene the answer is ignored, success included.
		if( "Login" != Application.loadedLevelName )
			return true;

		if( 0 != result )
		{
			TitleMgr.instance.ChangeNicknameApplyClear();
			MessageBox.CallMessageBoxE(78, string.Empty, 1.0f, false, false);
			return true;
		}

		MyInfoMgr.instance.Nickname = nickname;
		TitleMgr.instance.StartLobbyScene();
		return true;
	}

	public bool ResultWithdrawal(HostID remote, RmiContext rmiContext, int result)
	{
		if( 0 == result )
			MainGameObject.Instance.withdrawCyronexSdk();
		return true;
	}

	public bool RequestConfirmWithdrawal(HostID remote, RmiContext rmiContext)
	{
		// The server's confirmation request is answered yes at once, without asking the player.
		SendPacket.instance.ReportConfirmWithdrawal(true);
		return true;
	}

	public bool InformWithdrawal(HostID remote, RmiContext rmiContext, string id)
	{
		// The leaving user is dropped from the friend list, the friend-score list and the ranking
		// list.
		MyInfoMgr.instance.App_FriendList.Remove(id);
		MyInfoMgr.instance.FriendScoreList.Remove(id);
		MyInfoMgr.instance.ScoreList.RemoveAll(Data => Data.strID == id);
		return true;
	}

	public bool InformHack(HostID remote, RmiContext rmiContext)
	{
		TableManager.instance.GameQuit();
		return true;
	}
	#endregion

	#region Money
	public bool InformPoint(HostID remote, RmiContext rmiContext, int point)
	{
		MyInfoMgr.instance.Point = point;
		SetMoneyLabel();
		return true;
	}

	public bool InformBadge(HostID remote, RmiContext rmiContext, int badge)
	{
		MyInfoMgr.instance.Badge = badge;
		SetMoneyLabel();
		return true;
	}

	public bool InformMedal(HostID remote, RmiContext rmiContext, int medal)
	{
		MyInfoMgr.instance.Medal = medal;
		SetMoneyLabel();
		return true;
	}

	public bool ResultAddPoint(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 != result )
			MessageBox.CallMessageBox(MessageBoxType.OK, 713);
		return true;
	}

	public bool ResultAddBadge(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 != result )
			MessageBox.CallMessageBoxE(502);
		return true;
	}

	public bool ResultTryCash(HostID remote, RmiContext rmiContext, int result, short reckey, long payload)
	{
		CloseMessageBox();
		if( 0 == result )
			GoogleIAB.purchaseProduct(TableManager.instance.m_CashTable.m_CashTable[reckey].m_strID, payload.ToString());
		return true;
	}

	public bool ResultAddCash(HostID remote, RmiContext rmiContext, int result, int count, int textid)
	{
		CloseMessageBox();
		if( 0 == result )
			MessageBox.CallMessageBox(MessageBoxType.OK, textid, null, string.Empty, string.Empty, count.ToString());
		return true;
	}

	public bool InformAddCash(HostID remote, RmiContext rmiContext, short reckey)
	{
		if( IsLobby() )
			LobbyMgr.instance.UpdataCashShopPanel();
		return true;
	}

	public bool InformEventProductList(HostID remote, RmiContext rmiContext, bool bEventProduct, bool bMonthPay)
	{
		MyInfoMgr.instance.EventProduct = bEventProduct;
		MyInfoMgr.instance.MonthPay = bMonthPay;
		if( IsLobby() )
			LobbyMgr.instance.UpdataCashShopPanel();
		return true;
	}

	public bool ResultReview(HostID remote, RmiContext rmiContext, int result)
	{
		if( 0 == result )
			MyInfoMgr.instance.IsReview = true;
		return true;
	}

	public bool ResultCoupon(HostID remote, RmiContext rmiContext, int result, string couponid)
	{
		CloseMessageBox();
		if( 0 != result )
			MessageBox.CallMessageBox(MessageBoxType.OK, 720);
		return true;
	}

	public bool ResultEventPrize(HostID remote, RmiContext rmiContext, int result, int testid, string weburl)
	{
		if( 0 == result )
			MessageBox.CallMessageBox(MessageBoxType.OK, testid);
		return true;
	}

	public bool InformPopup(HostID remote, RmiContext rmiContext, long key, string comment, string weburl)
	{
		MessageBox.CallMessageBox(MessageBoxType.OK, comment);
		return true;
	}

	public bool InformNotice(HostID remote, RmiContext rmiContext, string notice)
	{
		MyInfoMgr.instance.m_strInGameNotice = notice;
		if( null == MyInfoMgr.instance.m_InGameNotice )
			MyInfoMgr.instance.m_InGameNotice = Instantiate(Resources.Load("UI/InGameNotice")) as GameObject;
		MyInfoMgr.instance.m_InGameNotice.GetComponent<InGameNotice>().NoticePlay();
		return true;
	}
	#endregion

	#region Heart / Punch
	public bool InformHeartCount(HostID remote, RmiContext rmiContext, int type, int iHeartCount, int iUpdateRemainSecond)
	{
		// Only type 1 sets the delete flag; any other type clears it.
		MyInfoMgr.instance.m_bHeartDelete = 1 == type;
		MyInfoMgr.instance.m_iHeartCount = iHeartCount;
		MyInfoMgr.instance.m_HeartTime = iUpdateRemainSecond;
		MyInfoMgr.instance.m_HeartCurrTime = DateTime.Now;
		// Entry 0 is null until the lobby's heart icons exist. The count is still stored for
		// later.
		if( IsLobby() && LobbyMgr.instance.m_HeartList[0] != null )
			LobbyMgr.instance.SetHeartCount();
		return true;
	}

	public bool ResultAddHeart(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		return true;
	}

	public bool ResultAddHeartItem(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 != result )
			MessageBox.CallMessageBox(MessageBoxType.OK, 713);
		return true;
	}

	public bool InformPunchCount(HostID remote, RmiContext rmiContext, int type, int iPunchCount, int iUpdateRemainSecond)
	{
		MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchCount = iPunchCount;
		MyInfoMgr.instance.m_TournamentMyInfo.m_iPunchChargeRemain = iUpdateRemainSecond;
		MyInfoMgr.instance.m_PunchCurrTime = DateTime.Now;
		if( IsLobby() )
			LobbyMgr.instance.UpdateTournamentPunchCount();
		return true;
	}

	public bool ResultAddPunch(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 != result )
			MessageBox.CallMessageBox(MessageBoxType.OK, 4009);
		return true;
	}
	#endregion

	#region Friend / Score
	public bool InformScore(HostID remote, RmiContext rmiContext, int gamemode, int modelevel, int score)
	{
		// An unknown mode, or a level past the stored list, is ignored; the list never grows here.
		if( !MyInfoMgr.instance.MyScoreList.ContainsKey(gamemode) || MyInfoMgr.instance.MyScoreList[gamemode].m_ScoreList.Count <= modelevel )
			return true;

		// m_iBestScore takes the stored score before it is overwritten. Example: stored 800 and
		// new 950 give m_iBestScore 800 and a stored 950. An equal or lower score sets no flag.
		if( MyInfoMgr.instance.MyScoreList[gamemode].m_ScoreList[modelevel] < score )
		{
			MyInfoMgr.instance.m_iBestScore = MyInfoMgr.instance.MyScoreList[gamemode].m_ScoreList[modelevel];
			MyInfoMgr.instance.m_iBestScoreStage = modelevel;
			MyInfoMgr.instance.m_bBestScore = true;
		}
		MyInfoMgr.instance.MyScoreList[gamemode].m_ScoreList[modelevel] = score;
		return true;
	}

	public bool InformUserScore(HostID remote, RmiContext rmiContext, FastArray<score_info> scorelist)
	{
		int iTotal = 0;
		for( int i = 0; i < scorelist.Count; ++i )
		{
			// Each mode's entry is replaced whole.
			MyInfoMgr.instance.MyScoreList[scorelist[i].m_GameMode] = scorelist[i];
			for( int j = 0; j < scorelist[i].m_ScoreList.Count; ++j )
				iTotal += scorelist[i].m_ScoreList[j];
		}

		// The own row is removed before the new one is added, so the ranking list holds one row
		// per ID.
		MyInfoMgr.instance.ScoreList.RemoveAll(Data => Data.strID == MyInfoMgr.instance.ID);
		Ranking_score Score = new Ranking_score();
		Score.strID = MyInfoMgr.instance.ID;
		Score.TotalScore = iTotal;
		Score.ChIndex = MyInfoMgr.instance.CurrCharacter;
		MyInfoMgr.instance.ScoreList.Add(Score);
		return true;
	}

	public bool InformNeighborScore(HostID remote, RmiContext rmiContext, FastArray<neighbor_score_info> neighborscorelist, bool end)
	{
		for( int i = 0; i < neighborscorelist.Count; ++i )
		{
			neighbor_score_info Info = neighborscorelist[i];
			MyInfoMgr.instance.FriendScoreList[Info.m_ID] = Info;
			// Each neighbor follows the same rule: its old row is removed, then the new one is
			// added.
			MyInfoMgr.instance.ScoreList.RemoveAll(Data => Data.strID == Info.m_ID);

			Ranking_score Score = new Ranking_score();
			Score.strID = Info.m_ID;
			Score.TotalScore = Info.m_Score;
			MyInfoMgr.instance.ScoreList.Add(Score);
		}

		// The lobby refresh waits for the batch marked end.
		if( end && IsLobby() )
			LobbyMgr.instance.SetRankingCount();
		return true;
	}

	public bool InformWinningStreak(HostID remote, RmiContext rmiContext, short charreckey, int winningstreak, int todaywinningstreak)
	{
		MyInfoMgr.instance.m_LadderInfo.m_iCurrWinningStreak = winningstreak;
		return true;
	}

	public bool InformAddNeighbor(HostID remote, RmiContext rmiContext, FastArray<neighbor_info> neighborlist, bool end)
	{
		for( int i = 0; i < neighborlist.Count; ++i )
			MyInfoMgr.instance.App_FriendList[neighborlist[i].m_ID] = neighborlist[i];

		if( end && IsLobby() )
			LobbyMgr.instance.ReSetFriendList();
		return true;
	}

	public bool InformOnline(HostID remote, RmiContext rmiContext, string id, bool online)
	{
		if( MyInfoMgr.instance.App_FriendList.ContainsKey(id) )
			MyInfoMgr.instance.App_FriendList[id].m_Online = online;
		if( MyInfoMgr.instance.RevengeList.ContainsKey(id) )
			MyInfoMgr.instance.RevengeList[id].m_Online = online;

		if( IsLobby() )
		{
			LobbyMgr.instance.ReSetFriendList();
			if( null != GetGameMode() )
				GetGameMode().SetOnline(id);
		}
		return true;
	}

	public bool InformSaveOption(HostID remote, RmiContext rmiContext, string id, uint option)
	{
		if( MyInfoMgr.instance.App_FriendList.ContainsKey(id) )
			MyInfoMgr.instance.App_FriendList[id].m_SaveOption = option;
		return true;
	}

	public bool ResultSaveOption(HostID remote, RmiContext rmiContext, int result, uint option)
	{
		if( 0 == result )
			MyInfoMgr.instance.SaveOption = option;
		return true;
	}

	public bool ResultGiveHeart(HostID remote, RmiContext rmiContext, int result, string neighborid, int remainsecond)
	{
		CloseMessageBox();
		if( 0 == result && MyInfoMgr.instance.App_FriendList.ContainsKey(neighborid) )
		{
			MyInfoMgr.instance.App_FriendList[neighborid].m_GiftHeartRemainTime = remainsecond;
			MyInfoMgr.instance.App_FriendList[neighborid].m_CurrTime = DateTime.Now;
			if( IsLobby() )
			{
				LobbyMgr.instance.ReSetFriendList();
				foreach( ScoreListItem row in LobbyMgr.instance.m_WeekListPanel.GetComponentsInChildren<ScoreListItem>() )
					if( row.m_Score_info.strID == neighborid ) row.StartTimeCheck();
			}
		}
		return true;
	}

	public bool InformInviteList(HostID remote, RmiContext rmiContext, FastArray<invite_info> invitelist, bool end)
	{
		for( int i = 0; i < invitelist.Count; ++i )
		{
			if( MyInfoMgr.instance.FriendList.ContainsKey(invitelist[i].m_ID) )
			{
				MyInfoMgr.instance.FriendList[invitelist[i].m_ID].m_GiftHeartRemainTime = invitelist[i].m_RemainSecond;
				MyInfoMgr.instance.FriendList[invitelist[i].m_ID].m_CurrTime = DateTime.Now;
			}
		}

		if( end && IsLobby() )
		{
			LobbyMgr.instance.m_PanelList[3].SetActive(true);
			LobbyMgr.instance.m_FriendCount.text = TableManager.instance.GetString(36)+ ":" + MyInfoMgr.instance.m_iInviteCount.ToString() + TableManager.instance.GetString(37);
			// The invite event stays shown while the count is 10 or less.
			LobbyMgr.instance.m_FriendAddEvent.SetActive(10 >= MyInfoMgr.instance.m_iInviteCount);
			LobbyMgr.instance.SetAddFriendList();
		}
		return true;
	}

	public bool ResultAddInvite(HostID remote, RmiContext rmiContext, int result, string inviteid, int remainsecond)
	{
		CloseMessageBox();
		if( 0 == result && MyInfoMgr.instance.FriendList.ContainsKey(inviteid) )
		{
			MyInfoMgr.instance.FriendList[inviteid].m_GiftHeartRemainTime = remainsecond;
			MyInfoMgr.instance.FriendList[inviteid].m_CurrTime = DateTime.Now;
		}
		return true;
	}

	public bool InformInviteCount(HostID remote, RmiContext rmiContext, int count, bool reward)
	{
		MyInfoMgr.instance.m_iInviteCount = count;
		if( IsLobby() && LobbyMgr.instance.m_PanelList[3].activeSelf )
			LobbyMgr.instance.m_FriendCount.text = TableManager.instance.GetString(36)+ ":" + count.ToString() + TableManager.instance.GetString(37);
		return true;
	}

	public bool InformEventReward(HostID remote, RmiContext rmiContext, string rewardicon, int count1, int textid1, string rewardicon2, int count2, int textid2, int invitecount)
	{
		if( IsLobby() )
			LobbyMgr.instance.SetEventPanel(rewardicon, count1, textid1, rewardicon2, count2, textid2, invitecount);
		return true;
	}

	public bool InformUserPing(HostID remote, RmiContext rmiContext, long time)
	{
		if( IsLobby() )
			LobbyMgr.instance.SetPing(time);
		else if( IsRoom() )
			RoomMgr.instance.SetPingMy(time);
		else if( IsFight() && MyInfoMgr.instance.IsPvPMode() )
			FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.SetPing(time);
		return true;
	}

	public bool InformFriendPing(HostID remote, RmiContext rmiContext, string id, long time)
	{
		if( IsLobby() )
		{
			foreach( FriendListItem Friend in LobbyMgr.instance.m_VsListPanel.GetComponentsInChildren<FriendListItem>() )
			{
				if( Friend.m_User_info.m_ID == id )
					Friend.SetPing(time);
			}
		}
		return true;
	}

	public bool InformLadderMatchUserPing(HostID remote, RmiContext rmiContext, long time, bool bpenalty)
	{
		if( IsRoom() )
		{
			RoomMgr.instance.SetPingMatch(time);
			RoomMgr.instance.SetChSelectPenaltyExit(bpenalty);
		}
		else if( IsFight() )
			FightSceneMgr.instance.ScrEnemy.ScrGaugeBar.SetPing(time);
		return true;
	}

	public bool RequestPingTest(HostID remote, RmiContext rmiContext, long time)
	{
		SendPacket.instance.ReportPingTest(time);
		return true;
	}
	#endregion

	#region Memo
	public bool ResultGiftHeartList(HostID remote, RmiContext rmiContext, int result, int memocount)
	{
		MyInfoMgr.instance.m_iMemoCount = memocount;
		// MemoList is emptied here and refilled by the InformGiftHeartList batches, so those
		// batches must arrive after this result.
		MyInfoMgr.instance.MemoList.Clear();
		return true;
	}

	public bool InformGiftHeartList(HostID remote, RmiContext rmiContext, FastArray<memo_info> memolist, bool bEnd)
	{
		for( int i = 0; i < memolist.Count; ++i )
			MyInfoMgr.instance.MemoList[memolist[i].m_MemoDBKey] = MyInfoMgr.instance.MemoInfoList[memolist[i].m_MemoDBKey] = memolist[i];

		if( bEnd && IsLobby() )
			LobbyMgr.instance.SetMemoList();
		return true;
	}

	public bool InformMemoCount(HostID remote, RmiContext rmiContext, int memocount)
	{
		MyInfoMgr.instance.m_iMemoCount = memocount;
		if( IsLobby() && null != LobbyMgr.instance.m_MessageBg )
		{
			LobbyMgr.instance.m_MessageCountText.text = 0 < memocount ? memocount.ToString() : string.Empty;
			LobbyMgr.instance.m_MessageBg.SetActive(0 < memocount);
		}
		return true;
	}

	public bool InformMemoAlter(HostID remote, RmiContext rmiContext, int altercount)
	{
		// The change is relative: a count of 5 with altercount −2 gives 3.
		return InformMemoCount(remote, rmiContext, MyInfoMgr.instance.m_iMemoCount + altercount);
	}

	public bool ResultMemoTakeItem(HostID remote, RmiContext rmiContext, int result, long memodbkey, long itemdbkey)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 48);
			return true;
		}

		MyInfoMgr.instance.PostItemList.Remove(itemdbkey);
		MyInfoMgr.instance.MemoList.Remove(memodbkey);
		// The count shown is the number of memos still held, not a value from the server.
		InformMemoCount(remote, rmiContext, MyInfoMgr.instance.MemoList.Count);
		if( IsLobby() )
			LobbyMgr.instance.SetMemoList();
		return true;
	}

	public bool ResultReadGiftHeart(HostID remote, RmiContext rmiContext, int result, bool bReadAll, long memodbkey, bool bEnd)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			return true;
		}

		// In the lobby, MemoDelete removes the memo; elsewhere it is removed here.
		if( IsLobby() )
			LobbyMgr.instance.MemoDelete(bReadAll, memodbkey);
		else
			MyInfoMgr.instance.MemoList.Remove(memodbkey);

		// Only the last answer of a batch closes the box and refreshes the count and the list.
		if( bEnd )
		{
			CloseMessageBox();
			InformMemoCount(remote, rmiContext, MyInfoMgr.instance.MemoList.Count);
			if( IsLobby() )
				LobbyMgr.instance.SetMemoList();
		}
		return true;
	}
	#endregion

	#region Character / Item
	public bool ResultAddChar(HostID remote, RmiContext rmiContext, int result, short reckey)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 713);
			return true;
		}

		if( IsRoom() )
			RoomMgr.instance.ChReSet();
		else if( IsLobby() && LobbyMgr.instance.m_PanelList[14].activeInHierarchy )
			LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().SetChInfo();
		return true;
	}

	public bool InformAddChar(HostID remote, RmiContext rmiContext, FastArray<char_info> charlist)
	{
		for( int i = 0; i < charlist.Count; ++i )
			MyInfoMgr.instance.CharList[charlist[i].m_RecKey] = charlist[i];
		return true;
	}

	public bool ResultReinforceChar(HostID remote, RmiContext rmiContext, int result, short reckey, byte upperreinforcelv, byte lowerreinforcelv)
	{
		CloseMessageBox();
		// The room's own loading flag is cleared whatever the result.
		if( IsRoom() )
			RoomMgr.instance.m_bLoading = false;
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 712);
			return true;
		}

		MyInfoMgr.instance.CharList[reckey].m_byUpperReinforceLv = upperreinforcelv;
		MyInfoMgr.instance.CharList[reckey].m_byLowerReinforceLv = lowerreinforcelv;
		if( IsRoom() )
			RoomMgr.instance.ReSetChLevelUp();
		return true;
	}

	public bool ResultReinforceItem(HostID remote, RmiContext rmiContext, int result, short itemreckey, bool success, byte reinforcelv)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 712);
			return true;
		}

		if( MyInfoMgr.instance.DressItemList.ContainsKey(itemreckey) )
			MyInfoMgr.instance.DressItemList[itemreckey].m_byReinforceLv = reinforcelv;

		if( IsRoom() )
		{
			if( null != RoomMgr.instance.m_DressObj )
			{
				RoomMgr.instance.m_DressObj.GetComponent<DressItemUI>().LevelUpState(success);
				RoomMgr.instance.m_DressObj.GetComponent<DressItemUI>().LevelUpOff();
			}
			RoomMgr.instance.ReLevelUp();
		}
		return true;
	}

	// Items land in the list their inventory type names: 0 own items, 1 post box, 2 gift box.
	public bool InformAddItem(HostID remote, RmiContext rmiContext, FastArray<item_info> itemlist)
	{
		for( int i = 0; i < itemlist.Count; ++i )
		{
			item_info Item = itemlist[i];
			// The inventory type is tested before the item type, so post-box and gift-box items
			// land there whatever their item type.
			if( 1 == Item.m_InvenType )
				MyInfoMgr.instance.PostItemList[Item.m_ItemDBKey] = Item;
			else if( 2 == Item.m_InvenType )
				MyInfoMgr.instance.RandomItemList[Item.m_ItemDBKey] = Item;
			else if( 0 == Item.m_ItemType )
				MyInfoMgr.instance.FoodItemList[Item.m_RecKey] = Item;
			else if( 1 == Item.m_ItemType )
				MyInfoMgr.instance.DressItemList[Item.m_RecKey] = Item;
			else
				MyInfoMgr.instance.InvenItemList[Item.m_ItemDBKey] = Item;
		}

		if( IsLobby() && null != LobbyMgr.instance.m_InvenCountText )
			LobbyMgr.instance.SetInvenCount();
		return true;
	}

	public bool ResultAddItem(HostID remote, RmiContext rmiContext, int result, short itemreckey, int itemtype)
	{
		CloseMessageBox();
		if( IsRoom() )
			RoomMgr.instance.m_bLoading = false;
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 712);
			return true;
		}

		if( IsRoom() )
		{
			if( MyInfoMgr.instance.IsPvPMode() )
				RoomMgr.instance.SetItemCount();
			else
				RoomMgr.instance.BuyDress();
		}
		return true;
	}

	public bool InformDeleteItem(HostID remote, RmiContext rmiContext, short reckey, int type)
	{
		if( 0 == type )
			MyInfoMgr.instance.FoodItemList.Remove(reckey);
		else if( 1 == type )
			MyInfoMgr.instance.DressItemList.Remove(reckey);
		return true;
	}

	public bool InformItemCount(HostID remote, RmiContext rmiContext, short reckey, int type, int count)
	{
		if( MyInfoMgr.instance.FoodItemList.ContainsKey(reckey) )
			MyInfoMgr.instance.FoodItemList[reckey].m_iCount = count;
		if( IsRoom() && MyInfoMgr.instance.IsPvPMode() )
			RoomMgr.instance.SetItemCount();
		return true;
	}

	public bool InformLimitItem(HostID remote, RmiContext rmiContext, FastArray<limit_item_info> limititemlist)
	{
		for( int i = 0; i < limititemlist.Count; ++i )
			MyInfoMgr.instance.limitItemInfoList[limititemlist[i].m_RecKey] = limititemlist[i];
		return true;
	}

	public bool ResultUseItem(HostID remote, RmiContext rmiContext, int result, short reckey)
	{
		CloseMessageBox();
		return true;
	}

	public bool ResultUseItemCheck(HostID remote, RmiContext rmiContext, int result, short reckey)
	{
		if( !IsFight() )
			return true;

		if( 0 == result )
			FightSceneMgr.instance.UseItem(reckey);
		FightSceneMgr.instance.m_bUseItem = false;
		return true;
	}

	public bool ResultRandomItem(HostID remote, RmiContext rmiContext, int result, uint buffset)
	{
		if( 0 == result )
			MyInfoMgr.instance.BuffSet = buffset;
		return true;
	}

	public bool ResultEquipItem(HostID remote, RmiContext rmiContext, int result, short itemreckey, bool equip)
	{
		// Ignored outside the room, or when the current character is not in CharList.
		if( 0 != result || !IsRoom() || !MyInfoMgr.instance.CharList.ContainsKey(MyInfoMgr.instance.CurrCharacter) )
			return true;

		char_info Char = MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter];
		// Dress type 1 is the main slot, which keeps itemreckey even on an unequip. The second
		// slot is set to 0 on an unequip.
		bool bMain = 1 == TableManager.instance.m_DressTable.m_DressTable[itemreckey].m_iDressType;
		if( bMain )
			Char.m_EquipItemRecKey = itemreckey;
		else
			Char.m_EquipItemRecKey2 = equip ? itemreckey : (short)0;

		RoomMgr.instance.m_bLoading = false;
		// The sub-dress model is removed before EquipItem receives 0 for an unequip.
		if( !equip )
			RoomMgr.instance.DeleteMyChSubDress();
		RoomMgr.instance.EquipItem(equip ? itemreckey : (short)0);
		return true;
	}

	public bool InformDressRecentEquip(HostID remote, RmiContext rmiContext, short itemreckey, int recentequip)
	{
		if( MyInfoMgr.instance.DressItemList.ContainsKey(itemreckey) )
			MyInfoMgr.instance.DressItemList[itemreckey].m_iRecentEquip = recentequip;
		return true;
	}

	public bool ResultDressOption(HostID remote, RmiContext rmiContext, int result, short dressreckey, int optionindex, option_info optioninfo)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			MessageBox.CallMessageBox(MessageBoxType.OK, 712);
			return true;
		}

		FastArray<option_info> OptionList = MyInfoMgr.instance.DressItemList[dressreckey].m_OptionList;
		// An index at or past the end appends. With 2 options held, index 2 and index 5 both add
		// the option as the third.
		if( optionindex < OptionList.Count )
			OptionList[optionindex] = optioninfo;
		else
			OptionList.Add(optioninfo);

		// the wheel spins up, then stops on the rolled option and ends the loading
		if( IsRoom() )
			RoomMgr.instance.m_OptionRoulette.GetComponent<Roulette>().PlayRoulette();
		else
			CloseMessageBox();
		return true;
	}

	public bool ResultDressSocket(HostID remote, RmiContext rmiContext, int result, short dressreckey, int optionindex, option_info optioninfo)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			MessageBox.CallMessageBox(MessageBoxType.OK, 713);
			return true;
		}

		MyInfoMgr.instance.DressItemList[dressreckey].m_OptionList.Add(optioninfo);
		if( IsRoom() && null != RoomMgr.instance.m_DressObj )
			RoomMgr.instance.m_DressObj.GetComponent<DressItemUI>().DressSpecialOptionFx();
		else
			CloseMessageBox();
		return true;
	}

	public bool ResultSellInvenItem(HostID remote, RmiContext rmiContext, int result, long itemdbkey)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 523);
			return true;
		}

		MyInfoMgr.instance.InvenItemList.Remove(itemdbkey);
		// Remove returns true only when the item was in the gift box. In that case only the
		// gift-box panel updates; otherwise the shop and the inventory count refresh.
		if( MyInfoMgr.instance.RandomItemList.Remove(itemdbkey) && IsLobby() )
			LobbyMgr.instance.m_PanelList[11].GetComponent<RandomBoxPanel>().DeleteItemList(itemdbkey);
		else if( IsLobby() )
		{
			LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().ItemRefresh();
			LobbyMgr.instance.SetInvenCount();
		}
		return true;
	}

	public bool ResultSellAllInvenItem(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 != result )
			return true;

		// The keys are copied first, so entries can be removed while looping.
		foreach( long lKey in MyInfoMgr.instance.RandomItemList.Keys.ToList() )
		{
			MyInfoMgr.instance.RandomItemList.Remove(lKey);
			if( IsLobby() )
				LobbyMgr.instance.m_PanelList[11].GetComponent<RandomBoxPanel>().DeleteItemList(lKey);
		}
		return true;
	}

	public bool ResultMoveItem(HostID remote, RmiContext rmiContext, int result, long itemdbkey)
	{
		CloseMessageBox();
		// An item that is no longer in the gift box is ignored without a message.
		if( 0 != result || !MyInfoMgr.instance.RandomItemList.ContainsKey(itemdbkey) )
		{
			if( 0 != result )
				MessageBox.CallMessageBox(MessageBoxType.OK, 48);
			return true;
		}

		FastArray<item_info> ItemList = new FastArray<item_info>();
		ItemList.Add(MyInfoMgr.instance.RandomItemList[itemdbkey]);
		// Inventory type 0 makes InformAddItem file the item by its item type instead of putting
		// it back into the gift box. The item leaves RandomItemList before it is added.
		ItemList[0].m_InvenType = 0;
		MyInfoMgr.instance.RandomItemList.Remove(itemdbkey);
		InformAddItem(remote, rmiContext, ItemList);
		if( IsLobby() )
			LobbyMgr.instance.m_PanelList[11].GetComponent<RandomBoxPanel>().DeleteItemList(itemdbkey);
		return true;
	}

	public bool ResultOpenGachaBox(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 718);
			return true;
		}

		if( IsLobby() )
			LobbyMgr.instance.m_PanelList[11].GetComponent<RandomBoxPanel>().RandomBoxPlay();
		return true;
	}

	public bool ResultIncreaseInvenCount(HostID remote, RmiContext rmiContext, int result, int invencount)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 55);
			return true;
		}

		MyInfoMgr.instance.InvenCount = invencount;
		if( IsLobby() )
		{
			LobbyMgr.instance.SetInvenCount();
			LobbyMgr.instance.InvenItemIn();
		}
		return true;
	}

	public bool ResultEquipInvenItem(HostID remote, RmiContext rmiContext, int result, long itemdbkey, short charreckey, bool equip, int slotnum)
	{
		CloseMessageBox();
		if( 0 != result || !MyInfoMgr.instance.InvenItemList.ContainsKey(itemdbkey) )
			return true;

		// Unequipping stores 0 as the owner record key.
		MyInfoMgr.instance.InvenItemList[itemdbkey].m_EquipRecKey = equip ? charreckey : (short)0;
		MyInfoMgr.instance.InvenItemList[itemdbkey].m_SlotNum = slotnum;

		if( IsLobby() )
		{
			LobbyMgr.instance.m_PanelList[14].GetComponent<ChInvenInfo>().SetItemIcon();
			LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().ItemRefresh();
		}
		return true;
	}

	public bool ResultEnchantItem(HostID remote, RmiContext rmiContext, int result, long itemdbkey, short luckyreckey)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			MessageBox.CallMessageBox(MessageBoxType.OK, 712);
			return true;
		}

		if( IsLobby() )
			LobbyMgr.instance.m_PanelList[(int)PanelType.ITEMUPGRADE].GetComponent<ItmeUpGradePanel>().SetEventFx(luckyreckey);
		else
			CloseMessageBox();
		return true;
	}

	public bool InformChangeItemRecord(HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, short changereckey, bool bspirit)
	{
		if( MyInfoMgr.instance.InvenItemList.ContainsKey(itemdbkey) )
			MyInfoMgr.instance.InvenItemList[itemdbkey].m_RecKey = changereckey;
		// The second item is removed even when the first is not held.
		MyInfoMgr.instance.InvenItemList.Remove(subitemdbkey);
		// an accessory's grade is its record: a new record is its rank-up
		if( !bspirit && IsLobby() )
			LobbyMgr.instance.m_PanelList[(int)PanelType.ITEMUPGRADE].GetComponent<ItmeUpGradePanel>().m_bRankUpFx = true;
		if( IsLobby() )
		{
			LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().ItemRefresh();
			LobbyMgr.instance.SetInvenCount();
		}
		return true;
	}

	public bool InformChangeItemGrade(HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, int grade)
	{
		if( MyInfoMgr.instance.InvenItemList.ContainsKey(itemdbkey) )
		{
			// The grade is compared before it is overwritten, and only a rise turns on the rank-up
			// effect.
			if( MyInfoMgr.instance.InvenItemList[itemdbkey].m_byReinforceLv < grade && IsLobby() )
				LobbyMgr.instance.m_PanelList[(int)PanelType.ITEMUPGRADE].GetComponent<ItmeUpGradePanel>().m_bRankUpFx = true;
			// The byte cast keeps only the low 8 bits, so grade must stay within 0–255.
			MyInfoMgr.instance.InvenItemList[itemdbkey].m_byReinforceLv = (byte)grade;
		}
		MyInfoMgr.instance.InvenItemList.Remove(subitemdbkey);
		if( IsLobby() )
			LobbyMgr.instance.SetInvenCount();
		return true;
	}

	public bool InformChangeItemExp(HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, int exp)
	{
		if( MyInfoMgr.instance.InvenItemList.ContainsKey(itemdbkey) )
			MyInfoMgr.instance.InvenItemList[itemdbkey].m_Exp = exp;
		MyInfoMgr.instance.InvenItemList.Remove(subitemdbkey);
		if( IsLobby() )
		{
			LobbyMgr.instance.m_PanelList[13].GetComponent<ItemShopPanel>().ItemRefresh();
			LobbyMgr.instance.SetInvenCount();
		}
		return true;
	}
	#endregion

	#region Quest
	public bool InformQuest(HostID remote, RmiContext rmiContext, quest_info QuestInfo, int result)
	{
		// the gem complete and the reward claim wait for this answer
		MyInfoMgr.instance.m_bLoading = false;
		// This check must come before the assignment below, which would otherwise make every quest
		// look already known.
		if( !MyInfoMgr.instance.QuestList.ContainsKey(QuestInfo.m_RecKey) )
		{
			QuestMgr.instance.m_NewQuest.Add(QuestInfo.m_RecKey);
			QuestMgr.instance.m_bNewQuest = true;
		}
		MyInfoMgr.instance.QuestList[QuestInfo.m_RecKey] = QuestInfo;

		// In a fight only completions show text, and other quest updates refresh nothing there.
		if( IsFight() && (int)enQuestCompleteType.COMPLETE == QuestInfo.m_iQuestCompleteType )
		{
			FightSceneMgr.instance.m_QuestText.text = TableManager.instance.m_QuestTable.m_QuestTable[QuestInfo.m_RecKey].m_strName;
			FightSceneMgr.instance.QusetTextPlay();
		}
		else if( IsLobby() )
		{
			QuestMgr.instance.CheckQuest();
			LobbyMgr.instance.m_PanelList[18].GetComponent<QuestPanel>().ReSetList();
		}
		return true;
	}

	public bool InformAllQuest(HostID remote, RmiContext rmiContext, FastArray<quest_info> QuestInfoList, int result)
	{
		// The full list replaces the held one, so quests missing from it are dropped.
		MyInfoMgr.instance.QuestList.Clear();
		for( int i = 0; i < QuestInfoList.Count; ++i )
			MyInfoMgr.instance.QuestList[QuestInfoList[i].m_RecKey] = QuestInfoList[i];
		return true;
	}
	#endregion

	#region AI / Practice match
	public bool ResultExMatch(HostID remote, RmiContext rmiContext, int result, match_info matchinfo)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			if( IsRoom() )
				RoomMgr.instance.m_bLoading = false;
			return true;
		}

		MyInfoMgr.instance.MymatchInfo = matchinfo;
		RoomMgr.instance.PlayHeartAni();
		return true;
	}

	public bool ResultAIMatch(HostID remote, RmiContext rmiContext, int result, match_info usermatchinfo)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			if( IsRoom() )
				RoomMgr.instance.m_bLoading = false;
			MessageBox.CallMessageBox(MessageBoxType.OK, 30);
			return true;
		}

		MyInfoMgr.instance.MymatchInfo = usermatchinfo;
		// During a fight, play continues with the new match info and the heart animation, skipping
		// the resets below.
		if( IsFight() )
		{
			FightSceneMgr.instance.StartCoroutine(FightSceneMgr.instance.HeartAni());
			return true;
		}

		// Example: StageLevel 0 starts at stage 1, and StageLevel 2 starts at stage 11.
		MyInfoMgr.instance.StageCount = 1 + MyInfoMgr.instance.StageLevel * 5;
		MyInfoMgr.instance.TotalScore = 0;
		MyInfoMgr.instance.TotalTime = 0;
		MyInfoMgr.instance.MyCurrHp = 0f;
		MyInfoMgr.instance.MyCurrSp = 0f;
		MyInfoMgr.instance.HpUseCount = 0;
		MyInfoMgr.instance.SpUseCount = 0;
		MyInfoMgr.instance.NpcList.Clear();
		MyInfoMgr.instance.EnemychInfo = MyInfoMgr.instance.EnemyInfo(0);
		RoomMgr.instance.PlayHeartAni();
		return true;
	}

	// stage is the stage to play next.
	public bool ResultAIMatchRound(HostID remote, RmiContext rmiContext, int result, int stage)
	{
		if( 0 != result || !IsFight() )
			return true;

		MyInfoMgr.instance.StageCount = stage;
		MyInfoMgr.instance.EnemychInfo = MyInfoMgr.instance.EnemyInfo(0);
		FightSceneMgr.instance.StartCoroutine(FightSceneMgr.instance.GameReStart());
		return true;
	}

	public bool InformAIMatchReward(HostID remote, RmiContext rmiContext, int point, int badge)
	{
		if( IsFight() )
			FightSceneMgr.instance.SetReward(point, badge);
		return true;
	}

	public bool ResultAINextStage(HostID remote, RmiContext rmiContext, int result)
	{
		if( 0 != result )
		{
			MyInfoMgr.instance.m_bLoading = false;
			// On failure the stage level goes back by one.
			MyInfoMgr.instance.StageLevel--;
			MessageBox.CallMessageBox(MessageBoxType.OK, 30);
			return true;
		}

		if( IsFight() )
			FightSceneMgr.instance.StartCoroutine(FightSceneMgr.instance.HeartAni());
		return true;
	}

	public bool InformCurrentAIMatch(HostID remote, RmiContext rmiContext, bool exist, current_match_info currmatchinfo, match_info matchinfo)
	{
		MyInfoMgr.instance.m_bLoading = false;
		MyInfoMgr.instance.m_bSetMatchInfo = exist;
		MyInfoMgr.instance.MatchInfo = currmatchinfo;
		if( IsLobby() )
			LobbyMgr.instance.GameStart();
		return true;
	}

	public bool InformRewardStage(HostID remote, RmiContext rmiContext, int gamemode, uint rewardstage)
	{
		// Game mode 2 sets TARewardStage; every other mode sets WSRewardStage.
		if( 2 == gamemode )
			MyInfoMgr.instance.TARewardStage = rewardstage;
		else
			MyInfoMgr.instance.WSRewardStage = rewardstage;
		return true;
	}
	#endregion

	#region Friend / Ladder match
	public bool ResultUserMatch(HostID remote, RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey)
	{
		// The versus wait box is removed whatever the result.
		if( null != MyInfoMgr.instance.m_VsMessageBox )
		{
			DestroyImmediate(MyInfoMgr.instance.m_VsMessageBox);
			MyInfoMgr.instance.m_VsMessageBox = null;
		}

		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 29);
			return true;
		}

		MyInfoMgr.instance.BattleUserName = matchid;
		MyInfoMgr.instance.m_GameMode = MyMode.NETWORK_MODE;
		return true;
	}

	public bool InformRequestUserMatch(HostID remote, RmiContext rmiContext, string matchid, byte usermatchtype, string matchnickname)
	{
		// Outside the lobby, or while loading, the request is refused at once. BattleUserName is
		// set on both paths before answering, because the answer carries no ID of its own.
		if( !IsLobby() || MyInfoMgr.instance.m_bLoading )
		{
			MyInfoMgr.instance.BattleUserName = matchid;
			SendPacket.instance.RequestConfirmUserMatch(false);
			return true;
		}

		MyInfoMgr.instance.BattleUserName = matchid;
		MyInfoMgr.instance.m_byMatchType = usermatchtype;
		string strUrl = MyInfoMgr.instance.App_FriendList.ContainsKey(matchid) ? MyInfoMgr.instance.App_FriendList[matchid].m_Image_url : string.Empty;
		// UserMatchOk and UserMatchCancel are given by name and answer the request from this
		// object.
		MessageBox.CallMessageBoxB(matchid, matchnickname, 1, strUrl, gameObject, "UserMatchOk", "UserMatchCancel");
		return true;
	}

	void UserMatchOk()
	{
		SendPacket.instance.RequestConfirmUserMatch(true);
	}

	void UserMatchCancel()
	{
		SendPacket.instance.RequestConfirmUserMatch(false);
	}

	public bool ResultConfirmUserMatch(HostID remote, RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey)
	{
		if( 0 != result )
			return true;

		MyInfoMgr.instance.BattleUserName = matchid;
		MyInfoMgr.instance.m_GameMode = MyMode.NETWORK_MODE;
		return true;
	}

	// Both fighters are known: the match goes to the character pick room.
	public bool InformUserMatch(HostID remote, RmiContext rmiContext, string leftid, uint leftkey, match_info leftchar, string rightid, uint rightkey, int bgrandom, match_info rightchar, int region, int Mybuff, int EnemyBuff, string strMatchGuildName, int MatchGuildLevel, bool bMatchRooting)
	{
		// Whichever side carries our ID supplies our match info. The other side supplies the
		// enemy's match info and key.
		bool bLeft = leftid == MyInfoMgr.instance.ID;
		MyInfoMgr.instance.m_LeftID = leftid;
		MyInfoMgr.instance.m_RightID = rightid;
		MyInfoMgr.instance.MymatchInfo = bLeft ? leftchar : rightchar;
		MyInfoMgr.instance.EnemychInfo = bLeft ? rightchar : leftchar;
		MyInfoMgr.instance.EnemyKey = bLeft ? rightkey : leftkey;
		MyInfoMgr.instance.m_BgIndex = (short)bgrandom;
		MyInfoMgr.instance.m_iEnermyArea = region;
		MyInfoMgr.instance.m_iMyBuff = Mybuff;
		MyInfoMgr.instance.m_iEnemyBuff = EnemyBuff;
		MyInfoMgr.instance.m_strMatchGuildName = strMatchGuildName;
		MyInfoMgr.instance.m_iMatchGuildLevel = MatchGuildLevel;
		MyInfoMgr.instance.RootingEnemy = bMatchRooting;

		// Only a friend match started in the lobby loads the room here.
		if( IsLobby() && MyInfoMgr.instance.IsFriendMatchMode() )
		{
			CloseMessageBox();
			MyInfoMgr.instance.RoomLoad();
		}
		return true;
	}

	public bool InformUserMatchPickChar(HostID remote, RmiContext rmiContext, short charreckey, short equipitemreckey, int reinforcelv, short subdresskey)
	{
		MyInfoMgr.instance.EnemychInfo.m_CharRecKey = charreckey;
		MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey = equipitemreckey;
		MyInfoMgr.instance.EnemychInfo.m_EquipItemRecKey2 = subdresskey;
		if( IsRoom() )
			RoomMgr.instance.SetEnemyChrSelect(charreckey, true);
		return true;
	}

	public bool InformUserMatchStart(HostID remote, RmiContext rmiContext)
	{
		if( IsRoom() )
			RoomMgr.instance.PlayHeartAni();
		else if( IsFight() )
		{
			FightSceneMgr.instance.StopReadyCount();
			FightSceneMgr.instance.CreateEffect(enScreenEffect.ready);
		}
		return true;
	}

	public bool InformMatchGiveUp(HostID remote, RmiContext rmiContext)
	{
		if( IsFight() )
		{
			FightSceneMgr.instance.m_bGiveWin = true;
			// Subtracting the current HP brings the opponent's HP to 0.
			FightSceneMgr.instance.ScrEnemy.ScrGaugeBar.ChangeHpValue(-FightSceneMgr.instance.ScrEnemy.ScrGaugeBar.GetCurHP());
			FightSceneMgr.instance.CreateEffect(enScreenEffect.ko);
			FightSceneMgr.instance.CreateEffect(enScreenEffect.win);
		}
		else if( IsRoom() )
			MyInfoMgr.instance.LobbyLoad();
		return true;
	}

	public bool InformMatchCancel(HostID remote, RmiContext rmiContext)
	{
		if( null != MyInfoMgr.instance.m_VsMessageBox )
		{
			DestroyImmediate(MyInfoMgr.instance.m_VsMessageBox);
			MyInfoMgr.instance.m_VsMessageBox = null;
		}
		CloseMessageBox();
		MessageBox.CallMessageBox(MessageBoxType.OK, 29);

		if( IsRoom() )
			MyInfoMgr.instance.LobbyLoad();
		else if( IsLobby() )
		{
			MyInfoMgr.instance.m_GameMode = MyMode.NONE_MODE;
			if( null != GetGameMode() )
				GetGameMode().FindEnd();
		}
		return true;
	}

	public bool InformMatchEnd(HostID remote, RmiContext rmiContext, int point, int badge, bool laddermatch, int rate, int score, int addscore, int timeaddscore, int guildrankpoint, int guildlevelpoint, int guildrate)
	{
		if( !IsFight() )
			return true;

		FightSceneMgr.instance.m_iMyPoint = point;
		FightSceneMgr.instance.m_iMyBagde = badge;
		FightSceneMgr.instance.m_iRate = rate;
		FightSceneMgr.instance.m_iAddScore = addscore;
		FightSceneMgr.instance.m_iTimeAddScore = timeaddscore;
		FightSceneMgr.instance.m_iGuildPoint = guildrankpoint;
		FightSceneMgr.instance.m_iGuildExp = guildlevelpoint;
		FightSceneMgr.instance.m_iGuildRate = guildrate;
		if( laddermatch )
			MyInfoMgr.instance.m_LadderInfo.m_iScore = score;
		return true;
	}

	public bool ResultLadderMatch(HostID remote, RmiContext rmiContext, int result, bool aimode, bool revenge, short charkey, short dresskey, short subdresskey)
	{
		if( 0 != result )
		{
			CloseMessageBox();
			if( revenge )
				MessageBox.CallMessageBox(MessageBoxType.EVENT_OK, 70);
			return true;
		}

		CloseMessageBox();
		if( IsLobby() )
			LobbyMgr.instance.m_PanelList[8].GetComponent<GameMode>().FindUserOk();
		MyInfoMgr.instance.m_GameMode = MyMode.LADDERMATCH_MODE;
		MyInfoMgr.instance.m_bRevenge = revenge;
		MyInfoMgr.instance.RoomLoad();
		MyInfoMgr.instance.m_bUseAIInLadderMode = aimode;
		return true;
	}

	public bool InformRequestLadderMatch(HostID remote, RmiContext rmiContext, string matchid, bool revenge)
	{
		// Stored before either path, because LadderMatchOk and LadderMatchCancel send it back.
		MyInfoMgr.instance.BattleUserName = matchid;
		if( !IsLobby() || MyInfoMgr.instance.m_bLoading )
		{
			SendPacket.instance.RequestConfirmLadderMatch(matchid, false);
			return true;
		}

		MessageBox.CallMessageBoxB(matchid, matchid, revenge ? 2 : 0, string.Empty, gameObject, "LadderMatchOk", "LadderMatchCancel");
		return true;
	}

	void LadderMatchOk()
	{
		SendPacket.instance.RequestConfirmLadderMatch(MyInfoMgr.instance.BattleUserName, true);
	}

	void LadderMatchCancel()
	{
		SendPacket.instance.RequestConfirmLadderMatch(MyInfoMgr.instance.BattleUserName, false);
	}

	public bool ResultConfirmLadderMatch(HostID remote, RmiContext rmiContext, int result, string matchid, bool aimode, short charkey, short dresskey, short subdresskey)
	{
		// A confirmed match is handled as a non-revenge ladder result.
		return ResultLadderMatch(remote, rmiContext, result, aimode, false, charkey, dresskey, subdresskey);
	}

	public bool InformLadderMatchUserID(HostID remote, RmiContext rmiContext, string id)
	{
		MyInfoMgr.instance.BattleUserName = id;
		return true;
	}

	public bool InformLadderMatchOnOff(HostID remote, RmiContext rmiContext, bool on)
	{
		MyInfoMgr.instance.m_bLadderMatch = on;
		if( null != GetGameMode() )
			GetGameMode().SetLadderOnOff();
		return true;
	}

	public bool InformUserLadder(HostID remote, RmiContext rmiContext, int rank, ladder_info info, float avg)
	{
		MyInfoMgr.instance.m_LadderRank = rank;
		MyInfoMgr.instance.m_LadderInfo = info;
		MyInfoMgr.instance.m_fLadderPercentValue = avg;
		if( null != GetGameMode() )
			GetGameMode().SetUserInfo();
		return true;
	}

	public bool InformLadderRankingInfo(HostID remote, RmiContext rmiContext, int region, FastArray<ladder_ranking_info> RankingList)
	{
		// Region 0 fills the overall ranking and any other region fills the area ranking. The
		// chosen list is emptied first.
		List<ladder_ranking_info> List = 0 == region ? MyInfoMgr.instance.LadderRanking : MyInfoMgr.instance.AreaRanking;
		List.Clear();
		for( int i = 0; i < RankingList.Count; ++i )
			List.Add(RankingList[i]);
		return true;
	}

	public bool InformLadderPlayCount(HostID remote, RmiContext rmiContext, short charreckey, int count)
	{
		if( MyInfoMgr.instance.CharList.ContainsKey(charreckey) )
			MyInfoMgr.instance.CharList[charreckey].m_LadderPlayCount = count;
		return true;
	}

	public bool InformLadderSeason(HostID remote, RmiContext rmiContext, int season, string seasonenddate)
	{
		MyInfoMgr.instance.m_iSeason = season;
		// If the date does not parse, TryParse leaves DateTime.MinValue in m_SeasonendDate.
		DateTime.TryParse(seasonenddate, out MyInfoMgr.instance.m_SeasonendDate);
		return true;
	}

	// A first region is taken as a change is, then the game-mode panel opens.
	public bool ResultConfirmRegion(HostID remote, RmiContext rmiContext, int result, int region)
	{
		// This call closes the box and stores the region; the game start follows only on success.
		ResultChangeRegion(remote, rmiContext, result, region);
		if( 0 == result && IsLobby() )
			LobbyMgr.instance.GameStart();
		return true;
	}

	public bool ResultChangeRegion(HostID remote, RmiContext rmiContext, int result, int region)
	{
		CloseMessageBox();
		if( 0 != result )
			return true;

		MyInfoMgr.instance.m_LadderInfo.m_iRegion = region;
		if( IsLobby() )
		{
			LobbyMgr.instance.m_PanelList[16].SetActive(false);
			LobbyMgr.instance.ReSetRegion();
		}
		return true;
	}

	public bool InformRevengeList(HostID remote, RmiContext rmiContext, FastArray<revenge_info> revengelist)
	{
		MyInfoMgr.instance.RevengeList.Clear();
		for( int i = 0; i < revengelist.Count; ++i )
			MyInfoMgr.instance.RevengeList[revengelist[i].m_ID] = revengelist[i];
		if( null != GetGameMode() )
			GetGameMode().ResetRevengeList();
		return true;
	}

	public bool InformDeleteRevenge(HostID remote, RmiContext rmiContext, string id)
	{
		MyInfoMgr.instance.RevengeList.Remove(id);
		if( null != GetGameMode() )
			GetGameMode().ResetRevengeList();
		return true;
	}

	public bool ResultRevengeRemove(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		return true;
	}

	public bool ResultRevengeTakeHeart(HostID remote, RmiContext rmiContext, int result, string id, bool takeonoff)
	{
		CloseMessageBox();
		if( 0 == result && MyInfoMgr.instance.RevengeList.ContainsKey(id) )
		{
			MyInfoMgr.instance.RevengeList[id].m_TakeHeart = takeonoff;
			if( null != GetGameMode() )
				GetGameMode().ResetRevengeList();
		}
		return true;
	}

	public bool InformRankReward(HostID remote, RmiContext rmiContext, int rank)
	{
		AddRewardPopup(1, rank);
		return true;
	}
	#endregion

	#region Peer reports (the opponent's fighter)
	public bool ReportVSStart(HostID remote, RmiContext rmiContext)
	{
		if( IsFight() )
			FightSceneMgr.instance.m_bEnemyStart = true;
		return true;
	}

	public bool ReportCurrentAni(HostID remote, RmiContext rmiContext, UInt32 anikey)
	{
		if( IsFight() )
			FightSceneMgr.instance.ScrEnemy.cbRecv_CurrentAni((enAniCode)anikey);
		return true;
	}

	public bool ReportAnimation(HostID remote, RmiContext rmiContext, UInt32 anikey)
	{
		if( IsFight() )
			FightSceneMgr.instance.ScrEnemy.cbRecv_StartAnimation((enAniCode)anikey);
		return true;
	}

	// myy carries the sender's target x.
	public bool ReportAttack(HostID remote, RmiContext rmiContext, UInt32 anikey, Single myx, Single myy, Single time)
	{
		if( !IsFight() )
			return true;

		FightSceneMgr.instance.ScrEnemy.cbRecv_PositionX(myx);
		FightSceneMgr.instance.ScrEnemy.cbRecv_StartAnimation((enAniCode)anikey, time);
		return true;
	}

	public bool ReportAttackHit(HostID remote, RmiContext rmiContext, UInt32 curani, UInt32 hitindex, UInt32 reactani, Single myx, Single myy, Single myair, Single tarx, Single tary, Single tarair, Single dam, Boolean kill)
	{
		if( !IsFight() )
			return true;

		PlayerScript Enemy = FightSceneMgr.instance.ScrEnemy;
		Enemy.cbRecv_PositionX(myx);
		Enemy.cbRecv_PositionY(myy);
		Enemy.cbRecv_PositionAir(myair);
		Enemy.cbRecv_AttackHit((enAniCode)curani, hitindex, (enAniCode)reactani, dam);
		if( kill )
			FightSceneMgr.instance.ScrPlayer.cbRecv_KilledMe();
		return true;
	}

	public bool ReportDelayAttack(HostID remote, RmiContext rmiContext, UInt32 curani, UInt32 hitindex)
	{
		if( !IsFight() )
			return true;

		CAniInfo Info = FightSceneMgr.instance.ScrEnemy.GetAniInfo((enAniCode)curani);
		// An unknown animation, or a hit index past its HitData, is ignored. hitindex is unsigned,
		// so no lower bound is needed.
		if( null != Info && hitindex < Info.HitData.Length )
			FightSceneMgr.instance.ScrEnemy.AniComponent.DelayHitData[Time.time] = Info.HitData[hitindex];
		return true;
	}

	public bool ReportDelayHit(HostID remote, RmiContext rmiContext, Boolean kill)
	{
		if( !IsFight() )
			return true;

		FightSceneMgr.instance.ScrEnemy.cbRecv_DelayHit();
		if( kill )
			FightSceneMgr.instance.ScrPlayer.cbRecv_KilledMe();
		return true;
	}

	public bool ReportAttackBlock(HostID remote, RmiContext rmiContext, UInt32 curani, UInt32 hitindex)
	{
		if( IsFight() )
			FightSceneMgr.instance.ScrEnemy.cbRecv_AttackBlock((enAniCode)curani, hitindex);
		return true;
	}

	public bool ReportProjStart(HostID remote, RmiContext rmiContext, UInt32 curani, UInt32 projindex, Single myx, Single myy)
	{
		if( !IsFight() )
			return true;

		FightSceneMgr.instance.ScrEnemy.cbRecv_PositionX(myx);
		FightSceneMgr.instance.ScrEnemy.cbRecv_PositionY(myy);
		FightSceneMgr.instance.ScrEnemy.cbRecv_StartProjectile((enAniCode)curani, projindex);
		return true;
	}

	public bool ReportProjHit(HostID remote, RmiContext rmiContext, Byte damagetype, Single damage, Single cubicdam, UInt32 reactani, Single tarx, Single tary, Single tarair, Boolean kill)
	{
		if( !IsFight() )
			return true;

		FightSceneMgr.instance.ScrEnemy.cbRecv_ProjectHit((enAniCode)reactani, damage, cubicdam, (enDamType)damagetype);
		if( kill )
			FightSceneMgr.instance.ScrPlayer.cbRecv_KilledMe();
		return true;
	}

	public bool ReportProjBlock(HostID remote, RmiContext rmiContext, Single tarx, Single tary, Single tarair)
	{
		if( IsFight() )
			FightSceneMgr.instance.ScrEnemy.cbRecv_ProjectBlock();
		return true;
	}

	public bool ReportPreBlock(HostID remote, RmiContext rmiContext, Byte type)
	{
		if( IsFight() )
			FightSceneMgr.instance.ScrEnemy.cbRecv_PreBlock(type);
		return true;
	}

	// The opponent's potion works on the opponent's gauges as FightSceneMgr.UseItem does on ours.
	public bool ReportUseItem(HostID remote, RmiContext rmiContext, Int16 reckey)
	{
		if( !IsFight() )
			return true;

		PlayerScript Enemy = FightSceneMgr.instance.ScrEnemy;
		// Example: a spirit Potion option of 0.2 gives 1.2, so ce02 with 1000 max HP heals 1000 ×
		// 0.5 × 1.2 = 600.
		float fPotion = 1f + TableManager.instance.GetOptionFromSpiritItem(Enemy.m_CharInfo, "Potion");
		// Any other ID changes no gauge, but the potion effect is still shown.
		switch( TableManager.instance.m_ConsumeTable.m_ConsumeTable[reckey].m_strID )
		{
			case "ce01": Enemy.ScrGaugeBar.ChangeHpValue(Enemy.ScrGaugeBar.GetMaxHP() * 0.3f * fPotion); break;
			case "ce02": Enemy.ScrGaugeBar.ChangeHpValue(Enemy.ScrGaugeBar.GetMaxHP() * 0.5f * fPotion); break;
			case "ce03": Enemy.ScrGaugeBar.ChangeHpValue(Enemy.ScrGaugeBar.GetMaxHP() * 0.8f * fPotion); break;
			case "ce04": Enemy.ScrGaugeBar.ChangeSkillValue(500); break;
			case "ce05": Enemy.ScrGaugeBar.ChangeSkillValue(1000); break;
			case "ce06": Enemy.ScrGaugeBar.ChangeSkillValue(1500); break;
		}
		ResourcesMgr.instance.SpawnFx(FightSceneMgr.instance.m_FxPotion, Enemy.transform.position, Quaternion.identity);
		return true;
	}
	#endregion

	#region Guild
	void GuildResult(int result, int iMessage)
	{
		CloseMessageBox();
		if( IsLobby() && null != LobbyMgr.instance.GetGuildMainPanel() )
			LobbyMgr.instance.GetGuildMainPanel().CloseSendPopup();
		// A message shows only for a failure that has a nonzero message ID.
		if( 0 != result && 0 != iMessage )
			MessageBox.CallMessageBoxE(iMessage, string.Empty, 1.0f, false, false);
	}

	// Membership changed: the guild panel is rebuilt from the server's guild info.
	void GuildChanged(string guildname, int rank)
	{
		MyInfoMgr.instance.GuildName = guildname;
		MyInfoMgr.instance.GuildMemberRank = rank;
		// Rank 0 means no guild, so the guild key is cleared as well.
		if( 0 == rank )
			MyInfoMgr.instance.GuildDBKey = 0;
		if( IsLobby() && null != LobbyMgr.instance.GetGuildMainPanel() )
		{
			LobbyMgr.instance.GetGuildMainPanel().CloseAllPopup();
			// The tab is chosen only after the new name and rank are stored.
			LobbyMgr.instance.GetGuildMainPanel().SetTab(MyInfoMgr.instance.IsGuildUser() ? GuildMainPanel.eGuildTab.eTab_My : GuildMainPanel.eGuildTab.eTab_All);
		}
	}

	public bool ResultCreateGuild(HostID remote, RmiContext rmiContext, int result)
	{
		GuildResult(result, 2 == result ? 712 : 78);	// 2: too few points
		// The name already held is kept, and the rank becomes 1.
		if( 0 == result )
			GuildChanged(MyInfoMgr.instance.GuildName, 1);
		return true;
	}

	public bool ResultDeleteGuild(HostID remote, RmiContext rmiContext, int result)
	{
		GuildResult(result, 0);
		if( 0 == result )
			GuildChanged(string.Empty, 0);
		return true;
	}

	public bool ResultJoinGuild(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		GuildResult(result, 0);
		// Rank 4 is set without GuildChanged, so the guild panel is not rebuilt. The join button
		// updates whatever the result.
		if( 0 == result )
			MyInfoMgr.instance.GuildMemberRank = 4;
		if( IsLobby() && null != LobbyMgr.instance.GetGuildMainPanel() )
			LobbyMgr.instance.GetGuildMainPanel().UpdateBtnJoin();
		return true;
	}

	public bool ResultJoinSuccessGuild(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		if( 0 == result )
			GuildChanged(guildname, 3);
		return true;
	}

	public bool ResultJoinGuildAcceptToUser(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		return ResultJoinSuccessGuild(remote, rmiContext, result, guildname);
	}

	public bool ResultJoinGuildCancle(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		GuildResult(result, 0);
		if( 0 == result )
		{
			MyInfoMgr.instance.GuildMemberRank = 0;
			MyInfoMgr.instance.GuildDBKey = 0;
			if( IsLobby() && null != LobbyMgr.instance.GetGuildMainPanel() )
				LobbyMgr.instance.GetGuildMainPanel().UpdateBtnJoin();
		}
		return true;
	}

	public bool ResultJoinGuildCancleToUser(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		return ResultJoinGuildCancle(remote, rmiContext, result, guildname);
	}

	public bool ResultJoinGuildCancleToMaster(HostID remote, RmiContext rmiContext, int result, string username)
	{
		GuildResult(result, 0);
		if( 0 == result && IsLobby() )
		{
			// The request and member lists are keyed by member nickname (see
			// ResultOpenGuildWaitUser), so username must be that nickname.
			LobbyMgr.instance.m_GuildJoinRequestList.Remove(username);
			LobbyMgr.instance.GetGuildMainPanel().CloseRequestAcceptPopup();
			LobbyMgr.instance.GetGuildMainPanel().OpenJoinRequestListPopup();
		}
		return true;
	}

	public bool ResultJoinGuildAccept(HostID remote, RmiContext rmiContext, int result, string username, guild_member_info MemberInfo)
	{
		GuildResult(result, 0);
		if( 0 == result && IsLobby() )
		{
			LobbyMgr.instance.m_GuildJoinRequestList.Remove(username);
			LobbyMgr.instance.m_GuildMyMemberList[username] = MemberInfo;
			LobbyMgr.instance.SortMemberList();
			LobbyMgr.instance.GetGuildMainPanel().CloseRequestAcceptPopup();
			LobbyMgr.instance.GetGuildMainPanel().OpenJoinRequestListPopup();
			LobbyMgr.instance.GetGuildMainPanel().UpdateMemberList();
		}
		return true;
	}

	public bool ResultInviteGuild(HostID remote, RmiContext rmiContext, int result, string strUserName)
	{
		GuildResult(result, 2145);
		return true;
	}

	public bool ResultInviteGuildToUser(HostID remote, RmiContext rmiContext, string strGuildName, long MasterDBKey)
	{
		if( IsLobby() && null != LobbyMgr.instance.GetGuildMainPanel() )
			LobbyMgr.instance.GetGuildMainPanel().OpenSendPopup(3, strGuildName, MasterDBKey);
		else
		{
			// Outside the lobby, the invitation is kept for later.
			MyInfoMgr.instance.m_strInviteGuildName = strGuildName;
			MyInfoMgr.instance.m_InviteGuildMasterDBKey = MasterDBKey;
		}
		return true;
	}

	public bool ResultInviteGuildConfirm(HostID remote, RmiContext rmiContext, int result, string strGuildName)
	{
		GuildResult(result, 0);
		if( 0 == result )
			GuildChanged(strGuildName, 3);
		return true;
	}

	public bool ResultInviteGuildConfirmToMaster(HostID remote, RmiContext rmiContext, int result, string strUserName)
	{
		// the open guild panel is drawn again from the guild's data, which holds the new member (ResultOpenGuildUI)
		if( 0 == result && IsLobby() && LobbyMgr.instance.m_PanelList[(int)PanelType.GUILDPANEL].activeSelf )
			SendPacket.instance.RequestOpenGuildUI();
		return true;
	}

	public bool ResultLeaveGuild(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		GuildResult(result, 0);
		if( 0 == result )
			GuildChanged(string.Empty, 0);
		return true;
	}

	public bool ResultLeaveGuildToUser(HostID remote, RmiContext rmiContext, int result, string guildname)
	{
		if( 0 == result )
			GuildChanged(string.Empty, 0);
		return true;
	}

	public bool ResultLeaveGuildToMaster(HostID remote, RmiContext rmiContext, int result, string username)
	{
		GuildResult(result, 0);
		if( 0 == result && IsLobby() )
		{
			LobbyMgr.instance.m_GuildMyMemberList.Remove(username);
			LobbyMgr.instance.SortMemberList();
			LobbyMgr.instance.GetGuildMainPanel().UpdateMemberList();
		}
		return true;
	}

	public bool ResultOpenGuildUI(HostID remote, RmiContext rmiContext, int result)
	{
		CloseMessageBox();
		if( 0 == result && IsLobby() )
			LobbyMgr.instance.UpdateGuildListPanel();
		return true;
	}

	public bool ResultOpenGuildListUI(HostID remote, RmiContext rmiContext, int result)
	{
		return ResultOpenGuildUI(remote, rmiContext, result);
	}

	public bool ResultOpenGuildWaitUser(HostID remote, RmiContext rmiContext, int result, FastArray<guild_member_info> guildWaitUserlist)
	{
		if( 0 != result || !IsLobby() )
			return true;

		LobbyMgr.instance.m_GuildJoinRequestList.Clear();
		for( int i = 0; i < guildWaitUserlist.Count; ++i )
			LobbyMgr.instance.m_GuildJoinRequestList[guildWaitUserlist[i].m_strMemberNickName] = guildWaitUserlist[i];
		LobbyMgr.instance.GetGuildMainPanel().OpenJoinRequestListPopup();
		return true;
	}

	public bool ResultMyGuildInfo(HostID remote, RmiContext rmiContext, int result, guild_info info)
	{
		if( 0 != result )
			return true;

		MyInfoMgr.instance.m_GuildInfo = info;
		if( IsLobby() )
			LobbyMgr.instance.UpdateGameModeGuildInfo();
		return true;
	}

	public bool ResultGuildInfo(HostID remote, RmiContext rmiContext, int result, guild_info info)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBoxE(2145, string.Empty, 1, false, false);
			return true;
		}

		if( IsLobby() )
			LobbyMgr.instance.GetGuildMainPanel().SetInfoAll(info);
		return true;
	}

	public bool ResultGuildList(HostID remote, RmiContext rmiContext, int result, FastArray<guild_list_info> guildlist, int maxpage)
	{
		if( 0 != result || !IsLobby() )
			return true;

		LobbyMgr.instance.m_GuildAllList.Clear();
		for( int i = 0; i < guildlist.Count; ++i )
			LobbyMgr.instance.m_GuildAllList[guildlist[i].m_strGuildName] = guildlist[i];
		if( null != LobbyMgr.instance.GetGuildMainPanel() )
			LobbyMgr.instance.GetGuildMainPanel().m_iMaxListIndex = maxpage;
		return true;
	}

	public bool ResultGuildMemberList(HostID remote, RmiContext rmiContext, int result, FastArray<guild_member_info> guildmemberlist)
	{
		if( 0 != result || !IsLobby() )
			return true;

		LobbyMgr.instance.m_GuildMyMemberList.Clear();
		for( int i = 0; i < guildmemberlist.Count; ++i )
			LobbyMgr.instance.m_GuildMyMemberList[guildmemberlist[i].m_strMemberNickName] = guildmemberlist[i];
		LobbyMgr.instance.SortMemberList();
		return true;
	}

	public bool ResultUserGuildInfo(HostID remote, RmiContext rmiContext, long guilddbkey, string guildname, int guildmemberrank)
	{
		MyInfoMgr.instance.GuildDBKey = guilddbkey;
		MyInfoMgr.instance.GuildName = guildname;
		MyInfoMgr.instance.GuildMemberRank = guildmemberrank;
		return true;
	}

	public bool ResultUserGuildLobbyInfo(HostID remote, RmiContext rmiContext, int guildlevel, int guildrank, int waitmembercount, string guildnotice)
	{
		if( IsLobby() )
			LobbyMgr.instance.SetMyGuildInfo(guildlevel, guildrank, waitmembercount, guildnotice);
		else
		{
			// Outside the lobby, the values are stored in m_GuildInfo instead.
			MyInfoMgr.instance.m_GuildInfo.m_iGuildLevel = guildlevel;
			MyInfoMgr.instance.m_GuildInfo.m_eGuildRank = guildrank;
			MyInfoMgr.instance.m_GuildInfo.m_iGuildWaitMemberCount = waitmembercount;
			MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice = guildnotice;
		}
		return true;
	}

	public bool ResultChangeGuildNotice(HostID remote, RmiContext rmiContext, int result, string strstring, bool bNotice)
	{
		CloseMessageBox();
		if( 0 != result )
			return true;

		if( bNotice )
			MyInfoMgr.instance.m_GuildInfo.m_strGuildNotice = strstring;
		else
			MyInfoMgr.instance.m_GuildInfo.m_strGuildAD = strstring;

		if( IsLobby() )
		{
			LobbyMgr.instance.UpdateMyGuildInfoNotice();
			LobbyMgr.instance.GetGuildMainPanel().CloseDataEditPopup();
		}
		return true;
	}

	public bool ResultChangeGuildMemberRank(HostID remote, RmiContext rmiContext, int result, string username, int guildmemberrank)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBox(MessageBoxType.OK, 527);
			return true;
		}

		// Our own rank is matched by nickname.
		if( username == MyInfoMgr.instance.Nickname )
			MyInfoMgr.instance.GuildMemberRank = guildmemberrank;
		if( IsLobby() && LobbyMgr.instance.m_GuildMyMemberList.ContainsKey(username) )
		{
			LobbyMgr.instance.m_GuildMyMemberList[username].m_eGuildMemberRank = guildmemberrank;
			LobbyMgr.instance.GetGuildMainPanel().CloseLevelAuthorityPopup();
			LobbyMgr.instance.GetGuildMainPanel().UpdateUserInfo(username);
		}
		return true;
	}

	public bool ResultJoinGuildOnOff(HostID remote, RmiContext rmiContext, int result, bool bState)
	{
		if( 0 == result )
			MyInfoMgr.instance.m_GuildInfo.m_bGuildJoinOnOff = bState;
		return true;
	}
	#endregion

	#region Spirit / Reward popup
	public bool ResultSpiritReward(HostID remote, RmiContext rmiContext, int result, int SpiritRankReward)
	{
		CloseMessageBox();
		return true;
	}

	public bool ResultSpiritRankGacha(HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist)
	{
		CloseMessageBox();
		if( 0 == result && IsLobby() )
			LobbyMgr.instance.SetResultEggPopup(egglist);
		return true;
	}

	// A claimed medal's reward (RankRewardTable ID) waits in the lobby's reward-popup queue as type 2.
	public bool ResultMedalSpiritReward(HostID remote, RmiContext rmiContext, int result, int SpiritMedalReward)
	{
		CloseMessageBox();
		if( 0 != result )
			return true;

		AddRewardPopup(2, SpiritMedalReward);
		return true;
	}

	public bool ResultSpiritMedalGacha(HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist)
	{
		return ResultSpiritRankGacha(remote, rmiContext, result, egglist);
	}

	public bool ResultTournamentSeasonReward(HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist)
	{
		return ResultSpiritRankGacha(remote, rmiContext, result, egglist);
	}

	public bool ResultSpiritOpen(HostID remote, RmiContext rmiContext, int result, short SpiritRecKey, bool bSpirit)
	{
		CloseMessageBox();
		if( 0 != result )
		{
			MessageBox.CallMessageBoxE(402, string.Empty, 1.0f, false, false);
			return true;
		}

		if( IsLobby() )
		{
			LobbyMgr.instance.SetResultSpiritPopup(SpiritRecKey, bSpirit);
			LobbyMgr.instance.SetInvenCount();
		}
		return true;
	}
	#endregion

	#region Tournament
	public bool InformMyTournamentInfo(HostID remote, RmiContext rmiContext, int result, my_tournament_info MyTRInfo)
	{
		CloseMessageBox();
		if( 0 != result )
			return true;

		MyInfoMgr.instance.m_TournamentMyInfo = MyTRInfo;
		MyInfoMgr.instance.m_PunchCurrTime = DateTime.Now;
		if( IsLobby() )
			LobbyMgr.instance.UpdateTournamentMyInfo();
		return true;
	}

	public bool InformTournamentRankerInfo(HostID remote, RmiContext rmiContext, int result, FastArray<tournament_info> TRList)
	{
		CloseMessageBox();
		if( 0 != result )
			return true;

		MyInfoMgr.instance.TournamentRankingList.Clear();
		for( int i = 0; i < TRList.Count; ++i )
		{
			MyInfoMgr.instance.TournamentRankingList.Add(TRList[i]);
			if( TRList[i].m_ID == MyInfoMgr.instance.ID )
				MyInfoMgr.instance.m_eTournamentMyReague = (eTournamentReague)(TRList[i].m_iReague - 1);	// 1 first league
		}
		if( IsLobby() )
			LobbyMgr.instance.OpenTournamentWeekRanking();
		return true;
	}

	public bool ResultSearchTournament(HostID remote, RmiContext rmiContext, int result)
	{
		if( !IsLobby() )
			return true;

		if( 0 == result )
			LobbyMgr.instance.TournamentFindUserStart();
		else
			LobbyMgr.instance.TournamentFindUserEnd();
		return true;
	}

	public bool ResultSearchTournamentCancle(HostID remote, RmiContext rmiContext, int result)
	{
		if( IsLobby() )
			LobbyMgr.instance.TournamentFindUserEnd();
		return true;
	}

	public bool InformTournamentReadyCount(HostID remote, RmiContext rmiContext, int iNowCount, int iMaxCount)
	{
		if( IsLobby() )
			LobbyMgr.instance.SetTournamentUserCount(iNowCount, iMaxCount);
		return true;
	}

	public bool InformTournamentRoom(HostID remote, RmiContext rmiContext, int result, FastArray<tournament_match_info> TRList, int iTimeSec)
	{
		if( 0 != result )
			return true;

		MyInfoMgr.instance.TournamentTeamInfoList.Clear();
		MyInfoMgr.instance.TournamentTeamSlotList.Clear();
		for( int i = 0; i < TRList.Count; ++i )
		{
			MyInfoMgr.instance.TournamentTeamInfoList[TRList[i].m_UserDBKey] = TRList[i];
			// Maps slot to database key, the reverse of the lookup filled above.
			MyInfoMgr.instance.TournamentTeamSlotList[TRList[i].m_iSlot] = TRList[i].m_UserDBKey;
			if( TRList[i].m_ID == MyInfoMgr.instance.ID )
				MyInfoMgr.instance.m_iTournamentSlot = TRList[i].m_iSlot;
		}
		// The remaining seconds become an absolute deadline: 30 gives now plus 30 s.
		MyInfoMgr.instance.m_TournamentTime = DateTime.Now.AddSeconds(iTimeSec);
		MyInfoMgr.instance.m_bTournamentMode = true;

		if( IsLobby() )
		{
			LobbyMgr.instance.TournamentFindUserOK();
			LobbyMgr.instance.OpenTournamentWaitingRoom();
		}
		return true;
	}

	public bool InformTournamentRemainTime(HostID remote, RmiContext rmiContext, int result, int iTime)
	{
		if( 0 == result )
			MyInfoMgr.instance.m_TournamentTime = DateTime.Now.AddSeconds(iTime);
		return true;
	}

	public bool InformTournamentEraseMember(HostID remote, RmiContext rmiContext, int result, long EraseDBKey)
	{
		if( 0 != result || !MyInfoMgr.instance.TournamentTeamInfoList.ContainsKey(EraseDBKey) )
			return true;

		MyInfoMgr.instance.TournamentTeamInfoList[EraseDBKey].m_bLose = true;
		if( IsLobby() )
			LobbyMgr.instance.SetTournamentWaitingRoomLosePhoto(MyInfoMgr.instance.TournamentTeamInfoList[EraseDBKey].m_iSlot);
		return true;
	}

	public bool InformTournamentConfirm(HostID remote, RmiContext rmiContext, int result, int iTime, long MatchUserDBKey)
	{
		if( 0 != result )
			return true;

		MyInfoMgr.instance.m_TournamentTime = DateTime.Now.AddSeconds(iTime);
		if( MyInfoMgr.instance.TournamentTeamInfoList.ContainsKey(MatchUserDBKey) )
			MyInfoMgr.instance.BattleUserName = MyInfoMgr.instance.TournamentTeamInfoList[MatchUserDBKey].m_ID;
		return true;
	}

	public bool ResultConfirmTournament(HostID remote, RmiContext rmiContext, int result, string matchid, bool aimode, short charkey, short dresskey, short subdresskey)
	{
		if( 0 != result )
			return true;

		// Set before ResultLadderMatch loads the room; the result is handled as non-revenge.
		MyInfoMgr.instance.m_bTournamentMode = true;
		return ResultLadderMatch(remote, rmiContext, result, aimode, false, charkey, dresskey, subdresskey);
	}

	public bool ResultTournamentEnd(HostID remote, RmiContext rmiContext, bool bWin, int iWinCount)
	{
		MyInfoMgr.instance.m_iTournamentWinCount = iWinCount;
		// A loss ends tournament mode; a win keeps it.
		if( !bWin )
			MyInfoMgr.instance.m_bTournamentMode = false;
		if( IsFight() )
		{
			FightSceneMgr.instance.m_TournamentReward.m_bTournamentEndRecv = true;
			// after SetReward the reward screen is up: its countdown to the lobby starts now
			if( FightSceneMgr.instance.m_TournamentReward.gameObject.activeSelf )
				FightSceneMgr.instance.m_TournamentReward.OpenGotoLobby();
		}
		return true;
	}

	public bool InformTournamentScore(HostID remote, RmiContext rmiContext, int iScore)
	{
		MyInfoMgr.instance.m_TournamentMyInfo.m_iWeekScore = iScore;
		return true;
	}

	public bool InformTournamentReward(HostID remote, RmiContext rmiContext, int result, short WinKey)
	{
		if( 0 == result && IsFight() )
			FightSceneMgr.instance.m_TournamentReward.SetNextRewardItem(WinKey);
		return true;
	}

	public bool InformTournamentNotice(HostID remote, RmiContext rmiContext, string notice)
	{
		MyInfoMgr.instance.TournamentWinNotice.Add(notice);
		// Notices queue in TournamentWinNotice. Only a notice arriving in the lobby while no
		// notice object exists creates one and starts playback.
		if( IsLobby() && null == LobbyMgr.instance.m_TournamentWinNotice )
		{
			LobbyMgr.instance.m_TournamentWinNotice = Instantiate(Resources.Load("UI/InTournamentNotice")) as GameObject;
			LobbyMgr.instance.m_TournamentWinNotice.GetComponent<InTournamentNotice>().NextPlay();
		}
		return true;
	}

	public bool InformTournamentBackToList(HostID remote, RmiContext rmiContext, bool bBack)
	{
		if( !bBack )
			return true;

		MyInfoMgr.instance.InitTournament();
		MyInfoMgr.instance.m_bTournamentMode = false;
		if( IsLobby() )
			LobbyMgr.instance.OpenTournamentWeekRanking();
		return true;
	}

	public bool InformTournamentSeasonReward(HostID remote, RmiContext rmiContext, short RecKey)
	{
		AddRewardPopup(3, RecKey);	// ePT_MEDAL_TOURNAMENT: its OK asks for the season reward's eggs
		return true;
	}
	#endregion
}
