/// <summary>
/// Index of the first and second reward of a TournamentRewardTable row.
/// </summary>
public enum eTournamentReward
{
	eTournamentReward_0 = 0,
	eTournamentReward_1 = 1,
}
