/*
 * Builds and sends server-to-client tournament and event messages through a Nettention.Proud RMI
 * proxy. Each call has two overloads: one takes a single HostID and wraps it in a one-element
 * array, the other takes an array of recipients, and both hand a freshly built Message to the base
 * RmiSend. Every message starts with its numeric RmiID, followed by the arguments in parameter
 * order, so the receiving side must read them back in the same order and with the same types.
 * Plain values and strings go through Marshaler, while structs and FastArray lists go through
 * Protocol.Marshaler. The FirstRmiID and LastRmiID overrides give the range that every ID written
 * here falls inside.
 */
namespace S2C
{
	using Nettention.Proud;
	public partial class Proxy : RmiProxy
	{
		
		//------------------------------------------------------------------------
		// S2C.InformRankReward
		/// Method to call stub after getting caller
		public bool InformRankReward(HostID remote, RmiContext rmiContext ,
					int		rank)
		{
			// Each call allocates its own Message and keeps no reference to it, so no buffer is
			// shared between calls or overloads.
			Message msg = new Message();
			// The ID is written first so the receiver can choose the handler before reading any
			// argument. The same value is passed again to RmiSend, and the two copies must stay
			// equal.
			RmiID rmiID = (RmiID)2157;
			msg.Write(rmiID);
			// rank is the only payload and follows directly after the ID.
			Marshaler.Write(msg,rank);

			// Wrapping the single target in a one-element array lets this overload use the same
			// array-based RmiSend as the multi-target overload.
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// The bool from RmiSend is returned unchanged. Nothing here checks it, retries, or
			// disposes the message.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformRankReward, (RmiID)2157);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformRankReward(HostID[] remotes, RmiContext rmiContext ,
					int		rank)
		{
			// The array overload has the same body without the wrapping. remotes is passed through
			// as given, so its contents alone decide who receives the message.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2157;
			msg.Write(rmiID);
			// This write sequence must match the single-target overload above, because both use ID
			// 2157 and reach the same reader.
			Marshaler.Write(msg,rank);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformRankReward, (RmiID)2157);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformEventProductList
		/// Method to call stub after getting caller
		public bool InformEventProductList(HostID remote, RmiContext rmiContext ,
					bool	bEventProduct,
					bool	bMonthPay)
		{
			// Same pattern as InformRankReward, but with ID 2158 and two flags.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2158;
			msg.Write(rmiID);
			// bEventProduct is written before bMonthPay. Both are bool, so swapping the two writes
			// would still decode without error, but each flag would be read as the other.
			Marshaler.Write(msg,bEventProduct);
			Marshaler.Write(msg,bMonthPay);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient under ID 2158 and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformEventProductList, (RmiID)2158);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformEventProductList(HostID[] remotes, RmiContext rmiContext ,
					bool	bEventProduct,
					bool	bMonthPay)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2158;
			msg.Write(rmiID);
			Marshaler.Write(msg,bEventProduct);
			// Keep the bool order identical to the single-target overload so one reader handles
			// both.
			Marshaler.Write(msg,bMonthPay);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformEventProductList, (RmiID)2158);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformHack
		/// Method to call stub after getting caller
		public bool InformHack(HostID remote, RmiContext rmiContext )
		{
			// InformHack has no arguments, so the message is the ID alone and its arrival is the
			// whole signal.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2159;
			// With nothing written after the ID, a receiver that tried to read a field here would
			// run past the end of the message.
			msg.Write(rmiID);
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Same single-recipient wrapping as the other calls, under ID 2159.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformHack, (RmiID)2159);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformHack(HostID[] remotes, RmiContext rmiContext )
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2159;
			msg.Write(rmiID);
			// The multi-target form sends the same ID-only message to every entry in remotes.
			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformHack, (RmiID)2159);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformMyTournamentInfo
		/// Method to call stub after getting caller
		public bool InformMyTournamentInfo(HostID remote, RmiContext rmiContext ,
					int		result,
					Protocol.my_tournament_info	MyTRInfo)
		{
			// Carries a result code and a structured record under ID 2160.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2160;
			msg.Write(rmiID);
			// result is written as an int before the record, so the receiver reads the code first.
			Marshaler.Write(msg,result);
// MyTRInfo is a Protocol type, so it goes through Protocol.Marshaler, which decides its field
// layout inside the message.
Protocol.Marshaler.Write(msg,MyTRInfo);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformMyTournamentInfo, (RmiID)2160);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformMyTournamentInfo(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					Protocol.my_tournament_info	MyTRInfo)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2160;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// Must stay in step with the single-target overload: result first, then the record.
Protocol.Marshaler.Write(msg,MyTRInfo);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformMyTournamentInfo, (RmiID)2160);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentRankerInfo
		/// Method to call stub after getting caller
		public bool InformTournamentRankerInfo(HostID remote, RmiContext rmiContext ,
					int		result,
					FastArray<Protocol.tournament_info>		TRList)
		{
			// ID 2161 carries a result code and a list of records.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2161;
			msg.Write(rmiID);
			// result comes first, ahead of the list.
			Marshaler.Write(msg,result);
// The whole FastArray is written in one call by Protocol.Marshaler, which decides how the element
// count and the elements are laid out. An empty list is passed to it the same way.
Protocol.Marshaler.Write(msg,TRList);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentRankerInfo, (RmiID)2161);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentRankerInfo(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					FastArray<Protocol.tournament_info>		TRList)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2161;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// Same list write as the single-target form, so both produce identical bytes for the same
// arguments.
Protocol.Marshaler.Write(msg,TRList);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentRankerInfo, (RmiID)2161);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultSearchTournament
		/// Method to call stub after getting caller
		public bool ResultSearchTournament(HostID remote, RmiContext rmiContext ,
					int		result)
		{
			// ID 2162 carries only a result code.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2162;
			msg.Write(rmiID);
			// The single int follows the ID. The code gives its values no meaning; the receiver
			// interprets them.
			Marshaler.Write(msg,result);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultSearchTournament, (RmiID)2162);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultSearchTournament(HostID[] remotes, RmiContext rmiContext ,
					int		result)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2162;
			msg.Write(rmiID);
			// Same one-field layout as the single-target overload.
			Marshaler.Write(msg,result);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultSearchTournament, (RmiID)2162);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentRoom
		/// Method to call stub after getting caller
		public bool InformTournamentRoom(HostID remote, RmiContext rmiContext ,
					int		result,
					FastArray<Protocol.tournament_match_info>		TRList,
					int		iTimeSec)
		{
			// ID 2163 mixes a list between two ints, which makes the field order matter most here.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2163;
			msg.Write(rmiID);
			// result is the first field after the ID.
			Marshaler.Write(msg,result);
// The list sits between the two ints, so the receiver must read it completely before iTimeSec
// lands at the right position. For example, reading a list of 3 entries as 2 would shift every
// later read.
Protocol.Marshaler.Write(msg,TRList);
// iTimeSec is the last field and can only be read after the list.
Marshaler.Write(msg,iTimeSec);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentRoom, (RmiID)2163);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentRoom(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					FastArray<Protocol.tournament_match_info>		TRList,
					int		iTimeSec)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2163;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// The list keeps its middle position here as well; moving it in one overload only would split the
