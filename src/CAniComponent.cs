using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

[Serializable]
public class CAniComponent 
{
	public bool bStateReserve;

	private bool bStateMove;
	public enReactType tagReactType;
	
	private enAniType tagCurAniType;
	private enAniCode	tagCurAni;

	private int nHitCount;	
	private int nCurHit;
	private int nMaxHitNum = 20;
	private bool[] bHit = new bool[20];
	private int nMaxMoveNum = 20;
	private bool[] bMoved = new bool[20];
	
	
	private int nSndOffset;
	private int nEffOffset;
	private int nColorOffset;
	private int nProjectileOffset;

	public float tmReserveStart;
	public float tmReserveEnd;
	private enAniCode tagReservedAni;

	private bool bHitSuccess;

	public bool bCanSkip;
	public bool bAirNow;
	private int nAirStartLoopCnt;
	
	
	private CAniInfo AniInfo;
	
	public CAniHitData HitData;
	public CAniMovData MoveData;
	private float fCurActMoveSpeed;

	private CAniInfo RecentAttackInfo;
	
	private bool bAniStopNow;
	private float tmAniStopEndTime;
	
	public bool bMoveStart;
	
	private float tmAniStart;
	private float tmAniStartServerTime = -1;

	private float tmAniLength;
	private float tmAniSkipTime;
	private float tmAniLinkTime;


	private float tmAniLoseTime;


	private float tmNextRepeatHitTime;
	private int nRepeatHitCount;
	
	private float fContinueHorSpeed;
	private float fContinueGravity;

	private float tmEndTimeColorEffect;
	private bool m_bCharcterColor = false;

	private GameObject thisobject;
	private PlayerScript script;

	public int nComboCount;
	public float tmLastComboTime;
	private int nLastComboCount;
	
	
	private int nAniSerial;

	private bool bEndBattle = false;
	
	private float tmTimeSplashEnd;
	private float tmTimeKoEnd;
	
	private float tmLastHitTime;
	
	private float tmTimeLeftToEnd;
	private float tmTimeLeftToLink;
	

	private float tmServerTime;


	public float fSkillPointOption; //스킬주는옵션
	public float fDamagePlusOption; //스킬 조강수치
	public float fHandPlusOption; //스킬 손강인덱스
	public float fHandMinusOption; //스킬 손방인덱스
	public float fFootPlusOption; //스킬 발강인덱스
	public float fFootMinusOption; //스킬 발방인덱스
	public float fComboScorePlusOption; //콤보점수
	public float fCubicDamageMinusOption; // 큐빅뎀 감소 인덱스
	public float fSpRecoveryOption;

	private bool m_bCameraZoom = false;
	private ZoomType m_ZoomType;
	private Vector3 m_TagetPos;
	private Vector3 Velocity;

	public List<float> m_DamageMinusOption = new List<float>(); //시디,드레스,반지,신딱
	public Dictionary<float, CAniHitData> DelayHitData = new Dictionary<float, CAniHitData>();
    private ArrayList DeleteList = new ArrayList();
	private float fLastHitPoint;

	private enum ZoomType
	{
		IN,
		OUT,
		DELAY
	}
	
	public int GetProjectileOffset(){
		// Offset of the projectile fired last. It is -1 if none has fired yet in this animation.
		return nProjectileOffset - 1;
	}
	
	/// <summary>
	/// Descending comparer. It sorts the damage reduction factors from weakest (closest to 1) to
	/// strongest.
	/// </summary>
	public int SortValue(float a, float b)
	{
		if (a < b) {
			return 1;
		}

		if (a > b) {
			return -1;
		}

		return 0;
	}
	
	public void Init(GameObject obj)
	{
		thisobject = obj;
		script = thisobject.GetComponent<PlayerScript>();
		bEndBattle = false;
		RecentAttackInfo = null;
		
		tmTimeKoEnd = 0.0f;
		int chRecKey = 0;
		
		if(script.bControl)
			chRecKey = MyInfoMgr.instance.EnemychInfo.m_CharRecKey;
		else
			chRecKey = MyInfoMgr.instance.MymatchInfo.m_CharRecKey;

		fSkillPointOption = 1.0f + TableManager.instance.GetOptionFromItem(script.m_CharInfo, "option02");
		fComboScorePlusOption = 1.0f + TableManager.instance.GetOptionFromItem(script.m_CharInfo, "option05");

		// These plus-options are fractions added on top of the base damage. The minus-options are
		// stored as 1 - option, so they work as multipliers.
		fDamagePlusOption = TableManager.instance.GetOptionFromItem(script.m_CharInfo, "option04")
							+ TableManager.instance.GetOptionFromItem(script.m_CharInfo, MyInfoMgr.instance.GetOptionID(chRecKey, 1));
		fHandPlusOption = TableManager.instance.GetOptionFromItem(script.m_CharInfo, "option24") 
							+  TableManager.instance.GetOptionFromSpiritItem(script.m_CharInfo, "HandPower");
		fFootPlusOption = TableManager.instance.GetOptionFromItem(script.m_CharInfo, "option25") 
							+ TableManager.instance.GetOptionFromSpiritItem(script.m_CharInfo, "FootPower"); //신기능력(발강인덱스 )

		fHandMinusOption = 1.0f - TableManager.instance.GetSubDressOptionFromItem(script.m_CharInfo, "sdsoption01"); //손방인덱스옵션 드레스1
		fFootMinusOption = 1.0f - TableManager.instance.GetSubDressOptionFromItem(script.m_CharInfo, "sdsoption02"); //발방인덱스옵션 드레스2
		fCubicDamageMinusOption = 1.0f - TableManager.instance.GetSubDressOptionFromItem(script.m_CharInfo, "sdsoption03"); // 큐빅뎀 감소옵션 드레스 3

		fSpRecoveryOption = 1.0f + TableManager.instance.GetSubDressOptionFromItem(script.m_CharInfo, "sdsoption05")
									+ TableManager.instance.GetOptionFromSpiritItem(script.m_CharInfo, "SP"); //sp 획득량 + 신기





		m_DamageMinusOption.Clear();

		m_DamageMinusOption.Add(1.0f - TableManager.instance.GetOptionFromItem(script.m_CharInfo, "option07")); //시디 뎀감
		m_DamageMinusOption.Add(1.0f - TableManager.instance.GetOptionFromItem(script.m_CharInfo, MyInfoMgr.instance.GetOptionID(chRecKey, 2))); // 반지뎀감
		m_DamageMinusOption.Add(1.0f - TableManager.instance.GetDressOptionFromItem(script.m_CharInfo, chRecKey)); //드레스 뎀감
		m_DamageMinusOption.Add(1.0f - TableManager.instance.GetSubDressOptionFromItem(script.m_CharInfo, "sdsoption04")); //신딱뎀감옵션 드레스
		m_DamageMinusOption.Add(1.0f - TableManager.instance.GetOptionFromSpiritItem(script.m_CharInfo, "DamageDrop")); //데미지 낮은확률 옵션(신딱)
		
		m_DamageMinusOption.Sort(SortValue);
		
		InitAniVar();
	}

	public void InitAniVar()
	{
		tagCurAniType = enAniType.none;
		tagCurAni = enAniCode.Ready_Stand;
		bAniStopNow = false;
		tmAniStopEndTime = 0.0f;
		tmAniStart = 0.0f;
		tmAniLength = 0.0f;

		tmAniLinkTime = 0.0f;
		
		tmAniLoseTime = 0.0f;
		bMoveStart = false;

		tmNextRepeatHitTime = 0.0f;
		nRepeatHitCount = 0;

		for(int i = 0 ; i < nMaxHitNum ; ++i)
		bHit[i] = false;
		nHitCount = 0;

		for(int i = 0 ; i < nMaxMoveNum ; ++i)
		bMoved[i] = false;

		nSndOffset = 0;
		nCurHit = -1;
		nEffOffset = 0;
		nProjectileOffset = 0;
		tmReserveStart = 0.0f;
		tmReserveEnd = 0.0f;
		tagReservedAni = enAniCode.Ready_Stand;
		
		fCurActMoveSpeed = 0.0f;

		bHitSuccess = false;
		bCanSkip = false;
		tagReactType = enReactType.stand;

		tmTimeLeftToEnd = 0.0f;
		tmTimeLeftToLink = 0.0f;

		tmAniStartServerTime = -1;
		
		tmTimeSplashEnd = 0;

		// Restores the tint if a character color effect is still running when the animation is
		// reset, so it cannot remain on the model.
		if( tmEndTimeColorEffect > 0.0f && m_bCharcterColor ) 
		{
			Renderer[] ren = script.GetComponentsInChildren< Renderer >();
			foreach(var render in ren)
			{
				Material[] mat=render.materials;
				foreach( var material in mat)
				{
					material.SetColor("_Color", Color.gray);
				}
			}
		}

		nColorOffset = 0;
		tmEndTimeColorEffect = 0.0f;


		m_bCameraZoom = false;
		Velocity = Vector3.zero;

		InitState();
	}

