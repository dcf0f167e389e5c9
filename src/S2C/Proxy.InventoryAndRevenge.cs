/*
 * Builds and sends outgoing remote-method calls over the Nettention.Proud RMI layer, one method
 * per call kind, using numeric RmiIDs 2085 through 2109. Each method creates a fresh Message,
 * writes its fixed RmiID first, appends its arguments in parameter order through a Marshaler, and
 * hands the message to the inherited RmiSend with that same ID and a matching RmiName_ value. Most
 * call kinds come as two overloads: one takes a single HostID and wraps it in a one-element array,
 * the other takes a HostID array for several recipients. No state is kept between calls, so each
 * message is built from scratch and nothing has to be called first.
 */
namespace S2C
{
	public partial class Proxy :
		Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Multi-recipient form: the caller's HostID array goes straight to RmiSend, so every host
		/// in it receives the identical payload. The payload is five fields in this order: int
		/// result, long itemdbkey, short charreckey, bool equip, int slotnum. The receiving side
		/// reads them back in the same order and at the same widths, so reordering these writes or
		/// changing a parameter type (for example short to int) shifts every later field and breaks
		/// decoding.
		/// </summary>
		public bool ResultEquipInvenItem( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey, short charreckey, bool equip, int slotnum) 
		{
			// A new Message is made on each call, so concurrent sends never share a buffer and
			// nothing from an earlier call leaks into this payload.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The RmiID is the identifier the receiver dispatches on. The same number appears
			// again in the RmiSend call below, and the two must stay equal for the header and the
			// send to describe the same call.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2085;
			// The ID is written before any argument, so it sits at the front of the payload where
			// the receiver reads it first to pick the handler.
			__msg.Write(__rmiID);
			// Arguments are appended one after another with no field tags, so only their order and
			// types define the wire format.
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, charreckey ); 
			Nettention.Proud.Marshaler.Write( __msg, equip ); 
			Nettention.Proud.Marshaler.Write( __msg, slotnum ); 
			// Whatever bool RmiSend returns is passed back unchanged; this method adds no checks
			// of its own.
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultEquipInvenItem, (Nettention.Proud.RmiID)2085); 
		}
		/// <summary>
		/// Single-recipient form: it writes the same two fields as the array overload (int result,
		/// then long itemdbkey) under the same ID 2086. The two overloads differ only in how the
		/// recipient list is formed, so a format change must be made in both.
		/// </summary>
		public bool ResultSellInvenItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2086;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			// RmiSend takes an array of hosts, so the lone HostID is wrapped in a new one-element
			// array, giving a list of exactly one recipient.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// The single-host array, the caller's context, the built message, the name value and
			// ID 2086 are forwarded together; the ID here repeats the one written into the header.
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultSellInvenItem, (Nettention.Proud.RmiID)2086); 
		}
		/// <summary>
		/// Same payload and ID as the single-host overload above; the caller's array is used
		/// directly instead of a wrapper.
		/// </summary>
		public bool ResultSellInvenItem( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2086;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultSellInvenItem, (Nettention.Proud.RmiID)2086); 
		}
		/// <summary>
		/// Payload is int result followed by long itemdbkey under ID 2087, the same field layout as
		/// the 2086 call. Only the ID tells the receiver which of the two calls this is.
		/// </summary>
		public bool ResultMoveItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2087;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultMoveItem, (Nettention.Proud.RmiID)2087); 
		}
		public bool ResultMoveItem( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2087;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultMoveItem, (Nettention.Proud.RmiID)2087); 
		}
		/// <summary>
		/// Payload is long key, then two strings, comment and weburl, under ID 2088. Strings are
		/// written through the same Marshaler in sequence, so the receiver must read the long
		/// before the strings.
		/// </summary>
		public bool InformPopup(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long key, string comment, string weburl) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2088;
			__msg.Write(__rmiID);
			// The long key goes first, ahead of both strings.
			Nettention.Proud.Marshaler.Write( __msg, key ); 
			Nettention.Proud.Marshaler.Write( __msg, comment ); 
			Nettention.Proud.Marshaler.Write( __msg, weburl ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformPopup, (Nettention.Proud.RmiID)2088); 
		}
		public bool InformPopup( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,long key, string comment, string weburl) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2088;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, key ); 
			Nettention.Proud.Marshaler.Write( __msg, comment ); 
			Nettention.Proud.Marshaler.Write( __msg, weburl ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformPopup, (Nettention.Proud.RmiID)2088); 
		}
		/// <summary>
		/// Carries only one int result under ID 2089. This is the smallest message in the group:
		/// the ID plus a single field.
		/// </summary>
		public bool ResultSellAllInvenItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2089;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultSellAllInvenItem, (Nettention.Proud.RmiID)2089); 
		}
		public bool ResultSellAllInvenItem( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2089;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultSellAllInvenItem, (Nettention.Proud.RmiID)2089); 
		}
		/// <summary>
		/// Payload is int result then int invencount under ID 2090. Both are 32-bit ints, so
		/// swapping their order would still decode on the receiver but with the two values
		/// exchanged, with no error raised.
		/// </summary>
		public bool ResultIncreaseInvenCount(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, int invencount) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2090;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, invencount ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultIncreaseInvenCount, (Nettention.Proud.RmiID)2090); 
		}
		public bool ResultIncreaseInvenCount( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, int invencount) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2090;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, invencount ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultIncreaseInvenCount, (Nettention.Proud.RmiID)2090); 
		}
		/// <summary>
		/// Payload is int days then int badge under ID 2091. Like the 2090 call, two same-typed
		/// fields make an order mix-up silent rather than a decode failure.
		/// </summary>
		public bool InformLoginEventReward(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int days, int badge) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2091;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, days ); 
			Nettention.Proud.Marshaler.Write( __msg, badge ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformLoginEventReward, (Nettention.Proud.RmiID)2091); 
		}
		public bool InformLoginEventReward( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int days, int badge) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2091;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, days ); 
			Nettention.Proud.Marshaler.Write( __msg, badge ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformLoginEventReward, (Nettention.Proud.RmiID)2091); 
		}
		/// <summary>
		/// Carries a single bool under ID 2092. The parameter name on is a plain C# identifier here
		/// and is written as one bool field.
		/// </summary>
		public bool InformLadderMatchOnOff(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,bool on) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2092;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, on ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformLadderMatchOnOff, (Nettention.Proud.RmiID)2092); 
		}
		public bool InformLadderMatchOnOff( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,bool on) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2092;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, on ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformLadderMatchOnOff, (Nettention.Proud.RmiID)2092); 
		}
		/// <summary>
		/// Payload is long time then bool bpenalty under ID 2093. The time value is marshaled as a
		/// 64-bit long, so the receiver must read it at that width before the bool.
		/// </summary>
		public bool InformLadderMatchUserPing(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long time, bool bpenalty) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2093;
			__msg.Write(__rmiID);
			// The long comes first; the bool follows at a fixed position right after it.
			Nettention.Proud.Marshaler.Write( __msg, time ); 
			Nettention.Proud.Marshaler.Write( __msg, bpenalty ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformLadderMatchUserPing, (Nettention.Proud.RmiID)2093); 
		}
		public bool InformLadderMatchUserPing( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,long time, bool bpenalty) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2093;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, time ); 
			Nettention.Proud.Marshaler.Write( __msg, bpenalty ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformLadderMatchUserPing, (Nettention.Proud.RmiID)2093); 
		}
		/// <summary>
		/// Payload is int gamemode then uint rewardstage under ID 2094. rewardstage is unsigned, so
		/// the receiver must read it as a uint; reading it as a signed int would turn values above
		/// int.MaxValue negative, such as 2147483648 being read as -2147483648.
		/// </summary>
		public bool InformRewardStage(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int gamemode, uint rewardstage) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2094;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, gamemode ); 
			// The Marshaler overload is chosen by the uint static type, so changing the parameter
			// type would change what is written.
			Nettention.Proud.Marshaler.Write( __msg, rewardstage ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformRewardStage, (Nettention.Proud.RmiID)2094); 
		}
		public bool InformRewardStage( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int gamemode, uint rewardstage) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2094;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, gamemode ); 
			Nettention.Proud.Marshaler.Write( __msg, rewardstage ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformRewardStage, (Nettention.Proud.RmiID)2094); 
		}
		/// <summary>
		/// Payload is int result, int testid, then string weburl under ID 2095. The two ints come
		/// first and the string last.
		/// </summary>
		public bool ResultEventPrize(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, int testid, string weburl) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2095;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, testid ); 
			Nettention.Proud.Marshaler.Write( __msg, weburl ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultEventPrize, (Nettention.Proud.RmiID)2095); 
		}
		public bool ResultEventPrize( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, int testid, string weburl) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2095;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, testid ); 
			Nettention.Proud.Marshaler.Write( __msg, weburl ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultEventPrize, (Nettention.Proud.RmiID)2095); 
		}
		/// <summary>
		/// Payload is int region followed by a FastArray of Protocol.ladder_ranking_info under ID
		/// 2096.
		/// </summary>
		public bool InformLadderRankingInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int region,Nettention.Proud.FastArray<Protocol.ladder_ranking_info> RankingList) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2096;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, region ); 
			// The list goes through Protocol.Marshaler rather than Nettention.Proud.Marshaler,
			// because the element type is defined in Protocol and its write routine lives there.
			// The receiver must use the matching Protocol read routine for the list.
			Protocol.Marshaler.Write( __msg, RankingList ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformLadderRankingInfo, (Nettention.Proud.RmiID)2096); 
		}
		public bool InformLadderRankingInfo( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int region,Nettention.Proud.FastArray<Protocol.ladder_ranking_info> RankingList) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2096;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, region ); 
			Protocol.Marshaler.Write( __msg, RankingList ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformLadderRankingInfo, (Nettention.Proud.RmiID)2096); 
		}
		/// <summary>
		/// Payload is int result then string couponid under ID 2097. The coupon id travels as a
		/// string, not a number.
		/// </summary>
		public bool ResultCoupon(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, string couponid) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2097;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, couponid ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultCoupon, (Nettention.Proud.RmiID)2097); 
		}
		public bool ResultCoupon( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, string couponid) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2097;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, couponid ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultCoupon, (Nettention.Proud.RmiID)2097); 
		}
		/// <summary>
		/// Payload is int result, long itemdbkey, then short luckyreckey under ID 2098. The fields
		/// have three different widths (32, 64 and 16 bits), so each Marshaler call depends on the
		/// parameter's declared type.
		/// </summary>
		public bool ResultEnchantItem(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey, short luckyreckey) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2098;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			// The short is written last; widening it to int would add bytes to the payload and the
			// receiver's read would no longer line up.
			Nettention.Proud.Marshaler.Write( __msg, luckyreckey ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultEnchantItem, (Nettention.Proud.RmiID)2098); 
		}
		public bool ResultEnchantItem( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, long itemdbkey, short luckyreckey) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2098;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, luckyreckey ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultEnchantItem, (Nettention.Proud.RmiID)2098); 
		}
		/// <summary>
		/// Payload is long itemdbkey, long subitemdbkey, short changereckey, then bool bspirit
		/// under ID 2099. There is no result field; the message opens directly with the two longs.
		/// </summary>
		public bool InformChangeItemRecord(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long itemdbkey, long subitemdbkey, short changereckey, bool bspirit) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2099;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, subitemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, changereckey ); 
			// The bool closes the payload, after the short.
			Nettention.Proud.Marshaler.Write( __msg, bspirit ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformChangeItemRecord, (Nettention.Proud.RmiID)2099); 
		}
		public bool InformChangeItemRecord( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,long itemdbkey, long subitemdbkey, short changereckey, bool bspirit) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2099;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, subitemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, changereckey ); 
			Nettention.Proud.Marshaler.Write( __msg, bspirit ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformChangeItemRecord, (Nettention.Proud.RmiID)2099); 
		}
		/// <summary>
		/// Payload is long itemdbkey, long subitemdbkey, then int grade under ID 2100. The same two
		/// leading longs appear in the 2099 and 2101 calls, and the trailing field's type tells the
		/// three apart.
		/// </summary>
		public bool InformChangeItemGrade(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long itemdbkey, long subitemdbkey, int grade) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2100;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, subitemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, grade ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformChangeItemGrade, (Nettention.Proud.RmiID)2100); 
		}
		public bool InformChangeItemGrade( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,long itemdbkey, long subitemdbkey, int grade) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2100;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, subitemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, grade ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformChangeItemGrade, (Nettention.Proud.RmiID)2100); 
		}
		/// <summary>
		/// Payload is long itemdbkey, long subitemdbkey, then int exp under ID 2101. The layout is
		/// identical to the 2100 call, so only the RmiID separates the two on the receiving side.
		/// </summary>
		public bool InformChangeItemExp(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long itemdbkey, long subitemdbkey, int exp) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2101;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, subitemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, exp ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformChangeItemExp, (Nettention.Proud.RmiID)2101); 
		}
		public bool InformChangeItemExp( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,long itemdbkey, long subitemdbkey, int exp) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2101;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, itemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, subitemdbkey ); 
			Nettention.Proud.Marshaler.Write( __msg, exp ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformChangeItemExp, (Nettention.Proud.RmiID)2101); 
		}
		/// <summary>
		/// The only payload under ID 2102 is one FastArray of Protocol.revenge_info; no count or
		/// other field is written separately by this method.
		/// </summary>
		public bool InformRevengeList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Nettention.Proud.FastArray<Protocol.revenge_info> revengelist) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2102;
			__msg.Write(__rmiID);
			// As with the ranking list, the Protocol type's array is written by
			// Protocol.Marshaler, which owns that element type's format.
			Protocol.Marshaler.Write( __msg, revengelist ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformRevengeList, (Nettention.Proud.RmiID)2102); 
		}
		public bool InformRevengeList( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Nettention.Proud.FastArray<Protocol.revenge_info> revengelist) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2102;
			__msg.Write(__rmiID);
			Protocol.Marshaler.Write( __msg, revengelist ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformRevengeList, (Nettention.Proud.RmiID)2102); 
		}
		/// <summary>
		/// Payload is a single string id under ID 2103.
		/// </summary>
		public bool InformDeleteRevenge(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string id) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2103;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, id ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformDeleteRevenge, (Nettention.Proud.RmiID)2103); 
		}
		public bool InformDeleteRevenge( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,string id) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2103;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, id ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformDeleteRevenge, (Nettention.Proud.RmiID)2103); 
		}
		/// <summary>
		/// Payload is one int result under ID 2104, the same layout as the 2089 call; only the ID
		/// differs.
		/// </summary>
		public bool ResultRevengeRemove(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2104;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultRevengeRemove, (Nettention.Proud.RmiID)2104); 
		}
		public bool ResultRevengeRemove( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2104;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultRevengeRemove, (Nettention.Proud.RmiID)2104); 
		}
		/// <summary>
		/// Payload is int result, string id, then bool takeonoff under ID 2105. The string sits
		/// between the int and the bool, so the receiver must read the string before it can reach
		/// the bool.
		/// </summary>
		public bool ResultRevengeTakeHeart(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, string id, bool takeonoff) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2105;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, id ); 
			// Written last, after the variable-length string.
			Nettention.Proud.Marshaler.Write( __msg, takeonoff ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultRevengeTakeHeart, (Nettention.Proud.RmiID)2105); 
		}
		public bool ResultRevengeTakeHeart( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, string id, bool takeonoff) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2105;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, id ); 
			Nettention.Proud.Marshaler.Write( __msg, takeonoff ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultRevengeTakeHeart, (Nettention.Proud.RmiID)2105); 
		}
		/// <summary>
		/// Payload is short charreckey then int count under ID 2106. The short is written at its
		/// own width before the int.
		/// </summary>
		public bool InformLadderPlayCount(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,short charreckey, int count) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2106;
			__msg.Write(__rmiID);
			// The short goes first; the receiver must read a 16-bit value here before the 32-bit
			// count.
			Nettention.Proud.Marshaler.Write( __msg, charreckey ); 
			Nettention.Proud.Marshaler.Write( __msg, count ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformLadderPlayCount, (Nettention.Proud.RmiID)2106); 
		}
		public bool InformLadderPlayCount( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,short charreckey, int count) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2106;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, charreckey ); 
			Nettention.Proud.Marshaler.Write( __msg, count ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformLadderPlayCount, (Nettention.Proud.RmiID)2106); 
		}
		/// <summary>
		/// Payload is one string id under ID 2107, the same layout as the 2103 call with a
		/// different ID.
		/// </summary>
		public bool InformLadderMatchUserID(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,string id) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2107;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, id ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_InformLadderMatchUserID, (Nettention.Proud.RmiID)2107); 
		}
		public bool InformLadderMatchUserID( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,string id) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2107;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, id ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_InformLadderMatchUserID, (Nettention.Proud.RmiID)2107); 
		}
		/// <summary>
		/// Payload is int result then int region under ID 2108.
		/// </summary>
		public bool ResultConfirmRegion(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, int region) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2108;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, region ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultConfirmRegion, (Nettention.Proud.RmiID)2108); 
		}
		public bool ResultConfirmRegion( Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int result, int region) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2108;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, region ); 
			return base.RmiSend(remotes,rmiContext, __msg, RmiName_ResultConfirmRegion, (Nettention.Proud.RmiID)2108); 
		}
		/// <summary>
		/// Single-recipient form for ID 2109, with the same int result, int region layout as the
		/// 2108 call. Only the ID tells the receiver which of the two it is.
		/// </summary>
		public bool ResultChangeRegion(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int result, int region) 
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2109;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write( __msg, result ); 
			Nettention.Proud.Marshaler.Write( __msg, region ); 
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// As in every single-host overload, the one-element array built just above is what
			// RmiSend receives, and ID 2109 is repeated to match the header written first.
			return base.RmiSend(__sendTo,rmiContext, __msg, RmiName_ResultChangeRegion, (Nettention.Proud.RmiID)2109); 
		}
	}
}
