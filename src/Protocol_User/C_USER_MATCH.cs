/*
 * Defines the message classes for a one-on-one user match: the match request and result, the match
 * info, the ready and timeout reports, the start, the result report, give-up and cancel notices,
 * start positions, animation keys, attacks, blocks and projectiles. Each class implements
 * INetSerialize: Write emits its public fields through SNetWriter in a fixed order, and Read pulls
 * them back through SNetReader in that same order, so the two methods must always change together.
 * Every class returns segment 0 and a protocol byte taken from its nested eProtocol enum, numbered
 * 41 through 67 with no repeats. From 50 onward the messages come in pairs, an even-numbered
 * report_..._from_user and the next odd-numbered inform_..._from_game with identical fields and
 * wire order.
 */
using UnityEngine;
using SNetwork;

namespace Protocol_User
{
  // 유저매치 신청
  public class request_usermatch_from_user : INetSerialize 
  {
	    /// <summary>
	    /// The single member e holds this message's protocol number; GetProtocol casts it to byte,
	    /// so any value put here must stay within 0 to 255 or the cast silently wraps it.
	    /// </summary>
	    public enum eProtocol
		    {
		      e	= 41,
	    }

	    /// <summary>
	    /// Starts as an empty string rather than null, so the one string Write sends is never left
	    /// unassigned by this class.
	    /// </summary>
	    public string	m_ID = string.Empty;

		  /// <summary>
		  /// The constructor sets nothing, so fields keep their defaults until the caller assigns
		  /// them or Read fills them.
		  /// </summary>
		  public request_usermatch_from_user()
		  {
		  }

		  /// <summary>
		  /// Reads exactly the one string Write emits; any field added later must go into both
		  /// methods at the same position.
		  /// </summary>
		  public void Read(SNetReader reader)
		  { 
			  reader.Read(ref m_ID);
		  }

		  public void Write(SNetWriter writer)
		  { 
			  writer.Write(m_ID);
		  }
	
		  /// <summary>
		  /// Every class in this file returns segment 0, so the protocol numbers alone tell them
		  /// apart within that segment.
		  /// </summary>
		  public byte GetSegment()
		  {
			  return 0;	
		  }

		  public byte GetProtocol()
		  {
			  return (byte) eProtocol.e;
		  }
  }

  // 유저매치 응답
  public class result_usermatch_from_game :	INetSerialize
  {
	    public enum eProtocol
	    {
		      e	= 42,
	    }

	    /// <summary>
	    /// No value is checked or interpreted here; it is serialized before m_ID in both
	    /// directions.
	    /// </summary>
	    public int	m_Result;
	    public string	m_ID = string.Empty;

	    public result_usermatch_from_game()
		  {
		  }

		  /// <summary>
		  /// The order must mirror Write, with the int first and the string second; swapping one
		  /// side only would make the reader take the int's bytes as the start of the string.
		  /// </summary>
		  public void Read(SNetReader reader)
		  { 
			  reader.Read(ref m_Result);
			  reader.Read(ref m_ID);
		  }

		  public void Write(SNetWriter writer)
		  { 
			  writer.Write(m_Result);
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
  }

  // 유저매치 정보 전달
  public class inform_usermatch_from_game : INetSerialize
  {
	  public enum eProtocol
	  {
		  e	= 43,
	  }

	  /// <summary>
	  /// The left and right sides each carry the same three fields in the same order: a string ID,
	  /// a uint key and a short record key.
	  /// </summary>
	  public string m_LeftID = string.Empty ;
	  public uint m_LeftKey;
	  public short m_LeftRecKey;

	  public string m_RightID = string.Empty;
	  public uint m_RightKey;
	  public short m_RightRecKey;

	  public inform_usermatch_from_game()
	  {
	  }

	  /// <summary>
	  /// Reads the left triple, then the right triple, six values in all. Changing one field's type
	  /// on only one side would shift every later field, for example misreading m_RightID.
	  /// </summary>
	  public void Read(SNetReader reader)
	  { 
		  reader.Read(ref m_LeftID);
		  reader.Read(ref m_LeftKey);
		  reader.Read(ref m_LeftRecKey);

		  reader.Read(ref m_RightID);
		  reader.Read(ref m_RightKey);
		  reader.Read(ref m_RightRecKey);
	  }

