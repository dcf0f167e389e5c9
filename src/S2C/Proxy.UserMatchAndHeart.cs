/*
 * Turns server-to-client calls about matching, match results, gift hearts, memos, cash, points,
 * badges, heart counts and invite lists into Proud messages and hands each one to the base proxy's
 * RmiSend. Every method builds a new Message, writes the RmiID as its header, writes its arguments
 * in parameter order, and returns RmiSend's bool unchanged. Most calls come as a pair: the
 * single-HostID form wraps its target in a one-element array, and the HostID[] form passes the
 * caller's array straight through, so both forms encode identical bytes. The IDs run from 2039 to
 * 2061, one per call, 23 in all.
 */
namespace S2C {
  public partial class Proxy : Nettention.Proud.RmiProxy {
    /// <summary>
    /// Sends call 2039 to one host with four values after the header: charreckey, equipitemreckey,
    /// reinforcelv and subdresskey. The receiving side reads them back by position and type, so
    /// reordering the writes or changing a parameter's type breaks decoding on that side even
    /// though this side still compiles.
    /// </summary>
    public bool InformUserMatchPickChar( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short charreckey , short equipitemreckey , int reinforcelv , short subdresskey)
    {
	  // Each call builds a new message, so no bytes from an earlier send are carried over and two
	  // calls never share a buffer.
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  // The ID is written first with Message.Write, not through the marshaler, and it must equal
	  // the ID given to RmiSend at the end of the method; changing 2039 means changing both places
	  // here and both places in the array overload.
	  Nettention.Proud.RmiID rmiID_124ba51a_18c3_4e14_81b7_076a63810b3a = (Nettention.Proud.RmiID)2039;
      __msg.Write( rmiID_124ba51a_18c3_4e14_81b7_076a63810b3a );
      
      // Two shorts, then an int, then a short: the order of these four writes is the wire layout
      // of call 2039.
      Nettention.Proud.Marshaler.Write( __msg, charreckey );
      Nettention.Proud.Marshaler.Write( __msg, equipitemreckey );
      Nettention.Proud.Marshaler.Write( __msg, reinforcelv );
      Nettention.Proud.Marshaler.Write( __msg, subdresskey );

	  // RmiSend only takes an array of targets, so the one host becomes element 0 of a new
	  // one-element array; the result matches calling the HostID[] overload with that array.
	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      // Both the name constant and the numeric ID are passed, and the bool that comes back is
      // returned as is, with no retry or logging added here.
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatchPickChar, (Nettention.Proud.RmiID)2039);
    }
    /// <summary>
    /// Array form of call 2039. The caller's array goes to RmiSend as given, so a single encoded
    /// message is handed over with every listed host instead of being built once per host.
    /// </summary>
    public bool InformUserMatchPickChar( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short charreckey , short equipitemreckey , int reinforcelv , short subdresskey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_124ba51a_18c3_4e14_81b7_076a63810b3a = (Nettention.Proud.RmiID)2039;
      __msg.Write( rmiID_124ba51a_18c3_4e14_81b7_076a63810b3a );
      
      // Must keep the exact order of the single-host overload; both encode call 2039, and the
      // receiving side cannot tell which overload sent a message.
      Nettention.Proud.Marshaler.Write( __msg, charreckey );
      Nettention.Proud.Marshaler.Write( __msg, equipitemreckey );
      Nettention.Proud.Marshaler.Write( __msg, reinforcelv );
      Nettention.Proud.Marshaler.Write( __msg, subdresskey );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatchPickChar, (Nettention.Proud.RmiID)2039);
    }
    /// <summary>
    /// Sends call 2040 to one host: an int result, then charreckey and equipitemreckey. It shares
    /// two key fields with call 2039 but writes neither reinforcelv nor subdresskey, so three
    /// values follow the header.
    /// </summary>
    public bool ResultUserMatchSelectChar( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , short charreckey , short equipitemreckey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_39b8f335_09ab_4e2c_9a97_1e437c89abef = (Nettention.Proud.RmiID)2040;
      __msg.Write( rmiID_39b8f335_09ab_4e2c_9a97_1e437c89abef );
      
      // result comes first, the same layout every Result method in this class uses: an int result
      // directly after the header, with any other fields after it.
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, charreckey );
      Nettention.Proud.Marshaler.Write( __msg, equipitemreckey );

	  // Same wrapping as the other single-host methods; remote is copied into slot 0 and nothing
	  // else is put in the array.
	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultUserMatchSelectChar, (Nettention.Proud.RmiID)2040);
    }
    /// <summary>
    /// Array form of call 2040, with the same three values in the same order as the single-host
    /// form.
    /// </summary>
    public bool ResultUserMatchSelectChar( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , short charreckey , short equipitemreckey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_39b8f335_09ab_4e2c_9a97_1e437c89abef = (Nettention.Proud.RmiID)2040;
      __msg.Write( rmiID_39b8f335_09ab_4e2c_9a97_1e437c89abef );
      
      // Keep these writes in step with the single-host form of call 2040 whenever a field is added
      // or moved.
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, charreckey );
      Nettention.Proud.Marshaler.Write( __msg, equipitemreckey );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultUserMatchSelectChar, (Nettention.Proud.RmiID)2040);
    }
    /// <summary>
    /// Sends call 2041 to one host with two shorts, matchcharreckey and matchequipitemreckey. These
    /// are written under the match-prefixed names, but on the wire they are only two positional
    /// shorts.
    /// </summary>
    public bool InformUserMatchSelectChar( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short matchcharreckey , short matchequipitemreckey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_60e7fa03_4e6c_4a6c_a34a_5755c7edb843 = (Nettention.Proud.RmiID)2041;
      __msg.Write( rmiID_60e7fa03_4e6c_4a6c_a34a_5755c7edb843 );
      
      // matchcharreckey must be written before matchequipitemreckey; swapping them would not fail
      // anywhere, it would only swap the values the receiver sees.
      Nettention.Proud.Marshaler.Write( __msg, matchcharreckey );
      Nettention.Proud.Marshaler.Write( __msg, matchequipitemreckey );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatchSelectChar, (Nettention.Proud.RmiID)2041);
    }
    /// <summary>
    /// Array form of call 2041, with the same two shorts in the same order.
    /// </summary>
    public bool InformUserMatchSelectChar( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short matchcharreckey , short matchequipitemreckey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_60e7fa03_4e6c_4a6c_a34a_5755c7edb843 = (Nettention.Proud.RmiID)2041;
      __msg.Write( rmiID_60e7fa03_4e6c_4a6c_a34a_5755c7edb843 );
      
      Nettention.Proud.Marshaler.Write( __msg, matchcharreckey );
      Nettention.Proud.Marshaler.Write( __msg, matchequipitemreckey );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatchSelectChar, (Nettention.Proud.RmiID)2041);
    }
    /// <summary>
    /// Sends call 2042 to one host, the largest payload in this class with 13 values after the
    /// header: three strings, two uints, two match_info, five ints and a bool. The values pass
    /// through without checks, so nulls and ranges are left to the marshalers and the receiver.
    /// </summary>
    public bool InformUserMatch( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string leftid , uint leftkey , Protocol.match_info leftchar , string rightid , uint rightkey , int bgrandom , Protocol.match_info rightchar , int region , int Mybuff , int EnemyBuff , string strMatchGuildName , int MatchGuildLevel , bool bMatchRooting)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_ee2884a9_a20e_4240_bbc5_76312c5f36b4 = (Nettention.Proud.RmiID)2042;
      __msg.Write( rmiID_ee2884a9_a20e_4240_bbc5_76312c5f36b4 );
      
      // Wire order follows the parameter list exactly, not a grouping by side: bgrandom is written
      // between rightkey and rightchar, so moving it next to region to tidy the list would shift
      // every later field for the reader.
      Nettention.Proud.Marshaler.Write( __msg, leftid );
      Nettention.Proud.Marshaler.Write( __msg, leftkey );
      // match_info goes through Protocol.Marshaler rather than the Proud marshaler, so its byte
      // layout is set by that overload; changing match_info's Write changes this message as well.
      Protocol.Marshaler.Write( __msg, leftchar );
      Nettention.Proud.Marshaler.Write( __msg, rightid );
      Nettention.Proud.Marshaler.Write( __msg, rightkey );
      Nettention.Proud.Marshaler.Write( __msg, bgrandom );
      Protocol.Marshaler.Write( __msg, rightchar );
      // region, Mybuff and EnemyBuff are three ints in a row; because all three have the same
      // type, swapping two of them would still decode cleanly and would only put values in the
      // wrong fields.
      Nettention.Proud.Marshaler.Write( __msg, region );
      Nettention.Proud.Marshaler.Write( __msg, Mybuff );
      Nettention.Proud.Marshaler.Write( __msg, EnemyBuff );
      // strMatchGuildName is the third string in the payload. How a null string is written is up
      // to the Proud marshaler, since this method does not check it.
      Nettention.Proud.Marshaler.Write( __msg, strMatchGuildName );
      Nettention.Proud.Marshaler.Write( __msg, MatchGuildLevel );
      // bMatchRooting is the last field, so a reader that stops after MatchGuildLevel would never
      // see it.
      Nettention.Proud.Marshaler.Write( __msg, bMatchRooting );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatch, (Nettention.Proud.RmiID)2042);
    }
    /// <summary>
    /// Array form of call 2042; the 13 writes below must mirror the single-host form one for one,
    /// including the position of bgrandom.
    /// </summary>
    public bool InformUserMatch( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string leftid , uint leftkey , Protocol.match_info leftchar , string rightid , uint rightkey , int bgrandom , Protocol.match_info rightchar , int region , int Mybuff , int EnemyBuff , string strMatchGuildName , int MatchGuildLevel , bool bMatchRooting)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_ee2884a9_a20e_4240_bbc5_76312c5f36b4 = (Nettention.Proud.RmiID)2042;
      __msg.Write( rmiID_ee2884a9_a20e_4240_bbc5_76312c5f36b4 );
      
      Nettention.Proud.Marshaler.Write( __msg, leftid );
      Nettention.Proud.Marshaler.Write( __msg, leftkey );
      // Same Protocol.Marshaler path for leftchar as in the single-host form.
      Protocol.Marshaler.Write( __msg, leftchar );
      Nettention.Proud.Marshaler.Write( __msg, rightid );
      Nettention.Proud.Marshaler.Write( __msg, rightkey );
      Nettention.Proud.Marshaler.Write( __msg, bgrandom );
      Protocol.Marshaler.Write( __msg, rightchar );
      Nettention.Proud.Marshaler.Write( __msg, region );
      Nettention.Proud.Marshaler.Write( __msg, Mybuff );
      Nettention.Proud.Marshaler.Write( __msg, EnemyBuff );
      Nettention.Proud.Marshaler.Write( __msg, strMatchGuildName );
      Nettention.Proud.Marshaler.Write( __msg, MatchGuildLevel );
      Nettention.Proud.Marshaler.Write( __msg, bMatchRooting );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatch, (Nettention.Proud.RmiID)2042);
    }
    /// <summary>
    /// Sends call 2043 to one host with no arguments, so the encoded message is the header alone
    /// and the ID carries its whole meaning.
    /// </summary>
    public bool InformUserMatchStart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_88b1d5b7_336d_4a42_8326_b163f791c63b = (Nettention.Proud.RmiID)2043;
      // Nothing is written after the header, so the message is exactly one RmiID long.
      __msg.Write( rmiID_88b1d5b7_336d_4a42_8326_b163f791c63b );
      

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatchStart, (Nettention.Proud.RmiID)2043);
    }
    /// <summary>
    /// Array form of call 2043, also carrying only the header.
    /// </summary>
    public bool InformUserMatchStart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_88b1d5b7_336d_4a42_8326_b163f791c63b = (Nettention.Proud.RmiID)2043;
      __msg.Write( rmiID_88b1d5b7_336d_4a42_8326_b163f791c63b );
      

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformUserMatchStart, (Nettention.Proud.RmiID)2043);
    }
    /// <summary>
    /// Sends call 2044 to one host with no data. Its bytes differ from calls 2043 and 2045 only in
    /// the ID, so a wrong ID here would be taken as a different event with no decoding error.
    /// </summary>
    public bool InformMatchGiveUp( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_cfd63c5c_37c6_43b7_9c84_5b2945e84f31 = (Nettention.Proud.RmiID)2044;
      __msg.Write( rmiID_cfd63c5c_37c6_43b7_9c84_5b2945e84f31 );
      

	  // With no payload, the only work left is wrapping the single target for RmiSend.
	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMatchGiveUp, (Nettention.Proud.RmiID)2044);
    }
    /// <summary>
    /// Array form of call 2044, header only.
    /// </summary>
    public bool InformMatchGiveUp( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_cfd63c5c_37c6_43b7_9c84_5b2945e84f31 = (Nettention.Proud.RmiID)2044;
      __msg.Write( rmiID_cfd63c5c_37c6_43b7_9c84_5b2945e84f31 );
      

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMatchGiveUp, (Nettention.Proud.RmiID)2044);
    }
    /// <summary>
    /// Sends call 2045 to one host, again with only the header; it is the third payload-free call,
    /// after 2043 and 2044.
    /// </summary>
    public bool InformMatchCancel( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_a9be9fa4_124e_4b99_9e88_c10a28e8f4ba = (Nettention.Proud.RmiID)2045;
      __msg.Write( rmiID_a9be9fa4_124e_4b99_9e88_c10a28e8f4ba );
      

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMatchCancel, (Nettention.Proud.RmiID)2045);
    }
    /// <summary>
    /// Array form of call 2045, header only.
    /// </summary>
    public bool InformMatchCancel( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_a9be9fa4_124e_4b99_9e88_c10a28e8f4ba = (Nettention.Proud.RmiID)2045;
      __msg.Write( rmiID_a9be9fa4_124e_4b99_9e88_c10a28e8f4ba );
      

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMatchCancel, (Nettention.Proud.RmiID)2045);
    }
    /// <summary>
    /// Sends call 2046 to one host with ten values: point, badge, the laddermatch bool, then seven
    /// ints running from rate to guildrate. The one bool sits third, between badge and rate, and
    /// the nine ints are interchangeable by type, so a swap would decode without error.
    /// </summary>
    public bool InformMatchEnd( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int point , int badge , bool laddermatch , int rate , int score , int addscore , int timeaddscore , int guildrankpoint , int guildlevelpoint , int guildrate)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_fb364c59_9293_494e_8bd5_2112e65c778c = (Nettention.Proud.RmiID)2046;
      __msg.Write( rmiID_fb364c59_9293_494e_8bd5_2112e65c778c );
      
      // point and badge lead; the writes must stay in parameter order because the receiver reads
      // purely by position.
      Nettention.Proud.Marshaler.Write( __msg, point );
      Nettention.Proud.Marshaler.Write( __msg, badge );
      Nettention.Proud.Marshaler.Write( __msg, laddermatch );
      Nettention.Proud.Marshaler.Write( __msg, rate );
      Nettention.Proud.Marshaler.Write( __msg, score );
      // addscore and timeaddscore are two separate ints on the wire; this method neither adds them
      // together nor checks them against score.
      Nettention.Proud.Marshaler.Write( __msg, addscore );
      Nettention.Proud.Marshaler.Write( __msg, timeaddscore );
      // The three guild fields close the message, in the order rank point, level point, rate.
      Nettention.Proud.Marshaler.Write( __msg, guildrankpoint );
      Nettention.Proud.Marshaler.Write( __msg, guildlevelpoint );
      Nettention.Proud.Marshaler.Write( __msg, guildrate );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMatchEnd, (Nettention.Proud.RmiID)2046);
    }
    /// <summary>
    /// Array form of call 2046, with the same ten values in the same order.
    /// </summary>
    public bool InformMatchEnd( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int point , int badge , bool laddermatch , int rate , int score , int addscore , int timeaddscore , int guildrankpoint , int guildlevelpoint , int guildrate)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_fb364c59_9293_494e_8bd5_2112e65c778c = (Nettention.Proud.RmiID)2046;
      __msg.Write( rmiID_fb364c59_9293_494e_8bd5_2112e65c778c );
      
      Nettention.Proud.Marshaler.Write( __msg, point );
      Nettention.Proud.Marshaler.Write( __msg, badge );
      Nettention.Proud.Marshaler.Write( __msg, laddermatch );
      Nettention.Proud.Marshaler.Write( __msg, rate );
      Nettention.Proud.Marshaler.Write( __msg, score );
      Nettention.Proud.Marshaler.Write( __msg, addscore );
      Nettention.Proud.Marshaler.Write( __msg, timeaddscore );
      Nettention.Proud.Marshaler.Write( __msg, guildrankpoint );
      Nettention.Proud.Marshaler.Write( __msg, guildlevelpoint );
      Nettention.Proud.Marshaler.Write( __msg, guildrate );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMatchEnd, (Nettention.Proud.RmiID)2046);
    }
    /// <summary>
    /// Sends call 2047 to one host: an int result followed by the int memocount, the two values
    /// passed in unchanged.
    /// </summary>
    public bool ResultGiftHeartList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , int memocount)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_b2a2ba00_16be_4eb5_bd9b_1bdfba9a3fe4 = (Nettention.Proud.RmiID)2047;
      __msg.Write( rmiID_b2a2ba00_16be_4eb5_bd9b_1bdfba9a3fe4 );
      
      // Two ints of the same type; swapping result and memocount would still decode, with the
      // meanings reversed.
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, memocount );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultGiftHeartList, (Nettention.Proud.RmiID)2047);
    }
    /// <summary>
    /// Array form of call 2047.
    /// </summary>
    public bool ResultGiftHeartList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , int memocount)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_b2a2ba00_16be_4eb5_bd9b_1bdfba9a3fe4 = (Nettention.Proud.RmiID)2047;
      __msg.Write( rmiID_b2a2ba00_16be_4eb5_bd9b_1bdfba9a3fe4 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, memocount );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultGiftHeartList, (Nettention.Proud.RmiID)2047);
    }
    /// <summary>
    /// Sends call 2048 to one host: a FastArray of memo_info, then the bool bEnd. The list is
    /// passed to the marshaler as given, without any check on its size or contents.
    /// </summary>
    public bool InformGiftHeartList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Nettention.Proud.FastArray<Protocol.memo_info> memolist , bool bEnd)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_f7a6d101_c860_431b_9b29_0bab5cce8da0 = (Nettention.Proud.RmiID)2048;
      __msg.Write( rmiID_f7a6d101_c860_431b_9b29_0bab5cce8da0 );
      
      // The list goes through Protocol.Marshaler's overload for FastArray<memo_info>, which sets
      // how its length and elements are laid out; bEnd is written only after the last element.
      Protocol.Marshaler.Write( __msg, memolist );
      Nettention.Proud.Marshaler.Write( __msg, bEnd );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformGiftHeartList, (Nettention.Proud.RmiID)2048);
    }
    /// <summary>
    /// Array form of call 2048; the same list object is encoded once into one message for all
    /// listed hosts.
    /// </summary>
    public bool InformGiftHeartList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Nettention.Proud.FastArray<Protocol.memo_info> memolist , bool bEnd)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_f7a6d101_c860_431b_9b29_0bab5cce8da0 = (Nettention.Proud.RmiID)2048;
      __msg.Write( rmiID_f7a6d101_c860_431b_9b29_0bab5cce8da0 );
      
      Protocol.Marshaler.Write( __msg, memolist );
      Nettention.Proud.Marshaler.Write( __msg, bEnd );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformGiftHeartList, (Nettention.Proud.RmiID)2048);
    }
    /// <summary>
    /// Sends call 2049 to one host with one int, memocount; it is the same count that call 2047
    /// places after its result.
    /// </summary>
    public bool InformMemoCount( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int memocount)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_245ed7e8_655c_4dcb_9372_63e70c7058ff = (Nettention.Proud.RmiID)2049;
      __msg.Write( rmiID_245ed7e8_655c_4dcb_9372_63e70c7058ff );
      
      // A single int payload, so the message is the header followed by four marshaled bytes' worth
      // of value as the Proud marshaler writes an int.
      Nettention.Proud.Marshaler.Write( __msg, memocount );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMemoCount, (Nettention.Proud.RmiID)2049);
    }
    /// <summary>
    /// Array form of call 2049.
    /// </summary>
    public bool InformMemoCount( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int memocount)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_245ed7e8_655c_4dcb_9372_63e70c7058ff = (Nettention.Proud.RmiID)2049;
      __msg.Write( rmiID_245ed7e8_655c_4dcb_9372_63e70c7058ff );
      
      Nettention.Proud.Marshaler.Write( __msg, memocount );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMemoCount, (Nettention.Proud.RmiID)2049);
    }
    /// <summary>
    /// Sends call 2050 to one host with one int, altercount; the value is forwarded without range
    /// checks, so zero or negative numbers are sent as given.
    /// </summary>
    public bool InformMemoAlter( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int altercount)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_0c063b44_d2cb_4a13_a8de_d10ff4d1e682 = (Nettention.Proud.RmiID)2050;
      __msg.Write( rmiID_0c063b44_d2cb_4a13_a8de_d10ff4d1e682 );
      
      Nettention.Proud.Marshaler.Write( __msg, altercount );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMemoAlter, (Nettention.Proud.RmiID)2050);
    }
    /// <summary>
    /// Array form of call 2050.
    /// </summary>
    public bool InformMemoAlter( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int altercount)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_0c063b44_d2cb_4a13_a8de_d10ff4d1e682 = (Nettention.Proud.RmiID)2050;
      __msg.Write( rmiID_0c063b44_d2cb_4a13_a8de_d10ff4d1e682 );
      
      Nettention.Proud.Marshaler.Write( __msg, altercount );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformMemoAlter, (Nettention.Proud.RmiID)2050);
    }
    /// <summary>
    /// Sends call 2051 to one host: an int result, the bool bReadAll, the long memodbkey and the
    /// bool bEnd, four values of three different types.
    /// </summary>
    public bool ResultReadGiftHeart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , bool bReadAll , long memodbkey , bool bEnd)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_621d9a86_a4d7_446c_a9ea_bcafafdb4091 = (Nettention.Proud.RmiID)2051;
      __msg.Write( rmiID_621d9a86_a4d7_446c_a9ea_bcafafdb4091 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, bReadAll );
      // memodbkey is the only long in this message; changing its type would change how many bytes
      // the marshaler writes and shift bEnd for the reader.
      Nettention.Proud.Marshaler.Write( __msg, memodbkey );
      Nettention.Proud.Marshaler.Write( __msg, bEnd );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultReadGiftHeart, (Nettention.Proud.RmiID)2051);
    }
    /// <summary>
    /// Array form of call 2051, with the same four values.
    /// </summary>
    public bool ResultReadGiftHeart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , bool bReadAll , long memodbkey , bool bEnd)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_621d9a86_a4d7_446c_a9ea_bcafafdb4091 = (Nettention.Proud.RmiID)2051;
      __msg.Write( rmiID_621d9a86_a4d7_446c_a9ea_bcafafdb4091 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, bReadAll );
      Nettention.Proud.Marshaler.Write( __msg, memodbkey );
      Nettention.Proud.Marshaler.Write( __msg, bEnd );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultReadGiftHeart, (Nettention.Proud.RmiID)2051);
    }
    /// <summary>
    /// Sends call 2052 to one host: an int result, the short reckey and the long payload. The long
    /// is written last, so a reader takes the int and the short before it.
    /// </summary>
    public bool ResultTryCash( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , short reckey , long payload)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_51aa15b3_51f7_46fb_bc5e_b7cbe40824f8 = (Nettention.Proud.RmiID)2052;
      __msg.Write( rmiID_51aa15b3_51f7_46fb_bc5e_b7cbe40824f8 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, reckey );
      // payload is written as a long no matter what it holds; this method gives it no meaning
      // beyond its position.
      Nettention.Proud.Marshaler.Write( __msg, payload );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultTryCash, (Nettention.Proud.RmiID)2052);
    }
    /// <summary>
    /// Array form of call 2052.
    /// </summary>
    public bool ResultTryCash( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , short reckey , long payload)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_51aa15b3_51f7_46fb_bc5e_b7cbe40824f8 = (Nettention.Proud.RmiID)2052;
      __msg.Write( rmiID_51aa15b3_51f7_46fb_bc5e_b7cbe40824f8 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, reckey );
      Nettention.Proud.Marshaler.Write( __msg, payload );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultTryCash, (Nettention.Proud.RmiID)2052);
    }
    /// <summary>
    /// Sends call 2053 to one host with three ints: result, count and textid. They share one type,
    /// so only their positions tell them apart.
    /// </summary>
    public bool ResultAddCash( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , int count , int textid)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_7a9b12bb_e265_4408_abec_417b14b27900 = (Nettention.Proud.RmiID)2053;
      __msg.Write( rmiID_7a9b12bb_e265_4408_abec_417b14b27900 );
      
      // The order result, count, textid is fixed; changing it would still decode but mix up the
      // three meanings.
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, count );
      Nettention.Proud.Marshaler.Write( __msg, textid );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddCash, (Nettention.Proud.RmiID)2053);
    }
    /// <summary>
    /// Array form of call 2053.
    /// </summary>
    public bool ResultAddCash( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , int count , int textid)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_7a9b12bb_e265_4408_abec_417b14b27900 = (Nettention.Proud.RmiID)2053;
      __msg.Write( rmiID_7a9b12bb_e265_4408_abec_417b14b27900 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, count );
      Nettention.Proud.Marshaler.Write( __msg, textid );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddCash, (Nettention.Proud.RmiID)2053);
    }
    /// <summary>
    /// Sends call 2054 to one host with one short, reckey; it is the same type and name as the
    /// reckey field in call 2052, but carried in a separate message.
    /// </summary>
    public bool InformAddCash( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short reckey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_bf7145e6_3755_4f70_9bd9_512695701ce2 = (Nettention.Proud.RmiID)2054;
      __msg.Write( rmiID_bf7145e6_3755_4f70_9bd9_512695701ce2 );
      
      Nettention.Proud.Marshaler.Write( __msg, reckey );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformAddCash, (Nettention.Proud.RmiID)2054);
    }
    /// <summary>
    /// Array form of call 2054.
    /// </summary>
    public bool InformAddCash( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short reckey)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_bf7145e6_3755_4f70_9bd9_512695701ce2 = (Nettention.Proud.RmiID)2054;
      __msg.Write( rmiID_bf7145e6_3755_4f70_9bd9_512695701ce2 );
      
      Nettention.Proud.Marshaler.Write( __msg, reckey );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformAddCash, (Nettention.Proud.RmiID)2054);
    }
    /// <summary>
    /// Sends call 2055 to one host with only an int result. Calls 2055, 2056 and 2057 have
    /// byte-for-byte the same payload shape, so the ID alone tells the receiver which one arrived.
    /// </summary>
    public bool ResultAddHeart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_1ae36cc4_59ef_44b0_978f_0b02181bf1db = (Nettention.Proud.RmiID)2055;
      __msg.Write( rmiID_1ae36cc4_59ef_44b0_978f_0b02181bf1db );
      
      Nettention.Proud.Marshaler.Write( __msg, result );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddHeart, (Nettention.Proud.RmiID)2055);
    }
    /// <summary>
    /// Array form of call 2055.
    /// </summary>
    public bool ResultAddHeart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_1ae36cc4_59ef_44b0_978f_0b02181bf1db = (Nettention.Proud.RmiID)2055;
      __msg.Write( rmiID_1ae36cc4_59ef_44b0_978f_0b02181bf1db );
      
      Nettention.Proud.Marshaler.Write( __msg, result );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddHeart, (Nettention.Proud.RmiID)2055);
    }
    /// <summary>
    /// Sends call 2056 to one host; like call 2055 it carries a lone int result after the header.
    /// </summary>
    public bool ResultAddPoint( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_68ef9c66_7819_45bb_b61a_15f2d3b74f82 = (Nettention.Proud.RmiID)2056;
      __msg.Write( rmiID_68ef9c66_7819_45bb_b61a_15f2d3b74f82 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddPoint, (Nettention.Proud.RmiID)2056);
    }
    /// <summary>
    /// Array form of call 2056.
    /// </summary>
    public bool ResultAddPoint( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_68ef9c66_7819_45bb_b61a_15f2d3b74f82 = (Nettention.Proud.RmiID)2056;
      __msg.Write( rmiID_68ef9c66_7819_45bb_b61a_15f2d3b74f82 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddPoint, (Nettention.Proud.RmiID)2056);
    }
    /// <summary>
    /// Sends call 2057 to one host, the last of the three single-result calls; copying one of the
    /// others by hand needs both ID literals changed to stay correct.
    /// </summary>
    public bool ResultAddBadge( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_3d969b57_f05c_49e6_9f61_514b769baea6 = (Nettention.Proud.RmiID)2057;
      __msg.Write( rmiID_3d969b57_f05c_49e6_9f61_514b769baea6 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddBadge, (Nettention.Proud.RmiID)2057);
    }
    /// <summary>
    /// Array form of call 2057.
    /// </summary>
    public bool ResultAddBadge( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_3d969b57_f05c_49e6_9f61_514b769baea6 = (Nettention.Proud.RmiID)2057;
      __msg.Write( rmiID_3d969b57_f05c_49e6_9f61_514b769baea6 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultAddBadge, (Nettention.Proud.RmiID)2057);
    }
    /// <summary>
    /// Sends call 2058 to one host with three ints: type, iHeartCount and iUpdateRemainSecond,
    /// written in that order with no conversion of the seconds value.
    /// </summary>
    public bool InformHeartCount( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int type , int iHeartCount , int iUpdateRemainSecond)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_7a984d29_d321_4fdf_b05b_0bce27ea8be0 = (Nettention.Proud.RmiID)2058;
      __msg.Write( rmiID_7a984d29_d321_4fdf_b05b_0bce27ea8be0 );
      
      // type is only an int on the wire; this method does not check it against any set of allowed
      // values.
      Nettention.Proud.Marshaler.Write( __msg, type );
      Nettention.Proud.Marshaler.Write( __msg, iHeartCount );
      Nettention.Proud.Marshaler.Write( __msg, iUpdateRemainSecond );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformHeartCount, (Nettention.Proud.RmiID)2058);
    }
    /// <summary>
    /// Array form of call 2058.
    /// </summary>
    public bool InformHeartCount( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int type , int iHeartCount , int iUpdateRemainSecond)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_7a984d29_d321_4fdf_b05b_0bce27ea8be0 = (Nettention.Proud.RmiID)2058;
      __msg.Write( rmiID_7a984d29_d321_4fdf_b05b_0bce27ea8be0 );
      
      Nettention.Proud.Marshaler.Write( __msg, type );
      Nettention.Proud.Marshaler.Write( __msg, iHeartCount );
      Nettention.Proud.Marshaler.Write( __msg, iUpdateRemainSecond );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformHeartCount, (Nettention.Proud.RmiID)2058);
    }
    /// <summary>
    /// Sends call 2059 to one host: an int result, the string neighborid, then the int
    /// remainsecond. The string sits between the two ints, so the reader must decode it before it
    /// can reach remainsecond.
    /// </summary>
    public bool ResultGiveHeart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , string neighborid , int remainsecond)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_e77440a4_f71e_4981_8056_060bb6eaaf79 = (Nettention.Proud.RmiID)2059;
      __msg.Write( rmiID_e77440a4_f71e_4981_8056_060bb6eaaf79 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      // neighborid is passed to the Proud marshaler unchecked, so an empty or null string is
      // encoded however that marshaler handles it.
      Nettention.Proud.Marshaler.Write( __msg, neighborid );
      Nettention.Proud.Marshaler.Write( __msg, remainsecond );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultGiveHeart, (Nettention.Proud.RmiID)2059);
    }
    /// <summary>
    /// Array form of call 2059.
    /// </summary>
    public bool ResultGiveHeart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , string neighborid , int remainsecond)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_e77440a4_f71e_4981_8056_060bb6eaaf79 = (Nettention.Proud.RmiID)2059;
      __msg.Write( rmiID_e77440a4_f71e_4981_8056_060bb6eaaf79 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, neighborid );
      Nettention.Proud.Marshaler.Write( __msg, remainsecond );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultGiveHeart, (Nettention.Proud.RmiID)2059);
    }
    /// <summary>
    /// Sends call 2060 to one host: an int result and an int count; it has the same two-int shape
    /// as call 2047 and differs from it only by ID.
    /// </summary>
    public bool ResultInviteList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result , int count)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_e76e266b_c65c_4723_929b_fb0a63585a81 = (Nettention.Proud.RmiID)2060;
      __msg.Write( rmiID_e76e266b_c65c_4723_929b_fb0a63585a81 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, count );

	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultInviteList, (Nettention.Proud.RmiID)2060);
    }
    /// <summary>
    /// Array form of call 2060.
    /// </summary>
    public bool ResultInviteList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result , int count)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_e76e266b_c65c_4723_929b_fb0a63585a81 = (Nettention.Proud.RmiID)2060;
      __msg.Write( rmiID_e76e266b_c65c_4723_929b_fb0a63585a81 );
      
      Nettention.Proud.Marshaler.Write( __msg, result );
      Nettention.Proud.Marshaler.Write( __msg, count );

      return base.RmiSend( remotes, rmiContext, __msg, RmiName_ResultInviteList, (Nettention.Proud.RmiID)2060);
    }
    /// <summary>
    /// Sends call 2061, the highest ID here, to one host: a FastArray of invite_info through
    /// Protocol.Marshaler, followed by the bool end. Only the single-host form of this call appears
    /// in this class.
    /// </summary>
    public bool InformInviteList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Nettention.Proud.FastArray<Protocol.invite_info> invitelist , bool end)
    {
	  Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		
	  Nettention.Proud.RmiID rmiID_751167f5_06c8_469a_9589_2c51834a19ab = (Nettention.Proud.RmiID)2061;
      __msg.Write( rmiID_751167f5_06c8_469a_9589_2c51834a19ab );
      
      // invite_info lists use their own Protocol.Marshaler overload, separate from the one for
      // memo_info in call 2048, so changing either element type's layout affects only its own
      // call.
      Protocol.Marshaler.Write( __msg, invitelist );
      Nettention.Proud.Marshaler.Write( __msg, end );

	  // As in every single-host method, the target is wrapped in a new one-element array before
	  // RmiSend.
	  Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
	  remotes[0] = remote;
      return base.RmiSend( remotes, rmiContext, __msg, RmiName_InformInviteList, (Nettention.Proud.RmiID)2061);
    }
  }
  
}
