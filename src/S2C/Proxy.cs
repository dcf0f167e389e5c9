/*
 * Builds remote calls as Nettention.Proud messages and sends them to one or more hosts through the
 * base RmiProxy. Every method creates a fresh Message, writes a fixed RmiID first and then its
 * arguments in parameter order, and passes the message to RmiSend together with an RmiName_ member
 * and the same ID. Each call has two overloads. One takes a single HostID and wraps it in a
 * one-element array; the other forwards a HostID array unchanged, so both reach RmiSend the same
 * way. No state is kept between calls, and each method returns the bool that RmiSend reports.
 */
namespace S2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <param name='reckey'> [IN] rec key in chardata for using</param>
		/// <param name='upperreinforcelv'> [IN] reinforce lv</param>
		/// <param name='lowerreinforcelv'> [IN] reinforce lv</param>
		public bool ResultReinforceChar( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short reckey, byte upperreinforcelv, byte lowerreinforcelv)
		{
			// A new Message is created on every call, so nothing written for one send is carried
			// into another. The object is handed to RmiSend at the end and is not used again by
			// this method.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// 2016 identifies this call. The same value is written into the message, passed to
			// RmiSend below, and used again by the array overload, so all of these places must
			// change together or the payload will be routed under a different ID.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2016;
			// The ID goes in before any argument, giving the layout ID, result, reckey, upper
			// level, lower level. For result 0, reckey 5, upper 3 and lower 1, the payload after
			// the ID is 0, 5, 3, 1 in that order.
			__msg.Write(__rmiID);
			// result is an int that is written as given. Nothing in this method inspects or limits
			// its value.
			Nettention.Proud.Marshaler.Write(__msg, result);
			// reckey is a short, so a caller holding a wider key has to narrow it to the range
			// -32768 to 32767 before calling.
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			// Both levels are bytes and can only carry 0 through 255. The upper level is written
			// before the lower one, and reading them back in the other order would swap them.
			Nettention.Proud.Marshaler.Write(__msg, upperreinforcelv);
			Nettention.Proud.Marshaler.Write(__msg, lowerreinforcelv);
			
			// The single-host overload wraps remote in a one-element array. RmiSend therefore
			// always receives an array, and sending to one host takes the same path as sending to
			// many.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// The bool from RmiSend is returned unchanged. This method adds no retry and no check
			// of its own.
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultReinforceChar, (Nettention.Proud.RmiID)2016);
		}
		
		/// <param name='reckey'> [IN] rec key in chardata for using</param>
		/// <param name='upperreinforcelv'> [IN] reinforce lv</param>
		/// <param name='lowerreinforcelv'> [IN] reinforce lv</param>
		public bool ResultReinforceChar( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short reckey, byte upperreinforcelv, byte lowerreinforcelv)
		{
			// The array overload builds exactly the same message as the single-host overload
			// above; only the recipient list passed to RmiSend differs.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2016;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			Nettention.Proud.Marshaler.Write(__msg, upperreinforcelv);
			Nettention.Proud.Marshaler.Write(__msg, lowerreinforcelv);
			
			// remotes is passed to RmiSend as given, with no null or length check here. What
			// happens for an empty or null array is decided inside RmiSend.
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultReinforceChar, (Nettention.Proud.RmiID)2016);
		}
		
		/// <param name='neighborlist'> [IN] neighbor list</param>
		/// <param name='end'> [IN] not end or end</param>
		public bool InformAddNeighbor( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.neighbor_info> neighborlist, bool end)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// 2017 is one above ResultReinforceChar's ID. Across this class the IDs run from 2016
			// to 2038 with one value per method pair, and both overloads of a pair share their
			// value.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2017;
			__msg.Write(__rmiID);
			// The neighbor list is a FastArray of Protocol.neighbor_info, so it is written through
			// Protocol.Marshaler rather than Nettention.Proud.Marshaler. The element layout is
			// decided by that overload.
			Protocol.Marshaler.Write(__msg, neighborlist); 
			// end is written after the list, so whoever reads the message gets the whole list
			// before it reaches the flag. Swapping these two writes would change the layout that
			// reader depends on.
			Nettention.Proud.Marshaler.Write(__msg, end);
			
			// The array is sized at exactly one, so the send goes to remote and to no other host.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// RmiName_InformAddNeighbor is passed alongside the ID. Every method here passes the
			// RmiName_ member that matches its own method name.
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformAddNeighbor, (Nettention.Proud.RmiID)2017);
		}
		
		/// <param name='neighborlist'> [IN] neighbor list</param>
		/// <param name='end'> [IN] not end or end</param>
		public bool InformAddNeighbor( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.neighbor_info> neighborlist, bool end)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2017;
			__msg.Write(__rmiID);
			// The layout is the same as in the single-host overload: ID 2017, then the neighbor
			// list, then the end flag.
			Protocol.Marshaler.Write(__msg, neighborlist); 
			Nettention.Proud.Marshaler.Write(__msg, end);
			
			// Any number of hosts in remotes receive the same single message built above. The list
			// is not rebuilt for each host.
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformAddNeighbor, (Nettention.Proud.RmiID)2017);
		}
		
		/// <param name='neighborid'> [IN] deleted neighbor id</param>
		public bool InformDeleteNeighbor( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string neighborid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// Under ID 2018 the payload holds nothing but the ID and one string.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2018;
			__msg.Write(__rmiID);
			// neighborid is a string written through Nettention.Proud.Marshaler. This method does
			// not check it for null or empty before writing it.
			Nettention.Proud.Marshaler.Write(__msg, neighborid);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// The single remote is sent the deletion through the same RmiSend call that the
			// multicast overload uses.
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformDeleteNeighbor, (Nettention.Proud.RmiID)2018);
		}
		
		/// <param name='neighborid'> [IN] deleted neighbor id</param>
		public bool InformDeleteNeighbor( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string neighborid)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2018;
			__msg.Write(__rmiID);
			// The string is the only argument, so the array overload differs from the single-host
			// one only in how recipients are given.
			Nettention.Proud.Marshaler.Write(__msg, neighborid);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformDeleteNeighbor, (Nettention.Proud.RmiID)2018);
		}
		
		/// <param name='neighborscorelist'> [IN] neighbor score list</param>
		/// <param name='end'> [IN] not end or end</param>
		public bool InformNeighborScore( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.neighbor_score_info> neighborscorelist, bool end)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2019 carries a score list and an end flag, which is the same shape as 2017 but
			// with a different element type.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2019;
			__msg.Write(__rmiID);
			// neighborscorelist holds neighbor_score_info elements rather than neighbor_info. Even
			// though both messages end with a bool, a payload of this one cannot be read as an
			// InformAddNeighbor payload.
			Protocol.Marshaler.Write(__msg, neighborscorelist); 
			// As in InformAddNeighbor, the flag comes after the list and is the last value in the
			// message.
			Nettention.Proud.Marshaler.Write(__msg, end);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformNeighborScore, (Nettention.Proud.RmiID)2019);
		}
		
		/// <param name='neighborscorelist'> [IN] neighbor score list</param>
		/// <param name='end'> [IN] not end or end</param>
		public bool InformNeighborScore( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.neighbor_score_info> neighborscorelist, bool end)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2019;
			__msg.Write(__rmiID);
			// Protocol.Marshaler writes the score list here exactly as it does in the single-host
			// overload, so both overloads produce the same layout.
			Protocol.Marshaler.Write(__msg, neighborscorelist); 
			Nettention.Proud.Marshaler.Write(__msg, end);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformNeighborScore, (Nettention.Proud.RmiID)2019);
		}
		
		/// <param name='itemreckey'> [IN] added item rec key</param>
		/// <param name='itemtype'> [IN] added item type</param>
		public bool ResultAddItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short itemreckey, int itemtype)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2020 uses a three-value layout: result (int), itemreckey (short), then itemtype
			// (int).
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2020;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			// With result 0, key 12 and type 3001, the message holds 2020 and then 0, 12, 3001.
			// The short key sits between two ints, so the order of writes must stay as shown.
			Nettention.Proud.Marshaler.Write(__msg, itemtype);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultAddItem, (Nettention.Proud.RmiID)2020);
		}
		
		/// <param name='itemreckey'> [IN] added item rec key</param>
		/// <param name='itemtype'> [IN] added item type</param>
		public bool ResultAddItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short itemreckey, int itemtype)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2020;
			__msg.Write(__rmiID);
			// These writes repeat the single-host overload exactly. A change to one overload's
			// argument order must be made in the other too.
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			Nettention.Proud.Marshaler.Write(__msg, itemtype);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultAddItem, (Nettention.Proud.RmiID)2020);
		}
		
		/// <param name='itemlist'> [IN] added item list</param>
		public bool InformAddItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.item_info> itemlist)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2021 carries only an item list, with no result code and no separate record key,
			// unlike ResultAddItem.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2021;
			__msg.Write(__rmiID);
			// The item_info list is the whole payload after the ID and is written through
			// Protocol.Marshaler.
			Protocol.Marshaler.Write(__msg, itemlist); 
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformAddItem, (Nettention.Proud.RmiID)2021);
		}
		
		/// <param name='itemlist'> [IN] added item list</param>
		public bool InformAddItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.item_info> itemlist)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2021;
			__msg.Write(__rmiID);
			// As in the single-host overload, only the ID and the item list are written.
			Protocol.Marshaler.Write(__msg, itemlist); 
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformAddItem, (Nettention.Proud.RmiID)2021);
		}
		
		/// <param name='reckey'> [IN] rec key in chardata for using</param>
		/// <param name='type'> [IN] char type</param>
		public bool InformDeleteItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short reckey, int type)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2022 carries a record key and a type, written in that order.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2022;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			// type is an int written after the short reckey. Passing the two in the wrong order
			// would not compile unless the values were cast, since the parameter types differ.
			Nettention.Proud.Marshaler.Write(__msg, type);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformDeleteItem, (Nettention.Proud.RmiID)2022);
		}
		
		/// <param name='reckey'> [IN] rec key in chardata for using</param>
		/// <param name='type'> [IN] char type</param>
		public bool InformDeleteItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, short reckey, int type)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2022;
			__msg.Write(__rmiID);
			// These writes follow the same order as the single-host overload: reckey, then type.
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			Nettention.Proud.Marshaler.Write(__msg, type);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformDeleteItem, (Nettention.Proud.RmiID)2022);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='buffset'> [IN] buffset</param>
		public bool ResultRandomItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, uint buffset)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2023 carries a result code and an unsigned value.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2023;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// buffset is a uint, so it holds 0 to 4294967295 and cannot carry a negative value. A
			// signed caller value has to be converted before the call.
			Nettention.Proud.Marshaler.Write(__msg, buffset);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultRandomItem, (Nettention.Proud.RmiID)2023);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='buffset'> [IN] buffset</param>
		public bool ResultRandomItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, uint buffset)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2023;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// The order is the same as above: result first, then buffset.
			Nettention.Proud.Marshaler.Write(__msg, buffset);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultRandomItem, (Nettention.Proud.RmiID)2023);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='reckey'> [IN] using item rec key</param>
		public bool ResultUseItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short reckey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2024 carries a result code and the record key of the item named by reckey.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2024;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// reckey is a short and follows the int result.
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultUseItem, (Nettention.Proud.RmiID)2024);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='reckey'> [IN] using item rec key</param>
		public bool ResultUseItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short reckey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2024;
			__msg.Write(__rmiID);
			// The result code and the key are written in the same order as in the single-host
			// overload.
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultUseItem, (Nettention.Proud.RmiID)2024);
		}
		
		/// <param name='result'> [IN] result</param>
		public bool ResultEquipItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short itemreckey, bool equip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2025 carries a result code, an item key and an equip flag.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2025;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			// equip is written last as a bool. Only itemreckey and equip lack param docs in this
			// pair; their order on the wire is result, itemreckey, equip.
			Nettention.Proud.Marshaler.Write(__msg, equip);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultEquipItem, (Nettention.Proud.RmiID)2025);
		}
		
		/// <param name='result'> [IN] result</param>
		public bool ResultEquipItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short itemreckey, bool equip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2025;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			// The flag is again the final value, matching the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, equip);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultEquipItem, (Nettention.Proud.RmiID)2025);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='itemreckey'> [IN] reinforce item rec key</param>
		/// <param name='success'> [IN] success</param>
		/// <param name='reinforcelv'> [IN] reinforce lv</param>
		public bool ResultReinforceItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short itemreckey, bool success, byte reinforcelv)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2026 carries both an int result and a separate bool success, followed by the
			// level.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2026;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			// success is written between the key and the level. For result 0, key 7, success true
			// and level 4, the payload after the ID is 0, 7, true, 4.
			Nettention.Proud.Marshaler.Write(__msg, success);
			// reinforcelv is a byte, so levels are limited to 0 through 255, as with the levels in
			// ResultReinforceChar.
			Nettention.Proud.Marshaler.Write(__msg, reinforcelv);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultReinforceItem, (Nettention.Proud.RmiID)2026);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='itemreckey'> [IN] reinforce item rec key</param>
		/// <param name='success'> [IN] success</param>
		/// <param name='reinforcelv'> [IN] reinforce lv</param>
		public bool ResultReinforceItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short itemreckey, bool success, byte reinforcelv)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2026;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			Nettention.Proud.Marshaler.Write(__msg, success);
			// These writes follow the same four-value order as the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, reinforcelv);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultReinforceItem, (Nettention.Proud.RmiID)2026);
		}
		
		/// <param name='reckey'> [IN] rec key in chardata for using</param>
		/// <param name='type'> [IN] char type</param>
		/// <param name='count'> [IN] char type</param>
		public bool InformItemCount( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short reckey, int type, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2027 carries three values: a short key followed by two ints.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2027;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			Nettention.Proud.Marshaler.Write(__msg, type);
			// count is the last int. Its parameter doc matches the one for type, but the two are
			// separate values written in the order type, then count.
			Nettention.Proud.Marshaler.Write(__msg, count);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformItemCount, (Nettention.Proud.RmiID)2027);
		}
		
		/// <param name='reckey'> [IN] rec key in chardata for using</param>
		/// <param name='type'> [IN] char type</param>
		/// <param name='count'> [IN] char type</param>
		public bool InformItemCount( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, short reckey, int type, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2027;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			Nettention.Proud.Marshaler.Write(__msg, type);
			// The three values are written in the same order as in the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, count);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformItemCount, (Nettention.Proud.RmiID)2027);
		}
		
		/// <param name='id'> [IN] neighbors player id</param>
		/// <param name='online'> [IN] online or offline</param>
		public bool InformOnline( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, bool online)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2028 carries a string id followed by a bool.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2028;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, id);
			// online comes after the string, so the string is always read first.
			Nettention.Proud.Marshaler.Write(__msg, online);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformOnline, (Nettention.Proud.RmiID)2028);
		}
		
		/// <param name='id'> [IN] neighbors player id</param>
		/// <param name='online'> [IN] online or offline</param>
		public bool InformOnline( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string id, bool online)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2028;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, id);
			// The id and the online flag are written in the same order as in the single-host
			// overload.
			Nettention.Proud.Marshaler.Write(__msg, online);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformOnline, (Nettention.Proud.RmiID)2028);
		}
		
		/// <param name='ip'> [IN] ip</param>
		/// <param name='port'> [IN] port</param>
		public bool InformTransferServer( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string ip, ushort port)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2029 carries an address string and a port.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2029;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			// port is a ushort, so it holds 0 through 65535, which matches the range of a TCP or
			// UDP port number. ip is written before it as a plain string and is not parsed or
			// checked here.
			Nettention.Proud.Marshaler.Write(__msg, port);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformTransferServer, (Nettention.Proud.RmiID)2029);
		}
		
		/// <param name='ip'> [IN] ip</param>
		/// <param name='port'> [IN] port</param>
		public bool InformTransferServer( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string ip, ushort port)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2029;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			// ip and port are written in the same order as in the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, port);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformTransferServer, (Nettention.Proud.RmiID)2029);
		}
		
		/// <param name='result'> [IN] result</param>
		public bool ResultExMatch( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, Protocol.match_info matchinfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2030 pairs an int result with one Protocol.match_info value.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2030;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// matchinfo goes through Protocol.Marshaler because it is a Protocol type. The int
			// result comes before it.
			Protocol.Marshaler.Write(__msg, matchinfo); 
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultExMatch, (Nettention.Proud.RmiID)2030);
		}
		
		/// <param name='result'> [IN] result</param>
		public bool ResultExMatch( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, Protocol.match_info matchinfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2030;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// The layout is result, then matchinfo, the same as in the single-host overload.
			Protocol.Marshaler.Write(__msg, matchinfo); 
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultExMatch, (Nettention.Proud.RmiID)2030);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='usermatchinfo'> [IN] usermatchinfo</param>
		public bool ResultAIMatch( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, Protocol.match_info usermatchinfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2031 has the same argument shape as 2030, an int followed by a match_info. The
			// two calls are told apart only by their IDs.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2031;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// usermatchinfo is written after result, as matchinfo is in ResultExMatch.
			Protocol.Marshaler.Write(__msg, usermatchinfo); 
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultAIMatch, (Nettention.Proud.RmiID)2031);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='usermatchinfo'> [IN] usermatchinfo</param>
		public bool ResultAIMatch( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, Protocol.match_info usermatchinfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2031;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// The same two values follow the ID here as in the single-host overload.
			Protocol.Marshaler.Write(__msg, usermatchinfo); 
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultAIMatch, (Nettention.Proud.RmiID)2031);
		}
		
		/// <param name='result'> [IN] result</param>
		public bool ResultAINextStage( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2032 carries nothing beyond the ID and a single int result.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2032;
			__msg.Write(__rmiID);
			// With only one argument, the payload is the ID followed by result.
			Nettention.Proud.Marshaler.Write(__msg, result);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultAINextStage, (Nettention.Proud.RmiID)2032);
		}
		
		/// <param name='result'> [IN] result</param>
		public bool ResultAINextStage( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2032;
			__msg.Write(__rmiID);
			// The single result value is the whole payload after the ID.
			Nettention.Proud.Marshaler.Write(__msg, result);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultAINextStage, (Nettention.Proud.RmiID)2032);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='stage'> [IN] stage number</param>
		public bool ResultAIMatchRound( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, int stage)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2033 carries two ints, result and then stage.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2033;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// stage is an int written after result. For result 0 and stage 3, the payload after
			// the ID is 0, 3.
			Nettention.Proud.Marshaler.Write(__msg, stage);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultAIMatchRound, (Nettention.Proud.RmiID)2033);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='stage'> [IN] stage number</param>
		public bool ResultAIMatchRound( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, int stage)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2033;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// result and stage are written in the same order as in the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, stage);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultAIMatchRound, (Nettention.Proud.RmiID)2033);
		}
		
		/// <param name='point'> [IN] point</param>
		/// <param name='badge'> [IN] badge</param>
		public bool InformAIMatchReward( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int point, int badge)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2034 carries two ints, point and then badge.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2034;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, point);
			// Both values are ints, so the compiler cannot catch a swap in the arguments. The
			// order point, badge is what defines each value's place in the message.
			Nettention.Proud.Marshaler.Write(__msg, badge);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformAIMatchReward, (Nettention.Proud.RmiID)2034);
		}
		
		/// <param name='point'> [IN] point</param>
		/// <param name='badge'> [IN] badge</param>
		public bool InformAIMatchReward( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int point, int badge)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2034;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, point);
			// point and badge are written in the same order as in the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, badge);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformAIMatchReward, (Nettention.Proud.RmiID)2034);
		}
		
		/// <param name='usermatchinfo'> [IN] match info</param>
		/// <param name='stage'> [IN] stage number</param>
		/// <param name='score'> [IN] earned score</param>
		public bool InformAIMatchRelay( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Protocol.match_info usermatchinfo, int stage, int score)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2035 puts the structured match_info first and then two ints, unlike
			// ResultAIMatch, where the int comes before the match_info.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2035;
			__msg.Write(__rmiID);
			// usermatchinfo is written through Protocol.Marshaler before stage and score. Whatever
			// number of bytes that overload produces decides where the two ints begin.
			Protocol.Marshaler.Write(__msg, usermatchinfo); 
			Nettention.Proud.Marshaler.Write(__msg, stage);
			// score follows stage. For stage 2 and score 1500, the two ints are 2, 1500 after the
			// match info.
			Nettention.Proud.Marshaler.Write(__msg, score);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformAIMatchRelay, (Nettention.Proud.RmiID)2035);
		}
		
		/// <param name='usermatchinfo'> [IN] match info</param>
		/// <param name='stage'> [IN] stage number</param>
		/// <param name='score'> [IN] earned score</param>
		public bool InformAIMatchRelay( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Protocol.match_info usermatchinfo, int stage, int score)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2035;
			__msg.Write(__rmiID);
			// The match info, then stage, then score are written in the same order as in the
			// single-host overload.
			Protocol.Marshaler.Write(__msg, usermatchinfo); 
			Nettention.Proud.Marshaler.Write(__msg, stage);
			Nettention.Proud.Marshaler.Write(__msg, score);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformAIMatchRelay, (Nettention.Proud.RmiID)2035);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='matchid'> [IN] matchid</param>
		/// <param name='charkey'> [IN] charkey</param>
		/// <param name='dresskey'> [IN] dresskey</param>
		/// <param name='subdresskey'> [IN] subdresskey</param>
		public bool ResultUserMatch( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2036 carries an int result, a string matchid and three shorts.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2036;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			// matchid is a string, and the three short keys that follow it are written back to
			// back.
			Nettention.Proud.Marshaler.Write(__msg, matchid);
			Nettention.Proud.Marshaler.Write(__msg, charkey);
			Nettention.Proud.Marshaler.Write(__msg, dresskey);
			// The three keys are written as charkey, dresskey, subdresskey. All three are shorts,
			// so a swap between them would compile and would only change which value sits in which
			// slot.
			Nettention.Proud.Marshaler.Write(__msg, subdresskey);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultUserMatch, (Nettention.Proud.RmiID)2036);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='matchid'> [IN] matchid</param>
		/// <param name='charkey'> [IN] charkey</param>
		/// <param name='dresskey'> [IN] dresskey</param>
		/// <param name='subdresskey'> [IN] subdresskey</param>
		public bool ResultUserMatch( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2036;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, matchid);
			Nettention.Proud.Marshaler.Write(__msg, charkey);
			Nettention.Proud.Marshaler.Write(__msg, dresskey);
			// The five values are written in the same order as in the single-host overload.
			Nettention.Proud.Marshaler.Write(__msg, subdresskey);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultUserMatch, (Nettention.Proud.RmiID)2036);
		}
		
		/// <param name='matchid'> [IN] matchid</param>
		/// <param name='usermatchtype'> [IN] usermatchtype</param>
		/// <param name='matchnickname'> [IN] matchnickname</param>
		public bool InformRequestUserMatch( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string matchid, byte usermatchtype, string matchnickname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2037 carries a string, a byte and a second string.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2037;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, matchid);
			// usermatchtype is a byte placed between the two strings, so it can only take the
			// values 0 through 255.
			Nettention.Proud.Marshaler.Write(__msg, usermatchtype);
			// matchnickname is the final string, after the byte.
			Nettention.Proud.Marshaler.Write(__msg, matchnickname);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_InformRequestUserMatch, (Nettention.Proud.RmiID)2037);
		}
		
		/// <param name='matchid'> [IN] matchid</param>
		/// <param name='usermatchtype'> [IN] usermatchtype</param>
		/// <param name='matchnickname'> [IN] matchnickname</param>
		public bool InformRequestUserMatch( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string matchid, byte usermatchtype, string matchnickname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2037;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, matchid);
			Nettention.Proud.Marshaler.Write(__msg, usermatchtype);
			// The order matchid, usermatchtype, matchnickname is the same as in the single-host
			// overload.
			Nettention.Proud.Marshaler.Write(__msg, matchnickname);
			
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_InformRequestUserMatch, (Nettention.Proud.RmiID)2037);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='matchid'> [IN] matchid</param>
		/// <param name='charkey'> [IN] charkey</param>
		/// <param name='dresskey'> [IN] dresskey</param>
		/// <param name='subdresskey'> [IN] subdresskey</param>
		public bool ResultConfirmUserMatch( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// ID 2038 has exactly the same parameter list as ResultUserMatch's 2036, so a reader
			// can tell the two apart only by this ID.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2038;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, matchid);
			Nettention.Proud.Marshaler.Write(__msg, charkey);
			Nettention.Proud.Marshaler.Write(__msg, dresskey);
			// The five values are written as result, matchid, charkey, dresskey, subdresskey,
			// which mirrors the write order of ResultUserMatch.
			Nettention.Proud.Marshaler.Write(__msg, subdresskey);
			
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return base.RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultConfirmUserMatch, (Nettention.Proud.RmiID)2038);
		}
		
		/// <param name='result'> [IN] result</param>
		/// <param name='matchid'> [IN] matchid</param>
		/// <param name='charkey'> [IN] charkey</param>
		/// <param name='dresskey'> [IN] dresskey</param>
		/// <param name='subdresskey'> [IN] subdresskey</param>
		public bool ResultConfirmUserMatch( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string matchid, short charkey, short dresskey, short subdresskey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)2038;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, matchid);
			Nettention.Proud.Marshaler.Write(__msg, charkey);
			Nettention.Proud.Marshaler.Write(__msg, dresskey);
			// The five values are written in the same order as in the single-host overload above.
			Nettention.Proud.Marshaler.Write(__msg, subdresskey);
			
			// As in every method of the class, the message built here is sent once to all hosts in
			// remotes, and the bool from RmiSend is returned unchanged.
			return base.RmiSend(remotes, rmiContext, __msg, RmiName_ResultConfirmUserMatch, (Nettention.Proud.RmiID)2038);
		}
	}
}