// two layouts under the same ID.
Protocol.Marshaler.Write(msg,TRList);
// Trailing int, matching the single-target overload.
Marshaler.Write(msg,iTimeSec);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentRoom, (RmiID)2163);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultSearchTournamentCancle
		/// Method to call stub after getting caller
		public bool ResultSearchTournamentCancle(HostID remote, RmiContext rmiContext ,
					int		result)
		{
			// ID 2164, one result code, named ResultSearchTournamentCancle as declared.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2164;
			msg.Write(rmiID);
			// The single int payload follows the ID.
			Marshaler.Write(msg,result);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultSearchTournamentCancle, (RmiID)2164);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultSearchTournamentCancle(HostID[] remotes, RmiContext rmiContext ,
					int		result)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2164;
			msg.Write(rmiID);
			// Same one-field layout as above.
			Marshaler.Write(msg,result);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultSearchTournamentCancle, (RmiID)2164);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentRemainTime
		/// Method to call stub after getting caller
		public bool InformTournamentRemainTime(HostID remote, RmiContext rmiContext ,
					int		result,
					int		iTime)
		{
			// ID 2165 carries two ints.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2165;
			msg.Write(rmiID);
			// result is written before iTime.
			Marshaler.Write(msg,result);
// Both fields are int, so swapping their order would not fail. A result of 0 and a time of 30
// would simply arrive as 30 and 0.
Marshaler.Write(msg,iTime);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentRemainTime, (RmiID)2165);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentRemainTime(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					int		iTime)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2165;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// Keep iTime second to match the single-target form.
Marshaler.Write(msg,iTime);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentRemainTime, (RmiID)2165);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentEraseMember
		/// Method to call stub after getting caller
		public bool InformTournamentEraseMember(HostID remote, RmiContext rmiContext ,
					int		result,
					long		EraseDBKey)
		{
			// ID 2166 carries an int followed by a long.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2166;
			msg.Write(rmiID);
			// result comes first as an int.
			Marshaler.Write(msg,result);
// EraseDBKey is a long. The receiver must read it as a long, not an int, or the rest of the
// message is misaligned.
Marshaler.Write(msg,EraseDBKey);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentEraseMember, (RmiID)2166);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentEraseMember(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					long		EraseDBKey)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2166;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// The int-then-long order matches the single-target overload.
Marshaler.Write(msg,EraseDBKey);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentEraseMember, (RmiID)2166);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentConfirm
		/// Method to call stub after getting caller
		public bool InformTournamentConfirm(HostID remote, RmiContext rmiContext ,
					int		result,
					int		iTime,
					long		MatchUserDBKey)
		{
			// ID 2167 writes two ints and then a long.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2167;
			msg.Write(rmiID);
			// result, then iTime, then MatchUserDBKey; only the last field differs in type.
			Marshaler.Write(msg,result);
Marshaler.Write(msg,iTime);
// The long comes last, so any field added later would go after it.
Marshaler.Write(msg,MatchUserDBKey);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentConfirm, (RmiID)2167);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentConfirm(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					int		iTime,
					long		MatchUserDBKey)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2167;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
