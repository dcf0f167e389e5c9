/*
 * Declares part of Stub, a class deriving from the ProudNet RmiStub base in Nettention.Proud, and
 * holds only data. It has a table of private string constants, each naming a remote method by its
 * own text, and a matching set of static fields typed by Stub's nested delegate types. The
 * constants and the fields pair one to one by the suffix after RmiName_ and cached, and both run
 * in the same order. No method is declared here, so there is no control flow or call order.
 * Because the fields are static, they start as null and are shared by every Stub instance.
 */
namespace C2S
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
		/// <summary>
		/// Every constant below follows one rule: the identifier is RmiName_ followed by the exact
		/// string it holds. For example, RmiName_RequestLogin holds "RequestLogin". Because each
		/// value is const, the compiler copies the literal into every use in this assembly, so an
		/// edited value takes effect only after a rebuild.
		/// </summary>
		private const string RmiName_TestPingPacket = "TestPingPacket";

		/// <summary>
		/// RmiName_First does not name a method of its own. It repeats the value of the entry above
		/// it, "TestPingPacket". Counting it, the list holds 130 constants but only 129 distinct
		/// method names. Nothing in the code ties this value to the top entry, so if the first name
		/// changes or the list is reordered, this constant must be updated by hand to keep it equal
		/// to the new first name.
		/// </summary>
		private const string RmiName_First = "TestPingPacket";

		/// <summary>
		/// From RequestPrepare on, the constants run in the same order as the cached fields further
		/// down. A name and its field can therefore be matched by position as well as by suffix,
		/// which makes an omitted or misplaced entry easy to spot.
		/// </summary>
		private const string RmiName_RequestPrepare = "RequestPrepare";

		private const string RmiName_RequestServer = "RequestServer";

		private const string RmiName_RequestRegister = "RequestRegister";

		private const string RmiName_RequestWithdrawal = "RequestWithdrawal";

		private const string RmiName_RequestCert = "RequestCert";

		/// <summary>
		/// Names carry one of two prefixes, Request or Report. The prefix is part of the stored
		/// text, not just of the identifier, so two entries that differ only in prefix would be two
		/// separate names.
		/// </summary>
		private const string RmiName_RequestLogin = "RequestLogin";

		private const string RmiName_ReportRefresh = "ReportRefresh";

		private const string RmiName_RequestCharInfo = "RequestCharInfo";

		private const string RmiName_RequestAddChar = "RequestAddChar";

		private const string RmiName_RequestReinforceChar = "RequestReinforceChar";

		private const string RmiName_RequestNeighborInfo = "RequestNeighborInfo";

		private const string RmiName_RequestItemInfo = "RequestItemInfo";

		private const string RmiName_RequestAddItem = "RequestAddItem";

		private const string RmiName_RequestRandomItem = "RequestRandomItem";

		private const string RmiName_RequestUseItem = "RequestUseItem";

		private const string RmiName_RequestEquipItem = "RequestEquipItem";

		private const string RmiName_RequestReinforceItem = "RequestReinforceItem";

		private const string RmiName_RequestExMatch = "RequestExMatch";

		/// <summary>
		/// The casing inside each value matters. C# string equality is ordinal and case-sensitive
		/// by default, so "RequestAIMatch" and "RequestAiMatch" would not compare equal, and any
		/// code that matches incoming text against these values needs the exact casing shown.
		/// </summary>
		private const string RmiName_RequestAIMatch = "RequestAIMatch";

		private const string RmiName_RequestAINextStage = "RequestAINextStage";

		/// <summary>
		/// "RequestAIMatch" is a prefix of both "RequestAIMatchRound" and "RequestAINextStage"
		/// minus its last letters. A StartsWith test against "RequestAIMatch" would also accept
		/// "RequestAIMatchRound". Only whole-string equality tells these entries apart.
		/// </summary>
		private const string RmiName_RequestAIMatchRound = "RequestAIMatchRound";

		private const string RmiName_ReportAIMatchReward = "ReportAIMatchReward";

		private const string RmiName_ReportAIMatchResult = "ReportAIMatchResult";

		private const string RmiName_RequestUserMatch = "RequestUserMatch";

		private const string RmiName_RequestConfirmUserMatch = "RequestConfirmUserMatch";

		private const string RmiName_ReportUserMatchPickChar = "ReportUserMatchPickChar";

		private const string RmiName_RequestUserMatchSelectChar = "RequestUserMatchSelectChar";

		private const string RmiName_ReportUserMatchReady = "ReportUserMatchReady";

		private const string RmiName_ReportUserMatchWaitTimeOut = "ReportUserMatchWaitTimeOut";

		private const string RmiName_ReportUserMatchResult = "ReportUserMatchResult";

		private const string RmiName_ReportGiveupMatch = "ReportGiveupMatch";

		private const string RmiName_RequestGiftHeartList = "RequestGiftHeartList";

		private const string RmiName_RequestReadGiftHeart = "RequestReadGiftHeart";

		private const string RmiName_RequestTryCash = "RequestTryCash";

		private const string RmiName_RequestAddCash = "RequestAddCash";

		private const string RmiName_RequestAddHeart = "RequestAddHeart";

		private const string RmiName_RequestAddPoint = "RequestAddPoint";

		private const string RmiName_RequestAddBadge = "RequestAddBadge";

		private const string RmiName_RequestGiveHeart = "RequestGiveHeart";

		private const string RmiName_RequestInviteList = "RequestInviteList";

		private const string RmiName_RequestAddInvite = "RequestAddInvite";

		private const string RmiName_RequestSaveOption = "RequestSaveOption";

		private const string RmiName_RequestReview = "RequestReview";

		private const string RmiName_RequestConfirmRewardBox = "RequestConfirmRewardBox";

		private const string RmiName_ReportUserPause = "ReportUserPause";

		private const string RmiName_ReportCPI = "ReportCPI";

		private const string RmiName_ReportPingTest = "ReportPingTest";

		private const string RmiName_RequestCurrentAIMatch = "RequestCurrentAIMatch";

		/// <summary>
		/// "RequestLadderMatch" is the leading part of "RequestLadderMatchOnOff" and
		/// "RequestLadderMatchCancel" further down. So a prefix test on the shorter name would also
		/// accept the longer two, while exact comparison would not.
		/// </summary>
		private const string RmiName_RequestLadderMatch = "RequestLadderMatch";

		private const string RmiName_RequestConfirmLadderMatch = "RequestConfirmLadderMatch";

		private const string RmiName_ReportLadderMatchResult = "ReportLadderMatchResult";

		private const string RmiName_RequestOpenGachaBox = "RequestOpenGachaBox";

		private const string RmiName_RequestEquipInvenItem = "RequestEquipInvenItem";

		private const string RmiName_RequestSellInvenItem = "RequestSellInvenItem";

		private const string RmiName_RequestMoveItem = "RequestMoveItem";

		private const string RmiName_ReportPopupConfirmed = "ReportPopupConfirmed";

		private const string RmiName_RequestSellAllInvenItem = "RequestSellAllInvenItem";

		private const string RmiName_RequestIncreaseInvenCount = "RequestIncreaseInvenCount";

		private const string RmiName_RequestLadderMatchOnOff = "RequestLadderMatchOnOff";

		private const string RmiName_RequestLadderMatchCancel = "RequestLadderMatchCancel";

		private const string RmiName_RequestEventPrize = "RequestEventPrize";

		private const string RmiName_RequestCoupon = "RequestCoupon";

		private const string RmiName_RequestEnchantItem = "RequestEnchantItem";

		private const string RmiName_RequestMoveAllItem = "RequestMoveAllItem";

		private const string RmiName_RequestRevengeRemove = "RequestRevengeRemove";

		private const string RmiName_RequestRevengeTakeHeart = "RequestRevengeTakeHeart";

		private const string RmiName_RequestConfirmRegion = "RequestConfirmRegion";

		private const string RmiName_RequestChangeRegion = "RequestChangeRegion";

		private const string RmiName_RequestWorldGetMedal = "RequestWorldGetMedal";

		private const string RmiName_RequestRegionGetMedal = "RequestRegionGetMedal";

		private const string RmiName_ReportConfirmWithdrawal = "ReportConfirmWithdrawal";

		private const string RmiName_RequestMemoTakeItem = "RequestMemoTakeItem";

		private const string RmiName_RequestCrossPromotion = "RequestCrossPromotion";

		private const string RmiName_RequestDressOption = "RequestDressOption";

		private const string RmiName_RequestAddHeartItem = "RequestAddHeartItem";

		private const string RmiName_RequestQuestUpdate = "RequestQuestUpdate";

		private const string RmiName_RequestQuestReward = "RequestQuestReward";

		private const string RmiName_RequestDressSocket = "RequestDressSocket";

		/// <summary>
		/// "RequestUseItemCheck" begins with the full text of "RequestUseItem", another case where
		/// only an exact comparison keeps the two names distinct.
		/// </summary>
		private const string RmiName_RequestUseItemCheck = "RequestUseItemCheck";

		private const string RmiName_RequestChinaWebCert = "RequestChinaWebCert";

		private const string RmiName_RequestChinaCert = "RequestChinaCert";

		private const string RmiName_RequestChangeNick = "RequestChangeNick";

		private const string RmiName_RequestCreateGuild = "RequestCreateGuild";

		private const string RmiName_RequestDeleteGuild = "RequestDeleteGuild";

		private const string RmiName_RequestJoinGuild = "RequestJoinGuild";

		/// <summary>
		/// The word Cancle is spelled the same in the identifier, in the stored string and in the
		/// matching field and delegate type names. Text-based matching therefore needs that exact
		/// spelling. Both this entry and the ToMaster entry below start with the full text of
		/// "RequestJoinGuild".
		/// </summary>
		private const string RmiName_RequestJoinGuildCancle = "RequestJoinGuildCancle";

		private const string RmiName_RequestJoinGuildCancleToMaster = "RequestJoinGuildCancleToMaster";

		private const string RmiName_RequestJoinGuildAccept = "RequestJoinGuildAccept";

		private const string RmiName_RequestLeaveGuild = "RequestLeaveGuild";

		private const string RmiName_RequestLeaveGuildToMaster = "RequestLeaveGuildToMaster";

		private const string RmiName_RequestOpenGuildUI = "RequestOpenGuildUI";

		private const string RmiName_RequestOpenGuildWaitUser = "RequestOpenGuildWaitUser";

		private const string RmiName_RequestOpenGuildListUI = "RequestOpenGuildListUI";

		private const string RmiName_RequestChangeGuildNotice = "RequestChangeGuildNotice";

		private const string RmiName_RequestChangeGuildMemberRank = "RequestChangeGuildMemberRank";

		private const string RmiName_RequestSearchGuildInfo = "RequestSearchGuildInfo";

		private const string RmiName_RequestInviteGuild = "RequestInviteGuild";

		private const string RmiName_RequestInviteGuildConfirm = "RequestInviteGuildConfirm";

		private const string RmiName_RequestMyGuildUI = "RequestMyGuildUI";

		private const string RmiName_RequestJoinGuildOnOff = "RequestJoinGuildOnOff";

		private const string RmiName_RequestSpiritRankGacha = "RequestSpiritRankGacha";

		private const string RmiName_RequestSpiritOpen = "RequestSpiritOpen";

		private const string RmiName_RequestEnchantSpirit = "RequestEnchantSpirit";

		private const string RmiName_RequestMixSpirit = "RequestMixSpirit";

		private const string RmiName_RequestEquipSpirit = "RequestEquipSpirit";

		private const string RmiName_RequestSpiritMedalGacha = "RequestSpiritMedalGacha";

		private const string RmiName_RequestHackMissileLog = "RequestHackMissileLog";

		private const string RmiName_RequestRooting = "RequestRooting";

		private const string RmiName_RequestHackTime = "RequestHackTime";

		private const string RmiName_RequestOpenTournament = "RequestOpenTournament";

		private const string RmiName_RequestSearchTournament = "RequestSearchTournament";

		/// <summary>
		/// Cancle appears here with the same spelling as in the guild entries, and the field for
		/// this name keeps it too.
		/// </summary>
		private const string RmiName_RequestSearchTournamentCancle = "RequestSearchTournamentCancle";

		private const string RmiName_RequestAddPunch = "RequestAddPunch";

		private const string RmiName_RequestTournamentSeasonReward = "RequestTournamentSeasonReward";

		private const string RmiName_RequestClientLoginError = "RequestClientLoginError";

		/// <summary>
		/// From ReportVSStart to the end of the list, every name uses the Report prefix. The cached
		/// fields for these names also sit last, in the same order.
		/// </summary>
		private const string RmiName_ReportVSStart = "ReportVSStart";

		private const string RmiName_ReportCurrentAni = "ReportCurrentAni";

		private const string RmiName_ReportAnimation = "ReportAnimation";

		private const string RmiName_ReportAttack = "ReportAttack";

		private const string RmiName_ReportAttackHit = "ReportAttackHit";

		private const string RmiName_ReportAttackBlock = "ReportAttackBlock";

		private const string RmiName_ReportProjStart = "ReportProjStart";

		private const string RmiName_ReportProjHit = "ReportProjHit";

		private const string RmiName_ReportProjBlock = "ReportProjBlock";

		private const string RmiName_ReportPreBlock = "ReportPreBlock";

		private const string RmiName_ReportUseItem = "ReportUseItem";

		private const string RmiName_ReportDelayHit = "ReportDelayHit";

		/// <summary>
		/// This is the last name in the table. Its field, cachedReportDelayAttack, is also the last
		/// of the static fields below, so both lists end on the same entry.
		/// </summary>
		private const string RmiName_ReportDelayAttack = "ReportDelayAttack";
        /// <summary>
        /// Each field below is typed by one of Stub's nested delegate types, named after the method
        /// with Delegate appended. Each pairs with the constant of the same suffix, giving 129
        /// fields for the 129 distinct names. As static reference fields, they are null until code
        /// stores a delegate in them. There is one slot per field for the whole class rather than
        /// one per Stub instance, so a value stored through any instance is visible to every other.
        /// </summary>
        private static Stub.TestPingPacketDelegate cachedTestPingPacket;
        /// <summary>
        /// None of these fields is readonly, so a stored delegate can be replaced or cleared at any
        /// time. No lock in this code guards them. A reader that copies a field into a local once,
        /// then tests it for null and invokes it, keeps the test and the call on the same value
        /// even if another assignment happens in between.
        /// </summary>
        private static Stub.RequestPrepareDelegate cachedRequestPrepare;
        private static Stub.RequestServerDelegate cachedRequestServer;
        private static Stub.RequestRegisterDelegate cachedRequestRegister;
        private static Stub.RequestWithdrawalDelegate cachedRequestWithdrawal;
        private static Stub.RequestCertDelegate cachedRequestCert;
        private static Stub.RequestLoginDelegate cachedRequestLogin;
        private static Stub.ReportRefreshDelegate cachedReportRefresh;
        private static Stub.RequestCharInfoDelegate cachedRequestCharInfo;
        private static Stub.RequestAddCharDelegate cachedRequestAddChar;
        private static Stub.RequestReinforceCharDelegate cachedRequestReinforceChar;
        private static Stub.RequestNeighborInfoDelegate cachedRequestNeighborInfo;
        private static Stub.RequestItemInfoDelegate cachedRequestItemInfo;
        private static Stub.RequestAddItemDelegate cachedRequestAddItem;
        private static Stub.RequestRandomItemDelegate cachedRequestRandomItem;
        private static Stub.RequestUseItemDelegate cachedRequestUseItem;
        private static Stub.RequestEquipItemDelegate cachedRequestEquipItem;
        private static Stub.RequestReinforceItemDelegate cachedRequestReinforceItem;
        private static Stub.RequestExMatchDelegate cachedRequestExMatch;
        private static Stub.RequestAIMatchDelegate cachedRequestAIMatch;
        private static Stub.RequestAINextStageDelegate cachedRequestAINextStage;
        private static Stub.RequestAIMatchRoundDelegate cachedRequestAIMatchRound;
        private static Stub.ReportAIMatchRewardDelegate cachedReportAIMatchReward;
        private static Stub.ReportAIMatchResultDelegate cachedReportAIMatchResult;
        private static Stub.RequestUserMatchDelegate cachedRequestUserMatch;
        private static Stub.RequestConfirmUserMatchDelegate cachedRequestConfirmUserMatch;
        private static Stub.ReportUserMatchPickCharDelegate cachedReportUserMatchPickChar;
        private static Stub.RequestUserMatchSelectCharDelegate cachedRequestUserMatchSelectChar;
        private static Stub.ReportUserMatchReadyDelegate cachedReportUserMatchReady;
        private static Stub.ReportUserMatchWaitTimeOutDelegate cachedReportUserMatchWaitTimeOut;
        private static Stub.ReportUserMatchResultDelegate cachedReportUserMatchResult;
        private static Stub.ReportGiveupMatchDelegate cachedReportGiveupMatch;
        private static Stub.RequestGiftHeartListDelegate cachedRequestGiftHeartList;
        private static Stub.RequestReadGiftHeartDelegate cachedRequestReadGiftHeart;
        private static Stub.RequestTryCashDelegate cachedRequestTryCash;
        /// <summary>
        /// A delegate value can combine several targets with + or +=. Invoking it calls each target
        /// in the order added. If the delegate type returns a value, only the last target's result
        /// comes back. So if more than one handler is combined into one of these fields, only one
        /// handler's result is returned to the caller.
        /// </summary>
        private static Stub.RequestAddCashDelegate cachedRequestAddCash;
        private static Stub.RequestAddHeartDelegate cachedRequestAddHeart;
        private static Stub.RequestAddPointDelegate cachedRequestAddPoint;
        private static Stub.RequestAddBadgeDelegate cachedRequestAddBadge;
        private static Stub.RequestGiveHeartDelegate cachedRequestGiveHeart;
        private static Stub.RequestInviteListDelegate cachedRequestInviteList;
        private static Stub.RequestAddInviteDelegate cachedRequestAddInvite;
        private static Stub.RequestSaveOptionDelegate cachedRequestSaveOption;
        private static Stub.RequestReviewDelegate cachedRequestReview;
        private static Stub.RequestConfirmRewardBoxDelegate cachedRequestConfirmRewardBox;
        private static Stub.ReportUserPauseDelegate cachedReportUserPause;
        private static Stub.ReportCPIDelegate cachedReportCPI;
        private static Stub.ReportPingTestDelegate cachedReportPingTest;
        private static Stub.RequestCurrentAIMatchDelegate cachedRequestCurrentAIMatch;
        /// <summary>
        /// Assigning with = rather than += replaces whatever delegate the field held before. Any
        /// earlier targets are dropped for every Stub instance at once, because the field is
        /// shared.
        /// </summary>
        private static Stub.RequestLadderMatchDelegate cachedRequestLadderMatch;
        private static Stub.RequestConfirmLadderMatchDelegate cachedRequestConfirmLadderMatch;
        private static Stub.ReportLadderMatchResultDelegate cachedReportLadderMatchResult;
        private static Stub.RequestOpenGachaBoxDelegate cachedRequestOpenGachaBox;
        private static Stub.RequestEquipInvenItemDelegate cachedRequestEquipInvenItem;
        private static Stub.RequestSellInvenItemDelegate cachedRequestSellInvenItem;
        private static Stub.RequestMoveItemDelegate cachedRequestMoveItem;
        private static Stub.ReportPopupConfirmedDelegate cachedReportPopupConfirmed;
        private static Stub.RequestSellAllInvenItemDelegate cachedRequestSellAllInvenItem;
        private static Stub.RequestIncreaseInvenCountDelegate cachedRequestIncreaseInvenCount;
        private static Stub.RequestLadderMatchOnOffDelegate cachedRequestLadderMatchOnOff;
        private static Stub.RequestLadderMatchCancelDelegate cachedRequestLadderMatchCancel;
        private static Stub.RequestEventPrizeDelegate cachedRequestEventPrize;
        private static Stub.RequestCouponDelegate cachedRequestCoupon;
        private static Stub.RequestEnchantItemDelegate cachedRequestEnchantItem;
        private static Stub.RequestMoveAllItemDelegate cachedRequestMoveAllItem;
        private static Stub.RequestRevengeRemoveDelegate cachedRequestRevengeRemove;
        private static Stub.RequestRevengeTakeHeartDelegate cachedRequestRevengeTakeHeart;
        private static Stub.RequestConfirmRegionDelegate cachedRequestConfirmRegion;
        private static Stub.RequestChangeRegionDelegate cachedRequestChangeRegion;
        private static Stub.RequestWorldGetMedalDelegate cachedRequestWorldGetMedal;
        private static Stub.RequestRegionGetMedalDelegate cachedRequestRegionGetMedal;
        private static Stub.ReportConfirmWithdrawalDelegate cachedReportConfirmWithdrawal;
        private static Stub.RequestMemoTakeItemDelegate cachedRequestMemoTakeItem;
        private static Stub.RequestCrossPromotionDelegate cachedRequestCrossPromotion;
        private static Stub.RequestDressOptionDelegate cachedRequestDressOption;
        private static Stub.RequestAddHeartItemDelegate cachedRequestAddHeartItem;
        private static Stub.RequestQuestUpdateDelegate cachedRequestQuestUpdate;
        private static Stub.RequestQuestRewardDelegate cachedRequestQuestReward;
        private static Stub.RequestDressSocketDelegate cachedRequestDressSocket;
        private static Stub.RequestUseItemCheckDelegate cachedRequestUseItemCheck;
        private static Stub.RequestChinaWebCertDelegate cachedRequestChinaWebCert;
        private static Stub.RequestChinaCertDelegate cachedRequestChinaCert;
        private static Stub.RequestChangeNickDelegate cachedRequestChangeNick;
        private static Stub.RequestCreateGuildDelegate cachedRequestCreateGuild;
        private static Stub.RequestDeleteGuildDelegate cachedRequestDeleteGuild;
        private static Stub.RequestJoinGuildDelegate cachedRequestJoinGuild;
        /// <summary>
        /// The Cancle spelling carries through to the field names and delegate types, matching the
        /// constants above. Renaming one without the others would break the suffix pairing that
        /// links each field to its name.
        /// </summary>
        private static Stub.RequestJoinGuildCancleDelegate cachedRequestJoinGuildCancle;
        private static Stub.RequestJoinGuildCancleToMasterDelegate cachedRequestJoinGuildCancleToMaster;
        private static Stub.RequestJoinGuildAcceptDelegate cachedRequestJoinGuildAccept;
        private static Stub.RequestLeaveGuildDelegate cachedRequestLeaveGuild;
        private static Stub.RequestLeaveGuildToMasterDelegate cachedRequestLeaveGuildToMaster;
        private static Stub.RequestOpenGuildUIDelegate cachedRequestOpenGuildUI;
        private static Stub.RequestOpenGuildWaitUserDelegate cachedRequestOpenGuildWaitUser;
        private static Stub.RequestOpenGuildListUIDelegate cachedRequestOpenGuildListUI;
        private static Stub.RequestChangeGuildNoticeDelegate cachedRequestChangeGuildNotice;
        private static Stub.RequestChangeGuildMemberRankDelegate cachedRequestChangeGuildMemberRank;
        private static Stub.RequestSearchGuildInfoDelegate cachedRequestSearchGuildInfo;
        private static Stub.RequestInviteGuildDelegate cachedRequestInviteGuild;
        private static Stub.RequestInviteGuildConfirmDelegate cachedRequestInviteGuildConfirm;
        private static Stub.RequestMyGuildUIDelegate cachedRequestMyGuildUI;
        private static Stub.RequestJoinGuildOnOffDelegate cachedRequestJoinGuildOnOff;
        private static Stub.RequestSpiritRankGachaDelegate cachedRequestSpiritRankGacha;
        private static Stub.RequestSpiritOpenDelegate cachedRequestSpiritOpen;
        private static Stub.RequestEnchantSpiritDelegate cachedRequestEnchantSpirit;
        private static Stub.RequestMixSpiritDelegate cachedRequestMixSpirit;
        private static Stub.RequestEquipSpiritDelegate cachedRequestEquipSpirit;
        private static Stub.RequestSpiritMedalGachaDelegate cachedRequestSpiritMedalGacha;
        private static Stub.RequestHackMissileLogDelegate cachedRequestHackMissileLog;
        private static Stub.RequestRootingDelegate cachedRequestRooting;
        private static Stub.RequestHackTimeDelegate cachedRequestHackTime;
        private static Stub.RequestOpenTournamentDelegate cachedRequestOpenTournament;
        private static Stub.RequestSearchTournamentDelegate cachedRequestSearchTournament;
        private static Stub.RequestSearchTournamentCancleDelegate cachedRequestSearchTournamentCancle;
        private static Stub.RequestAddPunchDelegate cachedRequestAddPunch;
        private static Stub.RequestTournamentSeasonRewardDelegate cachedRequestTournamentSeasonReward;
        private static Stub.RequestClientLoginErrorDelegate cachedRequestClientLoginError;
        /// <summary>
        /// Fields from here pair with the Report names that close the constant table, following the
        /// same order as those constants.
        /// </summary>
        private static Stub.ReportVSStartDelegate cachedReportVSStart;
        private static Stub.ReportCurrentAniDelegate cachedReportCurrentAni;
        private static Stub.ReportAnimationDelegate cachedReportAnimation;
        private static Stub.ReportAttackDelegate cachedReportAttack;
        private static Stub.ReportAttackHitDelegate cachedReportAttackHit;
        private static Stub.ReportAttackBlockDelegate cachedReportAttackBlock;
        private static Stub.ReportProjStartDelegate cachedReportProjStart;
        private static Stub.ReportProjHitDelegate cachedReportProjHit;
        private static Stub.ReportProjBlockDelegate cachedReportProjBlock;
        private static Stub.ReportPreBlockDelegate cachedReportPreBlock;
        private static Stub.ReportUseItemDelegate cachedReportUseItem;
        private static Stub.ReportDelayHitDelegate cachedReportDelayHit;
        /// <summary>
        /// This field closes the list and pairs with RmiName_ReportDelayAttack. A new method needs
        /// both a constant and a field with the same suffix, placed at matching positions.
        /// Otherwise the by-suffix and by-order pairing between the two lists no longer holds.
        /// </summary>
        private static Stub.ReportDelayAttackDelegate cachedReportDelayAttack;
    }
}
