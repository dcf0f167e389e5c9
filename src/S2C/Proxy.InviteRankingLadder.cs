/*
 * Adds to the partial Proxy class the send side of a group of server-to-client calls covering
 * invites, options, rankings, ladder matches, pings, rewards and items. Each method builds a new
 * Message, writes its RmiID first, then writes its arguments in parameter order. Plain values go
 * through Marshaler and protocol structs and arrays through Protocol.Marshaler. The finished
 * message goes to RmiSend with the matching RmiName_ constant, and its bool result is returned as
 * is. Most calls come in two overloads: the single-HostID one wraps the host in a one-element
 * array and otherwise writes the same bytes as the array one.
 */
using Nettention.Proud;

namespace S2C
{
  public partial class Proxy : RmiProxy
  {
    // InformInviteList

    public bool InformInviteList(HostID[] remotes, RmiContext rmiContext, FastArray<Protocol.invite_info> invitelist, bool end)
    {
      // A fresh Message per call keeps calls independent, so no payload from an earlier send can
      // leak into this one.
      Message __msg = new Message();
      // The ID is written first so the receiver can choose a handler before reading any fields.
      // Both ends must agree on 2061, and no other method in this file uses it.
      RmiID __rmiID = (RmiID)2061;
      __msg.Write(__rmiID);
      // The invite array goes through Protocol.Marshaler, which holds the writers for protocol
      // types such as FastArray of invite_info. The bool after it uses the base Marshaler.
      Protocol.Marshaler.Write(__msg, invitelist);
      // The end flag comes after the list, so the receiver has to read the whole list before it
      // reaches the flag. Swapping these two writes would break decoding on the other side.
      Marshaler.Write(__msg, end);
      // InformInviteList has only this array overload, so a caller with one host must build the
      // array itself.
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformInviteList, __rmiID);
    }

    // ResultAddInvite