Marshaler.Write(msg,iTime);
// The long is written last here too, matching the single-target form.
Marshaler.Write(msg,MatchUserDBKey);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentConfirm, (RmiID)2167);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultTournamentMatch
		/// Method to call stub after getting caller
		public bool ResultTournamentMatch(HostID remote, RmiContext rmiContext ,
					int		result,
					string		MatchNickName,
					short		charkey,
					short		dresskey,
					short		subdresskey)
		{
			// ID 2168 writes an int, a string, then three shorts.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2168;
			msg.Write(rmiID);
			// result comes first, then MatchNickName through the same Marshaler used for the plain
			// values.
			Marshaler.Write(msg,result);
Marshaler.Write(msg,MatchNickName);
// charkey, dresskey and subdresskey are all short, so a reordering would decode silently with the
// values exchanged.
Marshaler.Write(msg,charkey);
Marshaler.Write(msg,dresskey);
Marshaler.Write(msg,subdresskey);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultTournamentMatch, (RmiID)2168);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultTournamentMatch(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					string		MatchNickName,
					short		charkey,
					short		dresskey,
					short		subdresskey)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2168;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// The string precedes the shorts, as in the single-target overload.
Marshaler.Write(msg,MatchNickName);
Marshaler.Write(msg,charkey);
Marshaler.Write(msg,dresskey);
// subdresskey is the final field under ID 2168.
Marshaler.Write(msg,subdresskey);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultTournamentMatch, (RmiID)2168);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultTournamentEnd
		/// Method to call stub after getting caller
		public bool ResultTournamentEnd(HostID remote, RmiContext rmiContext ,
					bool		bWin,
					int		iWinCount)
		{
			// ID 2169 writes a bool and then an int, with no result code.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2169;
			msg.Write(rmiID);
			// bWin is written first, then iWinCount.
			Marshaler.Write(msg,bWin);
Marshaler.Write(msg,iWinCount);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultTournamentEnd, (RmiID)2169);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultTournamentEnd(HostID[] remotes, RmiContext rmiContext ,
					bool		bWin,
					int		iWinCount)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2169;
			msg.Write(rmiID);
			Marshaler.Write(msg,bWin);