	private IEnumerator StartCameraZoom( float fX, float fZ, float StartTime, float DelayTime)
	{
		FightSceneMgr.instance.m_bCameraCutScene = true;

		m_ZoomType = ZoomType.IN;
		if( script.b_left )
		{
			m_TagetPos = new Vector3( script.transform.position.x + fX, Camera.mainCamera.transform.position.y, Camera.mainCamera.transform.position.z - fZ);
		}
		else
		{
			m_TagetPos = new Vector3( script.transform.position.x - fX, Camera.mainCamera.transform.position.y, Camera.mainCamera.transform.position.z - fZ);
		}

		yield return new WaitForSeconds(StartTime);

		m_ZoomType = ZoomType.DELAY;

		yield return new WaitForSeconds(DelayTime);

		m_ZoomType = ZoomType.OUT;

		FightSceneMgr.instance.m_bCameraCutScene = false;
	}

	private void InitState()
	{
		bStateReserve = false;

		bStateMove = false;
	}
	
	public void InitCombo()
	{
		if(nComboCount > 0)
		{
			nLastComboCount = nComboCount;
			script.targetscript.ScrGaugeBar.SetHpDelayCount();
				
			if(script.bControl)
				FightSceneMgr.instance.SetComboScore(nLastComboCount);
		}

		nComboCount = 0;
		tmLastComboTime = 0.0f;
	}
	
	public int GetLastComboCount()
	{
		return nLastComboCount;
	}
	
	public void SetProjectileOffsetFromNetwork(int nOffset)
	{
		nProjectileOffset = nOffset;
	}

	public void SetHitOffsetFromNetwork(int nOffset)
	{
		// Out-of-range offsets from the network are ignored, so they cannot index past bHit.
		if(nOffset < 0 || nOffset >= bHit.Length)
			return;

		bHit[nOffset] = true;
		nCurHit = nOffset;
		nHitCount++;
	}
	
	public void Start( enAniCode anitag, float tmServerTime = -1, bool bBlock=false)
	{

		if(anitag == enAniCode.Event_Win && GetCurAniCode() == enAniCode.Event_Win)
			return;

		CAniInfo info = script.GetAniInfo(anitag);
		if(info == null)
			return;

		// Skill points are checked and spent before anything else changes. With too few points the
		// call does nothing and the current animation goes on.
		if (info.nNeedSkillPoint > 0)
		{
			if(info.nNeedSkillPoint > script.ScrGaugeBar.GetSkillPoint())
				return ;

			script.ScrGaugeBar.ChangeSkillTurnPoint(-info.nNeedSkillPoint);
		}

		AniInfo = info;
		
		if(AniInfo.GetAniType() == enAniType.attack)
			RecentAttackInfo = AniInfo;

		// A jump attack keeps the jump's horizontal speed and gravity so the character keeps
		// falling on the same arc until it lands.
		if(IsJumpNow() && AniInfo.GetAniType() == enAniType.attack)
		{
			fContinueHorSpeed = MoveData.fHorSpeed;
			fContinueGravity = MoveData.fGravity;
		}
		else
		{
			fContinueHorSpeed = 0.0f;
			fContinueGravity = 0.0f;
		}
		
		// Whether the new animation was the reserved one is read before InitAniVar clears the
		// reservation.
		bool bReserve = (tagReservedAni == anitag);

		InitAniVar();

		nAniSerial++;

		tmAniStartServerTime = tmServerTime;
		
		
		script._CheckLeft(false);
		
		tagCurAniType = AniInfo.GetAniType();
		tagCurAni = anitag;
		tmAniStart = script.tmGlobalTime;

		if(AniInfo.AniClip)
			tmAniLength = AniInfo.AniClip.length;
		else
			tmAniLength = 1.0f;
		tmAniSkipTime = AniInfo.SkipTime;

		if(bBlock)
		{
			if(MyInfoMgr.instance.IsAiMode() || MyInfoMgr.instance.IsTimeAtkMode())
			{
				if(!script.bControl)
				{
					int nLevel = 0;
		
					if(script.AIScript != null)
						nLevel = script.AIScript.nMyLevel;

					// The AI guard lingers in single-player modes. With probability rising with AI
					// level (above 50 - level out of 0-99), block recovery is 0.5 s longer and the
					// animation is stretched so the skip time still fits.
					if(UnityEngine.Random.Range(0,100) > 50-nLevel)
					{
						tmAniSkipTime += 0.5f;
						if(tmAniSkipTime > tmAniLength)
							tmAniLength = tmAniSkipTime;
					}
				}
			}
		}
		
		
		// Link time comes from the link table if set, else the skip time, else the full length.
		if(AniInfo.LinkActionData.tagAniCode.Length > 0 && AniInfo.LinkActionData.tmLinkTime > 0.0f)
		{
			tmAniLinkTime = AniInfo.LinkActionData.tmLinkTime;
		}
		else if(tmAniSkipTime > 0.0f)
		{
			tmAniLinkTime = tmAniSkipTime;
		}
		else
		{
			tmAniLinkTime = tmAniLength;
		}
		
		
		if(AniInfo.LinkActionData.tagAniCode.Length > 0)
		{
			// Input for a linked move is buffered from 0.4 s before the link time until the skip
			// time (capped at the length) or the link time.
			tmReserveStart = Mathf.Max(AniInfo.LinkActionData.tmLinkTime - 0.4f, 0.0f);
			
			if(tmAniSkipTime > 0.0f)
				tmReserveEnd = Mathf.Min(tmAniSkipTime, tmAniLength);
			else
				tmReserveEnd = AniInfo.LinkActionData.tmLinkTime;
		}

		script.StartAnimation(anitag, 0.1f, true, bReserve);

		if( AniInfo.tmDstStopTime > 0 ) 
		{
			script.targetscript.AniStopStart(AniInfo.tmDstStopTime, 0.0f);
		}

		if(anitag == enAniCode.Event_Win)
		{
			MyInfoMgr.instance.m_bGamePlay = false;
			if(script.bControl)
				script.CreateScreenEffect(enScreenEffect.win);
			else
				script.CreateScreenEffect(enScreenEffect.lose);				
		}

		tmTimeLeftToEnd = tmAniLength;
		tmTimeLeftToLink = tmAniLinkTime;
		
		CheckSection();
	}
	
	public void Update()
	{
		AniStopEnd();
		
		
		// At time over, a grounded character that is not animating plays win or death once;
		// bEndBattle stops it from repeating.
		if(FightSceneMgr.instance.IsTimeOver() && !bEndBattle && !IsNowOn() && script.IsGrounded()) {
			
			if(!script.IsDead()) {
				Start(enAniCode.Event_Win);
			}
			else {
				Start(enAniCode.React_Death);
			}
			
			bEndBattle = true;
			
			return;
		}
		
		
		CheckTimeDelayHit();
		
		
		if(AniInfo == null)
			return;
		
		if(tagCurAni == enAniCode.Ready_Stand)
			return;

		if(!EndSplashAni())
			return;
		
		CheckWin();
		
		if(CheckEvent())
		{
			HitTarget();
		}
		
		CheckSection();
		
		if( CheckOpponent() ) {
			return ;
		}
		if(tagCurAni == enAniCode.Ready_Stand)
		    AniInfo = null;
	}


	public void StartSplashAni(enAniCode anitag, float tmAniTime, float tmStopTime)
	{
		if(GetCurAniType() == enAniType.caught)
			InitAniVar();

		int nAniOffset = (int)anitag;
		thisobject.animation.Play(script.ArrayAniClip[nAniOffset].name);
		thisobject.animation[script.ArrayAniClip[nAniOffset].name].time = tmAniTime;
		thisobject.animation[script.ArrayAniClip[nAniOffset].name].speed = 0.0f;

		// Freezes the pose at tmAniTime for tmStopTime. EndSplashAni restarts the current
		// animation and blocks Update until then.
		tmTimeSplashEnd = script.tmGlobalTime + tmStopTime;
	}

	public bool EndSplashAni()
	{
		if(tmTimeSplashEnd == 0)
			return true;

		if(tmTimeSplashEnd > script.tmGlobalTime)
			return false;

		thisobject.animation.Play(script.ArrayAniClip[(int)tagCurAni].name);
		thisobject.animation[script.ArrayAniClip[(int)tagCurAni].name].speed = 1.0f;

		tmTimeSplashEnd = 0;
		
		return true;
	}
	
	public void CheckEvent_Effect(float tm)
	{
		if(tagCurAni == enAniCode.Ready_Stand)
			return;
			
		if(tagCurAni != AniInfo.GetAniCode())
			return;
		
		if(nSndOffset < AniInfo.SndData.Length)
		{
			if(tm >= AniInfo.SndData[nSndOffset].tmSndPlayTime)
			{
				script.audio.volume = 1.0f;
				NGUITools.PlaySound(AniInfo.SndData[nSndOffset].SndClip);
				nSndOffset++;
			}
		}
		
		if(nEffOffset < AniInfo.EffData.Length)
		{
			if(tm >= AniInfo.EffData[nEffOffset].tmTime)
			{
				CEffectData eff = AniInfo.EffData[nEffOffset];
				_Effect(eff.Prefab, eff.tagPart, eff.tagTarget, eff.VecAngle, eff.VecOffset, eff.fScale, eff.bChild, eff.bRot);
				
				nEffOffset++;
			}
		}
		
		// Projectiles are spawned only locally or by the controlling side; the remote copy is told
		// with the offset over the network.
		if(!MyInfoMgr.instance.IsNetworkPlay() || script.bControl)
		{
			if(nProjectileOffset < AniInfo.ProjectileData.Length)
			{
				if(tm >= AniInfo.ProjectileData[nProjectileOffset].tmTime)
				{
					CProjectileData projectile = AniInfo.ProjectileData[nProjectileOffset];
					
					_Projectile(projectile);
					
					if(MyInfoMgr.instance.IsNetworkPlay() && script.bControl)
						SendPacket.instance.SendMsg_StartProjectile((uint)(int)tagCurAni, (uint)nProjectileOffset, thisobject.transform.position.x, thisobject.transform.position.y);
						
					nProjectileOffset++;
				}
			}
		}
	}
	
