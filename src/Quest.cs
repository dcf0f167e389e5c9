using UnityEngine;


/// <summary>
/// Numbers are given explicitly, presumably as stored data; keep existing values fixed and add new
/// types before eQuest_Type_Max, which is then 25.
/// </summary>
public enum eQuestType
{
	eQuest_Type_None = 0,
	eQuest_Type_Mode_Stage_Point = 1,	//스테이지 클리어 시 throw_score의 convert_factor만큼 점수 획득(본인 착지 횟수 제외)
	eQuest_Type_Mode_Stage_Clear = 2,		//스테이지 0~10라운드를 클리어
	eQuest_Type_ChMode_Stage_BonusClear = 3,			//챌린지모드 스테이지 보너스라운드를 클리어
	eQuest_Type_Mode_AllPoint = 4,		//모든 착지. 2캐릭. 본인 착지 횟수 제외
	eQuest_Type_Mode_Char_Win = 5,		//캐릭터 일반스테이지 승리. param1:char id	현재 캐릭터로 승리 시 / 캐릭터 아이디 : 128(mc수)부터
	eQuest_Type_WorldMode_Win = 6,		//월드모드 승리(레벨상관없이)
	eQuest_Type_WorldMode_RerayWin = 7,	//월드모드 전적 승리 시
	eQuest_Type_WorldMode_RevengeWin = 8,	//월드모드 원수 승리 시
	eQuest_Type_ChMode_Skill = 9,		//디펜스 시 스킬사용
	eQuest_Type_Mode_Combo = 10,			//콤보
	eQuest_Type_Mode_Skill_Combo = 11,//스킬 콤보 : 2
	eQuest_Type_Mode_InviteFriend = 12,	//친구 초대(참여) (param0:게임타입 LADDER = 3, FRIEND = 4)
	eQuest_Type_Mode_FriendSendHeart = 13,	//친구하트 보내기			
	eQuest_Type_Mode_TouchBoxOpen =14,	//터치박스 오픈						
	eQuest_Type_Mode_Item_Buy =15,		//아이템 구매				
	eQuest_Type_Mode_UpEnchant =16,		//아이템 강화 성공 시 param1:grade				
	eQuest_Type_Mode_LowEnchant =17,		//아이템 강화 실패				
	eQuest_Type_Mode_Item_Enchant =18,	//아이템 강화 1단계 이상				
	eQuest_Type_Mode_Item_Use =19,		//아이템 사용 				
	
	/// <summary>
	/// Per the comment, 1000 pencils give 10 points, so 2500 pencils give 20 points if only full
	/// blocks of 1000 count.
	/// </summary>
	eQuest_Type_Mode_Pencle =20,		//연필갯수 1000개 당 10points			
	/// <summary>
	/// 100 badges give 10 points; 350 badges would give 30 if only full blocks count.
	/// </summary>
	eQuest_Type_Mode_Badge =21,			//배지갯수 100개 당 10points			
	eQuest_Type_Mode_Gold =22,			//골드갯수 1000개 당 10points			
	
	eQuest_Type_Evade = 23,				//피격시 회피로 막은 횟수
	eQuest_Type_Command = 24,			//특수기를 성공시킨 횟수
	eQuest_Type_Max,
}

/// <summary>
/// eQuest_Mode_LADDER is 3 and eQuest_Mode_FRIEND is 4, the same game type numbers the InviteFriend
/// quest's param0 uses.
/// </summary>
public enum eQuestGameMode
{
	eQuest_Mode_All = 0,
	eQuest_Mode_Challange,	//챌리지모트
	eQuest_Mode_TimeAttack,	//타임어택모드
	eQuest_Mode_LADDER,		//일반대전
	eQuest_Mode_FRIEND,		//친선대전
	eQuest_Mode_MAX,
}

/// <summary>
/// Values run from zero with eQuest_Reward_Max last, so Max is the count, 10.
/// </summary>
public enum eQuestRewardType
{
	eQuest_Reward_None = 0,
	eQuest_Reward_Consume,			//소모품
	eQuest_Reward_Heart,			//하트
	eQuest_Reward_Badge,			//배지
	eQuest_Reward_Gem,				//보석
	eQuest_Reward_Gold,				//연필
	eQuest_Reward_Challange,		//챌린지 코인
	eQuest_Reward_TimeAttack,		//타임어택 코인
	eQuest_Reward_World,			//월드트로피
	eQuest_Reward_Acc,				//계정
	
	eQuest_Reward_Max,
}

public enum eQuestRank
{
	eQuest_Rank_None,	//등록되지 않은 퀘스트
	eQuest_Rank_First,	//일일
	eQuest_Rank_Second,	//전설 1~4
	eQuest_Rank_Third,	//전설 5이상
	eQuest_Rank_End,	//영원히 않끝남
}

/// <summary>
/// Per the comments, a quest moves through these states in order from None towards Complete;
/// eQuestComplete_Max counts them.
/// </summary>
public enum eQuestCompleteType
{
	eQuestComplete_None,	//퀘스트 완료안됨
	eQuestComplete_Issue,	//퀘스트만 완료(퀘스트 리스트에 완료체크)
	eQuestComplete_Reward,	//퀘스트 완료 후 보상 지급예정
	eQuestComplete_Reward_Complete,	//보상지급 처리 완료(리스트에서 없앰
	eQuestComplete_Complete,	//퀘스트와 보상지급까지 끝난
	eQuestComplete_Max,
}
