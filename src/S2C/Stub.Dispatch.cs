namespace S2C
{
	using Nettention.Proud;

	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Reads the message ID, then each argument in the order the server-to-client proxy wrote it, and calls
		/// that message's handler field. Returns the handler's answer, or false for an ID this stub does not know.
		/// </summary>
		public override bool ProcessReceivedMessage(Message msg, HostID remote, RmiContext rmiContext)
		{
			// Read below assigns this through its out parameter, so no default value is needed.
			RmiID __rmiID;
			// The ID is read first, so every case starts at the first argument. Nothing rewinds
			// the message, so the ID is already consumed when a case runs and also when no case
			// matches.
			msg.Read(out __rmiID);
			// Each ID below must equal the number that the server-to-client proxy writes for the
			// same message. The reads in each case must mirror that proxy's writes field for
			// field, in the same order and with the same types. The message carries no field
			// names, so adding, dropping, moving or retyping one read shifts every later field
			// onto the wrong bytes, and nothing here raises an error.
			switch (__rmiID)
			{
			// Each case that declares locals wraps them in braces. A C# switch shares one scope
			// across all its sections, so without the braces the repeated names such as result, id
			// and reckey would clash.
			case (RmiID)2001: { string text;
				// Each value goes to the handler exactly as read. This stub never checks an
				// argument for null, range or length, so each handler has to do that.
				Protocol.Marshaler.Read(msg, out text); return TestPingPacket(remote, rmiContext, text); }
			case (RmiID)2002: { string notice;
				Protocol.Marshaler.Read(msg, out notice); return InformNotice(remote, rmiContext, notice); }
			// A message with no arguments reads nothing after the ID and passes on only the sender
			// and context. The same holds for 2008, 2043 to 2045, 2070, 2110 and 2159.
			case (RmiID)2003: return ResultPrepare(remote, rmiContext);
			case (RmiID)2004: { int result; string id; string ip; ushort port;
				// Fields after result are always read, whatever result holds, so every message
				// with this ID carries all four fields even when it reports a failure. port is
				// unsigned 16-bit, which covers 0 to 65535, and it must stay the type the proxy
				// writes.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out ip); Protocol.Marshaler.Read(msg, out port); return ResultServer(remote, rmiContext, result, id, ip, port); }
			case (RmiID)2005: { int result; string id;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out id); return ResultRegister(remote, rmiContext, result, id); }
			case (RmiID)2006: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultWithdrawal(remote, rmiContext, result); }
			case (RmiID)2007: { int result; Protocol.user_info userinfo; bool newweek; int remainsecond;
				// The user_info record is read in one call and sits between result and newweek.
				// Its own field layout, read by Protocol.Marshaler's overload for that type, must
				// also match what the proxy writes.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out userinfo); Protocol.Marshaler.Read(msg, out newweek); Protocol.Marshaler.Read(msg, out remainsecond); return ResultLogin(remote, rmiContext, result, userinfo, newweek, remainsecond); }
			case (RmiID)2008: return InformRefresh(remote, rmiContext);
			case (RmiID)2009: { int point;
				Protocol.Marshaler.Read(msg, out point); return InformPoint(remote, rmiContext, point); }
			case (RmiID)2010: { int badge;
				Protocol.Marshaler.Read(msg, out badge); return InformBadge(remote, rmiContext, badge); }
			case (RmiID)2011: { int medal;
				Protocol.Marshaler.Read(msg, out medal); return InformMedal(remote, rmiContext, medal); }
			case (RmiID)2012: { int gamemode; int modelevel; int score;
				Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out modelevel); Protocol.Marshaler.Read(msg, out score); return InformScore(remote, rmiContext, gamemode, modelevel, score); }
			case (RmiID)2013: { short charreckey; int winningstreak; int todaywinningstreak;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out winningstreak); Protocol.Marshaler.Read(msg, out todaywinningstreak); return InformWinningStreak(remote, rmiContext, charreckey, winningstreak, todaywinningstreak); }
			case (RmiID)2014: { int result; short reckey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out reckey); return ResultAddChar(remote, rmiContext, result, reckey); }
			case (RmiID)2015: { FastArray<Protocol.char_info> charlist;
				Protocol.Marshaler.Read(msg, out charlist); return InformAddChar(remote, rmiContext, charlist); }
			case (RmiID)2016: { int result; short reckey; byte upperreinforcelv; byte lowerreinforcelv;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out reckey); Protocol.Marshaler.Read(msg, out upperreinforcelv); Protocol.Marshaler.Read(msg, out lowerreinforcelv); return ResultReinforceChar(remote, rmiContext, result, reckey, upperreinforcelv, lowerreinforcelv); }
			case (RmiID)2017: { FastArray<Protocol.neighbor_info> neighborlist; bool end;
				// The list is read before the end flag. The handler gets both in one call per
				// message, and this stub keeps no state between messages.
				Protocol.Marshaler.Read(msg, out neighborlist); Protocol.Marshaler.Read(msg, out end); return InformAddNeighbor(remote, rmiContext, neighborlist, end); }
			case (RmiID)2018: { string neighborid;
				Protocol.Marshaler.Read(msg, out neighborid); return InformDeleteNeighbor(remote, rmiContext, neighborid); }
			case (RmiID)2019: { FastArray<Protocol.neighbor_score_info> neighborscorelist; bool end;
				// As in 2017, the list comes first and the end flag after it.
				Protocol.Marshaler.Read(msg, out neighborscorelist); Protocol.Marshaler.Read(msg, out end); return InformNeighborScore(remote, rmiContext, neighborscorelist, end); }
			case (RmiID)2020: { int result; short itemreckey; int itemtype;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out itemtype); return ResultAddItem(remote, rmiContext, result, itemreckey, itemtype); }
			case (RmiID)2021: { FastArray<Protocol.item_info> itemlist;
				Protocol.Marshaler.Read(msg, out itemlist); return InformAddItem(remote, rmiContext, itemlist); }
			case (RmiID)2022: { short reckey; int type;
				Protocol.Marshaler.Read(msg, out reckey); Protocol.Marshaler.Read(msg, out type); return InformDeleteItem(remote, rmiContext, reckey, type); }
			case (RmiID)2023: { int result; uint buffset;
				// buffset is read as uint, not int.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out buffset); return ResultRandomItem(remote, rmiContext, result, buffset); }
			case (RmiID)2024: { int result; short reckey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out reckey); return ResultUseItem(remote, rmiContext, result, reckey); }
			case (RmiID)2025: { int result; short itemreckey; bool equip;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out equip); return ResultEquipItem(remote, rmiContext, result, itemreckey, equip); }
			case (RmiID)2026: { int result; short itemreckey; bool success; byte reinforcelv;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out success); Protocol.Marshaler.Read(msg, out reinforcelv); return ResultReinforceItem(remote, rmiContext, result, itemreckey, success, reinforcelv); }
			case (RmiID)2027: { short reckey; int type; int count;
				Protocol.Marshaler.Read(msg, out reckey); Protocol.Marshaler.Read(msg, out type); Protocol.Marshaler.Read(msg, out count); return InformItemCount(remote, rmiContext, reckey, type, count); }
			case (RmiID)2028: { string id; bool online;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out online); return InformOnline(remote, rmiContext, id, online); }
			case (RmiID)2029: { string ip; ushort port;
				Protocol.Marshaler.Read(msg, out ip); Protocol.Marshaler.Read(msg, out port); return InformTransferServer(remote, rmiContext, ip, port); }
			case (RmiID)2030: { int result; Protocol.match_info matchinfo;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out matchinfo); return ResultExMatch(remote, rmiContext, result, matchinfo); }
			case (RmiID)2031: { int result; Protocol.match_info usermatchinfo;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out usermatchinfo); return ResultAIMatch(remote, rmiContext, result, usermatchinfo); }
			case (RmiID)2032: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultAINextStage(remote, rmiContext, result); }
			case (RmiID)2033: { int result; int stage;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out stage); return ResultAIMatchRound(remote, rmiContext, result, stage); }
			case (RmiID)2034: { int point; int badge;
				Protocol.Marshaler.Read(msg, out point); Protocol.Marshaler.Read(msg, out badge); return InformAIMatchReward(remote, rmiContext, point, badge); }
			case (RmiID)2035: { Protocol.match_info usermatchinfo; int stage; int score;
				// There is no result code here. The match record comes first, then stage and
				// score.
				Protocol.Marshaler.Read(msg, out usermatchinfo); Protocol.Marshaler.Read(msg, out stage); Protocol.Marshaler.Read(msg, out score); return InformAIMatchRelay(remote, rmiContext, usermatchinfo, stage, score); }
			case (RmiID)2036: { int result; string matchid; short charkey; short dresskey; short subdresskey;
				// This layout is identical to 2038, but the two go to different handlers, so only
				// the ID tells them apart.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return ResultUserMatch(remote, rmiContext, result, matchid, charkey, dresskey, subdresskey); }
			case (RmiID)2037: { string matchid; byte usermatchtype; string matchnickname;
				Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out usermatchtype); Protocol.Marshaler.Read(msg, out matchnickname); return InformRequestUserMatch(remote, rmiContext, matchid, usermatchtype, matchnickname); }
			case (RmiID)2038: { int result; string matchid; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return ResultConfirmUserMatch(remote, rmiContext, result, matchid, charkey, dresskey, subdresskey); }
			case (RmiID)2039: { short charreckey; short equipitemreckey; int reinforcelv; short subdresskey;
				// reinforcelv is read as an int here, while the fields with the same name in 2016
				// and 2026 are read as byte. Each message's width follows its proxy, not the other
				// messages.
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equipitemreckey); Protocol.Marshaler.Read(msg, out reinforcelv); Protocol.Marshaler.Read(msg, out subdresskey); return InformUserMatchPickChar(remote, rmiContext, charreckey, equipitemreckey, reinforcelv, subdresskey); }
			case (RmiID)2040: { int result; short charreckey; short equipitemreckey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equipitemreckey); return ResultUserMatchSelectChar(remote, rmiContext, result, charreckey, equipitemreckey); }
			case (RmiID)2041: { short matchcharreckey; short matchequipitemreckey;
				Protocol.Marshaler.Read(msg, out matchcharreckey); Protocol.Marshaler.Read(msg, out matchequipitemreckey); return InformUserMatchSelectChar(remote, rmiContext, matchcharreckey, matchequipitemreckey); }
			// Thirteen fields. bgrandom sits between rightkey and rightchar, not with the
			// match-wide values that come after both sides. Keep this exact order, because
			// grouping the left and right fields together would misalign everything from rightchar
			// on.
			case (RmiID)2042: { string leftid; uint leftkey; Protocol.match_info leftchar; string rightid; uint rightkey; int bgrandom; Protocol.match_info rightchar; int region; int Mybuff; int EnemyBuff; string strMatchGuildName; int MatchGuildLevel; bool bMatchRooting;
				Protocol.Marshaler.Read(msg, out leftid); Protocol.Marshaler.Read(msg, out leftkey); Protocol.Marshaler.Read(msg, out leftchar); Protocol.Marshaler.Read(msg, out rightid); Protocol.Marshaler.Read(msg, out rightkey); Protocol.Marshaler.Read(msg, out bgrandom); Protocol.Marshaler.Read(msg, out rightchar); Protocol.Marshaler.Read(msg, out region); Protocol.Marshaler.Read(msg, out Mybuff); Protocol.Marshaler.Read(msg, out EnemyBuff); Protocol.Marshaler.Read(msg, out strMatchGuildName); Protocol.Marshaler.Read(msg, out MatchGuildLevel); Protocol.Marshaler.Read(msg, out bMatchRooting); return InformUserMatch(remote, rmiContext, leftid, leftkey, leftchar, rightid, rightkey, bgrandom, rightchar, region, Mybuff, EnemyBuff, strMatchGuildName, MatchGuildLevel, bMatchRooting); }
			case (RmiID)2043: return InformUserMatchStart(remote, rmiContext);
			case (RmiID)2044: return InformMatchGiveUp(remote, rmiContext);
			case (RmiID)2045: return InformMatchCancel(remote, rmiContext);
			case (RmiID)2046: { int point; int badge; bool laddermatch; int rate; int score; int addscore; int timeaddscore; int guildrankpoint; int guildlevelpoint; int guildrate;
				// Ten fields, with the single bool in third place among nine ints.
				Protocol.Marshaler.Read(msg, out point); Protocol.Marshaler.Read(msg, out badge); Protocol.Marshaler.Read(msg, out laddermatch); Protocol.Marshaler.Read(msg, out rate); Protocol.Marshaler.Read(msg, out score); Protocol.Marshaler.Read(msg, out addscore); Protocol.Marshaler.Read(msg, out timeaddscore); Protocol.Marshaler.Read(msg, out guildrankpoint); Protocol.Marshaler.Read(msg, out guildlevelpoint); Protocol.Marshaler.Read(msg, out guildrate); return InformMatchEnd(remote, rmiContext, point, badge, laddermatch, rate, score, addscore, timeaddscore, guildrankpoint, guildlevelpoint, guildrate); }
			case (RmiID)2047: { int result; int memocount;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out memocount); return ResultGiftHeartList(remote, rmiContext, result, memocount); }
			case (RmiID)2048: { FastArray<Protocol.memo_info> memolist; bool bEnd;
				// As in 2017, the list comes first and the end flag after it.
				Protocol.Marshaler.Read(msg, out memolist); Protocol.Marshaler.Read(msg, out bEnd); return InformGiftHeartList(remote, rmiContext, memolist, bEnd); }
			case (RmiID)2049: { int memocount;
				Protocol.Marshaler.Read(msg, out memocount); return InformMemoCount(remote, rmiContext, memocount); }
			case (RmiID)2050: { int altercount;
				Protocol.Marshaler.Read(msg, out altercount); return InformMemoAlter(remote, rmiContext, altercount); }
			case (RmiID)2051: { int result; bool bReadAll; long memodbkey; bool bEnd;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out bReadAll); Protocol.Marshaler.Read(msg, out memodbkey); Protocol.Marshaler.Read(msg, out bEnd); return ResultReadGiftHeart(remote, rmiContext, result, bReadAll, memodbkey, bEnd); }
			case (RmiID)2052: { int result; short reckey; long payload;
				// payload is a long that follows the short reckey.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out reckey); Protocol.Marshaler.Read(msg, out payload); return ResultTryCash(remote, rmiContext, result, reckey, payload); }
			case (RmiID)2053: { int result; int count; int textid;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out count); Protocol.Marshaler.Read(msg, out textid); return ResultAddCash(remote, rmiContext, result, count, textid); }
			case (RmiID)2054: { short reckey;
				Protocol.Marshaler.Read(msg, out reckey); return InformAddCash(remote, rmiContext, reckey); }
			case (RmiID)2055: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultAddHeart(remote, rmiContext, result); }
			case (RmiID)2056: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultAddPoint(remote, rmiContext, result); }
			case (RmiID)2057: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultAddBadge(remote, rmiContext, result); }
			case (RmiID)2058: { int type; int iHeartCount; int iUpdateRemainSecond;
				Protocol.Marshaler.Read(msg, out type); Protocol.Marshaler.Read(msg, out iHeartCount); Protocol.Marshaler.Read(msg, out iUpdateRemainSecond); return InformHeartCount(remote, rmiContext, type, iHeartCount, iUpdateRemainSecond); }
			case (RmiID)2059: { int result; string neighborid; int remainsecond;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out neighborid); Protocol.Marshaler.Read(msg, out remainsecond); return ResultGiveHeart(remote, rmiContext, result, neighborid, remainsecond); }
			case (RmiID)2060: { int result; int count;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out count); return ResultInviteList(remote, rmiContext, result, count); }
			case (RmiID)2061: { FastArray<Protocol.invite_info> invitelist; bool end;
				// As in 2017, the list comes first and the end flag after it.
				Protocol.Marshaler.Read(msg, out invitelist); Protocol.Marshaler.Read(msg, out end); return InformInviteList(remote, rmiContext, invitelist, end); }
			case (RmiID)2062: { int result; string inviteid; int remainsecond;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out inviteid); Protocol.Marshaler.Read(msg, out remainsecond); return ResultAddInvite(remote, rmiContext, result, inviteid, remainsecond); }
			case (RmiID)2063: { string invitedid;
				Protocol.Marshaler.Read(msg, out invitedid); return InformDeleteInvite(remote, rmiContext, invitedid); }
			case (RmiID)2064: { int result; uint option;
				// option is read as uint here and in 2065.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out option); return ResultSaveOption(remote, rmiContext, result, option); }
			case (RmiID)2065: { string id; uint option;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out option); return InformSaveOption(remote, rmiContext, id, option); }
			case (RmiID)2066: { int ranking;
				Protocol.Marshaler.Read(msg, out ranking); return InformRanking(remote, rmiContext, ranking); }
			case (RmiID)2067: { FastArray<Protocol.score_info> scorelist;
				Protocol.Marshaler.Read(msg, out scorelist); return InformUserScore(remote, rmiContext, scorelist); }
			case (RmiID)2068: { int rank; Protocol.ladder_info info; float avg;
				// avg is read as a float. It is the only floating-point field in this stub.
				Protocol.Marshaler.Read(msg, out rank); Protocol.Marshaler.Read(msg, out info); Protocol.Marshaler.Read(msg, out avg); return InformUserLadder(remote, rmiContext, rank, info, avg); }
			case (RmiID)2069: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultReview(remote, rmiContext, result); }
			case (RmiID)2070: return InformSendDataComplete(remote, rmiContext);
			case (RmiID)2071: { FastArray<string> boxlist;
				// The whole string list is a single Read call.
				Protocol.Marshaler.Read(msg, out boxlist); return InformRewardBox(remote, rmiContext, boxlist); }
			case (RmiID)2072: { int result; short rewardreckey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out rewardreckey); return ResultRewardBox(remote, rmiContext, result, rewardreckey); }
			case (RmiID)2073: { string id;
				Protocol.Marshaler.Read(msg, out id); return InformWithdrawal(remote, rmiContext, id); }
			case (RmiID)2074: { string id; bool pause;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out pause); return InformUserPause(remote, rmiContext, id, pause); }
			case (RmiID)2075: { long time;
				Protocol.Marshaler.Read(msg, out time); return RequestPingTest(remote, rmiContext, time); }
			case (RmiID)2076: { long time;
				Protocol.Marshaler.Read(msg, out time); return InformUserPing(remote, rmiContext, time); }
			case (RmiID)2077: { string id; long time;
				Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out time); return InformFriendPing(remote, rmiContext, id, time); }
			case (RmiID)2078: { int count; bool reward;
				Protocol.Marshaler.Read(msg, out count); Protocol.Marshaler.Read(msg, out reward); return InformInviteCount(remote, rmiContext, count, reward); }
			case (RmiID)2079: { string rewardicon; int count1; int textid1; string rewardicon2; int count2; int textid2; int invitecount;
				// Two reward groups, each holding an icon, a count and a text ID in that order,
				// followed by invitecount.
				Protocol.Marshaler.Read(msg, out rewardicon); Protocol.Marshaler.Read(msg, out count1); Protocol.Marshaler.Read(msg, out textid1); Protocol.Marshaler.Read(msg, out rewardicon2); Protocol.Marshaler.Read(msg, out count2); Protocol.Marshaler.Read(msg, out textid2); Protocol.Marshaler.Read(msg, out invitecount); return InformEventReward(remote, rmiContext, rewardicon, count1, textid1, rewardicon2, count2, textid2, invitecount); }
			case (RmiID)2080: { bool exist; Protocol.current_match_info currmatchinfo; Protocol.match_info matchinfo;
				// Both records are read whatever exist holds, so every message with this ID must
				// carry them even when exist is false.
				Protocol.Marshaler.Read(msg, out exist); Protocol.Marshaler.Read(msg, out currmatchinfo); Protocol.Marshaler.Read(msg, out matchinfo); return InformCurrentAIMatch(remote, rmiContext, exist, currmatchinfo, matchinfo); }
			case (RmiID)2081: { int result; bool aimode; bool revenge; short charkey; short dresskey; short subdresskey;
				// revenge sits between aimode and charkey, unlike 2083 and 2170, which carry
				// matchid in second place.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out aimode); Protocol.Marshaler.Read(msg, out revenge); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return ResultLadderMatch(remote, rmiContext, result, aimode, revenge, charkey, dresskey, subdresskey); }
			case (RmiID)2082: { string matchid; bool revenge;
				Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out revenge); return InformRequestLadderMatch(remote, rmiContext, matchid, revenge); }
			case (RmiID)2083: { int result; string matchid; bool aimode; short charkey; short dresskey; short subdresskey;
				// This layout is the same as 2170. It differs from 2081, which has no matchid and
				// puts revenge between aimode and charkey.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out aimode); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return ResultConfirmLadderMatch(remote, rmiContext, result, matchid, aimode, charkey, dresskey, subdresskey); }
			case (RmiID)2084: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultOpenGachaBox(remote, rmiContext, result); }
			case (RmiID)2085: { int result; long itemdbkey; short charreckey; bool equip; int slotnum;
				// itemdbkey is a long, while the record keys next to it are short. The item
				// database keys in 2086, 2087, 2098 to 2101 and 2111 are long as well.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out equip); Protocol.Marshaler.Read(msg, out slotnum); return ResultEquipInvenItem(remote, rmiContext, result, itemdbkey, charreckey, equip, slotnum); }
			case (RmiID)2086: { int result; long itemdbkey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemdbkey); return ResultSellInvenItem(remote, rmiContext, result, itemdbkey); }
			case (RmiID)2087: { int result; long itemdbkey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemdbkey); return ResultMoveItem(remote, rmiContext, result, itemdbkey); }
			case (RmiID)2088: { long key; string comment; string weburl;
				Protocol.Marshaler.Read(msg, out key); Protocol.Marshaler.Read(msg, out comment); Protocol.Marshaler.Read(msg, out weburl); return InformPopup(remote, rmiContext, key, comment, weburl); }
			case (RmiID)2089: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultSellAllInvenItem(remote, rmiContext, result); }
			case (RmiID)2090: { int result; int invencount;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out invencount); return ResultIncreaseInvenCount(remote, rmiContext, result, invencount); }
			case (RmiID)2091: { int days; int badge;
				Protocol.Marshaler.Read(msg, out days); Protocol.Marshaler.Read(msg, out badge); return InformLoginEventReward(remote, rmiContext, days, badge); }
			case (RmiID)2092: { bool on;
				Protocol.Marshaler.Read(msg, out on); return InformLadderMatchOnOff(remote, rmiContext, on); }
			case (RmiID)2093: { long time; bool bpenalty;
				Protocol.Marshaler.Read(msg, out time); Protocol.Marshaler.Read(msg, out bpenalty); return InformLadderMatchUserPing(remote, rmiContext, time, bpenalty); }
			case (RmiID)2094: { int gamemode; uint rewardstage;
				// gamemode is signed and rewardstage is unsigned. The two reads take different
				// types.
				Protocol.Marshaler.Read(msg, out gamemode); Protocol.Marshaler.Read(msg, out rewardstage); return InformRewardStage(remote, rmiContext, gamemode, rewardstage); }
			case (RmiID)2095: { int result; int testid; string weburl;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out testid); Protocol.Marshaler.Read(msg, out weburl); return ResultEventPrize(remote, rmiContext, result, testid, weburl); }
			case (RmiID)2096: { int region; FastArray<Protocol.ladder_ranking_info> RankingList;
				// region comes before the list here.
				Protocol.Marshaler.Read(msg, out region); Protocol.Marshaler.Read(msg, out RankingList); return InformLadderRankingInfo(remote, rmiContext, region, RankingList); }
			case (RmiID)2097: { int result; string couponid;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out couponid); return ResultCoupon(remote, rmiContext, result, couponid); }
			case (RmiID)2098: { int result; long itemdbkey; short luckyreckey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out luckyreckey); return ResultEnchantItem(remote, rmiContext, result, itemdbkey, luckyreckey); }
			case (RmiID)2099: { long itemdbkey; long subitemdbkey; short changereckey; bool bspirit;
				// Two long keys come first, then a short record key, then the flag. 2100 and 2101
				// share the two leading longs but end with an int.
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out subitemdbkey); Protocol.Marshaler.Read(msg, out changereckey); Protocol.Marshaler.Read(msg, out bspirit); return InformChangeItemRecord(remote, rmiContext, itemdbkey, subitemdbkey, changereckey, bspirit); }
			case (RmiID)2100: { long itemdbkey; long subitemdbkey; int grade;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out subitemdbkey); Protocol.Marshaler.Read(msg, out grade); return InformChangeItemGrade(remote, rmiContext, itemdbkey, subitemdbkey, grade); }
			case (RmiID)2101: { long itemdbkey; long subitemdbkey; int exp;
				Protocol.Marshaler.Read(msg, out itemdbkey); Protocol.Marshaler.Read(msg, out subitemdbkey); Protocol.Marshaler.Read(msg, out exp); return InformChangeItemExp(remote, rmiContext, itemdbkey, subitemdbkey, exp); }
			case (RmiID)2102: { FastArray<Protocol.revenge_info> revengelist;
				Protocol.Marshaler.Read(msg, out revengelist); return InformRevengeList(remote, rmiContext, revengelist); }
			case (RmiID)2103: { string id;
				Protocol.Marshaler.Read(msg, out id); return InformDeleteRevenge(remote, rmiContext, id); }
			case (RmiID)2104: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultRevengeRemove(remote, rmiContext, result); }
			case (RmiID)2105: { int result; string id; bool takeonoff;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out id); Protocol.Marshaler.Read(msg, out takeonoff); return ResultRevengeTakeHeart(remote, rmiContext, result, id, takeonoff); }
			case (RmiID)2106: { short charreckey; int count;
				Protocol.Marshaler.Read(msg, out charreckey); Protocol.Marshaler.Read(msg, out count); return InformLadderPlayCount(remote, rmiContext, charreckey, count); }
			case (RmiID)2107: { string id;
				Protocol.Marshaler.Read(msg, out id); return InformLadderMatchUserID(remote, rmiContext, id); }
			case (RmiID)2108: { int result; int region;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out region); return ResultConfirmRegion(remote, rmiContext, result, region); }
			case (RmiID)2109: { int result; int region;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out region); return ResultChangeRegion(remote, rmiContext, result, region); }
			case (RmiID)2110: return RequestConfirmWithdrawal(remote, rmiContext);
			case (RmiID)2111: { int result; long memodbkey; long itemdbkey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out memodbkey); Protocol.Marshaler.Read(msg, out itemdbkey); return ResultMemoTakeItem(remote, rmiContext, result, memodbkey, itemdbkey); }
			case (RmiID)2112: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultCrossPromotion(remote, rmiContext, result); }
			case (RmiID)2113: { int result; short dressreckey; int optionindex; Protocol.option_info optioninfo;
				// This layout is identical to 2118.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out dressreckey); Protocol.Marshaler.Read(msg, out optionindex); Protocol.Marshaler.Read(msg, out optioninfo); return ResultDressOption(remote, rmiContext, result, dressreckey, optionindex, optioninfo); }
			case (RmiID)2114: { short itemreckey; int recentequip;
				Protocol.Marshaler.Read(msg, out itemreckey); Protocol.Marshaler.Read(msg, out recentequip); return InformDressRecentEquip(remote, rmiContext, itemreckey, recentequip); }
			case (RmiID)2115: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultAddHeartItem(remote, rmiContext, result); }
			case (RmiID)2116: { Protocol.quest_info QuestInfo; int result;
				// Unlike most messages that carry a result code, this one sends the quest record
				// before result. 2117 does the same with a list. Moving result to the front here
				// would misread both fields.
				Protocol.Marshaler.Read(msg, out QuestInfo); Protocol.Marshaler.Read(msg, out result); return InformQuest(remote, rmiContext, QuestInfo, result); }
			case (RmiID)2117: { FastArray<Protocol.quest_info> QuestInfoList; int result;
				Protocol.Marshaler.Read(msg, out QuestInfoList); Protocol.Marshaler.Read(msg, out result); return InformAllQuest(remote, rmiContext, QuestInfoList, result); }
			case (RmiID)2118: { int result; short dressreckey; int optionindex; Protocol.option_info optioninfo;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out dressreckey); Protocol.Marshaler.Read(msg, out optionindex); Protocol.Marshaler.Read(msg, out optioninfo); return ResultDressSocket(remote, rmiContext, result, dressreckey, optionindex, optioninfo); }
			case (RmiID)2119: { int result; short reckey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out reckey); return ResultUseItemCheck(remote, rmiContext, result, reckey); }
			case (RmiID)2120: { int season; string seasonenddate;
				Protocol.Marshaler.Read(msg, out season); Protocol.Marshaler.Read(msg, out seasonenddate); return InformLadderSeason(remote, rmiContext, season, seasonenddate); }
			case (RmiID)2121: { int result; string strjson;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out strjson); return ResultChinaCert(remote, rmiContext, result, strjson); }
			case (RmiID)2122: { int result; string nickname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out nickname); return ResultChangeNickName(remote, rmiContext, result, nickname); }
			case (RmiID)2123: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultCreateGuild(remote, rmiContext, result); }
			case (RmiID)2124: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultDeleteGuild(remote, rmiContext, result); }
			case (RmiID)2125: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultJoinGuild(remote, rmiContext, result, guildname); }
			case (RmiID)2126: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultJoinSuccessGuild(remote, rmiContext, result, guildname); }
			case (RmiID)2127: { int result; string strUserName;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out strUserName); return ResultInviteGuild(remote, rmiContext, result, strUserName); }
			case (RmiID)2128: { int result; string strGuildName;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out strGuildName); return ResultInviteGuildConfirm(remote, rmiContext, result, strGuildName); }
			case (RmiID)2129: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultJoinGuildCancle(remote, rmiContext, result, guildname); }
			case (RmiID)2130: { int result; string username;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out username); return ResultJoinGuildCancleToMaster(remote, rmiContext, result, username); }
			case (RmiID)2131: { int result; string username; Protocol.guild_member_info MemberInfo;
				// The member record comes last, after result and username.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out username); Protocol.Marshaler.Read(msg, out MemberInfo); return ResultJoinGuildAccept(remote, rmiContext, result, username, MemberInfo); }
			case (RmiID)2132: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultJoinGuildAcceptToUser(remote, rmiContext, result, guildname); }
			case (RmiID)2133: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultLeaveGuild(remote, rmiContext, result, guildname); }
			case (RmiID)2134: { int result; string username;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out username); return ResultLeaveGuildToMaster(remote, rmiContext, result, username); }
			case (RmiID)2135: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultOpenGuildUI(remote, rmiContext, result); }
			case (RmiID)2136: { int result; FastArray<Protocol.guild_member_info> guildWaitUserlist;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildWaitUserlist); return ResultOpenGuildWaitUser(remote, rmiContext, result, guildWaitUserlist); }
			case (RmiID)2137: { int result; Protocol.guild_info info;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out info); return ResultMyGuildInfo(remote, rmiContext, result, info); }
			case (RmiID)2138: { int result; Protocol.guild_info info;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out info); return ResultGuildInfo(remote, rmiContext, result, info); }
			case (RmiID)2139: { int result; FastArray<Protocol.guild_list_info> guildlist; int maxpage;
				// maxpage follows the guild list.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildlist); Protocol.Marshaler.Read(msg, out maxpage); return ResultGuildList(remote, rmiContext, result, guildlist, maxpage); }
			case (RmiID)2140: { int result; FastArray<Protocol.guild_member_info> guildmemberlist;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildmemberlist); return ResultGuildMemberList(remote, rmiContext, result, guildmemberlist); }
			case (RmiID)2141: { long guilddbkey; string guildname; int guildmemberrank;
				// Despite the Result prefix there is no result code, and the first field is the
				// guild key. 2144, 2147 and 2169 likewise start with data rather than a result.
				Protocol.Marshaler.Read(msg, out guilddbkey); Protocol.Marshaler.Read(msg, out guildname); Protocol.Marshaler.Read(msg, out guildmemberrank); return ResultUserGuildInfo(remote, rmiContext, guilddbkey, guildname, guildmemberrank); }
			case (RmiID)2142: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultOpenGuildListUI(remote, rmiContext, result); }
			case (RmiID)2143: { FastArray<Protocol.limit_item_info> limititemlist;
				Protocol.Marshaler.Read(msg, out limititemlist); return InformLimitItem(remote, rmiContext, limititemlist); }
			case (RmiID)2144: { int guildlevel; int guildrank; int waitmembercount; string guildnotice;
				Protocol.Marshaler.Read(msg, out guildlevel); Protocol.Marshaler.Read(msg, out guildrank); Protocol.Marshaler.Read(msg, out waitmembercount); Protocol.Marshaler.Read(msg, out guildnotice); return ResultUserGuildLobbyInfo(remote, rmiContext, guildlevel, guildrank, waitmembercount, guildnotice); }
			case (RmiID)2145: { int result; string strstring; bool bNotice;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out strstring); Protocol.Marshaler.Read(msg, out bNotice); return ResultChangeGuildNotice(remote, rmiContext, result, strstring, bNotice); }
			case (RmiID)2146: { int result; string username; int guildmemberrank;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out username); Protocol.Marshaler.Read(msg, out guildmemberrank); return ResultChangeGuildMemberRank(remote, rmiContext, result, username, guildmemberrank); }
			case (RmiID)2147: { string strGuildName; long MasterDBKey;
				Protocol.Marshaler.Read(msg, out strGuildName); Protocol.Marshaler.Read(msg, out MasterDBKey); return ResultInviteGuildToUser(remote, rmiContext, strGuildName, MasterDBKey); }
			case (RmiID)2148: { int result; string strUserName;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out strUserName); return ResultInviteGuildConfirmToMaster(remote, rmiContext, result, strUserName); }
			case (RmiID)2149: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultJoinGuildCancleToUser(remote, rmiContext, result, guildname); }
			case (RmiID)2150: { int result; string guildname;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out guildname); return ResultLeaveGuildToUser(remote, rmiContext, result, guildname); }
			case (RmiID)2151: { int result; bool bState;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out bState); return ResultJoinGuildOnOff(remote, rmiContext, result, bState); }
			case (RmiID)2152: { int result; int SpiritRankReward;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out SpiritRankReward); return ResultSpiritReward(remote, rmiContext, result, SpiritRankReward); }
			case (RmiID)2153: { int result; FastArray<string> egglist;
				// result comes first, then the string list. 2156 and 2179 use the same layout.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out egglist); return ResultSpiritRankGacha(remote, rmiContext, result, egglist); }
			case (RmiID)2154: { int result; short SpiritRecKey; bool bSpirit;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out SpiritRecKey); Protocol.Marshaler.Read(msg, out bSpirit); return ResultSpiritOpen(remote, rmiContext, result, SpiritRecKey, bSpirit); }
			case (RmiID)2155: { int result; int SpiritMedalReward;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out SpiritMedalReward); return ResultMedalSpiritReward(remote, rmiContext, result, SpiritMedalReward); }
			case (RmiID)2156: { int result; FastArray<string> egglist;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out egglist); return ResultSpiritMedalGacha(remote, rmiContext, result, egglist); }
			case (RmiID)2157: { int rank;
				Protocol.Marshaler.Read(msg, out rank); return InformRankReward(remote, rmiContext, rank); }
			case (RmiID)2158: { bool bEventProduct; bool bMonthPay;
				Protocol.Marshaler.Read(msg, out bEventProduct); Protocol.Marshaler.Read(msg, out bMonthPay); return InformEventProductList(remote, rmiContext, bEventProduct, bMonthPay); }
			case (RmiID)2159: return InformHack(remote, rmiContext);
			case (RmiID)2160: { int result; Protocol.my_tournament_info MyTRInfo;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out MyTRInfo); return InformMyTournamentInfo(remote, rmiContext, result, MyTRInfo); }
			case (RmiID)2161: { int result; FastArray<Protocol.tournament_info> TRList;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out TRList); return InformTournamentRankerInfo(remote, rmiContext, result, TRList); }
			case (RmiID)2162: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultSearchTournament(remote, rmiContext, result); }
			case (RmiID)2163: { int result; FastArray<Protocol.tournament_match_info> TRList; int iTimeSec;
				// iTimeSec follows the list, so it is read only after the whole list has been
				// consumed.
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out TRList); Protocol.Marshaler.Read(msg, out iTimeSec); return InformTournamentRoom(remote, rmiContext, result, TRList, iTimeSec); }
			case (RmiID)2164: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultSearchTournamentCancle(remote, rmiContext, result); }
			case (RmiID)2165: { int result; int iTime;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out iTime); return InformTournamentRemainTime(remote, rmiContext, result, iTime); }
			case (RmiID)2166: { int result; long EraseDBKey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out EraseDBKey); return InformTournamentEraseMember(remote, rmiContext, result, EraseDBKey); }
			case (RmiID)2167: { int result; int iTime; long MatchUserDBKey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out iTime); Protocol.Marshaler.Read(msg, out MatchUserDBKey); return InformTournamentConfirm(remote, rmiContext, result, iTime, MatchUserDBKey); }
			case (RmiID)2168: { int result; string MatchNickName; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out MatchNickName); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return ResultTournamentMatch(remote, rmiContext, result, MatchNickName, charkey, dresskey, subdresskey); }
			case (RmiID)2169: { bool bWin; int iWinCount;
				// The win flag comes first and there is no result code.
				Protocol.Marshaler.Read(msg, out bWin); Protocol.Marshaler.Read(msg, out iWinCount); return ResultTournamentEnd(remote, rmiContext, bWin, iWinCount); }
			case (RmiID)2170: { int result; string matchid; bool aimode; short charkey; short dresskey; short subdresskey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out matchid); Protocol.Marshaler.Read(msg, out aimode); Protocol.Marshaler.Read(msg, out charkey); Protocol.Marshaler.Read(msg, out dresskey); Protocol.Marshaler.Read(msg, out subdresskey); return ResultConfirmTournament(remote, rmiContext, result, matchid, aimode, charkey, dresskey, subdresskey); }
			case (RmiID)2171: { int type; int iPunchCount; int iUpdateRemainSecond;
				Protocol.Marshaler.Read(msg, out type); Protocol.Marshaler.Read(msg, out iPunchCount); Protocol.Marshaler.Read(msg, out iUpdateRemainSecond); return InformPunchCount(remote, rmiContext, type, iPunchCount, iUpdateRemainSecond); }
			case (RmiID)2172: { int result; short WinKey;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out WinKey); return InformTournamentReward(remote, rmiContext, result, WinKey); }
			case (RmiID)2173: { int result;
				Protocol.Marshaler.Read(msg, out result); return ResultAddPunch(remote, rmiContext, result); }
			case (RmiID)2174: { int iScore;
				Protocol.Marshaler.Read(msg, out iScore); return InformTournamentScore(remote, rmiContext, iScore); }
			case (RmiID)2175: { string notice;
				Protocol.Marshaler.Read(msg, out notice); return InformTournamentNotice(remote, rmiContext, notice); }
			case (RmiID)2176: { int iNowCount; int iMaxCount;
				Protocol.Marshaler.Read(msg, out iNowCount); Protocol.Marshaler.Read(msg, out iMaxCount); return InformTournamentReadyCount(remote, rmiContext, iNowCount, iMaxCount); }
			case (RmiID)2177: { bool bBack;
				Protocol.Marshaler.Read(msg, out bBack); return InformTournamentBackToList(remote, rmiContext, bBack); }
			case (RmiID)2178: { short RecKey;
				Protocol.Marshaler.Read(msg, out RecKey); return InformTournamentSeasonReward(remote, rmiContext, RecKey); }
			case (RmiID)2179: { int result; FastArray<string> egglist;
				Protocol.Marshaler.Read(msg, out result); Protocol.Marshaler.Read(msg, out egglist); return ResultTournamentSeasonReward(remote, rmiContext, result, egglist); }
			}
			// Reached only for an ID not listed above. The listed IDs run from 2001 to 2179
			// without gaps. Nothing past the ID has been read and no handler has run. False tells
			// the caller that this stub did not handle the message.
			return false;
		}
	}
}
