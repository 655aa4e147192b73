/*
 * Lists quest lifecycle states numbered from one, running from Upcoming at 1 to Failed at 6.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum QuestState
	{
		Upcoming = 1,
		Open,
		Accepted,
		Completed,
		Expired,
		Failed
	}
}
