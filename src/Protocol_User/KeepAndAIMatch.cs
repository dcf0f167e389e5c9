/*
 * Defines the network messages for segment 0 with protocol codes 32 to 40: keep results and
 * notices, user info lists, online and challenger notices, and the AI match request, result and
 * report. Each class implements INetSerialize, and its Read takes fields in exactly the order its
 * Write emits them. A field reordered on one side shifts every later field on the other. List
 * fields go on the wire as a UInt16 count followed by each element's own Write. The nested element
 * classes define only Read and Write, so they are never sent as a message of their own.
 */
using System;
using SNetwork;
using System.Collections.Generic;

namespace Protocol_User {
public class result_add_keep_from_game : INetSerialize
{ 
	public int m_Result;
	public short m_CharRecKey;
	public string m_FriendID = string.Empty;
	

	public result_add_keep_from_game()
	{
	}
	
	/// <summary>
	/// Protocol code 32. GetProtocol returns it as a byte and GetSegment returns 0, and the
	/// receiver tells messages apart by that pair.
	/// </summary>
	public enum eProtocol { e = 32};
	/// <summary>
	/// The wire order is result, character key, then friend ID, and Write below must keep the same
	/// sequence.
	/// </summary>
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_Result);
		reader.Read(ref m_CharRecKey);
		reader.Read(ref m_FriendID);
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_Result);
		writer.Write(m_CharRecKey);
		writer.Write(m_FriendID);
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class inform_add_keep_from_game : INetSerialize
{ 
	public short m_CharRecKey;
	public string m_ID = string.Empty;
	

	public inform_add_keep_from_game()
	{
	}
	
	public enum eProtocol { e = 33};
	/// <summary>
	/// The ID comes before the character key on the wire, which is the reverse of the field
	/// declarations. The wire order is set by Read and Write, not by declaration order.
	/// </summary>
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_ID);
		reader.Read(ref m_CharRecKey);
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_ID);
		writer.Write(m_CharRecKey);
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class request_user_info_from_user : INetSerialize
{ 
	
	public request_user_info_from_user()
	{
	}
	
	/// <summary>
	/// Read and Write are both empty, so this message carries no payload beyond its segment and
	/// protocol code.
	/// </summary>
	public enum eProtocol { e = 34};
	public void Read(SNetReader reader)
	{
	}

	public void Write(SNetWriter writer) 
	{
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class result_user_info_from_game : INetSerialize
{ 
	/// <summary>
	/// Sent as a UInt16 count followed by that many user_info records.
	/// </summary>
	public List<user_info> m_UserList = new List<user_info>();
	
	public class user_info : INetSerialize
	{
		public string m_ID = string.Empty;
		public string m_Comment = string.Empty;
		public string m_ImageFile = string.Empty;
		public byte m_Level;
		public int m_Exp;
		public short m_CharRecKey;
        
        public user_info()
		{
		}
        
        /// <summary>
        /// Each record is three strings, then a byte level, an int experience value and a short
        /// character key. An element's fields are read straight after the previous one, with no
        /// separator between them.
        /// </summary>
        public void Read(SNetReader reader)
		{
			reader.Read(ref m_ID);
			reader.Read(ref m_Comment);
			reader.Read(ref m_ImageFile);
			reader.Read(ref m_Level);
			reader.Read(ref m_Exp);
			reader.Read(ref m_CharRecKey);
		}

		public void Write(SNetWriter writer) 
		{
			writer.Write(m_ID);
			writer.Write(m_Comment);
			writer.Write(m_ImageFile);
			writer.Write(m_Level);
			writer.Write(m_Exp);
			writer.Write(m_CharRecKey);
		}
	}
	
	public result_user_info_from_game()
	{
	}
	
	public enum eProtocol { e = 35};
	public void Read(SNetReader reader)
	{
		// The count is read first, so a list holds at most 65535 entries. A count of 0 reads no
		// records.
		UInt16 m_UserListCount = 0;
		reader.Read(ref m_UserListCount);
		for(UInt16 i = 0 ; i < m_UserListCount ; i++)
		{
			user_info temp_user_info = new user_info();
			temp_user_info.Read(reader);
			// Records are appended, so a reused instance keeps the entries it already had in front
			// of the newly read ones.
			m_UserList.Add(temp_user_info);
		}
	}

	public void Write(SNetWriter writer) 
	{

		// The cast keeps only the low 16 bits, so the list must hold 65535 entries or fewer. For
		// example, with 65536 entries the count written is 0 while all 65536 records still follow.
		UInt16 m_UserListCount = (UInt16) m_UserList.Count;
		writer.Write(m_UserListCount);
		
		foreach(user_info temp_user_info in m_UserList)
		{
			temp_user_info.Write(writer);
		}
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class inform_online_from_game : INetSerialize
{ 
	public bool m_Online;
	public string m_ID = string.Empty;
	

	public inform_online_from_game()
	{
	}
	
	public enum eProtocol { e = 36};
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_ID);
		reader.Read(ref m_Online);
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_ID);
		writer.Write(m_Online);
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class request_aimatch_from_user : INetSerialize
{ 
	public string m_ID = string.Empty;
	

	public request_aimatch_from_user()
	{
	}
	
	public enum eProtocol { e = 37};
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_ID);
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_ID);
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class result_aimatch_from_game : INetSerialize
{ 
	public int m_Result;
	public string m_ID = string.Empty;
	/// <summary>
	/// Uses the same count-prefixed framing as m_UserList, after the result and ID fields.
	/// </summary>
	public List<keeper_info> m_KeeperList = new List<keeper_info>();
	
	public class keeper_info : INetSerialize
	{
		public string m_UserID = string.Empty;
		public string m_ImageFile = string.Empty;
		public short m_GroundRecKey;
		public short m_CharRecKey;
		public byte m_CharLevel;
        
        public keeper_info()
		{
		}
        
        public void Read(SNetReader reader)
		{
			reader.Read(ref m_UserID);
			reader.Read(ref m_ImageFile);
			reader.Read(ref m_GroundRecKey);
			reader.Read(ref m_CharRecKey);
			reader.Read(ref m_CharLevel);
		}

		public void Write(SNetWriter writer) 
		{
			writer.Write(m_UserID);
			writer.Write(m_ImageFile);
			writer.Write(m_GroundRecKey);
			writer.Write(m_CharRecKey);
			writer.Write(m_CharLevel);
		}
	}
	
	public result_aimatch_from_game()
	{
	}
	
	public enum eProtocol { e = 38};
	/// <summary>
	/// Order is result, ID, UInt16 keeper count, then each keeper_info record. Write mirrors this,
	/// so the list always comes last.
	/// </summary>
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_Result);
		reader.Read(ref m_ID);
		UInt16 m_KeeperListCount = 0;
		reader.Read(ref m_KeeperListCount);
		for(UInt16 i = 0 ; i < m_KeeperListCount ; i++)
		{
			keeper_info temp_keeper_info = new keeper_info();
			temp_keeper_info.Read(reader);
			m_KeeperList.Add(temp_keeper_info);
		}
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_Result);
		writer.Write(m_ID);

		UInt16 m_KeeperListCount = (UInt16) m_KeeperList.Count;
		writer.Write(m_KeeperListCount);
		
		foreach(keeper_info temp_keeper_info in m_KeeperList)
		{
			temp_keeper_info.Write(writer);
		}
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class report_aimatch_result_from_user : INetSerialize
{ 
	public bool m_Win;
	public int m_Exp;
	public int m_Point;
	

	public report_aimatch_result_from_user()
	{
	}
	
	public enum eProtocol { e = 39};
	/// <summary>
	/// The payload is a fixed 3 fields, bool then two ints, with no count or strings, so the reader
	/// needs no length information to parse it.
	/// </summary>
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_Win);
		reader.Read(ref m_Exp);
		reader.Read(ref m_Point);
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_Win);
		writer.Write(m_Exp);
		writer.Write(m_Point);
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};

public class inform_challenger_from_game : INetSerialize
{ 
	public bool m_Challenging;
	public string m_ID = string.Empty;
	

	public inform_challenger_from_game()
	{
	}
	
	public enum eProtocol { e = 40};
	/// <summary>
	/// As with inform_online_from_game, the ID precedes the flag on the wire.
	/// </summary>
	public void Read(SNetReader reader)
	{
		reader.Read(ref m_ID);
		reader.Read(ref m_Challenging);
	}

	public void Write(SNetWriter writer) 
	{
		writer.Write(m_ID);
		writer.Write(m_Challenging);
	}
	
	public byte GetSegment()
	{
		return 0;
	}
	
	public byte GetProtocol()
	{
		return (byte)eProtocol.e;
	}
	
	
};
    }
