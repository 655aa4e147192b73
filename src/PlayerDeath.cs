using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// The component on each networked plane that MatchManager keeps in its list of players. Each
/// plane registers when it starts and leaves when it is destroyed, so a later match counts only
/// its own planes; this player's plane is out when it hits ground or water.
/// </summary>
public class PlayerDeath : NetworkBehaviour
{
    void Start()
    {
        MatchManager.AddPlayer(this);
    }

    void OnDestroy()
    {
        MatchManager.players.Remove(this);
    }

    /// <summary>
    /// Counts once, and only while this player still races (not after its own finish): stops the
    /// plane, takes it out of the match, so the plane left is the winner, and ends this player's
    /// race as a loss, after which a finish that arrives changes nothing.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        NetworkPlayer player = GetComponent<NetworkPlayer>();
        if (isLocalPlayer && !player.dead && !player.finished && (other.transform.tag == "Terrain" || other.transform.tag == "Water"))
        {
            player.dead = true;
            MatchManager.Winner(this);
            player.netManager.isLevelDone = true;
            player.netManager.LoseLevel();
        }
    }
}
