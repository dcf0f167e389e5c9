using UnityEngine;
using System;

public class PlayerAIScript : MonoBehaviour {

	GameObject ObjPlayer;
	PlayerScript ScrPlayer;
	GameObject ObjTarget;
	PlayerScript ScrTarget;
	public int nMyLevel = 0;		// 각 캐릭터 별 1부터 10개 테이블
	public float tmAvoidCoolTime = 5.0f;		// 회피기술 간격.
	public float fProbMove = 30.0f;
	
	
	
	/************************************BlockMgr용**************************************/
	
	float tmBlockDelay = 0.0f;
	float tmNextLieBreakTime = 0.0f;			// 다운할때마다 카운트가 올라간다.
	float bNextCheckFallLandBreakTime = 0.0f;
	float bNextCheckPushBreakTime = 0.0f;
	float tmFinBlockTime = 0.0f;
	float tmFinMoveTime = 0.0f;
	float tmFinMoveCoolTime = 0.0f;
	float fHpWhenLie = -1.0f;
	enAniCode tagCurBlockCode = enAniCode.MAX;
	int nLastAniSerial = -1;
	enAniCode[] nSpecialAvoid = { enAniCode.Special_Dodge01, enAniCode.Special_Dodge02 };
	enAniCode tagCurMoveCode = enAniCode.MAX;
	bool bLeftStartMove = false;
	
	
	/* ***************************************************************************************/

	

	int CheckMyLevel()
	{
		// The level is resolved once only. Any nonzero value, including one set in the inspector,
		// is kept as is.
		if( nMyLevel == 0 )
		{
			nMyLevel = 1;		// 혹시 모를 경우를 위해 기본 세팅값을 넣어주다. (1 ~ 5까지만 사용한다.)
			if( MyInfoMgr.instance.m_GameMode == MyMode.NONE_MODE || 
			   MyInfoMgr.instance.m_GameMode == MyMode.PRACTICE_MODE)
				nMyLevel = MyInfoMgr.instance.Level;
			else if( MyInfoMgr.instance.IsLadderMatchMode() )
			{
				nMyLevel = 5;		// 래더전일 경우 적인 nMyLevel도 기본 AI여야한다.
			}
			else
			{
				if(MyInfoMgr.instance.EnemychInfo != null)
					nMyLevel = MyInfoMgr.instance.EnemychInfo.m_AILevel;
			}
		}

		return nMyLevel;
	}
	
	void Start () 
	{
        // In NONE_MODE the level is resolved from SetPlayer instead.
        if( MyInfoMgr.instance.m_GameMode != MyMode.NONE_MODE )
		    CheckMyLevel();
	}
	
	void Update() 
	{
		if( MyInfoMgr.instance.m_bGamePlay == false )
			return;

		if( !ObjPlayer || !ObjTarget )
			return;
		// The gauge bars may not be assigned yet on the first frames, so the AI waits until both
		// exist.
		if( !ScrPlayer.ScrGaugeBar || !ScrTarget.ScrGaugeBar )		// Awake 순서 보장을 못해서
			return;
		
		if( ScrPlayer.AniComponent.IsAniStopNow() )
			return;
		
		if( ScrPlayer.IsGameOver() || ScrTarget.AniComponent.GetCurAniType() == enAniType._event )
			return;
		
		if( ScrPlayer.AniComponent.CanControl() )
		{
			if( ActAIBlock() == true )
				return;
		
		}
		

		// The attack is tried only while controllable or while a reservation is open. Returning
		// true here also covers states where attacking is blocked, which skips the later actions
		// for this frame.
		if( ScrPlayer.AniComponent.CanControl() || ScrPlayer.AniComponent.IsReserveNow() )
		if( ActAIAttack() == true )
			return;
		
		if( ActAILandBreak() == true )
			return;
		
		if( ActAILieBreak() == true )
			return;
		
		if( ActAISpecalAvoid() == true )
			return;
		
		if( ScrPlayer.AniComponent.CanControl() )
		if( ActAIMove() == true )
			return;
	}
	
	
	
	/************************************BlockMgr용**************************************/
	
	public void SetPlayer( GameObject objMy, GameObject objTar )
	{
		ObjPlayer = objMy;
		ScrPlayer = objMy.GetComponent<PlayerScript>();
		
		ObjTarget = objTar;
		ScrTarget = objTar.GetComponent<PlayerScript>();
		

		
		// 여기서 해당 지형에서 가능한 동작에 대해서 미리 ai에 맞게 계산해놓자. 나중에 최적화에 큰 도움을 줄거 같다.
		
		CheckMyLevel();
		// Precalculates AI data for animation codes 10..120. This covers the 21..66 attack range
		// scanned by ActAIAttack.
		for( int i = 10; i < 121; i++ )
		{
			CAniInfo ai = ScrPlayer.GetAniInfo( (enAniCode)i );
			int nAiLevel = nMyLevel;
			if( MyInfoMgr.instance.IsLadderMatchMode() )		// 래더전은 무조건 게임 AI
				nAiLevel = 21;
			
			ai.PreCalcDataForAI( nAiLevel, ScrPlayer.tmGlobalTime );
		}
		
	}
	
