/*
 * Shows the all-time leaderboards of six levels in Unity UI, using Google Play Games and Unity's
 * Social API. Each public ShowLevelN method starts two coroutines. One fills the three Text fields
 * with the local player's rank, name and best time. The other loads display names for the board,
 * then the top five scores, stores them in playerScores, and rebuilds this object's child rows
 * from a prefab, sorted by time. Times are stored in milliseconds and shown as seconds with three
 * decimals, so the stored 12345 becomes "12.345 seconds". All six boards share playerScores, and
 * each load clears it, so the rows show whichever board's scores arrived last.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Must sit on the GameObject that parents the leaderboard rows, because each rebuild destroys
/// every child of this object's own transform.
/// </summary>
public class LeaderboardManager : MonoBehaviour
{
    public GameManager manager;
    /// <summary>
    /// The prefab needs child objects named LeaderboardRank, LeaderboardName and LeaderboardScores,
    /// each with a Text component, because the rebuild looks them up by name with Find.
    /// </summary>
    public GameObject playerEntryPrefab;
    /// <summary>
    /// These three fields are shared by all six levels, so each player-entry coroutine overwrites
    /// what the last one wrote.
    /// </summary>
    public Text YourPlayerName;
    public Text YourPlayerRank;
    public Text YourPlayerBestScore;

    /// <summary>
    /// Maps a username to ("time" or "rank" → value). It is cleared when a board's scores arrive,
    /// so it holds the last shown level's names only.
    /// </summary>
    private Dictionary<string, Dictionary<string, float>> playerScores;

    /// <summary>
    /// Both coroutines start in the same frame and run on their own, so the player's entry and the
    /// top rows can update in either order; each first waits one second.
    /// </summary>
    public void ShowLevel1AllTimeLeaderboard()
    {
        StartCoroutine(ShowLevel1LeaderboardIngameAllTime());
        StartCoroutine(ShowLevel1AllTimePlayerLeaderboardEntry());
    }

    public void ShowLevel2AllTimeLeaderboard()
    {
        StartCoroutine(ShowLevel2LeaderboardIngameAllTime());
        StartCoroutine(ShowLevel2AllTimePlayerLeaderboardEntry());
    }

    public void ShowLevel3AllTimeLeaderboard()
    {
        StartCoroutine(ShowLevel3LeaderboardIngameAllTime());
        StartCoroutine(ShowLevel3AllTimePlayerLeaderboardEntry());
    }

    public void ShowLevel4AllTimeLeaderboard()
    {
        StartCoroutine(ShowLevel4LeaderboardIngameAllTime());
        StartCoroutine(ShowLevel4AllTimePlayerLeaderboardEntry());
    }

    public void ShowLevel5AllTimeLeaderboard()
    {
        StartCoroutine(ShowLevel5LeaderboardIngameAllTime());
        StartCoroutine(ShowLevel5AllTimePlayerLeaderboardEntry());
    }

    public void ShowLevel6AllTimeLeaderboard()
    {
        StartCoroutine(ShowLevel6LeaderboardIngameAllTime());
        StartCoroutine(ShowLevel6AllTimePlayerLeaderboardEntry());
    }

    /// <summary>
    /// Requests a player-centered page of one entry, and fills the three player fields from that
    /// result's PlayerScore; the shown name comes from the local Social user, not from the score.
    /// </summary>
    public IEnumerator ShowLevel1AllTimePlayerLeaderboardEntry()
    {
        yield return new WaitForSeconds(1f);
        PlayGamesPlatform.Instance.LoadScores("LEVEL1_LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (data) => {
            YourPlayerRank.text = data.PlayerScore.rank.ToString();
            YourPlayerName.text = Social.localUser.userName;
            // The value is divided by 1000 and formatted to three decimals, so a value of 9870
            // shows as "9.870 seconds".
            YourPlayerBestScore.text = (data.PlayerScore.value / 1000f).ToString("f3") + " seconds";
        });
    }

    /// <summary>
    /// Runs three steps: load the names of the players on the board, load the top five scores, then
    /// rebuild the rows. Each step waits until the previous step's callback has answered.
    /// </summary>
    public IEnumerator ShowLevel1LeaderboardIngameAllTime()
    {
        yield return new WaitForSeconds(1f);
        // Names by user id, so each time is paired with the name of the player who set it.
        Dictionary<string, string> userNames = null;
        // This first query is read only for its player ids; the values shown come from the
        // top-scores query further down.
        Social.LoadScores("LEVEL1_LEADERBOARD_ID", scores => {
            List<string> userIds = new List<string>();
            foreach (IScore score in scores)
            {
                userIds.Add(score.userID);
            }
            // Distinct keeps each id once in the request, so a player with several scores is asked
            // for once.
            Social.LoadUsers(userIds.Distinct().ToArray(), userProfiles =>
            {
                // The id of each loaded profile becomes a key. An id whose profile does not come
                // back has no entry, and StoreScores skips that player's score.
                userNames = userProfiles.ToDictionary(profile => profile.id, profile => profile.userName);
            });
        });
        // Waits for LoadUsers to answer, since the names are the dictionary keys below.
        yield return new WaitUntil(() => userNames != null);
        // A local flag that the callback below sets; the lambda captures it, so the coroutine sees
        // the change.
        bool scoresLoaded = false;

        // Fetches up to the five best all-time entries.
        PlayGamesPlatform.Instance.LoadScores("LEVEL1_LEADERBOARD_ID", LeaderboardStart.TopScores, 5, LeaderboardCollection.Public,
            LeaderboardTimeSpan.AllTime, (data) =>
            {
                // StoreScores empties playerScores before filling it, so rows from an earlier
                // board do not survive; a top-five entry whose id is missing from userNames is
                // dropped, which can leave fewer than five rows.
                StoreScores(data.Scores, userNames);
                scoresLoaded = true;
            });
        // Waits for the score callback to fill playerScores before the rows are built from it.
        yield return new WaitUntil(() => scoresLoaded);

        // Delete all others
        while (transform.childCount > 0)
        {
            // Always takes the first child. It is detached before Destroy because Destroy takes
            // effect only at the end of the frame; while the child stays attached, childCount
            // would not fall and the loop would not end.
            var child = transform.GetChild(0);
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        // Ascending order puts the smallest time first: stored times A = 14.2 and B = 12.9 give
        // the order B, A.
        var names = GetPlayerNames("time");
        foreach (var name in names)
        {
            var playerEntry = Instantiate(playerEntryPrefab);

            // SetParent adds the row as the last sibling, so the rows keep the order of the sorted
            // names.
            playerEntry.transform.SetParent(transform);

            // Rank is kept as a float, so it prints without decimals: 3f shows as "3".
            playerEntry.transform.Find("LeaderboardRank").GetComponent<Text>().text = GetScore(name, "rank").ToString();
            playerEntry.transform.Find("LeaderboardName").GetComponent<Text>().text = name;
            // The stored time is already in seconds, since StoreScores divided it by 1000, so it
            // is only formatted here.
            playerEntry.transform.Find("LeaderboardScores").GetComponent<Text>().text = GetScore(name, "time").ToString("f3") + " seconds";
        }
    }

    /// <summary>
    /// Same as the level 1 player entry, against the level 2 board.
    /// </summary>
    public IEnumerator ShowLevel2AllTimePlayerLeaderboardEntry()
    {
        yield return new WaitForSeconds(1f);
        PlayGamesPlatform.Instance.LoadScores("LEVEL2_LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (data) => {
            YourPlayerRank.text = data.PlayerScore.rank.ToString();
            YourPlayerName.text = Social.localUser.userName;
            YourPlayerBestScore.text = (data.PlayerScore.value / 1000f).ToString("f3") + " seconds";
        });
    }

    /// <summary>
    /// Same three steps as level 1, against the level 2 board.
    /// </summary>
    public IEnumerator ShowLevel2LeaderboardIngameAllTime()
    {
        yield return new WaitForSeconds(1f);
        Dictionary<string, string> userNames = null;
        // As for level 1, this answer supplies only the ids whose names are loaded.
        Social.LoadScores("LEVEL2_LEADERBOARD_ID", scores => {
            List<string> userIds = new List<string>();
            foreach (IScore score in scores)
            {
                userIds.Add(score.userID);
            }
            Social.LoadUsers(userIds.Distinct().ToArray(), userProfiles =>
            {
                userNames = userProfiles.ToDictionary(profile => profile.id, profile => profile.userName);
            });
        });
        
        // Resumes only once the LoadUsers callback has set userNames.
        yield return new WaitUntil(() => userNames != null);
        bool scoresLoaded = false;

        PlayGamesPlatform.Instance.LoadScores("LEVEL2_LEADERBOARD_ID", LeaderboardStart.TopScores, 5, LeaderboardCollection.Public,
            LeaderboardTimeSpan.AllTime, (data) =>
            {
                StoreScores(data.Scores, userNames);
                scoresLoaded = true;
            });
        // The rebuild below reads playerScores, so it waits for the callback to fill it.
        yield return new WaitUntil(() => scoresLoaded);

        // Delete all others
        while (transform.childCount > 0)
        {
            var child = transform.GetChild(0);
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        // Names sort by stored time, smallest first.
        var names = GetPlayerNames("time");
        foreach (var name in names)
        {
            var playerEntry = Instantiate(playerEntryPrefab);

            playerEntry.transform.SetParent(transform);

            playerEntry.transform.Find("LeaderboardRank").GetComponent<Text>().text = GetScore(name, "rank").ToString();
            playerEntry.transform.Find("LeaderboardName").GetComponent<Text>().text = name;
            playerEntry.transform.Find("LeaderboardScores").GetComponent<Text>().text = GetScore(name, "time").ToString("f3") + " seconds";
        }
    }

    /// <summary>
    /// Same as the level 1 player entry, against the level 3 board.
    /// </summary>
    public IEnumerator ShowLevel3AllTimePlayerLeaderboardEntry()
    {
        yield return new WaitForSeconds(1f);
        PlayGamesPlatform.Instance.LoadScores("LEVEL3_LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (data) => {
            YourPlayerRank.text = data.PlayerScore.rank.ToString();
            YourPlayerName.text = Social.localUser.userName;
            YourPlayerBestScore.text = (data.PlayerScore.value / 1000f).ToString("f3") + " seconds";
        });
    }

    /// <summary>
    /// Same three steps as level 1, against the level 3 board.
    /// </summary>
    public IEnumerator ShowLevel3LeaderboardIngameAllTime()
    {
        yield return new WaitForSeconds(1f);
        Dictionary<string, string> userNames = null;
        Social.LoadScores("LEVEL3_LEADERBOARD_ID", scores => {
            List<string> userIds = new List<string>();
            foreach (IScore score in scores)
            {
                userIds.Add(score.userID);
            }
            // A board id whose profile does not load is left out of the names, so its score is not
            // stored.
            Social.LoadUsers(userIds.Distinct().ToArray(), userProfiles =>
            {
                userNames = userProfiles.ToDictionary(profile => profile.id, profile => profile.userName);
            });
        });
        
        yield return new WaitUntil(() => userNames != null);
        bool scoresLoaded = false;

        PlayGamesPlatform.Instance.LoadScores("LEVEL3_LEADERBOARD_ID", LeaderboardStart.TopScores, 5, LeaderboardCollection.Public,
            LeaderboardTimeSpan.AllTime, (data) =>
            {
                StoreScores(data.Scores, userNames);
                scoresLoaded = true;
            });
        // Rows are rebuilt only after the scores have been stored.
        yield return new WaitUntil(() => scoresLoaded);

        // Delete all others
        while (transform.childCount > 0)
        {
            var child = transform.GetChild(0);
            child.SetParent(null);
            Destroy(child.gameObject);
        }

        var names = GetPlayerNames("time");
        foreach (var name in names)
        {
            var playerEntry = Instantiate(playerEntryPrefab);

            playerEntry.transform.SetParent(transform);

            playerEntry.transform.Find("LeaderboardRank").GetComponent<Text>().text = GetScore(name, "rank").ToString();
            playerEntry.transform.Find("LeaderboardName").GetComponent<Text>().text = name;
            playerEntry.transform.Find("LeaderboardScores").GetComponent<Text>().text = GetScore(name, "time").ToString("f3") + " seconds";
        }
    }
    /// <summary>
    /// Same as the level 1 player entry, against the level 4 board.
    /// </summary>
    public IEnumerator ShowLevel4AllTimePlayerLeaderboardEntry()
    {
        yield return new WaitForSeconds(1f);
        PlayGamesPlatform.Instance.LoadScores("LEVEL4_LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (data) => {
            YourPlayerRank.text = data.PlayerScore.rank.ToString();
            YourPlayerName.text = Social.localUser.userName;
            YourPlayerBestScore.text = (data.PlayerScore.value / 1000f).ToString("f3") + " seconds";
        });
    }

    /// <summary>
    /// Same three steps as level 1, against the level 4 board. The rebuild sits inside a
    /// plain block, which does not change its order.
    /// </summary>
    public IEnumerator ShowLevel4LeaderboardIngameAllTime()
    {
        yield return new WaitForSeconds(1f);
        Dictionary<string, string> userNames = null;
        Social.LoadScores("LEVEL4_LEADERBOARD_ID", scores => {
            List<string> userIds = new List<string>();
            foreach (IScore score in scores)
            {
                userIds.Add(score.userID);
            }
            Social.LoadUsers(userIds.Distinct().ToArray(), userProfiles =>
            {
                userNames = userProfiles.ToDictionary(profile => profile.id, profile => profile.userName);
            });
        });
        
        yield return new WaitUntil(() => userNames != null);
        bool scoresLoaded = false;

        // Stores the top five of the level 4 board under the names loaded above.
        PlayGamesPlatform.Instance.LoadScores("LEVEL4_LEADERBOARD_ID", LeaderboardStart.TopScores, 5, LeaderboardCollection.Public,
            LeaderboardTimeSpan.AllTime, (data) =>
            {
                StoreScores(data.Scores, userNames);
                scoresLoaded = true;
            });
        {
            yield return new WaitUntil(() => scoresLoaded);

            // Delete all others
            while (transform.childCount > 0)
            {
                var child = transform.GetChild(0);
                child.SetParent(null);
                Destroy(child.gameObject);
            }

            // Sorting reads the "time" values that StoreScores just wrote.
            var names = GetPlayerNames("time");
            foreach (var name in names)
            {
                var playerEntry = Instantiate(playerEntryPrefab);

                playerEntry.transform.SetParent(transform);

                playerEntry.transform.Find("LeaderboardRank").GetComponent<Text>().text = GetScore(name, "rank").ToString();
                playerEntry.transform.Find("LeaderboardName").GetComponent<Text>().text = name;
                playerEntry.transform.Find("LeaderboardScores").GetComponent<Text>().text = GetScore(name, "time").ToString("f3") + " seconds";
            }
        }
    }

/// <summary>
/// Same as the level 1 player entry, against the level 5 board.
/// </summary>
public IEnumerator ShowLevel5AllTimePlayerLeaderboardEntry()
{
yield return new WaitForSeconds(1f);
PlayGamesPlatform.Instance.LoadScores("LEVEL5_LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (data) => {
YourPlayerRank.text = data.PlayerScore.rank.ToString();
YourPlayerName.text = Social.localUser.userName;
YourPlayerBestScore.text = (data.PlayerScore.value / 1000f).ToString("f3") + " seconds";
});
}

/// <summary>
/// Same three steps as level 1, against the level 5 board.
/// </summary>
public IEnumerator ShowLevel5LeaderboardIngameAllTime()
{
yield return new WaitForSeconds(1f);
Dictionary<string, string> userNames = null;
Social.LoadScores("LEVEL5_LEADERBOARD_ID", scores => {
List<string> userIds = new List<string>();
foreach (IScore score in scores)
{
userIds.Add(score.userID);
}
Social.LoadUsers(userIds.Distinct().ToArray(), userProfiles =>
{
userNames = userProfiles.ToDictionary(profile => profile.id, profile => profile.userName);
});
});
        
yield return new WaitUntil(() => userNames != null);
bool scoresLoaded = false;

// Level 5's top five replace whatever playerScores held before.
PlayGamesPlatform.Instance.LoadScores("LEVEL5_LEADERBOARD_ID", LeaderboardStart.TopScores, 5, LeaderboardCollection.Public,
LeaderboardTimeSpan.AllTime, (data) =>
{
StoreScores(data.Scores, userNames);
scoresLoaded = true;
});
yield return new WaitUntil(() => scoresLoaded);

// Delete all others
while (transform.childCount > 0)
{
var child = transform.GetChild(0);
child.SetParent(null);
Destroy(child.gameObject);
}

var names = GetPlayerNames("time");
foreach (var name in names)
{
var playerEntry = Instantiate(playerEntryPrefab);

playerEntry.transform.SetParent(transform);

playerEntry.transform.Find("LeaderboardRank").GetComponent<Text>().text = GetScore(name, "rank").ToString();
playerEntry.transform.Find("LeaderboardName").GetComponent<Text>().text = name;
playerEntry.transform.Find("LeaderboardScores").GetComponent<Text>().text = GetScore(name, "time").ToString("f3") + " seconds";
}
}

/// <summary>
/// Same as the level 1 player entry, against the level 6 board.
/// </summary>
public IEnumerator ShowLevel6AllTimePlayerLeaderboardEntry()
{
yield return new WaitForSeconds(1f);
PlayGamesPlatform.Instance.LoadScores("LEVEL6_LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 1, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (data) => {
YourPlayerRank.text = data.PlayerScore.rank.ToString();
YourPlayerName.text = Social.localUser.userName;
YourPlayerBestScore.text = (data.PlayerScore.value / 1000f).ToString("f3") + " seconds";
});
}

/// <summary>
/// Same three steps as level 1, against the level 6 board.
/// </summary>
public IEnumerator ShowLevel6LeaderboardIngameAllTime()
{
yield return new WaitForSeconds(1f);
Dictionary<string, string> userNames = null;
Social.LoadScores("LEVEL6_LEADERBOARD_ID", scores => {
List<string> userIds = new List<string>();
foreach (IScore score in scores)
{
userIds.Add(score.userID);
}
Social.LoadUsers(userIds.Distinct().ToArray(), userProfiles =>
{
userNames = userProfiles.ToDictionary(profile => profile.id, profile => profile.userName);
});
});
        
yield return new WaitUntil(() => userNames != null);
bool scoresLoaded = false;

// Level 6's top five replace whatever playerScores held before.
PlayGamesPlatform.Instance.LoadScores("LEVEL6_LEADERBOARD_ID", LeaderboardStart.TopScores, 5, LeaderboardCollection.Public,
LeaderboardTimeSpan.AllTime, (data) =>
{
StoreScores(data.Scores, userNames);
scoresLoaded = true;
});
yield return new WaitUntil(() => scoresLoaded);

// Delete all others
while (transform.childCount > 0)
{
var child = transform.GetChild(0);
child.SetParent(null);
Destroy(child.gameObject);
}

// A name with no "time" value would get 0 from GetScore and sort first; StoreScores writes both
// values for each name, so this does not arise here.
var names = GetPlayerNames("time");
foreach (var name in names)
{
var playerEntry = Instantiate(playerEntryPrefab);

playerEntry.transform.SetParent(transform);

playerEntry.transform.Find("LeaderboardRank").GetComponent<Text>().text = GetScore(name, "rank").ToString();
playerEntry.transform.Find("LeaderboardName").GetComponent<Text>().text = name;
playerEntry.transform.Find("LeaderboardScores").GetComponent<Text>().text = GetScore(name, "time").ToString("f3") + " seconds";
}
}

    /// <summary>
    /// Replaces the stored entries with these scores, each under the name of the player who set it.
    /// A score whose player's profile did not load is left out.
    /// </summary>
    private void StoreScores(IScore[] scores, Dictionary<string, string> userNames)
    {
        // Init runs first because playerScores is null until the first call to Init.
        Init();
        playerScores.Clear();
        foreach (IScore score in scores)
        {
            string userName;
            // userID is matched against the ids loaded by LoadUsers; a score without a matching id
            // is skipped.
            if (!userNames.TryGetValue(score.userID, out userName)) continue;
            // Converts milliseconds to seconds: 12345 is stored as 12.345. Two players with the
            // same display name share one key, so the later score in the array replaces the
            // earlier one.
            SetScore(userName, "time", score.value / 1000f);
            // The rank goes in as a float because the inner dictionary holds only floats.
            SetScore(userName, "rank", score.rank);
        }
    }

    /// <summary>
    /// Used to check if the dictionary is there
    /// </summary>
    private void Init()
    {
        // Creates the dictionary on first use, so every public accessor works before any board has
        // loaded.
        if (playerScores != null)
        {
            return;
        }

        playerScores =
            new Dictionary<string, Dictionary<string, float>>();
    }

    public float GetScore(string username, string scoreType)
    {
        Init();

        // Returns 0 for an unknown name or score type, so a missing value cannot be told apart
        // from a stored 0.
        if (!playerScores.ContainsKey(username))
        {
            return 0;
        }

        if (!playerScores[username].ContainsKey(scoreType))
        {
            return 0;
        }

        return playerScores[username][scoreType];
    }

    public void SetScore(string username, string scoreType, float value)
    {
        Init();

        // The inner dictionary is created the first time a name is seen; setting the same type
        // again overwrites its value.
        if (!playerScores.ContainsKey(username))
        {
            playerScores[username] = new Dictionary<string, float>();
        }

        playerScores[username][scoreType] = value;
    }

    /// <summary>
    /// This returns only the player names
    /// </summary>
    public string[] GetPlayerNames()
    {
        Init();

        // Keys come back in dictionary order, not sorted by any score.
        return playerScores.Keys.ToArray();
    }

    /// <summary>
    /// This gets only player names with a type of score, and returns them in order
    /// </summary>
    public string[] GetPlayerNames(string sortingScoreType)
    {
        Init();

        // OrderBy sorts ascending and is stable, so names with equal scores keep their dictionary
        // order, and names that lack this score type count as 0 and come first.
        return playerScores.Keys.OrderBy(n => GetScore(n, sortingScoreType)).ToArray();
    }
}
