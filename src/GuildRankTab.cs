/// <summary>
/// Guild member ranks (GuildRate ID): 1 master, 2 sub-master.
/// </summary>
public enum GuildRankTab
{
	eRank_GuildMaster = 1,
	eRank_GuildMatern = 2,
}
