/*
 * Declares the identifier band and the delegate types for the partial class S2C.Stub, which
 * derives from RmiStub in the Nettention.Proud library. Two overridden properties report the
 * lowest and highest RmiID values belonging to this stub. The rest of the class body is one public
 * delegate type per incoming call. Every delegate returns bool and takes the sending HostID and an
 * RmiContext first, followed by that call's own arguments in a fixed order. Nothing here holds
 * state, and none of these members must be called in any particular order.
 */
using Nettention.Proud;
using System.Runtime.InteropServices; // for Marshal

namespace S2C
{
	public partial class Stub : RmiStub  // S2C
	{
		#region RMI ID range
		/// <summary>
		/// Returns the constant 2000 cast to RmiID on every read, so no field backs it. Together
		/// with LastRmiID it bounds the IDs this stub reports as its own. Both getters must change
		/// together if the band moves. 2180 minus 2000 is 180, so the band spans 181 values when
		/// both ends are counted, while 179 delegate types are declared below.
		/// </summary>
		public override RmiID FirstRmiID { get { return (RmiID)2000; } }
		/// <summary>
		/// Upper bound of the band that starts at FirstRmiID. Like that getter, it is a fresh
		/// constant cast on every read.
		/// </summary>
		public override RmiID LastRmiID { get { return (RmiID)2180; } }
		#endregion

