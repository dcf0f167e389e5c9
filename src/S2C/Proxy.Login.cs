/*
 * Serializes server-to-client remote calls and sends them through the RmiProxy base class, which
 * this partial class of Proxy extends. Every call has two overloads: one sends to a single HostID
 * and one to an array of hosts. Both overloads build a fresh Message, write a fixed RmiID first,
 * then write each argument in parameter order with Marshaler. They finish by handing the message,
 * the target list, the RmiContext and a name constant to RmiSend. The receiving side must read the
 * ID and then the fields in exactly this order and with the same types, so changing any write
 * order or type changes the wire format.
 */
using Nettention.Proud;

namespace S2C
{
  public partial class Proxy : RmiProxy
  {
    /// <summary>
    /// Sends RmiID 2001 with one string to a single host; the array overload below produces the
    /// same message bytes, and only the recipient list differs.
    /// </summary>
    public bool TestPingPacket(HostID remote, RmiContext rmiContext, string text)
    {
      // A new Message is built on every call, so no message buffer is kept in a field or shared
      // between sends.
      Message __msg = new Message();
      // The receiver picks its handler by this number, so it must stay equal to the ID the
      // receiving stub expects for this call; IDs in this file run 2001 to 2015, one per call.
      RmiID __msgID = (RmiID)2001;
      // The ID is written before any argument so the reader can take it off the front of the
      // message and choose a handler before parsing the rest.
      __msg.Write(__msgID);
      // The string goes after the ID; its encoding and length prefix are decided by
      // Marshaler.Write for string.
      Marshaler.Write(__msg, text);
      
      // RmiSend takes an array of targets, so the single host is wrapped in a one-element array
      // and both overloads end in the same call.
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      // The name constant travels alongside the ID for RmiSend's use; the bool from RmiSend is
      // returned to the caller without change.
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_TestPingPacket, __msgID);
    }

