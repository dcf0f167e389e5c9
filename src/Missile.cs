using UnityEngine;
public class Missile : MonoBehaviour
{
	// 발사체를 구분하는 타입
	// 발사체가 서로를 공격하는 타입 미사일
	// 플레이어를 공격하는 일반 발사체
	public enAttackType tagAttackType = enAttackType.middle;

	// 공격 속성, 공유(불꽃), 냉기, 파이어, 번개, 직격 등
    public enAttackProperty tagAttackProperty;

	// 별경직 방향에 필요한 변수
	public enAniCode tagSpecialReact;
	
	// 별경직 멈춰지는 시간
	public float tmAniStop = 0.1f;
	
	// 히트시 출력할 사운드 Unity Audio
	public AudioClip Sound_Hit;
	
	// 히트시 출력할 이펙트 Unity Prefab
	public GameObject Prefab_EffectHit;

	// 방어시 출력할 이펙트 Unity Prefab
	public GameObject Prefab_EffectBlock;
	
	// 파괴시 출력할 이펙트 Unity Prefab
	public GameObject Prefab_EffectDestroy;

	PlayerScript m_ScrMy;

	GameObject m_ObjTarget;
	PlayerScript m_ScrTarget;
		
	// true] 왼쪽
	bool b_left;

	// Target에게 명령어를 전송 했는지?
	bool bCalledTargat;

	// Target과의 거리 체크
	bool bBetween;

	// 터치를 받을 수 있는지에 대한 조건
	bool bHitControl;
	
	// 발사체의 배율
	private float m_fDamge;
	
	// 발사체의 이동 속도
	private float m_fMoveSpeed;

	// 발사체의 이동 시간
	private float m_fMoveTime;

	// 발사체가 이동해야하는 길이
	private float m_fMoveRange;
	
	// Position Val
	private Vector3 m_VecStartPos;

	// Host Player Object
	private GameObject m_HostObj;

	// 발사체의 데미지 타입
	private enDamType m_damtype;

	// xls Data row값 사용
	private CProjectileData m_ProjectileData;

	private void Start()
	{
		m_VecStartPos = transform.position;
		// Speed is range over time. For example, a range of 10 over 0.5 seconds gives 20 units per
		// second.
		m_fMoveSpeed = m_fMoveRange / m_fMoveTime;
		bBetween = true;

		BoxCollider CurColider = gameObject.GetComponent<BoxCollider>();
		CurColider.center = new Vector3(0, 0, 0);
		// The collider length grows with speed and shrinks with scale, so a fast missile still
		// overlaps its target between frames. At scale 0.7 and speed 20, the width is 24.
		CurColider.size = new Vector3(1.2f * (0.7f / transform.localScale.x) * m_fMoveSpeed, 0.1f, 1);
	}
	
	// 발사체 설정 ObjMy : 발사한 플레이어, ObjTar : 대상 플레이어, projectile : 발사체 Data, bRecv : 상대에게서 받은 발사체인지
	public void SetProjectile(GameObject ObjMy, GameObject ObjTar, CProjectileData projectile, bool bRecv)
	{
        m_HostObj = ObjMy;
		m_ScrMy = m_HostObj.GetComponent<PlayerScript>();

		m_ObjTarget = ObjTar;
		m_ScrTarget = ObjTar.GetComponent<PlayerScript>();

		m_ProjectileData = projectile;

        m_fDamge = projectile.DamVal;
		m_damtype = projectile.DamType;
		
		b_left = m_HostObj.GetComponent<PlayerScript>().b_left;
		
		if(b_left)
			transform.localEulerAngles = Vector3.zero;
		else
			transform.localEulerAngles = new Vector3(0, 180, 0);
			
		m_fMoveRange = projectile.fMoveRange;

		m_fMoveTime = projectile.tmMoveTime;

		m_fMoveSpeed = m_fMoveRange / m_fMoveTime;

		bCalledTargat = false;
		// In network play the target is treated as already alerted, so the AI dodge check never
		// runs.
		if(MyInfoMgr.instance.IsNetworkPlay())
			bCalledTargat = true;

		bHitControl = false;
		// Only the controlling side, or offline play, applies hits locally. The other side learns
		// of hits from packets.
		if(MyInfoMgr.instance.IsNetworkPlay() == false || m_ScrMy.bControl)
			bHitControl = true;

		bBetween = true;
		
		// 미사일 콤보수 카운터 진행
		m_ScrMy.m_nMissileCount ++;
		
		// 미사일 최대치 계산
	  	if(bRecv){
			// 전체
			if(m_ScrMy.m_nMissileCount > MyInfoMgr.instance.MissileCountRecv)
				MyInfoMgr.instance.MissileCountRecv = m_ScrMy.m_nMissileCount;
		}else{
			// 로컬
			if(m_ScrMy.m_nMissileCount > MyInfoMgr.instance.MissileCountMy)
				MyInfoMgr.instance.MissileCountMy = m_ScrMy.m_nMissileCount;

			// 20개 이상 미사일 HACK CHECK
			// 연습모드가 아닐 때 실행한다...
			if( MyInfoMgr.instance.MissileCountMy >= 20 && MyInfoMgr.instance.m_GameMode != MyMode.PRACTICE_MODE ){
				// 핵체크 명령어
				Protocol.hack_report msg = new Protocol.hack_report();
				msg.m_bIsRooting = MyInfoMgr.instance.RootingMy;
				msg.m_iMissileCount = MyInfoMgr.instance.MissileCountMy;
				msg.m_strNickName = MyInfoMgr.instance.Nickname;
				msg.m_strID = MyInfoMgr.instance.Myinfo.m_ID;
				SendPacket.instance.RequestHackMissileLog( msg );

				// 네트워크에서 사용중인 작업 취소가 되었기에 게임 재시작을 알려야함
				if( MyInfoMgr.instance.IsNetworkPlay() ) SendPacket.instance.ReportGiveupMatch();
				TableManager.instance.GameQuit();
			}
		}
	}
	
	
	
