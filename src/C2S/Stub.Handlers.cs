/*
 * Supplies a default handler for every client-to-server remote call this Stub can receive. Each
 * public delegate field starts as a lambda that ignores its remote, rmiContext and message
 * arguments and returns false. The fields are the stub's extension points: host code assigns its
 * own lambda or method of the matching delegate type, and whoever invokes the field then gets that
 * handler's result instead of false. Field initializers run before any constructor body, so every
 * handler is non-null as soon as a Stub exists. No default reads or writes shared state, so the
 * order in which fields are replaced does not matter.
 */
namespace C2S
{
public partial class Stub : Nettention.Proud.RmiStub
{
	/// <summary>
	/// TestPingPacket's default discards text and returns false, so until a handler is assigned the
	/// caller receives false for every packet whatever its content. Replace it with = rather than
	/// +=. With +=, C# builds a multicast delegate that still runs this default first and returns
	/// only the last handler's bool.
	/// </summary>
	public Stub.TestPingPacketDelegate TestPingPacket = new Stub.TestPingPacketDelegate ((remote, rmiContext, text) => {
		return false;
	});	
	/// <summary>
	/// serverversion is never read here. No version comparison happens anywhere in these defaults,
	/// so any such check exists only if an assigned handler performs it.
	/// </summary>
	public Stub.RequestPrepareDelegate RequestPrepare = new Stub.RequestPrepareDelegate ((remote, rmiContext, serverversion) => {
		return false;
	});	
	/// <summary>
	/// id and serverversion both arrive and are dropped. The result is false for every id value,
	/// because the body returns before touching either argument.
	/// </summary>
	public Stub.RequestServerDelegate RequestServer = new Stub.RequestServerDelegate ((remote, rmiContext, id, serverversion) => {
		return false;
	});	
	/// <summary>
	/// id, password and nickname are received but neither stored nor forwarded, so nothing from
	/// this call survives it unless a replacement handler keeps it.
	/// </summary>
	public Stub.RequestRegisterDelegate RequestRegister = new Stub.RequestRegisterDelegate ((remote, rmiContext, id, password, nickname) => {
		return false;
	});	
	/// <summary>
	/// Takes no message arguments beyond remote and rmiContext. Its body matches every other
	/// default, which shows that the false result never depends on a call's payload.
	/// </summary>
	public Stub.RequestWithdrawalDelegate RequestWithdrawal = new Stub.RequestWithdrawalDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// info is ignored. Like every default here, this lambda has no side effects, so invoking it
	/// any number of times, or from several threads at once, changes nothing.
	/// </summary>
	public Stub.RequestCertDelegate RequestCert = new Stub.RequestCertDelegate ((remote, rmiContext, info) => {
		return false;
	});	
	/// <summary>
	/// RequestLogin has six parameters in all: remote, rmiContext, id, password, nickname and
	/// photourl. A replacement lambda or method must declare exactly that parameter list to convert
	/// to RequestLoginDelegate.
	/// </summary>
	public Stub.RequestLoginDelegate RequestLogin = new Stub.RequestLoginDelegate ((remote, rmiContext, id, password, nickname, photourl) => {
		return false;
	});	
	public Stub.ReportRefreshDelegate ReportRefresh = new Stub.ReportRefreshDelegate ((remote, rmiContext, scenetype) => {
		return false;
	});	
	public Stub.RequestCharInfoDelegate RequestCharInfo = new Stub.RequestCharInfoDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// reckey and isbuymedal are discarded. Parameter names in a lambda are local to it, so a
	/// replacement may rename them as long as their count and types match the delegate.
	/// </summary>
	public Stub.RequestAddCharDelegate RequestAddChar = new Stub.RequestAddCharDelegate ((remote, rmiContext, reckey, isbuymedal) => {
		return false;
	});	
	/// <summary>
	/// charreckey and bodytype are accepted without any lookup. A key that matches no record gives
	/// the same false as a valid one.
	/// </summary>
	public Stub.RequestReinforceCharDelegate RequestReinforceChar = new Stub.RequestReinforceCharDelegate ((remote, rmiContext, charreckey, bodytype) => {
		return false;
	});	
	/// <summary>
	/// begin and end are neither compared nor bounded. A range with begin greater than end reaches
	/// the default unchanged and still yields false, and neighborlist is never enumerated.
	/// </summary>
	public Stub.RequestNeighborInfoDelegate RequestNeighborInfo = new Stub.RequestNeighborInfoDelegate ((remote, rmiContext, neighborlist, begin, end) => {
		return false;
	});	
	public Stub.RequestItemInfoDelegate RequestItemInfo = new Stub.RequestItemInfoDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// RequestAddItem, RequestAddHeartItem and RequestAddPunch share the parameter names
	/// itemreckey, itemtype and isbuymedal, yet each is a separate field of its own delegate type.
	/// A handler assigned to one leaves the other two returning false.
	/// </summary>
	public Stub.RequestAddItemDelegate RequestAddItem = new Stub.RequestAddItemDelegate ((remote, rmiContext, itemreckey, itemtype, isbuymedal) => {
		return false;
	});	
	/// <summary>
	/// Differs from RequestAddItem only in its last parameter, buffset in place of isbuymedal. That
	/// parameter is ignored like the rest.
	/// </summary>
	public Stub.RequestRandomItemDelegate RequestRandomItem = new Stub.RequestRandomItemDelegate ((remote, rmiContext, itemreckey, itemtype, buffset) => {
		return false;
	});	
	public Stub.RequestUseItemDelegate RequestUseItem = new Stub.RequestUseItemDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	public Stub.RequestEquipItemDelegate RequestEquipItem = new Stub.RequestEquipItemDelegate ((remote, rmiContext, reckey, equip) => {
		return false;
	});	
	public Stub.RequestReinforceItemDelegate RequestReinforceItem = new Stub.RequestReinforceItemDelegate ((remote, rmiContext, itemreckey) => {
		return false;
	});	
	public Stub.RequestExMatchDelegate RequestExMatch = new Stub.RequestExMatchDelegate ((remote, rmiContext, charreckey) => {
		return false;
	});	
	/// <summary>
	/// charreckey, gamemode and modelevel are not validated. Out-of-range values behave exactly
	/// like valid ones, because the body returns false without reading anything.
	/// </summary>
	public Stub.RequestAIMatchDelegate RequestAIMatch = new Stub.RequestAIMatchDelegate ((remote, rmiContext, charreckey, gamemode, modelevel) => {
		return false;
	});	
	/// <summary>
	/// This lambda has nine parameters and names every one of them, even though none is used. A
	/// lambda converted to a delegate type must declare one parameter for each delegate parameter.
	/// </summary>
	public Stub.RequestAINextStageDelegate RequestAINextStage = new Stub.RequestAINextStageDelegate ((remote, rmiContext, win, gamemode, modelevel, score, charreckey, equipitemreckey, buffset) => {
		return false;
	});	
	public Stub.RequestAIMatchRoundDelegate RequestAIMatchRound = new Stub.RequestAIMatchRoundDelegate ((remote, rmiContext, gamemode, stage, score, hp, sp, time) => {
		return false;
	});	
	/// <summary>
	/// ReportAIMatchReward and ReportAIMatchResult both receive win, gamemode, score and buffset,
	/// and the latter adds charreckey and equipitemreckey. Each has its own field, so replacing one
	/// leaves the other returning false.
	/// </summary>
	public Stub.ReportAIMatchRewardDelegate ReportAIMatchReward = new Stub.ReportAIMatchRewardDelegate ((remote, rmiContext, win, gamemode, score, buffset) => {
		return false;
	});	
	public Stub.ReportAIMatchResultDelegate ReportAIMatchResult = new Stub.ReportAIMatchResultDelegate ((remote, rmiContext, win, gamemode, score, charreckey, equipitemreckey, buffset) => {
		return false;
	});	
	/// <summary>
	/// RequestUserMatch, RequestConfirmUserMatch, RequestLadderMatch and RequestConfirmLadderMatch
	/// all end with charkey, dresskey and subdresskey. A shared implementation still has to be
	/// assigned to each of the four fields separately.
	/// </summary>
	public Stub.RequestUserMatchDelegate RequestUserMatch = new Stub.RequestUserMatchDelegate ((remote, rmiContext, matchid, usermatchtype, nickname, charkey, dresskey, subdresskey) => {
		return false;
	});	
	public Stub.RequestConfirmUserMatchDelegate RequestConfirmUserMatch = new Stub.RequestConfirmUserMatchDelegate ((remote, rmiContext, matchid, confirm, charkey, dresskey, subdresskey) => {
		return false;
	});	
	/// <summary>
	/// ReportUserMatchPickChar and RequestUserMatchSelectChar take the same parameter names. One
	/// method can be assigned to both fields when its signature converts to both delegate types.
	/// </summary>
	public Stub.ReportUserMatchPickCharDelegate ReportUserMatchPickChar = new Stub.ReportUserMatchPickCharDelegate ((remote, rmiContext, charreckey, equipitemreckey, subdresskey) => {
		return false;
	});	
	public Stub.RequestUserMatchSelectCharDelegate RequestUserMatchSelectChar = new Stub.RequestUserMatchSelectCharDelegate ((remote, rmiContext, charreckey, equipitemreckey, subdresskey) => {
		return false;
	});	
	public Stub.ReportUserMatchReadyDelegate ReportUserMatchReady = new Stub.ReportUserMatchReadyDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.ReportUserMatchWaitTimeOutDelegate ReportUserMatchWaitTimeOut = new Stub.ReportUserMatchWaitTimeOutDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// maxhp, hp and time arrive alongside win, wincount and score and are all ignored. No
	/// comparison such as hp against maxhp is made here.
	/// </summary>
	public Stub.ReportUserMatchResultDelegate ReportUserMatchResult = new Stub.ReportUserMatchResultDelegate ((remote, rmiContext, win, wincount, score, maxhp, hp, time) => {
		return false;
	});	
	public Stub.ReportGiveupMatchDelegate ReportGiveupMatch = new Stub.ReportGiveupMatchDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestGiftHeartListDelegate RequestGiftHeartList = new Stub.RequestGiftHeartListDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// bReadAll, memolist and bEnd are dropped. memolist is never dereferenced, so a null or empty
	/// list reaches this default without throwing.
	/// </summary>
	public Stub.RequestReadGiftHeartDelegate RequestReadGiftHeart = new Stub.RequestReadGiftHeartDelegate ((remote, rmiContext, bReadAll, memolist, bEnd) => {
		return false;
	});	
	public Stub.RequestTryCashDelegate RequestTryCash = new Stub.RequestTryCashDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	/// <summary>
	/// billinginfo is discarded without inspection, so the default returns false for any payload,
	/// including an empty or null one.
	/// </summary>
	public Stub.RequestAddCashDelegate RequestAddCash = new Stub.RequestAddCashDelegate ((remote, rmiContext, billinginfo) => {
		return false;
	});	
	public Stub.RequestAddHeartDelegate RequestAddHeart = new Stub.RequestAddHeartDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	public Stub.RequestAddPointDelegate RequestAddPoint = new Stub.RequestAddPointDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	public Stub.RequestAddBadgeDelegate RequestAddBadge = new Stub.RequestAddBadgeDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	/// <summary>
	/// neighborid, isboast and isnoscore are ignored. The two flags cannot change the result, which
	/// is false for every combination.
	/// </summary>
	public Stub.RequestGiveHeartDelegate RequestGiveHeart = new Stub.RequestGiveHeartDelegate ((remote, rmiContext, neighborid, isboast, isnoscore) => {
		return false;
	});	
	public Stub.RequestInviteListDelegate RequestInviteList = new Stub.RequestInviteListDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestAddInviteDelegate RequestAddInvite = new Stub.RequestAddInviteDelegate ((remote, rmiContext, inviteid) => {
		return false;
	});	
	public Stub.RequestSaveOptionDelegate RequestSaveOption = new Stub.RequestSaveOptionDelegate ((remote, rmiContext, option) => {
		return false;
	});	
	public Stub.RequestReviewDelegate RequestReview = new Stub.RequestReviewDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestConfirmRewardBoxDelegate RequestConfirmRewardBox = new Stub.RequestConfirmRewardBoxDelegate ((remote, rmiContext, boxrecid) => {
		return false;
	});	
	public Stub.ReportUserPauseDelegate ReportUserPause = new Stub.ReportUserPauseDelegate ((remote, rmiContext, pause) => {
		return false;
	});	
	public Stub.ReportCPIDelegate ReportCPI = new Stub.ReportCPIDelegate ((remote, rmiContext, campaignid) => {
		return false;
	});	
	/// <summary>
	/// The time argument is not recorded or compared, so the default produces nothing beyond its
	/// false return.
	/// </summary>
	public Stub.ReportPingTestDelegate ReportPingTest = new Stub.ReportPingTestDelegate ((remote, rmiContext, time) => {
		return false;
	});	
	public Stub.RequestCurrentAIMatchDelegate RequestCurrentAIMatch = new Stub.RequestCurrentAIMatchDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestLadderMatchDelegate RequestLadderMatch = new Stub.RequestLadderMatchDelegate ((remote, rmiContext, revenge, id, charkey, dresskey, subdresskey) => {
		return false;
	});	
	public Stub.RequestConfirmLadderMatchDelegate RequestConfirmLadderMatch = new Stub.RequestConfirmLadderMatchDelegate ((remote, rmiContext, matchid, confirm, charkey, dresskey, subdresskey) => {
		return false;
	});	
	public Stub.ReportLadderMatchResultDelegate ReportLadderMatchResult = new Stub.ReportLadderMatchResultDelegate ((remote, rmiContext, win, maxhp, hp) => {
		return false;
	});	
	public Stub.RequestOpenGachaBoxDelegate RequestOpenGachaBox = new Stub.RequestOpenGachaBoxDelegate ((remote, rmiContext, boxreckey) => {
		return false;
	});	
	/// <summary>
	/// itemdbkey, charreckey, equip and slotnum are accepted without checks. A slotnum outside any
	/// valid range gives the same false as an in-range one.
	/// </summary>
	public Stub.RequestEquipInvenItemDelegate RequestEquipInvenItem = new Stub.RequestEquipInvenItemDelegate ((remote, rmiContext, itemdbkey, charreckey, equip, slotnum) => {
		return false;
	});	
	public Stub.RequestSellInvenItemDelegate RequestSellInvenItem = new Stub.RequestSellInvenItemDelegate ((remote, rmiContext, itemdbkey) => {
		return false;
	});	
	public Stub.RequestMoveItemDelegate RequestMoveItem = new Stub.RequestMoveItemDelegate ((remote, rmiContext, itemdbkey) => {
		return false;
	});	
	public Stub.ReportPopupConfirmedDelegate ReportPopupConfirmed = new Stub.ReportPopupConfirmedDelegate ((remote, rmiContext, key) => {
		return false;
	});	
	public Stub.RequestSellAllInvenItemDelegate RequestSellAllInvenItem = new Stub.RequestSellAllInvenItemDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestIncreaseInvenCountDelegate RequestIncreaseInvenCount = new Stub.RequestIncreaseInvenCountDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestLadderMatchOnOffDelegate RequestLadderMatchOnOff = new Stub.RequestLadderMatchOnOffDelegate ((remote, rmiContext, on) => {
		return false;
	});	
	public Stub.RequestLadderMatchCancelDelegate RequestLadderMatchCancel = new Stub.RequestLadderMatchCancelDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestEventPrizeDelegate RequestEventPrize = new Stub.RequestEventPrizeDelegate ((remote, rmiContext, eventname) => {
		return false;
	});	
	public Stub.RequestCouponDelegate RequestCoupon = new Stub.RequestCouponDelegate ((remote, rmiContext, couponid) => {
		return false;
	});	
	/// <summary>
	/// RequestEnchantItem, RequestEnchantSpirit and RequestMixSpirit each take an itemdbkey paired
	/// with a subitemdbkey. Passing the same key in both positions is not rejected here.
	/// </summary>
	public Stub.RequestEnchantItemDelegate RequestEnchantItem = new Stub.RequestEnchantItemDelegate ((remote, rmiContext, itemdbkey, subitemdbkey) => {
		return false;
	});	
	public Stub.RequestMoveAllItemDelegate RequestMoveAllItem = new Stub.RequestMoveAllItemDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestRevengeRemoveDelegate RequestRevengeRemove = new Stub.RequestRevengeRemoveDelegate ((remote, rmiContext, id) => {
		return false;
	});	
	public Stub.RequestRevengeTakeHeartDelegate RequestRevengeTakeHeart = new Stub.RequestRevengeTakeHeartDelegate ((remote, rmiContext, id) => {
		return false;
	});	
	public Stub.RequestConfirmRegionDelegate RequestConfirmRegion = new Stub.RequestConfirmRegionDelegate ((remote, rmiContext, region) => {
		return false;
	});	
	public Stub.RequestChangeRegionDelegate RequestChangeRegion = new Stub.RequestChangeRegionDelegate ((remote, rmiContext, region, reckey) => {
		return false;
	});	
	public Stub.RequestWorldGetMedalDelegate RequestWorldGetMedal = new Stub.RequestWorldGetMedalDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestRegionGetMedalDelegate RequestRegionGetMedal = new Stub.RequestRegionGetMedalDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.ReportConfirmWithdrawalDelegate ReportConfirmWithdrawal = new Stub.ReportConfirmWithdrawalDelegate ((remote, rmiContext, confirm) => {
		return false;
	});	
	public Stub.RequestMemoTakeItemDelegate RequestMemoTakeItem = new Stub.RequestMemoTakeItemDelegate ((remote, rmiContext, memodbkey, itemdbkey) => {
		return false;
	});	
	public Stub.RequestCrossPromotionDelegate RequestCrossPromotion = new Stub.RequestCrossPromotionDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestDressOptionDelegate RequestDressOption = new Stub.RequestDressOptionDelegate ((remote, rmiContext, charreckey, dressreckey, optionindex) => {
		// RequestDressOption's optionindex is not bounded by the default, so negative or oversized
		// indexes still yield false rather than an exception.
		return false;
	});	
	public Stub.RequestAddHeartItemDelegate RequestAddHeartItem = new Stub.RequestAddHeartItemDelegate ((remote, rmiContext, itemreckey, itemtype, isbuymedal) => {
		return false;
	});	
	public Stub.RequestQuestUpdateDelegate RequestQuestUpdate = new Stub.RequestQuestUpdateDelegate ((remote, rmiContext, questid, value, bgem) => {
		return false;
	});	
	public Stub.RequestQuestRewardDelegate RequestQuestReward = new Stub.RequestQuestRewardDelegate ((remote, rmiContext, questid) => {
		return false;
	});	
	public Stub.RequestDressSocketDelegate RequestDressSocket = new Stub.RequestDressSocketDelegate ((remote, rmiContext, dressreckey, charreckey) => {
		return false;
	});	
	public Stub.RequestUseItemCheckDelegate RequestUseItemCheck = new Stub.RequestUseItemCheckDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	public Stub.RequestChinaWebCertDelegate RequestChinaWebCert = new Stub.RequestChinaWebCertDelegate ((remote, rmiContext, strauthorization) => {
		return false;
	});	
	public Stub.RequestChinaCertDelegate RequestChinaCert = new Stub.RequestChinaCertDelegate ((remote, rmiContext, chinainfo) => {
		return false;
	});	
	public Stub.RequestChangeNickDelegate RequestChangeNick = new Stub.RequestChangeNickDelegate ((remote, rmiContext, nickname) => {
		return false;
	});	
	public Stub.RequestCreateGuildDelegate RequestCreateGuild = new Stub.RequestCreateGuildDelegate ((remote, rmiContext, guildname) => {
		return false;
	});	
	public Stub.RequestDeleteGuildDelegate RequestDeleteGuild = new Stub.RequestDeleteGuildDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestJoinGuildDelegate RequestJoinGuild = new Stub.RequestJoinGuildDelegate ((remote, rmiContext, guilddbkey) => {
		return false;
	});	
	public Stub.RequestJoinGuildCancleDelegate RequestJoinGuildCancle = new Stub.RequestJoinGuildCancleDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// UserDBKey keeps its capitalized name only inside this lambda. The name has no effect on
	/// binding, which goes by position and type.
	/// </summary>
	public Stub.RequestJoinGuildCancleToMasterDelegate RequestJoinGuildCancleToMaster = new Stub.RequestJoinGuildCancleToMasterDelegate ((remote, rmiContext, UserDBKey) => {
		return false;
	});	
	public Stub.RequestJoinGuildAcceptDelegate RequestJoinGuildAccept = new Stub.RequestJoinGuildAcceptDelegate ((remote, rmiContext, UserDBKey) => {
		return false;
	});	
	public Stub.RequestLeaveGuildDelegate RequestLeaveGuild = new Stub.RequestLeaveGuildDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestLeaveGuildToMasterDelegate RequestLeaveGuildToMaster = new Stub.RequestLeaveGuildToMasterDelegate ((remote, rmiContext, MemberDBKey) => {
		return false;
	});	
	public Stub.RequestOpenGuildUIDelegate RequestOpenGuildUI = new Stub.RequestOpenGuildUIDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestOpenGuildWaitUserDelegate RequestOpenGuildWaitUser = new Stub.RequestOpenGuildWaitUserDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestOpenGuildListUIDelegate RequestOpenGuildListUI = new Stub.RequestOpenGuildListUIDelegate ((remote, rmiContext, iPage) => {
		return false;
	});	
	public Stub.RequestChangeGuildNoticeDelegate RequestChangeGuildNotice = new Stub.RequestChangeGuildNoticeDelegate ((remote, rmiContext, strstring, bnotice) => {
		return false;
	});	
	/// <summary>
	/// MemberDBKey and Rank are ignored. Nothing here stops a call from carrying any rank value.
	/// </summary>
	public Stub.RequestChangeGuildMemberRankDelegate RequestChangeGuildMemberRank = new Stub.RequestChangeGuildMemberRankDelegate ((remote, rmiContext, MemberDBKey, Rank) => {
		return false;
	});	
	public Stub.RequestSearchGuildInfoDelegate RequestSearchGuildInfo = new Stub.RequestSearchGuildInfoDelegate ((remote, rmiContext, GuildName, GuildDBKey) => {
		return false;
	});	
	public Stub.RequestInviteGuildDelegate RequestInviteGuild = new Stub.RequestInviteGuildDelegate ((remote, rmiContext, strUserName) => {
		return false;
	});	
	public Stub.RequestInviteGuildConfirmDelegate RequestInviteGuildConfirm = new Stub.RequestInviteGuildConfirmDelegate ((remote, rmiContext, strGuildName, bConfirm, MasterDBKey) => {
		return false;
	});	
	public Stub.RequestMyGuildUIDelegate RequestMyGuildUI = new Stub.RequestMyGuildUIDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestJoinGuildOnOffDelegate RequestJoinGuildOnOff = new Stub.RequestJoinGuildOnOffDelegate ((remote, rmiContext, bState) => {
		return false;
	});	
	public Stub.RequestSpiritRankGachaDelegate RequestSpiritRankGacha = new Stub.RequestSpiritRankGachaDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestSpiritOpenDelegate RequestSpiritOpen = new Stub.RequestSpiritOpenDelegate ((remote, rmiContext, EggRecKey) => {
		return false;
	});	
	public Stub.RequestEnchantSpiritDelegate RequestEnchantSpirit = new Stub.RequestEnchantSpiritDelegate ((remote, rmiContext, itemdbkey, subitemdbkey) => {
		return false;
	});	
	public Stub.RequestMixSpiritDelegate RequestMixSpirit = new Stub.RequestMixSpiritDelegate ((remote, rmiContext, itemdbkey, subitemdbkey) => {
		return false;
	});	
	public Stub.RequestEquipSpiritDelegate RequestEquipSpirit = new Stub.RequestEquipSpiritDelegate ((remote, rmiContext, itemdbkey, equip, slotnum) => {
		return false;
	});	
	public Stub.RequestSpiritMedalGachaDelegate RequestSpiritMedalGacha = new Stub.RequestSpiritMedalGachaDelegate ((remote, rmiContext, MedalRecKey) => {
		return false;
	});	
	public Stub.RequestHackMissileLogDelegate RequestHackMissileLog = new Stub.RequestHackMissileLogDelegate ((remote, rmiContext, HackReport) => {
		return false;
	});	
	public Stub.RequestRootingDelegate RequestRooting = new Stub.RequestRootingDelegate ((remote, rmiContext, bRooting) => {
		return false;
	});	
	public Stub.RequestHackTimeDelegate RequestHackTime = new Stub.RequestHackTimeDelegate ((remote, rmiContext) => {
		return false;
	});	
	/// <summary>
	/// iReague is received and discarded. Every value, zero included, yields false.
	/// </summary>
	public Stub.RequestOpenTournamentDelegate RequestOpenTournament = new Stub.RequestOpenTournamentDelegate ((remote, rmiContext, iReague) => {
		return false;
	});	
	public Stub.RequestSearchTournamentDelegate RequestSearchTournament = new Stub.RequestSearchTournamentDelegate ((remote, rmiContext, CharKey, DressKey, SubDressKey) => {
		return false;
	});	
	public Stub.RequestSearchTournamentCancleDelegate RequestSearchTournamentCancle = new Stub.RequestSearchTournamentCancleDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestAddPunchDelegate RequestAddPunch = new Stub.RequestAddPunchDelegate ((remote, rmiContext, itemreckey, itemtype, isbuymedal) => {
		return false;
	});	
	public Stub.RequestTournamentSeasonRewardDelegate RequestTournamentSeasonReward = new Stub.RequestTournamentSeasonRewardDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.RequestClientLoginErrorDelegate RequestClientLoginError = new Stub.RequestClientLoginErrorDelegate ((remote, rmiContext, strErrorLog) => {
		return false;
	});	
	/// <summary>
	/// ReportVSStart carries no payload beyond remote and rmiContext. Its default, like the others,
	/// gives no sign to the caller that anything was done.
	/// </summary>
	public Stub.ReportVSStartDelegate ReportVSStart = new Stub.ReportVSStartDelegate ((remote, rmiContext) => {
		return false;
	});	
	public Stub.ReportCurrentAniDelegate ReportCurrentAni = new Stub.ReportCurrentAniDelegate ((remote, rmiContext, anikey) => {
		return false;
	});	
	public Stub.ReportAnimationDelegate ReportAnimation = new Stub.ReportAnimationDelegate ((remote, rmiContext, anikey) => {
		return false;
	});	
	public Stub.ReportAttackDelegate ReportAttack = new Stub.ReportAttackDelegate ((remote, rmiContext, anikey, myx, myy, time) => {
		return false;
	});	
	/// <summary>
	/// ReportAttackHit has thirteen parameters, the most of any handler in this file: remote,
	/// rmiContext and eleven message values from curani through kill. A replacement must list all
	/// thirteen, in this order and with matching types.
	/// </summary>
	public Stub.ReportAttackHitDelegate ReportAttackHit = new Stub.ReportAttackHitDelegate ((remote, rmiContext, curani, hitindex, reactani, myx, myy, myair, tarx, tary, tarair, dam, kill) => {
		return false;
	});	
	public Stub.ReportAttackBlockDelegate ReportAttackBlock = new Stub.ReportAttackBlockDelegate ((remote, rmiContext, curani, hitindex) => {
		return false;
	});	
	public Stub.ReportProjStartDelegate ReportProjStart = new Stub.ReportProjStartDelegate ((remote, rmiContext, curani, projindex, myx, myy) => {
		return false;
	});	
	/// <summary>
	/// ReportProjHit comes next in width, with ten parameters. damage and cubicdam are both
	/// received and neither is applied by the default.
	/// </summary>
	public Stub.ReportProjHitDelegate ReportProjHit = new Stub.ReportProjHitDelegate ((remote, rmiContext, damagetype, damage, cubicdam, reactani, tarx, tary, tarair, kill) => {
		return false;
	});	
	public Stub.ReportProjBlockDelegate ReportProjBlock = new Stub.ReportProjBlockDelegate ((remote, rmiContext, tarx, tary, tarair) => {
		return false;
	});	
	/// <summary>
	/// type is ignored, so every value gives the same false.
	/// </summary>
	public Stub.ReportPreBlockDelegate ReportPreBlock = new Stub.ReportPreBlockDelegate ((remote, rmiContext, type) => {
		return false;
	});	
	public Stub.ReportUseItemDelegate ReportUseItem = new Stub.ReportUseItemDelegate ((remote, rmiContext, reckey) => {
		return false;
	});	
	/// <summary>
	/// ReportDelayHit receives only kill. The flag does not change the false result.
	/// </summary>
	public Stub.ReportDelayHitDelegate ReportDelayHit = new Stub.ReportDelayHitDelegate ((remote, rmiContext, kill) => {
		return false;
	});	
	/// <summary>
	/// Every field, including this one, is public and writable, so host code can set it to null.
	/// Invoking a null delegate throws NullReferenceException instead of returning false.
	/// </summary>
	public Stub.ReportDelayAttackDelegate ReportDelayAttack = new Stub.ReportDelayAttackDelegate ((remote, rmiContext, curani, hitindex) => {
		return false;
	});	
}
}
