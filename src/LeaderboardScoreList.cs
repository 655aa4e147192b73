/*
 * Rebuilds this object's leaderboard rows from the AI game manager: it removes every existing
 * child row, then adds one prefab row per returned name and fills in rank, name and time. Start
 * runs it once, and it can be rerun at any time.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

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
            Transform child = transform.GetChild(0);
            // Destroy only takes effect at the end of the frame, so detaching first is what lets
            // childCount drop and the loop finish.
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        // Instantiate list of players
        string[] playerNames = aiGameManager.GetPlayerNames("time");

        foreach (string playerName in playerNames)
        {
            // Instantiate UI for each player and set scores
            GameObject playerEntry = Instantiate(playerEntryPrefab);
            playerEntry.transform.SetParent(transform);

            playerEntry.transform.Find("PlayerPos").GetComponent<Text>().text = aiGameManager.GetScore(playerName, "rank").ToString();
            playerEntry.transform.Find("PlayerName").GetComponent<Text>().text = playerName;

            // Example: 75.5 seconds shows as 01:15:500s; whole hours are dropped by the mm format.
            TimeSpan playerTime = TimeSpan.FromSeconds(aiGameManager.GetScore(playerName, "time"));
            playerEntry.transform.Find("PlayerTime").GetComponent<Text>().text = playerTime.ToString(@"mm\:ss\:fff") + "s";
        }
    }
}
