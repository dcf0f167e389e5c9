/*
 * Defines the message set sent between user and game over the SNetwork reader and writer. Each
 * class is one message that serializes its public fields and reports segment 0 plus a protocol
 * number matching its //#N marker and nested eProtocol.e value. Write emits fields in declaration
 * order and Read takes them back in that same order and type, so the two methods of a class
 * together are its wire layout, shared by both ends. Lists go out as a ushort count followed by
 * each entry's own Write output. Nested entry classes reuse the same Read/Write pattern but carry
 * no protocol number.
 */
using System.Collections.Generic;
using Nettention.Proud;
using SNetwork;

namespace Protocol_User
{
	//#0
	public class test_ping_packet : INetSerialize
	{
		/// <summary>
		/// Starts as an empty string, so Write has a value to emit even if the sender never assigns
		/// one.
		/// </summary>
		public string m_Message = string.Empty;

		public test_ping_packet() { }

		/// <summary>
		/// The whole body is this one string, so Read and Write each make a single call.
		/// </summary>
		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Message );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Message );
		}

		/// <summary>
		/// Every message in this namespace returns segment 0, so only GetProtocol tells them apart
		/// within it.
		/// </summary>
		public byte GetSegment() { return 0; }
		/// <summary>
		/// Must stay equal to eProtocol.e below. The two are separate literals, so renumbering one
		/// without the other leaves the class reporting a number its enum does not.
		/// </summary>
		public byte GetProtocol() { return 0; }
		/// <summary>
		/// Single-member enum that exposes the same protocol number as a compile-time constant.
		/// </summary>
		public enum eProtocol
		{
			e 	  = 0, 
		}
	}
	//#1
	public class request_register_from_user : INetSerialize
	{
		public string m_ID = string.Empty;
		public string m_Password = string.Empty;

		public request_register_from_user() { }

		/// <summary>
		/// Both fields are strings and nothing on the wire marks which is which. Swapping these two
		/// reads, or the two writes below, would silently exchange ID and password.
		/// </summary>
		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Password );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Password );
		}

		public byte GetSegment() { return 0; }
		/// <summary>
		/// Protocol numbers run 0 to 31 in file order, one per class, with no gaps or repeats.
		/// </summary>
		public byte GetProtocol() { return 1; }
		public enum eProtocol
		{
			e 	  = 1, 
		}
	}
	//#2
	public class result_register_from_game : INetSerialize
	{
		/// <summary>
		/// The result code is read before the ID. The values it can take are set by whoever fills
		/// it, not by this class.
		/// </summary>
		public int m_Result;
		public string m_ID = string.Empty;

		public result_register_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Result );
			reader.Read( ref m_ID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Result );
			writer.Write( m_ID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 2; }
		public enum eProtocol
		{
			e 	  = 2, 
		}
	}
	//#3
	public class request_login_from_user : INetSerialize
	{
		public string m_ID = string.Empty;
		public string m_Password = string.Empty;
		/// <summary>
		/// Unsigned, unlike the signed short record keys elsewhere. The reader and writer overload
		/// is picked from the field's type, so changing the type changes the bytes on the wire.
		/// </summary>
		public uint m_MyCharModel;

		public request_login_from_user() { }

		/// <summary>
		/// The two strings come first and the uint last; Write below keeps the same three-step
		/// order.
		/// </summary>
		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Password );
			reader.Read( ref m_MyCharModel );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Password );
			writer.Write( m_MyCharModel );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 3; }
		public enum eProtocol
		{
			e 	  = 3, 
		}
	}
	//#4
	public class result_login_from_game : INetSerialize
	{
		public int m_Result;
		public int m_Key;
		public string m_ID = string.Empty;
		public string m_Comment = string.Empty;
		public string m_ImageFile = string.Empty;
		/// <summary>
		/// Level is a byte here and in every other message that carries it, so level values must
		/// fit in 0 to 255.
		/// </summary>
		public byte m_Level;
		public int m_Exp;
		public short m_CharPoint;
		public int m_Point;
		public int m_Medal;
		public int m_Heart;
		public short m_CharRecKey;

		public result_login_from_game() { }

		/// <summary>
		/// Twelve fields in strict order: int result, int key, three strings, byte level, int exp,
		/// short char points, three ints, then short record key. Dropping the m_Comment read alone
		/// would put the sent comment into m_ImageFile and misalign every later field.
		/// </summary>
		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Result );
			reader.Read( ref m_Key );
			reader.Read( ref m_ID );
			reader.Read( ref m_Comment );
			reader.Read( ref m_ImageFile );
			reader.Read( ref m_Level );
			reader.Read( ref m_Exp );
			reader.Read( ref m_CharPoint );
			reader.Read( ref m_Point );
			reader.Read( ref m_Medal );
			reader.Read( ref m_Heart );
			reader.Read( ref m_CharRecKey );
		}

		/// <summary>
		/// Mirrors Read line for line; any field added to one method must be added at the same
		/// position in the other.
		/// </summary>
		public void Write(SNetWriter writer)
		{
			writer.Write( m_Result );
			writer.Write( m_Key );
			writer.Write( m_ID );
			writer.Write( m_Comment );
			writer.Write( m_ImageFile );
			writer.Write( m_Level );
			writer.Write( m_Exp );
			writer.Write( m_CharPoint );
			writer.Write( m_Point );
			writer.Write( m_Medal );
			writer.Write( m_Heart );
			writer.Write( m_CharRecKey );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 4; }
		public enum eProtocol
		{
			e 	  = 4, 
		}
	}
	//#5
	public class report_comment_from_user : INetSerialize
	{
		/// <summary>
		/// The comment goes out without an ID, whereas inform_comment_from_game pairs one with it.
		/// </summary>
		public string m_Comment = string.Empty;

		public report_comment_from_user() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Comment );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Comment );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 5; }
		public enum eProtocol
		{
			e 	  = 5, 
		}
	}
	//#6
	public class inform_comment_from_game : INetSerialize
	{
		/// <summary>
		/// The ID is read before the comment, so a receiver knows which account the following
		/// string belongs to.
		/// </summary>
		public string m_ID = string.Empty;
		public string m_Comment = string.Empty;

		public inform_comment_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Comment );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Comment );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 6; }
		public enum eProtocol
		{
			e 	  = 6, 
		}
	}
	//#7
	public class report_imagefile_from_user : INetSerialize
	{
		/// <summary>
		/// Same shape as report_comment_from_user but carrying an image file name.
		/// </summary>
		public string m_ImageFile = string.Empty;

		public report_imagefile_from_user() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ImageFile );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ImageFile );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 7; }
		public enum eProtocol
		{
			e 	  = 7, 
		}
	}
	//#8
	public class inform_imagefile_from_game : INetSerialize
	{
		/// <summary>
		/// ID first, then file name, matching the ID-then-value shape of the other inform messages.
		/// </summary>
		public string m_ID = string.Empty;
		public string m_ImageFile = string.Empty;

		public inform_imagefile_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_ImageFile );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_ImageFile );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 8; }
		public enum eProtocol
		{
			e 	  = 8, 
		}
	}
	//#9
	public class inform_level_from_game : INetSerialize
	{
		/// <summary>
		/// Protocols 9 to 14 share one shape: an ID string followed by one value whose type sets
		/// its size on the wire.
		/// </summary>
		public string m_ID = string.Empty;
		public byte m_Level;

		public inform_level_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Level );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Level );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 9; }
		public enum eProtocol
		{
			e 	  = 9, 
		}
	}
	//#10
	public class inform_exp_from_game : INetSerialize
	{
		public string m_ID = string.Empty;
		/// <summary>
		/// Exp is an int here, the same type it has in result_login_from_game and the friend and
		/// fan entries.
		/// </summary>
		public int m_Exp;

		public inform_exp_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Exp );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Exp );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 10; }
		public enum eProtocol
		{
			e 	  = 10, 
		}
	}
	//#11
	public class inform_charpoint_from_game : INetSerialize
	{
		public string m_ID = string.Empty;
		/// <summary>
		/// A short, matching m_CharPoint in result_login_from_game; the two must keep the same type
		/// to stay consistent.
		/// </summary>
		public short m_CharPoint;

		public inform_charpoint_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_CharPoint );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_CharPoint );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 11; }
		public enum eProtocol
		{
			e 	  = 11, 
		}
	}
	//#12
	public class inform_point_from_game : INetSerialize
	{
		public string m_ID = string.Empty;
		public int m_Point;

		public inform_point_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Point );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Point );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 12; }
		public enum eProtocol
		{
			e 	  = 12, 
		}
	}
	//#13
	public class inform_medal_from_game : INetSerialize
	{
		public string m_ID = string.Empty;
		public int m_Medal;

		public inform_medal_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Medal );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Medal );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 13; }
		public enum eProtocol
		{
			e 	  = 13, 
		}
	}
	//#14
	public class inform_heart_from_game : INetSerialize
	{
		public string m_ID = string.Empty;
		/// <summary>
		/// Heart is an int, like point and medal in protocols 12 and 13.
		/// </summary>
		public int m_Heart;

		public inform_heart_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_Heart );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_Heart );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 14; }
		public enum eProtocol
		{
			e 	  = 14, 
		}
	}
	//#15
	public class request_char_info_from_user : INetSerialize
	{

		public request_char_info_from_user() { }

		/// <summary>
		/// Empty body: Read and Write never touch the stream, so protocol 15 alone identifies this
		/// request.
		/// </summary>
		public void Read(SNetReader reader)
		{
		}

		public void Write(SNetWriter writer)
		{
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 15; }
		public enum eProtocol
		{
			e 	  = 15, 
		}
	}
	//#16
	public class request_add_char_from_user : INetSerialize
	{
		/// <summary>
		/// A short record key, the same type used by the add, select and keep messages.
		/// </summary>
		public short m_RecKey;

		public request_add_char_from_user() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_RecKey );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_RecKey );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 16; }
		public enum eProtocol
		{
			e 	  = 16, 
		}
	}
	//#17
	public class result_add_char_from_game : INetSerialize
	{
		/// <summary>
		/// The result code precedes the echoed record key, as in the other result messages.
		/// </summary>
		public int m_Result;
		public short m_RecKey;

		public result_add_char_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Result );
			reader.Read( ref m_RecKey );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Result );
			writer.Write( m_RecKey );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 17; }
		public enum eProtocol
		{
			e 	  = 17, 
		}
	}
	//#18
	public class inform_add_char_from_game : INetSerialize
	{
		/// <summary>
		/// Nested entry type with no GetSegment or GetProtocol, as it is only ever serialized
		/// inside its parent's list.
		/// </summary>
		public class char_info : INetSerialize
		{
			public short m_RecKey;
			public byte m_Level;
			public int m_Exp;

			/// <summary>
			/// Innermost entry: one friend ID string per item in a character's keep list.
			/// </summary>
			public class keep_info : INetSerialize
			{
				public string m_FriendID = string.Empty;

				public keep_info() { }

				public void Read(SNetReader reader)
				{
					reader.Read( ref m_FriendID );
				}

				public void Write(SNetWriter writer)
				{
					writer.Write( m_FriendID );
				}

				}
			/// <summary>
			/// Created empty with the entry, so Write can always take its Count without a null
			/// check.
			/// </summary>
			public List<keep_info> m_KeepList = new List<keep_info>();


			public char_info() { }

			/// <summary>
			/// Three scalars, then a counted keep list. Example: an entry with two keeps reads
			/// RecKey, Level, Exp, count 2, then two FriendID strings.
			/// </summary>
			public void Read(SNetReader reader)
			{
				reader.Read( ref m_RecKey );
				reader.Read( ref m_Level );
				reader.Read( ref m_Exp );
				{
					// Starts at 0 and is overwritten by the read, so the loop below runs exactly
					// as many times as the sender wrote.
					ushort count = 0;
					reader.Read( ref count );
					// The ushort index matches count's type. A count of 0 skips the loop and
					// leaves the list unchanged.
					for( ushort i = 0; i < count; i++ )
					{
						keep_info obj = new keep_info();
						obj.Read( reader );
						// Read appends and never clears the list, so reading twice into one
						// instance accumulates entries; a new instance is needed per message.
						m_KeepList.Add( obj );
					}
				}
			}

			public void Write(SNetWriter writer)
			{
				writer.Write( m_RecKey );
				writer.Write( m_Level );
				writer.Write( m_Exp );
				{
					// Cast to the ushort count Read expects. The list must hold at most 65535
					// entries for the written count to equal the entries that follow it.
					ushort count = (ushort) m_KeepList.Count;
					writer.Write( count );
					// Each entry writes itself in place, so the nested lists are interleaved entry
					// by entry, never grouped at the end.
					foreach( keep_info obj in m_KeepList ){
						obj.Write( writer );
					}
				}
			}
		}
		/// <summary>
		/// The body is this list alone; an empty list goes out as just a zero count.
		/// </summary>
		public List<char_info> m_CharList = new List<char_info>();


		public inform_add_char_from_game() { }

		/// <summary>
		/// Two levels of counted lists: the outer count of characters, and inside each character a
		/// count of keep entries.
		/// </summary>
		public void Read(SNetReader reader)
		{
			{
				ushort count = 0;
				reader.Read( ref count );
				for( ushort i = 0; i < count; i++ )
				{
					char_info obj = new char_info();
					obj.Read( reader );
					m_CharList.Add( obj );
				}
			}
		}

		public void Write(SNetWriter writer)
		{
			{
				// Same ushort limit as the keep list: at most 65535 characters per message.
				ushort count = (ushort) m_CharList.Count;
				writer.Write( count );
				foreach( char_info obj in m_CharList ){
					obj.Write( writer );
				}
			}
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 18; }
		public enum eProtocol
		{
			e 	  = 18, 
		}

		}
	//#19
	public class request_select_char_from_user : INetSerialize
	{
		/// <summary>
		/// The record key chosen for selection; the result and inform replies carry a record key of
		/// the same short type.
		/// </summary>
		public short m_RecKey;

		public request_select_char_from_user() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_RecKey );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_RecKey );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 19; }
		public enum eProtocol
		{
			e 	  = 19, 
		}
	}
	//#20
	public class result_select_char_from_game : INetSerialize
	{
		/// <summary>
		/// Result first, then record key, in the same layout as result_add_char_from_game.
		/// </summary>
		public int m_Result;
		public short m_RecKey;

		public result_select_char_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Result );
			reader.Read( ref m_RecKey );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Result );
			writer.Write( m_RecKey );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 20; }
		public enum eProtocol
		{
			e 	  = 20, 
		}
	}
	//#21
	public class inform_select_char_from_game : INetSerialize
	{
		/// <summary>
		/// Adds an ID in front of the record key, unlike result_select_char_from_game.
		/// </summary>
		public string m_ID = string.Empty;
		public short m_RecKey;

		public inform_select_char_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
			reader.Read( ref m_RecKey );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
			writer.Write( m_RecKey );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 21; }
		public enum eProtocol
		{
			e 	  = 21, 
		}
	}
	//#22
	public class request_friend_info_from_user : INetSerialize
	{

		public request_friend_info_from_user() { }

		/// <summary>
		/// No body, like protocols 15 and 28.
		/// </summary>
		public void Read(SNetReader reader)
		{
		}

		public void Write(SNetWriter writer)
		{
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 22; }
		public enum eProtocol
		{
			e 	  = 22, 
		}
	}
	//#23
	public class request_add_friend_from_user : INetSerialize
	{
		/// <summary>
		/// One ID string, the same layout as request_delete_friend_from_user.
		/// </summary>
		public string m_ID = string.Empty;

		public request_add_friend_from_user() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 23; }
		public enum eProtocol
		{
			e 	  = 23, 
		}
	}
	//#24
	public class result_add_friend_from_game : INetSerialize
	{
		/// <summary>
		/// Result first, then ID, the same layout as result_register_from_game and
		/// result_delete_friend_from_game.
		/// </summary>
		public int m_Result;
		public string m_ID = string.Empty;

		public result_add_friend_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Result );
			reader.Read( ref m_ID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Result );
			writer.Write( m_ID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 24; }
		public enum eProtocol
		{
			e 	  = 24, 
		}
	}
	//#25
	public class inform_add_friend_from_game : INetSerialize
	{
		/// <summary>
		/// Seven fields per entry, ending with a bool; fan_info adds one more bool before m_Online.
		/// </summary>
		public class friend_info : INetSerialize
		{
			public string m_ID = string.Empty;
			public string m_Comment = string.Empty;
			public string m_ImageFile = string.Empty;
			public byte m_Level;
			public int m_Exp;
			public short m_CharRecKey;
			public bool m_Online;


			public friend_info() { }

			/// <summary>
			/// Three strings, then byte, int, short and bool. Write below must keep this exact
			/// order for each entry.
			/// </summary>
			public void Read(SNetReader reader)
			{
				reader.Read( ref m_ID );
				reader.Read( ref m_Comment );
				reader.Read( ref m_ImageFile );
				reader.Read( ref m_Level );
				reader.Read( ref m_Exp );
				reader.Read( ref m_CharRecKey );
				reader.Read( ref m_Online );
			}

			public void Write(SNetWriter writer)
			{
				writer.Write( m_ID );
				writer.Write( m_Comment );
				writer.Write( m_ImageFile );
				writer.Write( m_Level );
				writer.Write( m_Exp );
				writer.Write( m_CharRecKey );
				writer.Write( m_Online );
			}
		}
		/// <summary>
		/// Starts empty, so Write always has a list to count.
		/// </summary>
		public List<friend_info> m_FriendList = new List<friend_info>();


		public inform_add_friend_from_game() { }

		/// <summary>
		/// Reads a ushort count and then that many friend_info entries, appending to whatever
		/// m_FriendList already holds.
		/// </summary>
		public void Read(SNetReader reader)
		{
			{
				ushort count = 0;
				reader.Read( ref count );
				for( ushort i = 0; i < count; i++ )
				{
					friend_info obj = new friend_info();
					obj.Read( reader );
					m_FriendList.Add( obj );
				}
			}
		}

		public void Write(SNetWriter writer)
		{
			{
				// The list must stay within 65535 entries so the ushort count matches what follows
				// it.
				ushort count = (ushort) m_FriendList.Count;
				writer.Write( count );
				foreach( friend_info obj in m_FriendList ){
					obj.Write( writer );
				}
			}
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 25; }
		public enum eProtocol
		{
			e 	  = 25, 
		}

		}
	//#26
	public class request_delete_friend_from_user : INetSerialize
	{
		public string m_ID = string.Empty;

		public request_delete_friend_from_user() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 26; }
		public enum eProtocol
		{
			e 	  = 26, 
		}
	}
	//#27
	public class result_delete_friend_from_game : INetSerialize
	{
		public int m_Result;
		public string m_ID = string.Empty;

		public result_delete_friend_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_Result );
			reader.Read( ref m_ID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_Result );
			writer.Write( m_ID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 27; }
		public enum eProtocol
		{
			e 	  = 27, 
		}
	}
	//#28
	public class request_fan_info_from_user : INetSerialize
	{

		/// <summary>
		/// Empty request identified only by protocol 28.
		/// </summary>
		public request_fan_info_from_user() { }

		public void Read(SNetReader reader)
		{
		}

		public void Write(SNetWriter writer)
		{
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 28; }
		public enum eProtocol
		{
			e 	  = 28, 
		}
	}
	//#29
	public class inform_add_fan_from_game : INetSerialize
	{
		/// <summary>
		/// Shares friend_info's first six fields in the same order, then writes two bools.
		/// </summary>
		public class fan_info : INetSerialize
		{
			public string m_ID = string.Empty;
			public string m_Comment = string.Empty;
			public string m_ImageFile = string.Empty;
			public byte m_Level;
			public int m_Exp;
			public short m_CharRecKey;
			/// <summary>
			/// Read before m_Online. Both are bools, so swapping their order in one method only
			/// would exchange their values with no error.
			/// </summary>
			public bool m_KeepingMe;
			public bool m_Online;


			public fan_info() { }

			/// <summary>
			/// Mirrors Write field for field; the two bools come last.
			/// </summary>
			public void Read(SNetReader reader)
			{
				reader.Read( ref m_ID );
				reader.Read( ref m_Comment );
				reader.Read( ref m_ImageFile );
				reader.Read( ref m_Level );
				reader.Read( ref m_Exp );
				reader.Read( ref m_CharRecKey );
				reader.Read( ref m_KeepingMe );
				reader.Read( ref m_Online );
			}

			public void Write(SNetWriter writer)
			{
				writer.Write( m_ID );
				writer.Write( m_Comment );
				writer.Write( m_ImageFile );
				writer.Write( m_Level );
				writer.Write( m_Exp );
				writer.Write( m_CharRecKey );
				writer.Write( m_KeepingMe );
				writer.Write( m_Online );
			}
		}
		/// <summary>
		/// Counted list with the same ushort prefix as the friend and character lists.
		/// </summary>
		public List<fan_info> m_FanList = new List<fan_info>();


		public inform_add_fan_from_game() { }

		/// <summary>
		/// Appends to m_FanList without clearing it, so each incoming message needs a fresh
		/// instance.
		/// </summary>
		public void Read(SNetReader reader)
		{
			{
				ushort count = 0;
				reader.Read( ref count );
				for( ushort i = 0; i < count; i++ )
				{
					fan_info obj = new fan_info();
					obj.Read( reader );
					m_FanList.Add( obj );
				}
			}
		}

		public void Write(SNetWriter writer)
		{
			{
				// Entry count must fit in a ushort, so at most 65535 fans per message.
				ushort count = (ushort) m_FanList.Count;
				writer.Write( count );
				foreach( fan_info obj in m_FanList ){
					obj.Write( writer );
				}
			}
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 29; }
		public enum eProtocol
		{
			e 	  = 29, 
		}

		}
	//#30
	public class inform_delete_fan_from_game : INetSerialize
	{
		/// <summary>
		/// Only an ID, with no result code, unlike result_delete_friend_from_game.
		/// </summary>
		public string m_ID = string.Empty;

		public inform_delete_fan_from_game() { }

		public void Read(SNetReader reader)
		{
			reader.Read( ref m_ID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_ID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 30; }
		public enum eProtocol
		{
			e 	  = 30, 
		}
	}
	//#31
	public class request_add_keep_from_user : INetSerialize
	{
		/// <summary>
		/// The record key is sent before the friend ID, the reverse of the ID-first order in most
		/// inform messages.
		/// </summary>
		public short m_CharRecKey;
		public string m_FriendID = string.Empty;

		public request_add_keep_from_user() { }

		/// <summary>
		/// Short then string; Write below must keep that order for the two ends to agree.
		/// </summary>
		public void Read(SNetReader reader)
		{
			reader.Read( ref m_CharRecKey );
			reader.Read( ref m_FriendID );
		}

		public void Write(SNetWriter writer)
		{
			writer.Write( m_CharRecKey );
			writer.Write( m_FriendID );
		}

		public byte GetSegment() { return 0; }
		public byte GetProtocol() { return 31; }
		public enum eProtocol
		{
			e 	  = 31, 
		}
	}
}