	private void Update()
	{
		if(b_left)
		{
			// The missile freezes while the shooter's animation is in hit stop.
			if(!m_ScrMy.AniComponent.IsAniStopNow())
				transform.position += Vector3.right * (m_fMoveSpeed * Time.deltaTime);

			if(bBetween == true)
			{
				if(m_ObjTarget.transform.position.x < transform.position.x)
				{
					bBetween = false;
					m_ScrMy.m_nMissileCount --;
				}
			}
        }else{
			if(!m_ScrMy.AniComponent.IsAniStopNow())
				transform.position -= Vector3.right * (m_fMoveSpeed * Time.deltaTime);

			if(bBetween == true)
			{
				if(m_ObjTarget.transform.position.x > transform.position.x)
				{
					bBetween = false;
					m_ScrMy.m_nMissileCount --;
				}
			}
		}
		
		// Past its move range the missile removes itself.
		if(Mathf.Abs(m_VecStartPos.x - transform.position.x) >= m_fMoveRange)
			DestroyObject();
	}


	private bool CheckCollisionToTarget(PlayerScript enemy)
	{
		// Lying, getting up, evading, invincible or dead targets cannot be struck.
		if(enemy.GetReactType() == enReactType.lie
			|| enemy.GetReactType() == enReactType.liebreak
			|| enemy.GetReactType() == enReactType.avoid
			|| enemy.GetReactType() == enReactType.unbeaten)
			return false;

		if(enemy.IsDead())
			return false;

		return true;
	}

	public void OnTriggerEnter(Collider coll)
	{
	}
	
	public void OnTriggerStay(Collider coll)
	{
		// The shooter's own collider is ignored.
		if(m_HostObj == coll.gameObject)
			return;

		float fDis = Mathf.Abs(coll.transform.position.x - transform.position.x);
		float fCheckDis = 0.5f;
		
		Missile projectileTarget = coll.gameObject.GetComponent<Missile>();
		if(projectileTarget != null)		// 적이 발사체인가?
		{
			if(projectileTarget.m_HostObj == m_HostObj)	// my temp shot -> unit etc..
				return;

			// Two missiles from different shooters cancel each other within 0.5 units along x.
			if(fDis < fCheckDis)
			{
				projectileTarget.DestroyObject();
				DestroyObject();
			}

			return;
		}
		
		// An airborne target needs a closer hit, within 0.2 instead of 0.5 units.
		if(m_ScrTarget.IsAir())
			fCheckDis = 0.2f;
		
		// 아군 or 적을 캐치한 경우 작동
		if((fDis < fCheckDis) && bCalledTargat)	// <- 미사일 특정 지점이 Target과 닿을때 발동
		{
			PlayerScript Enemytemp = coll.gameObject.GetComponent<PlayerScript>();
			if(Enemytemp != null)					// Target이 Player인 경우
			{
				if(CheckCollisionToTarget(Enemytemp))
				{
					if(bHitControl)
					{
						// The block state is sampled at the moment of impact and also stored on
						// the target.
						Enemytemp.m_bMissileBlock = Enemytemp.IsBlockingNow();
						HitTarget(Enemytemp.m_bMissileBlock, -1.0f);
					}

					DestroyObject();
				}
			}
		}
		else
		{
			PlayerScript Enemytemp = coll.gameObject.GetComponent<PlayerScript>();
			// The offline AI is alerted once per missile. It gets a true flag when the missile is
			// more than 1.5 units away and false when closer.
			if(MyInfoMgr.instance.IsNetworkPlay() == false && bCalledTargat == false)
			{
				PlayerAIScript EnemytempAI = coll.gameObject.GetComponent<PlayerAIScript>();
				bCalledTargat = true;

				if(EnemytempAI != null)
				if(CheckCollisionToTarget(Enemytemp))
				{
					if(Mathf.Abs(coll.transform.position.x - transform.position.x) > 1.5f)
						EnemytempAI.ActAIAvoidProjectile(true);
					else
						EnemytempAI.ActAIAvoidProjectile(false);
				}
			}
			
			if(Enemytemp != null && CheckCollisionToTarget(Enemytemp))
				Enemytemp.m_bMissileBlock = Enemytemp.IsBlockingNow();
		}

		
	}
	
