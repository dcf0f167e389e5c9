/*
 * Builds and sends client-to-server remote calls through the Nettention.Proud RMI layer. Each
 * public method creates a fresh Message, writes its RmiID first, then appends its arguments in
 * declared order through Marshaler or Protocol.Marshaler, and returns the bool from the inherited
 * RmiSend. Every call has two overloads: one wraps a single HostID in a one-element array, and the
 * other forwards a caller-supplied HostID array unchanged. The name and ID constants are the only
 * shared state and are immutable, so calls have no required order among themselves. The FirstRmiID
 * and LastRmiID overrides report 1000 and 1130, which sit just outside the 129 message IDs 1001 to
 * 1129.
 */
namespace C2S
{
	using Nettention.Proud;

	// RMI proxy for C2S
	public class Proxy : RmiProxy
	{
		#region RMI name constants

		/// <summary>
		/// Each of these strings is passed to RmiSend together with its ID, and each text equals
		/// the name of the method that sends it. TestPingPacket passes a literal with the same text
		/// instead of reading its constant.
		/// </summary>
		private const string RmiName_TestPingPacket = @"TestPingPacket";
		/// <summary>
		/// RmiName_First holds the same text as RmiName_TestPingPacket, the name of the lowest real
		/// message ID, 1001.
		/// </summary>
		private const string RmiName_First = @"TestPingPacket";
		private const string RmiName_RequestPrepare = @"RequestPrepare";
		private const string RmiName_RequestServer = @"RequestServer";
		private const string RmiName_RequestRegister = @"RequestRegister";
		private const string RmiName_RequestWithdrawal = @"RequestWithdrawal";
		private const string RmiName_RequestCert = @"RequestCert";
		private const string RmiName_RequestLogin = @"RequestLogin";
		private const string RmiName_ReportRefresh = @"ReportRefresh";
		private const string RmiName_RequestCharInfo = @"RequestCharInfo";
		private const string RmiName_RequestAddChar = @"RequestAddChar";
		private const string RmiName_RequestReinforceChar = @"RequestReinforceChar";
		private const string RmiName_RequestNeighborInfo = @"RequestNeighborInfo";
		private const string RmiName_RequestItemInfo = @"RequestItemInfo";
		private const string RmiName_RequestAddItem = @"RequestAddItem";
		private const string RmiName_RequestRandomItem = @"RequestRandomItem";
		private const string RmiName_RequestUseItem = @"RequestUseItem";
		private const string RmiName_RequestEquipItem = @"RequestEquipItem";
		private const string RmiName_RequestReinforceItem = @"RequestReinforceItem";
		private const string RmiName_RequestExMatch = @"RequestExMatch";
		private const string RmiName_RequestAIMatch = @"RequestAIMatch";
		private const string RmiName_RequestAINextStage = @"RequestAINextStage";
		private const string RmiName_RequestAIMatchRound = @"RequestAIMatchRound";
		private const string RmiName_ReportAIMatchReward = @"ReportAIMatchReward";
		private const string RmiName_ReportAIMatchResult = @"ReportAIMatchResult";
		private const string RmiName_RequestUserMatch = @"RequestUserMatch";
		private const string RmiName_RequestConfirmUserMatch = @"RequestConfirmUserMatch";
		private const string RmiName_ReportUserMatchPickChar = @"ReportUserMatchPickChar";
		private const string RmiName_RequestUserMatchSelectChar = @"RequestUserMatchSelectChar";
		private const string RmiName_ReportUserMatchReady = @"ReportUserMatchReady";
		private const string RmiName_ReportUserMatchWaitTimeOut = @"ReportUserMatchWaitTimeOut";
		private const string RmiName_ReportUserMatchResult = @"ReportUserMatchResult";
		private const string RmiName_ReportGiveupMatch = @"ReportGiveupMatch";
		private const string RmiName_RequestGiftHeartList = @"RequestGiftHeartList";
		private const string RmiName_RequestReadGiftHeart = @"RequestReadGiftHeart";
		private const string RmiName_RequestTryCash = @"RequestTryCash";
		private const string RmiName_RequestAddCash = @"RequestAddCash";
		private const string RmiName_RequestAddHeart = @"RequestAddHeart";
		private const string RmiName_RequestAddPoint = @"RequestAddPoint";
		private const string RmiName_RequestAddBadge = @"RequestAddBadge";
		private const string RmiName_RequestGiveHeart = @"RequestGiveHeart";
		private const string RmiName_RequestInviteList = @"RequestInviteList";
		private const string RmiName_RequestAddInvite = @"RequestAddInvite";
		private const string RmiName_RequestSaveOption = @"RequestSaveOption";
		private const string RmiName_RequestReview = @"RequestReview";
		private const string RmiName_RequestConfirmRewardBox = @"RequestConfirmRewardBox";
		private const string RmiName_ReportUserPause = @"ReportUserPause";
		private const string RmiName_ReportCPI = @"ReportCPI";
		private const string RmiName_ReportPingTest = @"ReportPingTest";
		private const string RmiName_RequestCurrentAIMatch = @"RequestCurrentAIMatch";
		private const string RmiName_RequestLadderMatch = @"RequestLadderMatch";
		private const string RmiName_RequestConfirmLadderMatch = @"RequestConfirmLadderMatch";
		private const string RmiName_ReportLadderMatchResult = @"ReportLadderMatchResult";
		private const string RmiName_RequestOpenGachaBox = @"RequestOpenGachaBox";
		private const string RmiName_RequestEquipInvenItem = @"RequestEquipInvenItem";
		private const string RmiName_RequestSellInvenItem = @"RequestSellInvenItem";
		private const string RmiName_RequestMoveItem = @"RequestMoveItem";
		private const string RmiName_ReportPopupConfirmed = @"ReportPopupConfirmed";
		private const string RmiName_RequestSellAllInvenItem = @"RequestSellAllInvenItem";
		private const string RmiName_RequestIncreaseInvenCount = @"RequestIncreaseInvenCount";
		private const string RmiName_RequestLadderMatchOnOff = @"RequestLadderMatchOnOff";
		private const string RmiName_RequestLadderMatchCancel = @"RequestLadderMatchCancel";
		private const string RmiName_RequestEventPrize = @"RequestEventPrize";
		private const string RmiName_RequestCoupon = @"RequestCoupon";
		private const string RmiName_RequestEnchantItem = @"RequestEnchantItem";
		private const string RmiName_RequestMoveAllItem = @"RequestMoveAllItem";
		private const string RmiName_RequestRevengeRemove = @"RequestRevengeRemove";
		private const string RmiName_RequestRevengeTakeHeart = @"RequestRevengeTakeHeart";
		private const string RmiName_RequestConfirmRegion = @"RequestConfirmRegion";
		private const string RmiName_RequestChangeRegion = @"RequestChangeRegion";
		private const string RmiName_RequestWorldGetMedal = @"RequestWorldGetMedal";
		private const string RmiName_RequestRegionGetMedal = @"RequestRegionGetMedal";
		private const string RmiName_ReportConfirmWithdrawal = @"ReportConfirmWithdrawal";
		private const string RmiName_RequestMemoTakeItem = @"RequestMemoTakeItem";
		private const string RmiName_RequestCrossPromotion = @"RequestCrossPromotion";
		private const string RmiName_RequestDressOption = @"RequestDressOption";
		private const string RmiName_RequestAddHeartItem = @"RequestAddHeartItem";
		private const string RmiName_RequestQuestUpdate = @"RequestQuestUpdate";
		private const string RmiName_RequestQuestReward = @"RequestQuestReward";
		private const string RmiName_RequestDressSocket = @"RequestDressSocket";
		private const string RmiName_RequestUseItemCheck = @"RequestUseItemCheck";
		private const string RmiName_RequestChinaWebCert = @"RequestChinaWebCert";
		private const string RmiName_RequestChinaCert = @"RequestChinaCert";
		private const string RmiName_RequestChangeNick = @"RequestChangeNick";
		private const string RmiName_RequestCreateGuild = @"RequestCreateGuild";
		private const string RmiName_RequestDeleteGuild = @"RequestDeleteGuild";
		private const string RmiName_RequestJoinGuild = @"RequestJoinGuild";
		private const string RmiName_RequestJoinGuildCancle = @"RequestJoinGuildCancle";
		private const string RmiName_RequestJoinGuildCancleToMaster = @"RequestJoinGuildCancleToMaster";
		private const string RmiName_RequestJoinGuildAccept = @"RequestJoinGuildAccept";
		private const string RmiName_RequestLeaveGuild = @"RequestLeaveGuild";
		private const string RmiName_RequestLeaveGuildToMaster = @"RequestLeaveGuildToMaster";
		private const string RmiName_RequestOpenGuildUI = @"RequestOpenGuildUI";
		private const string RmiName_RequestOpenGuildWaitUser = @"RequestOpenGuildWaitUser";
		private const string RmiName_RequestOpenGuildListUI = @"RequestOpenGuildListUI";
		private const string RmiName_RequestChangeGuildNotice = @"RequestChangeGuildNotice";
		private const string RmiName_RequestChangeGuildMemberRank = @"RequestChangeGuildMemberRank";
		private const string RmiName_RequestSearchGuildInfo = @"RequestSearchGuildInfo";
		private const string RmiName_RequestInviteGuild = @"RequestInviteGuild";
		private const string RmiName_RequestInviteGuildConfirm = @"RequestInviteGuildConfirm";
		private const string RmiName_RequestMyGuildUI = @"RequestMyGuildUI";
		private const string RmiName_RequestJoinGuildOnOff = @"RequestJoinGuildOnOff";
		private const string RmiName_RequestSpiritRankGacha = @"RequestSpiritRankGacha";
		private const string RmiName_RequestSpiritOpen = @"RequestSpiritOpen";
		private const string RmiName_RequestEnchantSpirit = @"RequestEnchantSpirit";
		private const string RmiName_RequestMixSpirit = @"RequestMixSpirit";
		private const string RmiName_RequestEquipSpirit = @"RequestEquipSpirit";
		private const string RmiName_RequestSpiritMedalGacha = @"RequestSpiritMedalGacha";
		private const string RmiName_RequestHackMissileLog = @"RequestHackMissileLog";
		private const string RmiName_RequestRooting = @"RequestRooting";
		private const string RmiName_RequestHackTime = @"RequestHackTime";
		private const string RmiName_RequestOpenTournament = @"RequestOpenTournament";
		private const string RmiName_RequestSearchTournament = @"RequestSearchTournament";
		private const string RmiName_RequestSearchTournamentCancle = @"RequestSearchTournamentCancle";
		private const string RmiName_RequestAddPunch = @"RequestAddPunch";
		private const string RmiName_RequestTournamentSeasonReward = @"RequestTournamentSeasonReward";
		private const string RmiName_RequestClientLoginError = @"RequestClientLoginError";
		private const string RmiName_ReportVSStart = @"ReportVSStart";
		private const string RmiName_ReportCurrentAni = @"ReportCurrentAni";
		private const string RmiName_ReportAnimation = @"ReportAnimation";
		private const string RmiName_ReportAttack = @"ReportAttack";
		private const string RmiName_ReportAttackHit = @"ReportAttackHit";
		private const string RmiName_ReportAttackBlock = @"ReportAttackBlock";
		private const string RmiName_ReportProjStart = @"ReportProjStart";
		private const string RmiName_ReportProjHit = @"ReportProjHit";
		private const string RmiName_ReportProjBlock = @"ReportProjBlock";
		private const string RmiName_ReportPreBlock = @"ReportPreBlock";
		private const string RmiName_ReportUseItem = @"ReportUseItem";
		private const string RmiName_ReportDelayHit = @"ReportDelayHit";
		private const string RmiName_ReportDelayAttack = @"ReportDelayAttack";
		#endregion

		#region RMI ID constants

