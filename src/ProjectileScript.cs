/*
 * Moves a projectile along x at constant speed from where it was placed, deactivates it after it
 * covers its range, and resolves hits against the target player or the target's projectiles.
 * SetProjectile stores the owner, target, facing, damage and range, and derives speed from range
 * and time; Update dereferences the owner script, so SetProjectile must run first. In network
 * play, player hits are detected only when this client controls the owner, and that client sends
 * the hit or block packet. Projectiles are switched off with SetActive(false), never destroyed.
 */
using UnityEngine;

// AudioSource is needed, so we ensure that it is present.
[RequireComponent (typeof(AudioSource))]

public class ProjectileScript : MonoBehaviour
{
	public enAttackType tagAttackType = enAttackType.middle;
	public enAttackProperty tagAttackProperty;
	public enAniCode tagSpecialReact;
	public AudioClip Sound_Hit;

	public GameObject Prefab_EffectHit = null;
	public GameObject Prefab_EffectBlock = null;
	public GameObject Prefab_EffectDestroy = null;

	// 발사체가 있는 시간, 발사체가 있는 범위
	private float tmMoveTime, fMoveRange;

	// 초기 발사체 위치
	private Vector3 m_VecStartPos;
	/// <summary>
	/// Units per second: a range of 6 over 0.5 s gives 12.
	/// </summary>
	private float m_fMoveSpeed;
	private bool m_bLeft;

	// 자신, 적
	private GameObject m_ObjMy = null;
	private PlayerScript m_ScrMy = null;

	private GameObject m_ObjTarget = null;
	private PlayerScript m_ScrTarget = null;

	private float m_fStartHeight;

	// 데미지, 자동 폭파
	private float fDamVal;
	private bool bHit;
	private enDamType m_damtype;
	public float tmAniStop = 0.1f;

	void Start()
	{
		// Start runs on the first frame, so it re-captures the start position from wherever the
		// object is at that point.
		m_VecStartPos = transform.position;
		m_fMoveSpeed = fMoveRange / tmMoveTime;
		bHit = false;
	}

	void Update ()
	{
		if (bHit)
		{
			return;
		}

		// Movement pauses while the owner's animation is stopped, so the projectile freezes along
		// with its owner.
		if (!m_ScrMy.AniComponent.IsAniStopNow())
		{
			// m_bLeft means travelling toward +x; the same flag picks the rotation in
			// SetProjectile and _Effect.
			if (m_bLeft)
				transform.position += Vector3.right * (m_fMoveSpeed * Time.deltaTime);
			else
				transform.position -= Vector3.right * (m_fMoveSpeed * Time.deltaTime);
		}

		// Distance is measured on x only: starting at x 2 with range 6, it deactivates at x 8.
		if (Mathf.Abs(m_VecStartPos.x - transform.position.x) >= fMoveRange)
		{
			gameObject.SetActive(false);
			bHit = false;
		}

		// CollisionTarget is called for its side effects; the return only ends the frame.
		if (!m_ScrMy.AniComponent.IsAniStopNow() && CollisionTarget())
			return;
	}

	public void SetProjectile( GameObject ObjMy, GameObject ObjTar, enDamType damtype, float dam, float moverange, float movetime )
	{
		m_ObjMy = ObjMy;
		m_ScrMy = ObjMy.GetComponent<PlayerScript> ();

		m_ObjTarget = ObjTar;
		m_ScrTarget = ObjTar.GetComponent<PlayerScript> ();

		m_bLeft = m_ScrMy.b_left;

		if (m_bLeft)
			transform.localEulerAngles = Vector3.zero;
		else
			transform.localEulerAngles = new Vector3(0, 180, 0);

		// The owner's height at firing; _Collision tests the target player against this value, not
		// against the projectile's own y.
		m_fStartHeight = m_ObjMy.transform.position.y;

		fDamVal = dam;
		m_damtype = damtype;

		fMoveRange = moverange;
		tmMoveTime = movetime;

		m_VecStartPos = transform.position;
		m_fMoveSpeed = fMoveRange / tmMoveTime;
		bHit = false;
	}

