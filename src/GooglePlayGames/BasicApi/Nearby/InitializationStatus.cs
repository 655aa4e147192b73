/*
 * Lists initialization outcomes: Success is 0, VersionUpdateRequired is 1 and InternalError is 2.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
	public enum InitializationStatus
	{
		Success = 0,
		VersionUpdateRequired,
		InternalError
	}
}