		/// <summary>
		/// RmiID_First is one below the first real message, so the Nth message in this list is
		/// First + N. For example, RequestLogin is the 7th entry, so its ID is 1000 + 7 = 1007.
		/// FirstRmiID returns this value.
		/// </summary>
		private const RmiID RmiID_First = (RmiID)1000;
		/// <summary>
		/// IDs run consecutively from 1001 to 1129 in the same order as the name constants. A peer
		/// decoding these messages has to use the same numbers, so renumbering or inserting an
		/// entry mid-list shifts every later ID and breaks agreement with a peer built from the old
		/// table.
		/// </summary>
		private const RmiID RmiID_TestPingPacket = (RmiID)1001;
		private const RmiID RmiID_RequestPrepare = (RmiID)1002;
		private const RmiID RmiID_RequestServer = (RmiID)1003;
		private const RmiID RmiID_RequestRegister = (RmiID)1004;
		private const RmiID RmiID_RequestWithdrawal = (RmiID)1005;
		private const RmiID RmiID_RequestCert = (RmiID)1006;
		private const RmiID RmiID_RequestLogin = (RmiID)1007;
		private const RmiID RmiID_ReportRefresh = (RmiID)1008;
		private const RmiID RmiID_RequestCharInfo = (RmiID)1009;
		private const RmiID RmiID_RequestAddChar = (RmiID)1010;
		private const RmiID RmiID_RequestReinforceChar = (RmiID)1011;
		private const RmiID RmiID_RequestNeighborInfo = (RmiID)1012;
		private const RmiID RmiID_RequestItemInfo = (RmiID)1013;
		private const RmiID RmiID_RequestAddItem = (RmiID)1014;
		private const RmiID RmiID_RequestRandomItem = (RmiID)1015;
		private const RmiID RmiID_RequestUseItem = (RmiID)1016;
		private const RmiID RmiID_RequestEquipItem = (RmiID)1017;
		private const RmiID RmiID_RequestReinforceItem = (RmiID)1018;
		private const RmiID RmiID_RequestExMatch = (RmiID)1019;
		private const RmiID RmiID_RequestAIMatch = (RmiID)1020;
		private const RmiID RmiID_RequestAINextStage = (RmiID)1021;
		private const RmiID RmiID_RequestAIMatchRound = (RmiID)1022;
		private const RmiID RmiID_ReportAIMatchReward = (RmiID)1023;
		private const RmiID RmiID_ReportAIMatchResult = (RmiID)1024;
		private const RmiID RmiID_RequestUserMatch = (RmiID)1025;
		private const RmiID RmiID_RequestConfirmUserMatch = (RmiID)1026;
		private const RmiID RmiID_ReportUserMatchPickChar = (RmiID)1027;
		private const RmiID RmiID_RequestUserMatchSelectChar = (RmiID)1028;
		private const RmiID RmiID_ReportUserMatchReady = (RmiID)1029;
		private const RmiID RmiID_ReportUserMatchWaitTimeOut = (RmiID)1030;
		private const RmiID RmiID_ReportUserMatchResult = (RmiID)1031;
		private const RmiID RmiID_ReportGiveupMatch = (RmiID)1032;
		private const RmiID RmiID_RequestGiftHeartList = (RmiID)1033;
		private const RmiID RmiID_RequestReadGiftHeart = (RmiID)1034;
		private const RmiID RmiID_RequestTryCash = (RmiID)1035;
		private const RmiID RmiID_RequestAddCash = (RmiID)1036;
		private const RmiID RmiID_RequestAddHeart = (RmiID)1037;
		private const RmiID RmiID_RequestAddPoint = (RmiID)1038;
		private const RmiID RmiID_RequestAddBadge = (RmiID)1039;
		private const RmiID RmiID_RequestGiveHeart = (RmiID)1040;
		private const RmiID RmiID_RequestInviteList = (RmiID)1041;
		private const RmiID RmiID_RequestAddInvite = (RmiID)1042;
		private const RmiID RmiID_RequestSaveOption = (RmiID)1043;
		private const RmiID RmiID_RequestReview = (RmiID)1044;
		private const RmiID RmiID_RequestConfirmRewardBox = (RmiID)1045;
		private const RmiID RmiID_ReportUserPause = (RmiID)1046;
		private const RmiID RmiID_ReportCPI = (RmiID)1047;
		private const RmiID RmiID_ReportPingTest = (RmiID)1048;
		private const RmiID RmiID_RequestCurrentAIMatch = (RmiID)1049;
		private const RmiID RmiID_RequestLadderMatch = (RmiID)1050;
		private const RmiID RmiID_RequestConfirmLadderMatch = (RmiID)1051;
		private const RmiID RmiID_ReportLadderMatchResult = (RmiID)1052;
		private const RmiID RmiID_RequestOpenGachaBox = (RmiID)1053;
		private const RmiID RmiID_RequestEquipInvenItem = (RmiID)1054;
		private const RmiID RmiID_RequestSellInvenItem = (RmiID)1055;
		private const RmiID RmiID_RequestMoveItem = (RmiID)1056;
		private const RmiID RmiID_ReportPopupConfirmed = (RmiID)1057;
		private const RmiID RmiID_RequestSellAllInvenItem = (RmiID)1058;
		private const RmiID RmiID_RequestIncreaseInvenCount = (RmiID)1059;
		private const RmiID RmiID_RequestLadderMatchOnOff = (RmiID)1060;
		private const RmiID RmiID_RequestLadderMatchCancel = (RmiID)1061;
		private const RmiID RmiID_RequestEventPrize = (RmiID)1062;
		private const RmiID RmiID_RequestCoupon = (RmiID)1063;
		private const RmiID RmiID_RequestEnchantItem = (RmiID)1064;
		private const RmiID RmiID_RequestMoveAllItem = (RmiID)1065;
		private const RmiID RmiID_RequestRevengeRemove = (RmiID)1066;
		private const RmiID RmiID_RequestRevengeTakeHeart = (RmiID)1067;
		private const RmiID RmiID_RequestConfirmRegion = (RmiID)1068;
		private const RmiID RmiID_RequestChangeRegion = (RmiID)1069;
		private const RmiID RmiID_RequestWorldGetMedal = (RmiID)1070;
		private const RmiID RmiID_RequestRegionGetMedal = (RmiID)1071;
		private const RmiID RmiID_ReportConfirmWithdrawal = (RmiID)1072;
		private const RmiID RmiID_RequestMemoTakeItem = (RmiID)1073;
		private const RmiID RmiID_RequestCrossPromotion = (RmiID)1074;
		private const RmiID RmiID_RequestDressOption = (RmiID)1075;
		private const RmiID RmiID_RequestAddHeartItem = (RmiID)1076;
		private const RmiID RmiID_RequestQuestUpdate = (RmiID)1077;
		private const RmiID RmiID_RequestQuestReward = (RmiID)1078;
		private const RmiID RmiID_RequestDressSocket = (RmiID)1079;
		private const RmiID RmiID_RequestUseItemCheck = (RmiID)1080;
		private const RmiID RmiID_RequestChinaWebCert = (RmiID)1081;
		private const RmiID RmiID_RequestChinaCert = (RmiID)1082;
		private const RmiID RmiID_RequestChangeNick = (RmiID)1083;
		private const RmiID RmiID_RequestCreateGuild = (RmiID)1084;
		private const RmiID RmiID_RequestDeleteGuild = (RmiID)1085;
		private const RmiID RmiID_RequestJoinGuild = (RmiID)1086;
		private const RmiID RmiID_RequestJoinGuildCancle = (RmiID)1087;
		private const RmiID RmiID_RequestJoinGuildCancleToMaster = (RmiID)1088;
		private const RmiID RmiID_RequestJoinGuildAccept = (RmiID)1089;
		private const RmiID RmiID_RequestLeaveGuild = (RmiID)1090;
		private const RmiID RmiID_RequestLeaveGuildToMaster = (RmiID)1091;
		private const RmiID RmiID_RequestOpenGuildUI = (RmiID)1092;
		private const RmiID RmiID_RequestOpenGuildWaitUser = (RmiID)1093;
		private const RmiID RmiID_RequestOpenGuildListUI = (RmiID)1094;
		private const RmiID RmiID_RequestChangeGuildNotice = (RmiID)1095;
		private const RmiID RmiID_RequestChangeGuildMemberRank = (RmiID)1096;
		private const RmiID RmiID_RequestSearchGuildInfo = (RmiID)1097;
		private const RmiID RmiID_RequestInviteGuild = (RmiID)1098;
		private const RmiID RmiID_RequestInviteGuildConfirm = (RmiID)1099;
		private const RmiID RmiID_RequestMyGuildUI = (RmiID)1100;
		private const RmiID RmiID_RequestJoinGuildOnOff = (RmiID)1101;
		private const RmiID RmiID_RequestSpiritRankGacha = (RmiID)1102;
		private const RmiID RmiID_RequestSpiritOpen = (RmiID)1103;
		private const RmiID RmiID_RequestEnchantSpirit = (RmiID)1104;
		private const RmiID RmiID_RequestMixSpirit = (RmiID)1105;
		private const RmiID RmiID_RequestEquipSpirit = (RmiID)1106;
		private const RmiID RmiID_RequestSpiritMedalGacha = (RmiID)1107;
		private const RmiID RmiID_RequestHackMissileLog = (RmiID)1108;
		private const RmiID RmiID_RequestRooting = (RmiID)1109;
		private const RmiID RmiID_RequestHackTime = (RmiID)1110;
		private const RmiID RmiID_RequestOpenTournament = (RmiID)1111;
		private const RmiID RmiID_RequestSearchTournament = (RmiID)1112;
		private const RmiID RmiID_RequestSearchTournamentCancle = (RmiID)1113;
		private const RmiID RmiID_RequestAddPunch = (RmiID)1114;
		private const RmiID RmiID_RequestTournamentSeasonReward = (RmiID)1115;
		private const RmiID RmiID_RequestClientLoginError = (RmiID)1116;
		private const RmiID RmiID_ReportVSStart = (RmiID)1117;
		private const RmiID RmiID_ReportCurrentAni = (RmiID)1118;
		private const RmiID RmiID_ReportAnimation = (RmiID)1119;
		private const RmiID RmiID_ReportAttack = (RmiID)1120;
		private const RmiID RmiID_ReportAttackHit = (RmiID)1121;
		private const RmiID RmiID_ReportAttackBlock = (RmiID)1122;
		private const RmiID RmiID_ReportProjStart = (RmiID)1123;
		private const RmiID RmiID_ReportProjHit = (RmiID)1124;
		private const RmiID RmiID_ReportProjBlock = (RmiID)1125;
		private const RmiID RmiID_ReportPreBlock = (RmiID)1126;
		private const RmiID RmiID_ReportUseItem = (RmiID)1127;
		private const RmiID RmiID_ReportDelayHit = (RmiID)1128;
		private const RmiID RmiID_ReportDelayAttack = (RmiID)1129;
		/// <summary>
		/// RmiID_Last is one above the final message ID 1129, so 1000 and 1130 bracket the range
		/// from outside. A message appended at the end would take 1130, and Last would then need to
		/// move to 1131 to keep that bracket.
		/// </summary>
		private const RmiID RmiID_Last = (RmiID)1130;
		#endregion

		#region marshaling and invoking

		#region C2S.TestPingPacket
		/// <summary>
		/// Single-target form: the payload is the RmiID followed by text as one string. The return
		/// value is whatever RmiSend reports for the one-element target array built below.
		/// </summary>
		public bool TestPingPacket(HostID remote, RmiContext rmiContext, string text)
		{
			// A new Message is created on every call, so two calls never write into the same
			// buffer even when made back to back.
			Message __msg = new Message();
			RmiID __rmiID = RmiID_TestPingPacket;
			// The ID goes in before any argument because it is the first item a reader takes out
			// of the payload, and it determines which argument list follows.
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, text);

			// Wrapping the single remote in an array lets both overloads reach the same RmiSend
			// signature.
			HostID[] __sendTo = new HostID[1]{remote};
			// The literal passed as the name has the same text as RmiName_TestPingPacket, so
			// RmiSend receives exactly what the constant would have given.
			return RmiSend(__sendTo, rmiContext, __msg, @"TestPingPacket", RmiID_TestPingPacket);
		}