	public void SetBlockDelay()
	{
	}
	
	
	
	
	bool ActAIAttack()
	{
		if( ScrPlayer.AniComponent.IsReserved() )		// 예약 상태에서는 AI공격을 할 수 없다.
			return true;
		if( ScrPlayer.AniComponent.IsAniStopNow() )
			return true;
		
		
		if( ScrTarget.AniComponent.IsAttackNow() )
		{
			CAniInfo ai = ScrTarget.AniComponent.GetAniInfo();
			if( ai.nNeedSkillPoint > 0 && ScrTarget.AniComponent.GetAniPassTime() < 1.0f )
				return true;
		}
		
		enAniCode tagSelectAni = enAniCode.MAX;
		int nCurAiPriority = 0;
		CAniInfo AiInfo = null;
		
		float fMyDisToTarHor = Mathf.Abs( ObjPlayer.transform.position.x - ObjTarget.transform.position.x );
		float fMyDisToTarVec = Mathf.Abs( ObjPlayer.transform.position.y - ObjTarget.transform.position.y );
		float tmLocalTime = ScrPlayer.tmGlobalTime;
		// While a timed move from ActAIMove or ActAIAvoidProjectile is running, attacks are not
		// chosen; returning false lets Update reach ActAIMove, which keeps the move going.
		if( tmLocalTime < tmFinMoveTime )		// 이 조건에서는 WorkActionNext에서 처리해줄 수 없다.
			return false;
		
		int totalAni = 46;
		int tryCount = 0;
		// Random.Range with ints excludes the max, so the start index is 21..66 and the scan
		// covers the 46 codes from 21 to 66 once each, wrapping around at either end.
		int currentBasicAni = UnityEngine.Random.Range( 21, 67 );
		int rotation = UnityEngine.Random.Range( 0, 2 );
		// About half the time the scan stops at the first code that raises the best priority, so
		// which code is picked also depends on the random start and direction, not only on
		// priority.
		bool isNextRandom = UnityEngine.Random.Range( 0, 100 ) > 50;
		while( tryCount < totalAni )
		{
			/* ********************************************************************************************
			 * 하나의 동작을 할수 없을 경우, 다음 동작을 계속 낮은 순서로 검색해나가야한다.
			 **************************************************************************************************/
			
			++tryCount;
			
			enAniCode nTestAniCode;
			if( rotation == 0 )
			{
				// Post-increment: the code tested is the current value. Example: start 65 tests
				// 65, 66, then 67 wraps to 21 + (67 - 66 - 1) = 21.
				nTestAniCode = (enAniCode)currentBasicAni++;
				if( (int)nTestAniCode > 66 )
					nTestAniCode = (enAniCode)(21 + ((int)nTestAniCode - 66 - 1));
			}
			else
			{
				// Going down, 20 wraps to 20 + 46 = 66, so both directions visit exactly the 46
				// codes from 21 to 66.
				nTestAniCode = (enAniCode)currentBasicAni--;
				if( (int)nTestAniCode < 21 )
					nTestAniCode = (enAniCode)((int)nTestAniCode + totalAni);
			}
			
			CAniInfo ai = ScrPlayer.GetAniInfo( nTestAniCode );
			if( tmLocalTime < ai.GetNextActionTime() )		// 다음 공격하기 위한 딜레이시간을 넘어섰는지 체크
			{
				continue;
			}
			if( ai.GetAniCode() == enAniCode.Attack_Basic15B )		// 임시로 AI에서는 이 동작을 제한한다.
				continue;
			if( ai.KeyData.tagMyReactType == enReactType.liebreak )
				continue;		// DownMiss 일경우는 AI공격을 생략한다.
			if( ai.KeyData.tagActionButton == enActionKey.MAX )
				continue;
			
			if( ai.nNeedSkillPoint > 0 )
			{
				if( ai.nNeedSkillPoint > ScrPlayer.ScrGaugeBar.GetSkillPoint() )
					continue;
				
				if( ScrTarget.IsAir() )
				{
					continue;		// 타겟이 허공에 있을경우 할 수 없다.
				}
			}
			
			if( ScrTarget.IsAir() )
			{
				if( ai.ProjectileData.Length > 0 )
					continue;
				if( ai.GetAniCode() == enAniCode.Attack_Basic08 )	continue;
				if( ai.GetAniCode() == enAniCode.Attack_Basic07 )	continue;
			}
			
			if( ScrPlayer.AniComponent.IsReserveNow() && ScrPlayer.AniComponent.GetCurAniCode() == ai.GetAniCode() )		// 같은 동작에 대해서는 예약이 불가능하다.
				continue;
			
			if( ScrTarget.IsAir() && ai.GetAniCode() == enAniCode.Attack_Basic15A )
				continue;
			
			if( fMyDisToTarHor > ai.GetDistHorActable4ai() )
			{// 너무 멀리 떨어져 있어도 할 수 없다.
				continue;
			}
			
			
			if( ScrPlayer.IsAir() == false )
			if( ai.ProjectileData.Length == 0 )		// Projectile이 없을 경우만 체크하자.
			{
				float fActableDist = ai.GetDistVecActable4ai();
				if( ai.GetAniCode() == enAniCode.Attack_Basic15A )
				{
					continue;		// 공중에서 떨어지면서 하는 공격은 하지 못하게 한다.
				}
				else
				{
					if( ScrTarget.IsAir() && ScrTarget.f_verticalSpeed > 0.0f )		// 상대가 올라갈때는 하지말자.
						continue;
					// The vertical reach allowed is the table value plus twice the time to the
					// first hit and twice the time left before a link. Example: a hit at 0.3s with
					// 0.1s left to link adds (0.3 + 0.1) * 2 = 0.8.
					float fExInputWaitTime = 0f;
					if( ai.HitData.Length > 0 )
					{
						CAniHitData hdt = ai.HitData[0];
						fExInputWaitTime += hdt.tmAttackHit;
					}
					fExInputWaitTime += ScrPlayer.AniComponent.GetTimeLeftToLink();			// 다음 동작을 위한 여유 시간을 x2로 추가하자.
					fActableDist += (fExInputWaitTime * 2.0f);
					
					if( fMyDisToTarVec > fActableDist )
						continue;
				}
			}

			if( ai.ProjectileData.Length > 0 )		// 쓰러진 상대에게는 emision으로 공격을 할 수 없다.
			if( ScrTarget.AniComponent.GetReactType() == enReactType.lie || ScrTarget.AniComponent.GetReactType() == enReactType.liebreak || 
				ScrTarget.AniComponent.GetReactType() == enReactType.fall || ScrTarget.AniComponent.GetReactType() == enReactType.unbeaten ||
				ScrTarget.AniComponent.GetCurAniCode() == enAniCode.React_Push || ScrTarget.AniComponent.GetCurAniCode() == enAniCode.React_PushAir ||
				ScrTarget.AniComponent.GetCurAniCode() == enAniCode.React_Cri1 || ScrTarget.AniComponent.GetCurAniCode() == enAniCode.React_Cri2 )
				continue;		// 잭 Condor 가 Nugget의 점프를 막을 수 없다.
			if( ai.HitData.Length > 0 )
			{// 몇몇 공격은 막힐수 있는 거리도 멀리 떨어진 공격에 대해서는 막을 수 없다.
				CAniHitData hdt = ai.HitData[0];
				if( ScrPlayer.AniComponent.CanHitByState( hdt.tagAttackType, hdt.tagAttackProperty, ScrTarget.GetReactType(), ScrTarget.IsGrounded() ) == false )
					continue;
			}

			
			/* *********************************************************************************
			 * 상대 상태에 대해서도 체크해줘야한다.
			 **************************************************************************************/
			if( ai.KeyData.tagTargetReactType != enReactType.normal )
			{
				if( ScrTarget.AniComponent.GetReactType() != ai.KeyData.tagTargetReactType )
					continue;
			}
			
			
			/* *********************************************************************************
			 * 이 동작이 가능한 상태이어야 한다. (나의 상태, 나의 동작형식, 나의 동작, 이전 동작)
			 **************************************************************************************/
			
			if( ScrPlayer.GetReactType() != enReactType.liebreak )
			{// PlayerScript에도 비슷한 처리를 했다.
				if( ai.KeyData.tagMyReactType != enReactType.normal )
				{
					if( ScrPlayer.GetReactType() != ai.KeyData.tagMyReactType )
						continue;
				}
			}
			else
			{
				if( ai.KeyData.tagMyReactType != enReactType.liebreak )
				{
					continue;
				}
			}
			
			if( ai.KeyData.tagMyWorkingAniCode.Length > 0 )
			{
				bool bIsEqual = false;
				for( int i = 0; i < ai.KeyData.tagMyWorkingAniCode.Length; ++i )
				{
					if( ScrPlayer.AniComponent.GetCurAniCode() == ai.KeyData.tagMyWorkingAniCode[i] )
					{
						bIsEqual = true;
						break;
					}
				}
				if( bIsEqual == false )
					continue;
			}
			
			if( ai.KeyData.tagMyWorkingAniType != enAniType._none )
			{
				if( ScrPlayer.AniComponent.GetCurAniType() != ai.KeyData.tagMyWorkingAniType )
					continue;
			}
			
			
			
			
			bool bCancelAvoid = false;
			if( MyInfoMgr.instance.IsAiMode() )
			{
				if( nMyLevel > 2 && ( ai.GetAniCode() == enAniCode.Attack_Basic08 || ai.GetAniCode() == enAniCode.Attack_Basic07 ))
					bCancelAvoid = true;
			}
			else if( MyInfoMgr.instance.IsTimeAtkMode() )
				bCancelAvoid = true;
			if( bCancelAvoid && ScrPlayer.AniComponent.IsReserveNow() && !ScrPlayer.AniComponent.CanControl() && ScrPlayer.GetReactType() != enReactType.liebreak && 
				ScrPlayer.AniComponent.IsReservingAni( ai.GetAniCode() ) == false )		// 예약이 가능하지만 예약이 안걸릴때가 있다. 아래에서 걸려서 그런듯하다.
			{
				continue;
			}
			
			
			// 모든 조건을 통과하고나면 큰값을(낮을 수록 큰값이다.) 기억해둔다. 모든 동작에 대해서 체크가 끝나고 나면 가장 큰값을 넣어서 동작시킨다.
			if( nCurAiPriority < ai.GetPriorityNum() )
			{
				AiInfo = ai;
				tagSelectAni = nTestAniCode;
				nCurAiPriority = ai.GetPriorityNum();
				if( isNextRandom )
					break;	// 특정 확률로 큰값을 받자마자 바로 빠져나간다.
			}
		}
		
		// Ladder matches always use table level 21 for delays, matching the precalculation in
		// SetPlayer.
		int nAiLevel = nMyLevel;
		if( MyInfoMgr.instance.IsLadderMatchMode() )		// 래더전은 무조건 게임 AI
			nAiLevel = 21;
		
		if( tagSelectAni != enAniCode.MAX && AiInfo != null)
		{
			if( AiInfo.nNeedSkillPoint > 0 && AiInfo.GetAniType() == enAniType.attack )
			{// 강제 기 필살기에 대한 확률
				// With a skill-point attack chosen, the roll skips it when the value is above 50 -
				// level. At level 5, values 46..99 skip it, about 54% of the time. The action time
				// is still set, so it waits out its delay before it can be picked again.
				if( UnityEngine.Random.Range( 0, 100 ) > (50 - nMyLevel) )
				{
					AiInfo.SetNextActionTime( nAiLevel, tmLocalTime, true );
					return false;
				}
			}

			// A lie-break state can start the attack directly. Otherwise it is only queued as the
			// reserved animation, and then only if reserving is open right now.
			if( ScrPlayer.AniComponent.CanControl() || ScrPlayer.GetReactType() == enReactType.liebreak )
			{
				ScrPlayer.AniComponent.Start( tagSelectAni );
				AiInfo.SetNextActionTime( nAiLevel, tmLocalTime );
				return true;
			}
			else if( ScrPlayer.AniComponent.IsReserveNow() )
			{
				ScrPlayer.AniComponent.SetReserveAni( tagSelectAni );
				AiInfo.SetNextActionTime( nAiLevel, tmLocalTime );
				return true;
			}
		}
		return false;
	}
	