	public float GetTimeLeftToEnd()
	{
		return tmTimeLeftToEnd;
	}
	
	public float GetTimeLeftToLink()
	{
		return tmTimeLeftToLink;
	}
	
	//NOTE: hit check, start reserved motion
	public bool CheckEvent()
	{

		if(tagCurAni == enAniCode.Ready_Stand)
			return false;
			
		if(tagCurAni != AniInfo.GetAniCode())
		return false;
		
		if(bAniStopNow)
			return false;
			
					
		float Local = GetLocalTime();
		
		
		tmTimeLeftToEnd = Mathf.Max(tmAniLength - Local, 0.0f);
		tmTimeLeftToLink = Mathf.Max(tmAniLinkTime - Local, 0.0f);
		
		
		CheckEvent_Effect(Local);


		if( !m_bCameraZoom )
		{
			if( AniInfo.CameraZoomData.Length > 0 )
			{
				m_bCameraZoom = true;

				script.StartCoroutine(
					StartCameraZoom(  
					AniInfo.CameraZoomData[0].fDistanceX,
					AniInfo.CameraZoomData[0].fDistanceZ,
					AniInfo.CameraZoomData[0].tmStartTime,
					AniInfo.CameraZoomData[0].tmDelayTime ) );

			}
		}
		else
		{
			if( m_ZoomType == ZoomType.IN )
			{
				Camera.mainCamera.transform.position = new Vector3(
					Mathf.SmoothDamp(Camera.mainCamera.transform.position.x,m_TagetPos.x,ref Velocity.x,0.1f),
					Mathf.SmoothDamp(Camera.mainCamera.transform.position.y,m_TagetPos.y,ref Velocity.y,0.1f),
					Mathf.SmoothDamp(Camera.mainCamera.transform.position.z,m_TagetPos.z,ref Velocity.z,0.1f));
			}
		}

		//배경 칼라 변화 CODE
		if( tmEndTimeColorEffect == 0.0f )
		{
			// Color effects run one at a time in table order. tmEndTime is a duration added to the
			// start time.
			if(nColorOffset < AniInfo.ColorData.Length)
			{
				if(Local >= AniInfo.ColorData[nColorOffset].tmStartTime)
				{
					CColorData data = AniInfo.ColorData[nColorOffset];

					tmEndTimeColorEffect = (data.tmEndTime + Local);
					m_bCharcterColor = data.bCharacter;
					if( m_bCharcterColor ) 
					{
						Renderer[] ren = script.GetComponentsInChildren< Renderer >();
						foreach(var render in ren)
						{
							Material[] mat=render.materials;
							foreach( var material in mat)
							{
								material.SetColor("_Color", data.color);
							}
						}
					}
					else
					{
						FightSceneMgr.instance.Background.PlayBGEffect( data.tmEndTime );
					}
				}
			}
		}
		else
		{
			if( tmEndTimeColorEffect <= Local )
			{
				tmEndTimeColorEffect = 0.0f;
				nColorOffset++;
				if( m_bCharcterColor ) 
				{
					Renderer[] ren = script.GetComponentsInChildren< Renderer >();
					foreach(var render in ren)
					{
						Material[] mat=render.materials;
						foreach( var material in mat)
						{
							material.SetColor("_Color", Color.gray);
						}
					}
				}
			}
		}			
		
		// A reserved follow-up starts at the link time whether or not the current animation has
		// ended. A dead character drops it but still returns here.
		if(tagReservedAni != enAniCode.Ready_Stand)
		{
			if(Local >= AniInfo.LinkActionData.tmLinkTime)
			{
				if(!script.IsDead())
					Start(tagReservedAni);
					
				return false;
			}
		}
		
		
		// At the end of the animation: a dead character hands the win to the grounded opponent,
		// Event_Win freezes on its last pose, and anything else returns to idle.
		if(Local >= tmAniLength)
		{
			if(script.IsDead() && script.targetscript.IsGrounded())
			{
				script.targetscript.AniStart(enAniCode.Event_Win);
			}
			
			else if(tagCurAni == enAniCode.Event_Win)
			{
				AniStopStart (-1.0f, 0.0f);
				return false;
			}
			
			InitAniVar();
			
			return false;
			
		}
		else
		{
			if(tmAniSkipTime > 0.0f)
			if(Local >= tmAniSkipTime)
				bCanSkip = true;
		}
		
		// An automatic link picks one of its follow-ups at random. auto_hit links only after this
		// animation has landed a hit.
		if(AniInfo.LinkActionData.tagLinkType == enLinkType.auto ||
		  (AniInfo.LinkActionData.tagLinkType == enLinkType.auto_hit && bHitSuccess == true))
		if(Local >= AniInfo.LinkActionData.tmLinkTime)
		if(AniInfo.LinkActionData.tagAniCode.Length > 0)
		{
			enAniCode nAniCode = (enAniCode)AniInfo.LinkActionData.tagAniCode[UnityEngine.Random.Range(0, AniInfo.LinkActionData.tagAniCode.Length)];
			
			Start(nAniCode);
			
			return false;
		}
		
		if(tagCurAniType == enAniType.attack)
		{
			// While repeats remain, each CheckEvent returns at most one repeat hit every
			// tmRepeatTerm and no new table hit is taken.
			if(nRepeatHitCount > 0)
			{
				if(Local >= tmNextRepeatHitTime)
				{
					tmNextRepeatHitTime = Local+(HitData.tmRepeatTerm);
					nRepeatHitCount --;
					return true;
				}
				else
					return false;
			}

			// Hit entries past the 20-slot bHit array are ignored. A tmAttackHit of 0 or below
			// marks a slot that never fires.
			int nMaxHitNum = Mathf.Min(AniInfo.HitData.Length, bHit.Length);
			
			for(int i = 0 ; i < nMaxHitNum ; ++i)
			{
				if(bHit[i])
					continue;
				
				if(AniInfo.HitData[i].tmAttackHit > 0.0f)
				if(Local >= AniInfo.HitData[i].tmAttackHit)
				{
					HitData = AniInfo.HitData[i];
					bHit[i] = true;
					nCurHit = i;
					nHitCount ++;
					
					nRepeatHitCount = 0;
					if(HitData.nRepeatCount > 0)
					{
						// nRepeatCount includes the first hit, so a count of 3 gives this hit plus
						// 2 repeats.
						nRepeatHitCount = HitData.nRepeatCount - 1;
						tmNextRepeatHitTime = Local+(HitData.tmRepeatTerm);
					}		
					
					return true;
				}
			}
			
		}
		
		return false;
	}
	
	//NOTE: win check
	private void CheckWin()
	{
		if(script.IsRealDead())
		{

			float Local = GetLocalTime();
			
			bool bWin = false;
			if( tmTimeKoEnd > 0 ) 
			if(Local >= tmTimeKoEnd) {
				bWin = true;
			}

			if(AniInfo.tmDeathSkipTime > 0)
			if(Local >= AniInfo.tmDeathSkipTime) {
				bWin = true;
			}
			
			if(bWin)
			{
				AniStopStart(-1.0f, 0.0f);
				script.targetscript.AniStart(enAniCode.Event_Win);
				tmTimeKoEnd = 0;
			}
		}		
	}

	public bool CheckNetworkCrossTime(float tmOppHitServerTime) {

		if( tmAniStartServerTime == -1 ) {
			return false;
		}

		if(IsAttackNow() == false)
			return false;
		
		int nHitDataOffset = nCurHit+1;
		if(AniInfo.HitData.Length <= nHitDataOffset)
			return false;

		// The opponent's hit wins the crossing only if it lands after this animation's next hit
		// time in server time, with stops counted through tmAniLoseTime.
		if(tmOppHitServerTime > tmAniStartServerTime + AniInfo.HitData[nHitDataOffset].tmAttackHit + tmAniLoseTime ) {
			if(CanHit(AniInfo.HitData[nHitDataOffset])) {

				return true;
				
			}
		}

		return false;
	}


	public CAniHitData GetNextHit() {

		if(IsAttackNow() == false)
			return null;
		
		int nHitDataOffset = nCurHit+1;
		if(AniInfo.HitData.Length <= nHitDataOffset)
			return null;

		return AniInfo.HitData[nHitDataOffset];
	}
	