		/// <summary>
		/// Multi-target form: builds the same ID-then-text payload and passes the caller's remotes
		/// array to RmiSend as is, without copying it or wrapping it.
		/// </summary>
		public bool TestPingPacket(HostID[] remotes, RmiContext rmiContext, string text)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_TestPingPacket;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, text);

			return RmiSend(remotes, rmiContext, __msg, @"TestPingPacket", RmiID_TestPingPacket);
		}
		#endregion
		#region C2S.RequestPrepare
		/// <summary>
		/// Sends the RmiID followed by serverversion written as one int. The single remote is
		/// wrapped in a fresh one-element array before the call to RmiSend.
		/// </summary>
		public bool RequestPrepare(HostID remote, RmiContext rmiContext, int serverversion)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestPrepare;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, serverversion);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestPrepare, RmiID_RequestPrepare);
		}

		/// <summary>
		/// Same one-int payload as the single-target RequestPrepare. Both overloads share ID 1002,
		/// so their field lists must stay identical; a reader cannot tell which overload built the
		/// message.
		/// </summary>
		public bool RequestPrepare(HostID[] remotes, RmiContext rmiContext, int serverversion)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestPrepare;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, serverversion);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestPrepare, RmiID_RequestPrepare);
		}
		#endregion
		#region C2S.RequestServer
		/// <summary>
		/// Payload order is id as a string, then serverversion as an int. A reader that took the
		/// int first would misread both values, so this order is part of the message contract.
		/// </summary>
		public bool RequestServer(HostID remote, RmiContext rmiContext, string id, int serverversion)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestServer;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, serverversion);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestServer, RmiID_RequestServer);
		}

		/// <summary>
		/// Array overload of RequestServer with the same string-then-int layout, sent once for the
		/// whole remotes array.
		/// </summary>
		public bool RequestServer(HostID[] remotes, RmiContext rmiContext, string id, int serverversion)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestServer;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, serverversion);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestServer, RmiID_RequestServer);
		}
		#endregion
		#region C2S.RequestRegister
		/// <summary>
		/// Writes three strings in the order id, password, nickname after the ID. All three share
		/// the type string, so swapping two arguments at a call site still compiles but puts the
		/// values in the wrong slots.
		/// </summary>
		public bool RequestRegister(HostID remote, RmiContext rmiContext, string id, string password, string nickname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRegister;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, password);
			Marshaler.Write( __msg, nickname);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestRegister, RmiID_RequestRegister);
		}

		/// <summary>
		/// Broadcast form of RequestRegister with the identical three-string layout. Any change to
		/// the field list has to be made in both overloads together.
		/// </summary>
		public bool RequestRegister(HostID[] remotes, RmiContext rmiContext, string id, string password, string nickname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRegister;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, password);
			Marshaler.Write( __msg, nickname);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRegister, RmiID_RequestRegister);
		}
		#endregion
		#region C2S.RequestWithdrawal
		/// <summary>
		/// Takes no arguments, so the message holds only the RmiID and the request is identified by
		/// the ID alone.
		/// </summary>
		public bool RequestWithdrawal(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestWithdrawal;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestWithdrawal, RmiID_RequestWithdrawal);
		}

		/// <summary>
		/// Array overload of RequestWithdrawal, also carrying only the RmiID 1005.
		/// </summary>
		public bool RequestWithdrawal(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestWithdrawal;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestWithdrawal, RmiID_RequestWithdrawal);
		}
		#endregion
		#region C2S.RequestCert
		/// <summary>
		/// The cert_info structure is written by Protocol.Marshaler rather than the unqualified
		/// Marshaler because it is a project type, not a primitive. Its inner field layout is
		/// therefore fixed by that writer, not by this method.
		/// </summary>
		public bool RequestCert(HostID remote, RmiContext rmiContext, Protocol.cert_info info)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCert;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, info);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestCert, RmiID_RequestCert);
		}

		/// <summary>
		/// Multi-target RequestCert with the same single-structure payload. The structure is
		/// serialised once into one Message that serves every remote.
		/// </summary>
		public bool RequestCert(HostID[] remotes, RmiContext rmiContext, Protocol.cert_info info)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCert;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, info);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCert, RmiID_RequestCert);
		}
		#endregion
		#region C2S.RequestLogin
		/// <summary>
		/// Four strings follow the ID: id, password, nickname and photourl. Because they share a
		/// type, argument order at the call site is the only thing that keeps each value in its
		/// slot.
		/// </summary>
		public bool RequestLogin(HostID remote, RmiContext rmiContext, string id, string password, string nickname, string photourl)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLogin;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, password);
			Marshaler.Write( __msg, nickname);
			Marshaler.Write( __msg, photourl);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestLogin, RmiID_RequestLogin);
		}

		/// <summary>
		/// Array overload of RequestLogin with the same four-string layout under ID 1007.
		/// </summary>
		public bool RequestLogin(HostID[] remotes, RmiContext rmiContext, string id, string password, string nickname, string photourl)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLogin;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, password);
			Marshaler.Write( __msg, nickname);
			Marshaler.Write( __msg, photourl);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLogin, RmiID_RequestLogin);
		}
		#endregion
		#region C2S.ReportRefresh
		/// <summary>
		/// Sends scenetype as a single int after the ID. Any int value is accepted here; nothing in
		/// this method checks its range.
		/// </summary>
		public bool ReportRefresh(HostID remote, RmiContext rmiContext, int scenetype)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportRefresh;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, scenetype);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportRefresh, RmiID_ReportRefresh);
		}

		/// <summary>
		/// Same one-int payload as the single-target ReportRefresh, passed to RmiSend with the
		/// caller's array.
		/// </summary>
		public bool ReportRefresh(HostID[] remotes, RmiContext rmiContext, int scenetype)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportRefresh;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, scenetype);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportRefresh, RmiID_ReportRefresh);
		}
		#endregion
		#region C2S.RequestCharInfo
		/// <summary>
		/// ID-only request: nothing is marshaled after RmiID 1009.
		/// </summary>
		public bool RequestCharInfo(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCharInfo;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestCharInfo, RmiID_RequestCharInfo);
		}

		/// <summary>
		/// Array form of RequestCharInfo, likewise only the ID.
		/// </summary>
		public bool RequestCharInfo(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCharInfo;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCharInfo, RmiID_RequestCharInfo);
		}
		#endregion
		#region C2S.RequestAddChar
		/// <summary>
		/// Payload is reckey as a short followed by isbuymedal as a bool. The Write overload used
		/// for each argument follows from its declared type, so changing a parameter type also
		/// changes what goes on the wire.
		/// </summary>
		public bool RequestAddChar(HostID remote, RmiContext rmiContext, short reckey, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);
			Marshaler.Write( __msg, isbuymedal);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddChar, RmiID_RequestAddChar);
		}

		/// <summary>
		/// Array overload with the same short-then-bool layout.
		/// </summary>
		public bool RequestAddChar(HostID[] remotes, RmiContext rmiContext, short reckey, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);
			Marshaler.Write( __msg, isbuymedal);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddChar, RmiID_RequestAddChar);
		}
		#endregion
		#region C2S.RequestReinforceChar
		/// <summary>
		/// Writes charreckey as a short, then bodytype as a byte. C# will not pass a wider integer
		/// as bodytype without an explicit cast, so callers can only send values from 0 to 255 in
		/// that field.
		/// </summary>
		public bool RequestReinforceChar(HostID remote, RmiContext rmiContext, short charreckey, byte bodytype)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReinforceChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, bodytype);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestReinforceChar, RmiID_RequestReinforceChar);
		}

		/// <summary>
		/// Multi-target RequestReinforceChar with the same short-then-byte layout.
		/// </summary>
		public bool RequestReinforceChar(HostID[] remotes, RmiContext rmiContext, short charreckey, byte bodytype)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReinforceChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, bodytype);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestReinforceChar, RmiID_RequestReinforceChar);
		}
		#endregion
		#region C2S.RequestNeighborInfo
		/// <summary>
		/// neighborlist, a FastArray of strings, is written by Protocol.Marshaler, followed by
		/// begin and end as two bools through the plain Marshaler. A reader must take the list
		/// before the two flags.
		/// </summary>
		public bool RequestNeighborInfo(HostID remote, RmiContext rmiContext, Nettention.Proud.FastArray<string> neighborlist, bool begin, bool end)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestNeighborInfo;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, neighborlist);
			Marshaler.Write( __msg, begin);
			Marshaler.Write( __msg, end);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestNeighborInfo, RmiID_RequestNeighborInfo);
		}

		/// <summary>
		/// Array overload of RequestNeighborInfo. The list is marshaled into one Message that is
		/// passed for all remotes, rather than once per target.
		/// </summary>
		public bool RequestNeighborInfo(HostID[] remotes, RmiContext rmiContext, Nettention.Proud.FastArray<string> neighborlist, bool begin, bool end)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestNeighborInfo;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, neighborlist);
			Marshaler.Write( __msg, begin);
			Marshaler.Write( __msg, end);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestNeighborInfo, RmiID_RequestNeighborInfo);
		}
		#endregion
		#region C2S.RequestItemInfo
		/// <summary>
		/// ID-only request under RmiID 1013.
		/// </summary>
		public bool RequestItemInfo(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestItemInfo;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestItemInfo, RmiID_RequestItemInfo);
		}

		/// <summary>
		/// Array form of RequestItemInfo, again only the ID.
		/// </summary>
		public bool RequestItemInfo(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestItemInfo;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestItemInfo, RmiID_RequestItemInfo);
		}
		#endregion
		#region C2S.RequestAddItem
		/// <summary>
		/// itemreckey as a short, itemtype as an int and isbuymedal as a bool follow the ID in that
		/// order. RequestAddHeartItem and RequestAddPunch use this same three-field shape under
		/// different IDs.
		/// </summary>
		public bool RequestAddItem(HostID remote, RmiContext rmiContext, short itemreckey, int itemtype, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, isbuymedal);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddItem, RmiID_RequestAddItem);
		}

		/// <summary>
		/// Array overload of RequestAddItem with the identical three fields.
		/// </summary>
		public bool RequestAddItem(HostID[] remotes, RmiContext rmiContext, short itemreckey, int itemtype, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, isbuymedal);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddItem, RmiID_RequestAddItem);
		}
		#endregion
		#region C2S.RequestRandomItem
		/// <summary>
		/// Writes itemreckey as a short, itemtype as an int and buffset as a uint. Because buffset
		/// is unsigned, a negative int has to be cast explicitly before it can be passed.
		/// </summary>
		public bool RequestRandomItem(HostID remote, RmiContext rmiContext, short itemreckey, int itemtype, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRandomItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, buffset);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestRandomItem, RmiID_RequestRandomItem);
		}

		/// <summary>
		/// Multi-target RequestRandomItem with the same short, int, uint sequence.
		/// </summary>
		public bool RequestRandomItem(HostID[] remotes, RmiContext rmiContext, short itemreckey, int itemtype, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRandomItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, buffset);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRandomItem, RmiID_RequestRandomItem);
		}
		#endregion
		#region C2S.RequestUseItem
		/// <summary>
		/// One short, reckey, follows the ID. RequestUseItemCheck and ReportUseItem carry the same
		/// single-short shape under their own IDs.
		/// </summary>
		public bool RequestUseItem(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUseItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestUseItem, RmiID_RequestUseItem);
		}

		/// <summary>
		/// Array form of RequestUseItem with the same one-short payload.
		/// </summary>
		public bool RequestUseItem(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUseItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUseItem, RmiID_RequestUseItem);
		}
		#endregion
		#region C2S.RequestEquipItem
		/// <summary>
		/// reckey as a short, then equip as a bool. The bool is a separate field, so one message
		/// carries either state for the same key.
		/// </summary>
		public bool RequestEquipItem(HostID remote, RmiContext rmiContext, short reckey, bool equip)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEquipItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);
			Marshaler.Write( __msg, equip);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestEquipItem, RmiID_RequestEquipItem);
		}

		/// <summary>
		/// Array overload of RequestEquipItem with the same short-then-bool layout.
		/// </summary>
		public bool RequestEquipItem(HostID[] remotes, RmiContext rmiContext, short reckey, bool equip)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEquipItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);
			Marshaler.Write( __msg, equip);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestEquipItem, RmiID_RequestEquipItem);
		}
		#endregion
		#region C2S.RequestReinforceItem
		/// <summary>
		/// itemreckey as a single short after the ID.
		/// </summary>
		public bool RequestReinforceItem(HostID remote, RmiContext rmiContext, short itemreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReinforceItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestReinforceItem, RmiID_RequestReinforceItem);
		}

		/// <summary>
		/// Array form of RequestReinforceItem, same one-short payload.
		/// </summary>
		public bool RequestReinforceItem(HostID[] remotes, RmiContext rmiContext, short itemreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReinforceItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestReinforceItem, RmiID_RequestReinforceItem);
		}
		#endregion
		#region C2S.RequestExMatch
		/// <summary>
		/// charreckey as a single short after RmiID 1019.
		/// </summary>
		public bool RequestExMatch(HostID remote, RmiContext rmiContext, short charreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestExMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestExMatch, RmiID_RequestExMatch);
		}

		/// <summary>
		/// Array overload of RequestExMatch with the same one-short body.
		/// </summary>
		public bool RequestExMatch(HostID[] remotes, RmiContext rmiContext, short charreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestExMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestExMatch, RmiID_RequestExMatch);
		}
		#endregion
		#region C2S.RequestAIMatch
		/// <summary>
		/// charreckey as a short, then gamemode and modelevel as two ints. The two ints are
		/// interchangeable by type, so the compiler cannot catch them being passed in reverse.
		/// </summary>
		public bool RequestAIMatch(HostID remote, RmiContext rmiContext, short charreckey, int gamemode, int modelevel)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAIMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, modelevel);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAIMatch, RmiID_RequestAIMatch);
		}

		/// <summary>
		/// Multi-target RequestAIMatch with the same short, int, int layout.
		/// </summary>
		public bool RequestAIMatch(HostID[] remotes, RmiContext rmiContext, short charreckey, int gamemode, int modelevel)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAIMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, modelevel);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAIMatch, RmiID_RequestAIMatch);
		}
		#endregion
		#region C2S.RequestAINextStage
		/// <summary>
		/// Seven fields follow the ID: win as a bool; gamemode, modelevel and score as ints;
		/// charreckey and equipitemreckey as shorts; and buffset as a uint. Three adjacent ints and
		/// two adjacent shorts mean misordered arguments compile silently.
		/// </summary>
		public bool RequestAINextStage(HostID remote, RmiContext rmiContext, bool win, int gamemode, int modelevel, int score, short charreckey, short equipitemreckey, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAINextStage;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, modelevel);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, buffset);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAINextStage, RmiID_RequestAINextStage);
		}

		/// <summary>
		/// Array overload of RequestAINextStage. Its seven writes must stay in exactly the same
		/// sequence as the single-target version.
		/// </summary>
		public bool RequestAINextStage(HostID[] remotes, RmiContext rmiContext, bool win, int gamemode, int modelevel, int score, short charreckey, short equipitemreckey, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAINextStage;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, modelevel);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, buffset);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAINextStage, RmiID_RequestAINextStage);
		}
		#endregion
		#region C2S.RequestAIMatchRound
		/// <summary>
		/// gamemode, stage and score are ints, followed by hp and sp as floats, then time as an int
		/// again. A reader has to switch from int to float and back at those positions.
		/// </summary>
		public bool RequestAIMatchRound(HostID remote, RmiContext rmiContext, int gamemode, int stage, int score, float hp, float sp, int time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAIMatchRound;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, stage);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, hp);
			Marshaler.Write( __msg, sp);
			Marshaler.Write( __msg, time);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAIMatchRound, RmiID_RequestAIMatchRound);
		}

		/// <summary>
		/// Array form of RequestAIMatchRound with the same int, int, int, float, float, int
		/// sequence.
		/// </summary>
		public bool RequestAIMatchRound(HostID[] remotes, RmiContext rmiContext, int gamemode, int stage, int score, float hp, float sp, int time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAIMatchRound;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, stage);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, hp);
			Marshaler.Write( __msg, sp);
			Marshaler.Write( __msg, time);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAIMatchRound, RmiID_RequestAIMatchRound);
		}
		#endregion
		#region C2S.ReportAIMatchReward
		/// <summary>
		/// win as a bool, gamemode and score as ints, then buffset as a uint. This is the
		/// ReportAIMatchResult layout without its two short keys.
		/// </summary>
		public bool ReportAIMatchReward(HostID remote, RmiContext rmiContext, bool win, int gamemode, int score, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAIMatchReward;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, buffset);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportAIMatchReward, RmiID_ReportAIMatchReward);
		}

		/// <summary>
		/// Multi-target ReportAIMatchReward, same four fields.
		/// </summary>
		public bool ReportAIMatchReward(HostID[] remotes, RmiContext rmiContext, bool win, int gamemode, int score, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAIMatchReward;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, buffset);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportAIMatchReward, RmiID_ReportAIMatchReward);
		}
		#endregion
		#region C2S.ReportAIMatchResult
		/// <summary>
		/// Same fields as RequestAINextStage minus modelevel: win, gamemode, score, charreckey,
		/// equipitemreckey and buffset. Dropping one int shifts every later field, which is why the
		/// two messages need distinct IDs.
		/// </summary>
		public bool ReportAIMatchResult(HostID remote, RmiContext rmiContext, bool win, int gamemode, int score, short charreckey, short equipitemreckey, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAIMatchResult;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, buffset);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportAIMatchResult, RmiID_ReportAIMatchResult);
		}

		/// <summary>
		/// Array overload of ReportAIMatchResult with the same six fields.
		/// </summary>
		public bool ReportAIMatchResult(HostID[] remotes, RmiContext rmiContext, bool win, int gamemode, int score, short charreckey, short equipitemreckey, uint buffset)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAIMatchResult;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, gamemode);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, buffset);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportAIMatchResult, RmiID_ReportAIMatchResult);
		}
		#endregion
		#region C2S.RequestUserMatch
		/// <summary>
		/// matchid as a string, usermatchtype as a byte, nickname as a string, then charkey,
		/// dresskey and subdresskey as three shorts. The two strings are separated by the byte, so
		/// they cannot be swapped without also moving it.
		/// </summary>
		public bool RequestUserMatch(HostID remote, RmiContext rmiContext, string matchid, byte usermatchtype, string nickname, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUserMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, matchid);
			Marshaler.Write( __msg, usermatchtype);
			Marshaler.Write( __msg, nickname);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestUserMatch, RmiID_RequestUserMatch);
		}

		/// <summary>
		/// Array form of RequestUserMatch with the same six-field layout.
		/// </summary>
		public bool RequestUserMatch(HostID[] remotes, RmiContext rmiContext, string matchid, byte usermatchtype, string nickname, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUserMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, matchid);
			Marshaler.Write( __msg, usermatchtype);
			Marshaler.Write( __msg, nickname);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUserMatch, RmiID_RequestUserMatch);
		}
		#endregion
		#region C2S.RequestConfirmUserMatch
		/// <summary>
		/// matchid and confirm come first, then the same charkey, dresskey, subdresskey trio that
		/// ends RequestUserMatch. RequestConfirmLadderMatch uses this exact layout under ID 1051.
		/// </summary>
		public bool RequestConfirmUserMatch(HostID remote, RmiContext rmiContext, string matchid, bool confirm, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmUserMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, matchid);
			Marshaler.Write( __msg, confirm);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestConfirmUserMatch, RmiID_RequestConfirmUserMatch);
		}

		/// <summary>
		/// Multi-target RequestConfirmUserMatch, same string, bool, short, short, short order.
		/// </summary>
		public bool RequestConfirmUserMatch(HostID[] remotes, RmiContext rmiContext, string matchid, bool confirm, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmUserMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, matchid);
			Marshaler.Write( __msg, confirm);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestConfirmUserMatch, RmiID_RequestConfirmUserMatch);
		}
		#endregion
		#region C2S.ReportUserMatchPickChar
		/// <summary>
		/// Three shorts: charreckey, equipitemreckey and subdresskey. With all three the same type,
		/// only their position tells them apart on the wire.
		/// </summary>
		public bool ReportUserMatchPickChar(HostID remote, RmiContext rmiContext, short charreckey, short equipitemreckey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchPickChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, subdresskey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportUserMatchPickChar, RmiID_ReportUserMatchPickChar);
		}

		/// <summary>
		/// Array overload of ReportUserMatchPickChar, same three shorts.
		/// </summary>
		public bool ReportUserMatchPickChar(HostID[] remotes, RmiContext rmiContext, short charreckey, short equipitemreckey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchPickChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, subdresskey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportUserMatchPickChar, RmiID_ReportUserMatchPickChar);
		}
		#endregion
		#region C2S.RequestUserMatchSelectChar
		/// <summary>
		/// Byte-for-byte the same argument layout as ReportUserMatchPickChar, but under ID 1028
		/// instead of 1027. A reader distinguishes the two messages only by that ID.
		/// </summary>
		public bool RequestUserMatchSelectChar(HostID remote, RmiContext rmiContext, short charreckey, short equipitemreckey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUserMatchSelectChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, subdresskey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestUserMatchSelectChar, RmiID_RequestUserMatchSelectChar);
		}

		/// <summary>
		/// Array form of RequestUserMatchSelectChar with the three-short payload.
		/// </summary>
		public bool RequestUserMatchSelectChar(HostID[] remotes, RmiContext rmiContext, short charreckey, short equipitemreckey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUserMatchSelectChar;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equipitemreckey);
			Marshaler.Write( __msg, subdresskey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUserMatchSelectChar, RmiID_RequestUserMatchSelectChar);
		}
		#endregion
		#region C2S.ReportUserMatchReady
		/// <summary>
		/// ID-only report under RmiID 1029.
		/// </summary>
		public bool ReportUserMatchReady(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchReady;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportUserMatchReady, RmiID_ReportUserMatchReady);
		}

		/// <summary>
		/// Array overload of ReportUserMatchReady, also ID only.
		/// </summary>
		public bool ReportUserMatchReady(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchReady;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportUserMatchReady, RmiID_ReportUserMatchReady);
		}
		#endregion
		#region C2S.ReportUserMatchWaitTimeOut
		/// <summary>
		/// ID-only report under RmiID 1030.
		/// </summary>
		public bool ReportUserMatchWaitTimeOut(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchWaitTimeOut;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportUserMatchWaitTimeOut, RmiID_ReportUserMatchWaitTimeOut);
		}

		/// <summary>
		/// Array form of ReportUserMatchWaitTimeOut, ID only.
		/// </summary>
		public bool ReportUserMatchWaitTimeOut(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchWaitTimeOut;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportUserMatchWaitTimeOut, RmiID_ReportUserMatchWaitTimeOut);
		}
		#endregion
		#region C2S.ReportUserMatchResult
		/// <summary>
		/// win as a bool, then five ints: wincount, score, maxhp, hp and time. maxhp and hp are
		/// adjacent ints, so reversing them at a call site would compile.
		/// </summary>
		public bool ReportUserMatchResult(HostID remote, RmiContext rmiContext, bool win, int wincount, int score, int maxhp, int hp, int time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchResult;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, wincount);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, maxhp);
			Marshaler.Write( __msg, hp);
			Marshaler.Write( __msg, time);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportUserMatchResult, RmiID_ReportUserMatchResult);
		}

		/// <summary>
		/// Multi-target ReportUserMatchResult with the same bool-then-five-ints layout.
		/// </summary>
		public bool ReportUserMatchResult(HostID[] remotes, RmiContext rmiContext, bool win, int wincount, int score, int maxhp, int hp, int time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserMatchResult;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, wincount);
			Marshaler.Write( __msg, score);
			Marshaler.Write( __msg, maxhp);
			Marshaler.Write( __msg, hp);
			Marshaler.Write( __msg, time);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportUserMatchResult, RmiID_ReportUserMatchResult);
		}
		#endregion
		#region C2S.ReportGiveupMatch
		/// <summary>
		/// ID-only report under RmiID 1032.
		/// </summary>
		public bool ReportGiveupMatch(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportGiveupMatch;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportGiveupMatch, RmiID_ReportGiveupMatch);
		}

		/// <summary>
		/// Array overload of ReportGiveupMatch, ID only.
		/// </summary>
		public bool ReportGiveupMatch(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportGiveupMatch;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportGiveupMatch, RmiID_ReportGiveupMatch);
		}
		#endregion
		#region C2S.RequestGiftHeartList
		/// <summary>
		/// ID-only request under RmiID 1033.
		/// </summary>
		public bool RequestGiftHeartList(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestGiftHeartList;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestGiftHeartList, RmiID_RequestGiftHeartList);
		}

		/// <summary>
		/// Array form of RequestGiftHeartList, ID only.
		/// </summary>
		public bool RequestGiftHeartList(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestGiftHeartList;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestGiftHeartList, RmiID_RequestGiftHeartList);
		}
		#endregion
		#region C2S.RequestReadGiftHeart
		/// <summary>
		/// bReadAll as a bool, memolist as a FastArray of memo_info through Protocol.Marshaler,
		/// then bEnd as a bool. The two marshalers are interleaved in that order, and a reader must
		/// follow it.
		/// </summary>
		public bool RequestReadGiftHeart(HostID remote, RmiContext rmiContext, bool bReadAll, Nettention.Proud.FastArray<Protocol.memo_info> memolist, bool bEnd)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReadGiftHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, bReadAll);
			 Protocol.Marshaler.Write( __msg, memolist);
			Marshaler.Write( __msg, bEnd);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestReadGiftHeart, RmiID_RequestReadGiftHeart);
		}

		/// <summary>
		/// Array overload of RequestReadGiftHeart. The list is written once into a single Message
		/// shared by all targets.
		/// </summary>
		public bool RequestReadGiftHeart(HostID[] remotes, RmiContext rmiContext, bool bReadAll, Nettention.Proud.FastArray<Protocol.memo_info> memolist, bool bEnd)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReadGiftHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, bReadAll);
			 Protocol.Marshaler.Write( __msg, memolist);
			Marshaler.Write( __msg, bEnd);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestReadGiftHeart, RmiID_RequestReadGiftHeart);
		}
		#endregion
		#region C2S.RequestTryCash
		/// <summary>
		/// reckey as a single short after RmiID 1035.
		/// </summary>
		public bool RequestTryCash(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestTryCash;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestTryCash, RmiID_RequestTryCash);
		}

		/// <summary>
		/// Array form of RequestTryCash, same one-short body.
		/// </summary>
		public bool RequestTryCash(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestTryCash;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestTryCash, RmiID_RequestTryCash);
		}
		#endregion
		#region C2S.RequestAddCash
		/// <summary>
		/// The only argument is billing_info, serialised by Protocol.Marshaler. Its internal layout
		/// lives in that writer, not here.
		/// </summary>
		public bool RequestAddCash(HostID remote, RmiContext rmiContext, Protocol.billing_info billinginfo)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddCash;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, billinginfo);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddCash, RmiID_RequestAddCash);
		}

		/// <summary>
		/// Multi-target RequestAddCash, same single-structure payload.
		/// </summary>
		public bool RequestAddCash(HostID[] remotes, RmiContext rmiContext, Protocol.billing_info billinginfo)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddCash;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, billinginfo);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddCash, RmiID_RequestAddCash);
		}
		#endregion
		#region C2S.RequestAddHeart
		/// <summary>
		/// reckey as a short. RequestAddPoint and RequestAddBadge send the same shape under IDs
		/// 1038 and 1039.
		/// </summary>
		public bool RequestAddHeart(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddHeart, RmiID_RequestAddHeart);
		}

		/// <summary>
		/// Array overload of RequestAddHeart, one short.
		/// </summary>
		public bool RequestAddHeart(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddHeart, RmiID_RequestAddHeart);
		}
		#endregion
		#region C2S.RequestAddPoint
		/// <summary>
		/// reckey as a short under ID 1038. The layout matches RequestAddHeart, so only the ID
		/// separates them.
		/// </summary>
		public bool RequestAddPoint(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddPoint;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddPoint, RmiID_RequestAddPoint);
		}

		/// <summary>
		/// Array form of RequestAddPoint, one short.
		/// </summary>
		public bool RequestAddPoint(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddPoint;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddPoint, RmiID_RequestAddPoint);
		}
		#endregion
		#region C2S.RequestAddBadge
		/// <summary>
		/// reckey as a short under ID 1039, the third message in a row with this one-short layout.
		/// </summary>
		public bool RequestAddBadge(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddBadge;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddBadge, RmiID_RequestAddBadge);
		}

		/// <summary>
		/// Array overload of RequestAddBadge, one short.
		/// </summary>
		public bool RequestAddBadge(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddBadge;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddBadge, RmiID_RequestAddBadge);
		}
		#endregion
		#region C2S.RequestGiveHeart
		/// <summary>
		/// neighborid as a string, then isboast and isnoscore as two bools. The two adjacent bools
		/// can be swapped at a call site without a compile error.
		/// </summary>
		public bool RequestGiveHeart(HostID remote, RmiContext rmiContext, string neighborid, bool isboast, bool isnoscore)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestGiveHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, neighborid);
			Marshaler.Write( __msg, isboast);
			Marshaler.Write( __msg, isnoscore);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestGiveHeart, RmiID_RequestGiveHeart);
		}

		/// <summary>
		/// Multi-target RequestGiveHeart with the same string, bool, bool layout.
		/// </summary>
		public bool RequestGiveHeart(HostID[] remotes, RmiContext rmiContext, string neighborid, bool isboast, bool isnoscore)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestGiveHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, neighborid);
			Marshaler.Write( __msg, isboast);
			Marshaler.Write( __msg, isnoscore);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestGiveHeart, RmiID_RequestGiveHeart);
		}
		#endregion
		#region C2S.RequestInviteList
		/// <summary>
		/// ID-only request under RmiID 1041.
		/// </summary>
		public bool RequestInviteList(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestInviteList;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestInviteList, RmiID_RequestInviteList);
		}

		/// <summary>
		/// Array form of RequestInviteList, ID only.
		/// </summary>
		public bool RequestInviteList(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestInviteList;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestInviteList, RmiID_RequestInviteList);
		}
		#endregion
		#region C2S.RequestAddInvite
		/// <summary>
		/// inviteid as a single string.
		/// </summary>
		public bool RequestAddInvite(HostID remote, RmiContext rmiContext, string inviteid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddInvite;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, inviteid);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddInvite, RmiID_RequestAddInvite);
		}

		/// <summary>
		/// Array overload of RequestAddInvite, one string.
		/// </summary>
		public bool RequestAddInvite(HostID[] remotes, RmiContext rmiContext, string inviteid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddInvite;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, inviteid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddInvite, RmiID_RequestAddInvite);
		}
		#endregion
		#region C2S.RequestSaveOption
		/// <summary>
		/// option as a uint, so the full 32-bit unsigned range can be sent without a sign.
		/// </summary>
		public bool RequestSaveOption(HostID remote, RmiContext rmiContext, uint option)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSaveOption;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, option);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSaveOption, RmiID_RequestSaveOption);
		}

		/// <summary>
		/// Array form of RequestSaveOption, one uint.
		/// </summary>
		public bool RequestSaveOption(HostID[] remotes, RmiContext rmiContext, uint option)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSaveOption;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, option);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSaveOption, RmiID_RequestSaveOption);
		}
		#endregion
		#region C2S.RequestReview
		/// <summary>
		/// ID-only request under RmiID 1044.
		/// </summary>
		public bool RequestReview(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReview;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestReview, RmiID_RequestReview);
		}

		/// <summary>
		/// Array overload of RequestReview, ID only.
		/// </summary>
		public bool RequestReview(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestReview;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestReview, RmiID_RequestReview);
		}
		#endregion
		#region C2S.RequestConfirmRewardBox
		/// <summary>
		/// boxrecid as a single string.
		/// </summary>
		public bool RequestConfirmRewardBox(HostID remote, RmiContext rmiContext, string boxrecid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmRewardBox;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, boxrecid);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestConfirmRewardBox, RmiID_RequestConfirmRewardBox);
		}

		/// <summary>
		/// Array form of RequestConfirmRewardBox, one string.
		/// </summary>
		public bool RequestConfirmRewardBox(HostID[] remotes, RmiContext rmiContext, string boxrecid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmRewardBox;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, boxrecid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestConfirmRewardBox, RmiID_RequestConfirmRewardBox);
		}
		#endregion
		#region C2S.ReportUserPause
		/// <summary>
		/// pause as a single bool, so both states travel under the same ID 1046.
		/// </summary>
		public bool ReportUserPause(HostID remote, RmiContext rmiContext, bool pause)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserPause;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, pause);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportUserPause, RmiID_ReportUserPause);
		}

		/// <summary>
		/// Array overload of ReportUserPause, one bool.
		/// </summary>
		public bool ReportUserPause(HostID[] remotes, RmiContext rmiContext, bool pause)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUserPause;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, pause);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportUserPause, RmiID_ReportUserPause);
		}
		#endregion
		#region C2S.ReportCPI
		/// <summary>
		/// campaignid as a single string.
		/// </summary>
		public bool ReportCPI(HostID remote, RmiContext rmiContext, string campaignid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportCPI;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, campaignid);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportCPI, RmiID_ReportCPI);
		}

		/// <summary>
		/// Array form of ReportCPI, one string.
		/// </summary>
		public bool ReportCPI(HostID[] remotes, RmiContext rmiContext, string campaignid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportCPI;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, campaignid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportCPI, RmiID_ReportCPI);
		}
		#endregion
		#region C2S.ReportPingTest
		/// <summary>
		/// time as a 64-bit long, which keeps a value wider than an int intact in the payload.
		/// </summary>
		public bool ReportPingTest(HostID remote, RmiContext rmiContext, long time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportPingTest;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, time);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportPingTest, RmiID_ReportPingTest);
		}

		/// <summary>
		/// Array overload of ReportPingTest with the same one-long body.
		/// </summary>
		public bool ReportPingTest(HostID[] remotes, RmiContext rmiContext, long time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportPingTest;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, time);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportPingTest, RmiID_ReportPingTest);
		}
		#endregion
		#region C2S.RequestCurrentAIMatch
		/// <summary>
		/// ID-only request under RmiID 1049.
		/// </summary>
		public bool RequestCurrentAIMatch(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCurrentAIMatch;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestCurrentAIMatch, RmiID_RequestCurrentAIMatch);
		}

		/// <summary>
		/// Array form of RequestCurrentAIMatch, ID only.
		/// </summary>
		public bool RequestCurrentAIMatch(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCurrentAIMatch;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCurrentAIMatch, RmiID_RequestCurrentAIMatch);
		}
		#endregion
		#region C2S.RequestLadderMatch
		/// <summary>
		/// revenge as a bool, id as a string, then charkey, dresskey and subdresskey as three
		/// shorts. It ends with the same trio as the user-match requests.
		/// </summary>
		public bool RequestLadderMatch(HostID remote, RmiContext rmiContext, bool revenge, string id, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLadderMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, revenge);
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestLadderMatch, RmiID_RequestLadderMatch);
		}

		/// <summary>
		/// Multi-target RequestLadderMatch, same bool, string, three-short order.
		/// </summary>
		public bool RequestLadderMatch(HostID[] remotes, RmiContext rmiContext, bool revenge, string id, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLadderMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, revenge);
			Marshaler.Write( __msg, id);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLadderMatch, RmiID_RequestLadderMatch);
		}
		#endregion
		#region C2S.RequestConfirmLadderMatch
		/// <summary>
		/// Same layout as RequestConfirmUserMatch (matchid, confirm and three shorts),
		/// distinguished on the wire only by ID 1051 versus 1026.
		/// </summary>
		public bool RequestConfirmLadderMatch(HostID remote, RmiContext rmiContext, string matchid, bool confirm, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmLadderMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, matchid);
			Marshaler.Write( __msg, confirm);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestConfirmLadderMatch, RmiID_RequestConfirmLadderMatch);
		}

		/// <summary>
		/// Array overload of RequestConfirmLadderMatch with the same five fields.
		/// </summary>
		public bool RequestConfirmLadderMatch(HostID[] remotes, RmiContext rmiContext, string matchid, bool confirm, short charkey, short dresskey, short subdresskey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmLadderMatch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, matchid);
			Marshaler.Write( __msg, confirm);
			Marshaler.Write( __msg, charkey);
			Marshaler.Write( __msg, dresskey);
			Marshaler.Write( __msg, subdresskey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestConfirmLadderMatch, RmiID_RequestConfirmLadderMatch);
		}
		#endregion
		#region C2S.ReportLadderMatchResult
		/// <summary>
		/// win as a bool, then maxhp and hp as two ints, the same trailing pair
		/// ReportUserMatchResult uses.
		/// </summary>
		public bool ReportLadderMatchResult(HostID remote, RmiContext rmiContext, bool win, int maxhp, int hp)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportLadderMatchResult;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, maxhp);
			Marshaler.Write( __msg, hp);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportLadderMatchResult, RmiID_ReportLadderMatchResult);
		}

		/// <summary>
		/// Array form of ReportLadderMatchResult, same three fields.
		/// </summary>
		public bool ReportLadderMatchResult(HostID[] remotes, RmiContext rmiContext, bool win, int maxhp, int hp)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportLadderMatchResult;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, win);
			Marshaler.Write( __msg, maxhp);
			Marshaler.Write( __msg, hp);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportLadderMatchResult, RmiID_ReportLadderMatchResult);
		}
		#endregion
		#region C2S.RequestOpenGachaBox
		/// <summary>
		/// boxreckey as a single short.
		/// </summary>
		public bool RequestOpenGachaBox(HostID remote, RmiContext rmiContext, short boxreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGachaBox;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, boxreckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestOpenGachaBox, RmiID_RequestOpenGachaBox);
		}

		/// <summary>
		/// Array overload of RequestOpenGachaBox, one short.
		/// </summary>
		public bool RequestOpenGachaBox(HostID[] remotes, RmiContext rmiContext, short boxreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGachaBox;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, boxreckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOpenGachaBox, RmiID_RequestOpenGachaBox);
		}
		#endregion
		#region C2S.RequestEquipInvenItem
		/// <summary>
		/// itemdbkey as a long, charreckey as a short, equip as a bool and slotnum as an int. Four
		/// different types in a row mean a misordered call will not compile.
		/// </summary>
		public bool RequestEquipInvenItem(HostID remote, RmiContext rmiContext, long itemdbkey, short charreckey, bool equip, int slotnum)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEquipInvenItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equip);
			Marshaler.Write( __msg, slotnum);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestEquipInvenItem, RmiID_RequestEquipInvenItem);
		}

		/// <summary>
		/// Multi-target RequestEquipInvenItem with the same long, short, bool, int sequence.
		/// </summary>
		public bool RequestEquipInvenItem(HostID[] remotes, RmiContext rmiContext, long itemdbkey, short charreckey, bool equip, int slotnum)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEquipInvenItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, equip);
			Marshaler.Write( __msg, slotnum);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestEquipInvenItem, RmiID_RequestEquipInvenItem);
		}
		#endregion
		#region C2S.RequestSellInvenItem
		/// <summary>
		/// itemdbkey as a single long under ID 1055.
		/// </summary>
		public bool RequestSellInvenItem(HostID remote, RmiContext rmiContext, long itemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSellInvenItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSellInvenItem, RmiID_RequestSellInvenItem);
		}

		/// <summary>
		/// Array form of RequestSellInvenItem, one long.
		/// </summary>
		public bool RequestSellInvenItem(HostID[] remotes, RmiContext rmiContext, long itemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSellInvenItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSellInvenItem, RmiID_RequestSellInvenItem);
		}
		#endregion
		#region C2S.RequestMoveItem
		/// <summary>
		/// itemdbkey as a single long, the same layout as RequestSellInvenItem. Only ID 1056 versus
		/// 1055 tells the two apart.
		/// </summary>
		public bool RequestMoveItem(HostID remote, RmiContext rmiContext, long itemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMoveItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestMoveItem, RmiID_RequestMoveItem);
		}

		/// <summary>
		/// Array overload of RequestMoveItem, one long.
		/// </summary>
		public bool RequestMoveItem(HostID[] remotes, RmiContext rmiContext, long itemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMoveItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMoveItem, RmiID_RequestMoveItem);
		}
		#endregion
		#region C2S.ReportPopupConfirmed
		/// <summary>
		/// key as a single 64-bit long.
		/// </summary>
		public bool ReportPopupConfirmed(HostID remote, RmiContext rmiContext, long key)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportPopupConfirmed;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, key);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportPopupConfirmed, RmiID_ReportPopupConfirmed);
		}

		/// <summary>
		/// Array form of ReportPopupConfirmed, one long.
		/// </summary>
		public bool ReportPopupConfirmed(HostID[] remotes, RmiContext rmiContext, long key)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportPopupConfirmed;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, key);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportPopupConfirmed, RmiID_ReportPopupConfirmed);
		}
		#endregion
		#region C2S.RequestSellAllInvenItem
		/// <summary>
		/// ID-only request under RmiID 1058.
		/// </summary>
		public bool RequestSellAllInvenItem(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSellAllInvenItem;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSellAllInvenItem, RmiID_RequestSellAllInvenItem);
		}

		/// <summary>
		/// Array overload of RequestSellAllInvenItem, ID only.
		/// </summary>
		public bool RequestSellAllInvenItem(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSellAllInvenItem;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSellAllInvenItem, RmiID_RequestSellAllInvenItem);
		}
		#endregion
		#region C2S.RequestIncreaseInvenCount
		/// <summary>
		/// ID-only request under RmiID 1059.
		/// </summary>
		public bool RequestIncreaseInvenCount(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestIncreaseInvenCount;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestIncreaseInvenCount, RmiID_RequestIncreaseInvenCount);
		}

		/// <summary>
		/// Array form of RequestIncreaseInvenCount, ID only.
		/// </summary>
		public bool RequestIncreaseInvenCount(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestIncreaseInvenCount;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestIncreaseInvenCount, RmiID_RequestIncreaseInvenCount);
		}
		#endregion
		#region C2S.RequestLadderMatchOnOff
		/// <summary>
		/// on as a single bool, so both settings share ID 1060.
		/// </summary>
		public bool RequestLadderMatchOnOff(HostID remote, RmiContext rmiContext, bool on)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLadderMatchOnOff;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, on);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestLadderMatchOnOff, RmiID_RequestLadderMatchOnOff);
		}

		/// <summary>
		/// Array overload of RequestLadderMatchOnOff, one bool.
		/// </summary>
		public bool RequestLadderMatchOnOff(HostID[] remotes, RmiContext rmiContext, bool on)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLadderMatchOnOff;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, on);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLadderMatchOnOff, RmiID_RequestLadderMatchOnOff);
		}
		#endregion
		#region C2S.RequestLadderMatchCancel
		/// <summary>
		/// ID-only request under RmiID 1061.
		/// </summary>
		public bool RequestLadderMatchCancel(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLadderMatchCancel;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestLadderMatchCancel, RmiID_RequestLadderMatchCancel);
		}

		/// <summary>
		/// Array form of RequestLadderMatchCancel, ID only.
		/// </summary>
		public bool RequestLadderMatchCancel(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLadderMatchCancel;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLadderMatchCancel, RmiID_RequestLadderMatchCancel);
		}
		#endregion
		#region C2S.RequestEventPrize
		/// <summary>
		/// eventname as a single string.
		/// </summary>
		public bool RequestEventPrize(HostID remote, RmiContext rmiContext, string eventname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEventPrize;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, eventname);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestEventPrize, RmiID_RequestEventPrize);
		}

		/// <summary>
		/// Array overload of RequestEventPrize, one string.
		/// </summary>
		public bool RequestEventPrize(HostID[] remotes, RmiContext rmiContext, string eventname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEventPrize;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, eventname);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestEventPrize, RmiID_RequestEventPrize);
		}
		#endregion
		#region C2S.RequestCoupon
		/// <summary>
		/// couponid as a single string.
		/// </summary>
		public bool RequestCoupon(HostID remote, RmiContext rmiContext, string couponid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCoupon;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, couponid);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestCoupon, RmiID_RequestCoupon);
		}

		/// <summary>
		/// Array form of RequestCoupon, one string.
		/// </summary>
		public bool RequestCoupon(HostID[] remotes, RmiContext rmiContext, string couponid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCoupon;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, couponid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCoupon, RmiID_RequestCoupon);
		}
		#endregion
		#region C2S.RequestEnchantItem
		/// <summary>
		/// itemdbkey, then subitemdbkey, both as longs. Since they share a type, their order at the
		/// call site decides which key the reader sees first. RequestEnchantSpirit and
		/// RequestMixSpirit use this same pair.
		/// </summary>
		public bool RequestEnchantItem(HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEnchantItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, subitemdbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestEnchantItem, RmiID_RequestEnchantItem);
		}

		/// <summary>
		/// Multi-target RequestEnchantItem with the same two longs.
		/// </summary>
		public bool RequestEnchantItem(HostID[] remotes, RmiContext rmiContext, long itemdbkey, long subitemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEnchantItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, subitemdbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestEnchantItem, RmiID_RequestEnchantItem);
		}
		#endregion
		#region C2S.RequestMoveAllItem
		/// <summary>
		/// ID-only request under RmiID 1065.
		/// </summary>
		public bool RequestMoveAllItem(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMoveAllItem;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestMoveAllItem, RmiID_RequestMoveAllItem);
		}

		/// <summary>
		/// Array overload of RequestMoveAllItem, ID only.
		/// </summary>
		public bool RequestMoveAllItem(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMoveAllItem;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMoveAllItem, RmiID_RequestMoveAllItem);
		}
		#endregion
		#region C2S.RequestRevengeRemove
		/// <summary>
		/// id as a single string under ID 1066.
		/// </summary>
		public bool RequestRevengeRemove(HostID remote, RmiContext rmiContext, string id)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRevengeRemove;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestRevengeRemove, RmiID_RequestRevengeRemove);
		}

		/// <summary>
		/// Array form of RequestRevengeRemove, one string.
		/// </summary>
		public bool RequestRevengeRemove(HostID[] remotes, RmiContext rmiContext, string id)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRevengeRemove;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRevengeRemove, RmiID_RequestRevengeRemove);
		}
		#endregion
		#region C2S.RequestRevengeTakeHeart
		/// <summary>
		/// id as a single string, the same layout as RequestRevengeRemove. The messages differ only
		/// by ID, 1067 versus 1066.
		/// </summary>
		public bool RequestRevengeTakeHeart(HostID remote, RmiContext rmiContext, string id)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRevengeTakeHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestRevengeTakeHeart, RmiID_RequestRevengeTakeHeart);
		}

		/// <summary>
		/// Array overload of RequestRevengeTakeHeart, one string.
		/// </summary>
		public bool RequestRevengeTakeHeart(HostID[] remotes, RmiContext rmiContext, string id)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRevengeTakeHeart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, id);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRevengeTakeHeart, RmiID_RequestRevengeTakeHeart);
		}
		#endregion
		#region C2S.RequestConfirmRegion
		/// <summary>
		/// region as a single int.
		/// </summary>
		public bool RequestConfirmRegion(HostID remote, RmiContext rmiContext, int region)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmRegion;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, region);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestConfirmRegion, RmiID_RequestConfirmRegion);
		}

		/// <summary>
		/// Array form of RequestConfirmRegion, one int.
		/// </summary>
		public bool RequestConfirmRegion(HostID[] remotes, RmiContext rmiContext, int region)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestConfirmRegion;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, region);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestConfirmRegion, RmiID_RequestConfirmRegion);
		}
		#endregion
		#region C2S.RequestChangeRegion
		/// <summary>
		/// region as an int, then reckey as a short. This is RequestConfirmRegion's payload with
		/// one extra trailing field.
		/// </summary>
		public bool RequestChangeRegion(HostID remote, RmiContext rmiContext, int region, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeRegion;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, region);
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestChangeRegion, RmiID_RequestChangeRegion);
		}

		/// <summary>
		/// Multi-target RequestChangeRegion, same int-then-short order.
		/// </summary>
		public bool RequestChangeRegion(HostID[] remotes, RmiContext rmiContext, int region, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeRegion;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, region);
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestChangeRegion, RmiID_RequestChangeRegion);
		}
		#endregion
		#region C2S.RequestWorldGetMedal
		/// <summary>
		/// ID-only request under RmiID 1070.
		/// </summary>
		public bool RequestWorldGetMedal(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestWorldGetMedal;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestWorldGetMedal, RmiID_RequestWorldGetMedal);
		}

		/// <summary>
		/// Array overload of RequestWorldGetMedal, ID only.
		/// </summary>
		public bool RequestWorldGetMedal(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestWorldGetMedal;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestWorldGetMedal, RmiID_RequestWorldGetMedal);
		}
		#endregion
		#region C2S.RequestRegionGetMedal
		/// <summary>
		/// ID-only request under RmiID 1071.
		/// </summary>
		public bool RequestRegionGetMedal(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRegionGetMedal;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestRegionGetMedal, RmiID_RequestRegionGetMedal);
		}

		/// <summary>
		/// Array form of RequestRegionGetMedal, ID only.
		/// </summary>
		public bool RequestRegionGetMedal(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRegionGetMedal;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRegionGetMedal, RmiID_RequestRegionGetMedal);
		}
		#endregion
		#region C2S.ReportConfirmWithdrawal
		/// <summary>
		/// confirm as a single bool under ID 1072.
		/// </summary>
		public bool ReportConfirmWithdrawal(HostID remote, RmiContext rmiContext, bool confirm)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportConfirmWithdrawal;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, confirm);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportConfirmWithdrawal, RmiID_ReportConfirmWithdrawal);
		}

		/// <summary>
		/// Array overload of ReportConfirmWithdrawal, one bool.
		/// </summary>
		public bool ReportConfirmWithdrawal(HostID[] remotes, RmiContext rmiContext, bool confirm)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportConfirmWithdrawal;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, confirm);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportConfirmWithdrawal, RmiID_ReportConfirmWithdrawal);
		}
		#endregion
		#region C2S.RequestMemoTakeItem
		/// <summary>
		/// memodbkey, then itemdbkey, both as longs. Reversing them at a call site compiles and
		/// sends the keys swapped.
		/// </summary>
		public bool RequestMemoTakeItem(HostID remote, RmiContext rmiContext, long memodbkey, long itemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMemoTakeItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, memodbkey);
			Marshaler.Write( __msg, itemdbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestMemoTakeItem, RmiID_RequestMemoTakeItem);
		}

		/// <summary>
		/// Array form of RequestMemoTakeItem, same two longs.
		/// </summary>
		public bool RequestMemoTakeItem(HostID[] remotes, RmiContext rmiContext, long memodbkey, long itemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMemoTakeItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, memodbkey);
			Marshaler.Write( __msg, itemdbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMemoTakeItem, RmiID_RequestMemoTakeItem);
		}
		#endregion
		#region C2S.RequestCrossPromotion
		/// <summary>
		/// ID-only request under RmiID 1074.
		/// </summary>
		public bool RequestCrossPromotion(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCrossPromotion;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestCrossPromotion, RmiID_RequestCrossPromotion);
		}

		/// <summary>
		/// Array overload of RequestCrossPromotion, ID only.
		/// </summary>
		public bool RequestCrossPromotion(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCrossPromotion;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCrossPromotion, RmiID_RequestCrossPromotion);
		}
		#endregion
		#region C2S.RequestDressOption
		/// <summary>
		/// charreckey and dressreckey as shorts, then optionindex as an int. The character key
		/// comes before the dress key here.
		/// </summary>
		public bool RequestDressOption(HostID remote, RmiContext rmiContext, short charreckey, short dressreckey, int optionindex)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestDressOption;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, dressreckey);
			Marshaler.Write( __msg, optionindex);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestDressOption, RmiID_RequestDressOption);
		}

		/// <summary>
		/// Multi-target RequestDressOption with the same short, short, int sequence.
		/// </summary>
		public bool RequestDressOption(HostID[] remotes, RmiContext rmiContext, short charreckey, short dressreckey, int optionindex)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestDressOption;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, charreckey);
			Marshaler.Write( __msg, dressreckey);
			Marshaler.Write( __msg, optionindex);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestDressOption, RmiID_RequestDressOption);
		}
		#endregion
		#region C2S.RequestAddHeartItem
		/// <summary>
		/// Same three fields as RequestAddItem (itemreckey, itemtype, isbuymedal) under ID 1076. A
		/// reader relies on the ID alone to pick the handler.
		/// </summary>
		public bool RequestAddHeartItem(HostID remote, RmiContext rmiContext, short itemreckey, int itemtype, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddHeartItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, isbuymedal);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddHeartItem, RmiID_RequestAddHeartItem);
		}

		/// <summary>
		/// Array overload of RequestAddHeartItem with the same three fields.
		/// </summary>
		public bool RequestAddHeartItem(HostID[] remotes, RmiContext rmiContext, short itemreckey, int itemtype, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddHeartItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, isbuymedal);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddHeartItem, RmiID_RequestAddHeartItem);
		}
		#endregion
		#region C2S.RequestQuestUpdate
		/// <summary>
		/// questid as a short, value as an int and bgem as a bool. RequestQuestReward reuses
		/// questid as its only field.
		/// </summary>
		public bool RequestQuestUpdate(HostID remote, RmiContext rmiContext, short questid, int value, bool bgem)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestQuestUpdate;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, questid);
			Marshaler.Write( __msg, value);
			Marshaler.Write( __msg, bgem);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestQuestUpdate, RmiID_RequestQuestUpdate);
		}

		/// <summary>
		/// Array form of RequestQuestUpdate, same short, int, bool order.
		/// </summary>
		public bool RequestQuestUpdate(HostID[] remotes, RmiContext rmiContext, short questid, int value, bool bgem)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestQuestUpdate;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, questid);
			Marshaler.Write( __msg, value);
			Marshaler.Write( __msg, bgem);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestQuestUpdate, RmiID_RequestQuestUpdate);
		}
		#endregion
		#region C2S.RequestQuestReward
		/// <summary>
		/// questid as a single short.
		/// </summary>
		public bool RequestQuestReward(HostID remote, RmiContext rmiContext, short questid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestQuestReward;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, questid);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestQuestReward, RmiID_RequestQuestReward);
		}

		/// <summary>
		/// Array overload of RequestQuestReward, one short.
		/// </summary>
		public bool RequestQuestReward(HostID[] remotes, RmiContext rmiContext, short questid)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestQuestReward;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, questid);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestQuestReward, RmiID_RequestQuestReward);
		}
		#endregion
		#region C2S.RequestDressSocket
		/// <summary>
		/// dressreckey is written before charreckey, the reverse of RequestDressOption's order.
		/// Both are shorts, so keeping the argument order straight is up to the caller.
		/// </summary>
		public bool RequestDressSocket(HostID remote, RmiContext rmiContext, short dressreckey, short charreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestDressSocket;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, dressreckey);
			Marshaler.Write( __msg, charreckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestDressSocket, RmiID_RequestDressSocket);
		}

		/// <summary>
		/// Multi-target RequestDressSocket with the same dress-then-char short pair.
		/// </summary>
		public bool RequestDressSocket(HostID[] remotes, RmiContext rmiContext, short dressreckey, short charreckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestDressSocket;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, dressreckey);
			Marshaler.Write( __msg, charreckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestDressSocket, RmiID_RequestDressSocket);
		}
		#endregion
		#region C2S.RequestUseItemCheck
		/// <summary>
		/// reckey as a single short under ID 1080. The layout matches RequestUseItem.
		/// </summary>
		public bool RequestUseItemCheck(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUseItemCheck;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestUseItemCheck, RmiID_RequestUseItemCheck);
		}

		/// <summary>
		/// Array form of RequestUseItemCheck, one short.
		/// </summary>
		public bool RequestUseItemCheck(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestUseItemCheck;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestUseItemCheck, RmiID_RequestUseItemCheck);
		}
		#endregion
		#region C2S.RequestChinaWebCert
		/// <summary>
		/// strauthorization as a single string.
		/// </summary>
		public bool RequestChinaWebCert(HostID remote, RmiContext rmiContext, string strauthorization)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChinaWebCert;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strauthorization);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestChinaWebCert, RmiID_RequestChinaWebCert);
		}

		/// <summary>
		/// Array overload of RequestChinaWebCert, one string.
		/// </summary>
		public bool RequestChinaWebCert(HostID[] remotes, RmiContext rmiContext, string strauthorization)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChinaWebCert;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strauthorization);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestChinaWebCert, RmiID_RequestChinaWebCert);
		}
		#endregion
		#region C2S.RequestChinaCert
		/// <summary>
		/// china_cert_info is written by Protocol.Marshaler as the only argument. Its inner layout
		/// is defined by that writer.
		/// </summary>
		public bool RequestChinaCert(HostID remote, RmiContext rmiContext, Protocol.china_cert_info chinainfo)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChinaCert;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, chinainfo);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestChinaCert, RmiID_RequestChinaCert);
		}

		/// <summary>
		/// Multi-target RequestChinaCert, same single-structure payload.
		/// </summary>
		public bool RequestChinaCert(HostID[] remotes, RmiContext rmiContext, Protocol.china_cert_info chinainfo)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChinaCert;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, chinainfo);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestChinaCert, RmiID_RequestChinaCert);
		}
		#endregion
		#region C2S.RequestChangeNick
		/// <summary>
		/// nickname as a single string.
		/// </summary>
		public bool RequestChangeNick(HostID remote, RmiContext rmiContext, string nickname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeNick;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, nickname);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestChangeNick, RmiID_RequestChangeNick);
		}

		/// <summary>
		/// Array form of RequestChangeNick, one string.
		/// </summary>
		public bool RequestChangeNick(HostID[] remotes, RmiContext rmiContext, string nickname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeNick;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, nickname);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestChangeNick, RmiID_RequestChangeNick);
		}
		#endregion
		#region C2S.RequestCreateGuild
		/// <summary>
		/// guildname as a single string.
		/// </summary>
		public bool RequestCreateGuild(HostID remote, RmiContext rmiContext, string guildname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCreateGuild;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, guildname);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestCreateGuild, RmiID_RequestCreateGuild);
		}

		/// <summary>
		/// Array overload of RequestCreateGuild, one string.
		/// </summary>
		public bool RequestCreateGuild(HostID[] remotes, RmiContext rmiContext, string guildname)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestCreateGuild;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, guildname);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestCreateGuild, RmiID_RequestCreateGuild);
		}
		#endregion
		#region C2S.RequestDeleteGuild
		/// <summary>
		/// ID-only request under RmiID 1085.
		/// </summary>
		public bool RequestDeleteGuild(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestDeleteGuild;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestDeleteGuild, RmiID_RequestDeleteGuild);
		}

		/// <summary>
		/// Array form of RequestDeleteGuild, ID only.
		/// </summary>
		public bool RequestDeleteGuild(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestDeleteGuild;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestDeleteGuild, RmiID_RequestDeleteGuild);
		}
		#endregion
		#region C2S.RequestJoinGuild
		/// <summary>
		/// guilddbkey as a single long.
		/// </summary>
		public bool RequestJoinGuild(HostID remote, RmiContext rmiContext, long guilddbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuild;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, guilddbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestJoinGuild, RmiID_RequestJoinGuild);
		}

		/// <summary>
		/// Array overload of RequestJoinGuild, one long.
		/// </summary>
		public bool RequestJoinGuild(HostID[] remotes, RmiContext rmiContext, long guilddbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuild;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, guilddbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJoinGuild, RmiID_RequestJoinGuild);
		}
		#endregion
		#region C2S.RequestJoinGuildCancle
		/// <summary>
		/// ID-only request under RmiID 1087.
		/// </summary>
		public bool RequestJoinGuildCancle(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildCancle;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestJoinGuildCancle, RmiID_RequestJoinGuildCancle);
		}

		/// <summary>
		/// Array form of RequestJoinGuildCancle, ID only.
		/// </summary>
		public bool RequestJoinGuildCancle(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildCancle;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJoinGuildCancle, RmiID_RequestJoinGuildCancle);
		}
		#endregion
		#region C2S.RequestJoinGuildCancleToMaster
		/// <summary>
		/// UserDBKey as a single long under ID 1088.
		/// </summary>
		public bool RequestJoinGuildCancleToMaster(HostID remote, RmiContext rmiContext, long UserDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildCancleToMaster;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, UserDBKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestJoinGuildCancleToMaster, RmiID_RequestJoinGuildCancleToMaster);
		}

		/// <summary>
		/// Array overload of RequestJoinGuildCancleToMaster, one long.
		/// </summary>
		public bool RequestJoinGuildCancleToMaster(HostID[] remotes, RmiContext rmiContext, long UserDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildCancleToMaster;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, UserDBKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJoinGuildCancleToMaster, RmiID_RequestJoinGuildCancleToMaster);
		}
		#endregion
		#region C2S.RequestJoinGuildAccept
		/// <summary>
		/// UserDBKey as a single long, the same layout as the previous message. Only ID 1089 versus
		/// 1088 tells them apart.
		/// </summary>
		public bool RequestJoinGuildAccept(HostID remote, RmiContext rmiContext, long UserDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildAccept;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, UserDBKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestJoinGuildAccept, RmiID_RequestJoinGuildAccept);
		}

		/// <summary>
		/// Array form of RequestJoinGuildAccept, one long.
		/// </summary>
		public bool RequestJoinGuildAccept(HostID[] remotes, RmiContext rmiContext, long UserDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildAccept;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, UserDBKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJoinGuildAccept, RmiID_RequestJoinGuildAccept);
		}
		#endregion
		#region C2S.RequestLeaveGuild
		/// <summary>
		/// ID-only request under RmiID 1090.
		/// </summary>
		public bool RequestLeaveGuild(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLeaveGuild;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestLeaveGuild, RmiID_RequestLeaveGuild);
		}

		/// <summary>
		/// Array overload of RequestLeaveGuild, ID only.
		/// </summary>
		public bool RequestLeaveGuild(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLeaveGuild;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLeaveGuild, RmiID_RequestLeaveGuild);
		}
		#endregion
		#region C2S.RequestLeaveGuildToMaster
		/// <summary>
		/// MemberDBKey as a single long.
		/// </summary>
		public bool RequestLeaveGuildToMaster(HostID remote, RmiContext rmiContext, long MemberDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLeaveGuildToMaster;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, MemberDBKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestLeaveGuildToMaster, RmiID_RequestLeaveGuildToMaster);
		}

		/// <summary>
		/// Array form of RequestLeaveGuildToMaster, one long.
		/// </summary>
		public bool RequestLeaveGuildToMaster(HostID[] remotes, RmiContext rmiContext, long MemberDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestLeaveGuildToMaster;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, MemberDBKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestLeaveGuildToMaster, RmiID_RequestLeaveGuildToMaster);
		}
		#endregion
		#region C2S.RequestOpenGuildUI
		/// <summary>
		/// ID-only request under RmiID 1092.
		/// </summary>
		public bool RequestOpenGuildUI(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGuildUI;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestOpenGuildUI, RmiID_RequestOpenGuildUI);
		}

		/// <summary>
		/// Array overload of RequestOpenGuildUI, ID only.
		/// </summary>
		public bool RequestOpenGuildUI(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGuildUI;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOpenGuildUI, RmiID_RequestOpenGuildUI);
		}
		#endregion
		#region C2S.RequestOpenGuildWaitUser
		/// <summary>
		/// ID-only request under RmiID 1093.
		/// </summary>
		public bool RequestOpenGuildWaitUser(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGuildWaitUser;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestOpenGuildWaitUser, RmiID_RequestOpenGuildWaitUser);
		}

		/// <summary>
		/// Array form of RequestOpenGuildWaitUser, ID only.
		/// </summary>
		public bool RequestOpenGuildWaitUser(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGuildWaitUser;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOpenGuildWaitUser, RmiID_RequestOpenGuildWaitUser);
		}
		#endregion
		#region C2S.RequestOpenGuildListUI
		/// <summary>
		/// iPage as a single int. Any value, including zero or negative, is written unchanged,
		/// because nothing here checks it.
		/// </summary>
		public bool RequestOpenGuildListUI(HostID remote, RmiContext rmiContext, int iPage)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGuildListUI;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, iPage);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestOpenGuildListUI, RmiID_RequestOpenGuildListUI);
		}

		/// <summary>
		/// Array overload of RequestOpenGuildListUI, one int.
		/// </summary>
		public bool RequestOpenGuildListUI(HostID[] remotes, RmiContext rmiContext, int iPage)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenGuildListUI;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, iPage);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOpenGuildListUI, RmiID_RequestOpenGuildListUI);
		}
		#endregion
		#region C2S.RequestChangeGuildNotice
		/// <summary>
		/// strstring as a string, then bnotice as a bool.
		/// </summary>
		public bool RequestChangeGuildNotice(HostID remote, RmiContext rmiContext, string strstring, bool bnotice)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeGuildNotice;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strstring);
			Marshaler.Write( __msg, bnotice);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestChangeGuildNotice, RmiID_RequestChangeGuildNotice);
		}

		/// <summary>
		/// Multi-target RequestChangeGuildNotice, same string-then-bool order.
		/// </summary>
		public bool RequestChangeGuildNotice(HostID[] remotes, RmiContext rmiContext, string strstring, bool bnotice)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeGuildNotice;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strstring);
			Marshaler.Write( __msg, bnotice);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestChangeGuildNotice, RmiID_RequestChangeGuildNotice);
		}
		#endregion
		#region C2S.RequestChangeGuildMemberRank
		/// <summary>
		/// MemberDBKey as a long, then Rank as an int.
		/// </summary>
		public bool RequestChangeGuildMemberRank(HostID remote, RmiContext rmiContext, long MemberDBKey, int Rank)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeGuildMemberRank;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, MemberDBKey);
			Marshaler.Write( __msg, Rank);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestChangeGuildMemberRank, RmiID_RequestChangeGuildMemberRank);
		}

		/// <summary>
		/// Array form of RequestChangeGuildMemberRank, same long-then-int order.
		/// </summary>
		public bool RequestChangeGuildMemberRank(HostID[] remotes, RmiContext rmiContext, long MemberDBKey, int Rank)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestChangeGuildMemberRank;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, MemberDBKey);
			Marshaler.Write( __msg, Rank);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestChangeGuildMemberRank, RmiID_RequestChangeGuildMemberRank);
		}
		#endregion
		#region C2S.RequestSearchGuildInfo
		/// <summary>
		/// GuildName as a string and GuildDBKey as a long are both always written. Even when one of
		/// them is empty or zero, the reader still has to consume both fields.
		/// </summary>
		public bool RequestSearchGuildInfo(HostID remote, RmiContext rmiContext, string GuildName, long GuildDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSearchGuildInfo;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, GuildName);
			Marshaler.Write( __msg, GuildDBKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSearchGuildInfo, RmiID_RequestSearchGuildInfo);
		}

		/// <summary>
		/// Array overload of RequestSearchGuildInfo, same string-then-long order.
		/// </summary>
		public bool RequestSearchGuildInfo(HostID[] remotes, RmiContext rmiContext, string GuildName, long GuildDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSearchGuildInfo;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, GuildName);
			Marshaler.Write( __msg, GuildDBKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSearchGuildInfo, RmiID_RequestSearchGuildInfo);
		}
		#endregion
		#region C2S.RequestInviteGuild
		/// <summary>
		/// strUserName as a single string.
		/// </summary>
		public bool RequestInviteGuild(HostID remote, RmiContext rmiContext, string strUserName)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestInviteGuild;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strUserName);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestInviteGuild, RmiID_RequestInviteGuild);
		}

		/// <summary>
		/// Array form of RequestInviteGuild, one string.
		/// </summary>
		public bool RequestInviteGuild(HostID[] remotes, RmiContext rmiContext, string strUserName)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestInviteGuild;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strUserName);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestInviteGuild, RmiID_RequestInviteGuild);
		}
		#endregion
		#region C2S.RequestInviteGuildConfirm
		/// <summary>
		/// strGuildName as a string, bConfirm as a bool and MasterDBKey as a long. Three distinct
		/// types keep a misordered call from compiling.
		/// </summary>
		public bool RequestInviteGuildConfirm(HostID remote, RmiContext rmiContext, string strGuildName, bool bConfirm, long MasterDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestInviteGuildConfirm;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strGuildName);
			Marshaler.Write( __msg, bConfirm);
			Marshaler.Write( __msg, MasterDBKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestInviteGuildConfirm, RmiID_RequestInviteGuildConfirm);
		}

		/// <summary>
		/// Multi-target RequestInviteGuildConfirm with the same string, bool, long sequence.
		/// </summary>
		public bool RequestInviteGuildConfirm(HostID[] remotes, RmiContext rmiContext, string strGuildName, bool bConfirm, long MasterDBKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestInviteGuildConfirm;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strGuildName);
			Marshaler.Write( __msg, bConfirm);
			Marshaler.Write( __msg, MasterDBKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestInviteGuildConfirm, RmiID_RequestInviteGuildConfirm);
		}
		#endregion
		#region C2S.RequestMyGuildUI
		/// <summary>
		/// ID-only request under RmiID 1100.
		/// </summary>
		public bool RequestMyGuildUI(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMyGuildUI;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestMyGuildUI, RmiID_RequestMyGuildUI);
		}

		/// <summary>
		/// Array overload of RequestMyGuildUI, ID only.
		/// </summary>
		public bool RequestMyGuildUI(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMyGuildUI;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMyGuildUI, RmiID_RequestMyGuildUI);
		}
		#endregion
		#region C2S.RequestJoinGuildOnOff
		/// <summary>
		/// bState as a single bool.
		/// </summary>
		public bool RequestJoinGuildOnOff(HostID remote, RmiContext rmiContext, bool bState)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildOnOff;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, bState);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestJoinGuildOnOff, RmiID_RequestJoinGuildOnOff);
		}

		/// <summary>
		/// Array form of RequestJoinGuildOnOff, one bool.
		/// </summary>
		public bool RequestJoinGuildOnOff(HostID[] remotes, RmiContext rmiContext, bool bState)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestJoinGuildOnOff;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, bState);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestJoinGuildOnOff, RmiID_RequestJoinGuildOnOff);
		}
		#endregion
		#region C2S.RequestSpiritRankGacha
		/// <summary>
		/// ID-only request under RmiID 1102.
		/// </summary>
		public bool RequestSpiritRankGacha(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSpiritRankGacha;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSpiritRankGacha, RmiID_RequestSpiritRankGacha);
		}

		/// <summary>
		/// Array overload of RequestSpiritRankGacha, ID only.
		/// </summary>
		public bool RequestSpiritRankGacha(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSpiritRankGacha;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSpiritRankGacha, RmiID_RequestSpiritRankGacha);
		}
		#endregion
		#region C2S.RequestSpiritOpen
		/// <summary>
		/// EggRecKey as a single short.
		/// </summary>
		public bool RequestSpiritOpen(HostID remote, RmiContext rmiContext, short EggRecKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSpiritOpen;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, EggRecKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSpiritOpen, RmiID_RequestSpiritOpen);
		}

		/// <summary>
		/// Array form of RequestSpiritOpen, one short.
		/// </summary>
		public bool RequestSpiritOpen(HostID[] remotes, RmiContext rmiContext, short EggRecKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSpiritOpen;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, EggRecKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSpiritOpen, RmiID_RequestSpiritOpen);
		}
		#endregion
		#region C2S.RequestEnchantSpirit
		/// <summary>
		/// itemdbkey then subitemdbkey as longs, the same pair RequestEnchantItem sends, under ID
		/// 1104.
		/// </summary>
		public bool RequestEnchantSpirit(HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEnchantSpirit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, subitemdbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestEnchantSpirit, RmiID_RequestEnchantSpirit);
		}

		/// <summary>
		/// Multi-target RequestEnchantSpirit, same two longs.
		/// </summary>
		public bool RequestEnchantSpirit(HostID[] remotes, RmiContext rmiContext, long itemdbkey, long subitemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEnchantSpirit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, subitemdbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestEnchantSpirit, RmiID_RequestEnchantSpirit);
		}
		#endregion
		#region C2S.RequestMixSpirit
		/// <summary>
		/// Again itemdbkey then subitemdbkey as longs, under ID 1105. Three messages share this
		/// layout, so only the ID selects among them.
		/// </summary>
		public bool RequestMixSpirit(HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMixSpirit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, subitemdbkey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestMixSpirit, RmiID_RequestMixSpirit);
		}

		/// <summary>
		/// Array overload of RequestMixSpirit, same two longs.
		/// </summary>
		public bool RequestMixSpirit(HostID[] remotes, RmiContext rmiContext, long itemdbkey, long subitemdbkey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestMixSpirit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, subitemdbkey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestMixSpirit, RmiID_RequestMixSpirit);
		}
		#endregion
		#region C2S.RequestEquipSpirit
		/// <summary>
		/// itemdbkey as a long, equip as a bool and slotnum as an int. This is
		/// RequestEquipInvenItem's sequence without the charreckey short.
		/// </summary>
		public bool RequestEquipSpirit(HostID remote, RmiContext rmiContext, long itemdbkey, bool equip, int slotnum)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEquipSpirit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, equip);
			Marshaler.Write( __msg, slotnum);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestEquipSpirit, RmiID_RequestEquipSpirit);
		}

		/// <summary>
		/// Array form of RequestEquipSpirit, same long, bool, int order.
		/// </summary>
		public bool RequestEquipSpirit(HostID[] remotes, RmiContext rmiContext, long itemdbkey, bool equip, int slotnum)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestEquipSpirit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemdbkey);
			Marshaler.Write( __msg, equip);
			Marshaler.Write( __msg, slotnum);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestEquipSpirit, RmiID_RequestEquipSpirit);
		}
		#endregion
		#region C2S.RequestSpiritMedalGacha
		/// <summary>
		/// MedalRecKey is written as an int, while the other record-key arguments in this class are
		/// shorts. A reader has to take four bytes' worth of int here, not a short.
		/// </summary>
		public bool RequestSpiritMedalGacha(HostID remote, RmiContext rmiContext, int MedalRecKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSpiritMedalGacha;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, MedalRecKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSpiritMedalGacha, RmiID_RequestSpiritMedalGacha);
		}

		/// <summary>
		/// Array overload of RequestSpiritMedalGacha, one int.
		/// </summary>
		public bool RequestSpiritMedalGacha(HostID[] remotes, RmiContext rmiContext, int MedalRecKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSpiritMedalGacha;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, MedalRecKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSpiritMedalGacha, RmiID_RequestSpiritMedalGacha);
		}
		#endregion
		#region C2S.RequestHackMissileLog
		/// <summary>
		/// hack_report is written by Protocol.Marshaler as the only argument. Its field layout is
		/// defined by that writer.
		/// </summary>
		public bool RequestHackMissileLog(HostID remote, RmiContext rmiContext, Protocol.hack_report HackReport)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestHackMissileLog;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, HackReport);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestHackMissileLog, RmiID_RequestHackMissileLog);
		}

		/// <summary>
		/// Multi-target RequestHackMissileLog, same single-structure payload.
		/// </summary>
		public bool RequestHackMissileLog(HostID[] remotes, RmiContext rmiContext, Protocol.hack_report HackReport)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestHackMissileLog;
			__msg.Write( __rmiID );
			 Protocol.Marshaler.Write( __msg, HackReport);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestHackMissileLog, RmiID_RequestHackMissileLog);
		}
		#endregion
		#region C2S.RequestRooting
		/// <summary>
		/// bRooting as a single bool.
		/// </summary>
		public bool RequestRooting(HostID remote, RmiContext rmiContext, bool bRooting)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRooting;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, bRooting);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestRooting, RmiID_RequestRooting);
		}

		/// <summary>
		/// Array form of RequestRooting, one bool.
		/// </summary>
		public bool RequestRooting(HostID[] remotes, RmiContext rmiContext, bool bRooting)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestRooting;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, bRooting);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestRooting, RmiID_RequestRooting);
		}
		#endregion
		#region C2S.RequestHackTime
		/// <summary>
		/// ID-only request under RmiID 1110.
		/// </summary>
		public bool RequestHackTime(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestHackTime;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestHackTime, RmiID_RequestHackTime);
		}

		/// <summary>
		/// Array overload of RequestHackTime, ID only.
		/// </summary>
		public bool RequestHackTime(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestHackTime;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestHackTime, RmiID_RequestHackTime);
		}
		#endregion
		#region C2S.RequestOpenTournament
		/// <summary>
		/// iReague as a single int.
		/// </summary>
		public bool RequestOpenTournament(HostID remote, RmiContext rmiContext, int iReague)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenTournament;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, iReague);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestOpenTournament, RmiID_RequestOpenTournament);
		}

		/// <summary>
		/// Array form of RequestOpenTournament, one int.
		/// </summary>
		public bool RequestOpenTournament(HostID[] remotes, RmiContext rmiContext, int iReague)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestOpenTournament;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, iReague);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestOpenTournament, RmiID_RequestOpenTournament);
		}
		#endregion
		#region C2S.RequestSearchTournament
		/// <summary>
		/// CharKey, DressKey and SubDressKey as three shorts, the same trio the user and ladder
		/// match requests end with. Their shared type means order is only enforced by the caller.
		/// </summary>
		public bool RequestSearchTournament(HostID remote, RmiContext rmiContext, short CharKey, short DressKey, short SubDressKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSearchTournament;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, CharKey);
			Marshaler.Write( __msg, DressKey);
			Marshaler.Write( __msg, SubDressKey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSearchTournament, RmiID_RequestSearchTournament);
		}

		/// <summary>
		/// Multi-target RequestSearchTournament, same three shorts.
		/// </summary>
		public bool RequestSearchTournament(HostID[] remotes, RmiContext rmiContext, short CharKey, short DressKey, short SubDressKey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSearchTournament;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, CharKey);
			Marshaler.Write( __msg, DressKey);
			Marshaler.Write( __msg, SubDressKey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSearchTournament, RmiID_RequestSearchTournament);
		}
		#endregion
		#region C2S.RequestSearchTournamentCancle
		/// <summary>
		/// ID-only request under RmiID 1113.
		/// </summary>
		public bool RequestSearchTournamentCancle(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSearchTournamentCancle;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestSearchTournamentCancle, RmiID_RequestSearchTournamentCancle);
		}

		/// <summary>
		/// Array overload of RequestSearchTournamentCancle, ID only.
		/// </summary>
		public bool RequestSearchTournamentCancle(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestSearchTournamentCancle;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestSearchTournamentCancle, RmiID_RequestSearchTournamentCancle);
		}
		#endregion
		#region C2S.RequestAddPunch
		/// <summary>
		/// Same three fields as RequestAddItem (itemreckey, itemtype, isbuymedal) under ID 1114.
		/// This is the third message with that layout.
		/// </summary>
		public bool RequestAddPunch(HostID remote, RmiContext rmiContext, short itemreckey, int itemtype, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddPunch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, isbuymedal);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestAddPunch, RmiID_RequestAddPunch);
		}

		/// <summary>
		/// Array form of RequestAddPunch, same short, int, bool order.
		/// </summary>
		public bool RequestAddPunch(HostID[] remotes, RmiContext rmiContext, short itemreckey, int itemtype, bool isbuymedal)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestAddPunch;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, itemreckey);
			Marshaler.Write( __msg, itemtype);
			Marshaler.Write( __msg, isbuymedal);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestAddPunch, RmiID_RequestAddPunch);
		}
		#endregion
		#region C2S.RequestTournamentSeasonReward
		/// <summary>
		/// ID-only request under RmiID 1115.
		/// </summary>
		public bool RequestTournamentSeasonReward(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestTournamentSeasonReward;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestTournamentSeasonReward, RmiID_RequestTournamentSeasonReward);
		}

		/// <summary>
		/// Array overload of RequestTournamentSeasonReward, ID only.
		/// </summary>
		public bool RequestTournamentSeasonReward(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestTournamentSeasonReward;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestTournamentSeasonReward, RmiID_RequestTournamentSeasonReward);
		}
		#endregion
		#region C2S.RequestClientLoginError
		/// <summary>
		/// strErrorLog as a single string. Its length is whatever the caller passes, since nothing
		/// here trims it.
		/// </summary>
		public bool RequestClientLoginError(HostID remote, RmiContext rmiContext, string strErrorLog)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestClientLoginError;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strErrorLog);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_RequestClientLoginError, RmiID_RequestClientLoginError);
		}

		/// <summary>
		/// Array form of RequestClientLoginError, one string.
		/// </summary>
		public bool RequestClientLoginError(HostID[] remotes, RmiContext rmiContext, string strErrorLog)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_RequestClientLoginError;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, strErrorLog);

			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestClientLoginError, RmiID_RequestClientLoginError);
		}
		#endregion
		#region C2S.ReportVSStart
		/// <summary>
		/// ID-only report under RmiID 1117.
		/// </summary>
		public bool ReportVSStart(HostID remote, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportVSStart;
			__msg.Write( __rmiID );

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportVSStart, RmiID_ReportVSStart);
		}

		/// <summary>
		/// Array overload of ReportVSStart, ID only.
		/// </summary>
		public bool ReportVSStart(HostID[] remotes, RmiContext rmiContext)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportVSStart;
			__msg.Write( __rmiID );

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportVSStart, RmiID_ReportVSStart);
		}
		#endregion
		#region C2S.ReportCurrentAni
		/// <summary>
		/// anikey as a single uint under ID 1118.
		/// </summary>
		public bool ReportCurrentAni(HostID remote, RmiContext rmiContext, uint anikey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportCurrentAni;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, anikey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportCurrentAni, RmiID_ReportCurrentAni);
		}

		/// <summary>
		/// Array form of ReportCurrentAni, one uint.
		/// </summary>
		public bool ReportCurrentAni(HostID[] remotes, RmiContext rmiContext, uint anikey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportCurrentAni;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, anikey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportCurrentAni, RmiID_ReportCurrentAni);
		}
		#endregion
		#region C2S.ReportAnimation
		/// <summary>
		/// anikey as a single uint, the same layout as ReportCurrentAni. Only ID 1119 versus 1118
		/// separates the two.
		/// </summary>
		public bool ReportAnimation(HostID remote, RmiContext rmiContext, uint anikey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAnimation;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, anikey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportAnimation, RmiID_ReportAnimation);
		}

		/// <summary>
		/// Array overload of ReportAnimation, one uint.
		/// </summary>
		public bool ReportAnimation(HostID[] remotes, RmiContext rmiContext, uint anikey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAnimation;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, anikey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportAnimation, RmiID_ReportAnimation);
		}
		#endregion
		#region C2S.ReportAttack
		/// <summary>
		/// anikey as a uint, then myx, myy and time as three floats. The three floats can be
		/// reordered at a call site without a compile error.
		/// </summary>
		public bool ReportAttack(HostID remote, RmiContext rmiContext, uint anikey, float myx, float myy, float time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAttack;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, anikey);
			Marshaler.Write( __msg, myx);
			Marshaler.Write( __msg, myy);
			Marshaler.Write( __msg, time);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportAttack, RmiID_ReportAttack);
		}

		/// <summary>
		/// Multi-target ReportAttack with the same uint-then-three-floats layout.
		/// </summary>
		public bool ReportAttack(HostID[] remotes, RmiContext rmiContext, uint anikey, float myx, float myy, float time)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAttack;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, anikey);
			Marshaler.Write( __msg, myx);
			Marshaler.Write( __msg, myy);
			Marshaler.Write( __msg, time);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportAttack, RmiID_ReportAttack);
		}
		#endregion
		#region C2S.ReportAttackHit
		/// <summary>
		/// The largest payload in the class, with eleven fields: curani, hitindex and reactani as
		/// uints; myx, myy, myair, tarx, tary, tarair and dam as seven floats; and kill as a bool.
		/// Runs of same-typed fields make argument order the only safeguard.
		/// </summary>
		public bool ReportAttackHit(HostID remote, RmiContext rmiContext, uint curani, uint hitindex, uint reactani, float myx, float myy, float myair, float tarx, float tary, float tarair, float dam, bool kill)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAttackHit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, hitindex);
			Marshaler.Write( __msg, reactani);
			Marshaler.Write( __msg, myx);
			Marshaler.Write( __msg, myy);
			Marshaler.Write( __msg, myair);
			Marshaler.Write( __msg, tarx);
			Marshaler.Write( __msg, tary);
			Marshaler.Write( __msg, tarair);
			Marshaler.Write( __msg, dam);
			Marshaler.Write( __msg, kill);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportAttackHit, RmiID_ReportAttackHit);
		}

		/// <summary>
		/// Array form of ReportAttackHit. All eleven writes must stay in the same sequence as the
		/// single-target version above.
		/// </summary>
		public bool ReportAttackHit(HostID[] remotes, RmiContext rmiContext, uint curani, uint hitindex, uint reactani, float myx, float myy, float myair, float tarx, float tary, float tarair, float dam, bool kill)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAttackHit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, hitindex);
			Marshaler.Write( __msg, reactani);
			Marshaler.Write( __msg, myx);
			Marshaler.Write( __msg, myy);
			Marshaler.Write( __msg, myair);
			Marshaler.Write( __msg, tarx);
			Marshaler.Write( __msg, tary);
			Marshaler.Write( __msg, tarair);
			Marshaler.Write( __msg, dam);
			Marshaler.Write( __msg, kill);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportAttackHit, RmiID_ReportAttackHit);
		}
		#endregion
		#region C2S.ReportAttackBlock
		/// <summary>
		/// curani and hitindex as two uints. ReportDelayAttack uses this exact pair under ID 1129.
		/// </summary>
		public bool ReportAttackBlock(HostID remote, RmiContext rmiContext, uint curani, uint hitindex)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAttackBlock;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, hitindex);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportAttackBlock, RmiID_ReportAttackBlock);
		}

		/// <summary>
		/// Array overload of ReportAttackBlock, same two uints.
		/// </summary>
		public bool ReportAttackBlock(HostID[] remotes, RmiContext rmiContext, uint curani, uint hitindex)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportAttackBlock;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, hitindex);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportAttackBlock, RmiID_ReportAttackBlock);
		}
		#endregion
		#region C2S.ReportProjStart
		/// <summary>
		/// curani and projindex as uints, then myx and myy as floats.
		/// </summary>
		public bool ReportProjStart(HostID remote, RmiContext rmiContext, uint curani, uint projindex, float myx, float myy)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportProjStart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, projindex);
			Marshaler.Write( __msg, myx);
			Marshaler.Write( __msg, myy);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportProjStart, RmiID_ReportProjStart);
		}

		/// <summary>
		/// Multi-target ReportProjStart, same uint, uint, float, float order.
		/// </summary>
		public bool ReportProjStart(HostID[] remotes, RmiContext rmiContext, uint curani, uint projindex, float myx, float myy)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportProjStart;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, projindex);
			Marshaler.Write( __msg, myx);
			Marshaler.Write( __msg, myy);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportProjStart, RmiID_ReportProjStart);
		}
		#endregion
		#region C2S.ReportProjHit
		/// <summary>
		/// damagetype as a byte; damage and cubicdam as floats; reactani as a uint; tarx, tary and
		/// tarair as floats; and kill as a bool. The lone uint splits the floats into a group of
		/// two and a group of three.
		/// </summary>
		public bool ReportProjHit(HostID remote, RmiContext rmiContext, byte damagetype, float damage, float cubicdam, uint reactani, float tarx, float tary, float tarair, bool kill)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportProjHit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, damagetype);
			Marshaler.Write( __msg, damage);
			Marshaler.Write( __msg, cubicdam);
			Marshaler.Write( __msg, reactani);
			Marshaler.Write( __msg, tarx);
			Marshaler.Write( __msg, tary);
			Marshaler.Write( __msg, tarair);
			Marshaler.Write( __msg, kill);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportProjHit, RmiID_ReportProjHit);
		}

		/// <summary>
		/// Array form of ReportProjHit with the same eight fields in the same order.
		/// </summary>
		public bool ReportProjHit(HostID[] remotes, RmiContext rmiContext, byte damagetype, float damage, float cubicdam, uint reactani, float tarx, float tary, float tarair, bool kill)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportProjHit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, damagetype);
			Marshaler.Write( __msg, damage);
			Marshaler.Write( __msg, cubicdam);
			Marshaler.Write( __msg, reactani);
			Marshaler.Write( __msg, tarx);
			Marshaler.Write( __msg, tary);
			Marshaler.Write( __msg, tarair);
			Marshaler.Write( __msg, kill);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportProjHit, RmiID_ReportProjHit);
		}
		#endregion
		#region C2S.ReportProjBlock
		/// <summary>
		/// tarx, tary and tarair as three floats, the same trailing coordinates ReportProjHit
		/// carries before its kill flag.
		/// </summary>
		public bool ReportProjBlock(HostID remote, RmiContext rmiContext, float tarx, float tary, float tarair)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportProjBlock;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, tarx);
			Marshaler.Write( __msg, tary);
			Marshaler.Write( __msg, tarair);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportProjBlock, RmiID_ReportProjBlock);
		}

		/// <summary>
		/// Array overload of ReportProjBlock, same three floats.
		/// </summary>
		public bool ReportProjBlock(HostID[] remotes, RmiContext rmiContext, float tarx, float tary, float tarair)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportProjBlock;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, tarx);
			Marshaler.Write( __msg, tary);
			Marshaler.Write( __msg, tarair);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportProjBlock, RmiID_ReportProjBlock);
		}
		#endregion
		#region C2S.ReportPreBlock
		/// <summary>
		/// type as a single byte, limiting the value to 0 to 255 without an explicit cast from a
		/// wider integer.
		/// </summary>
		public bool ReportPreBlock(HostID remote, RmiContext rmiContext, byte type)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportPreBlock;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, type);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportPreBlock, RmiID_ReportPreBlock);
		}

		/// <summary>
		/// Array form of ReportPreBlock, one byte.
		/// </summary>
		public bool ReportPreBlock(HostID[] remotes, RmiContext rmiContext, byte type)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportPreBlock;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, type);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportPreBlock, RmiID_ReportPreBlock);
		}
		#endregion
		#region C2S.ReportUseItem
		/// <summary>
		/// reckey as a single short under ID 1127, the same layout RequestUseItem sends under 1016.
		/// </summary>
		public bool ReportUseItem(HostID remote, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUseItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportUseItem, RmiID_ReportUseItem);
		}

		/// <summary>
		/// Array overload of ReportUseItem, one short.
		/// </summary>
		public bool ReportUseItem(HostID[] remotes, RmiContext rmiContext, short reckey)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportUseItem;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, reckey);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportUseItem, RmiID_ReportUseItem);
		}
		#endregion
		#region C2S.ReportDelayHit
		/// <summary>
		/// kill as a single bool.
		/// </summary>
		public bool ReportDelayHit(HostID remote, RmiContext rmiContext, bool kill)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportDelayHit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, kill);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportDelayHit, RmiID_ReportDelayHit);
		}

		/// <summary>
		/// Array form of ReportDelayHit, one bool.
		/// </summary>
		public bool ReportDelayHit(HostID[] remotes, RmiContext rmiContext, bool kill)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportDelayHit;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, kill);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportDelayHit, RmiID_ReportDelayHit);
		}
		#endregion
		#region C2S.ReportDelayAttack
		/// <summary>
		/// curani and hitindex as two uints, the same layout as ReportAttackBlock. Only ID 1129
		/// versus 1122 tells them apart. This is the highest message ID in the table.
		/// </summary>
		public bool ReportDelayAttack(HostID remote, RmiContext rmiContext, uint curani, uint hitindex)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportDelayAttack;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, hitindex);

			HostID[] __sendTo = new HostID[1]{remote};
			return RmiSend(__sendTo, rmiContext, __msg, RmiName_ReportDelayAttack, RmiID_ReportDelayAttack);
		}

		/// <summary>
		/// Array overload of ReportDelayAttack, same two uints. It is the last message before
		/// RmiID_Last.
		/// </summary>
		public bool ReportDelayAttack(HostID[] remotes, RmiContext rmiContext, uint curani, uint hitindex)
		{
			Message __msg = new Message();
			RmiID __rmiID = RmiID_ReportDelayAttack;
			__msg.Write( __rmiID );
			Marshaler.Write( __msg, curani);
			Marshaler.Write( __msg, hitindex);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ReportDelayAttack, RmiID_ReportDelayAttack);
		}
		#endregion
		#endregion

		/// <summary>
		/// Reports 1000, one below TestPingPacket's 1001, as the low end of this proxy's ID range.
		/// It reads the constant, so it changes only if RmiID_First does.
		/// </summary>
		public override RmiID FirstRmiID
		{
			get { return RmiID_First; }
		}

		/// <summary>
		/// Reports 1130, one above ReportDelayAttack's 1129. Together with FirstRmiID, this
		/// brackets all 129 message IDs from outside, so it must move if a message is appended
		/// after 1129.
		/// </summary>
		public override RmiID LastRmiID
		{
			get { return RmiID_Last; }
		}
	}
}
