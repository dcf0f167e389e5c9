/*
 * Serializes guild, limit-item and spirit reward results into Nettention.Proud messages and sends
 * them to one or more remote hosts. Every message name has two overloads: one takes a single
 * HostID and one takes a HostID array. Both overloads write the RMI ID first and then the
 * arguments in the same fixed order, and both end in RmiSend. Each call builds its own Message, so
 * calls share no state and need no particular order. Each message name has its own consecutive ID,
 * from 2134 to 2156.
 */
namespace S2C {
using Nettention.Proud;
public partial class Proxy : RmiProxy
{
    /// <summary>
    /// Single-host form. It builds the same payload as the array overload below and only differs in
    /// how the destination is wrapped before RmiSend.
    /// </summary>
    public bool ResultLeaveGuildToMaster(HostID remote,RmiContext rmiContext,int result,string username)
    {
        // A fresh Message per call keeps concurrent or repeated sends from mixing payloads, since
        // nothing is reused between calls.
        var __msg = new Message();
        // The receiver tells messages apart only by this ID. The same literal is written into the
        // payload here and passed to RmiSend at the end, so a change to one must be made to the
        // other as well.
        var __rmiID = (RmiID)2134;
        __msg.Write(__rmiID);
        // Field order is the wire layout. For 2134 it is the ID, then the int result, then the
        // username string, and the receiving side has to read them back in exactly this order.
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,username);

