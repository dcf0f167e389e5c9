/*
 * Encodes server-to-client remote calls for quests, dress items, memos, ladder seasons, nicknames
 * and guilds into Nettention.Proud messages and hands them to the inherited RmiSend. Each method
 * builds a fresh Message, writes its numeric RmiID first and then its arguments in parameter
 * order, and passes the same ID again to RmiSend along with the matching RmiName_ constant. The
 * IDs run consecutively from 2109 to 2133, one per message kind. The receiving side can only
 * decode a message if it reads the fields back in exactly the order they are written here. Apart
 * from ResultChangeRegion, each message has a pair of overloads: the single-host one wraps its
 * HostID in a one-element array, so both emit identical bytes and differ only in how many hosts
 * receive them. No state is kept between calls.
 */
namespace S2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
        /// <summary>
        /// Sends message 2109 to every host in remotes: the ID, then result, then region, both
        /// ints. This is the only message here without a single-host overload, so a single
        /// recipient has to be passed as a one-element array.
        /// </summary>
        public bool ResultChangeRegion( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, int region)
		{
			// A new Message per call keeps calls independent, so nothing written by an earlier
			// send can end up in this body.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The receiver dispatches on this ID to pick its handler. The same number is repeated
			// as the last RmiSend argument, and the two copies must be changed together.
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2109;
			// The ID is written before any argument, so it leads the body and can be read before
			// the payload layout is known.
			__msg.Write(__msgid);

			// Payload order is the wire format: result, then region. Swapping these two writes
			// would still compile because both are int, but the receiver would then read region as
			// result and result as region.
			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, region);
			// RmiSend's bool is returned unchanged, so the caller learns whether the send was
			// accepted. The RmiName_ constant travels with the ID so the call can be identified by
			// name.
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultChangeRegion, (Nettention.Proud.RmiID)2109);
		}

        /// <summary>
        /// Single-host form of message 2110. It carries no arguments, so the body is the ID alone.
        /// </summary>
        public bool RequestConfirmWithdrawal( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2110;
			__msg.Write(__msgid);


			// The lone host is wrapped in a one-element array so that the same array-based RmiSend
			// serves both overloads. For a host H, this call behaves exactly like the array
			// overload given new[] { H }.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_RequestConfirmWithdrawal, (Nettention.Proud.RmiID)2110);
		}
        /// <summary>
        /// Multi-host form of 2110; every host in remotes receives the same ID-only body.
        /// </summary>
        public bool RequestConfirmWithdrawal( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2110;
			__msg.Write(__msgid);

			// No payload writes come before this send, so the body matches the single-host
			// overload byte for byte.
			return RmiSend(remotes, rmiContext, __msg, RmiName_RequestConfirmWithdrawal, (Nettention.Proud.RmiID)2110);
		}

        /// <summary>
        /// Message 2111 carries result as an int, followed by memodbkey and itemdbkey as longs, in
        /// that order.
        /// </summary>
        public bool ResultMemoTakeItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, long memodbkey, long itemdbkey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2111;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			// Both keys are long, so the compiler cannot catch a swap of memodbkey and itemdbkey.
			// If they were swapped, the receiver would take the item key as the memo key.
			Nettention.Proud.Marshaler.Write(__msg, memodbkey);
			Nettention.Proud.Marshaler.Write(__msg, itemdbkey);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultMemoTakeItem, (Nettention.Proud.RmiID)2111);
		}
        /// <summary>
        /// Array form of 2111. The three writes below must stay in the same order as in the
        /// single-host overload, because both feed the same reader on the receiving side.
        /// </summary>
        public bool ResultMemoTakeItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, long memodbkey, long itemdbkey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2111;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, memodbkey);
			Nettention.Proud.Marshaler.Write(__msg, itemdbkey);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultMemoTakeItem, (Nettention.Proud.RmiID)2111);
		}

        /// <summary>
        /// Message 2112 uses the smallest payload form in this file: a single int result after the
        /// ID.
        /// </summary>
        public bool ResultCrossPromotion( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2112;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultCrossPromotion, (Nettention.Proud.RmiID)2112);
		}
        /// <summary>
        /// Array form of 2112, with the same single-int body.
        /// </summary>
        public bool ResultCrossPromotion( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2112;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultCrossPromotion, (Nettention.Proud.RmiID)2112);
		}

        /// <summary>
        /// Message 2113 mixes primitive and Protocol types: result (int), dressreckey (short),
        /// optionindex (int), then optioninfo.
        /// </summary>
        public bool ResultDressOption( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2113;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			// dressreckey is written as a short, so the receiver must read a short here. Widening
			// it to int on only one side would shift every later field by two bytes.
			Nettention.Proud.Marshaler.Write(__msg, dressreckey);
			Nettention.Proud.Marshaler.Write(__msg, optionindex);
			// option_info goes through Protocol.Marshaler rather than Nettention.Proud.Marshaler,
			// so its layout is defined by that overload. Because it is the last field, its size
			// does not move any other field.
			Protocol.Marshaler.Write(__msg, optioninfo);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultDressOption, (Nettention.Proud.RmiID)2113);
		}
        /// <summary>
        /// Array form of 2113; keep its field list in step with the single-host overload.
        /// </summary>
        public bool ResultDressOption( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2113;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, dressreckey);
			Nettention.Proud.Marshaler.Write(__msg, optionindex);
			Protocol.Marshaler.Write(__msg, optioninfo);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultDressOption, (Nettention.Proud.RmiID)2113);
		}

        /// <summary>
        /// Message 2114 has no result code. It starts directly with itemreckey (short) and then
        /// recentequip (int).
        /// </summary>
        public bool InformDressRecentEquip( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, short itemreckey, int recentequip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2114;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			Nettention.Proud.Marshaler.Write(__msg, recentequip);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_InformDressRecentEquip, (Nettention.Proud.RmiID)2114);
		}
        /// <summary>
        /// Array form of 2114, writing the same short-then-int payload.
        /// </summary>
        public bool InformDressRecentEquip( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, short itemreckey, int recentequip)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2114;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, itemreckey);
			Nettention.Proud.Marshaler.Write(__msg, recentequip);
			return RmiSend(remotes, rmiContext, __msg, RmiName_InformDressRecentEquip, (Nettention.Proud.RmiID)2114);
		}

        /// <summary>
        /// Message 2115 carries only the int result after the ID. This is the same layout as 2112,
        /// 2123 and 2124, so the receiver tells these messages apart only by ID.
        /// </summary>
        public bool ResultAddHeartItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2115;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultAddHeartItem, (Nettention.Proud.RmiID)2115);
		}
        public bool ResultAddHeartItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2115;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultAddHeartItem, (Nettention.Proud.RmiID)2115);
		}

        /// <summary>
        /// Message 2116 reverses the usual order: the quest_info struct comes first and result
        /// comes last. A reader that expects result first would misread it.
        /// </summary>
        public bool InformQuest( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Protocol.quest_info QuestInfo, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2116;
			__msg.Write(__msgid);

			// QuestInfo is encoded by Protocol.Marshaler before result, so the number of bytes it
			// writes decides where result starts.
			Protocol.Marshaler.Write(__msg, QuestInfo);
			Nettention.Proud.Marshaler.Write(__msg, result);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_InformQuest, (Nettention.Proud.RmiID)2116);
		}
        /// <summary>
        /// Array form of 2116. QuestInfo must still be written before result to match the
        /// single-host overload.
        /// </summary>
        public bool InformQuest( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Protocol.quest_info QuestInfo, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2116;
			__msg.Write(__msgid);

			Protocol.Marshaler.Write(__msg, QuestInfo);
			Nettention.Proud.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_InformQuest, (Nettention.Proud.RmiID)2116);
		}

        /// <summary>
        /// Message 2117 sends a whole list of quest_info in one message rather than one 2116 per
        /// quest. As in 2116, result comes after the data.
        /// </summary>
        public bool InformAllQuest( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.quest_info> QuestInfoList, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2117;
			__msg.Write(__msgid);

			// The FastArray is handed to Protocol.Marshaler as a whole. The list's encoding,
			// including how its length is conveyed, is whatever that overload writes, and result
			// follows it.
			Protocol.Marshaler.Write(__msg, QuestInfoList);
			Nettention.Proud.Marshaler.Write(__msg, result);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_InformAllQuest, (Nettention.Proud.RmiID)2117);
		}
        /// <summary>
        /// Array form of 2117; the same list is sent to every host in remotes.
        /// </summary>
        public bool InformAllQuest( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Nettention.Proud.FastArray<Protocol.quest_info> QuestInfoList, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2117;
			__msg.Write(__msgid);

			Protocol.Marshaler.Write(__msg, QuestInfoList);
			Nettention.Proud.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_InformAllQuest, (Nettention.Proud.RmiID)2117);
		}

        /// <summary>
        /// Message 2118 has exactly the same parameter types and order as 2113; only the ID
        /// differs. Calling the wrong one of the two therefore sends a well-formed message to the
        /// wrong handler.
        /// </summary>
        public bool ResultDressSocket( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2118;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, dressreckey);
			Nettention.Proud.Marshaler.Write(__msg, optionindex);
			Protocol.Marshaler.Write(__msg, optioninfo);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultDressSocket, (Nettention.Proud.RmiID)2118);
		}
        /// <summary>
        /// Array form of 2118; its writes match those of the 2113 array overload field for field.
        /// </summary>
        public bool ResultDressSocket( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short dressreckey, int optionindex, Protocol.option_info optioninfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2118;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, dressreckey);
			Nettention.Proud.Marshaler.Write(__msg, optionindex);
			Protocol.Marshaler.Write(__msg, optioninfo);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultDressSocket, (Nettention.Proud.RmiID)2118);
		}

        /// <summary>
        /// Message 2119 pairs the int result with a short reckey.
        /// </summary>
        public bool ResultUseItemCheck( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, short reckey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2119;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, reckey);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultUseItemCheck, (Nettention.Proud.RmiID)2119);
		}
        /// <summary>
        /// Array form of 2119; reckey must stay a short on both the sending and the reading side.
        /// </summary>
        public bool ResultUseItemCheck( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, short reckey)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2119;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, reckey);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultUseItemCheck, (Nettention.Proud.RmiID)2119);
		}

        /// <summary>
        /// Message 2120 writes season as an int and then seasonenddate as a string. The string is
        /// passed through as given, with no parsing or formatting here.
        /// </summary>
        public bool InformLadderSeason( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int season, string seasonenddate)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2120;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, season);
			// How the string is laid out on the wire is decided by the Nettention.Proud.Marshaler
			// string overload, not by this method.
			Nettention.Proud.Marshaler.Write(__msg, seasonenddate);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_InformLadderSeason, (Nettention.Proud.RmiID)2120);
		}
        public bool InformLadderSeason( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int season, string seasonenddate)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2120;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, season);
			Nettention.Proud.Marshaler.Write(__msg, seasonenddate);
			return RmiSend(remotes, rmiContext, __msg, RmiName_InformLadderSeason, (Nettention.Proud.RmiID)2120);
		}

        /// <summary>
        /// Message 2121 returns result plus strjson, a string sent as-is; nothing here checks that
        /// it holds valid JSON.
        /// </summary>
        public bool ResultChinaCert( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string strjson)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2121;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, strjson);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultChinaCert, (Nettention.Proud.RmiID)2121);
		}
        /// <summary>
        /// Array form of 2121, with the same int-then-string payload.
        /// </summary>
        public bool ResultChinaCert( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string strjson)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2121;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, strjson);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultChinaCert, (Nettention.Proud.RmiID)2121);
		}

        /// <summary>
        /// Message 2122 sends result and the nickname string, result first.
        /// </summary>
        public bool ResultChangeNickName( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string nickname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2122;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, nickname);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultChangeNickName, (Nettention.Proud.RmiID)2122);
		}
        public bool ResultChangeNickName( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string nickname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2122;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, nickname);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultChangeNickName, (Nettention.Proud.RmiID)2122);
		}

        /// <summary>
        /// Message 2123 carries only result.
        /// </summary>
        public bool ResultCreateGuild( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2123;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultCreateGuild, (Nettention.Proud.RmiID)2123);
		}
        public bool ResultCreateGuild( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2123;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultCreateGuild, (Nettention.Proud.RmiID)2123);
		}

        /// <summary>
        /// Message 2124 is another result-only message with the same layout as 2123.
        /// </summary>
        public bool ResultDeleteGuild( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2124;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultDeleteGuild, (Nettention.Proud.RmiID)2124);
		}
        public bool ResultDeleteGuild( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2124;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultDeleteGuild, (Nettention.Proud.RmiID)2124);
		}

        /// <summary>
        /// Message 2125 begins a run of int-plus-string messages, 2125 to 2133 except 2131, whose
        /// layouts are identical. Each writes result first and a name string second.
        /// </summary>
        public bool ResultJoinGuild( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2125;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultJoinGuild, (Nettention.Proud.RmiID)2125);
		}
        public bool ResultJoinGuild( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2125;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultJoinGuild, (Nettention.Proud.RmiID)2125);
		}

        /// <summary>
        /// Message 2126 has the same fields as 2125 under a different ID.
        /// </summary>
        public bool ResultJoinSuccessGuild( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2126;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultJoinSuccessGuild, (Nettention.Proud.RmiID)2126);
		}
        /// <summary>
        /// Array form of 2126; only the ID separates its body from the 2125 array overload.
        /// </summary>
        public bool ResultJoinSuccessGuild( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2126;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultJoinSuccessGuild, (Nettention.Proud.RmiID)2126);
		}

        /// <summary>
        /// In message 2127 the string after result is strUserName rather than a guild name. On the
        /// wire it looks the same as the guild-name strings of the neighbouring messages.
        /// </summary>
        public bool ResultInviteGuild( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string strUserName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2127;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, strUserName);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultInviteGuild, (Nettention.Proud.RmiID)2127);
		}
        public bool ResultInviteGuild( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string strUserName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2127;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, strUserName);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultInviteGuild, (Nettention.Proud.RmiID)2127);
		}

        /// <summary>
        /// Message 2128 returns result together with strGuildName.
        /// </summary>
        public bool ResultInviteGuildConfirm( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string strGuildName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2128;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, strGuildName);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultInviteGuildConfirm, (Nettention.Proud.RmiID)2128);
		}
        public bool ResultInviteGuildConfirm( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string strGuildName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2128;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, strGuildName);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultInviteGuildConfirm, (Nettention.Proud.RmiID)2128);
		}

        /// <summary>
        /// Message 2129 sends result and guildname.
        /// </summary>
        public bool ResultJoinGuildCancle( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2129;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultJoinGuildCancle, (Nettention.Proud.RmiID)2129);
		}
        public bool ResultJoinGuildCancle( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2129;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultJoinGuildCancle, (Nettention.Proud.RmiID)2129);
		}

        /// <summary>
        /// Message 2130 sends result with username.
        /// </summary>
        public bool ResultJoinGuildCancleToMaster( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string username)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2130;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, username);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultJoinGuildCancleToMaster, (Nettention.Proud.RmiID)2130);
		}
        public bool ResultJoinGuildCancleToMaster( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string username)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2130;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, username);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultJoinGuildCancleToMaster, (Nettention.Proud.RmiID)2130);
		}

        /// <summary>
        /// Message 2131 extends the int-plus-string layout with a trailing guild_member_info, which
        /// Protocol.Marshaler encodes after result and username.
        /// </summary>
        public bool ResultJoinGuildAccept( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string username, Protocol.guild_member_info MemberInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2131;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, username);
			// MemberInfo is written last, so a change to its encoding moves no earlier field. The
			// receiver's reader for that type must still match it.
			Protocol.Marshaler.Write(__msg, MemberInfo);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultJoinGuildAccept, (Nettention.Proud.RmiID)2131);
		}
        public bool ResultJoinGuildAccept( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string username, Protocol.guild_member_info MemberInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2131;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, username);
			Protocol.Marshaler.Write(__msg, MemberInfo);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultJoinGuildAccept, (Nettention.Proud.RmiID)2131);
		}

        /// <summary>
        /// Message 2132 carries result and guildname.
        /// </summary>
        public bool ResultJoinGuildAcceptToUser( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2132;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultJoinGuildAcceptToUser, (Nettention.Proud.RmiID)2132);
		}
        public bool ResultJoinGuildAcceptToUser( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2132;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultJoinGuildAcceptToUser, (Nettention.Proud.RmiID)2132);
		}

        /// <summary>
        /// Message 2133, the highest ID here, sends result and guildname.
        /// </summary>
        public bool ResultLeaveGuild( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2133;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, RmiName_ResultLeaveGuild, (Nettention.Proud.RmiID)2133);
		}
        /// <summary>
        /// Array form of 2133; as with every multi-host overload, each listed host receives the
        /// same body.
        /// </summary>
        public bool ResultLeaveGuild( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int result, string guildname)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)2133;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg, result);
			Nettention.Proud.Marshaler.Write(__msg, guildname);
			return RmiSend(remotes, rmiContext, __msg, RmiName_ResultLeaveGuild, (Nettention.Proud.RmiID)2133);
		}

	}
}