	public void CheckSection()
	{
		if(tagCurAniType == enAniType.none)
			return;
		
		if(tagCurAni == enAniCode.Ready_Stand || tagCurAni != AniInfo.GetAniCode())
			return;
		
		if(bAniStopNow)
			return;
					
		float Local = GetLocalTime();
		
		InitState();
		
		int nMaxShift = AniInfo.ReactData.Length;
		for(int i = 0 ; i < nMaxShift ; ++i)
		{
			if(Local >= AniInfo.ReactData[i].tmSectionStart && Local < AniInfo.ReactData[i].tmSectionEnd)
			{
				tagReactType = AniInfo.ReactData[i].tagReactType;
			}
		}
		
		if(tmReserveEnd > 0.0f)
		if(Local >= tmReserveStart && Local < tmReserveEnd)
			bStateReserve = true;
		
		int nMaxMove = Mathf.Min(AniInfo.MovData.Length, bMoved.Length);
		// A movement section starts at most once per animation, and only one new section is taken
		// per call (break). Sections already started keep bStateMove set while inside their
		// window.
		for(int i = 0 ; i < nMaxMove ; ++i)
		{
			if (bMoved[i])
			{
				if(Local >= AniInfo.MovData[i].tmMoveStart && Local < AniInfo.MovData[i].tmMoveEnd)
				{	
					bStateMove = true;
				}
			}
			else
			{
				if(Local >= AniInfo.MovData[i].tmMoveStart && Local < AniInfo.MovData[i].tmMoveEnd)
				{
					bMoved[i] = true;	
					MoveData = AniInfo.MovData[i];
					
					bMoveStart = false;
					
					if(MoveData.fVerSpeed > 0.0f && IsAirNow() == false)
						SetAirState(true);
					
					// Horizontal distance spread over the section length. Example: a speed of 2
					// over 0.5 s gives 4 per second.
					fCurActMoveSpeed = MoveData.fHorSpeed/(MoveData.tmMoveEnd - MoveData.tmMoveStart);
					bStateMove = true;
					break;
				}

			}
		}
	}
	
	public float ChangeActMoveSpeedByWall()
	{
		if(fCurActMoveSpeed != 0.0f)
		if(MoveData != null)
		{
			if(fCurActMoveSpeed > 0.0f)
				fCurActMoveSpeed = Mathf.Min(1.0f, MoveData.fHorSpeed)/(MoveData.tmMoveEnd - MoveData.tmMoveStart);
			else
				fCurActMoveSpeed = Mathf.Max(-1.0f, MoveData.fHorSpeed)/(MoveData.tmMoveEnd - MoveData.tmMoveStart);
		}
		
		return fCurActMoveSpeed;
	}
	
	
	public bool CheckOpponent()
	{
		if(GetCurAniType() != enAniType.caught)
			return false;
		
		CAniInfo target = script.targetscript.GetCurAniInfo();
			
		if( target == null )
			return false;
		
		float Local = GetLocalTime();
			
		// A caught character breaks free during the first third of its animation if the opponent's
		// current animation is not a hold attack.
		if( !target.IsHoldAttack() && Local < (tmAniLength)/3 )
		{
			Start(enAniCode.React_Stand1);
			return true;
		}
		
		return false;
	}

	
	public bool CanHitByState(enAttackType tagAttType, enAttackProperty tagAttProp, enReactType tagTarReact, bool bTargetGrounded)
	{
		if(tagAttProp == enAttackProperty.none) // 공격프로퍼티가 none 일때
			return true;
		if (tagTarReact == enReactType.unbeaten)
			return false;
		
		//눕는중에는 밟기 / 홀드만 타격 가능
		if(tagTarReact == enReactType.lie || tagTarReact == enReactType.liebreak)
		{
			if( tagAttType != enAttackType.trample && tagAttType != enAttackType.holdLie )
				return false;
				
			if( tagAttProp == enAttackProperty.hold )
				return false;
		}
		
		//홀드는 공중에서만 가능
		if(tagAttProp == enAttackProperty.hold && bTargetGrounded == false)
			return false;
			
		//앉아있는 타겟은 상단 / 잡기 타격 불가
		if(tagTarReact == enReactType.sit)
		{
			if(tagAttType == enAttackType.top)
				return false;
				
			if(tagAttProp == enAttackProperty.hold)
				return false;
		}
		
		//회피중일때는 잡기 / 넘어지기 이외의 공격은 맞지 않는다
		if(tagTarReact == enReactType.avoid)
			if(tagAttProp != enAttackProperty.hold && tagAttProp != enAttackProperty.trip)
			{
				if(!script.bControl) { QuestMgr.instance.ControlDobgeAction(script.targetscript.GetCurAni()); }
				return false;	
			}
			
		return true;
	}
	
	public void CheckTimeDelayHit()
	{
		if (DelayHitData.Count > 0) {
			script.targetscript.DelayHitFx();
		}
		
    	DeleteList.Clear();
		
		float DamageSum = 0;
		
		foreach (KeyValuePair<float, CAniHitData> data in DelayHitData) {
		    if (data.Value.DelayType == enDelayDamType.TimeDelay) {
		        // A time-delayed hit fires once tmDelayTime has passed since it was stored; the
		        // key is its Time.time at storage. Hits on an already dead target are not removed
		        // and stay in the dictionary.
		        if (Time.time - (data.Key + data.Value.tmDelayTime) > 0) {
					if(!script.targetscript.ScrGaugeBar.IsDead()) {
		            	DamageSum += data.Value.DamVal;
			            DeleteList.Add(data.Key);
					}
		        }
		    }
		}
		
		if (DeleteList.Count > 0) {
			script.targetscript.DeleteDelayHitFx();
		    // All due delayed damage is summed into one ProcessHit, using the first due entry's
		    // hit data for reaction, effect and stop.
		    ProcessHit(DelayHitData[(float)DeleteList[0]], GetCurAniCode(), enAniCode.Ready_Stand, DamageSum, false);    
		}
		
		foreach (float removeTime in DeleteList) {
		    DelayHitData.Remove(removeTime);
		}		
	}
	
	public void HitCommandDelay()
	{
    	DeleteList.Clear();
		
		float DamageSum = 0;
		
		foreach (KeyValuePair<float, CAniHitData> data in DelayHitData) {
		    if (data.Value.DelayType == enDelayDamType.CommandDelay) {
	            DamageSum += data.Value.DamVal;
	            DeleteList.Add(data.Key);
		    }
		}
		
		if (DeleteList.Count > 0) {
			script.targetscript.DeleteDelayHitFx();
		    ProcessHit(DelayHitData[(float)DeleteList[0]], GetCurAniCode(), enAniCode.Ready_Stand, DamageSum, false);    
		}
		
		foreach (float removeTime in DeleteList) {
		    DelayHitData.Remove(removeTime);
		}
		
		if(MyInfoMgr.instance.IsNetworkPlay() && script.bControl)
		{
			SendPacket.instance.SendMsg_DelayHit(script.targetscript.IsDead());
		}
	}

	public bool HitTarget()
	{

		tmLastHitTime = script.tmGlobalTime;
		
		// In network play only the controlling side decides hits; the remote copy learns them from
		// packets.
		if(MyInfoMgr.instance.IsNetworkPlay())
		{
			if(script.bControl == false)
				return false;
			
		}
		
		if(!CanHit(HitData))
		{
			return false;
		}		


		
		bool bBlock = false;
		// Hold attacks are never blocked. For others, block fails for must-hit moves, airborne
		// targets, property none or hold, a standing guard against a bottom attack, and a sitting
		// guard against a middle attack.
		if(!AniInfo.IsHoldAttack() && script.targetscript.IsBlockingNow())
		{
			bBlock = true;
			
			if(AniInfo.bMustHit)
				bBlock = false;
			else if(script.targetscript.IsAir())
			{
				bBlock = false;
			}
			else if(HitData.tagAttackProperty == enAttackProperty.none)
				bBlock = false;
			else if(HitData.tagAttackProperty == enAttackProperty.hold)
			{
				bBlock = false;
			}
			else if(script.targetscript.IsBlockingStandNow())
			{
				if(HitData.tagAttackType == enAttackType.bottom)
					bBlock = false;
			}
			else if(script.targetscript.IsBlockingSitNow())
			{
				if(HitData.tagAttackType == enAttackType.middle)
					bBlock = false;
			}
		}
		
		// A PlayDelay hit goes through even when blocked, because it is what releases the stored
		// command-delay damage.
		if(!bBlock || HitData.DelayType == enDelayDamType.PlayDelay)
		{
			bHitSuccess = true;

			if(script.bControl)
			{
				QuestMgr.instance.ControlHitAction(script.GetCurAni());
			}


			if(HitData.DelayType == enDelayDamType.None)
			{
				//유저타격
				enAniCode reac = ProcessHit(HitData, GetCurAniCode(), enAniCode.Ready_Stand, -1.0f);
				if(MyInfoMgr.instance.IsNetworkPlay())
				if(script.bControl)
				{
					SendPacket.instance.SendMsg_AttackHit((uint)script.GetLastAniTag(), (uint)nCurHit, (uint)reac, 
							thisobject.transform.position.x, thisobject.transform.position.y, script.f_verticalSpeed,
							script.targetobject.transform.position.x, script.targetobject.transform.position.y, script.targetscript.f_verticalSpeed, fLastHitPoint, script.targetscript.IsDead());
				}
			}
			else if(HitData.DelayType == enDelayDamType.PlayDelay)
			{
				HitCommandDelay();
			}
			else
			{
				// Keyed by Time.time, so two delayed hits stored in the same frame would clash on
				// the key and Add would throw.
				DelayHitData.Add(Time.time, HitData);
				Debug.Log("HitTarget:DelayHitData.Add");
				if(MyInfoMgr.instance.IsNetworkPlay() && script.bControl)
				{
					SendPacket.instance.SendMsg_DelayAttack((uint)script.GetLastAniTag(), (uint)nCurHit);
				}
			}
		}
		else
		{
			//block
			if(MyInfoMgr.instance.IsNetworkPlay() && script.bControl) {
				SendPacket.instance.SendMsg_AttackBlock((uint)script.GetLastAniTag(), (uint)nCurHit);
			}
	
			ProcessBlock(HitData, GetCurAniCode());
		}
		
		
		// With bRepeatFirstBreak the remaining repeat hits are cancelled once the first one
		// connects or is blocked.
		if(HitData.nRepeatCount > 0 && HitData.bRepeatFirstBreak)
        {
			nRepeatHitCount = 0;
        }
		
		return true;
	}

