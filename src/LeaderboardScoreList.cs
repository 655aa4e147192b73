using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Scoreboard rows are rebuilt from scratch on each call, so rows for players who have since left
/// never linger.
/// </summary>
public class LeaderboardScoreList : MonoBehaviour
{
    public AIGameManager aiGameManager;

    public GameObject playerEntryPrefab;

    private void Start()
    {
        UpdateLeaderboard();
    }

    public void UpdateLeaderboard() 
    {
        // Destroy all existing Leaderboard ui
        while (transform.childCount > 0)
        {
            Transform c = transform.GetChild(0);
            // Detaching before Destroy matters because Destroy only takes effect at frame end;
            // without it childCount never drops and the loop never ends.
            c.SetParent(null);
            Destroy(c.gameObject);
        }

        // Instantiate list of players
        string[] playerNames = aiGameManager.GetPlayerNames("time");

        // Rows appear in the order the names are returned for "time".
        foreach (string playerName in playerNames)
        {
            // Instantiate UI for each player and set scores
            GameObject g = Instantiate(playerEntryPrefab);
            g.transform.SetParent(transform);

            g.transform.Find("PlayerPos").GetComponent<Text>().text = aiGameManager.GetScore(playerName, "rank").ToString();
            g.transform.Find("PlayerName").GetComponent<Text>().text = playerName;

            TimeSpan t = TimeSpan.FromSeconds(aiGameManager.GetScore(playerName, "time"));
            // The format covers minutes, seconds and milliseconds only, so whole hours are dropped
            // from longer times.
            g.transform.Find("PlayerTime").GetComponent<Text>().text = t.ToString(@"mm\:ss\:fff") + "s";
        }
    }
}
