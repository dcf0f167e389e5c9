/// <summary>
/// QuestTable Type, as eQuestType.
/// </summary>
public enum enQuestType
{
	NORMAL_POINT = 1,
	NORMAL_ROUND = 2,
	BOUNS_ROUND = 3,
	WIN = 5,
	ACTION = 9,
	MAX_COM_COUNT = 10,
	COM_COUNT = 11,
	ITEM_USE = 19,
	AVOID = 23,
	HIT = 24,
}

/// <summary>
/// QuestTable Mod, as eQuestGameMode.
/// </summary>
public enum enQuestModeType
{
	ALL = 0,
	AI = 1,
	TIME = 2,
	LADDER = 3,
	PVP = 4,
}

/// <summary>
/// quest_info.m_iQuestCompleteType, as eQuestCompleteType: 1 in progress, 2 done and waiting for the reward.
/// </summary>
public enum enQuestCompleteType
{
	NON_COMPLETE = 1,
	COMPLETE = 2,
}

public enum eQUEST_STATE
{
	QUEST_STATE_PROGRESS = 1,
	QUEST_STATE_COMPLETE = 2,
}