        // Wrapping the one remote in a one-element array lets the single-host overload use the
        // same array-based RmiSend call as the multicast overload.
        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        // The method returns RmiSend's bool unchanged and adds no handling of its own on either
        // outcome.
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultLeaveGuildToMaster, (RmiID)2134);
    }
    /// <summary>
    /// Multicast form. The caller's array goes straight to RmiSend without being copied or checked
    /// here, and every host in it gets the same payload.
    /// </summary>
    public bool ResultLeaveGuildToMaster(HostID[] remotes,RmiContext rmiContext,int result,string username)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2134;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,username);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultLeaveGuildToMaster, (RmiID)2134);
    }

    /// <summary>
    /// The payload is only the ID and one int. The same shape is used by ResultOpenGuildListUI, and
    /// only the IDs 2135 and 2142 separate the two on the receiving side.
    /// </summary>
    public bool ResultOpenGuildUI(HostID remote,RmiContext rmiContext,int result)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2135;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultOpenGuildUI, (RmiID)2135);
    }
    public bool ResultOpenGuildUI(HostID[] remotes,RmiContext rmiContext,int result)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2135;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultOpenGuildUI, (RmiID)2135);
    }

    /// <summary>
    /// This one mixes serializers: the int result goes through the unqualified Marshaler and the
    /// member list goes through Protocol's Marshaler, which handles the FastArray of structs.
    /// </summary>
    public bool ResultOpenGuildWaitUser(HostID remote,RmiContext rmiContext,int result,FastArray<global::Protocol.guild_member_info> guildWaitUserlist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2136;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        // The global:: prefix makes lookup start at the root namespace, so this always binds to
        // Protocol.Marshaler and never to a same-named type that is closer in scope.
        global::Protocol.Marshaler.Write(__msg,guildWaitUserlist);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultOpenGuildWaitUser, (RmiID)2136);
    }
    public bool ResultOpenGuildWaitUser(HostID[] remotes,RmiContext rmiContext,int result,FastArray<global::Protocol.guild_member_info> guildWaitUserlist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2136;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        // The list comes after the result here just as in the single-host overload. The two
        // overloads have to stay byte-identical for the same arguments.
        global::Protocol.Marshaler.Write(__msg,guildWaitUserlist);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultOpenGuildWaitUser, (RmiID)2136);
    }

    /// <summary>
    /// This has the same parameter list as ResultGuildInfo below (an int and a guild_info). The
    /// receiver can only tell them apart by ID, 2137 here and 2138 there.
    /// </summary>
    public bool ResultMyGuildInfo(HostID remote,RmiContext rmiContext,int result,global::Protocol.guild_info info)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2137;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,info);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultMyGuildInfo, (RmiID)2137);
    }
    public bool ResultMyGuildInfo(HostID[] remotes,RmiContext rmiContext,int result,global::Protocol.guild_info info)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2137;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,info);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultMyGuildInfo, (RmiID)2137);
    }

    /// <summary>
    /// The layout is identical to ResultMyGuildInfo, so a handler registered for the wrong ID would
    /// still decode without error but would act on the wrong message.
    /// </summary>
    public bool ResultGuildInfo(HostID remote,RmiContext rmiContext,int result,global::Protocol.guild_info info)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2138;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,info);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultGuildInfo, (RmiID)2138);
    }
    public bool ResultGuildInfo(HostID[] remotes,RmiContext rmiContext,int result,global::Protocol.guild_info info)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2138;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,info);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultGuildInfo, (RmiID)2138);
    }

    /// <summary>
    /// The list is written before maxpage, so a reader has to consume the whole list before it can
    /// reach the trailing int.
    /// </summary>
    public bool ResultGuildList(HostID remote,RmiContext rmiContext,int result,FastArray<global::Protocol.guild_list_info> guildlist,int maxpage)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2139;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,guildlist);
        // maxpage goes last. If it were moved ahead of the list, the receiver would read list data
        // as the int.
        Marshaler.Write(__msg,maxpage);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultGuildList, (RmiID)2139);
    }
    public bool ResultGuildList(HostID[] remotes,RmiContext rmiContext,int result,FastArray<global::Protocol.guild_list_info> guildlist,int maxpage)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2139;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,guildlist);
        Marshaler.Write(__msg,maxpage);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultGuildList, (RmiID)2139);
    }

    /// <summary>
    /// The payload is the ID, the int result and a guild_member_info list. This is the same element
    /// type that ResultOpenGuildWaitUser sends under 2136.
    /// </summary>
    public bool ResultGuildMemberList(HostID remote,RmiContext rmiContext,int result,FastArray<global::Protocol.guild_member_info> guildmemberlist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2140;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,guildmemberlist);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultGuildMemberList, (RmiID)2140);
    }
    public bool ResultGuildMemberList(HostID[] remotes,RmiContext rmiContext,int result,FastArray<global::Protocol.guild_member_info> guildmemberlist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2140;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,guildmemberlist);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultGuildMemberList, (RmiID)2140);
    }

    /// <summary>
    /// Unlike most messages here, there is no leading int result. The layout is the ID 2141, then a
    /// long, a string and an int.
    /// </summary>
    public bool ResultUserGuildInfo(HostID remote,RmiContext rmiContext,long guilddbkey,string guildname,int guildmemberrank)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2141;
        __msg.Write(__rmiID);
        // The static type of each argument picks the Marshaler overload. guilddbkey is a long, so
        // it is written at long width, and narrowing the parameter type would change the bytes on
        // the wire.
        Marshaler.Write(__msg,guilddbkey);
        Marshaler.Write(__msg,guildname);
        Marshaler.Write(__msg,guildmemberrank);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultUserGuildInfo, (RmiID)2141);
    }
    public bool ResultUserGuildInfo(HostID[] remotes,RmiContext rmiContext,long guilddbkey,string guildname,int guildmemberrank)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2141;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,guilddbkey);
        Marshaler.Write(__msg,guildname);
        Marshaler.Write(__msg,guildmemberrank);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultUserGuildInfo, (RmiID)2141);
    }

    /// <summary>
    /// This has the same one-int payload as ResultOpenGuildUI but its own ID, 2142.
    /// </summary>
    public bool ResultOpenGuildListUI(HostID remote,RmiContext rmiContext,int result)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2142;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultOpenGuildListUI, (RmiID)2142);
    }
    public bool ResultOpenGuildListUI(HostID[] remotes,RmiContext rmiContext,int result)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2142;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultOpenGuildListUI, (RmiID)2142);
    }

    /// <summary>
    /// The only message in this part with no scalar fields. The payload is just the ID followed by
    /// the limit_item_info list.
    /// </summary>
    public bool InformLimitItem(HostID remote,RmiContext rmiContext,FastArray<global::Protocol.limit_item_info> limititemlist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2143;
        __msg.Write(__rmiID);
        // The list goes through Protocol's Marshaler because it is a FastArray of a Protocol
        // struct type.
        global::Protocol.Marshaler.Write(__msg,limititemlist);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_InformLimitItem, (RmiID)2143);
    }
    public bool InformLimitItem(HostID[] remotes,RmiContext rmiContext,FastArray<global::Protocol.limit_item_info> limititemlist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2143;
        __msg.Write(__rmiID);
        global::Protocol.Marshaler.Write(__msg,limititemlist);
        return RmiSend(remotes, rmiContext, __msg,RmiName_InformLimitItem, (RmiID)2143);
    }

    /// <summary>
    /// Three ints come before the string, with guildlevel, guildrank and waitmembercount in that
    /// order. Swapping two of them would still type-check on both sides but would quietly swap
    /// their values.
    /// </summary>
    public bool ResultUserGuildLobbyInfo(HostID remote,RmiContext rmiContext,int guildlevel,int guildrank,int waitmembercount,string guildnotice)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2144;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,guildlevel);
        Marshaler.Write(__msg,guildrank);
        Marshaler.Write(__msg,waitmembercount);
        // The string is written last, so any change to the ints ahead of it shifts where the
        // reader finds it.
        Marshaler.Write(__msg,guildnotice);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultUserGuildLobbyInfo, (RmiID)2144);
    }
    public bool ResultUserGuildLobbyInfo(HostID[] remotes,RmiContext rmiContext,int guildlevel,int guildrank,int waitmembercount,string guildnotice)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2144;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,guildlevel);
        Marshaler.Write(__msg,guildrank);
        Marshaler.Write(__msg,waitmembercount);
        Marshaler.Write(__msg,guildnotice);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultUserGuildLobbyInfo, (RmiID)2144);
    }

    /// <summary>
    /// Field order is the int result, the strstring string and then the bNotice bool. The bool at
    /// the end is the smallest field and comes after the variable-length string.
    /// </summary>
    public bool ResultChangeGuildNotice(HostID remote,RmiContext rmiContext,int result,string strstring,bool bNotice)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2145;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,strstring);
        Marshaler.Write(__msg,bNotice);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultChangeGuildNotice, (RmiID)2145);
    }
    public bool ResultChangeGuildNotice(HostID[] remotes,RmiContext rmiContext,int result,string strstring,bool bNotice)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2145;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,strstring);
        Marshaler.Write(__msg,bNotice);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultChangeGuildNotice, (RmiID)2145);
    }

    /// <summary>
    /// The layout is the ID 2146, an int result, the username string and an int guildmemberrank.
    /// The two ints are separated by the string.
    /// </summary>
    public bool ResultChangeGuildMemberRank(HostID remote,RmiContext rmiContext,int result,string username,int guildmemberrank)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2146;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,username);
        Marshaler.Write(__msg,guildmemberrank);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultChangeGuildMemberRank, (RmiID)2146);
    }
    public bool ResultChangeGuildMemberRank(HostID[] remotes,RmiContext rmiContext,int result,string username,int guildmemberrank)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2146;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,username);
        Marshaler.Write(__msg,guildmemberrank);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultChangeGuildMemberRank, (RmiID)2146);
    }

    /// <summary>
    /// There is no result code. The guild name string comes first, then MasterDBKey as a long.
    /// </summary>
    public bool ResultInviteGuildToUser(HostID remote,RmiContext rmiContext,string strGuildName,long MasterDBKey)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2147;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,strGuildName);
        Marshaler.Write(__msg,MasterDBKey);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultInviteGuildToUser, (RmiID)2147);
    }
    public bool ResultInviteGuildToUser(HostID[] remotes,RmiContext rmiContext,string strGuildName,long MasterDBKey)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2147;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,strGuildName);
        Marshaler.Write(__msg,MasterDBKey);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultInviteGuildToUser, (RmiID)2147);
    }

    /// <summary>
    /// The payload is an int result and a user name string, so it has the same shape as 2134 under
    /// a different ID.
    /// </summary>
    public bool ResultInviteGuildConfirmToMaster(HostID remote,RmiContext rmiContext,int result,string strUserName)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2148;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,strUserName);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultInviteGuildConfirmToMaster, (RmiID)2148);
    }
    public bool ResultInviteGuildConfirmToMaster(HostID[] remotes,RmiContext rmiContext,int result,string strUserName)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2148;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,strUserName);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultInviteGuildConfirmToMaster, (RmiID)2148);
    }

    /// <summary>
    /// The same shape as ResultLeaveGuildToUser (2150), an int and a string, so only the ID
    /// distinguishes them.
    /// </summary>
    public bool ResultJoinGuildCancleToUser(HostID remote,RmiContext rmiContext,int result,string guildname)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2149;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,guildname);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultJoinGuildCancleToUser, (RmiID)2149);
    }
    public bool ResultJoinGuildCancleToUser(HostID[] remotes,RmiContext rmiContext,int result,string guildname)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2149;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,guildname);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultJoinGuildCancleToUser, (RmiID)2149);
    }

    /// <summary>
    /// The ID is 2150 with an int result and a guildname string. This mirrors 2149 field for field.
    /// </summary>
    public bool ResultLeaveGuildToUser(HostID remote,RmiContext rmiContext,int result,string guildname)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2150;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,guildname);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultLeaveGuildToUser, (RmiID)2150);
    }
    public bool ResultLeaveGuildToUser(HostID[] remotes,RmiContext rmiContext,int result,string guildname)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2150;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,guildname);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultLeaveGuildToUser, (RmiID)2150);
    }

    /// <summary>
    /// The payload is an int result plus one bool, bState, written after it.
    /// </summary>
    public bool ResultJoinGuildOnOff(HostID remote,RmiContext rmiContext,int result,bool bState)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2151;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,bState);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultJoinGuildOnOff, (RmiID)2151);
    }
    public bool ResultJoinGuildOnOff(HostID[] remotes,RmiContext rmiContext,int result,bool bState)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2151;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,bState);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultJoinGuildOnOff, (RmiID)2151);
    }

    /// <summary>
    /// Two ints are written back to back. If the order of result and SpiritRankReward were swapped
    /// on one side only, the message would still decode but with the values exchanged.
    /// </summary>
    public bool ResultSpiritReward(HostID remote,RmiContext rmiContext,int result,int SpiritRankReward)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2152;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,SpiritRankReward);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultSpiritReward, (RmiID)2152);
    }
    /// <summary>
    /// This is the multicast twin of the method above and writes the same ID and two ints in the
    /// same order.
    /// </summary>
    public bool ResultSpiritReward(HostID[] remotes,RmiContext rmiContext,int result,int SpiritRankReward)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2152;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,SpiritRankReward);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultSpiritReward, (RmiID)2152);
    }

    /// <summary>
    /// The egg list is a FastArray of strings, but it is written through Protocol's Marshaler like
    /// the struct lists, not through the unqualified Marshaler used for the int.
    /// </summary>
    public bool ResultSpiritRankGacha(HostID remote,RmiContext rmiContext,int result,FastArray<string> egglist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2153;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        // Sending an empty egglist still writes a list field, so the reader always finds the list
        // after the result.
        global::Protocol.Marshaler.Write(__msg,egglist);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultSpiritRankGacha, (RmiID)2153);
    }
    public bool ResultSpiritRankGacha(HostID[] remotes,RmiContext rmiContext,int result,FastArray<string> egglist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2153;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,egglist);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultSpiritRankGacha, (RmiID)2153);
    }

    /// <summary>
    /// SpiritRecKey is a short, so the short overload of Marshaler.Write is used. The reader has to
    /// read a short here, not an int, before the trailing bool.
    /// </summary>
    public bool ResultSpiritOpen(HostID remote,RmiContext rmiContext,int result,short SpiritRecKey,bool bSpirit)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2154;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        // Changing this parameter's type would change the field width and misalign the bSpirit
        // bool that follows.
        Marshaler.Write(__msg,SpiritRecKey);
        Marshaler.Write(__msg,bSpirit);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultSpiritOpen, (RmiID)2154);
    }
    public bool ResultSpiritOpen(HostID[] remotes,RmiContext rmiContext,int result,short SpiritRecKey,bool bSpirit)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2154;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,SpiritRecKey);
        Marshaler.Write(__msg,bSpirit);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultSpiritOpen, (RmiID)2154);
    }

    /// <summary>
    /// The same two-int shape as ResultSpiritReward under ID 2155, so the ID alone separates the
    /// two reward results.
    /// </summary>
    public bool ResultMedalSpiritReward(HostID remote,RmiContext rmiContext,int result,int SpiritMedalReward)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2155;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,SpiritMedalReward);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultMedalSpiritReward, (RmiID)2155);
    }
    public bool ResultMedalSpiritReward(HostID[] remotes,RmiContext rmiContext,int result,int SpiritMedalReward)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2155;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        Marshaler.Write(__msg,SpiritMedalReward);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultMedalSpiritReward, (RmiID)2155);
    }

    /// <summary>
    /// Same shape as ResultSpiritRankGacha (an int plus a string FastArray) but sent as 2156.
    /// Handlers are chosen by ID, not by payload shape.
    /// </summary>
    public bool ResultSpiritMedalGacha(HostID remote,RmiContext rmiContext,int result,FastArray<string> egglist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2156;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,egglist);

        var __hostIDs = new HostID[1];
        __hostIDs[0] = remote;
        return RmiSend(__hostIDs, rmiContext, __msg,RmiName_ResultSpiritMedalGacha, (RmiID)2156);
    }
    /// <summary>
    /// This is the last multicast overload and follows the same pattern: write the ID, write the
    /// fields, then return whatever RmiSend reports.
    /// </summary>
    public bool ResultSpiritMedalGacha(HostID[] remotes,RmiContext rmiContext,int result,FastArray<string> egglist)
    {
        var __msg = new Message();
        var __rmiID = (RmiID)2156;
        __msg.Write(__rmiID);
        Marshaler.Write(__msg,result);
        global::Protocol.Marshaler.Write(__msg,egglist);
        return RmiSend(remotes, rmiContext, __msg,RmiName_ResultSpiritMedalGacha, (RmiID)2156);
    }

}
}
