using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Nettention.Proud;
using Protocol;

public class SendPacket :  MonoBehaviour
{
	public string		m_ID;
	private string		m_strCampaignID		= string.Empty;

	//리시도 패킷
	private ArrayList m_PacketList = new ArrayList();

	private static SendPacket s_Instance = null;
	public static SendPacket instance
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = FindObjectOfType(typeof(SendPacket)) as SendPacket;	
			}

			if( s_Instance == null )
			{  
				GameObject obj = new GameObject("SendPacket");
				s_Instance = obj.AddComponent(typeof (SendPacket)) as SendPacket;
			}

			return s_Instance;
		}
	}

	void OnApplicationQuit()
	{
		s_Instance = null;
	}
	
	void OnApplicationPause(bool pause)
	{
		if(!MyInfoMgr.instance.m_bLogin)  
			return;

		if( pause )
		{
			NetManager.instance.Close();
			TableManager.instance.m_fTimeScale = Time.timeScale;
			Time.timeScale = 0;
		}
		else
		{
			NetworkConnected();
			if("LobbyScene" == Application.loadedLevelName)
				LobbyMgr.instance.TournamentFindUserEnd();

		}
	}

	void Awake()
	{
		DontDestroyOnLoad (this);
	}
	
	public void NetworkConnected()
	{
		if(NetManager.instance.Connecting || NetManager.instance.Connected) 
			return;
		
		if(MyInfoMgr.instance.m_bLogin)
		{
			if(!MyInfoMgr.instance.m_bReConnect)
				MessageBox.CallMessageBoxE(707, string.Empty, 0f, false, false);
			if(!MyInfoMgr.instance.m_bSeverChange)
				MyInfoMgr.instance.m_bReConnect = true;
		}
		
		NetManager.instance.Connect(TableManager.instance.m_IP,TableManager.instance.m_Port);
	}

	public void RePacketSend()
	{
		if(0 == m_PacketList.Count)
			return;

		string			strProtocol	= (string)m_PacketList[0];
		m_PacketList.RemoveAt(0);

		switch(strProtocol)
		{
			case "Auto_Login":					Auto_Login();																																	break;
			case "button_Login_Click":			button_Login_Click((string)m_PacketList[0]); m_PacketList.RemoveAt(0);                                                                           break;

			case "RequestWithdrawal":			RequestWithdrawal();																															break;
			case "LoadInfo":					LoadInfo();																																		break;
			case "RequestReview":				RequestReview();																																break;

			case "RequestExMatch":				RequestExMatch();																																break;
			
			case "AiMatchSend":					AiMatchSend();																																	break;
			case "ReportAIMatchReward":			ReportAIMatchReward(int.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "AiMatchResultSend":			AiMatchResultSend(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);                                                                break;
			
			case "SendMsg_Usermatch":			SendMsg_Usermatch((string)m_PacketList[0], byte.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);                                  break;
			case "SendMsg_UserMatch_Result":	SendMsg_UserMatch_Result();																														break;
			case "SendMsg_UserMatch_Ready":		SendMsg_UserMatch_Ready();																														break;
			
			case "SendMsg_Timeout":				SendMsg_Timeout();																																break;

			case "RequestAddItem":				RequestAddItem(short.Parse((string)m_PacketList[0]),int.Parse((string)m_PacketList[1]),bool.Parse((string)m_PacketList[2])); m_PacketList.RemoveAt(2); m_PacketList.RemoveRange(0,2);	break;
			case "RequestAddHeartItem":			RequestAddHeartItem(short.Parse((string)m_PacketList[0]),int.Parse((string)m_PacketList[1]),bool.Parse((string)m_PacketList[2])); m_PacketList.RemoveAt(2); m_PacketList.RemoveRange(0,2);	break;
			case "RequestReinforceChar":		RequestReinforceChar(short.Parse((string)m_PacketList[0]),byte.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);																	break;
			case "RequestReinforceItem":		RequestReinforceItem(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																			break;
			case "RequestRandomItem":			RequestRandomItem(short.Parse((string)m_PacketList[0]),uint.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);													break;
			case "RequestUseItem":				RequestUseItem(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																					break;
			case "RequestEquipItem":			RequestEquipItem(short.Parse((string)m_PacketList[0]),bool.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);														break;
			case "RequestAddChar":				RequestAddChar(short.Parse((string)m_PacketList[0]),bool.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);														break;

			case "ReportRefresh":				ReportRefresh(((eSceneType)int.Parse((string)m_PacketList[0]))); m_PacketList.RemoveAt(0);														break;
			case "ReportGiveupMatch":			ReportGiveupMatch();																															break;
			case "RequestNeighborInfo":			Debug.Log("RePacketSend"); RequestNeighborInfo();																															break;
			
			case "RequestConfirmUserMatch":		RequestConfirmUserMatch(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																			break;
			case "ReportUserMatchPickChar":		ReportUserMatchPickChar(short.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1]),short.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,3);	break;
			case "RequestUserMatchSelectChar":	RequestUserMatchSelectChar(short.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1]),short.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,3);	break;
			
			// 선물함	
			case "RequestGiftHeartList":		RequestGiftHeartList();																															break;
			case "RequestReadGiftHeart":		RequestReadGiftHeart(bool.Parse((string)m_PacketList[0]),int.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);											break;
			case "RequestGiveHeart":			RequestGiveHeart((string)m_PacketList[0],bool.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);													break;
			case "RequestMemoTakeItem":			RequestMemoTakeItem(long.Parse((string)m_PacketList[0]),long.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);									break;
			
			// Insert
			case "RequestAddHeart":				RequestAddHeart(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "RequestAddBadge":				RequestAddBadge(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "RequestAddPoint":				RequestAddPoint(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "RequestTryCash":				RequestTryCash(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																					break;
			case "RequestAddCash":				RequestAddCash((string)m_PacketList[0],(string)m_PacketList[1]); m_PacketList.RemoveRange(0,2);																	break;
			case "RequestAddInvite":			RequestAddInvite((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																							break;
			case "RequestSaveOption":			RequestSaveOption(uint.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "RequestInviteList":			RequestInviteList();																															break;
			case "ReportUserPause":				ReportUserPause(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																					break;
			
			case "RequestAIMatchRound":			RequestAIMatchRound(int.Parse((string)m_PacketList[0]),int.Parse((string)m_PacketList[1]),float.Parse((string)m_PacketList[2]),float.Parse((string)m_PacketList[3]),int.Parse((string)m_PacketList[4])); m_PacketList.RemoveRange(0,5);	break;
			case "RequestAINextStage":			RequestAINextStage();																															break;
				
			case "RequestConfirmLadderMatch":	RequestConfirmLadderMatch((string)m_PacketList[0],bool.Parse((string)m_PacketList[1])); m_PacketList.RemoveAt(0);												break;
			case "ReportLadderMatchResult":		ReportLadderMatchResult();																														break;
			// 리벤지 아이디 넘긴거 처리
			case "RequestLadderMatch":			RequestLadderMatch(bool.Parse((string)m_PacketList[0]),(string)m_PacketList[1]); m_PacketList.RemoveRange(0,2);																									break;
			case "RequestEquipInvenItem":		RequestEquipInvenItem(long.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1]),bool.Parse((string)m_PacketList[2]),int.Parse((string)m_PacketList[3])); m_PacketList.RemoveRange(0,4);	break;
			
			case "RequestSellInvenItem":		RequestSellInvenItem(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);															break;
			case "RequestOpenGachaBox":			RequestOpenGachaBox(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);														break;
			case "RequestMoveItem":				RequestMoveItem(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																 				break;
			case "RequestLadderMatchOnOff":		RequestLadderMatchOnOff(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);														break;
			case "RequestLadderMatchCancel":	RequestLadderMatchCancel();																														break;
			
			case "RequestSellAllInvenItem":		RequestSellAllInvenItem();																														break;
			case "RequestIncreaseInvenCount":	RequestIncreaseInvenCount();																													break;
			case "RequestEventPrize":			RequestEventPrize((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																							break;
			
			case "RequestCoupon":				RequestCoupon((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																								break;

			case "RequestDressOption":			RequestDressOption(short.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1]),int.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,3);	break;

			case "RequestEnchantItem":			RequestEnchantItem(long.Parse((string)m_PacketList[0]),long.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);										break;
			
			case "RequestMoveAllItem" :			RequestMoveAllItem();																															break;
			
			case "RequestRevengeRemove":		RequestRevengeRemove((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																						break;
			case "RequestRevengeTakeHeart":		RequestRevengeTakeHeart((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																	break;

			case "RequestConfirmRegion":		RequestConfirmRegion(int.Parse((string)m_PacketList[0])); m_PacketList.RemoveRange(0,1);														break;
			case "RequestChangeRegion":			RequestChangeRegion(int.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);					break;
			case "RequestWorldGetMedal":		RequestWorldGetMedal();																															break;
			case "RequestRegionGetMedal":		RequestRegionGetMedal();																														break;

			case "ReportConfirmWithdrawal":		ReportConfirmWithdrawal(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveRange(0,1);													break;

			case "RequestCrossPromotion":		RequestCrossPromotion();																														break;

			case "RequestDressSocket":			RequestDressSocket(short.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,2);					break;
			case "RequestChangeNick":			RequestChangeNick((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																						break;
			
			case "RequestCreateGuild":			RequestCreateGuild((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																							break;
			case "RequestDeleteGuild":			RequestDeleteGuild();																															break;
			case "RequestJoinGuild":			RequestJoinGuild(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "RequestJoinGuildCancle":		RequestJoinGuildCancle();																														break;
			case "RequestJoinGuildCancleToMaster":RequestJoinGuildCancleToMaster(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																break;
			case "RequestJoinGuildAccept":		RequestJoinGuildAccept(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);															break;
			case "RequestLeaveGuild":			RequestLeaveGuild();																															break;
			case "RequestLeaveGuildToMaster":	RequestLeaveGuildToMaster(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);														break;
			case "RequestOpenGuildUI":			RequestOpenGuildUI();																															break;
			case "RequestOpenGuildWaitUser":	RequestOpenGuildWaitUser();																														break;
			case "RequestOpenGuildListUI":		RequestOpenGuildListUI(int.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);															break;
			case "RequestChangeGuildNotice":	RequestChangeGuildNotice((string)m_PacketList[0],bool.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,1);							break;
			case "RequestChangeGuildMemberRank":RequestChangeGuildMemberRank(long.Parse((string)m_PacketList[0]),int.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,1);					break;
			case "RequestSearchGuildInfo":		RequestSearchGuildInfo((string)m_PacketList[0],long.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,1);								break;
			case "RequestInviteGuild":			RequestInviteGuild((string)m_PacketList[0]); m_PacketList.RemoveAt(0);																							break;
			case "RequestInviteGuildConfirm":	RequestInviteGuildConfirm((string)m_PacketList[0],bool.Parse((string)m_PacketList[1]),long.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,2);				break;
			
			case "RequestMyGuildUI":			RequestMyGuildUI();																																break;
			case "RequestJoinGuildOnOff":		RequestJoinGuildOnOff(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																			break;

			case "RequestSpiritRankGacha":		RequestSpiritRankGacha();																														break;
			
			case "RequestSpiritOpen":			RequestSpiritOpen(short.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																				break;
			case "RequestEnchantSpirit":		RequestEnchantSpirit(long.Parse((string)m_PacketList[0]),long.Parse((string)m_PacketList[1])); m_PacketList.RemoveRange(0,1);									break;
			case "RequestEquipSpirit":			RequestEquipSpirit(long.Parse((string)m_PacketList[0]),bool.Parse((string)m_PacketList[1]) , int.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,2);	break;
			case "RequestSpiritMedalGacha":		RequestSpiritMedalGacha(int.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																			break;

			case "RequestHackMissileLog":		hack_report HackReport = new hack_report();
												HackReport.m_bIsRooting = bool.Parse((string)m_PacketList[0]);
												HackReport.m_iUpperDamage = int.Parse((string)m_PacketList[1]);
												HackReport.m_iLowerDamage = int.Parse((string)m_PacketList[2]);
												HackReport.m_iMissileCount = int.Parse((string)m_PacketList[3]);
												RequestHackMissileLog(HackReport); m_PacketList.RemoveRange(0,3);																				break;

			case "RequestRooting":				RequestRooting(bool.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																					break;

			case "ReportPingTest":				ReportPingTest(long.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																					break;
			case "ReportHackTime":				ReportHackTime();																																break;

			case "RequestOpenTournament":		RequestOpenTournament(int.Parse((string)m_PacketList[0])); m_PacketList.RemoveAt(0);																			break;
			case "RequestSearchTournament":		RequestSearchTournament(short.Parse((string)m_PacketList[0]),short.Parse((string)m_PacketList[1]),short.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,3);	break;
			case "RequestSearchTournamentCancle":RequestSearchTournamentCancle();																														break;
			case "RequestAddPunch":				RequestAddPunch(short.Parse((string)m_PacketList[0]),int.Parse((string)m_PacketList[1]),bool.Parse((string)m_PacketList[2])); m_PacketList.RemoveRange(0,3);	break;
			case "RequestTournamentSeasonReward":RequestTournamentSeasonReward();																														break;
		}

		if(0 < m_PacketList.Count)
			RePacketSend();
	}
	
	public void TestPingPacket()
	{
		NetManager.instance.c2sProxy.TestPingPacket(HostID.HostID_Server,RmiContext.ReliableSend,System.DateTime.Now.Millisecond.ToString());
	}

	public void RequestPrepare()
	{
		NetManager.instance.c2sProxy.RequestPrepare(HostID.HostID_Server,RmiContext.ReliableSend,Vars.m_ServerVersion);
	}
	
	public bool RequestCert()
	{
		cert_info Info		= new cert_info();
		Info.m_ID			= MyInfoMgr.instance.ID;
		Info.m_Nickname		= MyInfoMgr.instance.Nickname;
		Info.m_PhotoUrl		= MyInfoMgr.instance.Image_url;
		Info.m_Password		= string.Empty;
		Info.m_OauthToken	= NetManager.instance.m_KakaoToken;
		Info.m_DeviceModel	= NetManager.instance.m_PhoneModel;
		Info.m_OsCode		= 20;
        Info.m_PushToken    = MyInfoMgr.instance.m_strGCMRegId;

		NetManager.instance.c2sProxy.RequestCert(HostID.HostID_Server, RmiContext.SecureReliableSend , Info);
	 
		return true;
	}
	
	public bool Auto_Login()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("Auto_Login"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		NetManager.instance.c2sProxy.RequestServer(HostID.HostID_Server, RmiContext.SecureReliableSend , m_ID, Vars.m_ServerVersion);

		return true;
	}
	
	public bool button_Login_Click(string ID)
	{
		m_ID = ID;

		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("button_Login_Click"); m_PacketList.Add(ID); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		NetManager.instance.c2sProxy.RequestServer(HostID.HostID_Server, RmiContext.ReliableSend , m_ID, Vars.m_ServerVersion);

		return true;
	}
	
	public bool RequestCoupon(string couponid)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestCoupon"); m_PacketList.Add(couponid); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestCoupon(HostID.HostID_Server, RmiContext.ReliableSend ,couponid);
		
		return true;
	}
	
	public bool RequestDressOption(short charreckey,short dressreckey,int optionindex)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestDressOption"); m_PacketList.Add(charreckey.ToString()); m_PacketList.Add(dressreckey.ToString()); m_PacketList.Add(optionindex.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		NetManager.instance.c2sProxy.RequestDressOption(HostID.HostID_Server, RmiContext.ReliableSend ,charreckey,dressreckey,optionindex);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestWithdrawal()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestWithdrawal"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestWithdrawal(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}
	
	public bool LoadInfo()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("LoadInfo"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		if(m_strCampaignID != string.Empty)
			m_strCampaignID = string.Empty;
		
		NetManager.instance.c2sProxy.RequestLogin(HostID.HostID_Server, RmiContext.ReliableSend ,m_ID, "1" ,string.Empty, string.Empty);
		
		return true;
	}

	public bool RequestReview()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestReview"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestReview(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}

	public bool RequestExMatch()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestExMatch"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestExMatch(HostID.HostID_Server, RmiContext.ReliableSend, MyInfoMgr.instance.CurrCharacter );
		
		return true;
	}

	public bool AiMatchSend()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("AiMatchSend"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		int type = 1;
		
		if( MyInfoMgr.instance.IsTimeAtkMode() == true )
			type = 2;
		
		NetManager.instance.c2sProxy.RequestAIMatch(HostID.HostID_Server, RmiContext.ReliableSend, MyInfoMgr.instance.CurrCharacter, type,MyInfoMgr.instance.StageLevel );
		
		return true;
	}
	
	public bool ReportAIMatchReward(int Score)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportAIMatchReward"); m_PacketList.Add(Score.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		int type = 1;
		
		if( MyInfoMgr.instance.IsTimeAtkMode() == true )
			type = 2;
		
		NetManager.instance.c2sProxy.ReportAIMatchReward(HostID.HostID_Server, RmiContext.SecureReliableSend, MyInfoMgr.instance.BattleWin, type, Score, MyInfoMgr.instance.BuffSet );

		return true;
	}

	public bool AiMatchResultSend(bool bRoomCall)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("AiMatchResultSend"); m_PacketList.Add(bRoomCall.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		int type = 1;
		
		if( MyInfoMgr.instance.IsTimeAtkMode() == true )
			type = 2;
		
		NetManager.instance.c2sProxy.ReportAIMatchResult(HostID.HostID_Server, RmiContext.SecureReliableSend, MyInfoMgr.instance.BattleWin, type, 0, MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.BuffSet);
		
		if(bRoomCall)
			FightSceneMgr.instance.RoomCall();
		
		return true;
	}
	
	public bool SendMsg_Usermatch(string strID, byte byType)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("SendMsg_Usermatch"); m_PacketList.Add(strID); m_PacketList.Add(byType.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestUserMatch(HostID.HostID_Server, RmiContext.SecureReliableSend, strID , byType , MyInfoMgr.instance.Nickname, MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);
		
		return true;
	}
	
	public bool SendMsg_UserMatch_Result()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("SendMsg_UserMatch_Result"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.ReportUserMatchResult(HostID.HostID_Server, RmiContext.SecureReliableSend,MyInfoMgr.instance.BattleWin , (int)FightSceneMgr.instance.m_Win, MyInfoMgr.instance.TotalScore , (int)FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetMaxHP(), 
		                            (int)FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurHP(),(int)FightSceneMgr.instance.m_MyInfoScore.TimeCount);

		return true;
	}

	public bool SendMsg_UserMatch_Ready()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("SendMsg_UserMatch_Ready"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		NetManager.instance.c2sProxy.ReportUserMatchReady(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}
	
	public bool SendMsg_Timeout()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("SendMsg_Timeout"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		NetManager.instance.c2sProxy.ReportUserMatchWaitTimeOut(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}
	
	public bool RequestAddItem(short reckey,int type,bool bMedal)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddItem"); m_PacketList.Add(reckey.ToString()); m_PacketList.Add(type.ToString()); m_PacketList.Add(bMedal.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddItem(HostID.HostID_Server, RmiContext.ReliableSend ,reckey,type,bMedal);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestAddHeartItem(short reckey,int type,bool bMedal)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddHeartItem"); m_PacketList.Add(reckey.ToString()); m_PacketList.Add(type.ToString()); m_PacketList.Add(bMedal.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddHeartItem(HostID.HostID_Server, RmiContext.ReliableSend ,reckey,type,bMedal);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestReinforceChar(short reckey,byte bodytype)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestReinforceChar"); m_PacketList.Add(reckey.ToString());m_PacketList.Add(bodytype.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestReinforceChar(HostID.HostID_Server, RmiContext.ReliableSend ,reckey, bodytype);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestReinforceItem(short reckey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestReinforceItem"); m_PacketList.Add(reckey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestReinforceItem(HostID.HostID_Server, RmiContext.ReliableSend ,reckey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestRandomItem(short reckey, uint bufftype)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestRandomItem"); m_PacketList.Add(reckey.ToString()); m_PacketList.Add(bufftype.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestRandomItem(HostID.HostID_Server, RmiContext.ReliableSend ,reckey,0,bufftype);
		
		return true;
	}

	public bool RequestUseItemCheck(short recKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestUseItemCheck"); m_PacketList.Add(recKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		NetManager.instance.c2sProxy.RequestUseItemCheck(HostID.HostID_Server, RmiContext.ReliableSend ,recKey);
		
		return true;
	}
	
	public bool RequestUseItem(short reckey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestUseItem"); m_PacketList.Add(reckey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestUseItem(HostID.HostID_Server, RmiContext.ReliableSend ,reckey);
		
		return true;
	}
	
	public bool RequestEquipItem(short reckey,bool bEquip = true)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestEquipItem"); m_PacketList.Add(reckey.ToString()); m_PacketList.Add(bEquip.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestEquipItem(HostID.HostID_Server, RmiContext.ReliableSend ,reckey,bEquip);
		RoomMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestAddChar(short reckey,bool bMedal)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddChar"); m_PacketList.Add(reckey.ToString()); m_PacketList.Add(bMedal.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddChar(HostID.HostID_Server, RmiContext.ReliableSend ,reckey,bMedal);
		
		return true;
	}
	
	public bool ReportRefresh(eSceneType Type)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportRefresh"); m_PacketList.Add(((int)Type).ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }

		MyInfoMgr.instance.m_SceneType = Type;
		
		if(eSceneType.eSceneType_Start == Type)
			MyInfoMgr.instance.ScoreList.Clear();
		
		NetManager.instance.c2sProxy.ReportRefresh(HostID.HostID_Server, RmiContext.ReliableSend , (int)Type);
		
		return true;
	}
	
	public bool ReportGiveupMatch()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportGiveupMatch"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		if(MyInfoMgr.instance.IsFriendMatchMode() && MyInfoMgr.instance.App_FriendList.ContainsKey(MyInfoMgr.instance.EnemychInfo.m_UserID))
			MyInfoMgr.instance.App_FriendList[MyInfoMgr.instance.EnemychInfo.m_UserID].m_iLoseCount+=1;

		NetManager.instance.c2sProxy.ReportGiveupMatch(HostID.HostID_Server, RmiContext.ReliableSend);
		
		FightSceneMgr.instance.RoomCall();
		
		return true;
	}
	
	public bool RequestNeighborInfo()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestNeighborInfo"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		bool bCheck		= true;
		int iCount		= 0;
		FastArray<string> fIDList = new FastArray<string>();
		
		foreach (KeyValuePair<string, neighbor_info> kvpkakao in MyInfoMgr.instance.App_KaKaoFriend)
		{
			Debug.Log("RequestNeighborInfo App_KaKaoFriend foreach");
			fIDList.Add(kvpkakao.Key);

			iCount++;
			
			if(20 == fIDList.Count)
			{
				NetManager.instance.c2sProxy.RequestNeighborInfo(HostID.HostID_Server, RmiContext.ReliableSend ,fIDList,bCheck,false);
				
				if(bCheck) bCheck = false;
				
				fIDList.Clear();
			}
		}

		NetManager.instance.c2sProxy.RequestNeighborInfo(HostID.HostID_Server, RmiContext.ReliableSend ,fIDList,false,true);
		
		return true;
	}
	
	public bool RequestConfirmUserMatch(bool bConfirm)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestConfirmUserMatch"); m_PacketList.Add(bConfirm.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestConfirmUserMatch(HostID.HostID_Server, RmiContext.SecureReliableSend, MyInfoMgr.instance.BattleUserName, bConfirm ,MyInfoMgr.instance.CurrCharacter, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);
		
		return true;
	}
	
	public bool ReportUserMatchPickChar(short shIndex, short equipitemreckey, short subdresskey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportUserMatchPickChar"); m_PacketList.Add(shIndex.ToString()); m_PacketList.Add(equipitemreckey.ToString()); m_PacketList.Add(subdresskey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.ReportUserMatchPickChar(HostID.HostID_Server, RmiContext.ReliableSend, shIndex,equipitemreckey,subdresskey);
		
		return true;
	}
	
	public bool RequestUserMatchSelectChar(short shIndex, short equipitemreckey, short subdresskey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestUserMatchSelectChar"); m_PacketList.Add(shIndex.ToString()); m_PacketList.Add(equipitemreckey.ToString()); m_PacketList.Add(subdresskey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestUserMatchSelectChar(HostID.HostID_Server, RmiContext.ReliableSend, shIndex,equipitemreckey,subdresskey);
		
		return true;
	}

	public bool RequestGiftHeartList()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestGiftHeartList"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
			
		NetManager.instance.c2sProxy.RequestGiftHeartList(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}
	
	public bool RequestReadGiftHeart(bool bReadAll, long lDBKey = -1)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestReadGiftHeart"); m_PacketList.Add(bReadAll.ToString()); m_PacketList.Add(lDBKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		if(0 >= MyInfoMgr.instance.MemoList.Count)
			return false;
		
		bool bMessage = false;
		FastArray<memo_info> fMemoList = new FastArray<memo_info>();

		if(bReadAll)
		{
			foreach (KeyValuePair<long,memo_info> kvp in MyInfoMgr.instance.MemoList)
			{
				if(3 != kvp.Value.m_MemoType && 0 != kvp.Value.m_MemoType)
					continue;

				if(3 == kvp.Value.m_MemoType)
				{
					
					// 주간보물상자
					if(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_ItemType == 2)
						continue;
					
					// 퀘스트상자
					if(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_ItemType == 3)
						continue;
					
					// 정령
					if(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_ItemType == 5)
						continue;
					
					// 일반 소비템
					if(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_ItemType == 0)
					{
						if(TableManager.instance.m_ConsumeTable.m_ConsumeTable.ContainsKey(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_RecKey))
						{
							ConsumeTable item = TableManager.instance.m_ConsumeTable.m_ConsumeTable[MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_RecKey];
							
							// 학습서
							if(9 == item.m_ItemType)
								continue;
							
							// 주간퀘스트상자
							if(8 == item.m_ItemType)
								continue;
						}
					}
					
					// 표창
					if(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_ItemType == 4)
					{
						if(TableManager.instance.m_EtcTable.m_EtcTable.ContainsKey(MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_RecKey))
						{
							EtcTable item = TableManager.instance.m_EtcTable.m_EtcTable[MyInfoMgr.instance.PostItemList[kvp.Value.m_ItemDBKey].m_RecKey];
							
							// 학습서
							if(9 == item.m_iItemType)
								continue;
							
							// 주간퀘스트상자
							if(8 == item.m_iItemType)
								continue;
						}
					}
				}

				fMemoList.Add(kvp.Value);
			}
			
			FastArray<memo_info> fMemoList2 = new FastArray<memo_info>();

			for (int i = 0;i < fMemoList.Count;i++)
			{
				fMemoList2.Add(fMemoList[i]);
				
				if(i == fMemoList.Count-1)
				{
					NetManager.instance.c2sProxy.RequestReadGiftHeart(HostID.HostID_Server, RmiContext.ReliableSend, bReadAll ,fMemoList2, true);
					fMemoList2.Clear();
				}
				else if(30 == fMemoList2.Count)
				{
					if(!bMessage)
					{
						MessageBox.CallLoading();
						bMessage = true;
					}

					NetManager.instance.c2sProxy.RequestReadGiftHeart(HostID.HostID_Server, RmiContext.ReliableSend, bReadAll ,fMemoList2, false);
					fMemoList2.Clear();
				}
			}
		}
		else
		{
			fMemoList.Add(MyInfoMgr.instance.MemoList[lDBKey]);
			
			MessageBox.CallLoading();
			NetManager.instance.c2sProxy.RequestReadGiftHeart(HostID.HostID_Server, RmiContext.ReliableSend, bReadAll ,fMemoList, true);
		}
		
		
		return true;
	}

	public bool RequestGiveHeart(string strUserID,bool isboast, bool isnoscore = false)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestGiveHeart"); m_PacketList.Add(strUserID); m_PacketList.Add(isboast.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestGiveHeart(HostID.HostID_Server, RmiContext.SecureReliableSend ,strUserID, isboast, isnoscore);
		
		return true;
	}
	
	public bool RequestMemoTakeItem(long memodbkey,long itemdbkey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestMemoTakeItem"); m_PacketList.Add(memodbkey.ToString()); m_PacketList.Add(itemdbkey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestMemoTakeItem(HostID.HostID_Server, RmiContext.SecureReliableSend ,memodbkey,itemdbkey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestAddBadge(short shIndex)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddBadge"); m_PacketList.Add(shIndex.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddBadge(HostID.HostID_Server, RmiContext.ReliableSend ,shIndex);
		
		return true;
	}
	
	public bool RequestAddHeart(short shIndex)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddHeart"); m_PacketList.Add(shIndex.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddHeart(HostID.HostID_Server, RmiContext.ReliableSend ,shIndex);
		
		return true;
	}

	public bool RequestAddPoint(short shIndex)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddPoint"); m_PacketList.Add(shIndex.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddPoint(HostID.HostID_Server, RmiContext.ReliableSend ,shIndex);
		
		return true;
	}

	public bool RequestTryCash(short shIndex)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestTryCash"); m_PacketList.Add(shIndex.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestTryCash(HostID.HostID_Server,RmiContext.ReliableSend,shIndex);
		return true;
	}

	public bool RequestAddCash(string signature, string signedData)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddCash"); m_PacketList.Add(signature); m_PacketList.Add(signedData); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		billing_info BInfo = new billing_info();
		BInfo.m_Signature = signature;
		BInfo.m_SignedData = signedData;
		
		NetManager.instance.c2sProxy.RequestAddCash(HostID.HostID_Server,RmiContext.ReliableSend,BInfo);
		
		return true;
	}

	public bool RequestAddInvite(string strID)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddInvite"); m_PacketList.Add(strID); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddInvite(HostID.HostID_Server, RmiContext.ReliableSend, strID);
		
		return true;
	}
	
	public bool RequestSaveOption(uint option)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSaveOption"); m_PacketList.Add(option.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSaveOption(HostID.HostID_Server, RmiContext.ReliableSend, option);
		
		return true;
	}

	public bool RequestInviteList()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestInviteList"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestInviteList(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}

	public bool ReportUserPause(bool bState)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportUserPause"); m_PacketList.Add(bState.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.ReportUserPause(HostID.HostID_Server, RmiContext.ReliableSend, bState );
		
		return true;
	}
	
	public bool RequestAINextStage()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAINextStage"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		int type = 1;
		
		if( MyInfoMgr.instance.IsTimeAtkMode() == true )
			type = 2;
		
		NetManager.instance.c2sProxy.RequestAINextStage(HostID.HostID_Server, RmiContext.SecureReliableSend,MyInfoMgr.instance.BattleWin, type,MyInfoMgr.instance.StageLevel,0,MyInfoMgr.instance.CurrCharacter,MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.BuffSet);
		
		return true;
	}

	public bool RequestAIMatchRound(int stage, int score, float hp, float sp, int time)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAIMatchRound"); m_PacketList.Add(stage.ToString()); m_PacketList.Add(score.ToString()); m_PacketList.Add(hp.ToString()); m_PacketList.Add(sp.ToString()); m_PacketList.Add(time.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		int type = 1;
		
		if( MyInfoMgr.instance.IsTimeAtkMode() == true )
			type = 2;

		NetManager.instance.c2sProxy.RequestAIMatchRound(HostID.HostID_Server, RmiContext.ReliableSend, type, stage ,score ,hp ,sp ,time );

		return true;
	}

	public bool RequestCurrentAIMatch()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestCurrentAIMatch"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestCurrentAIMatch(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}

	public bool RequestConfirmLadderMatch(string matchid, bool confirm)
	{
		if(!NetManager.instance.IsConnected()){ 
			m_PacketList.Add("RequestConfirmLadderMatch");
			m_PacketList.Add(matchid);
			m_PacketList.Add(confirm.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestConfirmLadderMatch(HostID.HostID_Server, RmiContext.ReliableSend ,matchid,confirm,MyInfoMgr.instance.CurrCharacter,MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);

		return true;
	}

	public bool ReportLadderMatchResult()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportLadderMatchResult"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.ReportLadderMatchResult(HostID.HostID_Server, RmiContext.ReliableSend ,MyInfoMgr.instance.BattleWin, (int)FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetMaxHP(),(int)FightSceneMgr.instance.ScrPlayer.ScrGaugeBar.GetCurHP());

		return true;
	}

	public bool RequestLadderMatch(bool bRevenge = false,string id = "")
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestLadderMatch"); m_PacketList.Add(bRevenge.ToString()); m_PacketList.Add(id); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestLadderMatch(HostID.HostID_Server, RmiContext.ReliableSend ,bRevenge, id, MyInfoMgr.instance.CurrCharacter,MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey, MyInfoMgr.instance.CharList[MyInfoMgr.instance.CurrCharacter].m_EquipItemRecKey2);
		
		return true;
	}
	
	public bool RequestOpenGachaBox(short boxreckey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestOpenGachaBox"); m_PacketList.Add(boxreckey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestOpenGachaBox(HostID.HostID_Server, RmiContext.ReliableSend ,boxreckey);
		MyInfoMgr.instance.m_bLoading = true;
		return false;
	}
	
	public bool RequestMoveItem(long itemdbkey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestMoveItem"); m_PacketList.Add(itemdbkey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestMoveItem(HostID.HostID_Server, RmiContext.ReliableSend ,itemdbkey);
		
		return false;
	}
	
	public bool RequestEquipInvenItem(long itemdbkey,short charreckey,bool equip,int slotnum)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestEquipInvenItem"); m_PacketList.Add(itemdbkey.ToString()); m_PacketList.Add(charreckey.ToString()); m_PacketList.Add(equip.ToString()); m_PacketList.Add(slotnum.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestEquipInvenItem(HostID.HostID_Server, RmiContext.ReliableSend ,itemdbkey,charreckey,equip,slotnum);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	
	public bool RequestLadderMatchOnOff(bool bOn)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestLadderMatchOnOff"); m_PacketList.Add(bOn.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestLadderMatchOnOff(HostID.HostID_Server, RmiContext.ReliableSend ,bOn);
		
		return true;
	}

	public bool RequestLadderMatchCancel()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestLadderMatchCancel"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestLadderMatchCancel(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}
	
	public bool RequestSellAllInvenItem()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSellAllInvenItem"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSellAllInvenItem(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}

	public bool RequestIncreaseInvenCount()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestIncreaseInvenCount"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestIncreaseInvenCount(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}
	
	public bool RequestSellInvenItem(long itemdbkey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSellInvenItem"); m_PacketList.Add(itemdbkey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSellInvenItem(HostID.HostID_Server, RmiContext.ReliableSend ,itemdbkey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestEventPrize(string eventname)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestEventPrize"); m_PacketList.Add(eventname); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestEventPrize(HostID.HostID_Server, RmiContext.ReliableSend ,eventname);
		
		return true;
	}

	public bool RequestEnchantItem(long UpGradeDbKey,long StuffDbKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestEnchantItem"); m_PacketList.Add(UpGradeDbKey.ToString()); m_PacketList.Add(StuffDbKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestEnchantItem(HostID.HostID_Server, RmiContext.ReliableSend ,UpGradeDbKey, StuffDbKey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestMoveAllItem()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestMoveAllItem"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestMoveAllItem(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}
	
	public bool RequestRevengeRemove(string strID)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestRevengeRemove"); m_PacketList.Add(strID); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestRevengeRemove(HostID.HostID_Server, RmiContext.ReliableSend ,strID);
		
		return true;
	}

	public bool RequestRevengeTakeHeart(string strID)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestRevengeTakeHeart"); m_PacketList.Add(strID); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestRevengeTakeHeart(HostID.HostID_Server, RmiContext.ReliableSend ,strID);
		
		return true;
	}
	
	public bool RequestConfirmRegion(int iRregion)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestConfirmRegion"); m_PacketList.Add(iRregion.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestConfirmRegion(HostID.HostID_Server, RmiContext.ReliableSend ,iRregion);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestChangeRegion(int iRegion,short shReckey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestChangeRegion"); m_PacketList.Add(iRegion.ToString()); m_PacketList.Add(shReckey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestChangeRegion(HostID.HostID_Server, RmiContext.ReliableSend ,iRegion,shReckey);
		MyInfoMgr.instance.m_bLoading = false;
		
		return true;
	}
	
	public bool RequestWorldGetMedal()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestWorldGetMedal"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestWorldGetMedal(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}
	
	public bool RequestRegionGetMedal()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestRegionGetMedal"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestRegionGetMedal(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}

	public bool ReportConfirmWithdrawal(bool bConfirm)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportConfirmWithdrawal"); m_PacketList.Add(bConfirm.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.ReportConfirmWithdrawal(HostID.HostID_Server, RmiContext.ReliableSend, bConfirm );
		
		return true;
	}
	
	public bool RequestCrossPromotion()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestCrossPromotion"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		MyInfoMgr.instance.m_bCrossPromotion = true;
		
		NetManager.instance.c2sProxy.RequestCrossPromotion(HostID.HostID_Server, RmiContext.ReliableSend );
		
		return true;
	}
	
	public bool RequestQuestReward(short questid)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestQuestReward"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestQuestReward(HostID.HostID_Server, RmiContext.ReliableSend ,questid);
		
		return true;
	}

	public bool RequestQuestUpdate(short questid, int ivalue, bool bgem = false)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestQuestUpdate"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestQuestUpdate(HostID.HostID_Server, RmiContext.ReliableSend ,questid, ivalue, bgem);
		
		return true;
	}

	public bool RequestDressSocket(short dressreckey,short charreckey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestDressSocket"); m_PacketList.Add(dressreckey.ToString()); m_PacketList.Add(charreckey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestDressSocket(HostID.HostID_Server, RmiContext.ReliableSend ,dressreckey,charreckey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestChangeNick(string NickName)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestChangeNick"); m_PacketList.Add(NickName.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestChangeNick(HostID.HostID_Server, RmiContext.ReliableSend, NickName);
		
		return true;
	}
	
	public bool RequestCreateGuild(string guildname)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestCreateGuild"); m_PacketList.Add(guildname.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestCreateGuild(HostID.HostID_Server, RmiContext.ReliableSend,guildname);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestDeleteGuild()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestDeleteGuild"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestDeleteGuild(HostID.HostID_Server, RmiContext.ReliableSend);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestJoinGuild(long guilddbkey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestJoinGuild"); m_PacketList.Add(guilddbkey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestJoinGuild(HostID.HostID_Server, RmiContext.ReliableSend,guilddbkey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestJoinGuildCancle()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestJoinGuildCancle"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestJoinGuildCancle(HostID.HostID_Server, RmiContext.ReliableSend);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestJoinGuildCancleToMaster(long UserDBKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestJoinGuildCancleToMaster"); m_PacketList.Add(UserDBKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestJoinGuildCancleToMaster(HostID.HostID_Server, RmiContext.ReliableSend, UserDBKey);
		
		return true;
	}

	public bool RequestJoinGuildAccept(long UserDBKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestJoinGuildAccept"); m_PacketList.Add(UserDBKey.ToString());  if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestJoinGuildAccept(HostID.HostID_Server, RmiContext.ReliableSend, UserDBKey);
		
		return true;
	}

	public bool RequestLeaveGuild()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestLeaveGuild"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestLeaveGuild(HostID.HostID_Server, RmiContext.ReliableSend);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestLeaveGuildToMaster(long MemberDBKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestLeaveGuildToMaster"); m_PacketList.Add(MemberDBKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestLeaveGuildToMaster(HostID.HostID_Server, RmiContext.ReliableSend,MemberDBKey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestOpenGuildUI()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestOpenGuildUI"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestOpenGuildUI(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}

	public bool RequestOpenGuildWaitUser()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestOpenGuildWaitUser"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestOpenGuildWaitUser(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}
	
	public bool RequestOpenGuildListUI(int iPage)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestOpenGuildListUI"); m_PacketList.Add(iPage.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestOpenGuildListUI(HostID.HostID_Server, RmiContext.ReliableSend,iPage);
		
		return true;
	}

	public bool RequestChangeGuildNotice(string strString,bool bNotice)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestChangeGuildNotice"); m_PacketList.Add(strString); m_PacketList.Add(bNotice.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestChangeGuildNotice(HostID.HostID_Server, RmiContext.ReliableSend,strString,bNotice);
		
		return true;
	}
	
	public bool RequestChangeGuildMemberRank(long lMemberDBKey,int iRank)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestChangeGuildMemberRank"); m_PacketList.Add(lMemberDBKey.ToString()); m_PacketList.Add(iRank.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestChangeGuildMemberRank(HostID.HostID_Server, RmiContext.ReliableSend,lMemberDBKey,iRank);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestSearchGuildInfo(string strGuidName, long GuildDBKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSearchGuildInfo"); m_PacketList.Add(strGuidName); m_PacketList.Add(GuildDBKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSearchGuildInfo(HostID.HostID_Server, RmiContext.ReliableSend,strGuidName,GuildDBKey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestInviteGuild(string strUserName)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestInviteGuild"); m_PacketList.Add(strUserName); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestInviteGuild(HostID.HostID_Server, RmiContext.ReliableSend,strUserName);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestInviteGuildConfirm(string strGuildName, bool bConfirm, long MasterDBKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestInviteGuildConfirm"); m_PacketList.Add(strGuildName); m_PacketList.Add(bConfirm.ToString()); m_PacketList.Add(MasterDBKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestInviteGuildConfirm(HostID.HostID_Server, RmiContext.ReliableSend,strGuildName,bConfirm,MasterDBKey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestMyGuildUI()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestMyGuildUI"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestMyGuildUI(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}

	public bool RequestJoinGuildOnOff(bool bState)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestJoinGuildOnOff"); m_PacketList.Add(bState.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestJoinGuildOnOff(HostID.HostID_Server, RmiContext.ReliableSend,bState);
		
		return true;
	}
	
	public bool RequestSpiritRankGacha()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSpiritRankGacha"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSpiritRankGacha(HostID.HostID_Server, RmiContext.ReliableSend);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}
	
	public bool RequestSpiritOpen(short EggRecKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSpiritOpen"); m_PacketList.Add(EggRecKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSpiritOpen(HostID.HostID_Server, RmiContext.ReliableSend,EggRecKey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestEnchantSpirit(long itemdbkey,long subitemdbkey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestEnchantSpirit"); m_PacketList.Add(itemdbkey.ToString()); m_PacketList.Add(subitemdbkey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestEnchantSpirit(HostID.HostID_Server, RmiContext.ReliableSend,itemdbkey,subitemdbkey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestEquipSpirit(long itemdbkey, bool equip, int slotnum)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestEquipSpirit"); m_PacketList.Add(itemdbkey.ToString()); m_PacketList.Add(equip.ToString()); m_PacketList.Add(slotnum.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestEquipSpirit(HostID.HostID_Server, RmiContext.ReliableSend,itemdbkey,equip,slotnum);
		MyInfoMgr.instance.m_bLoading = true;
		return true;
	}

	public bool RequestSpiritMedalGacha(int MedalRecKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSpiritMedalGacha"); m_PacketList.Add(MedalRecKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSpiritMedalGacha(HostID.HostID_Server, RmiContext.ReliableSend,MedalRecKey);
		MyInfoMgr.instance.m_bLoading = true;
		return true;
	}

	public bool RequestHackMissileLog(hack_report HackReport)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestHackMissileLog"); m_PacketList.Add(HackReport.m_bIsRooting.ToString()); m_PacketList.Add(HackReport.m_iUpperDamage.ToString()); m_PacketList.Add(HackReport.m_iLowerDamage.ToString()); m_PacketList.Add(HackReport.m_iMissileCount.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestHackMissileLog(HostID.HostID_Server, RmiContext.ReliableSend , HackReport);
		
		return true;
	}
	
	public bool RequestRooting(bool bRooting)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestRooting"); m_PacketList.Add(bRooting.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestRooting(HostID.HostID_Server, RmiContext.ReliableSend , bRooting);
		
		return true;
	}

	public bool SendMsg_Start()
	{
		#if UNITY_EDITOR
		Debug.Log("[Send]정보 패킷");
		#endif

		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportVSStart((HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend);
		
		return true;
	}
	
	public bool SendMsg_AttackStart(uint nAniKey, float fMyX, float fTarX, float AttTime)
	{
#if UNITY_EDITOR
		Debug.Log("[Send]공격시작 패킷");
#endif

		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportAttack((HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend,nAniKey, fMyX, fTarX, AttTime);
		
		return true;
	}
	
	public bool SendMsg_AnimationStart(uint nAniKey)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]애니메이션 공격시작 패킷");
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportAnimation((HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend,nAniKey);
		
		return true;
	}
	
	public bool SendMsg_AttackHit(uint nCurAni, uint nHitIndex, 
								  uint nReactAni, 
								  float fMyX, float fMyY, float fMyAir, 
								  float fTarX, float fTarY, float fTarAir, 
								  float fDam, bool bKill)
	{
#if UNITY_EDITOR
		Debug.Log("[Send] 피격, 반응유도");
#endif
		if (!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportAttackHit( (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend,
													  nCurAni, nHitIndex,
													  nReactAni, 
													  fMyX, fMyY, fMyAir,
													  fTarX, fTarY, fTarAir,
													  fDam,
													  bKill);
		
		return true;
	}
	
	public bool SendMsg_DelayHit( bool bKill )
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]지연 데미지 패킷 : " + bKill);
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportDelayHit( (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, bKill);
		

		return true;
	}
	
	public bool SendMsg_DelayAttack(uint nCurAni, uint nHitIndex)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]지연 어택 데미지 패킷");
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportDelayAttack( (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, nCurAni, nHitIndex);
		
		return true;
	}
	
	public bool SendMsg_AttackBlock(uint nCurAni, uint nHitIndex)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]피격 블록 패킷");
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportAttackBlock( (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, nCurAni, nHitIndex);
		
		return true;
	}

	public bool SendMsg_PreBlock(uint nType)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]선행 블록 패킷");
	#endif

		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportPreBlock(  (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, (byte)nType);
		
		return true;
	}
	
	public bool SendMsg_ReportUseItem(short reckey)
	{
		#if UNITY_EDITOR
		Debug.Log("[Send]아이템 사용 패킷");
		#endif
		
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }
		
		NetManager.instance.c2sProxy.ReportUseItem( (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend,reckey);

		return true;
	}
	
	public bool SendMsg_StartProjectile(uint nCurAni, uint nProIndex, float fMyX, float fMyY)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]발사체 패킷");
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportProjStart( (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, nCurAni, nProIndex, fMyX, fMyY);
		
		return true;
	}
	
	public bool SendMsg_ProjectileHit(enDamType damtype, float fDam, float fCubicDam, uint nReactAni, float fTarPosX, float fTarPosY, float fTarAir, bool bKill)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]발사체 피격 패킷 " );
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportProjHit(  (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, (byte)damtype, fDam, fCubicDam, nReactAni, fTarPosX, fTarPosY, fTarAir, bKill);
		
		return true;
	}
	
	public bool SendMsg_ProjectileBlock(float fTarPosX, float fTarPosY, float fTarAir)
	{
	#if UNITY_EDITOR
		Debug.Log("[Send]발사체 블록 패킷");
	#endif
	
		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportProjBlock(  (HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, fTarPosX, fTarPosY, fTarAir);
		
		return true;
	}

	public bool SendMsg_CurrentAni(uint tag)
	{
	#if UNITY_EDITOR
		Debug.Log("[Current]현재 애니메이션 패킷");
	#endif

		if(!NetManager.instance.IsConnected()){ NetworkConnected(); return false; }

		NetManager.instance.c2sProxy.ReportCurrentAni((HostID)(int)MyInfoMgr.instance.EnemyKey,RmiContext.ReliableSend, tag);

		return true;
	}

	public bool ReportPingTest(long time)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportPingTest"); m_PacketList.Add(time.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.ReportPingTest(HostID.HostID_Server, RmiContext.ReliableSend, time);
		
		return true;
	}

	public bool ReportHackTime()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("ReportHackTime"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestHackTime(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}

	public bool RequestOpenTournament(int iReague)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestOpenTournament"); m_PacketList.Add(iReague.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestOpenTournament(HostID.HostID_Server, RmiContext.ReliableSend, iReague);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestSearchTournament(short CharKey,short DressKey, short SubDressKey)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSearchTournament"); m_PacketList.Add(CharKey.ToString()); m_PacketList.Add(DressKey.ToString());m_PacketList.Add(SubDressKey.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSearchTournament(HostID.HostID_Server, RmiContext.ReliableSend, CharKey, DressKey, SubDressKey);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestSearchTournamentCancle()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestSearchTournamentCancle"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestSearchTournamentCancle(HostID.HostID_Server, RmiContext.ReliableSend);
		
		return true;
	}

	public bool RequestAddPunch(short itemreckey, int itemtype, bool isbuymedal)
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestAddPunch"); m_PacketList.Add(itemreckey.ToString()); m_PacketList.Add(itemtype.ToString()); m_PacketList.Add(isbuymedal.ToString()); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestAddPunch(HostID.HostID_Server, RmiContext.ReliableSend, itemreckey, itemtype, isbuymedal);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestTournamentSeasonReward()
	{
		if(!NetManager.instance.IsConnected()){ m_PacketList.Add("RequestTournamentSeasonReward"); if(!MyInfoMgr.instance.m_bReConnect) NetworkConnected();return false; }
		
		NetManager.instance.c2sProxy.RequestTournamentSeasonReward(HostID.HostID_Server, RmiContext.ReliableSend);
		MyInfoMgr.instance.m_bLoading = true;
		
		return true;
	}

	public bool RequestClientLoginError(string strErrorLog)
	{
		if (!NetManager.instance.IsConnected())
			return false;
		
		Debug.Log("LoginError : " + strErrorLog);
		NetManager.instance.c2sProxy.RequestClientLoginError(HostID.HostID_Server, RmiContext.ReliableSend, strErrorLog);
		
		return true;
	}
}
