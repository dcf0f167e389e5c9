using UnityEngine;

/// <summary>
/// One action of a fighter, set in the inspector on PlayerScript's AniInfo_* fields. Times are
/// seconds from the start of the animation.
/// </summary>
[System.Serializable]
public class CAniInfo
{
	public AnimationClip AniClip;
	public float SkipTime;
	public int nNeedSkillPoint;
	public int nPriority;			// 1 goes first; 0 is never chosen by input or AI
	public float tmDstStopTime;
	public float tmDeathSkipTime;
	public bool bMustHit;
	public bool bNotIncreaseMySp;
	public float fTagetCatchDistance;
	public bool bCheckDistanceBefore;

	public CAniKeyData KeyData;
	public CAniLinkData LinkActionData;
	public CAniHitData[] HitData;
	public CAniMovData[] MovData;
	public CAniReactData[] ReactData;
	public CProjectileData[] ProjectileData;
	public CEffectData[] EffData;
	public CAniSndData[] SndData;
	public CColorData[] ColorData;
	public CCameraZoomData[] CameraZoomData;

	private enAniCode tagAniCode;
	private enAniType tagAniType;
	/// <summary>
	/// -1 marks the reach as not yet computed. CalcDistActable always leaves it at 0 or above, so
	/// the getters compute it at most once unless PreCalcDataForAI recomputes it.
	/// </summary>
	private float fDistHorActable = -1.0f;
	private float fDistVecActable;
	private float tmNextActionTime;

	public enAniCode GetAniCode() { return tagAniCode; }
	public void SetAniCode(enAniCode code) { tagAniCode = code; }
	public enAniType GetAniType() { return tagAniType; }
	public void SetAniType(enAniType type) { tagAniType = type; }

	public bool IsHoldAttack()
	{
		foreach(CAniHitData hit in HitData)
			if(hit.tagAttackProperty == enAttackProperty.hold)
				return true;
		return false;
	}

	// An attack with an unbeaten section cannot be interrupted there.
	public bool IsUnbeatenAttack()
	{
		if(tagAniType != enAniType.attack)
			return false;
		foreach(CAniReactData react in ReactData)
			if(react.tagReactType == enReactType.unbeaten)
				return true;
		return false;
	}

	// The lower the rank, the bigger the number; callers keep the biggest.
	public int GetPriorityNum()
	{
		// Example: nPriority 1 gives MAX − 1 and nPriority 3 gives MAX − 3, so 1 outranks 3. While
		// nPriority stays below MAX, any positive priority beats the 0 of an unranked action.
		return nPriority > 0 ? (int)enAniCode.MAX - nPriority : 0;
	}

	public float GetDistHorActable4ai()
	{
		if(fDistHorActable < 0.0f)
			CalcDistActable();
		return fDistHorActable;
	}

	public float GetDistVecActable4ai()
	{
		// The horizontal field serves as the flag for both values, because CalcDistActable sets
		// them together.
		if(fDistHorActable < 0.0f)
			CalcDistActable();
		return fDistVecActable;
	}

	public void PreCalcDataForAI(int nAiLevel, float tmNow)
	{
		// Recomputes the reach even when it is cached, and makes the action usable from tmNow on.
		CalcDistActable();
		tmNextActionTime = tmNow;
	}

	public float GetNextActionTime()
	{
		return tmNextActionTime;
	}

	/// <summary>
	/// The AI waits 0.5 s less per level before using the action again (none from level 10),
	/// counted after the animation unless the action was passed over.
	/// </summary>
	public void SetNextActionTime(int nAiLevel, float tmNow, bool bPassed = false)
	{
		// Example: level 4 waits (10 − 4) × 0.5 = 3 s and level 12 waits 0. With a 1.2 s clip and
		// bPassed false, level 4 waits 4.2 s.
		float tmDelay = Mathf.Max(0, 10 - nAiLevel) * 0.5f;
		if(!bPassed && AniClip)
			tmDelay += AniClip.length;
		tmNextActionTime = tmNow + tmDelay;
	}

