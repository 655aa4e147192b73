/*
 * Lists event visibility values numbered from one: Hidden is 1 and Revealed is 2.
 */
using GooglePlayGames.BasicApi.Events;

namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility
	{
		Hidden = 1,
		Revealed
	}
}