	bool ActAILieBreak()
	{
		if( ScrPlayer.GetReactType() == enReactType.lie )
		{
			// -1 marks "not yet recorded". The HP is captured once per knockdown, so later HP loss
			// on the floor raises the chance to get up from the floor.
			if( fHpWhenLie == -1.0f )
				fHpWhenLie = ScrPlayer.ScrGaugeBar.GetCurHP();
			return false;
		}
		else if( ScrPlayer.GetReactType() == enReactType.liebreak )
		{
			// tmNextLieBreakTime is 0 for undecided, -1 for decided not to act, and a positive
			// value for the time to get up. Any nonzero value stops a second roll during the same
			// lie break.
			if( tmNextLieBreakTime == 0.0f )
			{
				float fIsLieBreak = 20.0f; 
				if( fHpWhenLie > ScrPlayer.ScrGaugeBar.GetCurHP() )
					fIsLieBreak = 40.0f;
				// Chance is 20 plus level, or 40 plus level if HP dropped while lying. Example:
				// level 5 after taking damage gives 45%.
				float fTotalIsLieBreak = fIsLieBreak + (float)nMyLevel;
				if( UnityEngine.Random.Range( 0, 100 ) < fTotalIsLieBreak )
				{
					int iAniNum = UnityEngine.Random.Range( 0, 100 );
					tmNextLieBreakTime = ScrPlayer.tmGlobalTime;
					
					if( iAniNum < 30 )
						tmNextLieBreakTime = tmNextLieBreakTime;
					else if( iAniNum < 60 )
						tmNextLieBreakTime = tmNextLieBreakTime + 0.2f;
					else if( iAniNum < 80 )
						tmNextLieBreakTime = tmNextLieBreakTime + 0.3f;
					else if( iAniNum < 100 )
						tmNextLieBreakTime = tmNextLieBreakTime + 0.4f;
				}
				else
				{
					tmNextLieBreakTime = -1.0f;		// 실패할때는 위치를 잡아준다. 0이면 체크가 아예 안됨.
				}
			}
			else if( tmNextLieBreakTime > 0.0f && ScrPlayer.tmGlobalTime >= tmNextLieBreakTime )
			{// 강제로 땅에 떨어지기 전에 이 곳에서 일어나기를 얻는다.
				enAniCode iAniCode = enAniCode.Attack_Basic23;// 기본 일어나기
				
				int iAniNum = UnityEngine.Random.Range( 0, 100 );
				if( iAniNum < 30 )					iAniCode = enAniCode.Attack_Basic23;
				else if( iAniNum < 60 )				iAniCode = enAniCode.Attack_Basic24;
				else if( iAniNum < 80 )				iAniCode = enAniCode.Attack_Basic25;
				else if( iAniNum < 100 )			iAniCode = enAniCode.Attack_Basic26;
				
				ScrPlayer.AniComponent.Start( iAniCode );
				tmNextLieBreakTime = 0.0f;
				return true;
			}
			// Returns true while waiting or after declining, which keeps the move and avoid checks
			// from running during a lie break.
			return true;
		}
		else if( tmNextLieBreakTime != 0.0f )
		{
			tmNextLieBreakTime = 0.0f;
			fHpWhenLie = -1.0f;
		}
		return false;
	}
	
