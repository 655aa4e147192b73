// Scene 0's Play Games part: the signed-in player's name and picture, hidden until sign-in fills
// them, and LeaderboardManager's row prefab (rank, name and time texts).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void HangarPlayGames()
    {
        Make("GPSNameText", null, typeof(Text)).GetComponent<Text>().enabled = false;
        Make("GPSImage", null, typeof(RawImage)).SetActive(false);

        var row = Make("LeaderboardEntry", null);
        foreach (string part in new[] { "LeaderboardRank", "LeaderboardName", "LeaderboardScores" }) Make(part, row.transform, typeof(Text));
        GameObject.Find("LeaderboardManager").GetComponent<LeaderboardManager>().playerEntryPrefab = Engine.MakePrefab(row);
    }
}