	private void _Effect(GameObject prefab, bool hit) {
		Quaternion rot = prefab.transform.rotation;
		float fdeg = b_left ? 0 : 180;
		rot = Quaternion.Euler(0f, fdeg, 0f);
        ResourcesMgr.instance.SpawnFx(prefab, transform.position, rot);
	}
	
	public void DestroyObject()
	{
		if (Prefab_EffectDestroy)
		{
			_Effect(Prefab_EffectDestroy, false);
		}

		// SetActive false 상태일 때 오브젝트 소멸되는 것으로 보여짐... DestoryObject는 미사용 중
		gameObject.SetActive(false);
	
		if(bBetween == true)
			m_ScrMy.m_nMissileCount --;
		bCalledTargat = false;
	}
	
	public void HitTarget(bool bBlock, float fDam)
	{
		if(bBlock)	// 방어 당함
		{
			if (Prefab_EffectBlock)
			{
				_Effect(Prefab_EffectBlock, false);
			}

			if(MyInfoMgr.instance.IsNetworkPlay() == false || m_ScrTarget.bControl == false) {
				m_ScrTarget.RecvBlock( tagAttackProperty, tmAniStop );
			}
			
			if(MyInfoMgr.instance.IsNetworkPlay() && m_ScrMy.bControl)
				SendPacket.instance.SendMsg_ProjectileBlock(m_ObjTarget.transform.position.x, m_ObjTarget.transform.position.y, m_ScrTarget.f_verticalSpeed);
		}
		else	// 맞음
		{
			if(Prefab_EffectHit)
			{
				_Effect(Prefab_EffectHit, true);
			}

			// A negative fDam keeps the projectile's table damage.
			if(fDam < 0.0f)
				m_fDamge = m_fDamge;
			else
				m_fDamge = fDam;

			enAniCode AniWatch = enAniCode.Ready_Stand;
			
			
			float fRealDamge = m_ScrMy.AniComponent.CalcCubicDamage(m_ProjectileData.strCubicIndex, m_ProjectileData.AllDamVal);

			if(MyInfoMgr.instance.IsNetworkPlay() == false || m_ScrTarget.bControl == false)
			{
				AniWatch = m_ScrTarget.RecvHit(m_damtype, m_fDamge, fRealDamge, tagSpecialReact, tagAttackProperty, tmAniStop, enAniCode.Ready_Stand, 0.0f, Sound_Hit, false, enAniCode.MAX, 0);

				// Timer계산
				float tmGlobalTime = m_ScrMy.tmGlobalTime;

				// 콤보 타임을 계산해서 5초 안이면 콤보 증가, 5초가 지났으면 1콤보로 초기화
				if(tmGlobalTime > m_ScrMy.AniComponent.tmLastComboTime + 5.0f)
					m_ScrMy.AniComponent.nComboCount = 1;
				else
					m_ScrMy.AniComponent.nComboCount ++;

				// 콤보 타임을 계산해서 시스템 멈춘 시간 + 데미지 정도를 합해서 계산
				m_ScrMy.AniComponent.tmLastComboTime = tmGlobalTime + m_ScrMy.AniComponent.HitData.tmAniStop;

				if(m_ScrMy.bControl == true){
					m_ScrMy.CreateComboEffect(m_ScrMy.AniComponent.nComboCount);
				}
			}

			if(MyInfoMgr.instance.IsNetworkPlay() && m_ScrMy.bControl)
			{
				SendPacket.instance.SendMsg_ProjectileHit(m_damtype, m_fDamge, fRealDamge, (uint)AniWatch, m_ObjTarget.transform.position.x, m_ObjTarget.transform.position.y, m_ScrTarget.f_verticalSpeed, m_ScrTarget.IsDead());
			}
		}

		// 공격이 닿으면 총알은 사라짐
		gameObject.SetActive(false);
	}
}