	bool ActAILandBreak()
	{
		/* ***
		 * 공중에서 떨어질때 할 수 있는 체크
		 */
		if( ScrPlayer.AniComponent.IsAirNow() && ScrPlayer.AniComponent.IsDamageNow() && ScrPlayer.GetBreakFallReservedTime() == 0.0f )
		{
			// Rolls at most once every 2 seconds. The roll succeeds below 40 + level, for example
			// 45% at level 5.
			if( ScrPlayer.tmGlobalTime - bNextCheckFallLandBreakTime > 2.0f )
			{
				bNextCheckFallLandBreakTime = ScrPlayer.tmGlobalTime;
				if( UnityEngine.Random.Range( 0, 100 ) < (40 + nMyLevel) )
				{
					ScrPlayer.SetBreakFallReservedTime( ScrPlayer.tmGlobalTime );
					return true;
				}
			}
		}
		
		/* ***	데미지중에만 체크
		 * 
		 */
		if( ScrPlayer.AniComponent.IsDamageNow() == false )		// Damage 애니메이션 상태에만 Push로 밀림 체크 동작을 하자.
			return false;
		if( ScrPlayer.AniComponent.IsReserveNow() == false )
			return false;
		// A reservation that is already set is treated as handled, so later actions do not
		// overwrite it.
		if( ScrPlayer.AniComponent.IsReserved() == true )
			return true;
		
		if( ScrPlayer.tmGlobalTime - bNextCheckPushBreakTime > 2.0f )
		{
			enAniCode nAniCode = enAniCode.Special_Dodge03;		// 공중에서 떨어지는 동안에 해당
			CAniInfo ai = ScrPlayer.GetAniInfo( nAniCode );
			
			// The push break is allowed only in the animations that Special_Dodge03 lists as valid
			// working animations. The 2-second timer restarts only on a matching animation.
			for( int i = 0; i < ai.KeyData.tagMyWorkingAniCode.Length; ++i )
			{
				if( ScrPlayer.AniComponent.GetCurAniCode() == ai.KeyData.tagMyWorkingAniCode[i] )
				{
					bNextCheckPushBreakTime = ScrPlayer.tmGlobalTime;
					if( UnityEngine.Random.Range( 0, 100 ) < (20 + nMyLevel) )
					{
						ScrPlayer.AniComponent.SetReserveAni( nAniCode );
						return true;
					}
				}
			}
		}
		return false;
	}
	
	
	
	
	bool ActAIBlock()
	{
		/* ***
		 * 예상 블럭 모션을 체크한다.
		 */
		float fTime = ScrPlayer.tmGlobalTime;
		// While a block window lasts, the block loop is refreshed, and the block keeps priority
		// for this frame only while the opponent is still attacking.
		if( fTime < tmFinBlockTime )
		{
			if( tagCurBlockCode == enAniCode.Ready_DefenceStand ||
			   tagCurBlockCode == enAniCode.Ready_DefenceSit )
			{
				ScrPlayer.StartLoopAnimation( tagCurBlockCode, 0.0f, true, false );
			}
			if( ScrTarget.AniComponent.IsAttackNow() )		// 상대 동작이 끝나고 일정시간이 지나기 전에는 블럭모션이 계속 진행되어야한다.
				return true;
			
			return false;
		}
		// Every fresh block check starts the window at the current time, so a failed roll leaves
		// the window at zero length.
		tmFinBlockTime = fTime;
		
		if( ScrPlayer.IsGrounded() == false )		// 공중상태일 경우는 블럭을 할 수 없다.
			return false;
		if( ScrPlayer.AniComponent.CanControl() == false )		// 구동중일경우는 블럭 A.I.를 수행할 수 없다.	블록도중 예약 상태가 변경될 수 있기 때문이다.
			return false;
		if( ScrTarget.AniComponent.IsAttackNow() == false )
			return false;
		
		
		// AI는 Ready_DefenceStand/Ready_DefenceSit로만 블럭 체크를 한다. 이때는 공격중 방어이기 때문이다.
		CAniHitData hit = ScrTarget.AniComponent.HitData;
		CAniInfo ai = ScrTarget.AniComponent.GetAniInfo();
		if( ai.ProjectileData.Length > 0 )
			return false;		// 원거리 공격의 Hit박스는 획득하지 못한다.
		
		float fCurDisToTarHor = Mathf.Abs( ObjPlayer.transform.position.x - ObjTarget.transform.position.x );
		float fCurDisToTarVec = Mathf.Abs( ObjPlayer.transform.position.y - ObjTarget.transform.position.y );
		
		if( fCurDisToTarHor > ai.GetDistHorActable4ai() )		// 여기서 ai는 블럭대상의 공격 정보이다.
			return false;
		if( fCurDisToTarVec > ai.GetDistVecActable4ai() )		// 여기서 ai는 블럭대상의 공격 정보이다.
			return false;

		/* ***
		 * 동 조건하에 딱 한번만 방어가 체크가 되도록 했다.
		 */
		if( hit.tagAttackType != enAttackType.holdStand &&
			hit.tagAttackProperty != enAttackProperty.hold &&
			nLastAniSerial == ScrTarget.AniComponent.GetCurAniSerial() )
			return false;
		
		// The base chance is 10%. A combo, or a hit from the opponent within the last second that
		// is newer than the player's own, raises it to 45 above level 2 or 20 otherwise. The level
		// is then added, for example 45 + 5 = 50%.
		float fIsBlock = 10.0f;		// 기본 확률 10%
		if( ScrTarget.AniComponent.GetLastComboCount() > 1 )				// 상대방 연타일 경우는 막을 확률을 늘려준다.
		{
			fIsBlock = ( nMyLevel > 2 ? 45 : 20 );
		}
		else if( ScrTarget.AniComponent.GetLastHitTime() > ScrPlayer.AniComponent.GetLastHitTime() )		// 상대 마지막 공격타임이 더 최근에 일어났으면
		{
			if( ScrPlayer.tmGlobalTime - ScrTarget.AniComponent.GetLastHitTime() < 1.0f )		// 상대 마지막 공격 후 1초 이내면 막을 확률을 늘려준다.
				fIsBlock = ( nMyLevel > 2 ? 45 : 20 );
		}
		
		if( hit.tagAttackType == enAttackType.none || hit.tagAttackType == enAttackType.middle || hit.tagAttackType == enAttackType.topMiddle )
		{
			nLastAniSerial = ScrTarget.AniComponent.GetCurAniSerial();
			if( UnityEngine.Random.Range( 0, 100 ) < fIsBlock + nMyLevel )
			{
				tagCurBlockCode = enAniCode.Ready_DefenceStand;
				ScrPlayer.StartLoopAnimation( tagCurBlockCode, 0.0f, true, false );
				// Integer Random.Range(1, 3) gives 1 or 2 seconds. The method returns false, so
				// the rest of the frame still runs.
				tmFinBlockTime = tmFinBlockTime + UnityEngine.Random.Range( 1, 3 );		// 블럭 시간은 1초 ~ 2초까지 쉬지 않고 블럭 체크한다.
				return false;
			}
		}
		else if( hit.tagAttackType == enAttackType.holdStand || hit.tagAttackProperty == enAttackProperty.hold )
		{
			nLastAniSerial = ScrTarget.AniComponent.GetCurAniSerial();
			if( UnityEngine.Random.Range( 0, 100 ) < fIsBlock + nMyLevel )
			{
				tagCurBlockCode = enAniCode.Ready_DefenceSit;
				ScrPlayer.StartLoopAnimation( tagCurBlockCode, 0.0f, true, false );
				tmFinBlockTime = tmFinBlockTime + UnityEngine.Random.Range( 1, 3 );
				return false;
			}
		}
		else
		{
			nLastAniSerial = ScrTarget.AniComponent.GetCurAniSerial();
			if( UnityEngine.Random.Range( 0, 100 ) < fIsBlock + nMyLevel )
			{
				tagCurBlockCode = enAniCode.Ready_DefenceSit;
				ScrPlayer.StartLoopAnimation( tagCurBlockCode, 0.0f, true, false );
				tmFinBlockTime = tmFinBlockTime + UnityEngine.Random.Range( 1, 3 );
				return false;
			}
		}
		return false;
	}
	