	private bool CanHit(CAniHitData hitdata)
	{
		if(script.targetscript.ScrGaugeBar.IsDead())
			return false;
		
		// Hold attacks skip the range, facing and state checks; they only need the target alive.
		if(!AniInfo.IsHoldAttack())
		{
			float HorRange = Mathf.Abs(script.targetobject.transform.position.x - thisobject.transform.position.x);
			float VerRange = Mathf.Abs(script.targetobject.transform.position.y - thisobject.transform.position.y);
			// Range is checked with the hitdata argument.
			if(HorRange > hitdata.fHorRange || VerRange > hitdata.fVecRange)
				return false;
		
			if(script.b_left)
			{
				if(script.targetobject.transform.position.x < thisobject.transform.position.x)
				return false;
			}
			else
			{
				if(script.targetobject.transform.position.x > thisobject.transform.position.x)
				return false;
			}
			
			if(!CanHitByState(hitdata.tagAttackType, hitdata.tagAttackProperty, 
					script.targetscript.GetReactType(), script.targetscript.IsGrounded()))
				return false;
		}
		
		return true;
	}
	
	private void PushTargetByAttackAppointed(enAniCode tagAniCode, bool bBlock)
	{
		float fDistance = 0.0f;
		
		if ((tagAniCode == enAniCode.Attack_Basic16 || tagAniCode == enAniCode.Attack_Basic18)) {
			
			if(HitData.fHorRange > Mathf.Abs(script.targetobject.transform.position.x - script.gameObject.transform.position.x)) {
				fDistance = bBlock == true ? 0.5f : 0.5f;
				if(!script.b_left)
					fDistance = bBlock == true ? -0.5f : -0.5f;
			}
		}
		else if(tagAniCode == enAniCode.Attack_Basic40)
		{
			fDistance = bBlock == true ? 0.5f : 0.7f;
			if(!script.b_left)
				fDistance = bBlock == true ? -0.5f : -0.7f;
		}
		
		if(fDistance != 0.0f)
		{
			Vector3 pos = script.targetscript.transform.position;
		
			Vector3 moved = new Vector3(fDistance, 0.0f, 0.0f);
			script.targetscript.MoveController(moved);
		
			// If the target was blocked (for example by a wall) and moved less than asked, the
			// attacker is pushed back by the shortfall, so the spacing still changes by fDistance.
			float difDis = script.targetscript.transform.position.x - pos.x;
			if(Mathf.Abs(difDis) < Mathf.Abs(fDistance))
			{
				moved = new Vector3(difDis - fDistance, 0.0f, 0.0f);
				script.MoveController(moved);
			}
		}
	}

	public float CalcCubicDamage( string strCubicIndex, float fCubicDamage )
	{
		bool bCntEqual = true;
		// Indexes longer than 7 characters match any cubic whose ani type is contained in them,
		// not just an exact match. Only the first matching equipped cubic counts.
		if( strCubicIndex.Length > 7 ) //캐릭터이름 큐빅이름으로 사용될수없음.
		{
			bCntEqual = false;
		}

		float fCubicUp = 0;

		//큐빅강화인덱스 가져옴.
		for(int i = 0; i < script.m_CharInfo.m_EquipList.Count; i++)
		{
			if(script.m_CharInfo.m_EquipList[i].m_ItemType == 3 )
			{
				CubicTable cubicTbl = TableManager.instance.m_CubicTable.m_CubicTable[(int)script.m_CharInfo.m_EquipList[i].m_RecKey];
				
				if(bCntEqual)
				{
					if( strCubicIndex != cubicTbl.m_strChAniType ) continue;
				}
				else
				{
					if( strCubicIndex.Contains(cubicTbl.m_strChAniType) == false ) continue;
				}
				
				{
					// m_byReinforceLv is used 1-based; a level of 0 would index -1.
					fCubicUp = TableManager.instance.m_OptionTable.m_OptionTable[1].m_fStep[script.m_CharInfo.m_EquipList[i].m_byReinforceLv-1]; // 공격 큐빅 강화 인덱스
				}
				
				break;
			}
		}
		
		float fResult = 0;

		//공격력이 0이상인경우에만 강화인덱스 적용
		if(fCubicUp > 0)
		{
			float charLv = (script.m_CharInfo.m_LowerLevel + script.m_CharInfo.m_UpperLevel) / 2;
			// Example: fCubicDamage 50, average level 35, fCubicUp 10 gives 2 x 50 x 4 x 0.10 =
			// 40. The level average is integer division, so levels 34 and 35 average to 34.
			fResult = (2 * fCubicDamage * (1 + (3 * charLv / 35)) * (fCubicUp / 100));	//최저공격력에 강화인덱스 적용
		}
		
		return fResult;
	}
	
	//NOTE: for atacking(win)
	public enAniCode ProcessHit(CAniHitData hitdata, enAniCode tagAniCode, enAniCode tagFixReactAni, float fDam, bool bRecv = false, uint iHitIndex = 0)
	{
		// When both sides face the same way, the defender is turned to face the attacker first, so
		// later left/right push and catch offsets point the right way.
		if(script.b_left == script.targetscript.b_left)
			script.targetscript._ChangePosition(!script.b_left);
		
		if(hitdata.tmAniStop > 0 && tagAniCode == GetCurAniCode())
		{
			AniStopStart(hitdata.tmAniStop, hitdata.tmAttackHit);
		}
		
		
		if (hitdata.tagAttackProperty == enAttackProperty.hold)
		{
			//잡기 일때만 위치 조정
			float xmoveDist = 0.0f;
			
			// For a hold, the target is snapped to 1 + the catch distance in front of the
			// attacker. If the target is against a wall, the attacker is moved back from the
			// target instead, so the target is not pushed into the wall.
			if( !script.targetscript.b_CollisionNowWithWall )
			{
				xmoveDist = script.transform.position.x;
	
				if(script.b_left)
				{
					xmoveDist += 1.0f + AniInfo.fTagetCatchDistance;
				}
				else
				{
					xmoveDist -= 1.0f + AniInfo.fTagetCatchDistance;
				}
				script.targetobject.transform.position = new Vector3( xmoveDist, script.targetobject.transform.position.y, script.targetobject.transform.position.z );
			}
			else if( script.targetscript.b_CollisionNowWithWall )
			{
				xmoveDist = script.targetobject.transform.position.x;
	
				if(script.b_left)
				{
					xmoveDist -= (AniInfo.fTagetCatchDistance + 1.0f);
				}
				else
				{
					xmoveDist += 1.0f + AniInfo.fTagetCatchDistance;
				}
				
				script.transform.position = new Vector3( xmoveDist, script.transform.position.y, script.transform.position.z );
			}
			
		}

		// In network play only the controlling side moves the target; the other side gets
		// positions in the hit packet.
		if(!MyInfoMgr.instance.IsNetworkPlay() || script.bControl)
		{
			PushTargetByAttackAppointed(tagAniCode, false);
		}
		
		//NOTE: compute damage
		float tmAniStop = hitdata.tmAniStop;
		if(hitdata.tagAttackType == enAttackType.holdStand) tmAniStop++;			//홀드 공격받았을시 조금 더 멈추게 만들기 함
		
		// A negative fDam means "use the table value"; a summed delay damage is passed in
		// positive.
		fLastHitPoint = (fDam < 0.0f) ? hitdata.DamVal : fDam;
		
		float damCubic = 0;
		if(hitdata.AllDamVal > 0)
		{
			float curvedAllDam = hitdata.AllDamVal;
			// The total cubic damage is split across repeat hits unless the repeat stops after the
			// first hit, so each hit adds its share.
			if(hitdata.nRepeatCount > 0 && !hitdata.bRepeatFirstBreak) curvedAllDam /= hitdata.nRepeatCount;
			
			damCubic = CalcCubicDamage( hitdata.strCubicIndex, curvedAllDam );
		}

		enAniCode reac = script.targetscript.RecvHit(
			hitdata.DamType, 
			fLastHitPoint, 
			damCubic,
			hitdata.tagSpecialReact, 
			hitdata.tagAttackProperty,
			tmAniStop, 
			tagFixReactAni,hitdata.tmReactionSkipAlphaTime, 
			null,
			bRecv,
			tagAniCode,
			iHitIndex
			);			

		_Effect(hitdata.Effect_Hit, hitdata.tagEffectPart, hitdata.tagEffectTarget, hitdata.VecEffectAngle, hitdata.VecEffectOffset, 0.0f, false);
		
		if(hitdata.Sound_Hit)
			NGUITools.PlaySound(HitData.Sound_Hit);
		
		if(hitdata.DamVal > 0.0f)
		{
			float tm = script.tmGlobalTime;

			
			// The combo resets after 5 seconds without a damaging hit. The window is measured from
			// the last hit plus its stop time, because the stop freezes play.
			if(tm > tmLastComboTime + 5.0f) //5초간 콤보 유지.
				nComboCount = 1;
			else
				nComboCount++;
			
			tmLastComboTime = tm + HitData.tmAniStop;
				
			if(script.bControl)
				script.CreateComboEffect(nComboCount);
		}
		
		return reac;
	}
	
