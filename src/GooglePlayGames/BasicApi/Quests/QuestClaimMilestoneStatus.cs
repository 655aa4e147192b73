/*
 * Lists the outcomes of claiming a milestone: Success is 0, and the six failure cases run from 1
 * to 6.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum QuestClaimMilestoneStatus
	{
		Success = 0,
		BadInput,
		InternalError,
		NotAuthorized,
		Timeout,
		MilestoneAlreadyClaimed,
		MilestoneClaimFailed
	}
}