	  public void Write(SNetWriter writer)
	  { 
		  writer.Write(m_LeftID);
		  writer.Write(m_LeftKey);
		  writer.Write(m_LeftRecKey);

		  writer.Write(m_RightID);
		  writer.Write(m_RightKey);
		  writer.Write(m_RightRecKey);
	  }

	  public byte GetSegment()
	  {
		  return 0;	
	  }

	  public byte GetProtocol()
	  {
		  return (byte)eProtocol.e;
	  }
  }
	
  // 유저매치 준비 완료
  public class report_usermatch_ready_from_user : INetSerialize
  {
		/// <summary>
		/// Protocol 44 carries no fields, so the message consists only of its segment and protocol
		/// number.
		/// </summary>
		public enum eProtocol
		{
			e	= 44,
		}

		public report_usermatch_ready_from_user()
		{
		}

		/// <summary>
		/// Empty on purpose, because there are no fields; Write is empty too, so both sides agree
		/// on a zero-length payload.
		/// </summary>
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
  }
  // 유저매치 게임로딩 시간 초과
  public class report_usermatch_ready_timeout_from_user : INetSerialize
  {
	  /// <summary>
	  /// Protocol 45 also has an empty payload; the receiver tells it apart from 44 only by its
	  /// number.
	  /// </summary>
	  public enum eProtocol
	  {
		  e = 45,
	  }
  
	  public report_usermatch_ready_timeout_from_user()
	  {
	  }
  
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
  }



  // 유저매치 시작 
  public class inform_usermatch_start_from_game : INetSerialize
  {
	  /// <summary>
	  /// Protocol 46 carries nothing; Read and Write below are both empty.
	  /// </summary>
	  public enum eProtocol
	  {
		  e	= 46,
	  }
  
	  public inform_usermatch_start_from_game()
	  {
	  }
  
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
  }
  
  // 유저매치 결과 보고
	public class report_usermatch_result_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 47,
		}
	
		/// <summary>
		/// Five values go on the wire in declaration order: the win flag, the exp int, the point
		/// int, the give-up flag and the rematch flag.
		/// </summary>
		public bool m_Win;
		public int m_Exp;
		public int m_Point;
		public bool m_Giveup;
		public bool m_Rematch;
		
		public report_usermatch_result_from_user()
		{
		}
	