		 /// <summary>
		 /// The delegates are sorted by ordinal, case-sensitive name: every Inform name first, then
		 /// Request, Result and finally TestPing. Under this ordering InformAIMatchRelay and
		 /// InformAIMatchReward come before InformAddCash, because the uppercase 'I' sorts ahead of
		 /// the lowercase 'd'. This delegate carries one Protocol.match_info followed by two ints.
		 /// </summary>
		 public delegate bool InformAIMatchRelayDelegate( HostID remote, RmiContext rmiContext, Protocol.match_info usermatchinfo, int stage, int score);
		 public delegate bool InformAIMatchRewardDelegate( HostID remote, RmiContext rmiContext, int point, int badge);
		 public delegate bool InformAddCashDelegate( HostID remote, RmiContext rmiContext, short reckey);
		 /// <summary>
		 /// List payloads arrive as FastArray of a Protocol element type. A single call can
		 /// therefore carry any number of characters, including none.
		 /// </summary>
		 public delegate bool InformAddCharDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.char_info> charlist);
		 public delegate bool InformAddItemDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.item_info> itemlist);
		 /// <summary>
		 /// Pairs a neighbor list with a trailing bool named end. The same list-plus-flag shape
		 /// appears in InformGiftHeartList, InformInviteList and InformNeighborScore, and a handler
		 /// reads the flag from the call itself.
		 /// </summary>
		 public delegate bool InformAddNeighborDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.neighbor_info> neighborlist, bool end);
		 public delegate bool InformAllQuestDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.quest_info> QuestInfoList, int result);
		 public delegate bool InformBadgeDelegate( HostID remote, RmiContext rmiContext, int badge);
		 /// <summary>
		 /// Items are addressed here by two 64-bit long keys, itemdbkey and subitemdbkey. Many
		 /// other delegates use a 16-bit short reckey instead, whose range is only -32768 to 32767.
		 /// Code moving values between the two kinds must not narrow a long into a short.
		 /// </summary>
		 public delegate bool InformChangeItemExpDelegate( HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, int exp);
		 public delegate bool InformChangeItemGradeDelegate( HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, int grade);
		 /// <summary>
		 /// Differs from the two delegates above only in its last two arguments: a short
		 /// changereckey and a bool bspirit replace the single int.
		 /// </summary>
		 public delegate bool InformChangeItemRecordDelegate( HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, short changereckey, bool bspirit);
		 /// <summary>
		 /// Carries a bool exist alongside two structured arguments, Protocol.current_match_info
		 /// and Protocol.match_info. The bool and both structures always arrive together in one
		 /// call.
		 /// </summary>
		 public delegate bool InformCurrentAIMatchDelegate( HostID remote, RmiContext rmiContext, bool exist, Protocol.current_match_info currmatchinfo, Protocol.match_info matchinfo);
		 public delegate bool InformDeleteInviteDelegate( HostID remote, RmiContext rmiContext, string invitedid);
		 public delegate bool InformDeleteItemDelegate( HostID remote, RmiContext rmiContext, short reckey, int type);
		 public delegate bool InformDeleteNeighborDelegate( HostID remote, RmiContext rmiContext, string neighborid);
		 public delegate bool InformDeleteRevengeDelegate( HostID remote, RmiContext rmiContext, string id);
		 public delegate bool InformDressRecentEquipDelegate( HostID remote, RmiContext rmiContext, short itemreckey, int recentequip);
		 public delegate bool InformEventProductListDelegate( HostID remote, RmiContext rmiContext, bool bEventProduct, bool bMonthPay);
		 /// <summary>
		 /// Nine arguments after the context, split into two icon, count and textid triples plus
		 /// invitecount. The second triple's icon is rewardicon2 while its numbers are count2 and
		 /// textid2, so pairing goes by position.
		 /// </summary>
		 public delegate bool InformEventRewardDelegate( HostID remote, RmiContext rmiContext, string rewardicon, int count1, int textid1, string rewardicon2, int count2, int textid2, int invitecount);
		 public delegate bool InformFriendPingDelegate( HostID remote, RmiContext rmiContext, string id, long time);
		 public delegate bool InformGiftHeartListDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.memo_info> memolist, bool bEnd);
		 /// <summary>
		 /// Takes nothing beyond the sender and context, so any detail a handler needs must come
		 /// from remote or rmiContext. The same holds for InformMatchCancel, InformMatchGiveUp,
		 /// InformRefresh, InformSendDataComplete, InformUserMatchStart, RequestConfirmWithdrawal
		 /// and ResultPrepare.
		 /// </summary>
		 public delegate bool InformHackDelegate( HostID remote, RmiContext rmiContext);
		 /// <summary>
		 /// Shares its exact parameter list with InformPunchCount: an int type, a count and an int
		 /// of remaining seconds. Only the delegate name tells the two apart.
		 /// </summary>
		 public delegate bool InformHeartCountDelegate( HostID remote, RmiContext rmiContext, int type, int iHeartCount, int iUpdateRemainSecond);
		 public delegate bool InformInviteCountDelegate( HostID remote, RmiContext rmiContext, int count, bool reward);
		 public delegate bool InformInviteListDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.invite_info> invitelist, bool end);
		 public delegate bool InformItemCountDelegate( HostID remote, RmiContext rmiContext, short reckey, int type, int count);
		 public delegate bool InformLadderMatchOnOffDelegate( HostID remote, RmiContext rmiContext, bool on);
		 public delegate bool InformLadderMatchUserIDDelegate( HostID remote, RmiContext rmiContext, string id);
		 public delegate bool InformLadderMatchUserPingDelegate( HostID remote, RmiContext rmiContext, long time, bool bpenalty);
		 public delegate bool InformLadderPlayCountDelegate( HostID remote, RmiContext rmiContext, short charreckey, int count);
		 /// <summary>
		 /// Takes an int region before the ranking list, so one call delivers the list for a single
		 /// region value.
		 /// </summary>
		 public delegate bool InformLadderRankingInfoDelegate( HostID remote, RmiContext rmiContext, int region, FastArray<Protocol.ladder_ranking_info> RankingList);
		 public delegate bool InformLadderSeasonDelegate( HostID remote, RmiContext rmiContext, int season, string seasonenddate);
		 public delegate bool InformLimitItemDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.limit_item_info> limititemlist);
		 public delegate bool InformLoginEventRewardDelegate( HostID remote, RmiContext rmiContext, int days, int badge);
		 public delegate bool InformMatchCancelDelegate( HostID remote, RmiContext rmiContext);
		 /// <summary>
		 /// Ten arguments follow the context: point, badge, the bool laddermatch, rate, score,
		 /// addscore, timeaddscore, guildrankpoint, guildlevelpoint and guildrate. Nine of them are
		 /// int, so swapping two of them still compiles, and callers and handlers must match
		 /// strictly by position.
		 /// </summary>
		 public delegate bool InformMatchEndDelegate( HostID remote, RmiContext rmiContext, int point, int badge, bool laddermatch, int rate, int score, int addscore, int timeaddscore, int guildrankpoint, int guildlevelpoint, int guildrate);
		 public delegate bool InformMatchGiveUpDelegate( HostID remote, RmiContext rmiContext);
		 public delegate bool InformMedalDelegate( HostID remote, RmiContext rmiContext, int medal);
		 public delegate bool InformMemoAlterDelegate( HostID remote, RmiContext rmiContext, int altercount);
		 public delegate bool InformMemoCountDelegate( HostID remote, RmiContext rmiContext, int memocount);
		 public delegate bool InformMyTournamentInfoDelegate( HostID remote, RmiContext rmiContext, int result, Protocol.my_tournament_info MyTRInfo);
		 public delegate bool InformNeighborScoreDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.neighbor_score_info> neighborscorelist, bool end);
		 public delegate bool InformNoticeDelegate( HostID remote, RmiContext rmiContext, string notice);
		 public delegate bool InformOnlineDelegate( HostID remote, RmiContext rmiContext, string id, bool online);
		 public delegate bool InformPointDelegate( HostID remote, RmiContext rmiContext, int point);
		 /// <summary>
		 /// Carries a long key with two strings, comment and weburl. Either string can be null or
		 /// empty in a call, and a handler must cope with both.
		 /// </summary>
		 public delegate bool InformPopupDelegate( HostID remote, RmiContext rmiContext, long key, string comment, string weburl);
		 public delegate bool InformPunchCountDelegate( HostID remote, RmiContext rmiContext, int type, int iPunchCount, int iUpdateRemainSecond);
		 public delegate bool InformQuestDelegate( HostID remote, RmiContext rmiContext, Protocol.quest_info QuestInfo, int result);
		 public delegate bool InformRankRewardDelegate( HostID remote, RmiContext rmiContext, int rank);
		 public delegate bool InformRankingDelegate( HostID remote, RmiContext rmiContext, int ranking);
		 public delegate bool InformRefreshDelegate( HostID remote, RmiContext rmiContext);
		 public delegate bool InformRequestLadderMatchDelegate( HostID remote, RmiContext rmiContext, string matchid, bool revenge);
		 /// <summary>
		 /// usermatchtype is a byte, so it only holds 0 to 255. A value wider than that cannot be
		 /// passed without an explicit cast that would truncate it.
		 /// </summary>
		 public delegate bool InformRequestUserMatchDelegate( HostID remote, RmiContext rmiContext, string matchid, byte usermatchtype, string matchnickname);
		 public delegate bool InformRevengeListDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.revenge_info> revengelist);
		 public delegate bool InformRewardBoxDelegate( HostID remote, RmiContext rmiContext, FastArray<string> boxlist);
		 /// <summary>
		 /// rewardstage is a uint, as are the option values in InformSaveOption and
		 /// ResultSaveOption. Mixing them with the neighbouring int fields needs explicit casts.
		 /// </summary>
		 public delegate bool InformRewardStageDelegate( HostID remote, RmiContext rmiContext, int gamemode, uint rewardstage);
		 public delegate bool InformSaveOptionDelegate( HostID remote, RmiContext rmiContext, string id, uint option);
		 public delegate bool InformScoreDelegate( HostID remote, RmiContext rmiContext, int gamemode, int modelevel, int score);
		 public delegate bool InformSendDataCompleteDelegate( HostID remote, RmiContext rmiContext);
		 public delegate bool InformTournamentBackToListDelegate( HostID remote, RmiContext rmiContext, bool bBack);
		 public delegate bool InformTournamentConfirmDelegate( HostID remote, RmiContext rmiContext, int result, int iTime, long MatchUserDBKey);
		 public delegate bool InformTournamentEraseMemberDelegate( HostID remote, RmiContext rmiContext, int result, long EraseDBKey);
		 public delegate bool InformTournamentNoticeDelegate( HostID remote, RmiContext rmiContext, string notice);
		 public delegate bool InformTournamentRankerInfoDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.tournament_info> TRList);
		 public delegate bool InformTournamentReadyCountDelegate( HostID remote, RmiContext rmiContext, int iNowCount, int iMaxCount);
		 public delegate bool InformTournamentRemainTimeDelegate( HostID remote, RmiContext rmiContext, int result, int iTime);
		 public delegate bool InformTournamentRewardDelegate( HostID remote, RmiContext rmiContext, int result, short WinKey);
		 public delegate bool InformTournamentRoomDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.tournament_match_info> TRList, int iTimeSec);
		 public delegate bool InformTournamentScoreDelegate( HostID remote, RmiContext rmiContext, int iScore);
		 public delegate bool InformTournamentSeasonRewardDelegate( HostID remote, RmiContext rmiContext, short RecKey);
		 /// <summary>
		 /// Delivers an address as a string ip and a ushort port, limited to 0 to 65535.
		 /// ResultServer uses the same pair, after a result code and an id.
		 /// </summary>
		 public delegate bool InformTransferServerDelegate( HostID remote, RmiContext rmiContext, string ip, ushort port);
		 /// <summary>
		 /// avg is a float, the only floating-point argument in the class, so comparing it for
		 /// exact equality is unreliable.
		 /// </summary>
		 public delegate bool InformUserLadderDelegate( HostID remote, RmiContext rmiContext, int rank, Protocol.ladder_info info, float avg);
		 /// <summary>
		 /// The longest signature here, with fifteen arguments after the context. The left side is
		 /// leftid, leftkey and leftchar, but on the right bgrandom sits between rightkey and
		 /// rightchar. The two sides are therefore not laid out symmetrically, and positions must
		 /// be matched one by one.
		 /// </summary>
		 public delegate bool InformUserMatchDelegate( HostID remote, RmiContext rmiContext, string leftid, uint leftkey, Protocol.match_info leftchar, string rightid, uint rightkey, int bgrandom, Protocol.match_info rightchar, int region, int Mybuff, int EnemyBuff, string strMatchGuildName, int MatchGuildLevel, bool bMatchRooting);
		 /// <summary>
		 /// Carries three short record keys plus an int reinforcelv. The short keys share the
		 /// 16-bit range limit noted for reckey values.
		 /// </summary>
		 public delegate bool InformUserMatchPickCharDelegate( HostID remote, RmiContext rmiContext, short charreckey, short equipitemreckey, int reinforcelv, short subdresskey);
		 public delegate bool InformUserMatchSelectCharDelegate( HostID remote, RmiContext rmiContext, short matchcharreckey, short matchequipitemreckey);
		 public delegate bool InformUserMatchStartDelegate( HostID remote, RmiContext rmiContext);
		 public delegate bool InformUserPauseDelegate( HostID remote, RmiContext rmiContext, string id, bool pause);
		 /// <summary>
		 /// The ping-style delegates InformUserPing, InformFriendPing, InformLadderMatchUserPing
		 /// and RequestPingTest all carry a long time. InformLadderMatchUserPing also adds a bool
		 /// bpenalty. TestPingPacket at the end carries a string instead.
		 /// </summary>
		 public delegate bool InformUserPingDelegate( HostID remote, RmiContext rmiContext, long time);
		 public delegate bool InformUserScoreDelegate( HostID remote, RmiContext rmiContext, FastArray<Protocol.score_info> scorelist);
		 public delegate bool InformWinningStreakDelegate( HostID remote, RmiContext rmiContext, short charreckey, int winningstreak, int todaywinningstreak);
		 public delegate bool InformWithdrawalDelegate( HostID remote, RmiContext rmiContext, string id);
		 /// <summary>
		 /// The two Request delegates sort between the Inform and Result groups. This one has no
		 /// payload, while RequestPingTest carries only a long time.
		 /// </summary>
		 public delegate bool RequestConfirmWithdrawalDelegate( HostID remote, RmiContext rmiContext);
		 public delegate bool RequestPingTestDelegate( HostID remote, RmiContext rmiContext, long time);
		 /// <summary>
		 /// Most Result delegates place an int result directly after the context, and any payload
		 /// follows it. The exceptions are ResultInviteGuildToUser, ResultPrepare,
		 /// ResultTournamentEnd, ResultUserGuildInfo and ResultUserGuildLobbyInfo. Code that
		 /// assumes a leading result code must leave those five out.
		 /// </summary>
		 public delegate bool ResultAIMatchDelegate( HostID remote, RmiContext rmiContext, int result, Protocol.match_info usermatchinfo);
		 public delegate bool ResultAIMatchRoundDelegate( HostID remote, RmiContext rmiContext, int result, int stage);
		 public delegate bool ResultAINextStageDelegate( HostID remote, RmiContext rmiContext, int result);
		 /// <summary>
		 /// A result code is the sole argument of many Result delegates, such as ResultAddBadge,
		 /// ResultAddHeart and ResultAddPunch. For these, the int is all the handler receives
		 /// besides the sender and context.
		 /// </summary>
		 public delegate bool ResultAddBadgeDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultAddCashDelegate( HostID remote, RmiContext rmiContext, int result, int count, int textid);
		 public delegate bool ResultAddCharDelegate( HostID remote, RmiContext rmiContext, int result, short reckey);
		 public delegate bool ResultAddHeartDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultAddHeartItemDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultAddInviteDelegate( HostID remote, RmiContext rmiContext, int result, string inviteid, int remainsecond);
		 public delegate bool ResultAddItemDelegate( HostID remote, RmiContext rmiContext, int result, short itemreckey, int itemtype);
		 public delegate bool ResultAddPointDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultAddPunchDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultChangeGuildMemberRankDelegate( HostID remote, RmiContext rmiContext, int result, string username, int guildmemberrank);
		 public delegate bool ResultChangeGuildNoticeDelegate( HostID remote, RmiContext rmiContext, int result, string strstring, bool bNotice);
		 public delegate bool ResultChangeNickNameDelegate( HostID remote, RmiContext rmiContext, int result, string nickname);
		 public delegate bool ResultChangeRegionDelegate( HostID remote, RmiContext rmiContext, int result, int region);
		 public delegate bool ResultChinaCertDelegate( HostID remote, RmiContext rmiContext, int result, string strjson);
		 /// <summary>
		 /// Has the same parameter list as ResultConfirmTournament. C# delegate types are nominal,
		 /// so an instance of one cannot be assigned to a variable of the other without wrapping.
		 /// ResultConfirmUserMatch and ResultUserMatch drop the bool aimode but otherwise keep this
		 /// order.
		 /// </summary>
		 public delegate bool ResultConfirmLadderMatchDelegate( HostID remote, RmiContext rmiContext, int result, string matchid, bool aimode, short charkey, short dresskey, short subdresskey);
		 public delegate bool ResultConfirmRegionDelegate( HostID remote, RmiContext rmiContext, int result, int region);
		 public delegate bool ResultConfirmTournamentDelegate( HostID remote, RmiContext rmiContext, int result, string matchid, bool aimode, short charkey, short dresskey, short subdresskey);
		 public delegate bool ResultConfirmUserMatchDelegate( HostID remote, RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey);
		 public delegate bool ResultCouponDelegate( HostID remote, RmiContext rmiContext, int result, string couponid);
		 public delegate bool ResultCreateGuildDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultCrossPromotionDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultDeleteGuildDelegate( HostID remote, RmiContext rmiContext, int result);
		 /// <summary>
		 /// Identical in shape to ResultDressSocket, with result, dressreckey, optionindex and a
		 /// Protocol.option_info. Only the name separates the two delegates.
		 /// </summary>
		 public delegate bool ResultDressOptionDelegate( HostID remote, RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo);
		 public delegate bool ResultDressSocketDelegate( HostID remote, RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo);
		 public delegate bool ResultEnchantItemDelegate( HostID remote, RmiContext rmiContext, int result, long itemdbkey, short luckyreckey);
		 public delegate bool ResultEquipInvenItemDelegate( HostID remote, RmiContext rmiContext, int result, long itemdbkey, short charreckey, bool equip, int slotnum);
		 public delegate bool ResultEquipItemDelegate( HostID remote, RmiContext rmiContext, int result, short itemreckey, bool equip);
		 public delegate bool ResultEventPrizeDelegate( HostID remote, RmiContext rmiContext, int result, int testid, string weburl);
		 public delegate bool ResultExMatchDelegate( HostID remote, RmiContext rmiContext, int result, Protocol.match_info matchinfo);
		 public delegate bool ResultGiftHeartListDelegate( HostID remote, RmiContext rmiContext, int result, int memocount);
		 public delegate bool ResultGiveHeartDelegate( HostID remote, RmiContext rmiContext, int result, string neighborid, int remainsecond);
		 public delegate bool ResultGuildInfoDelegate( HostID remote, RmiContext rmiContext, int result, Protocol.guild_info info);
		 /// <summary>
		 /// Returns a guild list together with an int maxpage. The page count arrives in the same
		 /// call as the list it describes.
		 /// </summary>
		 public delegate bool ResultGuildListDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.guild_list_info> guildlist, int maxpage);
		 public delegate bool ResultGuildMemberListDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.guild_member_info> guildmemberlist);
		 public delegate bool ResultIncreaseInvenCountDelegate( HostID remote, RmiContext rmiContext, int result, int invencount);
		 /// <summary>
		 /// The guild delegates come in plain, ToMaster and ToUser variants. The ToMaster forms
		 /// carry a user name, while the plain and ToUser forms carry a guild name. The same split
		 /// repeats for the JoinGuildCancle and LeaveGuild triples below.
		 /// </summary>
		 public delegate bool ResultInviteGuildConfirmDelegate( HostID remote, RmiContext rmiContext, int result, string strGuildName);
		 public delegate bool ResultInviteGuildConfirmToMasterDelegate( HostID remote, RmiContext rmiContext, int result, string strUserName);
		 public delegate bool ResultInviteGuildDelegate( HostID remote, RmiContext rmiContext, int result, string strUserName);
		 /// <summary>
		 /// One of the Result delegates without a leading result code. It carries the guild name
		 /// and a long MasterDBKey.
		 /// </summary>
		 public delegate bool ResultInviteGuildToUserDelegate( HostID remote, RmiContext rmiContext, string strGuildName, long MasterDBKey);
		 public delegate bool ResultInviteListDelegate( HostID remote, RmiContext rmiContext, int result, int count);
		 /// <summary>
		 /// Carries a string username together with a Protocol.guild_member_info. The name and the
		 /// member structure arrive as separate arguments in one call.
		 /// </summary>
		 public delegate bool ResultJoinGuildAcceptDelegate( HostID remote, RmiContext rmiContext, int result, string username, Protocol.guild_member_info MemberInfo);
		 public delegate bool ResultJoinGuildAcceptToUserDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 /// <summary>
		 /// The JoinGuildCancle triple follows the guild-name and user-name split described above,
		 /// with the user name going only to the ToMaster variant.
		 /// </summary>
		 public delegate bool ResultJoinGuildCancleDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 public delegate bool ResultJoinGuildCancleToMasterDelegate( HostID remote, RmiContext rmiContext, int result, string username);
		 public delegate bool ResultJoinGuildCancleToUserDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 public delegate bool ResultJoinGuildDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 public delegate bool ResultJoinGuildOnOffDelegate( HostID remote, RmiContext rmiContext, int result, bool bState);
		 public delegate bool ResultJoinSuccessGuildDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 public delegate bool ResultLadderMatchDelegate( HostID remote, RmiContext rmiContext, int result, bool aimode, bool revenge, short charkey, short dresskey, short subdresskey);
		 public delegate bool ResultLeaveGuildDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 public delegate bool ResultLeaveGuildToMasterDelegate( HostID remote, RmiContext rmiContext, int result, string username);
		 public delegate bool ResultLeaveGuildToUserDelegate( HostID remote, RmiContext rmiContext, int result, string guildname);
		 /// <summary>
		 /// Besides a Protocol.user_info, it passes a bool newweek and an int remainsecond as
		 /// separate arguments, so neither sits inside the structure.
		 /// </summary>
		 public delegate bool ResultLoginDelegate( HostID remote, RmiContext rmiContext, int result, Protocol.user_info userinfo, bool newweek, int remainsecond);
		 public delegate bool ResultMedalSpiritRewardDelegate( HostID remote, RmiContext rmiContext, int result, int SpiritMedalReward);
		 public delegate bool ResultMemoTakeItemDelegate( HostID remote, RmiContext rmiContext, int result, long memodbkey, long itemdbkey);
		 public delegate bool ResultMoveItemDelegate( HostID remote, RmiContext rmiContext, int result, long itemdbkey);
		 public delegate bool ResultMyGuildInfoDelegate( HostID remote, RmiContext rmiContext, int result, Protocol.guild_info info);
		 public delegate bool ResultOpenGachaBoxDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultOpenGuildListUIDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultOpenGuildUIDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultOpenGuildWaitUserDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.guild_member_info> guildWaitUserlist);
		 public delegate bool ResultPrepareDelegate( HostID remote, RmiContext rmiContext);
		 public delegate bool ResultRandomItemDelegate( HostID remote, RmiContext rmiContext, int result, uint buffset);
		 /// <summary>
		 /// Combines two flags, bReadAll and bEnd, with a single long memodbkey.
		 /// </summary>
		 public delegate bool ResultReadGiftHeartDelegate( HostID remote, RmiContext rmiContext, int result, bool bReadAll, long memodbkey, bool bEnd);
		 public delegate bool ResultRegisterDelegate( HostID remote, RmiContext rmiContext, int result, string id);
		 /// <summary>
		 /// Both reinforce levels are bytes, each limited to 0 to 255, and arrive as separate upper
		 /// and lower values.
		 /// </summary>
		 public delegate bool ResultReinforceCharDelegate( HostID remote, RmiContext rmiContext, int result, short reckey, byte upperreinforcelv, byte lowerreinforcelv);
		 /// <summary>
		 /// Unlike the character version, reinforcement of an item carries one byte reinforcelv
		 /// plus a bool success.
		 /// </summary>
		 public delegate bool ResultReinforceItemDelegate( HostID remote, RmiContext rmiContext, int result, short itemreckey, bool success, byte reinforcelv);
		 public delegate bool ResultRevengeRemoveDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultRevengeTakeHeartDelegate( HostID remote, RmiContext rmiContext, int result, string id, bool takeonoff);
		 public delegate bool ResultReviewDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultRewardBoxDelegate( HostID remote, RmiContext rmiContext, int result, short rewardreckey);
		 public delegate bool ResultSaveOptionDelegate( HostID remote, RmiContext rmiContext, int result, uint option);
		 public delegate bool ResultSearchTournamentCancleDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultSearchTournamentDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultSellAllInvenItemDelegate( HostID remote, RmiContext rmiContext, int result);
		 public delegate bool ResultSellInvenItemDelegate( HostID remote, RmiContext rmiContext, int result, long itemdbkey);
		 /// <summary>
		 /// Carries a result code, an id and the same string ip and ushort port pair as
		 /// InformTransferServer.
		 /// </summary>
		 public delegate bool ResultServerDelegate( HostID remote, RmiContext rmiContext, int result, string id, string ip, ushort port);
		 /// <summary>
		 /// ResultSpiritMedalGacha, ResultSpiritRankGacha and ResultTournamentSeasonReward share
		 /// this shape: a result code followed by a FastArray of strings named egglist.
		 /// </summary>
		 public delegate bool ResultSpiritMedalGachaDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist);
		 public delegate bool ResultSpiritOpenDelegate( HostID remote, RmiContext rmiContext, int result, short SpiritRecKey, bool bSpirit);
		 public delegate bool ResultSpiritRankGachaDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist);
		 public delegate bool ResultSpiritRewardDelegate( HostID remote, RmiContext rmiContext, int result, int SpiritRankReward);
		 /// <summary>
		 /// Lacks a result code and instead carries a bool bWin and an int iWinCount.
		 /// </summary>
		 public delegate bool ResultTournamentEndDelegate( HostID remote, RmiContext rmiContext, bool bWin, int iWinCount);
		 public delegate bool ResultTournamentMatchDelegate( HostID remote, RmiContext rmiContext, int result, string MatchNickName, short charkey, short dresskey, short subdresskey);
		 public delegate bool ResultTournamentSeasonRewardDelegate( HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist);
		 /// <summary>
		 /// The only delegate pairing a short reckey with a long named payload. The two widths
		 /// differ, so neither can stand in for the other without a cast.
		 /// </summary>
		 public delegate bool ResultTryCashDelegate( HostID remote, RmiContext rmiContext, int result, short reckey, long payload);
		 public delegate bool ResultUseItemCheckDelegate( HostID remote, RmiContext rmiContext, int result, short reckey);
		 public delegate bool ResultUseItemDelegate( HostID remote, RmiContext rmiContext, int result, short reckey);
		 /// <summary>
		 /// Returns guild data with no result code: a long guilddbkey, the guild name and an int
		 /// member rank.
		 /// </summary>
		 public delegate bool ResultUserGuildInfoDelegate( HostID remote, RmiContext rmiContext, long guilddbkey, string guildname, int guildmemberrank);
		 /// <summary>
		 /// Also lacks a result code. Its four arguments are three ints and a string notice, which
		 /// can arrive null or empty.
		 /// </summary>
		 public delegate bool ResultUserGuildLobbyInfoDelegate( HostID remote, RmiContext rmiContext, int guildlevel, int guildrank, int waitmembercount, string guildnotice);
		 public delegate bool ResultUserMatchDelegate( HostID remote, RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey);
		 public delegate bool ResultUserMatchSelectCharDelegate( HostID remote, RmiContext rmiContext, int result, short charreckey, short equipitemreckey);
		 public delegate bool ResultWithdrawalDelegate( HostID remote, RmiContext rmiContext, int result);
		 /// <summary>
		 /// The last delegate in the class, carrying a single string text. All the other ping-style
		 /// delegates carry a long time instead.
		 /// </summary>
		 public delegate bool TestPingPacketDelegate( HostID remote, RmiContext rmiContext, string text);
	} // class Stub
} // namespace S2C
