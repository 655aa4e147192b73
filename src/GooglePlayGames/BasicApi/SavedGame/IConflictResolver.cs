/*
 * Declares the resolver through which a conflict handler names the chosen ISavedGameMetadata.
 */
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public interface IConflictResolver
	{
		void ChooseMetadata(ISavedGameMetadata chosenMetadata);
	}
}
