/*
 * Declares the conflict handler signature: it receives an IConflictResolver plus two
 * metadata-and-data pairs, original and unmerged, and picks one through the resolver.
 */
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.SavedGame
{
	public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}