// Same bool-then-int layout as above.
Marshaler.Write(msg,iWinCount);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultTournamentEnd, (RmiID)2169);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultConfirmTournament
		/// Method to call stub after getting caller
		public bool ResultConfirmTournament(HostID remote, RmiContext rmiContext ,
					int		result,
					string		matchid,
					bool		aimode,
					short		charkey,
					short		dresskey,
					short		subdresskey)
		{
			// ID 2170 writes six fields: an int, a string, a bool and three shorts.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2170;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// matchid is written right after result and ahead of the aimode flag.
Marshaler.Write(msg,matchid);
Marshaler.Write(msg,aimode);
// The three trailing shorts follow the same order as in ResultTournamentMatch, but this message
// also has aimode and uses a different ID.
Marshaler.Write(msg,charkey);
Marshaler.Write(msg,dresskey);
Marshaler.Write(msg,subdresskey);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultConfirmTournament, (RmiID)2170);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultConfirmTournament(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					string		matchid,
					bool		aimode,
					short		charkey,
					short		dresskey,
					short		subdresskey)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2170;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// Keep matchid before aimode, as in the single-target form.
Marshaler.Write(msg,matchid);
Marshaler.Write(msg,aimode);
Marshaler.Write(msg,charkey);
Marshaler.Write(msg,dresskey);
// subdresskey is last, matching the single-target layout.
Marshaler.Write(msg,subdresskey);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultConfirmTournament, (RmiID)2170);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformPunchCount
		/// Method to call stub after getting caller
		public bool InformPunchCount(HostID remote, RmiContext rmiContext ,
					int		type,
					int		iPunchCount,
					int		iUpdateRemainSecond)
		{
			// ID 2171 writes three ints, the first named type rather than result.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2171;
			msg.Write(rmiID);
			// type, iPunchCount and iUpdateRemainSecond are all int, so their order here is the
			// only thing that tells them apart on receipt.
			Marshaler.Write(msg,type);
Marshaler.Write(msg,iPunchCount);
Marshaler.Write(msg,iUpdateRemainSecond);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformPunchCount, (RmiID)2171);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformPunchCount(HostID[] remotes, RmiContext rmiContext ,
					int		type,
					int		iPunchCount,
					int		iUpdateRemainSecond)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2171;
			msg.Write(rmiID);
			Marshaler.Write(msg,type);
Marshaler.Write(msg,iPunchCount);
// Same three-int order as the single-target overload.
Marshaler.Write(msg,iUpdateRemainSecond);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformPunchCount, (RmiID)2171);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentReward
		/// Method to call stub after getting caller
		public bool InformTournamentReward(HostID remote, RmiContext rmiContext ,
					int		result,
					short		WinKey)
		{
			// ID 2172 writes an int and then a short.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2172;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// WinKey is a short and must be read back as one.
Marshaler.Write(msg,WinKey);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentReward, (RmiID)2172);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentReward(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					short		WinKey)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2172;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// The short is written second here too.
Marshaler.Write(msg,WinKey);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentReward, (RmiID)2172);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultAddPunch
		/// Method to call stub after getting caller
		public bool ResultAddPunch(HostID remote, RmiContext rmiContext ,
					int		result)
		{
			// ID 2173 carries only a result code.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2173;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultAddPunch, (RmiID)2173);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultAddPunch(HostID[] remotes, RmiContext rmiContext ,
					int		result)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2173;
			msg.Write(rmiID);
			// Same one-field layout as the single-target overload.
			Marshaler.Write(msg,result);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultAddPunch, (RmiID)2173);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentScore
		/// Method to call stub after getting caller
		public bool InformTournamentScore(HostID remote, RmiContext rmiContext ,
					int		iScore)
		{
			// ID 2174 carries a single int score.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2174;
			msg.Write(rmiID);
			Marshaler.Write(msg,iScore);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentScore, (RmiID)2174);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentScore(HostID[] remotes, RmiContext rmiContext ,
					int		iScore)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2174;
			msg.Write(rmiID);
			// Same single-int layout.
			Marshaler.Write(msg,iScore);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentScore, (RmiID)2174);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentNotice
		/// Method to call stub after getting caller
		public bool InformTournamentNotice(HostID remote, RmiContext rmiContext ,
					string		notice)
		{
			// ID 2175 carries a single string.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2175;
			msg.Write(rmiID);
			// notice is written with Marshaler. How null or empty text is encoded is left to that
			// writer.
			Marshaler.Write(msg,notice);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentNotice, (RmiID)2175);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentNotice(HostID[] remotes, RmiContext rmiContext ,
					string		notice)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2175;
			msg.Write(rmiID);
			// Same single-string layout.
			Marshaler.Write(msg,notice);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentNotice, (RmiID)2175);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentReadyCount
		/// Method to call stub after getting caller
		public bool InformTournamentReadyCount(HostID remote, RmiContext rmiContext ,
					int		iNowCount,
					int		iMaxCount)
		{
			// ID 2176 writes two ints, iNowCount before iMaxCount.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2176;
			msg.Write(rmiID);
			Marshaler.Write(msg,iNowCount);
// Both are int, so swapping them would decode without error. A count of 3 out of 8 would arrive as
// 8 out of 3.
Marshaler.Write(msg,iMaxCount);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentReadyCount, (RmiID)2176);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentReadyCount(HostID[] remotes, RmiContext rmiContext ,
					int		iNowCount,
					int		iMaxCount)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2176;
			msg.Write(rmiID);
			Marshaler.Write(msg,iNowCount);