	// Reach: each hit's range plus the forward movement made before it lands, and each
	// projectile's flight.
	private void CalcDistActable()
	{
		fDistHorActable = 0.0f;
		fDistVecActable = 0.0f;
		foreach(CAniHitData hit in HitData)
		{
			float fMove = 0.0f;
			foreach(CAniMovData mov in MovData)
				if(mov.tmMoveEnd > mov.tmMoveStart)
					fMove += mov.fHorSpeed * Mathf.Clamp((hit.tmAttackHit - mov.tmMoveStart) / (mov.tmMoveEnd - mov.tmMoveStart), 0.0f, 1.0f);
			fDistHorActable = Mathf.Max(fDistHorActable, hit.fHorRange + fMove);
			// The widest hit sets the reach, and the vertical reach takes no movement into
			// account.
			fDistVecActable = Mathf.Max(fDistVecActable, hit.fVecRange);
		}
		foreach(CProjectileData projectile in ProjectileData)
			fDistHorActable = Mathf.Max(fDistHorActable, projectile.VecOffset.x + projectile.fMoveRange);
	}
}

[System.Serializable]
public class CAniKeyData
{
	public enDirectKey[] tagDirectButton;
	public enActionKey tagActionButton;
	public enKeyEvent tagActionButtonEvent;
	public float tmActionButtonPressTime;
	public enReactType tagMyReactType = enReactType.none;
	public enReactType tagTargetReactType = enReactType.none;
	public enAniCode[] tagMyWorkingAniCode;
	public enAniType tagMyWorkingAniType;
}

[System.Serializable]
public class CAniLinkData
{
	public enAniCode[] tagAniCode;
	public enLinkType tagLinkType;
	public float tmLinkTime;
}

[System.Serializable]
public class CAniHitData
{
	public float tmAttackHit;
	public float DamVal;
	public float AllDamVal;
	public string strCubicIndex;
	public enDamType DamType;
	public enDelayDamType DelayType;
	public float tmDelayTime;
	public enAttackType tagAttackType;
	public enAttackProperty tagAttackProperty;
	public enAniCode tagSpecialReact;
	public float fHorRange;
	public float fVecRange;
	public float tmAniStop;
	public float tmReactionSkipAlphaTime;
	public int nRepeatCount;
	public float tmRepeatTerm;
	public bool bRepeatFirstBreak;
	public GameObject[] Effect_Hit;
	public GameObject[] Effect_Block;
	public enEffectPart tagEffectPart;
	public enEffectTarget tagEffectTarget;
	public Vector3 VecEffectOffset;
	public Vector3 VecEffectAngle;
	public AudioClip Sound_Hit;
}

[System.Serializable]
public class CAniMovData
{
	public float tmMoveStart;
	public float tmMoveEnd;
	public float fHorSpeed;			// distance over the section
	public float fVerSpeed;
	public float fGravity;
}

[System.Serializable]
public class CAniReactData
{
	public float tmSectionStart;
	public float tmSectionEnd;
	public enReactType tagReactType;
}

[System.Serializable]
public class CProjectileData
{
	public float tmTime;
	public GameObject Prefab;
	public Vector3 VecOffset;
	public enDamType DamType;
	public float DamVal;
	public float AllDamVal;
	public string strCubicIndex;
	public float fMoveRange;
	public float tmMoveTime;
}

[System.Serializable]
public class CEffectData
{
	public float tmTime;
	public GameObject Prefab;
	public enEffectPart tagPart;
	public enEffectTarget tagTarget;
	public Vector3 VecOffset;
	public Vector3 VecAngle;
	public float fScale;
	public bool bChild;
	public bool bRot = true;
}

[System.Serializable]
public class CAniSndData
{
	public float tmSndPlayTime;
	public AudioClip SndClip;
}

[System.Serializable]
public class CColorData
{
	public float tmStartTime;
	public float tmEndTime;			// duration
	public Color color;
	public bool bCharacter;
}

[System.Serializable]
public class CCameraZoomData
{
	public float tmStartTime;
	public float tmDelayTime;
	public float fDistanceX;
	public float fDistanceZ;
}
