#pragma warning disable 1717
namespace S2C{
public partial class Stub : Nettention.Proud.RmiStub
{
	/// <summary>
	/// Each value here, and in every other entry except RmiName_First, is spelled exactly like the
	/// part of the identifier after the RmiName_ prefix. For example, RmiName_InformNotice holds
	/// "InformNotice". Keeping that match means a name seen at runtime can be traced back to its
	/// constant by adding the prefix.
	/// </summary>
	private const string RmiName_TestPingPacket="TestPingPacket";
 	/// <summary>
 	/// RmiName_First reuses the text of RmiName_TestPingPacket, the first entry in the list, so two
 	/// constants share one value. A runtime string equal to "TestPingPacket" cannot show which of
 	/// the two was meant. If the leading entry changes, this value has to change with it to keep
 	/// pointing at the head of the list.
 	/// </summary>
 	private const string RmiName_First="TestPingPacket";
 	/// <summary>
 	/// The declaration order from here on does not change any value; each const stands alone, so
 	/// entries can be reordered without effect unless other code relies on RmiName_First naming the
 	/// head of the list.
 	/// </summary>
 	private const string RmiName_InformNotice="InformNotice";
 	private const string RmiName_ResultPrepare="ResultPrepare";
 	private const string RmiName_ResultServer="ResultServer";
 	private const string RmiName_ResultRegister="ResultRegister";
 	private const string RmiName_ResultWithdrawal="ResultWithdrawal";
 	private const string RmiName_ResultLogin="ResultLogin";
 	private const string RmiName_InformRefresh="InformRefresh";
 	private const string RmiName_InformPoint="InformPoint";
 	private const string RmiName_InformBadge="InformBadge";
 	private const string RmiName_InformMedal="InformMedal";
 	private const string RmiName_InformScore="InformScore";
 	private const string RmiName_InformWinningStreak="InformWinningStreak";
 	private const string RmiName_ResultAddChar="ResultAddChar";
 	private const string RmiName_InformAddChar="InformAddChar";
 	private const string RmiName_ResultReinforceChar="ResultReinforceChar";
 	private const string RmiName_InformAddNeighbor="InformAddNeighbor";
 	private const string RmiName_InformDeleteNeighbor="InformDeleteNeighbor";
 	private const string RmiName_InformNeighborScore="InformNeighborScore";
 	private const string RmiName_ResultAddItem="ResultAddItem";
 	private const string RmiName_InformAddItem="InformAddItem";
 	private const string RmiName_InformDeleteItem="InformDeleteItem";
 	private const string RmiName_ResultRandomItem="ResultRandomItem";
 	private const string RmiName_ResultUseItem="ResultUseItem";
 	private const string RmiName_ResultEquipItem="ResultEquipItem";
 	private const string RmiName_ResultReinforceItem="ResultReinforceItem";
 	private const string RmiName_InformItemCount="InformItemCount";
 	private const string RmiName_InformOnline="InformOnline";
 	private const string RmiName_InformTransferServer="InformTransferServer";
 	private const string RmiName_ResultExMatch="ResultExMatch";
 	private const string RmiName_ResultAIMatch="ResultAIMatch";
 	private const string RmiName_ResultAINextStage="ResultAINextStage";
 	private const string RmiName_ResultAIMatchRound="ResultAIMatchRound";
 	private const string RmiName_InformAIMatchReward="InformAIMatchReward";
 	private const string RmiName_InformAIMatchRelay="InformAIMatchRelay";
 	private const string RmiName_ResultUserMatch="ResultUserMatch";
 	private const string RmiName_InformRequestUserMatch="InformRequestUserMatch";
 	private const string RmiName_ResultConfirmUserMatch="ResultConfirmUserMatch";
 	private const string RmiName_InformUserMatchPickChar="InformUserMatchPickChar";
 	private const string RmiName_ResultUserMatchSelectChar="ResultUserMatchSelectChar";
 	private const string RmiName_InformUserMatchSelectChar="InformUserMatchSelectChar";
 	private const string RmiName_InformUserMatch="InformUserMatch";
 	private const string RmiName_InformUserMatchStart="InformUserMatchStart";
 	private const string RmiName_InformMatchGiveUp="InformMatchGiveUp";
 	private const string RmiName_InformMatchCancel="InformMatchCancel";
 	private const string RmiName_InformMatchEnd="InformMatchEnd";
 	private const string RmiName_ResultGiftHeartList="ResultGiftHeartList";
 	private const string RmiName_InformGiftHeartList="InformGiftHeartList";
 	private const string RmiName_InformMemoCount="InformMemoCount";
 	private const string RmiName_InformMemoAlter="InformMemoAlter";
 	private const string RmiName_ResultReadGiftHeart="ResultReadGiftHeart";
 	private const string RmiName_ResultTryCash="ResultTryCash";
 	private const string RmiName_ResultAddCash="ResultAddCash";
 	private const string RmiName_InformAddCash="InformAddCash";
 	private const string RmiName_ResultAddHeart="ResultAddHeart";
 	private const string RmiName_ResultAddPoint="ResultAddPoint";
 	private const string RmiName_ResultAddBadge="ResultAddBadge";
 	private const string RmiName_InformHeartCount="InformHeartCount";
 	private const string RmiName_ResultGiveHeart="ResultGiveHeart";
 	private const string RmiName_ResultInviteList="ResultInviteList";
 	private const string RmiName_InformInviteList="InformInviteList";
 	private const string RmiName_ResultAddInvite="ResultAddInvite";
 	private const string RmiName_InformDeleteInvite="InformDeleteInvite";
 	private const string RmiName_ResultSaveOption="ResultSaveOption";
 	private const string RmiName_InformSaveOption="InformSaveOption";
 	private const string RmiName_InformRanking="InformRanking";
 	private const string RmiName_InformUserScore="InformUserScore";
 	private const string RmiName_InformUserLadder="InformUserLadder";
 	private const string RmiName_ResultReview="ResultReview";
 	private const string RmiName_InformSendDataComplete="InformSendDataComplete";
 	private const string RmiName_InformRewardBox="InformRewardBox";
 	private const string RmiName_ResultRewardBox="ResultRewardBox";
 	private const string RmiName_InformWithdrawal="InformWithdrawal";
 	private const string RmiName_InformUserPause="InformUserPause";
 	/// <summary>
 	/// Most entries use the Result or Inform prefix, but this one and
 	/// RmiName_RequestConfirmWithdrawal use Request. Grouping or filtering by prefix therefore has
 	/// to allow for three prefixes, not two.
 	/// </summary>
 	private const string RmiName_RequestPingTest="RequestPingTest";
 	private const string RmiName_InformUserPing="InformUserPing";
 	private const string RmiName_InformFriendPing="InformFriendPing";
 	private const string RmiName_InformInviteCount="InformInviteCount";
 	private const string RmiName_InformEventReward="InformEventReward";
 	private const string RmiName_InformCurrentAIMatch="InformCurrentAIMatch";
 	private const string RmiName_ResultLadderMatch="ResultLadderMatch";
 	private const string RmiName_InformRequestLadderMatch="InformRequestLadderMatch";
 	private const string RmiName_ResultConfirmLadderMatch="ResultConfirmLadderMatch";
 	private const string RmiName_ResultOpenGachaBox="ResultOpenGachaBox";
 	private const string RmiName_ResultEquipInvenItem="ResultEquipInvenItem";
 	private const string RmiName_ResultSellInvenItem="ResultSellInvenItem";
 	private const string RmiName_ResultMoveItem="ResultMoveItem";
 	private const string RmiName_InformPopup="InformPopup";
 	private const string RmiName_ResultSellAllInvenItem="ResultSellAllInvenItem";
 	private const string RmiName_ResultIncreaseInvenCount="ResultIncreaseInvenCount";
 	private const string RmiName_InformLoginEventReward="InformLoginEventReward";
 	private const string RmiName_InformLadderMatchOnOff="InformLadderMatchOnOff";
 	private const string RmiName_InformLadderMatchUserPing="InformLadderMatchUserPing";
 	private const string RmiName_InformRewardStage="InformRewardStage";
 	private const string RmiName_ResultEventPrize="ResultEventPrize";
 	private const string RmiName_InformLadderRankingInfo="InformLadderRankingInfo";
 	private const string RmiName_ResultCoupon="ResultCoupon";
 	private const string RmiName_ResultEnchantItem="ResultEnchantItem";
 	private const string RmiName_InformChangeItemRecord="InformChangeItemRecord";
 	private const string RmiName_InformChangeItemGrade="InformChangeItemGrade";
 	private const string RmiName_InformChangeItemExp="InformChangeItemExp";
 	private const string RmiName_InformRevengeList="InformRevengeList";
 	private const string RmiName_InformDeleteRevenge="InformDeleteRevenge";
 	private const string RmiName_ResultRevengeRemove="ResultRevengeRemove";
 	private const string RmiName_ResultRevengeTakeHeart="ResultRevengeTakeHeart";
 	private const string RmiName_InformLadderPlayCount="InformLadderPlayCount";
 	private const string RmiName_InformLadderMatchUserID="InformLadderMatchUserID";
 	private const string RmiName_ResultConfirmRegion="ResultConfirmRegion";
 	private const string RmiName_ResultChangeRegion="ResultChangeRegion";
 	/// <summary>
 	/// This is the second Request-prefixed entry, and it sits apart from the withdrawal-related
 	/// RmiName_ResultWithdrawal and RmiName_InformWithdrawal. A search on "Withdrawal" finds all
 	/// three.
 	/// </summary>
 	private const string RmiName_RequestConfirmWithdrawal="RequestConfirmWithdrawal";
 	private const string RmiName_ResultMemoTakeItem="ResultMemoTakeItem";
 	private const string RmiName_ResultCrossPromotion="ResultCrossPromotion";
 	private const string RmiName_ResultDressOption="ResultDressOption";
 	private const string RmiName_InformDressRecentEquip="InformDressRecentEquip";
 	private const string RmiName_ResultAddHeartItem="ResultAddHeartItem";
 	private const string RmiName_InformQuest="InformQuest";
 	private const string RmiName_InformAllQuest="InformAllQuest";
 	private const string RmiName_ResultDressSocket="ResultDressSocket";
 	private const string RmiName_ResultUseItemCheck="ResultUseItemCheck";
 	private const string RmiName_InformLadderSeason="InformLadderSeason";
 	private const string RmiName_ResultChinaCert="ResultChinaCert";
 	private const string RmiName_ResultChangeNickName="ResultChangeNickName";
 	private const string RmiName_ResultCreateGuild="ResultCreateGuild";
 	private const string RmiName_ResultDeleteGuild="ResultDeleteGuild";
 	private const string RmiName_ResultJoinGuild="ResultJoinGuild";
 	private const string RmiName_ResultJoinSuccessGuild="ResultJoinSuccessGuild";
 	private const string RmiName_ResultInviteGuild="ResultInviteGuild";
 	private const string RmiName_ResultInviteGuildConfirm="ResultInviteGuildConfirm";
 	/// <summary>
 	/// The spelling "Cancle" appears in both the identifier and the value, as it also does in
 	/// RmiName_ResultJoinGuildCancleToMaster, RmiName_ResultJoinGuildCancleToUser and
 	/// RmiName_ResultSearchTournamentCancle. Changing only the value or only the identifier would
 	/// break the identifier-to-value match the rest of the list keeps.
 	/// </summary>
 	private const string RmiName_ResultJoinGuildCancle="ResultJoinGuildCancle";
 	private const string RmiName_ResultJoinGuildCancleToMaster="ResultJoinGuildCancleToMaster";
 	private const string RmiName_ResultJoinGuildAccept="ResultJoinGuildAccept";
 	private const string RmiName_ResultJoinGuildAcceptToUser="ResultJoinGuildAcceptToUser";
 	private const string RmiName_ResultLeaveGuild="ResultLeaveGuild";
 	private const string RmiName_ResultLeaveGuildToMaster="ResultLeaveGuildToMaster";
 	private const string RmiName_ResultOpenGuildUI="ResultOpenGuildUI";
 	private const string RmiName_ResultOpenGuildWaitUser="ResultOpenGuildWaitUser";
 	private const string RmiName_ResultMyGuildInfo="ResultMyGuildInfo";
 	private const string RmiName_ResultGuildInfo="ResultGuildInfo";
 	private const string RmiName_ResultGuildList="ResultGuildList";
 	private const string RmiName_ResultGuildMemberList="ResultGuildMemberList";
 	private const string RmiName_ResultUserGuildInfo="ResultUserGuildInfo";
 	private const string RmiName_ResultOpenGuildListUI="ResultOpenGuildListUI";
 	private const string RmiName_InformLimitItem="InformLimitItem";
 	private const string RmiName_ResultUserGuildLobbyInfo="ResultUserGuildLobbyInfo";
 	private const string RmiName_ResultChangeGuildNotice="ResultChangeGuildNotice";
 	private const string RmiName_ResultChangeGuildMemberRank="ResultChangeGuildMemberRank";
 	private const string RmiName_ResultInviteGuildToUser="ResultInviteGuildToUser";
 	private const string RmiName_ResultInviteGuildConfirmToMaster="ResultInviteGuildConfirmToMaster";
 	private const string RmiName_ResultJoinGuildCancleToUser="ResultJoinGuildCancleToUser";
 	private const string RmiName_ResultLeaveGuildToUser="ResultLeaveGuildToUser";
 	private const string RmiName_ResultJoinGuildOnOff="ResultJoinGuildOnOff";
 	private const string RmiName_ResultSpiritReward="ResultSpiritReward";
 	private const string RmiName_ResultSpiritRankGacha="ResultSpiritRankGacha";
 	private const string RmiName_ResultSpiritOpen="ResultSpiritOpen";
 	private const string RmiName_ResultMedalSpiritReward="ResultMedalSpiritReward";
 	private const string RmiName_ResultSpiritMedalGacha="ResultSpiritMedalGacha";
 	private const string RmiName_InformRankReward="InformRankReward";
 	private const string RmiName_InformEventProductList="InformEventProductList";
 	private const string RmiName_InformHack="InformHack";
 	private const string RmiName_InformMyTournamentInfo="InformMyTournamentInfo";
 	private const string RmiName_InformTournamentRankerInfo="InformTournamentRankerInfo";
 	private const string RmiName_ResultSearchTournament="ResultSearchTournament";
 	private const string RmiName_InformTournamentRoom="InformTournamentRoom";
 	/// <summary>
 	/// Tournament entries are spread over this stretch, with Result and Inform forms mixed
 	/// together. The order follows neither prefix nor alphabet, so look up a name by searching
 	/// rather than by where it would sort.
 	/// </summary>
 	private const string RmiName_ResultSearchTournamentCancle="ResultSearchTournamentCancle";
 	private const string RmiName_InformTournamentRemainTime="InformTournamentRemainTime";
 	private const string RmiName_InformTournamentEraseMember="InformTournamentEraseMember";
 	private const string RmiName_InformTournamentConfirm="InformTournamentConfirm";
 	private const string RmiName_ResultTournamentMatch="ResultTournamentMatch";
 	private const string RmiName_ResultTournamentEnd="ResultTournamentEnd";
 	private const string RmiName_ResultConfirmTournament="ResultConfirmTournament";
 	private const string RmiName_InformPunchCount="InformPunchCount";
 	private const string RmiName_InformTournamentReward="InformTournamentReward";
 	private const string RmiName_ResultAddPunch="ResultAddPunch";
 	private const string RmiName_InformTournamentScore="InformTournamentScore";
 	private const string RmiName_InformTournamentNotice="InformTournamentNotice";
 	private const string RmiName_InformTournamentReadyCount="InformTournamentReadyCount";
 	private const string RmiName_InformTournamentBackToList="InformTournamentBackToList";
 	private const string RmiName_InformTournamentSeasonReward="InformTournamentSeasonReward";
 	/// <summary>
 	/// This is the final constant, and the class body closes right after it. A new name added here
 	/// keeps the same pattern: a private const string whose value repeats the identifier's suffix,
 	/// checked against the existing values so it does not create a second duplicate like the
 	/// RmiName_First pair.
 	/// </summary>
 	private const string RmiName_ResultTournamentSeasonReward="ResultTournamentSeasonReward";
}
}
#pragma warning restore 1717