    /// <summary>
    /// Array overload: the caller's array is passed straight to RmiSend rather than copied here, so
    /// its contents at call time decide who is targeted.
    /// </summary>
    public bool TestPingPacket(HostID[] remotes, RmiContext rmiContext, string text)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2001;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, text);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_TestPingPacket, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2002 with one string; its layout matches TestPingPacket's byte for byte apart
    /// from the ID, so the ID alone tells the receiver which call this is.
    /// </summary>
    public bool InformNotice(HostID remote, RmiContext rmiContext, string notice)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2002;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, notice);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformNotice, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformNotice; it writes the same ID and string as the single-host form.
    /// </summary>
    public bool InformNotice(HostID[] remotes, RmiContext rmiContext, string notice)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2002;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, notice);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformNotice, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2003 with no arguments, so the message body consists only of the written ID.
    /// </summary>
    public bool ResultPrepare(HostID remote, RmiContext rmiContext)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2003;
      __msg.Write(__msgID);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      // Even with no payload the name constant and ID are still passed, so RmiSend receives the
      // same kinds of inputs as for every other call.
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultPrepare, __msgID);
    }

    /// <summary>
    /// Multi-host form of ResultPrepare; only the ID is written.
    /// </summary>
    public bool ResultPrepare(HostID[] remotes, RmiContext rmiContext)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2003;
      __msg.Write(__msgID);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultPrepare, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2004 with four fields in the order int result, string id, string ip, ushort
    /// port; for example a call with result 0 and port 7000 writes an int, two strings and then a
    /// two-byte-range unsigned value.
    /// </summary>
    public bool ResultServer(HostID remote, RmiContext rmiContext, int result, string id, string ip, ushort port)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2004;
      __msg.Write(__msgID);
      // The int result is written first, ahead of both strings, so the reader must take the int
      // before either string.
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, ip);
      // The port is a ushort, so only values 0 to 65535 can be carried; larger ports cannot be
      // expressed by this parameter type.
      Marshaler.Write(__msg, port);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultServer, __msgID);
    }

    /// <summary>
    /// Multi-host form of ResultServer with the identical four-field write order.
    /// </summary>
    public bool ResultServer(HostID[] remotes, RmiContext rmiContext, int result, string id, string ip, ushort port)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2004;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, id);
      Marshaler.Write(__msg, ip);
      Marshaler.Write(__msg, port);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultServer, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2005 with an int result followed by a string id; the pair appears in the same
    /// order as the first two fields of ResultServer, but the different ID keeps them apart.
    /// </summary>
    public bool ResultRegister(HostID remote, RmiContext rmiContext, int result, string id)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2005;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, id);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultRegister, __msgID);
    }

    /// <summary>
    /// Multi-host form of ResultRegister.
    /// </summary>
    public bool ResultRegister(HostID[] remotes, RmiContext rmiContext, int result, string id)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2005;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, id);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultRegister, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2006 carrying a single int result.
    /// </summary>
    public bool ResultWithdrawal(HostID remote, RmiContext rmiContext, int result)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2006;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultWithdrawal, __msgID);
    }

    /// <summary>
    /// Multi-host form of ResultWithdrawal.
    /// </summary>
    public bool ResultWithdrawal(HostID[] remotes, RmiContext rmiContext, int result)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2006;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultWithdrawal, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2007 with an int, a Protocol.user_info structure, a bool and an int, in that
    /// order.
    /// </summary>
    public bool ResultLogin(HostID remote, RmiContext rmiContext, int result, Protocol.user_info userinfo, bool newweek, int remainsecond)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2007;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      // user_info is a Protocol type, so it is written with Protocol.Marshaler rather than the
      // base Marshaler; its field layout is whatever that writer defines, and the receiver must
      // use the matching reader.
      Protocol.Marshaler.Write(__msg, userinfo);
      // The bool and the trailing int go back to the base Marshaler; they follow the structure's
      // bytes, so a change in user_info's encoding shifts where these start.
      Marshaler.Write(__msg, newweek);
      Marshaler.Write(__msg, remainsecond);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultLogin, __msgID);
    }

    /// <summary>
    /// Multi-host form of ResultLogin, using the same mix of Protocol.Marshaler and Marshaler in
    /// the same order.
    /// </summary>
    public bool ResultLogin(HostID[] remotes, RmiContext rmiContext, int result, Protocol.user_info userinfo, bool newweek, int remainsecond)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2007;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      Protocol.Marshaler.Write(__msg, userinfo);
      Marshaler.Write(__msg, newweek);
      Marshaler.Write(__msg, remainsecond);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultLogin, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2008 with no payload beyond the ID.
    /// </summary>
    public bool InformRefresh(HostID remote, RmiContext rmiContext)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2008;
      __msg.Write(__msgID);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformRefresh, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformRefresh.
    /// </summary>
    public bool InformRefresh(HostID[] remotes, RmiContext rmiContext)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2008;
      __msg.Write(__msgID);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformRefresh, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2009 with one int; InformBadge and InformMedal below have the same single-int
    /// shape and differ only in ID and name.
    /// </summary>
    public bool InformPoint(HostID remote, RmiContext rmiContext, int point)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2009;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, point);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformPoint, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformPoint.
    /// </summary>
    public bool InformPoint(HostID[] remotes, RmiContext rmiContext, int point)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2009;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, point);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformPoint, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2010 with one int.
    /// </summary>
    public bool InformBadge(HostID remote, RmiContext rmiContext, int badge)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2010;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, badge);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformBadge, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformBadge.
    /// </summary>
    public bool InformBadge(HostID[] remotes, RmiContext rmiContext, int badge)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2010;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, badge);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformBadge, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2011 with one int.
    /// </summary>
    public bool InformMedal(HostID remote, RmiContext rmiContext, int medal)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2011;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, medal);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformMedal, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformMedal.
    /// </summary>
    public bool InformMedal(HostID[] remotes, RmiContext rmiContext, int medal)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2011;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, medal);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformMedal, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2012 with three ints in the order gamemode, modelevel, score; because all three
    /// share a type, swapping two writes would still parse on the receiver but deliver the values
    /// to the wrong fields.
    /// </summary>
    public bool InformScore(HostID remote, RmiContext rmiContext, int gamemode, int modelevel, int score)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2012;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, gamemode);
      Marshaler.Write(__msg, modelevel);
      Marshaler.Write(__msg, score);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformScore, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformScore with the same three-int order.
    /// </summary>
    public bool InformScore(HostID[] remotes, RmiContext rmiContext, int gamemode, int modelevel, int score)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2012;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, gamemode);
      Marshaler.Write(__msg, modelevel);
      Marshaler.Write(__msg, score);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformScore, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2013 with a short followed by two ints; the short comes first, so the reader
    /// must read a short, not an int, at that position.
    /// </summary>
    public bool InformWinningStreak(HostID remote, RmiContext rmiContext, short charreckey, int winningstreak, int todaywinningstreak)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2013;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, charreckey);
      Marshaler.Write(__msg, winningstreak);
      Marshaler.Write(__msg, todaywinningstreak);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformWinningStreak, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformWinningStreak.
    /// </summary>
    public bool InformWinningStreak(HostID[] remotes, RmiContext rmiContext, short charreckey, int winningstreak, int todaywinningstreak)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2013;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, charreckey);
      Marshaler.Write(__msg, winningstreak);
      Marshaler.Write(__msg, todaywinningstreak);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformWinningStreak, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2014 with an int result and then a short key, the reverse type order of
    /// InformWinningStreak's leading fields.
    /// </summary>
    public bool ResultAddChar(HostID remote, RmiContext rmiContext, int result, short reckey)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2014;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, reckey);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_ResultAddChar, __msgID);
    }

    /// <summary>
    /// Multi-host form of ResultAddChar.
    /// </summary>
    public bool ResultAddChar(HostID[] remotes, RmiContext rmiContext, int result, short reckey)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2014;
      __msg.Write(__msgID);
      Marshaler.Write(__msg, result);
      Marshaler.Write(__msg, reckey);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_ResultAddChar, __msgID);
    }

    /// <summary>
    /// Sends RmiID 2015 whose only payload is a FastArray of Protocol.char_info; how the element
    /// count and each element are written is decided by Protocol.Marshaler's overload for that
    /// array.
    /// </summary>
    public bool InformAddChar(HostID remote, RmiContext rmiContext, FastArray<Protocol.char_info> charlist)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2015;
      __msg.Write(__msgID);
      // The whole collection goes through one Protocol.Marshaler.Write call, so an empty list
      // still produces a message containing the ID plus whatever that writer emits for zero
      // elements.
      Protocol.Marshaler.Write(__msg, charlist);
      
      HostID[] __sendTo = new HostID[1];
      __sendTo[0] = remote;
      return RmiSend(__sendTo, rmiContext, __msg, RmiName_InformAddChar, __msgID);
    }

    /// <summary>
    /// Multi-host form of InformAddChar.
    /// </summary>
    public bool InformAddChar(HostID[] remotes, RmiContext rmiContext, FastArray<Protocol.char_info> charlist)
    {
      Message __msg = new Message();
      RmiID __msgID = (RmiID)2015;
      __msg.Write(__msgID);
      Protocol.Marshaler.Write(__msg, charlist);
      
      return RmiSend(remotes, rmiContext, __msg, RmiName_InformAddChar, __msgID);
    }

    /// <summary>
    /// Each name constant's value equals its own suffix, so the name given to RmiSend matches the
    /// send method's name; the methods above pass these names, while the RmiID written into the
    /// message is a separate value.
    /// </summary>
    private const string RmiName_TestPingPacket = "TestPingPacket";
    /// <summary>
    /// RmiName_First holds the same text as RmiName_TestPingPacket, the call that uses the lowest
    /// ID in this file, 2001.
    /// </summary>
    private const string RmiName_First = "TestPingPacket";
    private const string RmiName_InformNotice = "InformNotice";
    private const string RmiName_ResultPrepare = "ResultPrepare";
    private const string RmiName_ResultServer = "ResultServer";
    private const string RmiName_ResultRegister = "ResultRegister";
    private const string RmiName_ResultWithdrawal = "ResultWithdrawal";
    private const string RmiName_ResultLogin = "ResultLogin";
    private const string RmiName_InformRefresh = "InformRefresh";
    private const string RmiName_InformPoint = "InformPoint";
    private const string RmiName_InformBadge = "InformBadge";
    private const string RmiName_InformMedal = "InformMedal";
    private const string RmiName_InformScore = "InformScore";
    private const string RmiName_InformWinningStreak = "InformWinningStreak";
    private const string RmiName_ResultAddChar = "ResultAddChar";
    /// <summary>
    /// InformAddChar's name is the last one passed by a send method in this file, paired with ID
    /// 2015.
    /// </summary>
    private const string RmiName_InformAddChar = "InformAddChar";
    private const string RmiName_ResultReinforceChar = "ResultReinforceChar";
    private const string RmiName_InformAddNeighbor = "InformAddNeighbor";
    private const string RmiName_InformDeleteNeighbor = "InformDeleteNeighbor";
    private const string RmiName_InformNeighborScore = "InformNeighborScore";
    private const string RmiName_ResultAddItem = "ResultAddItem";
    private const string RmiName_InformAddItem = "InformAddItem";
    private const string RmiName_InformDeleteItem = "InformDeleteItem";
    private const string RmiName_ResultRandomItem = "ResultRandomItem";
    private const string RmiName_ResultUseItem = "ResultUseItem";
    private const string RmiName_ResultEquipItem = "ResultEquipItem";
    private const string RmiName_ResultReinforceItem = "ResultReinforceItem";
    private const string RmiName_InformItemCount = "InformItemCount";
    private const string RmiName_InformOnline = "InformOnline";
    private const string RmiName_InformTransferServer = "InformTransferServer";
    private const string RmiName_ResultExMatch = "ResultExMatch";
    private const string RmiName_ResultAIMatch = "ResultAIMatch";
    private const string RmiName_ResultAINextStage = "ResultAINextStage";
    private const string RmiName_ResultAIMatchRound = "ResultAIMatchRound";
    private const string RmiName_InformAIMatchReward = "InformAIMatchReward";
    private const string RmiName_InformAIMatchRelay = "InformAIMatchRelay";
    private const string RmiName_ResultUserMatch = "ResultUserMatch";
    private const string RmiName_InformRequestUserMatch = "InformRequestUserMatch";
    private const string RmiName_ResultConfirmUserMatch = "ResultConfirmUserMatch";
    private const string RmiName_InformUserMatchPickChar = "InformUserMatchPickChar";
    private const string RmiName_ResultUserMatchSelectChar = "ResultUserMatchSelectChar";
    private const string RmiName_InformUserMatchSelectChar = "InformUserMatchSelectChar";
    private const string RmiName_InformUserMatch = "InformUserMatch";
    private const string RmiName_InformUserMatchStart = "InformUserMatchStart";
    private const string RmiName_InformMatchGiveUp = "InformMatchGiveUp";
    private const string RmiName_InformMatchCancel = "InformMatchCancel";
    private const string RmiName_InformMatchEnd = "InformMatchEnd";
    private const string RmiName_ResultGiftHeartList = "ResultGiftHeartList";
    private const string RmiName_InformGiftHeartList = "InformGiftHeartList";
    private const string RmiName_InformMemoCount = "InformMemoCount";
    private const string RmiName_InformMemoAlter = "InformMemoAlter";
    private const string RmiName_ResultReadGiftHeart = "ResultReadGiftHeart";
    private const string RmiName_ResultTryCash = "ResultTryCash";
    private const string RmiName_ResultAddCash = "ResultAddCash";
    private const string RmiName_InformAddCash = "InformAddCash";
    private const string RmiName_ResultAddHeart = "ResultAddHeart";
    private const string RmiName_ResultAddPoint = "ResultAddPoint";
    private const string RmiName_ResultAddBadge = "ResultAddBadge";
    private const string RmiName_InformHeartCount = "InformHeartCount";
    private const string RmiName_ResultGiveHeart = "ResultGiveHeart";
    private const string RmiName_ResultInviteList = "ResultInviteList";
    private const string RmiName_InformInviteList = "InformInviteList";
    private const string RmiName_ResultAddInvite = "ResultAddInvite";
    private const string RmiName_InformDeleteInvite = "InformDeleteInvite";
    private const string RmiName_ResultSaveOption = "ResultSaveOption";
    private const string RmiName_InformSaveOption = "InformSaveOption";
    private const string RmiName_InformRanking = "InformRanking";
    private const string RmiName_InformUserScore = "InformUserScore";
    private const string RmiName_InformUserLadder = "InformUserLadder";
    private const string RmiName_ResultReview = "ResultReview";
    private const string RmiName_InformSendDataComplete = "InformSendDataComplete";
    private const string RmiName_InformRewardBox = "InformRewardBox";
    private const string RmiName_ResultRewardBox = "ResultRewardBox";
    private const string RmiName_InformWithdrawal = "InformWithdrawal";
    private const string RmiName_InformUserPause = "InformUserPause";
    private const string RmiName_RequestPingTest = "RequestPingTest";
    private const string RmiName_InformUserPing = "InformUserPing";
    private const string RmiName_InformFriendPing = "InformFriendPing";
    private const string RmiName_InformInviteCount = "InformInviteCount";
    private const string RmiName_InformEventReward = "InformEventReward";
    private const string RmiName_InformCurrentAIMatch = "InformCurrentAIMatch";
    private const string RmiName_ResultLadderMatch = "ResultLadderMatch";
    private const string RmiName_InformRequestLadderMatch = "InformRequestLadderMatch";
    private const string RmiName_ResultConfirmLadderMatch = "ResultConfirmLadderMatch";
    private const string RmiName_ResultOpenGachaBox = "ResultOpenGachaBox";
    private const string RmiName_ResultEquipInvenItem = "ResultEquipInvenItem";
    private const string RmiName_ResultSellInvenItem = "ResultSellInvenItem";
    private const string RmiName_ResultMoveItem = "ResultMoveItem";
    private const string RmiName_InformPopup = "InformPopup";
    private const string RmiName_ResultSellAllInvenItem = "ResultSellAllInvenItem";
    private const string RmiName_ResultIncreaseInvenCount = "ResultIncreaseInvenCount";
    private const string RmiName_InformLoginEventReward = "InformLoginEventReward";
    private const string RmiName_InformLadderMatchOnOff = "InformLadderMatchOnOff";
    private const string RmiName_InformLadderMatchUserPing = "InformLadderMatchUserPing";
    private const string RmiName_InformRewardStage = "InformRewardStage";
    private const string RmiName_ResultEventPrize = "ResultEventPrize";
    private const string RmiName_InformLadderRankingInfo = "InformLadderRankingInfo";
    private const string RmiName_ResultCoupon = "ResultCoupon";
    private const string RmiName_ResultEnchantItem = "ResultEnchantItem";
    private const string RmiName_InformChangeItemRecord = "InformChangeItemRecord";
    private const string RmiName_InformChangeItemGrade = "InformChangeItemGrade";
    private const string RmiName_InformChangeItemExp = "InformChangeItemExp";
    private const string RmiName_InformRevengeList = "InformRevengeList";
    private const string RmiName_InformDeleteRevenge = "InformDeleteRevenge";
    private const string RmiName_ResultRevengeRemove = "ResultRevengeRemove";
    private const string RmiName_ResultRevengeTakeHeart = "ResultRevengeTakeHeart";
    private const string RmiName_InformLadderPlayCount = "InformLadderPlayCount";
    private const string RmiName_InformLadderMatchUserID = "InformLadderMatchUserID";
    private const string RmiName_ResultConfirmRegion = "ResultConfirmRegion";
    private const string RmiName_ResultChangeRegion = "ResultChangeRegion";
    private const string RmiName_RequestConfirmWithdrawal = "RequestConfirmWithdrawal";
    private const string RmiName_ResultMemoTakeItem = "ResultMemoTakeItem";
    private const string RmiName_ResultCrossPromotion = "ResultCrossPromotion";
    private const string RmiName_ResultDressOption = "ResultDressOption";
    private const string RmiName_InformDressRecentEquip = "InformDressRecentEquip";
    private const string RmiName_ResultAddHeartItem = "ResultAddHeartItem";
    private const string RmiName_InformQuest = "InformQuest";
    private const string RmiName_InformAllQuest = "InformAllQuest";
    private const string RmiName_ResultDressSocket = "ResultDressSocket";
    private const string RmiName_ResultUseItemCheck = "ResultUseItemCheck";
    private const string RmiName_InformLadderSeason = "InformLadderSeason";
    private const string RmiName_ResultChinaCert = "ResultChinaCert";
    private const string RmiName_ResultChangeNickName = "ResultChangeNickName";
    private const string RmiName_ResultCreateGuild = "ResultCreateGuild";
    private const string RmiName_ResultDeleteGuild = "ResultDeleteGuild";
    private const string RmiName_ResultJoinGuild = "ResultJoinGuild";
    private const string RmiName_ResultJoinSuccessGuild = "ResultJoinSuccessGuild";
    private const string RmiName_ResultInviteGuild = "ResultInviteGuild";
    private const string RmiName_ResultInviteGuildConfirm = "ResultInviteGuildConfirm";
    private const string RmiName_ResultJoinGuildCancle = "ResultJoinGuildCancle";
    private const string RmiName_ResultJoinGuildCancleToMaster = "ResultJoinGuildCancleToMaster";
    private const string RmiName_ResultJoinGuildAccept = "ResultJoinGuildAccept";
    private const string RmiName_ResultJoinGuildAcceptToUser = "ResultJoinGuildAcceptToUser";
    private const string RmiName_ResultLeaveGuild = "ResultLeaveGuild";
    private const string RmiName_ResultLeaveGuildToMaster = "ResultLeaveGuildToMaster";
    private const string RmiName_ResultOpenGuildUI = "ResultOpenGuildUI";
    private const string RmiName_ResultOpenGuildWaitUser = "ResultOpenGuildWaitUser";
    private const string RmiName_ResultMyGuildInfo = "ResultMyGuildInfo";
    private const string RmiName_ResultGuildInfo = "ResultGuildInfo";
    private const string RmiName_ResultGuildList = "ResultGuildList";
    private const string RmiName_ResultGuildMemberList = "ResultGuildMemberList";
    private const string RmiName_ResultUserGuildInfo = "ResultUserGuildInfo";
    private const string RmiName_ResultOpenGuildListUI = "ResultOpenGuildListUI";
    private const string RmiName_InformLimitItem = "InformLimitItem";
    private const string RmiName_ResultUserGuildLobbyInfo = "ResultUserGuildLobbyInfo";
    private const string RmiName_ResultChangeGuildNotice = "ResultChangeGuildNotice";
    private const string RmiName_ResultChangeGuildMemberRank = "ResultChangeGuildMemberRank";
    private const string RmiName_ResultInviteGuildToUser = "ResultInviteGuildToUser";
    private const string RmiName_ResultInviteGuildConfirmToMaster = "ResultInviteGuildConfirmToMaster";
    private const string RmiName_ResultJoinGuildCancleToUser = "ResultJoinGuildCancleToUser";
    private const string RmiName_ResultLeaveGuildToUser = "ResultLeaveGuildToUser";
    private const string RmiName_ResultJoinGuildOnOff = "ResultJoinGuildOnOff";
    private const string RmiName_ResultSpiritReward = "ResultSpiritReward";
    private const string RmiName_ResultSpiritRankGacha = "ResultSpiritRankGacha";
    private const string RmiName_ResultSpiritOpen = "ResultSpiritOpen";
    private const string RmiName_ResultMedalSpiritReward = "ResultMedalSpiritReward";
    private const string RmiName_ResultSpiritMedalGacha = "ResultSpiritMedalGacha";
    private const string RmiName_InformRankReward = "InformRankReward";
    private const string RmiName_InformEventProductList = "InformEventProductList";
    private const string RmiName_InformHack = "InformHack";
    private const string RmiName_InformMyTournamentInfo = "InformMyTournamentInfo";
    private const string RmiName_InformTournamentRankerInfo = "InformTournamentRankerInfo";
    private const string RmiName_ResultSearchTournament = "ResultSearchTournament";
    private const string RmiName_InformTournamentRoom = "InformTournamentRoom";
    private const string RmiName_ResultSearchTournamentCancle = "ResultSearchTournamentCancle";
    private const string RmiName_InformTournamentRemainTime = "InformTournamentRemainTime";
    private const string RmiName_InformTournamentEraseMember = "InformTournamentEraseMember";
    private const string RmiName_InformTournamentConfirm = "InformTournamentConfirm";
    private const string RmiName_ResultTournamentMatch = "ResultTournamentMatch";
    private const string RmiName_ResultTournamentEnd = "ResultTournamentEnd";
    private const string RmiName_ResultConfirmTournament = "ResultConfirmTournament";
    private const string RmiName_InformPunchCount = "InformPunchCount";
    private const string RmiName_InformTournamentReward = "InformTournamentReward";
    private const string RmiName_ResultAddPunch = "ResultAddPunch";
    private const string RmiName_InformTournamentScore = "InformTournamentScore";
    private const string RmiName_InformTournamentNotice = "InformTournamentNotice";
    private const string RmiName_InformTournamentReadyCount = "InformTournamentReadyCount";
    private const string RmiName_InformTournamentBackToList = "InformTournamentBackToList";
    private const string RmiName_InformTournamentSeasonReward = "InformTournamentSeasonReward";
    /// <summary>
    /// These names are separate string literals; changing one affects only the name handed to
    /// RmiSend, not the RmiID that the receiver uses to pick its handler.
    /// </summary>
    private const string RmiName_ResultTournamentSeasonReward = "ResultTournamentSeasonReward";
  }
}
