/*
 * Lists conflict strategies numbered from zero: UseLongestPlaytime is 0, UseOriginal is 1 and
 * UseUnmerged is 2.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime,
		UseOriginal,
		UseUnmerged
	}
}
