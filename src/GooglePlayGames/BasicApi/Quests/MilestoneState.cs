/*
 * Lists milestone states numbered from one: NotStarted is 1, NotCompleted is 2,
 * CompletedNotClaimed is 3 and Claimed is 4.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum MilestoneState
	{
		NotStarted = 1,
		NotCompleted,
		CompletedNotClaimed,
		Claimed
	}
}