	bool ActAISpecalAvoid()
	{
		if( ScrPlayer.AniComponent.IsReserveNow() == false )	// 공격을 받는 상황에서만 실행을 한다.
			return false;
		if( ScrPlayer.AniComponent.IsReserved() == true )
			return false;
		if( ScrPlayer.AniComponent.IsAniStopNow() )
			return false;
		if( ScrTarget.AniComponent.IsAttackNow() == false )
			return false;

		float fMyDisToTarHor = Mathf.Abs( ObjPlayer.transform.position.x - ObjTarget.transform.position.x );
		float tmLocalTime = ScrPlayer.tmGlobalTime;
		for( int i = 0; i < nSpecialAvoid.Length; ++i )
		{
			CAniInfo ai = ScrPlayer.GetAniInfo( nSpecialAvoid[i] );
			// Dodges are tried in array order and only the first one that qualifies is reserved,
			// so Special_Dodge01 comes before Special_Dodge02.
			if( ai.nNeedSkillPoint > ScrPlayer.ScrGaugeBar.GetSkillPoint() )
				continue;		// 기술포인트가 모자랄경우 할 수 없다.
			if( tmLocalTime < ai.GetNextActionTime() )		// 다음 공격하기 위한 딜레이시간을 넘어섰는지 체크
			{
				continue;
			}
			
			if( ai.LinkActionData.tagAniCode.Length > 0 )
			{// 링크한 애니가 있을경우 거리 검색을 한다.
				CAniInfo linkAi = ScrPlayer.GetAniInfo( ai.LinkActionData.tagAniCode[0] );
				if( fMyDisToTarHor > linkAi.GetDistHorActable4ai() )
				{// 너무 멀리 떨어져 있어도 할 수 없다.
					continue;
				}
			}
			
			// Unlike in ActAIAttack, the react type must match exactly and the working animation
			// list must contain the current code. An empty list never matches.
			if( ScrPlayer.GetReactType() != ai.KeyData.tagMyReactType )
				continue;
			bool bIsEqual = false;
			for( int j = 0; j < ai.KeyData.tagMyWorkingAniCode.Length; ++j )
			{
				if( ScrPlayer.AniComponent.GetCurAniCode() == ai.KeyData.tagMyWorkingAniCode[j] )
				{
					bIsEqual = true;
					break;
				}
			}
			if( bIsEqual == false )
				continue;
			
			ScrPlayer.AniComponent.SetReserveAni( nSpecialAvoid[i] );
			ai.SetNextActionTime( nMyLevel, tmLocalTime );
			return true;		// 특수 동작은 한번에 한정해서 쓰도록 하자.
		}
		return false;
	}
	