	public void ProcessBlock(CAniHitData hitdata, enAniCode tagAniCode)
	{
		if(script.b_left == script.targetscript.b_left)
			script.targetscript._ChangePosition(!script.b_left);

		if(hitdata.tmAniStop > 0 && tagAniCode == GetCurAniCode())
		{
			AniStopStart(hitdata.tmAniStop, hitdata.tmAttackHit);
		}
		
		if(!MyInfoMgr.instance.IsNetworkPlay() || script.bControl)
		{
			PushTargetByAttackAppointed(tagAniCode, true);
		}
		
		_Effect(hitdata.Effect_Block, hitdata.tagEffectPart, hitdata.tagEffectTarget, hitdata.VecEffectAngle, hitdata.VecEffectOffset, 0.0f, false);
		script.targetscript.RecvBlock(hitdata.tagAttackProperty, hitdata.tmAniStop);
	}
	
	public enAniCode RecvHit(enDamType damType, float dam, float fCubicDam, enAniCode spec_react, enAttackProperty att_prop, float stoptime, enAniCode tagFixReactAni, float tmReactionSkipAlphaTime, AudioClip aud, [Optional] [DefaultParameterValue(false)] bool bRecv, [Optional] [DefaultParameterValue(enAniCode.MAX)] enAniCode tagAttackAniCode, uint iHitIndex = 0)
	{
		if(aud)
			NGUITools.PlaySound(aud);		
		
		if(bRecv == true)
		{
			// For received hits, this records the largest damage seen together with the table
			// value of the move that caused it. A projectile hit is looked up by
			// RecvProjAni/RecvProjIndex; otherwise the attack's own hit index is used.
			if(dam > MyInfoMgr.instance.MaxDamageTargetRecv)
			{
				if(MyInfoMgr.instance.RecvProjAni != enAniCode.MAX)
				{
					CAniInfo aniInfo = script.targetscript.GetAniInfo(MyInfoMgr.instance.RecvProjAni);
					if(aniInfo != null)
					{
						if(MyInfoMgr.instance.RecvProjIndex < aniInfo.ProjectileData.Length)
						{
							MyInfoMgr.instance.MaxDamageTargetMy = (int)aniInfo.ProjectileData[MyInfoMgr.instance.RecvProjIndex].DamVal;
							MyInfoMgr.instance.MaxDamageTargetRecv	= (int)dam;
							MyInfoMgr.instance.AniCodeRecv	= MyInfoMgr.instance.RecvProjAni;
						}
					}
				}
				else
				{
					// 서버에서 처리된 애니메이션이 오기전에 다른 애니메이션을 처리하여 nullError발생
					CAniInfo aniInfo = script.targetscript.GetAniInfo(tagAttackAniCode);
					if(aniInfo != null)
					{
						if(iHitIndex < aniInfo.HitData.Length)
						{
							if(aniInfo.HitData[iHitIndex].DelayType == enDelayDamType.None)
							{
								MyInfoMgr.instance.MaxDamageTargetMy = (int)aniInfo.HitData[iHitIndex].DamVal;
								MyInfoMgr.instance.MaxDamageTargetRecv	= (int)dam;
								MyInfoMgr.instance.AniCodeRecv	= tagAttackAniCode;
							}
						}
					}
				}
			}
			
			// The projectile marker is reset after every received hit, so a stale value cannot be
			// applied to the next melee hit.
			MyInfoMgr.instance.RecvProjAni = enAniCode.MAX;
			MyInfoMgr.instance.RecvProjIndex = 0;
		}

		CAniInfo targetAni = script.targetscript.AniComponent.GetRecentAttackInfo();
		if(targetAni == null || targetAni.bNotIncreaseMySp == false)
			script.targetscript.ChangeSkillPoint(dam*1.2f*script.targetscript.AniComponent.fSpRecoveryOption);
		
		// In ladder mode with the AI standing in, the damage taken by the controlled side is cut
		// to 80% when its ladder rank number is not above the enemy's.
		if( MyInfoMgr.instance.IsLadderMatchMode() && MyInfoMgr.instance.m_bUseAIInLadderMode &&  script.bControl && MyInfoMgr.instance.MymatchInfo.m_LadderRank <= MyInfoMgr.instance.EnemychInfo.m_LadderRank ) {
			dam = dam * 0.8f;
			fCubicDam = fCubicDam * 0.8f;
		}
		
		// The defender gains 2.5 x the raw damage in skill points; this also runs before the level
		// scaling.
		script.ChangeSkillPoint(dam*2.5f*fSpRecoveryOption);
		//여기 레벨 계산식부분
		if(MyInfoMgr.instance.IsPvPMode() || !script.bControl){
			// Level curve: at level 0 the damage is unchanged, and at level 35 it is four times
			// larger (1 + 3 x 35 / 35 = 4). The level used is the attacker's lower level for feet
			// and upper level for hands.
			if(damType == enDamType.Foot) 	dam = dam * (1.0f + 3.0f * script.targetscript.m_CharInfo.m_LowerLevel / 35.0f);
			else if(damType == enDamType.Hand) dam = dam * (1.0f + 3.0f * script.targetscript.m_CharInfo.m_UpperLevel / 35.0f);
		}
		else {
			// Against the AI outside PvP, the AI level scales the damage instead of the attacker's
			// character levels.
			dam = dam * ( 1.0f + 3.0f * MyInfoMgr.instance.EnemychInfo.m_AILevel / 35.0f);
		}
		
		float fDamagePlusOption = script.targetscript.AniComponent.fDamagePlusOption;
		
		if(damType == enDamType.Foot) fDamagePlusOption += script.targetscript.AniComponent.fFootPlusOption;
		else if(damType == enDamType.Hand) fDamagePlusOption += script.targetscript.AniComponent.fHandPlusOption;
		
		// Damage pipeline: base x level curve, then x2, then plus the attacker's percent bonus,
		// then the hand/foot defence factor, then each reduction factor in turn. Example: dam 10,
		// level 35 foot gives 10 x 4 = 40, doubled to 80; a bonus of 0.25 makes 100; a foot factor
		// of 0.9 makes 90.
		float dTotal = dam*2.0f;
		
		
		float curvedDamage = (dTotal + (dTotal * fDamagePlusOption));
		
		if(damType == enDamType.Foot)
			curvedDamage *= fFootMinusOption;
		else if(damType == enDamType.Hand)
			curvedDamage *= fHandMinusOption;

		float fTotalDamage = curvedDamage;
		
		for( int i = 0; i < m_DamageMinusOption.Count; ++i )
		{
			// Only factors strictly between 0 and 1 are applied. A factor of exactly 1 means no
			// item, and a factor of 0 or below (an option of 100% or more) is ignored, so damage
			// is never zeroed or flipped negative here.
			if( m_DamageMinusOption[i] > 0 && m_DamageMinusOption[i] < 1 )	// 0보다 크고 1보다 작은수가 오면 데미지 뎀감을 적용( 0: 100%, 1: 0% )
			{
				fTotalDamage *= m_DamageMinusOption[i];
			}
		}
		// Cubic damage is added after every reduction above and is scaled only by
		// fCubicDamageMinusOption, so none of the equipment damage-reduction factors touch it.
		float fSum = fTotalDamage + (fCubicDam * fCubicDamageMinusOption);
		
		// HP drops by whole points only; the fractional part is dropped, so a total below 1 takes
		// no HP.
		float fFloorDamage = Mathf.Floor(fSum);
		
		if(fCubicDam > 0)
		{
			script.ScrGaugeBar.ChangeHpValue( -(fFloorDamage),true);
		}
		else
		{
			script.ScrGaugeBar.ChangeHpValue( -(fFloorDamage),false);
		}
		
		if(script.bControl)
			FightSceneMgr.instance.fRealTotalDam += fFloorDamage;
		
		enAniCode reac = spec_react;
		enAniCode reaction = spec_react;
		// A fixed reaction overrides everything. Otherwise the special reaction is used, and only
		// Ready_Stand as the special reaction makes the reaction be derived from the attack
		// property and the defender's state.
		if(tagFixReactAni == enAniCode.Ready_Stand)
		{
			if( spec_react == enAniCode.Ready_Stand )
				reaction = _FindReactAniCode(att_prop, tagReactType, script.GetLastAniTag(),IsAirNow());
		}
		else
		{
			reaction = tagFixReactAni;
		}
		
		// The value returned (and sent over the network) is the reaction before death conversion,
		// so the remote side does its own death handling.
		reac = reaction;
		
		if(script.IsDead())
			reaction = _ConvertDeathAni(reaction);
			
			bool bInv = false;
			// A defender who is in an unbeaten section of an unbeaten attack keeps its animation
			// and gets no stop, but still takes the HP loss above.
			if( !script.IsDead() && GetReactType() == enReactType.unbeaten ) { 
				if(AniInfo.IsUnbeatenAttack()) {
					bInv = true;
				}
			}

			if(!bInv) {
				// MAX comes from property none. Such a hit deals damage but does not interrupt the
				// defender.
				if(reaction != enAniCode.MAX)
				if(att_prop != enAttackProperty.none)
					Start(reaction);

				_StopAni(stoptime);
			}
		
		return reac;
	}
	
