/*
 * Declares the handler signature for a TurnBasedMatch, paired with a flag telling whether it
 * should launch automatically.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