	public bool ActAIAvoidProjectile( bool bType )
	{
		if( ScrPlayer == null || ScrPlayer.AniComponent.CanControl() == false )
			return false;
		if( ScrPlayer.IsGrounded() == false )		// 공중상태일 경우는 회피를 할 수 없다.
			return false;
		// Succeeds when the roll is below 60 + level, for example 65% at level 5. A jump is only
		// possible when bType is true; otherwise the player always backs off for 1 second.
		if( UnityEngine.Random.Range( 0, 100 ) >= 60 + nMyLevel )		// 기본 60프로 확률로 처리하도록 한다.
			return false;

		if( bType == true )
		{
			int nRand = UnityEngine.Random.Range( 0, 4 );
			if( nRand == 0 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_Forward );
			}
			else if( nRand == 1 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_Stand );
			}
			else if( nRand == 2 )
			{
				ScrPlayer.StartLoopAnimation( enAniCode.Move_Back, 0.0f, true, false ); 
				tmFinMoveTime = ScrPlayer.tmGlobalTime + 1.0f;
			}
			else if( nRand == 3 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_ForwardDash  );
			}
		}
		else
		{
			ScrPlayer.StartLoopAnimation( enAniCode.Move_Back, 0.0f, true, false );
			tmFinMoveTime = ScrPlayer.tmGlobalTime + 1.0f;
		}
		return true;
	}
	
	bool ActAIMove()
	{
		float tmLocalTime = ScrPlayer.tmGlobalTime;
		if( tmLocalTime < tmFinMoveTime )
		{
			// Touching the target ends the timed move at once.
			if( ScrPlayer.b_CollisionNowWithTarget )
			{// 이동하려고 하는 도중에 반대편으로 이동을 할 수 없을 경우 바로 멈추게 하기 위해서
				tmFinMoveTime = tmLocalTime;
				return false;
			}
			// 이동 방향이 바뀔때는 방향에 대한 Flip해서 이동이 계속 유지되도록 한다.
			if( tagCurMoveCode == enAniCode.Move_Forward || tagCurMoveCode == enAniCode.Move_Back )
			{
				// When the player's facing changes during a move, forward and back are swapped.
				// This keeps the motion in its original direction.
				if( bLeftStartMove != ScrPlayer.b_left )
				{
					if( tagCurMoveCode == enAniCode.Move_Forward )
						tagCurMoveCode = enAniCode.Move_Back;
					else
						tagCurMoveCode = enAniCode.Move_Forward;
					bLeftStartMove = ScrPlayer.b_left;
				}
				ScrPlayer.StartLoopAnimation( tagCurMoveCode, 0.0f, false, false );
			}
			
			return true;
		}
		// The timed-move end is reset to now, so the durations below are added from the current
		// time.
		tmFinMoveTime = tmLocalTime;
		
		if( tmLocalTime < tmFinMoveCoolTime )
			return false;
		// New move choices are made at most every 0.5s.
		tmFinMoveCoolTime = tmLocalTime + 0.5f;		// 0.5초마다 한번씩 체크하도록 하자.
		
		if( ScrPlayer.AniComponent.IsNowOn() )		// 구동중이면 못한다.
			return false;
		if( ScrPlayer.IsGrounded() == false )
			return false;		// 공중상태에서는 이동값을 결정하지 말자.
		
		// About 70% forward, 20% back and 10% standing idle for 1 to 4 seconds.
		float fOddNum = UnityEngine.Random.Range( 0, 100 );
		if( fOddNum < 70 )
		{
			float fOddNum2 = UnityEngine.Random.Range( 0, 100 );
			// If the target has missiles out, the player always walks forward, for 1 to 2 seconds.
			if( fOddNum2 < 60 || ScrTarget.m_nMissileCount > 0 )
			{
				tagCurMoveCode = enAniCode.Move_Forward;
				bLeftStartMove = ScrPlayer.b_left;
				ScrPlayer.StartLoopAnimation( tagCurMoveCode, 0.0f, false, false );
				tmFinMoveTime = tmFinMoveTime + UnityEngine.Random.Range( 1, 3 );
			}
			else if( fOddNum2 >= 60 && fOddNum2 < 70 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Dash_Forward );
			}
			else if( fOddNum2 >= 70 && fOddNum2 < 90 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_Forward );
			}
			else if( fOddNum2 >= 90 && fOddNum2 < 100 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_ForwardDash );
			}
			return true;
		}
		else if( fOddNum >= 70 && fOddNum < 90 )
		{
			float fOddNum2 = UnityEngine.Random.Range( 0, 100 );
			// If the target has missiles out, the player always walks back, for 0 to 1 second. A 0
			// leaves the walk with no timed window.
			if( fOddNum2 < 30 || ScrTarget.m_nMissileCount > 0 )
			{
				tagCurMoveCode = enAniCode.Move_Back;
				bLeftStartMove = ScrPlayer.b_left;
				ScrPlayer.StartLoopAnimation( tagCurMoveCode, 0.0f, true, false );
				tmFinMoveTime = tmFinMoveTime + UnityEngine.Random.Range( 0, 2 );
			}
			else if( fOddNum2 >= 30 && fOddNum2 < 60 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Dash_Back );
			}
			else if( fOddNum2 >= 60 && fOddNum2 < 90 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_Back );
			}
			else if( fOddNum2 >= 90 && fOddNum2 < 100 )
			{
				ScrPlayer.AniComponent.Start( enAniCode.Jump_BackDash );
			}
			return true;
		}
		else if( fOddNum >= 90 && fOddNum < 100 )
		{
			tmFinMoveTime = tmFinMoveTime + UnityEngine.Random.Range( 1, 5 );
			return true;
		}

		return false;
	}
	
	/************************************BlockMgr용**************************************/
}