    public bool ResultAddInvite(HostID remote, RmiContext rmiContext, int result, string inviteid, int remainsecond)
    {
      // ResultAddInvite writes result, inviteid and remainsecond in that order. The string sits
      // between the two ints, so the reader must follow the same sequence.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2062;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, inviteid);
      Marshaler.Write(__msg, remainsecond);
      // Wrapping the single host in a one-element array lets this overload share the array-based
      // RmiSend path. Apart from this step its payload is byte-for-byte the same as the array
      // overload's.
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultAddInvite, __rmiID);
    }

    /// <summary>
    /// Same ID 2062 and same field order as the single-host overload. If a field is added to one
    /// overload, the other needs the identical change or receivers will misread one of them.
    /// </summary>
    public bool ResultAddInvite(HostID[] remotes, RmiContext rmiContext, int result, string inviteid, int remainsecond)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2062;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, inviteid);
      Marshaler.Write(__msg, remainsecond);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultAddInvite, __rmiID);
    }

    // InformDeleteInvite

    public bool InformDeleteInvite(HostID remote, RmiContext rmiContext, string invitedid)
    {
      // InformDeleteInvite carries one string, and its parameter is named invitedid, unlike
      // inviteid in ResultAddInvite.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2063;
      __msg.Write(__rmiID);
      // The string is the whole payload after the ID, so a null or empty value is handed to
      // Marshaler.Write unchanged, with no check here.
      Marshaler.Write(__msg, invitedid);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformDeleteInvite, __rmiID);
    }

    public bool InformDeleteInvite(HostID[] remotes, RmiContext rmiContext, string invitedid)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2063;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, invitedid);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformDeleteInvite, __rmiID);
    }

    // ResultSaveOption

    public bool ResultSaveOption(HostID remote, RmiContext rmiContext, int result, uint option)
    {
      // ResultSaveOption sends an int result followed by an unsigned option. The option keeps its
      // uint type on the wire, so the reader must read it as uint and not int.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2064;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, option);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultSaveOption, __rmiID);
    }

    public bool ResultSaveOption(HostID[] remotes, RmiContext rmiContext, int result, uint option)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2064;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, option);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultSaveOption, __rmiID);
    }

    // InformSaveOption

    public bool InformSaveOption(HostID remote, RmiContext rmiContext, string id, uint option)
    {
      // InformSaveOption writes the id string before the uint option, which is the reverse of
      // ResultSaveOption, where the int comes first.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2065;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, option);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformSaveOption, __rmiID);
    }

    public bool InformSaveOption(HostID[] remotes, RmiContext rmiContext, string id, uint option)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2065;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, option);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformSaveOption, __rmiID);
    }

    // InformRanking

    public bool InformRanking(HostID remote, RmiContext rmiContext, int ranking)
    {
      // InformRanking writes only the ranking int after ID 2066. No range check happens here, so
      // negative or zero values go out as given.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2066;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, ranking);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRanking, __rmiID);
    }

    public bool InformRanking(HostID[] remotes, RmiContext rmiContext, int ranking)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2066;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, ranking);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRanking, __rmiID);
    }

    // InformUserScore

    public bool InformUserScore(HostID remote, RmiContext rmiContext, FastArray<Protocol.score_info> scorelist)
    {
      // InformUserScore has both overloads, unlike InformInviteList, and it has no end flag, so
      // the whole list goes in one message.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2067;
      __msg.Write(__rmiID);
      // The score list goes through Protocol.Marshaler, so an empty FastArray is handled by that
      // writer and not checked here.
      Protocol.Marshaler.Write(__msg, scorelist);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserScore, __rmiID);
    }

    public bool InformUserScore(HostID[] remotes, RmiContext rmiContext, FastArray<Protocol.score_info> scorelist)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2067;
      __msg.Write(__rmiID);
      Protocol.Marshaler.Write(__msg, scorelist);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserScore, __rmiID);
    }

    // InformUserLadder

    public bool InformUserLadder(HostID remote, RmiContext rmiContext, int rank, Protocol.ladder_info info, float avg)
    {
      // InformUserLadder mixes writers: an int rank, a ladder_info struct and a float average, in
      // that exact order.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2068;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, rank);
      // Only the ladder_info struct uses Protocol.Marshaler here, while rank and avg before and
      // after it go through the base Marshaler.
      Protocol.Marshaler.Write(__msg, info);
      Marshaler.Write(__msg, avg);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserLadder, __rmiID);
    }

    public bool InformUserLadder(HostID[] remotes, RmiContext rmiContext, int rank, Protocol.ladder_info info, float avg)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2068;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, rank);
      Protocol.Marshaler.Write(__msg, info);
      Marshaler.Write(__msg, avg);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserLadder, __rmiID);
    }

    // ResultReview

    public bool ResultReview(HostID remote, RmiContext rmiContext, int result)
    {
      // ResultReview carries a single int result under ID 2069.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2069;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultReview, __rmiID);
    }

    public bool ResultReview(HostID[] remotes, RmiContext rmiContext, int result)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2069;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultReview, __rmiID);
    }

    // InformSendDataComplete

    public bool InformSendDataComplete(HostID remote, RmiContext rmiContext)
    {
      // InformSendDataComplete has no arguments beyond the target and context, so its message is
      // only the RmiID.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2070;
      // Because nothing follows the ID, the receiver reads nothing past it. The ID alone is the
      // signal.
      __msg.Write(__rmiID);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformSendDataComplete, __rmiID);
    }

    public bool InformSendDataComplete(HostID[] remotes, RmiContext rmiContext)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2070;
      __msg.Write(__rmiID);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformSendDataComplete, __rmiID);
    }

    // InformRewardBox

    public bool InformRewardBox(HostID remote, RmiContext rmiContext, FastArray<string> boxlist)
    {
      // InformRewardBox sends a FastArray of strings under ID 2071.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2071;
      __msg.Write(__rmiID);
      // Even a string array goes through Protocol.Marshaler, because the FastArray container
      // writer lives there and not in the base Marshaler.
      Protocol.Marshaler.Write(__msg, boxlist);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRewardBox, __rmiID);
    }

    public bool InformRewardBox(HostID[] remotes, RmiContext rmiContext, FastArray<string> boxlist)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2071;
      __msg.Write(__rmiID);
      Protocol.Marshaler.Write(__msg, boxlist);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRewardBox, __rmiID);
    }

    // ResultRewardBox

    public bool ResultRewardBox(HostID remote, RmiContext rmiContext, int result, short rewardreckey)
    {
      // ResultRewardBox pairs an int result with a short record key.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2072;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      // The key is written as a short. If the receiver read it as an int, it would consume two
      // extra bytes and misalign every later field.
      Marshaler.Write(__msg, rewardreckey);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultRewardBox, __rmiID);
    }

    public bool ResultRewardBox(HostID[] remotes, RmiContext rmiContext, int result, short rewardreckey)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2072;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, rewardreckey);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultRewardBox, __rmiID);
    }

    // InformWithdrawal

    public bool InformWithdrawal(HostID remote, RmiContext rmiContext, string id)
    {
      // InformWithdrawal sends one id string under ID 2073.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2073;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformWithdrawal, __rmiID);
    }

    public bool InformWithdrawal(HostID[] remotes, RmiContext rmiContext, string id)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2073;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformWithdrawal, __rmiID);
    }

    // InformUserPause

    public bool InformUserPause(HostID remote, RmiContext rmiContext, string id, bool pause)
    {
      // InformUserPause writes the id string and then the pause bool, under ID 2074.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2074;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, pause);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserPause, __rmiID);
    }

    public bool InformUserPause(HostID[] remotes, RmiContext rmiContext, string id, bool pause)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2074;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, pause);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserPause, __rmiID);
    }

    // RequestPingTest

    public bool RequestPingTest(HostID remote, RmiContext rmiContext, long time)
    {
      // RequestPingTest writes one long named time under ID 2075. The method does not read any
      // clock itself, so the caller supplies the value.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2075;
      __msg.Write(__rmiID);
      // The long is written at full width, so time values are not truncated on the wire.
      Marshaler.Write(__msg, time);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_RequestPingTest, __rmiID);
    }

    public bool RequestPingTest(HostID[] remotes, RmiContext rmiContext, long time)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2075;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, time);
      return RmiSend(remotes, rmiContext, __msg, RmiName_RequestPingTest, __rmiID);
    }

    // InformUserPing

    public bool InformUserPing(HostID remote, RmiContext rmiContext, long time)
    {
      // InformUserPing has the same payload shape as RequestPingTest, one long, but a different ID
      // (2076). Only the ID lets the receiver tell them apart.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2076;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, time);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserPing, __rmiID);
    }

    public bool InformUserPing(HostID[] remotes, RmiContext rmiContext, long time)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2076;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, time);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformUserPing, __rmiID);
    }

    // InformFriendPing

    public bool InformFriendPing(HostID remote, RmiContext rmiContext, string id, long time)
    {
      // InformFriendPing puts an id string before the long time, so its layout differs from
      // InformUserPing even though both carry a time.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2077;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, time);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformFriendPing, __rmiID);
    }

    public bool InformFriendPing(HostID[] remotes, RmiContext rmiContext, string id, long time)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2077;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, time);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformFriendPing, __rmiID);
    }

    // InformInviteCount

    public bool InformInviteCount(HostID remote, RmiContext rmiContext, int count, bool reward)
    {
      // InformInviteCount writes an int count and then a bool reward flag, under ID 2078.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2078;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, count);
      Marshaler.Write(__msg, reward);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformInviteCount, __rmiID);
    }

    public bool InformInviteCount(HostID[] remotes, RmiContext rmiContext, int count, bool reward)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2078;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, count);
      Marshaler.Write(__msg, reward);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformInviteCount, __rmiID);
    }

    // InformEventReward

    public bool InformEventReward(HostID remote, RmiContext rmiContext, string rewardicon, int count1, int textid1, string rewardicon2, int count2, int textid2, int invitecount)
    {
      // InformEventReward writes seven fields as two groups of icon string, count and text id,
      // then invitecount. For example, the arguments ("a", 3, 10, "b", 1, 11, 5) are written in
      // exactly that order.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2079;
      __msg.Write(__rmiID);
      // Both icon strings are written as given. Nothing here skips the second group when it is
      // unused, so the receiver always reads all seven fields.
      Marshaler.Write(__msg, rewardicon);
      Marshaler.Write(__msg, count1);
      Marshaler.Write(__msg, textid1);
      Marshaler.Write(__msg, rewardicon2);
      Marshaler.Write(__msg, count2);
      Marshaler.Write(__msg, textid2);
      Marshaler.Write(__msg, invitecount);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformEventReward, __rmiID);
    }

    public bool InformEventReward(HostID[] remotes, RmiContext rmiContext, string rewardicon, int count1, int textid1, string rewardicon2, int count2, int textid2, int invitecount)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2079;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, rewardicon);
      Marshaler.Write(__msg, count1);
      Marshaler.Write(__msg, textid1);
      Marshaler.Write(__msg, rewardicon2);
      Marshaler.Write(__msg, count2);
      Marshaler.Write(__msg, textid2);
      Marshaler.Write(__msg, invitecount);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformEventReward, __rmiID);
    }

    // InformCurrentAIMatch

    public bool InformCurrentAIMatch(HostID remote, RmiContext rmiContext, bool exist, Protocol.current_match_info currmatchinfo, Protocol.match_info matchinfo)
    {
      // InformCurrentAIMatch writes the exist flag first, then both structs, under ID 2080.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2080;
      __msg.Write(__rmiID);
      // Both structs are written whatever exist holds, so callers must still pass values for
      // currmatchinfo and matchinfo when exist is false.
      Marshaler.Write(__msg, exist);
      Protocol.Marshaler.Write(__msg, currmatchinfo);
      Protocol.Marshaler.Write(__msg, matchinfo);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformCurrentAIMatch, __rmiID);
    }

    public bool InformCurrentAIMatch(HostID[] remotes, RmiContext rmiContext, bool exist, Protocol.current_match_info currmatchinfo, Protocol.match_info matchinfo)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2080;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, exist);
      Protocol.Marshaler.Write(__msg, currmatchinfo);
      Protocol.Marshaler.Write(__msg, matchinfo);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformCurrentAIMatch, __rmiID);
    }

    // ResultLadderMatch

    public bool ResultLadderMatch(HostID remote, RmiContext rmiContext, int result, bool aimode, bool revenge, short charkey, short dresskey, short subdresskey)
    {
      // ResultLadderMatch writes result, aimode, revenge, then three short keys for character,
      // dress and sub-dress, in that order.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2081;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, aimode);
      Marshaler.Write(__msg, revenge);
      // The three keys are shorts and sit last, so their relative order is what the receiver
      // relies on to tell them apart.
      Marshaler.Write(__msg, charkey);
      Marshaler.Write(__msg, dresskey);
      Marshaler.Write(__msg, subdresskey);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultLadderMatch, __rmiID);
    }

    public bool ResultLadderMatch(HostID[] remotes, RmiContext rmiContext, int result, bool aimode, bool revenge, short charkey, short dresskey, short subdresskey)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2081;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, aimode);
      Marshaler.Write(__msg, revenge);
      Marshaler.Write(__msg, charkey);
      Marshaler.Write(__msg, dresskey);
      Marshaler.Write(__msg, subdresskey);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultLadderMatch, __rmiID);
    }

    // InformRequestLadderMatch

    public bool InformRequestLadderMatch(HostID remote, RmiContext rmiContext, string matchid, bool revenge)
    {
      // InformRequestLadderMatch writes a matchid string and a revenge bool under ID 2082.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2082;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, matchid);
      Marshaler.Write(__msg, revenge);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRequestLadderMatch, __rmiID);
    }

    public bool InformRequestLadderMatch(HostID[] remotes, RmiContext rmiContext, string matchid, bool revenge)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2082;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, matchid);
      Marshaler.Write(__msg, revenge);
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRequestLadderMatch, __rmiID);
    }

    // ResultConfirmLadderMatch

    public bool ResultConfirmLadderMatch(HostID remote, RmiContext rmiContext, int result, string matchid, bool aimode, short charkey, short dresskey, short subdresskey)
    {
      // ResultConfirmLadderMatch differs from ResultLadderMatch: matchid comes right after result,
      // and there is no revenge field. Code that shares parsing between the two must allow for
      // this.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2083;
      __msg.Write(__rmiID);
      // The field order is result, matchid, aimode, charkey, dresskey, subdresskey. The receiver
      // must read them in exactly this sequence.
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, matchid);
      Marshaler.Write(__msg, aimode);
      Marshaler.Write(__msg, charkey);
      Marshaler.Write(__msg, dresskey);
      Marshaler.Write(__msg, subdresskey);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultConfirmLadderMatch, __rmiID);
    }

    public bool ResultConfirmLadderMatch(HostID[] remotes, RmiContext rmiContext, int result, string matchid, bool aimode, short charkey, short dresskey, short subdresskey)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2083;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, matchid);
      Marshaler.Write(__msg, aimode);
      Marshaler.Write(__msg, charkey);
      Marshaler.Write(__msg, dresskey);
      Marshaler.Write(__msg, subdresskey);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultConfirmLadderMatch, __rmiID);
    }

    // ResultOpenGachaBox

    public bool ResultOpenGachaBox(HostID remote, RmiContext rmiContext, int result)
    {
      // ResultOpenGachaBox carries only an int result under ID 2084.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2084;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      HostID[] remotes = new HostID[] { remote };
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultOpenGachaBox, __rmiID);
    }

    public bool ResultOpenGachaBox(HostID[] remotes, RmiContext rmiContext, int result)
    {
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2084;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultOpenGachaBox, __rmiID);
    }

    // ResultEquipInvenItem

    public bool ResultEquipInvenItem(HostID remote, RmiContext rmiContext, int result, long itemdbkey, short charreckey, bool equip, int slotnum)
    {
      // ResultEquipInvenItem has only the single-host overload, so sending it to several hosts
      // means calling it once per host.
      Message __msg = new Message();
      RmiID __rmiID = (RmiID)2085;
      __msg.Write(__rmiID);
      Marshaler.Write(__msg, result);
      // The item key is a long and the character key a short. Their widths must match on the
      // receiving side for equip and slotnum to decode correctly.
      Marshaler.Write(__msg, itemdbkey);
      Marshaler.Write(__msg, charreckey);
      Marshaler.Write(__msg, equip);
      Marshaler.Write(__msg, slotnum);
      HostID[] remotes = new HostID[] { remote };
      // The single host is wrapped in a one-element array here as well, so this method still goes
      // through the same array-based RmiSend call.
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultEquipInvenItem, __rmiID);
    }
  }
}
