using UnityEngine;

/// <summary>
/// eSceneType_MAX is the number of scenes, 6.
/// </summary>
public enum eSceneType
{
	eSceneType_Logo = 0,
	eSceneType_Start,
	eSceneType_Lobby,
	eSceneType_Room,
	eSceneType_Game,
	eSceneType_Loading,
	
	eSceneType_MAX,
}

public enum enMovDir
{
	stop = 0,
	run,
	back,
}

public enum enKeyEvent
{
	down = 0,
	press,
	up,
}

/// <summary>
/// Serializable so Unity can save it in fields; saved values are stored as numbers, so changing the
/// order would change data already saved.
/// </summary>
[System.Serializable]
public enum enDirect
{
	/// <summary>
	/// The eight directions run clockwise from the top, so adding 1 modulo MAX turns one step
	/// clockwise, TL (7) wrapping round to T (0).
	/// </summary>
	T = 0,
	F = T,
	TR,	
	R,	
	BR,	
	B,	
	BL,	
	L,	
	TL,
	MAX,
}

/// <summary>
/// Order differs from enDirect; the comments give the direction each key maps to, so convert
/// through that mapping, not by number.
/// </summary>
public enum enDirectKey
{
	left = 0,	//enDirect   :	L		
	right,	//enDirect   :	R	
	up,	//enDirect   :	T	
	down,	//enDirect   :	B	
	
	leftup,	//enDirect   :	TL
	leftdown,	//enDirect   :	BL
	rightup,	//enDirect   :	TR
	rightdown,	//enDirect   :	BR
	
	MAX,
}

public enum enActionKey
{
	A = 0,
	B,
	S,		
	
	MAX,
}

public enum enEffectTarget
{
	my = 0,
	mine = my,
	opponent,
}

public enum enAttackType
{
	top = 0,
	topMiddle,
	middle,
	bottom,
	trample,
	holdStand,	
	holdLie,
	none,
}

public enum enAttackProperty
{
	basic1 = 0,
	basic2,
	basic3,
	trip,
	hitup1,
	hitup2,
	hitup3,
	cri1,
	cri2,
	push,
	nock,	
	hold,	
	unblock,
	none,	
}

public enum enReactType
{
	stand = 0,
	avoid,
	lie,
	air,
	sit,
	unbeaten,
	fall,
	liebreak,
	defence,
	none,
	normal = none,
}

public enum enDamType
{
	None = 0,
	Hand,
	Foot,
}

public enum enDelayDamType
{
	None = 0,
	TimeDelay,
	CommandDelay,
	PlayDelay,
}

public enum enLinkType
{
	manual = 0,
	manual_hit,
	auto,
	auto_hit,
}

public enum enAniType
{
	none = 0,
	_none = none,
	block,
	jump,
	attack,
	react,
	dash,
	caught,
	land,
	_event,
}

/// <summary>
/// Values are implicit, so adding or moving a code renumbers every code after it; any stored or
/// sent code would then point at a different animation.
/// </summary>
public enum enAniCode
{
	Ready_Stand = 0,
	Ready_Sit,
	Ready_DefenceStand,
	Ready_DefenceSit,
	
	Move_Forward,	// 짧거나 긴거리 전진
	Move_Back,		// 짧거나 긴거리 후진.
	
	Move_ForwardSit,	// 앉아서 전진
	Move_BackSit,		// 앉아서 후진
	
	Block_Up,	
	Block_Down,
	
	Jump_ForwardDash,	// 앞으로 뛰어 대쉬
	Jump_BackDash,		// 뒤로 뛰어 대쉬

	Jump_Forward,		// 제자리에서뛰어서 전진
	Jump_Back,			// 제자리세로 뒤로 점프
	Jump_Stand,			// 제자리 점프	
	
	Dash_Forward,		// 대쉬
	Dash_Back,		// 대쉬
	
	Dash_Dodge,			// 대쉬 회피
	Special_Dodge01,	// 대쉬 회피01
	Special_Dodge02,	// 대쉬 회피02
	Special_Dodge03,	// 대쉬 회피03
	