	public void RecvBlock(enAttackProperty tagAttProperty, float stoptime)
	{
        float fBlockSP = 3;
        script.ChangeSkillPoint(fBlockSP*2*fSpRecoveryOption);
		script.targetscript.ChangeSkillPoint(fBlockSP*2*script.targetscript.AniComponent.fSpRecoveryOption);


        enAniCode reaction = _FindBlockAniCode(tagAttProperty, script.GetLastAniTag());
		
		if(script.IsDead())
			reaction = _ConvertDeathAni(reaction);
			
			Start(reaction, -1, true);
			_StopAni(stoptime);
	}
	
	private void _StopAni(float stoptime)
	{
		if(script.IsRealDead())
		{
			// A KO freezes both fighters for 2 s. CheckWin gives the win after 5 s of local time
			// or after the death skip time.
			AniStopStart(2.0f, 0.0f);
			script.targetscript.AniStopStart(2.0f, 0.0f);
			script.CreateScreenEffect(enScreenEffect.ko);
			tmTimeKoEnd = GetLocalTime() + 5.0f;
		}
		else if(stoptime > 0.0f)
		{
			AniStopStart(stoptime, 0.0f);
		}
	}
	
	//return is attackable
	//NOTE: has connected to button, jump, defend
	public bool CanAttack()
	{
		if(tagCurAniType == enAniType.none)
			return true;
			
		return false;
	}
	
	public CAniInfo GetAniInfo()
	{
		return AniInfo;
	}
	
	public enAniCode	GetCurAniCode()
	{
		return tagCurAni;
	}
	
	public enAniType	GetCurAniType()
	{
		return tagCurAniType;
	}
	
	public enReactType GetReactType()
	{
		return tagReactType;
	}
	
	public int GetCurAniSerial()
	{
		return nAniSerial;
	}
	
	public CAniInfo GetRecentAttackInfo()
	{
		return RecentAttackInfo;
	}

	public bool IsNowOn()
	{
		return (tagCurAniType != enAniType.none);
	}
	
	public bool CanControl()
	{
		if(!IsNowOn())
			return true;

		if( tmTimeSplashEnd > 0.0f )
			return false;

		return bCanSkip;
	}

	
	public bool IsAttackNow()
	{
		if(tagCurAniType ==  enAniType.attack)
			return true;
		
		return false;
	}
	
	public bool HitMoreOnce()
	{
		return (nHitCount > 0);
	}
	
	public bool IsDamageNow()
	{
		if(tagCurAniType ==  enAniType.react)
			return true;
		return false;
	}

	public bool IsJumpNow()
	{
		if(tagCurAniType == enAniType.jump)
			return true;
		return false;
	}
	
	public bool IsReserveNow()
	{
		return bStateReserve;
	}
	
	public bool IsMoveStart()
	{
		return bMoveStart;
	}
	
	public void SetMoveStart()
	{
		bMoveStart = true;
	}
	public void SetReactType(enReactType tag)
	{
		tagReactType = tag;
	}
	
	public bool IsAirNow()
	{
		return bAirNow;
	}
	
	public void SetAirState(bool bair)
	{
		bAirNow = bair;
	}
	
	public float  GetLastHitTime()
	{
		return tmLastHitTime;
	}
	
	public float GetCurActMoveSpeed()
	{
		return fCurActMoveSpeed;
	}
	
	
	public void AniStopStart(float stoptime, float fTime) {	//나 고유 명령 스탑 시간,
		// Sounds, effects and projectiles that are already due are played before freezing, so they
		// do not slip by the stop length.
		CheckEvent_Effect(GetLocalTime());		
		
		
		script.SetCurAniSpeed(0.0f, fTime); //스탑 후 재시작 시간
		tmAniLoseTime += stoptime;
		
		float Local = GetLocalTime();
		// A negative stop time (-1) freezes until AniStopEnd is called with bAtOnce. tmAniLoseTime
		// then grows by a negative amount, which moves local time forward by one.
		tmAniStopEndTime = Local + (stoptime>=0?stoptime:10000000.0f);		//스탑 기본 명령어는 -1
		
		bAniStopNow = true;
	}
	
	public void AniStopEnd(bool bAtOnce = false) {
		if( bAniStopNow == false ) {
			return ;
		}

		float Local = GetLocalTime();
		if(bAtOnce || Local >= tmAniStopEndTime) {
			tmAniStopEndTime = 0.0f;	//멈추는 시간			
			
			bAniStopNow = false;
			
			// A looping animation would keep cycling after its stop, so it drops back to idle
			// instead.
			if( script.IsLoopAni(script.GetLastAniTag())) {
				script.StartAnimation(enAniCode.Ready_Stand, 0.0f, false, false);
			}	
			
			script.SetCurAniSpeed(1.0f, 0.0f); //스탑 후 재시작 시간			
		}
	}
	
	public bool IsAniStopNow()
	{
		return bAniStopNow;
	}
	
	private float GetLocalTime() {
		return script.tmGlobalTime - tmAniStart - tmAniLoseTime;
	}
	
	public float GetAniPassTime()
	{
		return GetLocalTime();
	}
	
	public bool SetReserveAni(enAniCode tag)
	{
		if(IsReservingAni(tag))
		{
			tagReservedAni = tag;
			return true;
		}
		
		return false;
	}
	
	public bool IsReservingAni(enAniCode tag)
	{
		if(AniInfo.LinkActionData.tagAniCode.Length == 0)
			return false;
		
		int nArraySize = (int)AniInfo.LinkActionData.tagAniCode.Length;
		for(int i=0; i<nArraySize; ++i)
		{
			if(tag == AniInfo.LinkActionData.tagAniCode[i])
				return true;
		}
		
		return false;
	}
	
	public bool IsReserved()
	{
		return tagReservedAni != enAniCode.Ready_Stand;
	}
	
	public bool IsAttackMoveNow()
	{
		if(bStateMove)
			return true;
		
		return false;
	}
	
	public bool IsContinueMoveNow()
	{
		if(fContinueHorSpeed == 0.0f && fContinueGravity == 0.0f)
			return false;
		
		if(script.IsGrounded())
		{
			fContinueHorSpeed = 0.0f;
			fContinueGravity = 0.0f;
			return false;
		}
		
		return true;
	}
	
	public float GetContinueHorSpeed()
	{
		return fContinueHorSpeed;
	}

	public float GetContinueGravity()
	{
		return fContinueGravity;
	}
	
	
	
	private enAniCode _FindReactAniCode(enAttackProperty tagAttPro, enReactType tagDstState, enAniCode tagDstCurAni, bool bAir)
	{
		if(tagAttPro == enAttackProperty.basic1)
		{
			if(tagDstCurAni == enAniCode.Ready_DefenceSit)
				return enAniCode.React_Sit1;
			
			if(tagDstCurAni == enAniCode.Move_BackSit)
				return enAniCode.React_Sit1;

			if(tagDstCurAni == enAniCode.Move_ForwardSit)
				return enAniCode.React_Sit1;
			
			if(tagDstCurAni == enAniCode.Ready_Sit)
				return enAniCode.React_Sit1;
			
			if(tagDstState == enReactType.sit)
				return enAniCode.React_Sit1;
			
			if(tagDstState == enReactType.air || bAir == true)
				return enAniCode.React_Air1;
			
			if(tagDstState == enReactType.lie)
				return enAniCode.React_Down;
			
			if(tagDstState == enReactType.liebreak)
				return enAniCode.React_Down;
			
			return enAniCode.React_Stand1;
		}
		else if(tagAttPro == enAttackProperty.basic2)
		{
			if(tagDstCurAni == enAniCode.Ready_DefenceSit)
				return enAniCode.React_Sit2;
			
			if(tagDstCurAni == enAniCode.Move_BackSit)
				return enAniCode.React_Sit2;

			if(tagDstCurAni == enAniCode.Move_ForwardSit)
				return enAniCode.React_Sit2;
			
			if(tagDstCurAni == enAniCode.Ready_Sit)
				return enAniCode.React_Sit2;
			
			if(tagDstState == enReactType.sit)
				return enAniCode.React_Sit2;
			
			if(tagDstState == enReactType.air || bAir == true)
				return enAniCode.React_Air2;
			
			if(tagDstState == enReactType.lie)
				return enAniCode.React_Down;
			
			if(tagDstState == enReactType.liebreak)
				return enAniCode.React_Down;
			
			return enAniCode.React_Stand2;
		}
		else if(tagAttPro == enAttackProperty.basic3)
		{
			if(tagDstCurAni == enAniCode.Ready_DefenceSit)
				return enAniCode.React_Sit3;
			
			if(tagDstCurAni == enAniCode.Move_BackSit)
				return enAniCode.React_Sit3;

			if(tagDstCurAni == enAniCode.Move_ForwardSit)
				return enAniCode.React_Sit3;
			
			if(tagDstCurAni == enAniCode.Ready_Sit)
				return enAniCode.React_Sit3;
			
			if(tagDstState == enReactType.sit)
				return enAniCode.React_Sit3;
			
			if(tagDstState == enReactType.air || bAir == true)
				return enAniCode.React_Air3;
			
			if(tagDstState == enReactType.lie)
				return enAniCode.React_Down;
			
			if(tagDstState == enReactType.liebreak)
				return enAniCode.React_Down;
			
			return enAniCode.React_Stand3;
		}
		else if(tagAttPro == enAttackProperty.trip)
		{
			return enAniCode.React_Trip;
		}
		else if(tagAttPro == enAttackProperty.hitup1)
		{
			return enAniCode.React_Hitup1;
		}
		else if(tagAttPro == enAttackProperty.hitup2)
		{
			return enAniCode.React_Hitup2;
		}
		else if(tagAttPro == enAttackProperty.hitup3)
		{
			return enAniCode.React_Hitup3;
		}
		else if(tagAttPro == enAttackProperty.cri1)
		{
			if(IsAirNow() == false)
				return enAniCode.React_Cri1;
			else
				return enAniCode.React_PushAir;
		}
		else if(tagAttPro == enAttackProperty.cri2)
		{
			if(IsAirNow() == false)
				return enAniCode.React_Cri2;
			else
				return enAniCode.React_PushAir;
		}
		else if(tagAttPro == enAttackProperty.push)
		{
			if(IsAirNow() == false)
				return enAniCode.React_Push;
			else
				return enAniCode.React_PushAir;
		}
		else if(tagAttPro == enAttackProperty.nock)
		{
			if(IsAirNow() == false)
				return enAniCode.React_knock;
			else
				return enAniCode.React_PushAir;
		}
		else if(tagAttPro == enAttackProperty.hold)
		{
			return enAniCode.React_Stand1;
		}
		else if(tagAttPro == enAttackProperty.none)
		{
			return enAniCode.MAX;
		}
		
		return enAniCode.React_Stand1;
	}
	
