/*
 * Converts the game protocol's record types, and FastArray lists of them, to and from a network
 * Message by appending or consuming their fields one after another. Each record type has a Write
 * that puts its fields into the message in a fixed order, and a Read that creates a new instance
 * and fills it by taking the fields back in that same order. The code writes no field names or
 * tags, so the two sides must agree exactly on field order and field types. Lists are sent as a
 * scalar element count followed by the elements, and nested lists reuse the same scheme: item_info
 * carries option_info lists, and neighbor_score_info carries score_info entries that each hold two
 * lists. Record and list overloads are chosen by the argument's static type, so list methods and
 * nested fields reach the matching record Write or Read without any lookup code.
 */
using Nettention.Proud;
using System.Xml.Serialization;

namespace Protocol
{
	/// <summary>
	/// Adds overloads alongside the base marshaler's own; apart from the empty constructor every
	/// member is static, so nothing is shared between calls except the Message that the caller
	/// passes in and keeps advancing.
	/// </summary>
	public class Marshaler : Nettention.Proud.Marshaler
	{
		/// <summary>
		/// Sets nothing up; the static methods below are called without an instance.
		/// </summary>
		public Marshaler()
		{
		}
		
		/// <summary>
		/// Sends an int list as its element count followed by each element in index order; for [7,
		/// 9] the message receives the scalar 2, then 7, then 9.
		/// </summary>
		public static void Write(Message msg,FastArray<int> value)
		{
			int count = value.Count;
			// The count goes out through WriteScalar, and every list reader in this class takes it
			// back with ReadScalar, so the two calls stay paired for every list.
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Nettention.Proud.Marshaler.Write(msg,value[i]);
		}
		/// <summary>
		/// Rebuilds a list written by the method above: reads the count, then that many ints,
		/// appending them in the order sent so both duplicates and ordering survive the round trip.
		/// </summary>
		public static void Read(Message msg,out FastArray<int> value)
		{
			// Because count starts at 0 and the array is allocated regardless, a count of zero
			// yields an empty, non-null array; a negative count does the same, since the loop
			// condition fails at once.
			int count=0;
			msg.ReadScalar(ref count);
			// A new array is made on every call, so the result never shares storage with an
			// earlier result.
			value = new FastArray<int>();
			for(int i=0;i<count;i++)
			{
				int temp_value;
				Nettention.Proud.Marshaler.Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Same count-then-elements layout as the int list, with each string handed to the base
		/// marshaler's string overload.
		/// </summary>
		public static void Write(Message msg,FastArray<string> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Nettention.Proud.Marshaler.Write(msg,value[i]);
		}
		/// <summary>
		/// Reads the string count and then the strings in the order they were sent; a zero or
		/// negative count leaves an empty list rather than null.
		/// </summary>
		public static void Read(Message msg,out FastArray<string> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<string>();
			for(int i=0;i<count;i++)
			{
				string temp_value;
				Nettention.Proud.Marshaler.Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes the six char_info fields in the order listed; the reader below consumes them in
		/// exactly this order, so swapping two lines here without swapping them there makes each
		/// field land in its neighbour.
		/// </summary>
		public static void Write(Message msg,Protocol.char_info value)
		{
			// Each msg.Write overload is picked from the field's declared type, so changing a
			// field's type changes what is written even though this line stays the same.
			msg.Write(value.m_RecKey);											// int
			msg.Write(value.m_EquipItemRecKey);											// int
			msg.Write(value.m_byUpperReinforceLv);											// int
			msg.Write(value.m_byLowerReinforceLv);											// int
			msg.Write(value.m_LadderPlayCount);											// int
			msg.Write(value.m_EquipItemRecKey2);											// int
		}			
		/// <summary>
		/// Creates a fresh char_info before any read because the out parameter must be assigned
		/// before its fields can be used as out targets. The message's read position must already
		/// sit at the start of a char_info.
		/// </summary>
		public static void Read(Message msg,out Protocol.char_info value)
		{
			value = new Protocol.char_info();
			msg.Read(out value.m_RecKey);											// int
			msg.Read(out value.m_EquipItemRecKey);											// int
			msg.Read(out value.m_byUpperReinforceLv);											// int
			msg.Read(out value.m_byLowerReinforceLv);											// int
			msg.Read(out value.m_LadderPlayCount);											// int
			msg.Read(out value.m_EquipItemRecKey2);											// int
		}		
		/// <summary>
		/// Writes a char_info list: the count, then each element through the char_info overload
		/// above, which C# selects from the element's static type.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.char_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a char_info list; each element is read into a local by the single-record reader
		/// and then added, so the list holds the instances that reader created.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.char_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.char_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.char_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes every user_info field in one fixed sequence mixing strings, ints and bytes;
		/// inserting a field anywhere shifts every later field for a reader still built on the old
		/// sequence.
		/// </summary>
		public static void Write(Message msg,Protocol.user_info value)
		{
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_Nickname);											// string
			msg.Write(value.m_ConfirmTerms);											// int
			msg.Write(value.m_Point);											// int
			msg.Write(value.m_Medal);											// int
			msg.Write(value.m_Badge);											// int
			msg.Write(value.m_BuffSet);											// int
			msg.Write(value.m_BlockDay);											// int
			msg.Write(value.m_BlockEndDate);											// string
			msg.Write(value.m_BlockType);											// int
			msg.Write(value.m_SaveOption);											// byte
			msg.Write(value.m_IsReview);											// byte
			msg.Write(value.m_InvenCount);											// int
			msg.Write(value.m_WSRewardStage);											// int
			msg.Write(value.m_TARewardStage);											// int
			msg.Write(value.m_InviteNoScore);		// INVITE_NO_SCORE						// int
			msg.Write(value.m_IsCrossPromotion);		// 크로스 기기 유무						// int
			msg.Write(value.m_RevengeRegCount);		// 남은 레벤지 등록 가능 수					// int
			msg.Write(value.m_GuildDBKey);		// 길드						// int
			msg.Write(value.m_GuildName);          // 길드 이름					// string
			msg.Write(value.m_GuildMemberRank);		// 길드 계급							// int
			msg.Write(value.m_PlayerKey);		// 개인별 고유키						// int
		}			
		/// <summary>
		/// Counterpart of the writer above: the read calls name the same fields in the same order,
		/// and an edit to either method has to be repeated in the other.
		/// </summary>
		public static void Read(Message msg,out Protocol.user_info value)
		{
			// Allocation comes first so the following out reads have an object to write into.
			value = new Protocol.user_info();
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_Nickname);											// string
			msg.Read(out value.m_ConfirmTerms);											// int
			msg.Read(out value.m_Point);											// int
			msg.Read(out value.m_Medal);											// int
			msg.Read(out value.m_Badge);											// int
			msg.Read(out value.m_BuffSet);											// int
			msg.Read(out value.m_BlockDay);											// int
			msg.Read(out value.m_BlockEndDate);											// string
			msg.Read(out value.m_BlockType);											// int
			msg.Read(out value.m_SaveOption);											// byte
			msg.Read(out value.m_IsReview);											// byte
			msg.Read(out value.m_InvenCount);											// int
			msg.Read(out value.m_WSRewardStage);											// int
			msg.Read(out value.m_TARewardStage);											// int
			msg.Read(out value.m_InviteNoScore);		// INVITE_NO_SCORE						// int
			msg.Read(out value.m_IsCrossPromotion);		// 크로스 기기 유무						// int
			msg.Read(out value.m_RevengeRegCount);		// 남은 레벤지 등록 가능 수					// int
			msg.Read(out value.m_GuildDBKey);		// 길드						// int
			msg.Read(out value.m_GuildName);          // 길드 이름					// string
			msg.Read(out value.m_GuildMemberRank);		// 길드 계급							// int
			msg.Read(out value.m_PlayerKey);		// 개인별 고유키						// int
		}		
		/// <summary>
		/// Writes a user_info list as count plus one full record per element, each through the
		/// user_info overload.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.user_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads the count, then calls the user_info reader that many times; every element gets its
		/// own new instance.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.user_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.user_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.user_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes a score_info whose two lists sit between scalar fields: m_GameMode, the score
		/// count and scores, the character count and entries, then two trailing values. For
		/// m_ScoreList [100, 200] and m_CharList [3] the sequence after m_GameMode is 2, 100, 200,
		/// 1, 3, followed by m_WinningStreak and m_LastWeekTotalScore.
		/// </summary>
		public static void Write(Message msg,Protocol.score_info value)
		{
			msg.Write(value.m_GameMode);											// int
			int count1 = value.m_ScoreList.Count;		// 캐릭터의 최고 점수 리스트
			// Each list carries its own count, which is how the reader knows where the score
			// entries stop and the character entries begin.
			msg.WriteScalar(count1);
			for(int i=0;i<count1;i++)
				Nettention.Proud.Marshaler.Write(msg,value.m_ScoreList[i]);
			// The reader rebuilds this list as FastArray<short> and reads shorts, so the element
			// type sent here must stay the short one.
			int count2 = value.m_CharList.Count;
			msg.WriteScalar(count2);
			for(int i=0;i<count2;i++)
				Nettention.Proud.Marshaler.Write(msg,value.m_CharList[i]);
			msg.Write(value.m_WinningStreak);											// int
			msg.Write(value.m_LastWeekTotalScore);											// int
		}			
		/// <summary>
		/// Reads a score_info in the writer's order; both lists are assigned new arrays before
		/// filling, so an empty list on the wire still gives a non-null, empty array.
		/// </summary>
		public static void Read(Message msg,out Protocol.score_info value)
		{
			value = new Protocol.score_info();
			msg.Read(out value.m_GameMode);											// int
			// count1 and count2 are separate because the second count is only reached after every
			// element of the first list has been consumed.
			int count1=0;
			msg.ReadScalar(ref count1);
			value.m_ScoreList = new FastArray<int>();		// 캐릭터의 최고 점수 리스트
			// Scores are appended in the order sent, matching the indices the writer iterated
			// over.
			for(int i=0;i<count1;i++)
			{
				int temp_value;
				Nettention.Proud.Marshaler.Read(msg,out temp_value);
				value.m_ScoreList.Add(temp_value);
			}
			int count2=0;
			msg.ReadScalar(ref count2);
			// Elements are read as short, matching what the writer sends for each character entry.
			value.m_CharList = new FastArray<short>();
			for(int i=0;i<count2;i++)
			{
				short temp_value;
				Nettention.Proud.Marshaler.Read(msg,out temp_value);
				value.m_CharList.Add(temp_value);
			}
			// The two trailing values are read only after both lists, mirroring their position
			// after the lists in the writer.
			msg.Read(out value.m_WinningStreak);											// int
			msg.Read(out value.m_LastWeekTotalScore);											// int
		}		
		/// <summary>
		/// Writes a score_info list; each element brings its own two inner counts, so the outer
		/// count alone does not fix how many values follow.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.score_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a score_info list; the element reader consumes each entry's inner lists before the
		/// loop moves to the next entry.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.score_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.score_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.score_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes the seven neighbor_info fields in order; strings, ints and bytes interleave, so
		/// the reader must match both order and type at each position.
		/// </summary>
		public static void Write(Message msg,Protocol.neighbor_info value)
		{
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_Nickname);											// string
			msg.Write(value.m_GiftHeartRemainTime);											// int
			msg.Write(value.m_Online);											// byte
			msg.Write(value.m_iWinCount);											// int
			msg.Write(value.m_iLoseCount);											// int
			msg.Write(value.m_SaveOption);											// byte
		}			
		/// <summary>
		/// Rebuilds a neighbor_info from the fields in the writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.neighbor_info value)
		{
			value = new Protocol.neighbor_info();
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_Nickname);											// string
			msg.Read(out value.m_GiftHeartRemainTime);											// int
			msg.Read(out value.m_Online);											// byte
			msg.Read(out value.m_iWinCount);											// int
			msg.Read(out value.m_iLoseCount);											// int
			msg.Read(out value.m_SaveOption);											// byte
		}		
		/// <summary>
		/// Sends the count and then each neighbor_info record.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.neighbor_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads the count and that many neighbor_info records, preserving their order.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.neighbor_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.neighbor_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.neighbor_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes a neighbor_score_info: the ID, a count and one full score_info per entry, then
		/// eleven trailing fields. With one score_info holding two scores and one character, the
		/// list part is 1, that entry's m_GameMode, 2, its two scores, 1, its character, and its
		/// two trailing values.
		/// </summary>
		public static void Write(Message msg,Protocol.neighbor_score_info value)
		{
			msg.Write(value.m_ID);											// string
			int count = value.m_CharScoreList.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value.m_CharScoreList[i]);
			msg.Write(value.m_LadderRank);											// int
			msg.Write(value.m_MaxWinningStreak);											// int
			msg.Write(value.m_ThisWeekWin);											// int
			msg.Write(value.m_Score);											// int
			msg.Write(value.m_GoldMedal);											// int
			msg.Write(value.m_SilverMedal);											// int
			msg.Write(value.m_BronzeMedal);											// int
			msg.Write(value.m_LastWeekRanking);											// int
			msg.Write(value.m_LastWeekScore);											// int
			msg.Write(value.m_Region);											// int
			msg.Write(value.m_MaxLadderRank);											// int
		}			
		/// <summary>
		/// Reads the ID, the nested score_info list and then the eleven trailing fields, in the
		/// writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.neighbor_score_info value)
		{
			value = new Protocol.neighbor_score_info();
			msg.Read(out value.m_ID);											// string
			int count=0;
			msg.ReadScalar(ref count);
			// Each entry is rebuilt by the score_info reader, which consumes that entry's inner
			// counts and lists before this loop continues.
			value.m_CharScoreList = new FastArray<Protocol.score_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.score_info temp_value;
				Read(msg,out temp_value);
				value.m_CharScoreList.Add(temp_value);
			}
			// These trailing fields are read only after the whole nested list, so a miscount above
			// would shift every one of them.
			msg.Read(out value.m_LadderRank);											// int
			msg.Read(out value.m_MaxWinningStreak);											// int
			msg.Read(out value.m_ThisWeekWin);											// int
			msg.Read(out value.m_Score);											// int
			msg.Read(out value.m_GoldMedal);											// int
			msg.Read(out value.m_SilverMedal);											// int
			msg.Read(out value.m_BronzeMedal);											// int
			msg.Read(out value.m_LastWeekRanking);											// int
			msg.Read(out value.m_LastWeekScore);											// int
			msg.Read(out value.m_Region);											// int
			msg.Read(out value.m_MaxLadderRank);											// int
		}		
		/// <summary>
		/// Writes a neighbor_score_info list, one full nested record per element.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.neighbor_score_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a neighbor_score_info list; each element's own nested lists are consumed inside
		/// the element reader.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.neighbor_score_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.neighbor_score_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.neighbor_score_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes a match_info with nine leading fields, a counted item_info list, then three
		/// trailing fields. Each item_info in turn writes its own option_info list, so one
		/// match_info carries two levels of counted lists.
		/// </summary>
		public static void Write(Message msg,Protocol.match_info value)
		{
			msg.Write(value.m_UserID);											// string
			msg.Write(value.m_Nickname);											// string
			msg.Write(value.m_PhotoUrl);											// string
			msg.Write(value.m_CharRecKey);											// int
			msg.Write(value.m_AILevel);											// int
			msg.Write(value.m_EquipItemRecKey);											// int
			msg.Write(value.m_UpperLevel);											// int
			msg.Write(value.m_LowerLevel);											// int
			msg.Write(value.m_Defence);											// int
			int count = value.m_EquipList.Count;		// 스킨 적용 아이템
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value.m_EquipList[i]);
			msg.Write(value.m_LadderRank);											// int
			msg.Write(value.m_EquipItemRecKey2);											// int
			msg.Write(value.m_Defence2);											// int
		}			
		/// <summary>
		/// Reads the nine leading fields, the equipment list and the three trailing fields in the
		/// writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.match_info value)
		{
			value = new Protocol.match_info();
			msg.Read(out value.m_UserID);											// string
			msg.Read(out value.m_Nickname);											// string
			msg.Read(out value.m_PhotoUrl);											// string
			msg.Read(out value.m_CharRecKey);											// int
			msg.Read(out value.m_AILevel);											// int
			msg.Read(out value.m_EquipItemRecKey);											// int
			msg.Read(out value.m_UpperLevel);											// int
			msg.Read(out value.m_LowerLevel);											// int
			msg.Read(out value.m_Defence);											// int
			int count=0;
			msg.ReadScalar(ref count);
			// A new array is assigned even when the count is zero, so callers can iterate
			// m_EquipList without a null check after a read.
			value.m_EquipList = new FastArray<Protocol.item_info>();		// 스킨 적용 아이템
			for(int i=0;i<count;i++)
			{
				Protocol.item_info temp_value;
				// The item_info reader also consumes each item's option list before returning.
				Read(msg,out temp_value);
				value.m_EquipList.Add(temp_value);
			}
			// Trailing fields follow the full equipment list, so they are read only after every
			// item and its options.
			msg.Read(out value.m_LadderRank);											// int
			msg.Read(out value.m_EquipItemRecKey2);											// int
			msg.Read(out value.m_Defence2);											// int
		}		
		/// <summary>
		/// Writes a match_info list; each record carries its own equipment and option counts
		/// inside.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.match_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a match_info list by calling the record reader once per counted entry.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.match_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.match_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.match_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes an item_info as five leading fields, the option list, then five trailing fields.
		/// An item with two options writes its five leading fields, then 2, then the first option's
		/// m_Option and m_iStep, the second option's pair, then m_EquipRecKey, m_iCount, m_SlotNum,
		/// m_Exp and m_iRecentEquip.
		/// </summary>
		public static void Write(Message msg,Protocol.item_info value)
		{
			msg.Write(value.m_ItemDBKey);											// int
			msg.Write(value.m_RecKey);											// int
			msg.Write(value.m_InvenType);											// byte
			msg.Write(value.m_ItemType);											// byte
			msg.Write(value.m_byReinforceLv);											// int
			int count = value.m_OptionList.Count;		// 옵션 리스트
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value.m_OptionList[i]);
			msg.Write(value.m_EquipRecKey);											// int
			msg.Write(value.m_iCount);											// int
			msg.Write(value.m_SlotNum);											// int
			msg.Write(value.m_Exp);											// int
			msg.Write(value.m_iRecentEquip);											// byte
		}			
		/// <summary>
		/// Reads an item_info in the writer's order; the option list is rebuilt between the leading
		/// and trailing fields.
		/// </summary>
		public static void Read(Message msg,out Protocol.item_info value)
		{
			value = new Protocol.item_info();
			msg.Read(out value.m_ItemDBKey);											// int
			msg.Read(out value.m_RecKey);											// int
			msg.Read(out value.m_InvenType);											// byte
			msg.Read(out value.m_ItemType);											// byte
			msg.Read(out value.m_byReinforceLv);											// int
			int count=0;
			// This count says how many option pairs follow; the fields after the loop are read
			// only once that many options are consumed.
			msg.ReadScalar(ref count);
			value.m_OptionList = new FastArray<Protocol.option_info>();		// 옵션 리스트
			for(int i=0;i<count;i++)
			{
				Protocol.option_info temp_value;
				Read(msg,out temp_value);
				value.m_OptionList.Add(temp_value);
			}
			// The five trailing fields are read after the options, mirroring the writer.
			msg.Read(out value.m_EquipRecKey);											// int
			msg.Read(out value.m_iCount);											// int
			msg.Read(out value.m_SlotNum);											// int
			msg.Read(out value.m_Exp);											// int
			msg.Read(out value.m_iRecentEquip);											// byte
		}		
		/// <summary>
		/// Writes an item_info list; each item brings its own option count.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.item_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads an item_info list; every element's options are consumed by the item reader before
		/// the next element starts.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.item_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.item_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.item_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes the two option_info fields, m_Option then m_iStep; with no list inside, every
		/// option_info contributes the same two fields.
		/// </summary>
		public static void Write(Message msg,Protocol.option_info value)
		{
			msg.Write(value.m_Option);											// byte
			msg.Write(value.m_iStep);											// byte
		}			
		/// <summary>
		/// Reads m_Option then m_iStep into a new option_info.
		/// </summary>
		public static void Read(Message msg,out Protocol.option_info value)
		{
			value = new Protocol.option_info();
			msg.Read(out value.m_Option);											// byte
			msg.Read(out value.m_iStep);											// byte
		}		
		/// <summary>
		/// Writes a standalone option_info list with the usual count prefix.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.option_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a standalone option_info list; a zero count returns an empty array.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.option_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.option_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.option_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes memo_info with ints and strings interleaved: two ints, three strings, then
		/// m_ItemDBKey.
		/// </summary>
		public static void Write(Message msg,Protocol.memo_info value)
		{
			msg.Write(value.m_MemoDBKey);											// int
			msg.Write(value.m_MemoType);											// int
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_Memo);											// string
			msg.Write(value.m_URL);											// string
			msg.Write(value.m_ItemDBKey);											// int
		}			
		/// <summary>
		/// Rebuilds a memo_info in the same order; m_ItemDBKey is the last value consumed.
		/// </summary>
		public static void Read(Message msg,out Protocol.memo_info value)
		{
			value = new Protocol.memo_info();
			msg.Read(out value.m_MemoDBKey);											// int
			msg.Read(out value.m_MemoType);											// int
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_Memo);											// string
			msg.Read(out value.m_URL);											// string
			msg.Read(out value.m_ItemDBKey);											// int
		}		
		/// <summary>
		/// Writes a memo_info list, one record per element after the count.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.memo_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a memo_info list into a new array in the order sent.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.memo_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.memo_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.memo_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes the eight cert_info fields in order; this class defines no FastArray overload for
		/// cert_info, so here it is written only as a single record.
		/// </summary>
		public static void Write(Message msg,Protocol.cert_info value)
		{
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_Nickname);											// string
			msg.Write(value.m_PhotoUrl);											// string
			msg.Write(value.m_Password);											// string
			msg.Write(value.m_OauthToken);											// string
			msg.Write(value.m_DeviceModel);											// string
			msg.Write(value.m_OsCode);											// byte
			msg.Write(value.m_PushToken);											// string
		}			
		/// <summary>
		/// Reads a cert_info in the writer's order; m_OsCode sits between two strings, so its
		/// position must match exactly.
		/// </summary>
		public static void Read(Message msg,out Protocol.cert_info value)
		{
			value = new Protocol.cert_info();
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_Nickname);											// string
			msg.Read(out value.m_PhotoUrl);											// string
			msg.Read(out value.m_Password);											// string
			msg.Read(out value.m_OauthToken);											// string
			msg.Read(out value.m_DeviceModel);											// string
			msg.Read(out value.m_OsCode);											// byte
			msg.Read(out value.m_PushToken);											// string
		}		
		/// <summary>
		/// Writes the six billing_info fields; like cert_info, this class has no list overload for
		/// it.
		/// </summary>
		public static void Write(Message msg,Protocol.billing_info value)
		{
			msg.Write(value.m_Mail);											// string
			msg.Write(value.m_OsCode);											// byte
			msg.Write(value.m_Market);											// string
			msg.Write(value.m_PayTool);											// string
			msg.Write(value.m_Signature);											// string
			msg.Write(value.m_SignedData);											// string
		}			
		/// <summary>
		/// Reads billing_info in the same sequence, with m_OsCode second.
		/// </summary>
		public static void Read(Message msg,out Protocol.billing_info value)
		{
			value = new Protocol.billing_info();
			msg.Read(out value.m_Mail);											// string
			msg.Read(out value.m_OsCode);											// byte
			msg.Read(out value.m_Market);											// string
			msg.Read(out value.m_PayTool);											// string
			msg.Read(out value.m_Signature);											// string
			msg.Read(out value.m_SignedData);											// string
		}		
		/// <summary>
		/// Writes invite_info as the ID followed by m_RemainSecond.
		/// </summary>
		public static void Write(Message msg,Protocol.invite_info value)
		{
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_RemainSecond);											// int
		}			
		/// <summary>
		/// Reads the ID and then m_RemainSecond.
		/// </summary>
		public static void Read(Message msg,out Protocol.invite_info value)
		{
			value = new Protocol.invite_info();
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_RemainSecond);											// int
		}		
		/// <summary>
		/// Writes an invite_info list: the count, then each ID and remaining-seconds pair.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.invite_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads an invite_info list, each element a two-field record.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.invite_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.invite_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.invite_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes current_match_info as six leading values followed by m_Time, which is the last
		/// value of this record.
		/// </summary>
		public static void Write(Message msg,Protocol.current_match_info value)
		{
			msg.Write(value.m_GameMode);											// int
			msg.Write(value.m_CurrentStage);											// int
			msg.Write(value.m_CurrentScore);											// int
			msg.Write(value.m_CurrCharRecKey);											// int
			msg.Write(value.m_CurrentHP);											// int
			msg.Write(value.m_CurrentSP);											// int
			msg.Write(value.m_Time);											// float
		}			
		/// <summary>
		/// Reads the six leading values and then m_Time, matching the writer.
		/// </summary>
		public static void Read(Message msg,out Protocol.current_match_info value)
		{
			value = new Protocol.current_match_info();
			msg.Read(out value.m_GameMode);											// int
			msg.Read(out value.m_CurrentStage);											// int
			msg.Read(out value.m_CurrentScore);											// int
			msg.Read(out value.m_CurrCharRecKey);											// int
			msg.Read(out value.m_CurrentHP);											// int
			msg.Read(out value.m_CurrentSP);											// int
			msg.Read(out value.m_Time);											// float
		}		
		/// <summary>
		/// Writes a current_match_info list with the usual count prefix.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.current_match_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a current_match_info list into a new array.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.current_match_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.current_match_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.current_match_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes ladder_ranking_info: three strings, seven numeric fields, then m_GuildName as a
		/// final string.
		/// </summary>
		public static void Write(Message msg,Protocol.ladder_ranking_info value)
		{
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_NickName);											// string
			msg.Write(value.m_PhotoUrl);											// string
			msg.Write(value.m_Rank);											// int
			msg.Write(value.m_LadderPoint);											// int
			msg.Write(value.m_GoldMedal);											// int
			msg.Write(value.m_SilverMedal);											// int
			msg.Write(value.m_BronzeMedal);											// int
			msg.Write(value.m_LastWeekRanking);											// int
			msg.Write(value.m_Region);											// int
			msg.Write(value.m_GuildName);											// string
		}			
		/// <summary>
		/// Reads ladder_ranking_info in the writer's order; m_GuildName is read last.
		/// </summary>
		public static void Read(Message msg,out Protocol.ladder_ranking_info value)
		{
			value = new Protocol.ladder_ranking_info();
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_NickName);											// string
			msg.Read(out value.m_PhotoUrl);											// string
			msg.Read(out value.m_Rank);											// int
			msg.Read(out value.m_LadderPoint);											// int
			msg.Read(out value.m_GoldMedal);											// int
			msg.Read(out value.m_SilverMedal);											// int
			msg.Read(out value.m_BronzeMedal);											// int
			msg.Read(out value.m_LastWeekRanking);											// int
			msg.Read(out value.m_Region);											// int
			msg.Read(out value.m_GuildName);											// string
		}		
		/// <summary>
		/// Writes a ladder_ranking_info list, one record per element.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.ladder_ranking_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a ladder_ranking_info list in the order sent.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.ladder_ranking_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.ladder_ranking_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.ladder_ranking_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes revenge_info. It shares many field names with ladder_ranking_info but puts
		/// m_Online after m_PhotoUrl, adds m_TakeHeart before m_Region and has no guild name, so a
		/// record of one type cannot be read with the other's reader.
		/// </summary>
		public static void Write(Message msg,Protocol.revenge_info value)
		{
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_NickName);											// string
			msg.Write(value.m_PhotoUrl);											// string
			msg.Write(value.m_Online);											// byte
			msg.Write(value.m_Rank);											// int
			msg.Write(value.m_LadderPoint);											// int
			msg.Write(value.m_GoldMedal);											// int
			msg.Write(value.m_SilverMedal);											// int
			msg.Write(value.m_BronzeMedal);											// int
			msg.Write(value.m_LastWeekRanking);											// int
			msg.Write(value.m_TakeHeart);											// int
			msg.Write(value.m_Region);		// 지역						// int
		}			
		/// <summary>
		/// Reads revenge_info in the writer's order, with m_Online fourth and m_Region last.
		/// </summary>
		public static void Read(Message msg,out Protocol.revenge_info value)
		{
			value = new Protocol.revenge_info();
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_NickName);											// string
			msg.Read(out value.m_PhotoUrl);											// string
			msg.Read(out value.m_Online);											// byte
			msg.Read(out value.m_Rank);											// int
			msg.Read(out value.m_LadderPoint);											// int
			msg.Read(out value.m_GoldMedal);											// int
			msg.Read(out value.m_SilverMedal);											// int
			msg.Read(out value.m_BronzeMedal);											// int
			msg.Read(out value.m_LastWeekRanking);											// int
			msg.Read(out value.m_TakeHeart);											// int
			msg.Read(out value.m_Region);		// 지역						// int
		}		
		/// <summary>
		/// Writes a revenge_info list with the count first.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.revenge_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a revenge_info list, one record per counted entry.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.revenge_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.revenge_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.revenge_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes ladder_info as 22 fields and no lists; m_fLastWeekRankingRate sits between ints,
		/// so its position matters as much as any int's.
		/// </summary>
		public static void Write(Message msg,Protocol.ladder_info value)
		{
			msg.Write(value.m_iMaxLadderRank);											// int
			msg.Write(value.m_iLadderPoint);											// int
			msg.Write(value.m_iMaxWinningStreak);											// int
			msg.Write(value.m_iCurrWinningStreak);											// int
			msg.Write(value.m_iWinCount);											// int
			msg.Write(value.m_iThisWeekWin);											// int
			msg.Write(value.m_iScore);											// int
			msg.Write(value.m_iGoldMedal);											// int
			msg.Write(value.m_iSilverMedal);											// int
			msg.Write(value.m_iBronzeMedal);											// int
			msg.Write(value.m_iLastWeekRanking);											// int
			msg.Write(value.m_fLastWeekRankingRate);											// double
			msg.Write(value.m_iRegion);											// int
			msg.Write(value.m_iRegionRanking);											// int
			msg.Write(value.m_iAddWorldGoldMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Write(value.m_iAddWorldSilverMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Write(value.m_iAddWorldBronzeMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Write(value.m_iAddRegionGoldMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Write(value.m_iAddRegionSilverMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Write(value.m_iAddRegionBronzeMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			// m_iWorldGetMedal and m_iRegionGetMedal carry no type note; what is written follows
			// their declared types, and the reader's last two calls must stay in this order.
			msg.Write(value.m_iWorldGetMedal);
			msg.Write(value.m_iRegionGetMedal);
		}			
		/// <summary>
		/// Reads all 22 ladder_info fields in the writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.ladder_info value)
		{
			value = new Protocol.ladder_info();
			msg.Read(out value.m_iMaxLadderRank);											// int
			msg.Read(out value.m_iLadderPoint);											// int
			msg.Read(out value.m_iMaxWinningStreak);											// int
			msg.Read(out value.m_iCurrWinningStreak);											// int
			msg.Read(out value.m_iWinCount);											// int
			msg.Read(out value.m_iThisWeekWin);											// int
			msg.Read(out value.m_iScore);											// int
			msg.Read(out value.m_iGoldMedal);											// int
			msg.Read(out value.m_iSilverMedal);											// int
			msg.Read(out value.m_iBronzeMedal);											// int
			msg.Read(out value.m_iLastWeekRanking);											// int
			msg.Read(out value.m_fLastWeekRankingRate);											// double
			msg.Read(out value.m_iRegion);											// int
			msg.Read(out value.m_iRegionRanking);											// int
			msg.Read(out value.m_iAddWorldGoldMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Read(out value.m_iAddWorldSilverMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Read(out value.m_iAddWorldBronzeMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Read(out value.m_iAddRegionGoldMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Read(out value.m_iAddRegionSilverMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			msg.Read(out value.m_iAddRegionBronzeMedal);		// 어제까지 셈한 idx의 페이지 보상 결과							// int
			// These two reads mirror the writer's last two fields and must stay last.
			msg.Read(out value.m_iWorldGetMedal);
			msg.Read(out value.m_iRegionGetMedal);
		}		
		/// <summary>
		/// Writes a ladder_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.ladder_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a ladder_info list into a new array.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.ladder_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.ladder_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.ladder_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes quest_info as three fields followed by m_EndSec.
		/// </summary>
		public static void Write(Message msg,Protocol.quest_info value)
		{
			msg.Write(value.m_RecKey);											// int
			msg.Write(value.m_iValue);											// int
			msg.Write(value.m_iQuestCompleteType);											// int
			msg.Write(value.m_EndSec);											// long
		}			
		/// <summary>
		/// Reads quest_info in the writer's order; m_EndSec is read with the overload for its
		/// declared type.
		/// </summary>
		public static void Read(Message msg,out Protocol.quest_info value)
		{
			value = new Protocol.quest_info();
			msg.Read(out value.m_RecKey);											// int
			msg.Read(out value.m_iValue);											// int
			msg.Read(out value.m_iQuestCompleteType);											// int
			msg.Read(out value.m_EndSec);											// long
		}		
		/// <summary>
		/// Writes a quest_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.quest_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a quest_info list; order and duplicates are kept as sent.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.quest_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.quest_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.quest_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes the seven china_cert_info fields: a token, m_iExpires, then five strings.
		/// </summary>
		public static void Write(Message msg,Protocol.china_cert_info value)
		{
			msg.Write(value.m_strToken);											// string
			msg.Write(value.m_iExpires);											// int
			msg.Write(value.m_strRefreshToken);											// string
			msg.Write(value.m_strID);											// string
			msg.Write(value.m_strName);											// string
			msg.Write(value.m_strPhotoURL);											// string
			msg.Write(value.m_strNickName);											// string
		}			
		/// <summary>
		/// Reads china_cert_info in the writer's order; m_iExpires is the only field between the
		/// two token strings.
		/// </summary>
		public static void Read(Message msg,out Protocol.china_cert_info value)
		{
			value = new Protocol.china_cert_info();
			msg.Read(out value.m_strToken);											// string
			msg.Read(out value.m_iExpires);											// int
			msg.Read(out value.m_strRefreshToken);											// string
			msg.Read(out value.m_strID);											// string
			msg.Read(out value.m_strName);											// string
			msg.Read(out value.m_strPhotoURL);											// string
			msg.Read(out value.m_strNickName);											// string
		}		
		/// <summary>
		/// Writes a china_cert_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.china_cert_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a china_cert_info list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.china_cert_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.china_cert_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.china_cert_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes guild_info as 13 fields: two keys, four strings, then numeric fields with byte
		/// values at m_eGuildRank and m_bGuildJoinOnOff.
		/// </summary>
		public static void Write(Message msg,Protocol.guild_info value)
		{
			msg.Write(value.m_GuildDBKey);											// int
			msg.Write(value.m_GuildMasterDBkey);											// int
			msg.Write(value.m_strGuildName);											// string
			msg.Write(value.m_strGuildMasterNick);											// string
			msg.Write(value.m_strGuildAD);											// string
			msg.Write(value.m_strGuildNotice);											// string
			msg.Write(value.m_iGuildLevel);											// int
			msg.Write(value.m_eGuildRank);											// byte
			msg.Write(value.m_iGuildLevelPoint);											// int
			msg.Write(value.m_iGuildRankPoint);											// int
			msg.Write(value.m_iGuildMemberCount);											// int
			msg.Write(value.m_iGuildWaitMemberCount);											// int
			msg.Write(value.m_bGuildJoinOnOff);											// byte
		}			
		/// <summary>
		/// Reads guild_info in the writer's order, ending with m_bGuildJoinOnOff.
		/// </summary>
		public static void Read(Message msg,out Protocol.guild_info value)
		{
			value = new Protocol.guild_info();
			msg.Read(out value.m_GuildDBKey);											// int
			msg.Read(out value.m_GuildMasterDBkey);											// int
			msg.Read(out value.m_strGuildName);											// string
			msg.Read(out value.m_strGuildMasterNick);											// string
			msg.Read(out value.m_strGuildAD);											// string
			msg.Read(out value.m_strGuildNotice);											// string
			msg.Read(out value.m_iGuildLevel);											// int
			msg.Read(out value.m_eGuildRank);											// byte
			msg.Read(out value.m_iGuildLevelPoint);											// int
			msg.Read(out value.m_iGuildRankPoint);											// int
			msg.Read(out value.m_iGuildMemberCount);											// int
			msg.Read(out value.m_iGuildWaitMemberCount);											// int
			msg.Read(out value.m_bGuildJoinOnOff);											// byte
		}		
		/// <summary>
		/// Writes a guild_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.guild_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a guild_info list into a new array.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.guild_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.guild_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.guild_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes guild_member_info as 15 fields with strings at positions two, four, eight and
		/// fifteen; the reader must hit those positions exactly.
		/// </summary>
		public static void Write(Message msg,Protocol.guild_member_info value)
		{
			msg.Write(value.m_MemberDBKey);											// int
			msg.Write(value.m_strMemberNickName);											// string
			msg.Write(value.m_GuildDBKey);											// int
			msg.Write(value.m_strGuildName);											// string
			msg.Write(value.m_eGuildMemberRank);											// byte
			msg.Write(value.m_iGuildMemberPoint);											// int
			msg.Write(value.m_iGuildMemberTotalPoint);											// int
			msg.Write(value.m_strMemberID);											// string
			msg.Write(value.m_bOnLine);											// byte
			msg.Write(value.m_iRegion);											// int
			msg.Write(value.m_iLadderRank);											// int
			msg.Write(value.m_iGoldMedal);											// int
			msg.Write(value.m_iSilverMedal);											// int
			msg.Write(value.m_iBronzeMedal);											// int
			msg.Write(value.m_strPhotoUrl);											// string
		}			
		/// <summary>
		/// Reads guild_member_info in the writer's order, ending with m_strPhotoUrl.
		/// </summary>
		public static void Read(Message msg,out Protocol.guild_member_info value)
		{
			value = new Protocol.guild_member_info();
			msg.Read(out value.m_MemberDBKey);											// int
			msg.Read(out value.m_strMemberNickName);											// string
			msg.Read(out value.m_GuildDBKey);											// int
			msg.Read(out value.m_strGuildName);											// string
			msg.Read(out value.m_eGuildMemberRank);											// byte
			msg.Read(out value.m_iGuildMemberPoint);											// int
			msg.Read(out value.m_iGuildMemberTotalPoint);											// int
			msg.Read(out value.m_strMemberID);											// string
			msg.Read(out value.m_bOnLine);											// byte
			msg.Read(out value.m_iRegion);											// int
			msg.Read(out value.m_iLadderRank);											// int
			msg.Read(out value.m_iGoldMedal);											// int
			msg.Read(out value.m_iSilverMedal);											// int
			msg.Read(out value.m_iBronzeMedal);											// int
			msg.Read(out value.m_strPhotoUrl);											// string
		}		
		/// <summary>
		/// Writes a guild_member_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.guild_member_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a guild_member_info list, one record per counted entry.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.guild_member_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.guild_member_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.guild_member_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes guild_list_info starting with m_iNumber, then the guild key, two strings,
		/// m_eGuildRank and m_iGuildPoint.
		/// </summary>
		public static void Write(Message msg,Protocol.guild_list_info value)
		{
			// m_iNumber has no type note; what is written depends on its declared type, and it
			// must remain the first field on both sides.
			msg.Write(value.m_iNumber);
			msg.Write(value.m_GuildDBKey);											// int
			msg.Write(value.m_strGuildName);											// string
			msg.Write(value.m_strMasterNickName);											// string
			msg.Write(value.m_eGuildRank);											// byte
			msg.Write(value.m_iGuildPoint);											// int
		}			
		/// <summary>
		/// Reads guild_list_info in the writer's order, m_iNumber first.
		/// </summary>
		public static void Read(Message msg,out Protocol.guild_list_info value)
		{
			value = new Protocol.guild_list_info();
			msg.Read(out value.m_iNumber);
			msg.Read(out value.m_GuildDBKey);											// int
			msg.Read(out value.m_strGuildName);											// string
			msg.Read(out value.m_strMasterNickName);											// string
			msg.Read(out value.m_eGuildRank);											// byte
			msg.Read(out value.m_iGuildPoint);											// int
		}		
		/// <summary>
		/// Writes a guild_list_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.guild_list_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a guild_list_info list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.guild_list_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.guild_list_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.guild_list_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes limit_item_info as m_RecKey, m_Count and m_MaxCount.
		/// </summary>
		public static void Write(Message msg,Protocol.limit_item_info value)
		{
			msg.Write(value.m_RecKey);											// int
			msg.Write(value.m_Count);											// int
			msg.Write(value.m_MaxCount);											// int
		}			
		/// <summary>
		/// Reads the three limit_item_info fields in order.
		/// </summary>
		public static void Read(Message msg,out Protocol.limit_item_info value)
		{
			value = new Protocol.limit_item_info();
			msg.Read(out value.m_RecKey);											// int
			msg.Read(out value.m_Count);											// int
			msg.Read(out value.m_MaxCount);											// int
		}		
		/// <summary>
		/// Writes a limit_item_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.limit_item_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a limit_item_info list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.limit_item_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.limit_item_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.limit_item_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes the ten guild_reward fields; despite the m_i prefixes their notes mark them
		/// double, and what is written follows each field's declared type, not its prefix.
		/// </summary>
		public static void Write(Message msg,Protocol.guild_reward value)
		{
			msg.Write(value.m_iGuildNotice);											// double
			msg.Write(value.m_iGuildVS);											// double
			msg.Write(value.m_iGold);											// double
			msg.Write(value.m_iLadder);											// double
			msg.Write(value.m_iDress);											// double
			msg.Write(value.m_iSubDress);											// double
			msg.Write(value.m_iHand);											// double
			msg.Write(value.m_iFoot);											// double
			msg.Write(value.m_iAcc);											// double
			msg.Write(value.m_iCubic);											// double
		}			
		/// <summary>
		/// Reads the ten guild_reward fields in the writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.guild_reward value)
		{
			value = new Protocol.guild_reward();
			msg.Read(out value.m_iGuildNotice);											// double
			msg.Read(out value.m_iGuildVS);											// double
			msg.Read(out value.m_iGold);											// double
			msg.Read(out value.m_iLadder);											// double
			msg.Read(out value.m_iDress);											// double
			msg.Read(out value.m_iSubDress);											// double
			msg.Read(out value.m_iHand);											// double
			msg.Read(out value.m_iFoot);											// double
			msg.Read(out value.m_iAcc);											// double
			msg.Read(out value.m_iCubic);											// double
		}		
		/// <summary>
		/// Writes a guild_reward list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.guild_reward> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a guild_reward list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.guild_reward> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.guild_reward>();
			for(int i=0;i<count;i++)
			{
				Protocol.guild_reward temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes hack_report starting with m_UserDBKey, which has no type note, then two strings,
		/// four ints and m_bIsRooting.
		/// </summary>
		public static void Write(Message msg,Protocol.hack_report value)
		{
			msg.Write(value.m_UserDBKey);
			msg.Write(value.m_strID);											// string
			msg.Write(value.m_strNickName);											// string
			msg.Write(value.m_iUpperDamage);											// int
			msg.Write(value.m_iLowerDamage);											// int
			msg.Write(value.m_iMissileCount);											// int
			msg.Write(value.m_iAniCount);											// int
			msg.Write(value.m_bIsRooting);											// byte
		}			
		/// <summary>
		/// Reads hack_report in the writer's order, m_UserDBKey first.
		/// </summary>
		public static void Read(Message msg,out Protocol.hack_report value)
		{
			value = new Protocol.hack_report();
			msg.Read(out value.m_UserDBKey);
			msg.Read(out value.m_strID);											// string
			msg.Read(out value.m_strNickName);											// string
			msg.Read(out value.m_iUpperDamage);											// int
			msg.Read(out value.m_iLowerDamage);											// int
			msg.Read(out value.m_iMissileCount);											// int
			msg.Read(out value.m_iAniCount);											// int
			msg.Read(out value.m_bIsRooting);											// byte
		}		
		/// <summary>
		/// Writes a hack_report list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.hack_report> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a hack_report list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.hack_report> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.hack_report>();
			for(int i=0;i<count;i++)
			{
				Protocol.hack_report temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes my_tournament_info; m_iPunchChargeRemain is marked double and sits fifth, between
		/// ints.
		/// </summary>
		public static void Write(Message msg,Protocol.my_tournament_info value)
		{
			msg.Write(value.m_iWeekRanking);											// int
			msg.Write(value.m_iTotalWin);											// int
			msg.Write(value.m_iWeekWin);											// int
			msg.Write(value.m_iPunchCount);											// int
			msg.Write(value.m_iPunchChargeRemain);											// double
			msg.Write(value.m_iWeekScore);											// int
		}			
		/// <summary>
		/// Reads my_tournament_info in the writer's order, m_iWeekScore last.
		/// </summary>
		public static void Read(Message msg,out Protocol.my_tournament_info value)
		{
			value = new Protocol.my_tournament_info();
			msg.Read(out value.m_iWeekRanking);											// int
			msg.Read(out value.m_iTotalWin);											// int
			msg.Read(out value.m_iWeekWin);											// int
			msg.Read(out value.m_iPunchCount);											// int
			msg.Read(out value.m_iPunchChargeRemain);											// double
			msg.Read(out value.m_iWeekScore);											// int
		}		
		/// <summary>
		/// Writes a my_tournament_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.my_tournament_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a my_tournament_info list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.my_tournament_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.my_tournament_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.my_tournament_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes tournament_info with strings and ints interleaved irregularly: nickname, two
		/// ints, photo URL, ID, then five ints. A reader written from the field list instead of
		/// this order would misread every field.
		/// </summary>
		public static void Write(Message msg,Protocol.tournament_info value)
		{
			msg.Write(value.m_strNickName);											// string
			msg.Write(value.m_iWeekScore);											// int
			msg.Write(value.m_iWeekRanking);											// int
			msg.Write(value.m_strPhotoUrl);											// string
			msg.Write(value.m_ID);											// string
			msg.Write(value.m_UserDBKey);											// int
			msg.Write(value.m_iTotalWin);											// int
			msg.Write(value.m_iWeekWin);											// int
			msg.Write(value.m_iReague);											// int
			msg.Write(value.m_iLadderRank);											// int
		}			
		/// <summary>
		/// Reads tournament_info in exactly the writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.tournament_info value)
		{
			value = new Protocol.tournament_info();
			msg.Read(out value.m_strNickName);											// string
			msg.Read(out value.m_iWeekScore);											// int
			msg.Read(out value.m_iWeekRanking);											// int
			msg.Read(out value.m_strPhotoUrl);											// string
			msg.Read(out value.m_ID);											// string
			msg.Read(out value.m_UserDBKey);											// int
			msg.Read(out value.m_iTotalWin);											// int
			msg.Read(out value.m_iWeekWin);											// int
			msg.Read(out value.m_iReague);											// int
			msg.Read(out value.m_iLadderRank);											// int
		}		
		/// <summary>
		/// Writes a tournament_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.tournament_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a tournament_info list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.tournament_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.tournament_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.tournament_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes tournament_match_info: the key, m_iSlot, m_bLose, then two strings.
		/// </summary>
		public static void Write(Message msg,Protocol.tournament_match_info value)
		{
			msg.Write(value.m_UserDBKey);											// int
			msg.Write(value.m_iSlot);											// int
			// m_bLose has no type note; what is written follows its declared type, and the reader
			// reads it third.
			msg.Write(value.m_bLose);									
			msg.Write(value.m_strPhotoUrl);											// string
			msg.Write(value.m_ID);											// string
		}			
		/// <summary>
		/// Reads tournament_match_info in the writer's order.
		/// </summary>
		public static void Read(Message msg,out Protocol.tournament_match_info value)
		{
			value = new Protocol.tournament_match_info();
			msg.Read(out value.m_UserDBKey);											// int
			msg.Read(out value.m_iSlot);											// int
			msg.Read(out value.m_bLose);									
			msg.Read(out value.m_strPhotoUrl);											// string
			msg.Read(out value.m_ID);											// string
		}		
		/// <summary>
		/// Writes a tournament_match_info list.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.tournament_match_info> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a tournament_match_info list.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.tournament_match_info> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.tournament_match_info>();
			for(int i=0;i<count;i++)
			{
				Protocol.tournament_match_info temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
		/// <summary>
		/// Writes tournament_init_time as start hour, start minute, end hour and end minute.
		/// </summary>
		public static void Write(Message msg,Protocol.tournament_init_time value)
		{
			msg.Write(value.m_iStartHour);											// int
			msg.Write(value.m_iStartMin);											// int
			msg.Write(value.m_iEndHour);											// int
			msg.Write(value.m_iEndMin);											// int
		}			
		/// <summary>
		/// Reads the four time fields in the order they were written.
		/// </summary>
		public static void Read(Message msg,out Protocol.tournament_init_time value)
		{
			value = new Protocol.tournament_init_time();
			msg.Read(out value.m_iStartHour);											// int
			msg.Read(out value.m_iStartMin);											// int
			msg.Read(out value.m_iEndHour);											// int
			msg.Read(out value.m_iEndMin);											// int
		}		
		/// <summary>
		/// Writes a tournament_init_time list with the count first.
		/// </summary>
		public static void Write(Message msg,FastArray<Protocol.tournament_init_time> value)
		{
			int count = value.Count;
			msg.WriteScalar(count);
			for(int i=0;i<count;i++)
				Write(msg,value[i]);
		}
		/// <summary>
		/// Reads a tournament_init_time list; like every list reader here, it returns a new array
		/// holding the elements in the order sent.
		/// </summary>
		public static void Read(Message msg,out FastArray<Protocol.tournament_init_time> value)
		{
			int count=0;
			msg.ReadScalar(ref count);
			value = new FastArray<Protocol.tournament_init_time>();
			for(int i=0;i<count;i++)
			{
				Protocol.tournament_init_time temp_value;
				Read(msg,out temp_value);
				value.Add(temp_value);
			}
		}
	}
}