	private void _Effect(GameObject prefab, bool hit)
	{
		Quaternion qt = prefab.transform.rotation;
		float angle = m_bLeft ? 0 : 180;

		qt = Quaternion.Euler(0, angle, 0);
        ResourcesMgr.instance.SpawnFx(prefab, transform.position, qt);
	}

	public void DestroyObject()
	{
        if (Prefab_EffectDestroy)
		_Effect (Prefab_EffectDestroy, false);

		gameObject.SetActive(false);
		bHit = false;
	}

	public bool CollisionTarget()
	{
		// Player hits are checked offline or when this client controls the owner; otherwise only
		// projectile clashes are checked.
		if (!MyInfoMgr.instance.IsNetworkPlay() || m_ScrMy.bControl)
		{
			// Passing -1 tells HitTarget to keep the damage stored by SetProjectile.
			if (_Collision (m_ObjTarget, false))
			{
				// 발사체 충돌
				HitTarget(m_ScrTarget.IsBlockingNow(), -1f);
				return true;
			}
		}

		// Opposing projectiles are found by the target's tag plus "_projectile"; the first one
		// that overlaps deactivates both projectiles.
		GameObject[] obj = GameObject.FindGameObjectsWithTag (m_ObjTarget.tag+"_projectile");
		foreach (GameObject p in obj)
		{
			if (_Collision (p, true))
			{
				DestroyObject();
				p.GetComponent<ProjectileScript>().DestroyObject();
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Overlap is a 0.5-unit window on both x and y: dx 0.4 with dy 0.6 is a miss.
	/// </summary>
	private bool _Collision (GameObject target, bool proj)
	{
		// X좌표가 0.5이상 차이나면
		if (Mathf.Abs(transform.position.x - target.transform.position.x) > 0.5f)
		{
			return false;
		}

		// Y좌표가 0.5이상 차이나면
		if (Mathf.Abs((proj ? transform.position.y : m_fStartHeight) - target.transform.position.y) > 0.5f)
		{
			return false;
		}

		// 적이 발사체를 맞출 수 없을 때
		if (!proj)
		{
			// The player cannot be hit while reacting with lie, liebreak, avoid or unbeaten;
			// projectile clashes skip this check.
			if (m_ScrTarget.GetReactType () == enReactType.lie ||
			    m_ScrTarget.GetReactType () == enReactType.liebreak ||
			    m_ScrTarget.GetReactType () == enReactType.avoid ||
			    m_ScrTarget.GetReactType () == enReactType.unbeaten)
			{
				return false;
			}
		}
		
		return true;
	}
	
	public void HitTarget(bool bBlock, float fDam)
	{
		if(bBlock)
		{
			if (Prefab_EffectBlock)
				_Effect (Prefab_EffectBlock, false);

			// A block plays the block effect and calls RecvBlock; no damage is applied.
			m_ScrTarget.RecvBlock (tagAttackProperty, tmAniStop);

			// send projectile block msg
			if (MyInfoMgr.instance.IsNetworkPlay () && m_ScrMy.bControl)
				SendPacket.instance.SendMsg_ProjectileBlock (
					m_ObjTarget.transform.position.x,
					m_ObjTarget.transform.position.y,
					m_ScrMy.f_verticalSpeed );
		}
		else
		{
			if (Prefab_EffectHit)
				_Effect (Prefab_EffectHit, true);

			// A negative fDam keeps the stored damage; any other value overwrites it.
			fDamVal = fDam < 0f ? fDamVal : fDam;
			// The returned animation code is sent as a uint in the network hit message.
			enAniCode hitCode = m_ScrTarget.RecvHit(m_damtype, fDamVal, 0f, tagSpecialReact, tagAttackProperty, tmAniStop, enAniCode.Ready_Stand, 0f, Sound_Hit);

			// send projectile hit msg
			if (MyInfoMgr.instance.IsNetworkPlay () && m_ScrMy.bControl)
				SendPacket.instance.SendMsg_ProjectileHit (
					m_damtype,
					fDamVal, 0f,
					(uint)hitCode,
					m_ObjTarget.transform.position.x,
					m_ObjTarget.transform.position.y,
					m_ScrMy.f_verticalSpeed, m_ScrTarget.IsDead() );
		}
		
		// Both outcomes deactivate the projectile.
		gameObject.SetActive(false);
		bHit = false;
	}
}