		public void Read(SNetReader reader)
		{ 
			// The reads follow Write exactly; inserting a field between two bools on one side only
			// would shift the following ints.
			reader.Read(ref m_Win);
			reader.Read (ref m_Exp);
			reader.Read (ref m_Point);
			reader.Read (ref m_Giveup);
			reader.Read (ref m_Rematch);
		}
	
		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_Win);
			writer.Write (m_Exp);
			writer.Write (m_Point);
			writer.Write (m_Giveup);
			writer.Write (m_Rematch);
		}
	
		public byte GetSegment()
		{
			return 0;	
		}
	
		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}

	// 기권 승리 
	public class inform_match_giveup_from_game : INetSerialize
	{
		/// <summary>
		/// Protocol 48 has no payload; Read and Write do nothing.
		/// </summary>
		public enum eProtocol
	  {
			e	= 48,
		}
	
		public inform_match_giveup_from_game()
		{
		}
	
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
	}
	
	/// <summary>
	/// Protocol 49 is another empty message and differs from 48 only in its number.
	/// </summary>
	public class inform_match_cancel_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 49,
		}
	
		public inform_match_cancel_from_game()
		{
		}
	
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
			return (byte) eProtocol.e;
		}
	}

	// 유저 시작시 좌표 전송
	public class report_vsstart_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 50,
		}

		/// <summary>
		/// Two floats, x then y; inform_vsstart_from_game at 51 uses the same two floats in the
		/// same order.
		/// </summary>
		public float m_fMyX;
		public float m_fMyY;

		public report_vsstart_from_user()
		{
		}

		/// <summary>
		/// Reads x before y, matching Write; reversing either side would swap the coordinates
		/// without any error.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_fMyX);
			reader.Read(ref m_fMyY);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_fMyX);
			writer.Write(m_fMyY);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 유저 시작시 좌표 전달
	public class inform_vsstart_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 51,
		}

		/// <summary>
		/// Same layout as protocol 50, so a received x and y can be copied straight across between
		/// the pair.
		/// </summary>
		public float m_fMyX;
		public float m_fMyY;

		public inform_vsstart_from_game()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_fMyX);
			reader.Read(ref m_fMyY);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_fMyX);
			writer.Write(m_fMyY);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}
	


	/*
	 * 각 아이템 변경하여 보낼때 
	 * 현재 해당 재생중인 킷값
	 */
	// 유저 애니에 대한 정보 전송
	public class report_currentani_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 52,
		}

		/// <summary>
		/// A single uint animation key is the whole payload.
		/// </summary>
		public uint	m_AniKey;

		public report_currentani_from_user()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_AniKey);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_AniKey);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 유저 애니에 대한 정보 전달
	public class inform_currentani_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 53,
		}

		/// <summary>
		/// The same single uint as protocol 52, so the pair shares one wire layout.
		/// </summary>
		public uint	m_AniKey;

		public inform_currentani_from_game()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_AniKey);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_AniKey);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}

	/*
	 * 중간 중간에 무적시에는 ani정보를 보내야 하기에 해당 패킷 사용 
	 */
	public class report_animation_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 54,
		}

		/// <summary>
		/// Its layout matches report_currentani_from_user exactly, so a receiver can tell the two
		/// apart only by protocol 54 versus 52.
		/// </summary>
		public uint	m_nAniKey;

		public report_animation_from_user()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nAniKey);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nAniKey);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 유저 애니에 대한 정보 전달
	public class inform_animation_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 55,
		}

		/// <summary>
		/// One uint, identical to protocol 54's payload.
		/// </summary>
		public uint m_nAniKey;

		public inform_animation_from_game()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nAniKey);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nAniKey);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}



	/*
	 * 서버가 판단하여 캐릭터를 대신 이동시키는 기준으로 Attack패킷을 사용한다.
	 */
	// 공격시작시 서버 판단 이동을 위한 공격키, 나의 x좌표, 상대의 x좌표 전송
	public class report_attack_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 56,
		}

		/// <summary>
		/// Three values go on the wire in this order: the animation key, this side's x and the
		/// target's x.
		/// </summary>
		public uint m_nAniKey;
		public float m_fMyX;
		public float m_fTarX;

		public report_attack_from_user()
		{
		}

		/// <summary>
		/// The key is read first, then the two floats in declaration order; Write uses the same
		/// sequence.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nAniKey);
			reader.Read(ref m_fMyX);
			reader.Read(ref m_fTarX);	      
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nAniKey);
			writer.Write(m_fMyX);
			writer.Write(m_fTarX);	      
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 공격시작시 서버 판단 이동을 위한 공격키, 나의 x좌표, 상대의 x좌표 수신
	public class inform_attack_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 57,
		}

		/// <summary>
		/// Same fields and order as protocol 56, so the pair stays interchangeable field for field.
		/// </summary>
		public uint m_nAniKey;
		public float m_fMyX;
		public float m_fTarX;

		public inform_attack_from_game()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nAniKey);
			reader.Read(ref m_fMyX);
			reader.Read(ref m_fTarX);     
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nAniKey);
			writer.Write(m_fMyX);
			writer.Write(m_fTarX);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}

	
	/*
	 * 서버가 판단하여 3개의 캐릭터를 이동시키는 기준으로
	 * 어택패킷에서 클라의 판단이 들어간 첫번째 패킷
     * 두번째 변수와 함께 세트이다.
   */
	// 공격시작시 서버 판단 이동을 위한 공격키, 나의 x,y, 공중 띄움 정도, 상대의 x, y, 공중 띄움 정도, 데미지 
	public class report_attackhit_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 58,
		}

		/// <summary>
		/// Declaration order does not match wire order: Read and Write handle the three uints
		/// m_nCurAni, m_nHitIndex and m_nReactAni first, then this side's x, y and air, then the
		/// target's x, y and air, and finally m_fDam.
		/// </summary>
		public uint m_nCurAni;
		public float m_fMyX;
		public float m_fMyY;
		public float m_fMyAir;

		public uint m_nHitIndex;
		public float m_fTarX;
		public float m_fTarY;
		public float m_fTarAir;

		public float m_fDam;

		public uint m_nReactAni;

		public report_attackhit_from_user()
		{
		}

		/// <summary>
		/// Ten values in all, three uints followed by seven floats; the uint m_nReactAni, declared
		/// last, is read third, so rearranging the declarations has no effect on the wire.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nCurAni);
			reader.Read(ref m_nHitIndex);
			reader.Read(ref m_nReactAni);
			
			reader.Read(ref m_fMyX);
			reader.Read(ref m_fMyY);
			reader.Read(ref m_fMyAir);

			reader.Read(ref m_fTarX);
			reader.Read(ref m_fTarY);
			reader.Read (ref m_fTarAir);

			reader.Read(ref m_fDam);     
		}

		/// <summary>
		/// Must keep the same sequence as Read: uints first, damage float last.
		/// </summary>
		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nCurAni);
			writer.Write(m_nHitIndex);
			writer.Write(m_nReactAni);

			writer.Write(m_fMyX);
			writer.Write(m_fMyY);
			writer.Write(m_fMyAir);

			writer.Write(m_fTarX);
			writer.Write(m_fTarY);
			writer.Write (m_fTarAir);

			writer.Write(m_fDam);	      
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 공격시작시 서버 판단 이동을 위한 공격키, 나의 x,y, 공중 띄움 정도, 상대의 x, y, 공중 띄움 정도, 데미지 
	public class inform_attackhit_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 59,
		}

		/// <summary>
		/// Mirrors protocol 58 exactly, including sending all three uints before any float even
		/// though m_nReactAni is declared last.
		/// </summary>
		public uint m_nCurAni;
		public float m_fMyX;
		public float m_fMyY;
		public float m_fMyAir;

		public uint m_nHitIndex;
		public float m_fTarX;
		public float m_fTarY;
		public float m_fTarAir;

		public float m_fDam;

		public uint m_nReactAni;

		public inform_attackhit_from_game()
		{
		}

		/// <summary>
		/// The same ten-value order as report_attackhit_from_user.Read, so data relayed between the
		/// pair lines up field for field.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nCurAni);
			reader.Read(ref m_nHitIndex);
			reader.Read(ref m_nReactAni);
			
			reader.Read(ref m_fMyX);
			reader.Read(ref m_fMyY);
			reader.Read(ref m_fMyAir);

			reader.Read(ref m_fTarX);
			reader.Read(ref m_fTarY);
			reader.Read (ref m_fTarAir);

			reader.Read(ref m_fDam);    
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nCurAni);
			writer.Write(m_nHitIndex);
			writer.Write(m_nReactAni);

			writer.Write(m_fMyX);
			writer.Write(m_fMyY);
			writer.Write(m_fMyAir);

			writer.Write(m_fTarX);
			writer.Write(m_fTarY);
			writer.Write (m_fTarAir);

			writer.Write(m_fDam);	      
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}

	/*
	 * 서버가 판단하여 3개의 캐릭터를 이동시키는 기준으로
	 * 이 패킷은 위에 패킷의 두번째 패킷으로서, 클라가 판단한 부분에 대한
     * 정보를 주고 받는다.
     * 두번째 변수와 함께 세트이다.
   */

	/*
	 * 해당 getAttackBlock에 대한 
	 * 방어한 킷값과 피격 인덱스를 보낸다. 
	 */
	// 상대 공격시 방어시 발생을 위한 공격자의 공격키 피격 인덱스 정보
	public class report_attackblock_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 60,
		}

		/// <summary>
		/// Two uints, the current animation key and then the hit index, in that order on the wire.
		/// </summary>
		public uint	m_nCurAni;
		public uint m_nHitIndex;

		public report_attackblock_from_user()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nCurAni);
			reader.Read(ref m_nHitIndex);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nCurAni);
			writer.Write(m_nHitIndex);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 상대 공격시 방어시 발생을 위한 공격자의 공격키 피격 인덱스 정보
	public class inform_attackblock_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 61,
		}

		/// <summary>
		/// The same two uints in the same order as protocol 60.
		/// </summary>
		public uint	m_nCurAni;
		public uint m_nHitIndex;

		public inform_attackblock_from_game()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nCurAni);
			reader.Read(ref m_nHitIndex);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nCurAni);
			writer.Write(m_nHitIndex);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	/*
	 * createProjectile에 대한 
	 * 투사체 발사한 킷값과 인덱스를 보낸다. 
	 */
	// 투사체 시작시 서버 판단 이동을 위한 투사체를 시작시키는 부분
	public class report_projstart_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 62,
		}

		/// <summary>
		/// Two uints, the animation key and then the projectile index.
		/// </summary>
		public uint	m_nCurAni;
		public uint m_nProjIndex;

		public report_projstart_from_user()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nCurAni);
			reader.Read(ref m_nProjIndex);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nCurAni);
			writer.Write(m_nProjIndex);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	// 상대 투사체 시작시 적용을 위한 투사체를 시작시키는 부분
	public class inform_projstart_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 63,
		}

		/// <summary>
		/// The same layout as protocol 62.
		/// </summary>
		public uint	m_nCurAni;
		public uint m_nProjIndex;

		public inform_projstart_from_game()
		{
		}

		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_nCurAni);
			reader.Read(ref m_nProjIndex);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_nCurAni);
			writer.Write(m_nProjIndex);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	/*
	 * 다음 Proj와 Block 패킷은 클라가 서버를 통제하여 멈추고 움직이는 패킷
	 * 클라의 ani 포현 내에서 proj 히트나 블락킹 fsm이 일어났을 때 다른 클라에게
	 * proj 히트 또는 블락킹 fsm을 전달
	 */

	public class report_projhit_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 64,
		}

		/// <summary>
		/// Five values on the wire: the damage float, the reaction animation uint, then the
		/// target's x, y and air. No attacker position or animation key is included.
		/// </summary>
		public float m_fDamage;
		public uint m_nReactAni;

		public float m_fTarX;
		public float m_fTarY;
		public float m_fTarAir;

		public report_projhit_from_user()
		{
		}

		/// <summary>
		/// The damage is read before the reaction key, matching Write; the target coordinates
		/// follow in x, y, air order.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_fDamage);
			reader.Read(ref m_nReactAni);

			reader.Read(ref m_fTarX);
			reader.Read(ref m_fTarY);
			reader.Read (ref m_fTarAir);

		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_fDamage);
			writer.Write(m_nReactAni);

			writer.Write(m_fTarX);
			writer.Write(m_fTarY);
			writer.Write (m_fTarAir);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	public class inform_projhit_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 65,
		}

		/// <summary>
		/// Identical fields and order to protocol 64.
		/// </summary>
		public float m_fDamage;
		public uint m_nReactAni;

		public float m_fTarX;
		public float m_fTarY;
		public float m_fTarAir;

		public inform_projhit_from_game()
		{
		}

		/// <summary>
		/// Same five-value sequence as report_projhit_from_user.Read.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_fDamage);
			reader.Read(ref m_nReactAni);

			reader.Read(ref m_fTarX);
			reader.Read(ref m_fTarY);
			reader.Read (ref m_fTarAir);			
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_fDamage);
			writer.Write(m_nReactAni);

			writer.Write(m_fTarX);
			writer.Write(m_fTarY);
			writer.Write (m_fTarAir);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	public class report_projblock_from_user : INetSerialize
	{
		public enum eProtocol
		{
			e	= 66,
		}

		/// <summary>
		/// Only the target's x, y and air are sent; unlike the hit message, there is no damage or
		/// reaction key.
		/// </summary>
		public float m_fTarX;
		public float m_fTarY;
		public float m_fTarAir;

		public report_projblock_from_user()
		{
		}

		/// <summary>
		/// Three floats in x, y, air order, matching Write.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_fTarX);
			reader.Read(ref m_fTarY);
			reader.Read (ref m_fTarAir);
		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_fTarX);
			writer.Write(m_fTarY);
			writer.Write (m_fTarAir);

		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


	public class inform_projblock_from_game : INetSerialize
	{
		public enum eProtocol
		{
			e	= 67,
		}

		/// <summary>
		/// The same three floats as protocol 66, closing the series at 67.
		/// </summary>
		public float m_fTarX;
		public float m_fTarY;
		public float m_fTarAir;

		public inform_projblock_from_game()
		{
		}

		/// <summary>
		/// Reads x, y and air in the order Write sends them.
		/// </summary>
		public void Read(SNetReader reader)
		{ 
			reader.Read(ref m_fTarX);
			reader.Read(ref m_fTarY);
			reader.Read (ref m_fTarAir);

		}

		public void Write(SNetWriter writer)
		{ 
			writer.Write(m_fTarX);
			writer.Write(m_fTarY);
			writer.Write (m_fTarAir);
		}

		public byte GetSegment()
		{
			return 0;	
		}

		public byte GetProtocol()
		{
			return (byte)eProtocol.e;
		}
	}


}