// Keep iMaxCount second to match the single-target form.
Marshaler.Write(msg,iMaxCount);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentReadyCount, (RmiID)2176);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentBackToList
		/// Method to call stub after getting caller
		public bool InformTournamentBackToList(HostID remote, RmiContext rmiContext ,
					bool		bBack)
		{
			// ID 2177 carries a single bool.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2177;
			msg.Write(rmiID);
			Marshaler.Write(msg,bBack);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentBackToList, (RmiID)2177);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentBackToList(HostID[] remotes, RmiContext rmiContext ,
					bool		bBack)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2177;
			msg.Write(rmiID);
			// Same single-bool layout.
			Marshaler.Write(msg,bBack);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentBackToList, (RmiID)2177);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.InformTournamentSeasonReward
		/// Method to call stub after getting caller
		public bool InformTournamentSeasonReward(HostID remote, RmiContext rmiContext ,
					short		RecKey)
		{
			// ID 2178 carries a single short.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2178;
			msg.Write(rmiID);
			Marshaler.Write(msg,RecKey);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_InformTournamentSeasonReward, (RmiID)2178);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool InformTournamentSeasonReward(HostID[] remotes, RmiContext rmiContext ,
					short		RecKey)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2178;
			msg.Write(rmiID);
			// Same single-short layout.
			Marshaler.Write(msg,RecKey);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_InformTournamentSeasonReward, (RmiID)2178);
		}
		//------------------------------------------------------------------------
		//------------------------------------------------------------------------
		// S2C.ResultTournamentSeasonReward
		/// Method to call stub after getting caller
		public bool ResultTournamentSeasonReward(HostID remote, RmiContext rmiContext ,
					int		result,
					FastArray<string>		egglist)
		{
			// ID 2179, the highest used in this class, writes a result code and a list of strings.
			Message msg = new Message();
			RmiID rmiID = (RmiID)2179;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// egglist is a FastArray of strings and goes through Protocol.Marshaler, not Marshaler, like the
// other FastArray fields here.
Protocol.Marshaler.Write(msg,egglist);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			// Sends to the one wrapped recipient and returns RmiSend's result.
			return base.RmiSend(__remoteArray, rmiContext, msg, RmiName_ResultTournamentSeasonReward, (RmiID)2179);
		}
		/// Method to call stub after getting caller (caller is array form)
		public bool ResultTournamentSeasonReward(HostID[] remotes, RmiContext rmiContext ,
					int		result,
					FastArray<string>		egglist)
		{
			Message msg = new Message();
			RmiID rmiID = (RmiID)2179;
			msg.Write(rmiID);
			Marshaler.Write(msg,result);
// The list write matches the single-target overload.
Protocol.Marshaler.Write(msg,egglist);

			return base.RmiSend(remotes, rmiContext, msg, RmiName_ResultTournamentSeasonReward, (RmiID)2179);
		}
		//------------------------------------------------------------------------
		public override RmiID FirstRmiID { get { return (RmiID)2000; } }
		/// <summary>
		/// Together with FirstRmiID of 2000, this gives 2000 to 2180 as the ID range this proxy
		/// reports. Every ID used above, from 2157 to 2179, lies inside it, so any new call should
		/// get an ID within these bounds.
		/// </summary>
		public override RmiID LastRmiID { get { return (RmiID)2180; } }
	}
}
