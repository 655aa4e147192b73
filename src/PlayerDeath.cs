using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The component on each networked plane that MatchManager keeps in its list of players.
/// </summary>
public class PlayerDeath : NetworkBehaviour
{
}
