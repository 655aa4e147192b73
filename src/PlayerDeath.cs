using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The component on each networked plane that MatchManager keeps in its list of players. Each
/// plane registers when it starts; this player's plane is out when it hits ground or water.
/// </summary>
public class PlayerDeath : NetworkBehaviour
{
    void Start()
    {
        MatchManager.AddPlayer(this);
    }

    /// <summary>
    /// Stops the plane, takes it out of the match, so the plane left is the winner, and ends this
    /// player's race as a loss.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (isLocalPlayer && (other.transform.tag == "Terrain" || other.transform.tag == "Water"))
        {
            NetworkPlayer player = GetComponent<NetworkPlayer>();
            player.dead = true;
            MatchManager.Winner(this);
            player.netManager.LoseLevel();
        }
    }
}