	public enAniCode _FindBlockAniCode(enAttackProperty tagAttProperty, enAniCode tagDstCurAni)
	{
		if( tagDstCurAni == enAniCode.Ready_DefenceStand || tagDstCurAni == enAniCode.React_Defence1 || tagDstCurAni == enAniCode.React_Defence2 || tagDstCurAni == enAniCode.React_Defence3 )
		{
			if(tagAttProperty == enAttackProperty.basic1)
				return enAniCode.React_Defence1;
			else if(tagAttProperty == enAttackProperty.basic2)
				return enAniCode.React_Defence2;
			else if(tagAttProperty == enAttackProperty.basic3)
				return enAniCode.React_Defence3;
			
			return enAniCode.React_Defence1;
		}
		else if(tagDstCurAni == enAniCode.Ready_DefenceSit || tagDstCurAni == enAniCode.React_DefenceSit1 || tagDstCurAni == enAniCode.React_DefenceSit2 || tagDstCurAni == enAniCode.React_DefenceSit3 )
		{
			if(tagAttProperty == enAttackProperty.basic1)
				return enAniCode.React_DefenceSit1;
			else if(tagAttProperty == enAttackProperty.basic2)
				return enAniCode.React_DefenceSit2;
			else if(tagAttProperty == enAttackProperty.basic3)
				return enAniCode.React_DefenceSit3;
			
			return enAniCode.React_DefenceSit1;
		}
		
		return enAniCode.React_Defence1;
	}

	private enAniCode	_ConvertDeathAni(enAniCode ani)
	{
		// In the air the reaction is kept, so a dead character still plays its airborne fall.
		if(IsAirNow())
			return ani;
		
		if(ani == enAniCode.MAX || ani == enAniCode.React_Death)
			return enAniCode.React_Death;
			
		if( ani == enAniCode.React_Cri1 || ani == enAniCode.React_Cri2 )
			return enAniCode.React_knock;
		
		CAniInfo info = script.GetAniInfo(ani);
		if(info == null)
			return enAniCode.React_Death;
		
		//데스 애니 호출
		if(info.tmDeathSkipTime == 0.0f)
			return enAniCode.React_Death;
		
		//지정 애니 호출
		return ani;
	}
	private void _Effect(GameObject prefab, enEffectPart part, enEffectTarget target, Vector3 angle, Vector3 offset, float scale, bool child, bool bRot = true) {

		if(prefab == null)
			return;

		// Skipped whenever the current HitData has part MAX, even for animation effects that are
		// not hits.
		if(HitData.tagEffectPart == enEffectPart.MAX)
			return;

		GameObject partObj;

		if(part == enEffectPart.shadow) 
		{
			partObj = target == enEffectTarget.mine? script.GetObjectShadow():script.targetscript.GetObjectShadow();
		} else {
			partObj = target == enEffectTarget.mine? script.EffPart[(int)part]:script.targetscript.EffPart[(int)part];
		}

		if(partObj == null)
			return;

		bool bLeft = (target == enEffectTarget.mine)? script.b_left: script.targetscript.b_left;

		Quaternion rot = partObj.transform.rotation;
		
		Vector3 pos = partObj.transform.position;


		if(bLeft) 
		{
			pos.x += offset.x;
			rot.eulerAngles = angle;
		}
		else 
		{
			if( bRot )
				rot.eulerAngles = Vector3.up*180f + angle;
			else
				rot.eulerAngles = angle;
			pos.x -= offset.x;
			// Facing right mirrors the depth of the spawn point as well as the x offset.
			pos.z *= -1;
		}
		
		pos.y += offset.y;
		pos.z += offset.z;

		GameObject effect = ResourcesMgr.instance.SpawnFx(prefab, pos, rot);
		
			
		if(scale > 0.0f)
			effect.transform.localScale = Vector3.one*scale;
		
			
		if(child)
		{
			GameObject attObj = (target == enEffectTarget.mine) ? thisobject:script.targetobject;
			effect.transform.parent = attObj.transform;

			if(!bLeft) 
			{
				effect.transform.localRotation *= Quaternion.Euler(new Vector3(180, 180, 0));
				// Effects parented to a right-facing character are flipped so they stay mirrored
				// with it.
				effect.transform.localScale = effect.transform.localScale*-1;
			}
		}
	}
	private void _Effect(GameObject[] prefabs, enEffectPart part, enEffectTarget target, Vector3 angle, Vector3 offset, float scale, bool child, bool bRot = true) {

		if(prefabs.Length == 0)
			return;

		if(HitData.tagEffectPart == enEffectPart.MAX)
			return;

		GameObject partObj;

		if(part == enEffectPart.shadow) {
			partObj = target == enEffectTarget.mine? script.GetObjectShadow():script.targetscript.GetObjectShadow();
		} else {
			partObj = target == enEffectTarget.mine? script.EffPart[(int)part]:script.targetscript.EffPart[(int)part];
		}

		if(partObj == null)
			return;

		bool bLeft = (target == enEffectTarget.mine)? script.b_left: script.targetscript.b_left;

		Quaternion rot = partObj.transform.rotation;
		
		Vector3 pos = partObj.transform.position;


		if(bLeft) 
		{
			pos.x += offset.x;
			rot.eulerAngles = angle;
		}
		else 
		{
			if( bRot )
				rot.eulerAngles = Vector3.up*180f + angle;
			else
				rot.eulerAngles = angle;
			pos.x -= offset.x;
			pos.z *= -1;
		}

		pos.y += offset.y;
		pos.z += offset.z;

		for(int i =0; i < prefabs.Length; ++i) {
			GameObject effect = ResourcesMgr.instance.SpawnFx(prefabs[i], pos, rot);
			
			
			if(scale > 0.0f)
				effect.transform.localScale = Vector3.one*scale;
				
			if(child)
			{
				GameObject attObj = (target == enEffectTarget.mine) ? thisobject:script.targetobject;
				effect.transform.parent = attObj.transform;
	
				if(!bLeft) 
				{
					effect.transform.localRotation *= Quaternion.Euler(new Vector3(180, 180, 0));
					effect.transform.localScale = effect.transform.localScale*-1;
				}
			}
		}
	}
	
	
	public void _Projectile(CProjectileData projectile, bool bRecv = false)
	{
		if(projectile.Prefab == null)
			return;
		
		bool bLeft = script.b_left;
		
		Quaternion rot = projectile.Prefab.transform.rotation;
		
		Vector3 pos = thisobject.transform.position;
		if(bLeft)
		{
			pos.x += projectile.VecOffset.x;		
			rot.eulerAngles = Vector3.zero;
		}
		else
		{
			rot.eulerAngles = Vector3.up*180f;
			pos.x -= projectile.VecOffset.x;
		}
		
		pos.y += projectile.VecOffset.y;
		
		pos.z += projectile.VecOffset.z;
		
		GameObject projobj = ResourcesMgr.instance.SpawnFx(projectile.Prefab, pos, rot);
		
		Missile missile = projobj.GetComponent<Missile>();
		if(missile != null)
		missile.SetProjectile(thisobject, script.targetobject, projectile, bRecv);
	}
	
}
