/*
 * Declares, as part of the ProudNet stub class Stub in namespace C2S, one delegate type per
 * incoming remote call and the bounds of the RMI ID range this stub reports. Every delegate has
 * the same shape: the HostID of the sending peer, the RmiContext the message arrived with, then
 * that call's own arguments in a fixed order, and a bool result. Changing a parameter's type or
 * count breaks each handler bound to that delegate. Swapping two parameters of the same type still
 * compiles and silently mixes up the values. FirstRmiID and LastRmiID override RmiStub's bounds
 * with constants.
 */
using System;

namespace C2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// remote and rmiContext come first here as in every delegate below. anikey is an unsigned
		/// 32-bit value, so it spans 0 to 4294967295 and can never carry a negative number.
		/// </summary>
		public delegate bool ReportAnimationDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 anikey );
		/// <summary>
		/// Has exactly the same parameter list as ReportAnimationDelegate, yet the two are distinct
		/// delegate types. One method group fits either, but an instance of one cannot be assigned
		/// to a variable of the other without wrapping it in a new delegate.
		/// </summary>
		public delegate bool ReportCurrentAniDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 anikey );
		/// <summary>
		/// Three Single arguments follow anikey. Because they share a type, a handler that reads
		/// myx, myy and time in the wrong order still compiles, so their order has to be kept by
		/// name.
		/// </summary>
		public delegate bool ReportAttackDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 anikey , Single myx , Single myy , Single time );
		/// <summary>
		/// The widest signature in the class, with eleven arguments after the context: three UInt32
		/// values, six Single coordinates, a Single dam and a Boolean kill. The coordinates form a
		/// my triple (myx, myy, myair) followed by a tar triple (tarx, tary, tarair). All seven
		/// Single values are interchangeable to the compiler, so putting target values into the my
		/// slots would go unnoticed.
		/// </summary>
		public delegate bool ReportAttackHitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 curani , UInt32 hitindex , UInt32 reactani , Single myx , Single myy , Single myair , Single tarx , Single tary , Single tarair , Single dam , Boolean kill );
		/// <summary>
		/// Takes the same curani and hitindex pair of UInt32 values that opens
		/// ReportAttackHitDelegate. ReportDelayAttackDelegate below has an identical parameter
		/// list.
		/// </summary>
		public delegate bool ReportAttackBlockDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 curani , UInt32 hitindex );
		public delegate bool ReportDelayAttackDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 curani , UInt32 hitindex );
		/// <summary>
		/// The only payload is the Boolean kill, which ReportAttackHitDelegate and
		/// ReportProjHitDelegate also carry as their last argument.
		/// </summary>
		public delegate bool ReportDelayHitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean kill );
		/// <summary>
		/// Byte limits type to 0 through 255. A wider integer needs an explicit cast, which in an
		/// unchecked context keeps only the low eight bits, so 300 would arrive as 44.
		/// </summary>
		public delegate bool ReportPreBlockDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Byte type );
		/// <summary>
		/// Takes curani like the attack delegates, but with projindex in the second UInt32 slot,
		/// followed only by the sender's own myx and myy.
		/// </summary>
		public delegate bool ReportProjStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 curani , UInt32 projindex , Single myx , Single myy );
		/// <summary>
		/// Unlike ReportAttackHitDelegate, this carries no sender position and only the target
		/// triple. Damage is split into damage and cubicdam, with a Byte damagetype placed ahead of
		/// both.
		/// </summary>
		public delegate bool ReportProjHitDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Byte damagetype , Single damage , Single cubicdam , UInt32 reactani , Single tarx , Single tary , Single tarair , Boolean kill );
		/// <summary>
		/// Carries only the target triple, in the same tarx, tary, tarair order used by the two hit
		/// delegates.
		/// </summary>
		public delegate bool ReportProjBlockDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Single tarx , Single tary , Single tarair );
		/// <summary>
		/// charreckey is Int16 while gamemode and modelevel are Int32, so a record key above 32767
		/// cannot be passed here without an explicit narrowing cast.
		/// </summary>
		public delegate bool RequestAIMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 charreckey , Int32 gamemode , Int32 modelevel );
		/// <summary>
		/// Takes nothing beyond sender and context, so a handler has only the remote's HostID and
		/// the RmiContext to work from.
		/// </summary>
		public delegate bool RequestCurrentAIMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// hp and sp are Single while stage, score and time are Int32; passing a fractional time
		/// requires an explicit conversion that drops the fraction.
		/// </summary>
		public delegate bool RequestAIMatchRoundDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 gamemode , Int32 stage , Int32 score , Single hp , Single sp , Int32 time );
		/// <summary>
		/// This delegate, ReportAIMatchRewardDelegate and RequestAINextStageDelegate share win,
		/// gamemode, score and buffset, but not in one layout. The reward variant drops both Int16
		/// keys. The next-stage variant inserts modelevel between gamemode and score.
		/// </summary>
		public delegate bool ReportAIMatchResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean win , Int32 gamemode , Int32 score , Int16 charreckey , Int16 equipitemreckey , UInt32 buffset );
		public delegate bool ReportAIMatchRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean win , Int32 gamemode , Int32 score , UInt32 buffset );
		public delegate bool RequestAINextStageDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean win , Int32 gamemode , Int32 modelevel , Int32 score , Int16 charreckey , Int16 equipitemreckey , UInt32 buffset );
		/// <summary>
		/// Takes a single Int16 reckey, the same lone argument used by RequestAddHeartDelegate,
		/// RequestAddPointDelegate and the item-use delegates further down.
		/// </summary>
		public delegate bool RequestAddBadgeDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		/// <summary>
		/// The single argument is a Protocol.billing_info value, so this delegate's shape follows
		/// whatever that type defines.
		/// </summary>
		public delegate bool RequestAddCashDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Protocol.billing_info billinginfo );
		public delegate bool RequestAddCharDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey , Boolean isbuymedal );
		public delegate bool RequestAddHeartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		/// <summary>
		/// RequestAddHeartItemDelegate, RequestAddItemDelegate and RequestAddPunchDelegate have
		/// identical parameter lists: Int16 itemreckey, Int32 itemtype, Boolean isbuymedal.
		/// RequestAddCharDelegate above ends with the same Boolean but has no itemtype.
		/// </summary>
		public delegate bool RequestAddHeartItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 itemreckey , Int32 itemtype , Boolean isbuymedal );
		public delegate bool RequestAddInviteDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String inviteid );
		public delegate bool RequestAddItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 itemreckey , Int32 itemtype , Boolean isbuymedal );
		public delegate bool RequestAddPointDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		public delegate bool RequestAddPunchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 itemreckey , Int32 itemtype , Boolean isbuymedal );
		/// <summary>
		/// Like the billing call, the whole payload is one Protocol type, here cert_info.
		/// </summary>
		public delegate bool RequestCertDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Protocol.cert_info info );
		/// <summary>
		/// The member is identified by an Int64 key while the new rank is an Int32, so the two
		/// cannot be swapped without a compile error.
		/// </summary>
		public delegate bool RequestChangeGuildMemberRankDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 MemberDBKey , Int32 Rank );
		public delegate bool RequestChangeGuildNoticeDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String strstring , Boolean bnotice );
		/// <summary>
		/// The guild calls run from here through RequestInviteGuildConfirmDelegate. Six of these
		/// sixteen take nothing beyond sender and context. The others carry an Int64 key, a String,
		/// an Int32 page or a Boolean.
		/// </summary>
		public delegate bool RequestCreateGuildDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String guildname );
		public delegate bool RequestJoinGuildDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 guilddbkey );
		public delegate bool RequestDeleteGuildDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestMyGuildUIDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestOpenGuildUIDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestInviteGuildDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String strUserName );
		public delegate bool RequestOpenGuildWaitUserDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestJoinGuildCancleDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// RequestJoinGuildAcceptDelegate and RequestJoinGuildCancleToMasterDelegate both take a
		/// single Int64 UserDBKey, and RequestLeaveGuildToMasterDelegate takes an Int64 MemberDBKey
		/// in the same position.
		/// </summary>
		public delegate bool RequestJoinGuildAcceptDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 UserDBKey );
		public delegate bool RequestJoinGuildCancleToMasterDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 UserDBKey );
		public delegate bool RequestLeaveGuildDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestLeaveGuildToMasterDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 MemberDBKey );
		/// <summary>
		/// The page index is a signed Int32, so the type itself does not exclude negative values.
		/// </summary>
		public delegate bool RequestOpenGuildListUIDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 iPage  );
		/// <summary>
		/// Every call carries both a guild name and an Int64 guild key, with the name first.
		/// </summary>
		public delegate bool RequestSearchGuildInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String GuildName , Int64 GuildDBKey );
		public delegate bool RequestJoinGuildOnOffDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean bState  );
		/// <summary>
		/// Arguments arrive as String, Boolean, Int64, so each slot has its own type and a
		/// misordered handler fails to compile.
		/// </summary>
		public delegate bool RequestInviteGuildConfirmDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String strGuildName , Boolean bConfirm , Int64 MasterDBKey );
		/// <summary>
		/// TestPingPacketDelegate carries a String, while ReportPingTestDelegate carries an Int64
		/// time; only the latter has a numeric payload.
		/// </summary>
		public delegate bool TestPingPacketDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String text );
		public delegate bool ReportPingTestDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 time );
		public delegate bool RequestChangeNickDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String nickname );
		/// <summary>
		/// region is Int32 and reckey is Int16; RequestConfirmRegionDelegate takes the same region
		/// type alone.
		/// </summary>
		public delegate bool RequestChangeRegionDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 region , Int16 reckey );
		public delegate bool RequestCharInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestClientLoginErrorDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String strErrorLog );
		public delegate bool RequestConfirmRegionDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 region );
		public delegate bool RequestCouponDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String couponid );
		/// <summary>
		/// The two Int16 keys here are charreckey then dressreckey, while
		/// RequestDressSocketDelegate takes the same two types in the reverse order, dressreckey
		/// then charreckey.
		/// </summary>
		public delegate bool RequestDressOptionDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 charreckey , Int16 dressreckey , Int32 optionindex );
		public delegate bool RequestDressSocketDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 dressreckey , Int16 charreckey );
		/// <summary>
		/// RequestEnchantItemDelegate, RequestEnchantSpiritDelegate and RequestMixSpiritDelegate
		/// all take an Int64 itemdbkey followed by an Int64 subitemdbkey. Swapping the two keys
		/// compiles.
		/// </summary>
		public delegate bool RequestEnchantItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey , Int64 subitemdbkey );
		public delegate bool RequestEnchantSpiritDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey , Int64 subitemdbkey );
		/// <summary>
		/// Item and character are keyed by different widths, Int64 for the database item and Int16
		/// for the character record, followed by the equip flag and an Int32 slot.
		/// </summary>
		public delegate bool RequestEquipInvenItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey , Int16 charreckey , Boolean equip , Int32 slotnum );
		public delegate bool RequestEquipItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey , Boolean equip );
		public delegate bool RequestEquipSpiritDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey , Boolean equip , Int32 slotnum );
		public delegate bool RequestGiftHeartListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// Two Boolean flags follow the String id. As they share a type, isboast and isnoscore
		/// depend on position only.
		/// </summary>
		public delegate bool RequestGiveHeartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String neighborid , Boolean isboast , Boolean isnoscore );
		public delegate bool RequestIncreaseInvenCountDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestInviteListDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestItemInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestEventPrizeDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String eventname );
		/// <summary>
		/// Ends with the Int16 charkey, dresskey, subdresskey trio that also closes
		/// RequestConfirmLadderMatchDelegate, RequestUserMatchDelegate,
		/// RequestConfirmUserMatchDelegate and, with capitalised names,
		/// RequestSearchTournamentDelegate.
		/// </summary>
		public delegate bool RequestLadderMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean revenge , String id , Int16 charkey , Int16 dresskey , Int16 subdresskey );
		/// <summary>
		/// maxhp and hp are both Int32 here, unlike the Single hp in RequestAIMatchRoundDelegate.
		/// </summary>
		public delegate bool ReportLadderMatchResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean win , Int32 maxhp , Int32 hp );
		public delegate bool RequestConfirmLadderMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String matchid , Boolean confirm , Int16 charkey , Int16 dresskey , Int16 subdresskey );
		public delegate bool RequestLadderMatchOnOffDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean on );
		public delegate bool RequestLogoutDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestExMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 charreckey );
		public delegate bool RequestLadderMatchCancelDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// The four login arguments are all Strings in the fixed order id, password, nickname,
		/// photourl. A swapped pair compiles without error. RequestRegisterDelegate uses the same
		/// first three in the same order.
		/// </summary>
		public delegate bool RequestLoginDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String id , String password , String nickname , String photourl );
		public delegate bool RequestMemoTakeItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 memodbkey , Int64 itemdbkey );
		public delegate bool RequestMixSpiritDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey , Int64 subitemdbkey );
		public delegate bool RequestMoveAllItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestMoveItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey );
		/// <summary>
		/// neighborlist is a ProudNet FastArray of String, delivered together with the begin and
		/// end flags in a single call.
		/// </summary>
		public delegate bool RequestNeighborInfoDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Nettention.Proud.FastArray< String > neighborlist , Boolean begin , Boolean end );
		public delegate bool RequestOpenGachaBoxDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 boxreckey );
		/// <summary>
		/// serverversion is an Int32; RequestServerDelegate pairs the same type with a String id
		/// placed before it.
		/// </summary>
		public delegate bool RequestPrepareDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 serverversion );
		public delegate bool RequestQuestRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 questid );
		/// <summary>
		/// Carries an Int16 questid, an Int32 value and a Boolean bgem, so each argument has its
		/// own type.
		/// </summary>
		public delegate bool RequestQuestUpdateDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 questid , Int32 value , Boolean bgem );
		public delegate bool RequestRandomItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 itemreckey , Int32 itemtype , UInt32 buffset );
		public delegate bool RequestConfirmRewardBoxDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String boxrecid );
		public delegate bool RequestRegionGetMedalDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestWorldGetMedalDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// memolist is a FastArray of Protocol.memo_info, placed between the bReadAll flag before
		/// it and the bEnd flag after it.
		/// </summary>
		public delegate bool RequestReadGiftHeartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean bReadAll , Nettention.Proud.FastArray< Protocol.memo_info > memolist , Boolean bEnd );
		public delegate bool RequestRegisterDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String id , String password , String nickname );
		/// <summary>
		/// bodytype is a Byte, limiting it to 0 through 255.
		/// </summary>
		public delegate bool RequestReinforceCharDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 charreckey , Byte bodytype );
		public delegate bool RequestReinforceItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 itemreckey );
		public delegate bool RequestRevengeRemoveDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String id );
		public delegate bool RequestRevengeTakeHeartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String id );
		public delegate bool RequestReviewDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestRootingDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean bRooting );
		public delegate bool RequestSaveOptionDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , UInt32 option );
		public delegate bool RequestSellAllInvenItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestSellInvenItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 itemdbkey );
		public delegate bool RequestServerDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String id , Int32 serverversion );
		/// <summary>
		/// MedalRecKey is an Int32 here, while RequestSpiritOpenDelegate keys its egg with an
		/// Int16.
		/// </summary>
		public delegate bool RequestSpiritMedalGachaDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 MedalRecKey );
		public delegate bool RequestSpiritOpenDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 EggRecKey );
		public delegate bool RequestSpiritRankGachaDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestTryCashDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		/// <summary>
		/// RequestUseItemCheckDelegate, RequestUseItemDelegate and ReportUseItemDelegate all take
		/// one Int16 reckey and nothing else, so only the delegate type tells them apart.
		/// </summary>
		public delegate bool RequestUseItemCheckDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		public delegate bool RequestUseItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		public delegate bool ReportUseItemDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 reckey );
		/// <summary>
		/// matchid and nickname are both Strings around a Byte usermatchtype, followed by the
		/// shared Int16 character and dress trio.
		/// </summary>
		public delegate bool RequestUserMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String matchid , Byte usermatchtype , String nickname , Int16 charkey , Int16 dresskey , Int16 subdresskey );
		/// <summary>
		/// Its parameter list is identical to RequestConfirmLadderMatchDelegate: String matchid,
		/// Boolean confirm, then the three Int16 keys.
		/// </summary>
		public delegate bool RequestConfirmUserMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String matchid , Boolean confirm , Int16 charkey , Int16 dresskey , Int16 subdresskey );
		public delegate bool ReportUserMatchReadyDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool ReportVSStartDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool ReportPopupConfirmedDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int64 key );
		/// <summary>
		/// RequestUserMatchSelectCharDelegate and ReportUserMatchPickCharDelegate have identical
		/// parameters: charreckey, equipitemreckey, subdresskey, all Int16.
		/// </summary>
		public delegate bool RequestUserMatchSelectCharDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 charreckey , Int16 equipitemreckey , Int16 subdresskey );
		public delegate bool ReportUserMatchPickCharDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 charreckey , Int16 equipitemreckey , Int16 subdresskey );
		public delegate bool ReportUserMatchWaitTimeOutDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool ReportGiveupMatchDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool ReportConfirmWithdrawalDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean confirm );
		public delegate bool ReportUserPauseDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean pause );
		/// <summary>
		/// After the Boolean win come six Int32 values: wincount, score, maxhp, hp and time. Since
		/// they share one type, only their position distinguishes them.
		/// </summary>
		public delegate bool ReportUserMatchResultDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Boolean win , Int32 wincount , Int32 score , Int32 maxhp , Int32 hp , Int32 time );
		public delegate bool RequestWithdrawalDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestCrossPromotionDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool ReportCPIDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String campaignid );
		/// <summary>
		/// As with the other certificate call, the payload is a single Protocol type, here
		/// china_cert_info; RequestChinaWebCertDelegate instead takes a plain String.
		/// </summary>
		public delegate bool RequestChinaCertDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Protocol.china_cert_info chinainfo );
		public delegate bool RequestChinaWebCertDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , String strauthorization );
		/// <summary>
		/// iReague is a signed Int32.
		/// </summary>
		public delegate bool RequestOpenTournamentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 iReague );
		public delegate bool RequestSearchTournamentDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int16 CharKey , Int16 DressKey , Int16 SubDressKey );
		public delegate bool RequestSearchTournamentCancleDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		public delegate bool RequestTournamentSeasonRewardDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// The whole payload is one Protocol.hack_report value; RequestHackTimeDelegate below
		/// carries nothing but sender and context.
		/// </summary>
		public delegate bool RequestHackMissileLogDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Protocol.hack_report HackReport );
		public delegate bool RequestHackTimeDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext  );
		/// <summary>
		/// scenetype is an Int32.
		/// </summary>
		public delegate bool ReportRefreshDelegate( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Int32 scenetype );
		/// <summary>
		/// Overrides RmiStub's lower bound with a constant. The explicit cast converts the integer
		/// 1000 into an RmiID on each read.
		/// </summary>
		public override Nettention.Proud.RmiID FirstRmiID
		{
			get { return (Nettention.Proud.RmiID) 1000; }
		}
		/// <summary>
		/// Overrides the upper bound. With FirstRmiID, this spans 1130 - 1000 + 1 = 131 IDs if both
		/// ends are counted. Changing either constant changes the range this stub reports to the
		/// ProudNet runtime.
		/// </summary>
		public override Nettention.Proud.RmiID LastRmiID
		{
			get { return (Nettention.Proud.RmiID) 1130; }
		}
} // end of class
} // end of namespace
