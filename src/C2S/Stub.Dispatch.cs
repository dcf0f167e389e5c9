namespace C2S
{
	using Nettention.Proud;

	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Reads the message ID, then each argument in the order the client-to-server proxy wrote it, and calls
		/// that message's handler field. Returns the handler's answer, or false for an ID this stub does not know.
		/// </summary>
		public override bool ProcessReceivedMessage(Message msg, HostID remote, RmiContext rmiContext)
		{
			// The ID is always the first value in the message, so every case below reads from the
			// position right after it.
			RmiID __rmiID;
			msg.Read(out __rmiID);
			// Each case must read exactly the fields its message carries, with the same types and
			// in the same order they were written. The reads take values one after another from
			// the same message, so one missing, extra or reordered read shifts every later field
			// of that message onto the wrong variable.
			switch (__rmiID)
			{
			// Case labels are the wire IDs shared with the sending side. Changing one here without
			// the same change there routes that message to another handler, or to the false
			// returned for an unknown ID.
			case (RmiID)1001: { string text;
				// The handler's return value is passed back unchanged, here and in every other
				// case.
				Protocol.Marshaler.Read(msg, out text); return TestPingPacket(remote, rmiContext, text); }
			// Each case body is wrapped in braces, so its locals belong to that case alone. This
			// is why names such as reckey or id can be declared again in later cases without
			// clashing.
			case (RmiID)1002: { int serverversion;
				Protocol.Marshaler.Read(msg, out serverversion); return RequestPrepare(remote, rmiContext, serverversion); }
			// The id comes first and the version second, while 1002 carries the version alone.
			case (RmiID)1003: { string id; int serverversion;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out serverversion); return RequestServer(remote, rmiContext, id, serverversion); }
			// Register carries three strings in this order. Login (1007) repeats the same three
			// and adds photourl last.
			case (RmiID)1004: { string id; string password; string nickname;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out password); Protocol.Marshaler.Read(msg, out nickname); return RequestRegister(remote, rmiContext, id, password, nickname); }
			// A message with no arguments carries nothing after the ID, so its case reads nothing
			// before calling the handler.
			case (RmiID)1005: return RequestWithdrawal(remote, rmiContext);
			case (RmiID)1006: { Protocol.cert_info info;
				// A structure such as cert_info is read by a single Marshaler call. Its inner
				// layout is therefore set wholly by the matching Marshaler.Read overload.
				Protocol.Marshaler.Read(msg, out info); return RequestCert(remote, rmiContext, info); }
			case (RmiID)1007: { string id; string password; string nickname; string photourl;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out password); Protocol.Marshaler.Read(msg, out nickname); Protocol.Marshaler.Read(msg, out photourl); return RequestLogin(remote, rmiContext, id, password, nickname, photourl); }
			case (RmiID)1008: { int scenetype;
				Protocol.Marshaler.Read(msg, out scenetype); return ReportRefresh(remote, rmiContext, scenetype); }
			case (RmiID)1009: return RequestCharInfo(remote, rmiContext);
			// The field types are part of the layout. Reading reckey as anything other than a
			// short picks another Marshaler.Read overload, and the reads after it depend on the
			// width it takes.
			case (RmiID)1010: { short reckey; bool isbuymedal;
				Protocol.Marshaler.Read(msg, out reckey); Protocol.Marshaler.Read(msg, out isbuymedal); return RequestAddChar(remote, rmiContext, reckey, isbuymedal); }
			case (RmiID)1011: { short charreckey; byte bodytype;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out bodytype); return RequestReinforceChar(remote, rmiContext, charreckey, bodytype); }
			// The list is read as a whole, and the two flags come after it.
			case (RmiID)1012: { FastArray<string> neighborlist; bool begin; bool end;
				Protocol.Marshaler.Read(msg, out neighborlist); Protocol.Marshaler.Read(msg, out begin); Protocol.Marshaler.Read(msg, out end); return RequestNeighborInfo(remote, rmiContext, neighborlist, begin, end); }
			case (RmiID)1013: return RequestItemInfo(remote, rmiContext);
			// Same layout as 1076 and 1114: a short, an int and a bool.
			case (RmiID)1014: { short itemreckey; int itemtype; bool isbuymedal;
				Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out itemtype); Protocol.Marshaler.Read(msg, out isbuymedal); return RequestAddItem(remote, rmiContext, itemreckey, itemtype, isbuymedal); }
			// Differs from 1014 only in its third field, which is an unsigned 32-bit buffset
			// instead of a bool.
			case (RmiID)1015: { short itemreckey; int itemtype; uint buffset;
				Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out itemtype); Protocol.Marshaler.Read(msg, out buffset); return RequestRandomItem(remote, rmiContext, itemreckey, itemtype, buffset); }
			case (RmiID)1016: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return RequestUseItem(remote, rmiContext, reckey); }
			case (RmiID)1017: { short reckey; bool equip;
				Protocol.Marshaler.Read(msg, out reckey); Protocol.Marshaler.Read(msg, out equip); return RequestEquipItem(remote, rmiContext, reckey, equip); }
			case (RmiID)1018: { short itemreckey;
				Protocol.Marshaler.Read(msg, out itemreckey); return RequestReinforceItem(remote, rmiContext, itemreckey); }
			case (RmiID)1019: { short charreckey;
				Protocol.Marshaler.Read(msg, out charreckey); return RequestExMatch(remote, rmiContext, charreckey); }
			case (RmiID)1020: { short charreckey; int gamemode; int modelevel;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out modelevel); return RequestAIMatch(remote, rmiContext, charreckey, gamemode, modelevel); }
			// Seven fields. 1024 carries the same ones without modelevel, so the two layouts must
			// not be swapped.
			case (RmiID)1021: { bool win; int gamemode; int modelevel; int score; short charreckey; short equipitemreckey; uint buffset;
				Protocol.Marshaler.Read(msg, out win); Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out modelevel); Protocol.Marshaler.Read(msg, out score); Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equipitemreckey); Protocol.Marshaler.Read(msg, out buffset); return RequestAINextStage(remote, rmiContext, win, gamemode, modelevel, score, charreckey, equipitemreckey, buffset); }
			// hp and sp are read as floats here, while 1031 carries maxhp and hp as ints.
			case (RmiID)1022: { int gamemode; int stage; int score; float hp; float sp; int time;
				Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out stage); Protocol.Marshaler.Read(msg, out score); Protocol.Marshaler.Read(msg, out hp); Protocol.Marshaler.Read(msg, out sp); Protocol.Marshaler.Read(msg, out time); return RequestAIMatchRound(remote, rmiContext, gamemode, stage, score, hp, sp, time); }
			// This is the 1024 layout without charreckey and equipitemreckey.
			case (RmiID)1023: { bool win; int gamemode; int score; uint buffset;
				Protocol.Marshaler.Read(msg, out win); Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out score); Protocol.Marshaler.Read(msg, out buffset); return ReportAIMatchReward(remote, rmiContext, win, gamemode, score, buffset); }
			case (RmiID)1024: { bool win; int gamemode; int score; short charreckey; short equipitemreckey; uint buffset;
				Protocol.Marshaler.Read(msg, out win); Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out score); Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equipitemreckey); Protocol.Marshaler.Read(msg, out buffset); return ReportAIMatchResult(remote, rmiContext, win, gamemode, score, charreckey, equipitemreckey, buffset); }
			// Starts with the match ID and a byte match type. 1050 starts with a bool instead,
			// though its last three shorts are the same.
			case (RmiID)1025: { string matchid; byte usermatchtype; string nickname; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out usermatchtype); Protocol.Marshaler.Read(msg, out nickname); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return RequestUserMatch(remote, rmiContext, matchid, usermatchtype, nickname, charkey, dresskey, subdresskey); }
			// 1026 and 1051 share this exact layout and differ only by ID.
			case (RmiID)1026: { string matchid; bool confirm; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out confirm); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return RequestConfirmUserMatch(remote, rmiContext, matchid, confirm, charkey, dresskey, subdresskey); }
			// 1027 and 1028 have identical layouts, so only the ID tells a pick report from a
			// select request.
			case (RmiID)1027: { short charreckey; short equipitemreckey; short subdresskey;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equipitemreckey); Protocol.Marshaler.Read(msg, out subdresskey); return ReportUserMatchPickChar(remote, rmiContext, charreckey, equipitemreckey, subdresskey); }
			case (RmiID)1028: { short charreckey; short equipitemreckey; short subdresskey;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equipitemreckey); Protocol.Marshaler.Read(msg, out subdresskey); return RequestUserMatchSelectChar(remote, rmiContext, charreckey, equipitemreckey, subdresskey); }
			case (RmiID)1029: return ReportUserMatchReady(remote, rmiContext);
			case (RmiID)1030: return ReportUserMatchWaitTimeOut(remote, rmiContext);
			case (RmiID)1031: { bool win; int wincount; int score; int maxhp; int hp; int time;
				Protocol.Marshaler.Read(msg, out win); Protocol.Marshaler.Read(msg, out wincount); Protocol.Marshaler.Read(msg, out score); Protocol.Marshaler.Read(msg, out maxhp); Protocol.Marshaler.Read(msg, out hp); Protocol.Marshaler.Read(msg, out time); return ReportUserMatchResult(remote, rmiContext, win, wincount, score, maxhp, hp, time); }
			case (RmiID)1032: return ReportGiveupMatch(remote, rmiContext);
			case (RmiID)1033: return RequestGiftHeartList(remote, rmiContext);
			// The memo list sits between two flags: bReadAll before it and bEnd after it.
			case (RmiID)1034: { bool bReadAll; FastArray<Protocol.memo_info> memolist; bool bEnd;
				Protocol.Marshaler.Read(msg, out bReadAll); Protocol.Marshaler.Read(msg, out memolist); Protocol.Marshaler.Read(msg, out bEnd); return RequestReadGiftHeart(remote, rmiContext, bReadAll, memolist, bEnd); }
			case (RmiID)1035: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return RequestTryCash(remote, rmiContext, reckey); }
			case (RmiID)1036: { Protocol.billing_info billinginfo;
				Protocol.Marshaler.Read(msg, out billinginfo); return RequestAddCash(remote, rmiContext, billinginfo); }
			case (RmiID)1037: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return RequestAddHeart(remote, rmiContext, reckey); }
			case (RmiID)1038: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return RequestAddPoint(remote, rmiContext, reckey); }
			case (RmiID)1039: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return RequestAddBadge(remote, rmiContext, reckey); }
			case (RmiID)1040: { string neighborid; bool isboast; bool isnoscore;
				Protocol.Marshaler.Read(msg, out neighborid); Protocol.Marshaler.Read(msg, out isboast); Protocol.Marshaler.Read(msg, out isnoscore); return RequestGiveHeart(remote, rmiContext, neighborid, isboast, isnoscore); }
			case (RmiID)1041: return RequestInviteList(remote, rmiContext);
			case (RmiID)1042: { string inviteid;
				Protocol.Marshaler.Read(msg, out inviteid); return RequestAddInvite(remote, rmiContext, inviteid); }
			case (RmiID)1043: { uint option;
				Protocol.Marshaler.Read(msg, out option); return RequestSaveOption(remote, rmiContext, option); }
			case (RmiID)1044: return RequestReview(remote, rmiContext);
			case (RmiID)1045: { string boxrecid;
				Protocol.Marshaler.Read(msg, out boxrecid); return RequestConfirmRewardBox(remote, rmiContext, boxrecid); }
			case (RmiID)1046: { bool pause;
				Protocol.Marshaler.Read(msg, out pause); return ReportUserPause(remote, rmiContext, pause); }
			case (RmiID)1047: { string campaignid;
				Protocol.Marshaler.Read(msg, out campaignid); return ReportCPI(remote, rmiContext, campaignid); }
			// The time is read as a 64-bit long, the same type ReceivePacket.RequestPingTest hands
			// back to ReportPingTest.
			case (RmiID)1048: { long time;
				Protocol.Marshaler.Read(msg, out time); return ReportPingTest(remote, rmiContext, time); }
			case (RmiID)1049: return RequestCurrentAIMatch(remote, rmiContext);
			// In this layout the bool comes before the id string.
			case (RmiID)1050: { bool revenge; string id; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out revenge); Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return RequestLadderMatch(remote, rmiContext, revenge, id, charkey, dresskey, subdresskey); }
			case (RmiID)1051: { string matchid; bool confirm; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out confirm); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return RequestConfirmLadderMatch(remote, rmiContext, matchid, confirm, charkey, dresskey, subdresskey); }
			case (RmiID)1052: { bool win; int maxhp; int hp;
				Protocol.Marshaler.Read(msg, out win); Protocol.Marshaler.Read(msg, out maxhp); Protocol.Marshaler.Read(msg, out hp); return ReportLadderMatchResult(remote, rmiContext, win, maxhp, hp); }
			case (RmiID)1053: { short boxreckey;
				Protocol.Marshaler.Read(msg, out boxreckey); return RequestOpenGachaBox(remote, rmiContext, boxreckey); }
			// Item database keys are 64-bit longs, while record keys such as charreckey are
			// shorts.
			case (RmiID)1054: { long itemdbkey; short charreckey; bool equip; int slotnum;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equip); Protocol.Marshaler.Read(msg, out slotnum); return RequestEquipInvenItem(remote, rmiContext, itemdbkey, charreckey, equip, slotnum); }
			case (RmiID)1055: { long itemdbkey;
				Protocol.Marshaler.Read(msg, out itemdbkey); return RequestSellInvenItem(remote, rmiContext, itemdbkey); }
			case (RmiID)1056: { long itemdbkey;
				Protocol.Marshaler.Read(msg, out itemdbkey); return RequestMoveItem(remote, rmiContext, itemdbkey); }
			case (RmiID)1057: { long key;
				Protocol.Marshaler.Read(msg, out key); return ReportPopupConfirmed(remote, rmiContext, key); }
			case (RmiID)1058: return RequestSellAllInvenItem(remote, rmiContext);
			case (RmiID)1059: return RequestIncreaseInvenCount(remote, rmiContext);
			case (RmiID)1060: { bool on;
				Protocol.Marshaler.Read(msg, out on); return RequestLadderMatchOnOff(remote, rmiContext, on); }
			case (RmiID)1061: return RequestLadderMatchCancel(remote, rmiContext);
			case (RmiID)1062: { string eventname;
				Protocol.Marshaler.Read(msg, out eventname); return RequestEventPrize(remote, rmiContext, eventname); }
			case (RmiID)1063: { string couponid;
				Protocol.Marshaler.Read(msg, out couponid); return RequestCoupon(remote, rmiContext, couponid); }
			case (RmiID)1064: { long itemdbkey; long subitemdbkey;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out subitemdbkey); return RequestEnchantItem(remote, rmiContext, itemdbkey, subitemdbkey); }
			case (RmiID)1065: return RequestMoveAllItem(remote, rmiContext);
			case (RmiID)1066: { string id;
				Protocol.Marshaler.Read(msg, out id); return RequestRevengeRemove(remote, rmiContext, id); }
			case (RmiID)1067: { string id;
				Protocol.Marshaler.Read(msg, out id); return RequestRevengeTakeHeart(remote, rmiContext, id); }
			case (RmiID)1068: { int region;
				Protocol.Marshaler.Read(msg, out region); return RequestConfirmRegion(remote, rmiContext, region); }
			case (RmiID)1069: { int region; short reckey;
				Protocol.Marshaler.Read(msg, out region); Protocol.Marshaler.Read(msg, out reckey); return RequestChangeRegion(remote, rmiContext, region, reckey); }
			case (RmiID)1070: return RequestWorldGetMedal(remote, rmiContext);
			case (RmiID)1071: return RequestRegionGetMedal(remote, rmiContext);
			case (RmiID)1072: { bool confirm;
				Protocol.Marshaler.Read(msg, out confirm); return ReportConfirmWithdrawal(remote, rmiContext, confirm); }
			case (RmiID)1073: { long memodbkey; long itemdbkey;
				Protocol.Marshaler.Read(msg, out memodbkey); Protocol.Marshaler.Read(msg, out itemdbkey); return RequestMemoTakeItem(remote, rmiContext, memodbkey, itemdbkey); }
			case (RmiID)1074: return RequestCrossPromotion(remote, rmiContext);
			case (RmiID)1075: { short charreckey; short dressreckey; int optionindex;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out dressreckey); Protocol.Marshaler.Read(msg, out optionindex); return RequestDressOption(remote, rmiContext, charreckey, dressreckey, optionindex); }
			case (RmiID)1076: { short itemreckey; int itemtype; bool isbuymedal;
				Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out itemtype); Protocol.Marshaler.Read(msg, out isbuymedal); return RequestAddHeartItem(remote, rmiContext, itemreckey, itemtype, isbuymedal); }
			// questid is a short and value an int, followed by the gem flag.
			case (RmiID)1077: { short questid; int value; bool bgem;
				Protocol.Marshaler.Read(msg, out questid); Protocol.Marshaler.Read(msg, out value); Protocol.Marshaler.Read(msg, out bgem); return RequestQuestUpdate(remote, rmiContext, questid, value, bgem); }
			case (RmiID)1078: { short questid;
				Protocol.Marshaler.Read(msg, out questid); return RequestQuestReward(remote, rmiContext, questid); }
			case (RmiID)1079: { short dressreckey; short charreckey;
				Protocol.Marshaler.Read(msg, out dressreckey); Protocol.Marshaler.Read(msg, out charreckey); return RequestDressSocket(remote, rmiContext, dressreckey, charreckey); }
			case (RmiID)1080: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return RequestUseItemCheck(remote, rmiContext, reckey); }
			case (RmiID)1081: { string strauthorization;
				Protocol.Marshaler.Read(msg, out strauthorization); return RequestChinaWebCert(remote, rmiContext, strauthorization); }
			case (RmiID)1082: { Protocol.china_cert_info chinainfo;
				Protocol.Marshaler.Read(msg, out chinainfo); return RequestChinaCert(remote, rmiContext, chinainfo); }
			case (RmiID)1083: { string nickname;
				Protocol.Marshaler.Read(msg, out nickname); return RequestChangeNick(remote, rmiContext, nickname); }
			case (RmiID)1084: { string guildname;
				Protocol.Marshaler.Read(msg, out guildname); return RequestCreateGuild(remote, rmiContext, guildname); }
			case (RmiID)1085: return RequestDeleteGuild(remote, rmiContext);
			case (RmiID)1086: { long guilddbkey;
				Protocol.Marshaler.Read(msg, out guilddbkey); return RequestJoinGuild(remote, rmiContext, guilddbkey); }
			case (RmiID)1087: return RequestJoinGuildCancle(remote, rmiContext);
			case (RmiID)1088: { long UserDBKey;
				Protocol.Marshaler.Read(msg, out UserDBKey); return RequestJoinGuildCancleToMaster(remote, rmiContext, UserDBKey); }
			case (RmiID)1089: { long UserDBKey;
				Protocol.Marshaler.Read(msg, out UserDBKey); return RequestJoinGuildAccept(remote, rmiContext, UserDBKey); }
			case (RmiID)1090: return RequestLeaveGuild(remote, rmiContext);
			case (RmiID)1091: { long MemberDBKey;
				Protocol.Marshaler.Read(msg, out MemberDBKey); return RequestLeaveGuildToMaster(remote, rmiContext, MemberDBKey); }
			case (RmiID)1092: return RequestOpenGuildUI(remote, rmiContext);
			case (RmiID)1093: return RequestOpenGuildWaitUser(remote, rmiContext);
			case (RmiID)1094: { int iPage;
				Protocol.Marshaler.Read(msg, out iPage); return RequestOpenGuildListUI(remote, rmiContext, iPage); }
			case (RmiID)1095: { string strstring; bool bnotice;
				Protocol.Marshaler.Read(msg, out strstring); Protocol.Marshaler.Read(msg, out bnotice); return RequestChangeGuildNotice(remote, rmiContext, strstring, bnotice); }
			case (RmiID)1096: { long MemberDBKey; int Rank;
				Protocol.Marshaler.Read(msg, out MemberDBKey); Protocol.Marshaler.Read(msg, out Rank); return RequestChangeGuildMemberRank(remote, rmiContext, MemberDBKey, Rank); }
			case (RmiID)1097: { string GuildName; long GuildDBKey;
				Protocol.Marshaler.Read(msg, out GuildName); Protocol.Marshaler.Read(msg, out GuildDBKey); return RequestSearchGuildInfo(remote, rmiContext, GuildName, GuildDBKey); }
			case (RmiID)1098: { string strUserName;
				Protocol.Marshaler.Read(msg, out strUserName); return RequestInviteGuild(remote, rmiContext, strUserName); }
			case (RmiID)1099: { string strGuildName; bool bConfirm; long MasterDBKey;
				Protocol.Marshaler.Read(msg, out strGuildName); Protocol.Marshaler.Read(msg, out bConfirm); Protocol.Marshaler.Read(msg, out MasterDBKey); return RequestInviteGuildConfirm(remote, rmiContext, strGuildName, bConfirm, MasterDBKey); }
			case (RmiID)1100: return RequestMyGuildUI(remote, rmiContext);
			case (RmiID)1101: { bool bState;
				Protocol.Marshaler.Read(msg, out bState); return RequestJoinGuildOnOff(remote, rmiContext, bState); }
			case (RmiID)1102: return RequestSpiritRankGacha(remote, rmiContext);
			case (RmiID)1103: { short EggRecKey;
				Protocol.Marshaler.Read(msg, out EggRecKey); return RequestSpiritOpen(remote, rmiContext, EggRecKey); }
			// 1064, 1104 and 1105 all read two longs in the same order: itemdbkey, then
			// subitemdbkey.
			case (RmiID)1104: { long itemdbkey; long subitemdbkey;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out subitemdbkey); return RequestEnchantSpirit(remote, rmiContext, itemdbkey, subitemdbkey); }
			case (RmiID)1105: { long itemdbkey; long subitemdbkey;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out subitemdbkey); return RequestMixSpirit(remote, rmiContext, itemdbkey, subitemdbkey); }
			case (RmiID)1106: { long itemdbkey; bool equip; int slotnum;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out equip); Protocol.Marshaler.Read(msg, out slotnum); return RequestEquipSpirit(remote, rmiContext, itemdbkey, equip, slotnum); }
			// MedalRecKey is read as an int, unlike the short record keys elsewhere, so the writer
			// must write an int too.
			case (RmiID)1107: { int MedalRecKey;
				Protocol.Marshaler.Read(msg, out MedalRecKey); return RequestSpiritMedalGacha(remote, rmiContext, MedalRecKey); }
			case (RmiID)1108: { Protocol.hack_report HackReport;
				Protocol.Marshaler.Read(msg, out HackReport); return RequestHackMissileLog(remote, rmiContext, HackReport); }
			case (RmiID)1109: { bool bRooting;
				Protocol.Marshaler.Read(msg, out bRooting); return RequestRooting(remote, rmiContext, bRooting); }
			case (RmiID)1110: return RequestHackTime(remote, rmiContext);
			case (RmiID)1111: { int iReague;
				Protocol.Marshaler.Read(msg, out iReague); return RequestOpenTournament(remote, rmiContext, iReague); }
			case (RmiID)1112: { short CharKey; short DressKey; short SubDressKey;
				Protocol.Marshaler.Read(msg, out CharKey); Protocol.Marshaler.Read(msg, out DressKey); Protocol.Marshaler.Read(msg, out SubDressKey); return RequestSearchTournament(remote, rmiContext, CharKey, DressKey, SubDressKey); }
			case (RmiID)1113: return RequestSearchTournamentCancle(remote, rmiContext);
			case (RmiID)1114: { short itemreckey; int itemtype; bool isbuymedal;
				Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out itemtype); Protocol.Marshaler.Read(msg, out isbuymedal); return RequestAddPunch(remote, rmiContext, itemreckey, itemtype, isbuymedal); }
			case (RmiID)1115: return RequestTournamentSeasonReward(remote, rmiContext);
			case (RmiID)1116: { string strErrorLog;
				Protocol.Marshaler.Read(msg, out strErrorLog); return RequestClientLoginError(remote, rmiContext, strErrorLog); }
			case (RmiID)1117: return ReportVSStart(remote, rmiContext);
			// 1118 and 1119 each carry a single uint animation key.
			case (RmiID)1118: { uint anikey;
				Protocol.Marshaler.Read(msg, out anikey); return ReportCurrentAni(remote, rmiContext, anikey); }
			case (RmiID)1119: { uint anikey;
				Protocol.Marshaler.Read(msg, out anikey); return ReportAnimation(remote, rmiContext, anikey); }
			case (RmiID)1120: { uint anikey; float myx; float myy; float time;
				Protocol.Marshaler.Read(msg, out anikey); Protocol.Marshaler.Read(msg, out myx); Protocol.Marshaler.Read(msg, out myy); Protocol.Marshaler.Read(msg, out time); return ReportAttack(remote, rmiContext, anikey, myx, myy, time); }
			// Eleven fields in a fixed order: three uint animation values, six float positions,
			// the damage and the kill flag.
			case (RmiID)1121: { uint curani; uint hitindex; uint reactani; float myx; float myy; float myair; float tarx; float tary; float tarair; float dam; bool kill;
				Protocol.Marshaler.Read(msg, out curani); Protocol.Marshaler.Read(msg, out hitindex); Protocol.Marshaler.Read(msg, out reactani); Protocol.Marshaler.Read(msg, out myx); Protocol.Marshaler.Read(msg, out myy); Protocol.Marshaler.Read(msg, out myair); Protocol.Marshaler.Read(msg, out tarx); Protocol.Marshaler.Read(msg, out tary); Protocol.Marshaler.Read(msg, out tarair); Protocol.Marshaler.Read(msg, out dam); Protocol.Marshaler.Read(msg, out kill); return ReportAttackHit(remote, rmiContext, curani, hitindex, reactani, myx, myy, myair, tarx, tary, tarair, dam, kill); }
			case (RmiID)1122: { uint curani; uint hitindex;
				Protocol.Marshaler.Read(msg, out curani); Protocol.Marshaler.Read(msg, out hitindex); return ReportAttackBlock(remote, rmiContext, curani, hitindex); }
			case (RmiID)1123: { uint curani; uint projindex; float myx; float myy;
				Protocol.Marshaler.Read(msg, out curani); Protocol.Marshaler.Read(msg, out projindex); Protocol.Marshaler.Read(msg, out myx); Protocol.Marshaler.Read(msg, out myy); return ReportProjStart(remote, rmiContext, curani, projindex, myx, myy); }
			// damagetype is a single byte read first. It is followed by two floats, a uint, three
			// floats and the kill flag.
			case (RmiID)1124: { byte damagetype; float damage; float cubicdam; uint reactani; float tarx; float tary; float tarair; bool kill;
				Protocol.Marshaler.Read(msg, out damagetype); Protocol.Marshaler.Read(msg, out damage); Protocol.Marshaler.Read(msg, out cubicdam); Protocol.Marshaler.Read(msg, out reactani); Protocol.Marshaler.Read(msg, out tarx); Protocol.Marshaler.Read(msg, out tary); Protocol.Marshaler.Read(msg, out tarair); Protocol.Marshaler.Read(msg, out kill); return ReportProjHit(remote, rmiContext, damagetype, damage, cubicdam, reactani, tarx, tary, tarair, kill); }
			case (RmiID)1125: { float tarx; float tary; float tarair;
				Protocol.Marshaler.Read(msg, out tarx); Protocol.Marshaler.Read(msg, out tary); Protocol.Marshaler.Read(msg, out tarair); return ReportProjBlock(remote, rmiContext, tarx, tary, tarair); }
			case (RmiID)1126: { byte type;
				Protocol.Marshaler.Read(msg, out type); return ReportPreBlock(remote, rmiContext, type); }
			case (RmiID)1127: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return ReportUseItem(remote, rmiContext, reckey); }
			case (RmiID)1128: { bool kill;
				Protocol.Marshaler.Read(msg, out kill); return ReportDelayHit(remote, rmiContext, kill); }
			case (RmiID)1129: { uint curani; uint hitindex;
				Protocol.Marshaler.Read(msg, out curani); Protocol.Marshaler.Read(msg, out hitindex); return ReportDelayAttack(remote, rmiContext, curani, hitindex); }
			}
			// An unknown ID returns false after only the ID has been read; nothing else of the
			// message is consumed.
			return false;
		}
	}
}