	Attack_Basic01,
	Attack_Basic02,
	Attack_Basic03,
	/// <summary>
	/// Basic05 comes before Basic04 here, so numeric order does not follow the names.
	/// </summary>
	Attack_Basic05,	// hand
	Attack_Basic04,
	Attack_Basic06,	// trip
	Attack_Basic07,
	Attack_Basic08,
	Attack_Basic09,
	Attack_Basic10,
	Attack_Basic11,
	Attack_Basic12,
	Attack_Basic13,
	Attack_Basic14,
	Attack_Basic15A,
	Attack_Basic15B,
	Attack_Basic15C,
	Attack_Basic16,	// nock
	Attack_Basic17,	// hook1
	Attack_Basic18,	// hook2
	Attack_Basic19,	// hitup 1
	Attack_Basic19S,// hitup 2
	Attack_Basic20,
	Attack_Basic21,
	Attack_Basic22,
	Attack_Basic23,
	Attack_Basic24,
	Attack_Basic25,
	Attack_Basic26,
	Attack_Basic27,
	Attack_Basic28,
	Attack_Basic29,
	Attack_Basic30,
	Attack_Basic31,
	Attack_Basic32,
	Attack_Basic33,
	Attack_Basic34,
	Attack_Basic35,
	Attack_Basic36,
	Attack_Basic37,
	Attack_Basic38,
	Attack_Basic39,
	Attack_Basic40,
	
	Attack_Special01,
	Attack_Special02,
	Attack_Special03,
	
	React_Stand1,
	React_Stand2,
	React_Stand3,
	React_Sit1,
	React_Sit2,
	React_Sit3,
	
	React_Air1,	// 인접착지되어 다운 직전.
	React_Air2,
	React_Air3,
	
	React_Down,	// air에 이어지는 누우는 동작.
	React_Trip,	// 다운에서 연결되는 넘어짐.
	React_Hitup1,	// 제자리 가볍게 뜸.
	React_Hitup2,
	React_Hitup3,
	React_Cri1,	//200cm, 0pt. 돌아누웠다가 앉음.
	React_Cri2,	//200cm, 0pt. 누우려다가 앉음.
	React_Push,	//150cm, 0pt. 호흡빼앗김, 몸을펴는과정 없음.
	React_knock,	//150cm, 0pt. 호흡뺏김->몸펴기
	React_Defence1,
	React_Defence2,
	React_Defence3,	// 앉아서 방어해서 파훼.
	React_DefenceSit1,
	React_DefenceSit2,
	React_DefenceSit3,	// 방어 하다 서있는 상황에서 파훼.
	
	React_Death,
	Land_Jump,	// unblock 된 후 붕 뜸.
	Land_Fall,	// 지정되진 않으나, 뒤로 떨어짐.
	Land_Death,	// 갈리거나 Fall 됐을 때.
	Land_BreakFall,
	
	Event_BattleStart,
	Event_Win,
	React_PushAir,
	
	Attack_Cash,
	Attack_Provoke,
	
	Caught_01A,
	Caught_02A,
	Caught_03A,
	Caught_03B,
	Caught_03C,
	Caught_04A,
	Caught_04B,
	Caught_04C,
	Caught_04D,
	Caught_05A,
	Caught_06A,
	Caught_07A,
	Caught_07B,
	Caught_08A,
	Caught_08B,
	Caught_09A,
	Caught_10A,
	Caught_11A,
	Caught_12A,
	Caught_13A,
		
	/// <summary>
	/// MAX is the code count and is placed last so it can size per-animation tables.
	/// </summary>
	MAX,
}

public enum enSubAniCode
{
	SubAni_Idle = 0,
	
	SubAni_Jump,
	SubAni_Win,
	
	SubAni_MAX,
}


public enum enScreenEffect
{
	ready,
	ko,
	win,
	lose,
	timeout,
	cutscene,
	bossscene,
}

/// <summary>
/// MAX counts the attachment parts, 11, for sizing per-part arrays.
/// </summary>
public enum enEffectPart
{
    rh,     //오른손
    lh,     //왼손
    rf,     //오른발
    lf,     //왼발
    center, //중심축
    head,    //머리
    back,    //등
    land,    //착지지점
    wpr,     //무기0
    wpl,     //무기1
    shadow,  //그림자
    MAX,
}
