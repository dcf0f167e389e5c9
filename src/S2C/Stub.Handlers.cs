using System;
using UnityEngine;
using Nettention.Proud;

namespace S2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Every field below is a public, replaceable handler for one server-to-client message, and
		/// each starts as an anonymous method that ignores its arguments and returns false.
		/// Returning false tells the stub the message was not handled, so a message arriving before
		/// the game assigns its own handler is reported as unhandled, not silently consumed.
		/// Assigning a field with = replaces the default, while += would add a second target whose
		/// return value wins. Setting a field to null makes the next dispatch of that message throw
		/// a NullReferenceException, so clear a handler by assigning another delegate that returns
		/// false. Each default's parameter list must match its delegate type exactly, in order and
		/// type, or the class will not compile. String and string, and Boolean and bool, are the
		/// same types, so the mixed spellings below change nothing.
		/// </summary>
		public Stub.TestPingPacketDelegate TestPingPacket = delegate (HostID remote, RmiContext rmiContext, String text) {return false;};
		/// <summary>
		/// The text-carrying handlers receive strings as sent. Nothing here checks them for null or
		/// empty, so any handler that displays or parses them has to allow for both.
		/// </summary>
		public Stub.InformNoticeDelegate InformNotice = delegate (HostID remote, RmiContext rmiContext, String notice) {return false;};
		public Stub.ResultPrepareDelegate ResultPrepare = delegate (HostID remote, RmiContext rmiContext) {return false;};
		/// <summary>
		/// The id, ip and port together describe a server endpoint. ushort holds ports from 0 to
		/// 65535, so the value never needs a range check after it arrives.
		/// </summary>
		public Stub.ResultServerDelegate ResultServer = delegate (HostID remote, RmiContext rmiContext, int result, String id, String ip, ushort port) {return false;};
		public Stub.ResultRegisterDelegate ResultRegister = delegate (HostID remote, RmiContext rmiContext, int result, String id) {return false;};
		public Stub.ResultWithdrawalDelegate ResultWithdrawal = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		/// <summary>
		/// newweek and remainsecond arrive with the login result. A replacement handler should read
		/// result before it relies on userinfo.
		/// </summary>
		public Stub.ResultLoginDelegate ResultLogin = delegate (HostID remote, RmiContext rmiContext, int result, Protocol.user_info userinfo, Boolean newweek, int remainsecond) {return false;};
		public Stub.InformRefreshDelegate InformRefresh = delegate (HostID remote, RmiContext rmiContext) {return false;};
		public Stub.InformPointDelegate InformPoint = delegate (HostID remote, RmiContext rmiContext, int point) {return false;};
		public Stub.InformBadgeDelegate InformBadge = delegate (HostID remote, RmiContext rmiContext, int badge) {return false;};
		public Stub.InformMedalDelegate InformMedal = delegate (HostID remote, RmiContext rmiContext, int medal) {return false;};
		public Stub.InformScoreDelegate InformScore = delegate (HostID remote, RmiContext rmiContext, int gamemode, int modelevel, int score) {return false;};
		public Stub.InformWinningStreakDelegate InformWinningStreak = delegate (HostID remote, RmiContext rmiContext, short charreckey, int winningstreak, int todaywinningstreak) {return false;};
		public Stub.ResultAddCharDelegate ResultAddChar = delegate (HostID remote, RmiContext rmiContext, int result, short reckey) {return false;};
		/// <summary>
		/// This FastArray may hold zero entries. Handlers that index into it should check its count
		/// first.
		/// </summary>
		public Stub.InformAddCharDelegate InformAddChar = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.char_info> charlist) {return false;};
		public Stub.ResultReinforceCharDelegate ResultReinforceChar = delegate (HostID remote, RmiContext rmiContext, int result, short reckey, byte upperreinforcelv, byte lowerreinforcelv) {return false;};
		/// <summary>
		/// The neighbor list arrives with an end flag alongside it. A handler that builds one full
		/// list has to keep the earlier batches until a call with end set to true.
		/// </summary>
		public Stub.InformAddNeighborDelegate InformAddNeighbor = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.neighbor_info> neighborlist, Boolean end) {return false;};
		public Stub.InformDeleteNeighborDelegate InformDeleteNeighbor = delegate (HostID remote, RmiContext rmiContext, String neighborid) {return false;};
		/// <summary>
		/// This uses the same batch-and-end-flag shape as the neighbor list above, so the same
		/// accumulation rule applies.
		/// </summary>
		public Stub.InformNeighborScoreDelegate InformNeighborScore = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.neighbor_score_info> neighborscorelist, Boolean end) {return false;};
		public Stub.ResultAddItemDelegate ResultAddItem = delegate (HostID remote, RmiContext rmiContext, int result, short itemreckey, int itemtype) {return false;};
		public Stub.InformAddItemDelegate InformAddItem = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.item_info> itemlist) {return false;};
		public Stub.InformDeleteItemDelegate InformDeleteItem = delegate (HostID remote, RmiContext rmiContext, short reckey, int type) {return false;};
		/// <summary>
		/// buffset is unsigned and is passed through as given. Treating it as a signed value would
		/// misread any value whose top bit is set.
		/// </summary>
		public Stub.ResultRandomItemDelegate ResultRandomItem = delegate (HostID remote, RmiContext rmiContext, int result, uint buffset) {return false;};
		public Stub.ResultUseItemDelegate ResultUseItem = delegate (HostID remote, RmiContext rmiContext, int result, short reckey) {return false;};
		public Stub.ResultEquipItemDelegate ResultEquipItem = delegate (HostID remote, RmiContext rmiContext, int result, short itemreckey, Boolean equip) {return false;};
		public Stub.ResultReinforceItemDelegate ResultReinforceItem = delegate (HostID remote, RmiContext rmiContext, int result, short itemreckey, Boolean success, byte reinforcelv) {return false;};
		public Stub.InformItemCountDelegate InformItemCount = delegate (HostID remote, RmiContext rmiContext, short reckey, int type, int count) {return false;};
		public Stub.InformOnlineDelegate InformOnline = delegate (HostID remote, RmiContext rmiContext, String id, Boolean online) {return false;};
		/// <summary>
		/// This handler delivers only the new endpoint. Any disconnect or reconnect has to come
		/// from the handler the game assigns.
		/// </summary>
		public Stub.InformTransferServerDelegate InformTransferServer = delegate (HostID remote, RmiContext rmiContext, String ip, ushort port) {return false;};
		public Stub.ResultExMatchDelegate ResultExMatch = delegate (HostID remote, RmiContext rmiContext, int result, Protocol.match_info matchinfo) {return false;};
		public Stub.ResultAIMatchDelegate ResultAIMatch = delegate (HostID remote, RmiContext rmiContext, int result, Protocol.match_info usermatchinfo) {return false;};
		public Stub.ResultAINextStageDelegate ResultAINextStage = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultAIMatchRoundDelegate ResultAIMatchRound = delegate (HostID remote, RmiContext rmiContext, int result, int stage) {return false;};
		public Stub.InformAIMatchRewardDelegate InformAIMatchReward = delegate (HostID remote, RmiContext rmiContext, int point, int badge) {return false;};
		public Stub.InformAIMatchRelayDelegate InformAIMatchRelay = delegate (HostID remote, RmiContext rmiContext, Protocol.match_info usermatchinfo, int stage, int score) {return false;};
		public Stub.ResultUserMatchDelegate ResultUserMatch = delegate (HostID remote, RmiContext rmiContext, int result, String matchid, short charkey, short dresskey, short subdresskey) {return false;};
		public Stub.InformRequestUserMatchDelegate InformRequestUserMatch = delegate (HostID remote, RmiContext rmiContext, String matchid, byte usermatchtype, String matchnickname) {return false;};
		public Stub.ResultConfirmUserMatchDelegate ResultConfirmUserMatch = delegate (HostID remote, RmiContext rmiContext, int result, String matchid, short charkey, short dresskey, short subdresskey) {return false;};
		public Stub.InformUserMatchPickCharDelegate InformUserMatchPickChar = delegate (HostID remote, RmiContext rmiContext, short charreckey, short equipitemreckey, int reinforcelv, short subdresskey) {return false;};
		public Stub.ResultUserMatchSelectCharDelegate ResultUserMatchSelectChar = delegate (HostID remote, RmiContext rmiContext, int result, short charreckey, short equipitemreckey) {return false;};
		public Stub.InformUserMatchSelectCharDelegate InformUserMatchSelectChar = delegate (HostID remote, RmiContext rmiContext, short matchcharreckey, short matchequipitemreckey) {return false;};
		/// <summary>
		/// This is the widest signature in the class, with fifteen parameters after the context.
		/// Because leftid/leftkey/leftchar and rightid/rightkey/rightchar share types, swapping two
		/// of them would still compile but read the wrong side. Keep the order identical to
		/// InformUserMatchDelegate.
		/// </summary>
		public Stub.InformUserMatchDelegate InformUserMatch = delegate (HostID remote, RmiContext rmiContext, String leftid, uint leftkey, Protocol.match_info leftchar, String rightid, uint rightkey, int bgrandom, Protocol.match_info rightchar, int region, int Mybuff, int EnemyBuff, string strMatchGuildName, int MatchGuildLevel, Boolean bMatchRooting) {return false;};
		public Stub.InformUserMatchStartDelegate InformUserMatchStart = delegate (HostID remote, RmiContext rmiContext) {return false;};
		public Stub.InformMatchGiveUpDelegate InformMatchGiveUp = delegate (HostID remote, RmiContext rmiContext) {return false;};
		public Stub.InformMatchCancelDelegate InformMatchCancel = delegate (HostID remote, RmiContext rmiContext) {return false;};
		/// <summary>
		/// The ten values after the context are all int except laddermatch. Reordering them would
		/// compile and silently mix up point, badge and score figures, so the order must follow
		/// InformMatchEndDelegate exactly.
		/// </summary>
		public Stub.InformMatchEndDelegate InformMatchEnd = delegate (HostID remote, RmiContext rmiContext, int point, int badge, Boolean laddermatch, int rate, int score, int addscore, int timeaddscore, int guildrankpoint, int guildlevelpoint , int guildrate) {return false;};
		public Stub.ResultGiftHeartListDelegate ResultGiftHeartList = delegate (HostID remote, RmiContext rmiContext, int result, int memocount) {return false;};
		/// <summary>
		/// bEnd plays the same role as the end flags on the neighbor and invite lists. A partial
		/// memo list can reach the handler before the final batch.
		/// </summary>
		public Stub.InformGiftHeartListDelegate InformGiftHeartList = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.memo_info> memolist, Boolean bEnd) {return false;};
		public Stub.InformMemoCountDelegate InformMemoCount = delegate (HostID remote, RmiContext rmiContext, int memocount) {return false;};
		public Stub.InformMemoAlterDelegate InformMemoAlter = delegate (HostID remote, RmiContext rmiContext, int altercount) {return false;};
		/// <summary>
		/// The result is returned together with bReadAll and memodbkey, and bEnd accompanies them.
		/// A handler should not assume that one call covers every memo.
		/// </summary>
		public Stub.ResultReadGiftHeartDelegate ResultReadGiftHeart = delegate (HostID remote, RmiContext rmiContext, int result, Boolean bReadAll, long memodbkey, Boolean bEnd) {return false;};
		/// <summary>
		/// payload is a long and is passed through without interpretation.
		/// </summary>
		public Stub.ResultTryCashDelegate ResultTryCash = delegate (HostID remote, RmiContext rmiContext, int result, short reckey, long payload) {return false;};
		public Stub.ResultAddCashDelegate ResultAddCash = delegate (HostID remote, RmiContext rmiContext, int result, int count, int textid) {return false;};
		public Stub.InformAddCashDelegate InformAddCash = delegate (HostID remote, RmiContext rmiContext, short reckey) {return false;};
		public Stub.ResultAddHeartDelegate ResultAddHeart = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultAddPointDelegate ResultAddPoint = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultAddBadgeDelegate ResultAddBadge = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		/// <summary>
		/// type, count and the remaining seconds arrive together. A countdown started from
		/// iUpdateRemainSecond should restart on every call, because each call carries a fresh
		/// value.
		/// </summary>
		public Stub.InformHeartCountDelegate InformHeartCount = delegate (HostID remote, RmiContext rmiContext, int type, int iHeartCount, int iUpdateRemainSecond) {return false;};
		public Stub.ResultGiveHeartDelegate ResultGiveHeart = delegate (HostID remote, RmiContext rmiContext, int result, String neighborid, int remainsecond) {return false;};
		public Stub.ResultInviteListDelegate ResultInviteList = delegate (HostID remote, RmiContext rmiContext, int result, int count) {return false;};
		/// <summary>
		/// The invite list is sent in batches with an end flag, like the neighbor and memo lists.
		/// </summary>
		public Stub.InformInviteListDelegate InformInviteList = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.invite_info> invitelist, Boolean end) {return false;};
		public Stub.ResultAddInviteDelegate ResultAddInvite = delegate (HostID remote, RmiContext rmiContext, int result, String inviteid, int remainsecond) {return false;};
		public Stub.InformDeleteInviteDelegate InformDeleteInvite = delegate (HostID remote, RmiContext rmiContext, String invitedid) {return false;};
		/// <summary>
		/// option is an unsigned value. The same value comes back in InformSaveOption for another
		/// id, so both handlers should read it the same way.
		/// </summary>
		public Stub.ResultSaveOptionDelegate ResultSaveOption = delegate (HostID remote, RmiContext rmiContext, int result, uint option) {return false;};
		public Stub.InformSaveOptionDelegate InformSaveOption = delegate (HostID remote, RmiContext rmiContext, String id, uint option) {return false;};
		public Stub.InformRankingDelegate InformRanking = delegate (HostID remote, RmiContext rmiContext, int ranking) {return false;};
		public Stub.InformUserScoreDelegate InformUserScore = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.score_info> scorelist) {return false;};
		/// <summary>
		/// avg is a float, so comparing it for exact equality with a computed value is unreliable.
		/// </summary>
		public Stub.InformUserLadderDelegate InformUserLadder = delegate (HostID remote, RmiContext rmiContext, int rank, Protocol.ladder_info info, float avg) {return false;};
		public Stub.ResultReviewDelegate ResultReview = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.InformSendDataCompleteDelegate InformSendDataComplete = delegate (HostID remote, RmiContext rmiContext) {return false;};
		/// <summary>
		/// boxlist may be empty. Its strings are passed through as sent.
		/// </summary>
		public Stub.InformRewardBoxDelegate InformRewardBox = delegate (HostID remote, RmiContext rmiContext, FastArray<String> boxlist) {return false;};
		public Stub.ResultRewardBoxDelegate ResultRewardBox = delegate (HostID remote, RmiContext rmiContext, int result, short rewardreckey) {return false;};
		public Stub.InformWithdrawalDelegate InformWithdrawal = delegate (HostID remote, RmiContext rmiContext, String id) {return false;};
		public Stub.InformUserPauseDelegate InformUserPause = delegate (HostID remote, RmiContext rmiContext, String id, Boolean pause) {return false;};
		/// <summary>
		/// The time value comes from the server as a long. Both ping handlers below take the same
		/// type, so a handler can pair them by value without conversion.
		/// </summary>
		public Stub.RequestPingTestDelegate RequestPingTest = delegate (HostID remote, RmiContext rmiContext, long time) {return false;};
		public Stub.InformUserPingDelegate InformUserPing = delegate (HostID remote, RmiContext rmiContext, long time) {return false;};
		public Stub.InformFriendPingDelegate InformFriendPing = delegate (HostID remote, RmiContext rmiContext, String id, long time) {return false;};
		public Stub.InformInviteCountDelegate InformInviteCount = delegate (HostID remote, RmiContext rmiContext, int count, Boolean reward) {return false;};
		/// <summary>
		/// Two reward slots share one call. rewardicon2, count2 and textid2 may describe a second
		/// reward, and the handler should not assume the second slot is always filled.
		/// </summary>
		public Stub.InformEventRewardDelegate InformEventReward = delegate (HostID remote, RmiContext rmiContext, String rewardicon, int count1, int textid1, String rewardicon2, int count2, int textid2, int invitecount) {return false;};
		/// <summary>
		/// exist accompanies both match structures. A handler should test it before it reads
		/// currmatchinfo or matchinfo.
		/// </summary>
		public Stub.InformCurrentAIMatchDelegate InformCurrentAIMatch = delegate (HostID remote, RmiContext rmiContext, Boolean exist, Protocol.current_match_info currmatchinfo, Protocol.match_info matchinfo) {return false;};
		public Stub.ResultLadderMatchDelegate ResultLadderMatch = delegate (HostID remote, RmiContext rmiContext, int result, Boolean aimode, Boolean revenge, short charkey, short dresskey, short subdresskey) {return false;};
		public Stub.InformRequestLadderMatchDelegate InformRequestLadderMatch = delegate (HostID remote, RmiContext rmiContext, String matchid, Boolean revenge) {return false;};
		public Stub.ResultConfirmLadderMatchDelegate ResultConfirmLadderMatch = delegate (HostID remote, RmiContext rmiContext, int result, String matchid, Boolean aimode, short charkey, short dresskey, short subdresskey) {return false;};
		public Stub.ResultOpenGachaBoxDelegate ResultOpenGachaBox = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultEquipInvenItemDelegate ResultEquipInvenItem = delegate (HostID remote, RmiContext rmiContext, int result, long itemdbkey, short charreckey, Boolean equip, int slotnum) {return false;};
		public Stub.ResultSellInvenItemDelegate ResultSellInvenItem = delegate (HostID remote, RmiContext rmiContext, int result, long itemdbkey) {return false;};
		public Stub.ResultMoveItemDelegate ResultMoveItem = delegate (HostID remote, RmiContext rmiContext, int result, long itemdbkey) {return false;};
		public Stub.InformPopupDelegate InformPopup = delegate (HostID remote, RmiContext rmiContext, long key, String comment, String weburl) {return false;};
		public Stub.ResultSellAllInvenItemDelegate ResultSellAllInvenItem = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultIncreaseInvenCountDelegate ResultIncreaseInvenCount = delegate (HostID remote, RmiContext rmiContext, int result, int invencount) {return false;};
		public Stub.InformLoginEventRewardDelegate InformLoginEventReward = delegate (HostID remote, RmiContext rmiContext, int days, int badge) {return false;};
		public Stub.InformLadderMatchOnOffDelegate InformLadderMatchOnOff = delegate (HostID remote, RmiContext rmiContext, Boolean on) {return false;};
		/// <summary>
		/// bpenalty travels with the ping time. A handler that only reads time drops that flag.
		/// </summary>
		public Stub.InformLadderMatchUserPingDelegate InformLadderMatchUserPing = delegate (HostID remote, RmiContext rmiContext, long time, Boolean bpenalty) {return false;};
		/// <summary>
		/// rewardstage is unsigned, unlike gamemode.
		/// </summary>
		public Stub.InformRewardStageDelegate InformRewardStage = delegate (HostID remote, RmiContext rmiContext, int gamemode, uint rewardstage) {return false;};
		public Stub.ResultEventPrizeDelegate ResultEventPrize = delegate (HostID remote, RmiContext rmiContext, int result, int testid, String weburl) {return false;};
		/// <summary>
		/// RankingList may be empty for a region that has no entries.
		/// </summary>
		public Stub.InformLadderRankingInfoDelegate InformLadderRankingInfo = delegate (HostID remote, RmiContext rmiContext, int region, FastArray<Protocol.ladder_ranking_info> RankingList) {return false;};
		public Stub.ResultCouponDelegate ResultCoupon = delegate (HostID remote, RmiContext rmiContext, int result, String couponid) {return false;};
		public Stub.ResultEnchantItemDelegate ResultEnchantItem = delegate (HostID remote, RmiContext rmiContext, int result, long itemdbkey, short luckyreckey) {return false;};
		/// <summary>
		/// Both itemdbkey and subitemdbkey are longs. The grade and exp handlers below use the same
		/// key pair, so they can share one lookup.
		/// </summary>
		public Stub.InformChangeItemRecordDelegate InformChangeItemRecord = delegate (HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, short changereckey, Boolean bspirit) {return false;};
		public Stub.InformChangeItemGradeDelegate InformChangeItemGrade = delegate (HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, int grade) {return false;};
		public Stub.InformChangeItemExpDelegate InformChangeItemExp = delegate (HostID remote, RmiContext rmiContext, long itemdbkey, long subitemdbkey, int exp) {return false;};
		public Stub.InformRevengeListDelegate InformRevengeList = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.revenge_info> revengelist) {return false;};
		public Stub.InformDeleteRevengeDelegate InformDeleteRevenge = delegate (HostID remote, RmiContext rmiContext, String id) {return false;};
		public Stub.ResultRevengeRemoveDelegate ResultRevengeRemove = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultRevengeTakeHeartDelegate ResultRevengeTakeHeart = delegate (HostID remote, RmiContext rmiContext, int result, String id, Boolean takeonoff) {return false;};
		public Stub.InformLadderPlayCountDelegate InformLadderPlayCount = delegate (HostID remote, RmiContext rmiContext, short charreckey, int count) {return false;};
		public Stub.InformLadderMatchUserIDDelegate InformLadderMatchUserID = delegate (HostID remote, RmiContext rmiContext, String id) {return false;};
		public Stub.ResultConfirmRegionDelegate ResultConfirmRegion = delegate (HostID remote, RmiContext rmiContext, int result, int region) {return false;};
		public Stub.ResultChangeRegionDelegate ResultChangeRegion = delegate (HostID remote, RmiContext rmiContext, int result, int region) {return false;};
		public Stub.RequestConfirmWithdrawalDelegate RequestConfirmWithdrawal = delegate (HostID remote, RmiContext rmiContext) {return false;};
		public Stub.ResultMemoTakeItemDelegate ResultMemoTakeItem = delegate (HostID remote, RmiContext rmiContext, int result, long memodbkey, long itemdbkey) {return false;};
		public Stub.ResultCrossPromotionDelegate ResultCrossPromotion = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultDressOptionDelegate ResultDressOption = delegate (HostID remote, RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo) {return false;};
		public Stub.InformDressRecentEquipDelegate InformDressRecentEquip = delegate (HostID remote, RmiContext rmiContext, short itemreckey, int recentequip) {return false;};
		public Stub.ResultAddHeartItemDelegate ResultAddHeartItem = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.InformQuestDelegate InformQuest = delegate (HostID remote, RmiContext rmiContext, Protocol.quest_info QuestInfo, int result) {return false;};
		public Stub.InformAllQuestDelegate InformAllQuest = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.quest_info> QuestInfoList, int result) {return false;};
		public Stub.ResultDressSocketDelegate ResultDressSocket = delegate (HostID remote, RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo) {return false;};
		public Stub.ResultUseItemCheckDelegate ResultUseItemCheck = delegate (HostID remote, RmiContext rmiContext, int result, short reckey) {return false;};
		public Stub.InformLadderSeasonDelegate InformLadderSeason = delegate (HostID remote, RmiContext rmiContext, int season, String seasonenddate) {return false;};
		/// <summary>
		/// strjson is handed over as raw text. Any parsing, and any handling of malformed content,
		/// belongs to the assigned handler.
		/// </summary>
		public Stub.ResultChinaCertDelegate ResultChinaCert = delegate (HostID remote, RmiContext rmiContext, int result, String strjson) {return false;};
		public Stub.ResultChangeNickNameDelegate ResultChangeNickName = delegate (HostID remote, RmiContext rmiContext, int result, String nickname) {return false;};
		public Stub.ResultCreateGuildDelegate ResultCreateGuild = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultDeleteGuildDelegate ResultDeleteGuild = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.ResultJoinGuildDelegate ResultJoinGuild = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultJoinSuccessGuildDelegate ResultJoinSuccessGuild = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultInviteGuildDelegate ResultInviteGuild = delegate (HostID remote, RmiContext rmiContext, int result, String strUserName) {return false;};
		public Stub.ResultInviteGuildConfirmDelegate ResultInviteGuildConfirm = delegate (HostID remote, RmiContext rmiContext, int result, string strGuildName) {return false;};
		/// <summary>
		/// The Cancle spelling is part of the delegate type name. Renaming the field without
		/// renaming ResultJoinGuildCancleDelegate breaks the declaration. The same applies to the
		/// other Cancle members.
		/// </summary>
		public Stub.ResultJoinGuildCancleDelegate ResultJoinGuildCancle = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultJoinGuildCancleToMasterDelegate ResultJoinGuildCancleToMaster = delegate (HostID remote, RmiContext rmiContext, int result, String username) {return false;};
		public Stub.ResultJoinGuildAcceptDelegate ResultJoinGuildAccept = delegate (HostID remote, RmiContext rmiContext, int result, String username, Protocol.guild_member_info MemberInfo) {return false;};
		public Stub.ResultJoinGuildAcceptToUserDelegate ResultJoinGuildAcceptToUser = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultLeaveGuildDelegate ResultLeaveGuild = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultLeaveGuildToMasterDelegate ResultLeaveGuildToMaster = delegate (HostID remote, RmiContext rmiContext, int result, String username) {return false;};
		public Stub.ResultOpenGuildUIDelegate ResultOpenGuildUI = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		/// <summary>
		/// guildWaitUserlist may be empty even when result reports success.
		/// </summary>
		public Stub.ResultOpenGuildWaitUserDelegate ResultOpenGuildWaitUser = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.guild_member_info> guildWaitUserlist) {return false;};
		public Stub.ResultMyGuildInfoDelegate ResultMyGuildInfo = delegate (HostID remote, RmiContext rmiContext, int result, Protocol.guild_info info) {return false;};
		public Stub.ResultGuildInfoDelegate ResultGuildInfo = delegate (HostID remote, RmiContext rmiContext, int result, Protocol.guild_info info) {return false;};
		/// <summary>
		/// maxpage accompanies a single page of guilds. A handler that pages through them must
		/// request the others itself.
		/// </summary>
		public Stub.ResultGuildListDelegate ResultGuildList = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.guild_list_info> guildlist, int maxpage) {return false;};
		public Stub.ResultGuildMemberListDelegate ResultGuildMemberList = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.guild_member_info> guildmemberlist) {return false;};
		/// <summary>
		/// This handler has no result code, unlike most Result handlers here, so there is nothing
		/// to check before using guilddbkey.
		/// </summary>
		public Stub.ResultUserGuildInfoDelegate ResultUserGuildInfo = delegate (HostID remote, RmiContext rmiContext, long guilddbkey, String guildname, int guildmemberrank) {return false;};
		public Stub.ResultOpenGuildListUIDelegate ResultOpenGuildListUI = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.InformLimitItemDelegate InformLimitItem = delegate (HostID remote, RmiContext rmiContext, FastArray<Protocol.limit_item_info> limititemlist) {return false;};
		public Stub.ResultUserGuildLobbyInfoDelegate ResultUserGuildLobbyInfo = delegate (HostID remote, RmiContext rmiContext, int guildlevel, int guildrank, int waitmembercount, string guildnotice) {return false;};
		public Stub.ResultChangeGuildNoticeDelegate ResultChangeGuildNotice = delegate (HostID remote, RmiContext rmiContext, int result, string strstring, bool bNotice) {return false;};
		public Stub.ResultChangeGuildMemberRankDelegate ResultChangeGuildMemberRank = delegate (HostID remote, RmiContext rmiContext, int result, String username, int guildmemberrank) {return false;};
		/// <summary>
		/// This is another Result handler with no result code. MasterDBKey is a long key and is
		/// passed through as given.
		/// </summary>
		public Stub.ResultInviteGuildToUserDelegate ResultInviteGuildToUser = delegate (HostID remote, RmiContext rmiContext, String strGuildName, long MasterDBKey) {return false;};
		public Stub.ResultInviteGuildConfirmToMasterDelegate ResultInviteGuildConfirmToMaster = delegate (HostID remote, RmiContext rmiContext, int result, String strUserName) {return false;};
		public Stub.ResultJoinGuildCancleToUserDelegate ResultJoinGuildCancleToUser = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultLeaveGuildToUserDelegate ResultLeaveGuildToUser = delegate (HostID remote, RmiContext rmiContext, int result, String guildname) {return false;};
		public Stub.ResultJoinGuildOnOffDelegate ResultJoinGuildOnOff = delegate (HostID remote, RmiContext rmiContext, int result, Boolean bState) {return false;};
		public Stub.ResultSpiritRewardDelegate ResultSpiritReward = delegate (HostID remote, RmiContext rmiContext, int result, int SpiritRankReward) {return false;};
		/// <summary>
		/// egglist may be empty. The same shape is used by ResultSpiritMedalGacha and
		/// ResultTournamentSeasonReward.
		/// </summary>
		public Stub.ResultSpiritRankGachaDelegate ResultSpiritRankGacha = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist) {return false;};
		public Stub.ResultSpiritOpenDelegate ResultSpiritOpen = delegate (HostID remote, RmiContext rmiContext, int result, short SpiritRecKey, bool bSpirit) {return false;};
		public Stub.ResultMedalSpiritRewardDelegate ResultMedalSpiritReward = delegate (HostID remote, RmiContext rmiContext, int result, int SpiritMedalReward) {return false;};
		public Stub.ResultSpiritMedalGachaDelegate ResultSpiritMedalGacha = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist) {return false;};
		public Stub.InformRankRewardDelegate InformRankReward = delegate (HostID remote, RmiContext rmiContext, int rank) {return false;};
		public Stub.InformEventProductListDelegate InformEventProductList = delegate (HostID remote, RmiContext rmiContext, Boolean bEventProduct, Boolean bMonthPay) {return false;};
		/// <summary>
		/// This handler takes no data beyond the sender and context, so anything it needs to act on
		/// must already be held by the client.
		/// </summary>
		public Stub.InformHackDelegate InformHack = delegate (HostID remote, RmiContext rmiContext) {return false;};
		public Stub.InformMyTournamentInfoDelegate InformMyTournamentInfo = delegate (HostID remote, RmiContext rmiContext, int result, Protocol.my_tournament_info MyTRInfo) {return false;};
		public Stub.InformTournamentRankerInfoDelegate InformTournamentRankerInfo = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.tournament_info> TRList) {return false;};
		public Stub.ResultSearchTournamentDelegate ResultSearchTournament = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		/// <summary>
		/// iTimeSec arrives with the room list, and TRList may be empty.
		/// </summary>
		public Stub.InformTournamentRoomDelegate InformTournamentRoom = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<Protocol.tournament_match_info> TRList , int iTimeSec) {return false;};
		public Stub.ResultSearchTournamentCancleDelegate ResultSearchTournamentCancle = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.InformTournamentRemainTimeDelegate InformTournamentRemainTime = delegate (HostID remote, RmiContext rmiContext, int result, int iTime) {return false;};
		/// <summary>
		/// Int64 and long are the same type, so this key compares directly with the long keys used
		/// elsewhere.
		/// </summary>
		public Stub.InformTournamentEraseMemberDelegate InformTournamentEraseMember = delegate (HostID remote, RmiContext rmiContext, int result, Int64 EraseDBKey) {return false;};
		/// <summary>
		/// MatchUserDBKey and iTime arrive with the result. A handler should check result before
		/// trusting either.
		/// </summary>
		public Stub.InformTournamentConfirmDelegate InformTournamentConfirm = delegate (HostID remote, RmiContext rmiContext, int result, int iTime ,Int64 MatchUserDBKey) {return false;};
		public Stub.ResultTournamentMatchDelegate ResultTournamentMatch = delegate (HostID remote, RmiContext rmiContext, int result, String MatchNickName , short charkey , short dresskey , short subdresskey) {return false;};
		/// <summary>
		/// bWin and iWinCount arrive without a result code.
		/// </summary>
		public Stub.ResultTournamentEndDelegate ResultTournamentEnd = delegate (HostID remote, RmiContext rmiContext, Boolean bWin, int iWinCount) {return false;};
		public Stub.ResultConfirmTournamentDelegate ResultConfirmTournament = delegate (HostID remote, RmiContext rmiContext, int result, String matchid, bool aimode, short charkey, short dresskey, short subdresskey) {return false;};
		/// <summary>
		/// This has the same shape as InformHeartCount, with a type, a count and remaining seconds,
		/// and the countdown value should likewise be refreshed on every call.
		/// </summary>
		public Stub.InformPunchCountDelegate InformPunchCount = delegate (HostID remote, RmiContext rmiContext, int type, int iPunchCount, int iUpdateRemainSecond) {return false;};
		public Stub.InformTournamentRewardDelegate InformTournamentReward = delegate (HostID remote, RmiContext rmiContext, int result, short WinKey) {return false;};
		public Stub.ResultAddPunchDelegate ResultAddPunch = delegate (HostID remote, RmiContext rmiContext, int result) {return false;};
		public Stub.InformTournamentScoreDelegate InformTournamentScore = delegate (HostID remote, RmiContext rmiContext, int iScore) {return false;};
		public Stub.InformTournamentNoticeDelegate InformTournamentNotice = delegate (HostID remote, RmiContext rmiContext, String notice) {return false;};
		/// <summary>
		/// iNowCount and iMaxCount are both passed as sent. Nothing here guarantees iNowCount is at
		/// most iMaxCount, or that iMaxCount is non-zero, so check before dividing by it.
		/// </summary>
		public Stub.InformTournamentReadyCountDelegate InformTournamentReadyCount = delegate (HostID remote, RmiContext rmiContext, int iNowCount, int iMaxCount) {return false;};
		public Stub.InformTournamentBackToListDelegate InformTournamentBackToList = delegate (HostID remote, RmiContext rmiContext, Boolean bBack) {return false;};
		public Stub.InformTournamentSeasonRewardDelegate InformTournamentSeasonReward = delegate (HostID remote, RmiContext rmiContext, short RecKey) {return false;};
		public Stub.ResultTournamentSeasonRewardDelegate ResultTournamentSeasonReward = delegate (HostID remote, RmiContext rmiContext, int result, FastArray<string> egglist) {return false;};
		
	}
}
