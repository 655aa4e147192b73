/*
 * Lists the outcomes of accepting a quest: Success is 0, and the six failure cases run from 1 to
 * 6.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum QuestAcceptStatus
	{
		Success = 0,
		BadInput,
		InternalError,
		NotAuthorized,
		Timeout,
		QuestNoLongerAvailable,
		QuestNotStarted
	}
}
