// Stand-in for the Google Play Games plugin's social platform, with no service behind it.
// Sign-in: as the environment variable GAME_PLAYER_NAME ("Player" when unset; set but empty, sign-in
// fails). The signed-in user's id is "id_" + that name, and its picture a blank Texture2D.
// Leaderboards live in Application.persistentDataPath/leaderboards.json, a JSON object mapping a
// board id to an array of rows:
//   { "LEVEL1_LEADERBOARD_ID": [ { "id": "id_Player", "name": "Player", "value": 12345 }, ... ] }
// "id" is the user id, "name" the user name, "value" the race time in milliseconds (a long; lower
// is better, one row per user, ranks 1, 2, ... from the fastest). The file is read on every load
// and written by ReportScore; a missing file is an empty set of boards. Loads and reports need a
// signed-in user. Callbacks run at once; an exception thrown in one is logged and the caller goes
// on, as when the service answers later on the game's thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;

        public static PlayGamesPlatform Instance
        {
            get { return instance ?? (instance = new PlayGamesPlatform()); }
        }

        /// <summary>The name sign-in uses: GAME_PLAYER_NAME, "Player" when unset.</summary>
        public static string SignInName { get { return Environment.GetEnvironmentVariable("GAME_PLAYER_NAME") ?? "Player"; } }

        /// <summary>Makes this platform the one Social forwards to.</summary>
        public static void Activate()
        {
            Social.Active = Instance;
        }

        readonly User user = new User();

        public ILocalUser localUser { get { return user; } }

        /// <summary>The most rows one load returns.</summary>
        const int MaxResults = 25;

        /// <summary>Up to MaxResults rows of the board around the player's row, in rank order.</summary>
        public void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            LoadScores(leaderboardID, LeaderboardStart.PlayerCentered, MaxResults, LeaderboardCollection.Public,
                LeaderboardTimeSpan.AllTime, data => Answer(callback, data.Scores));
        }

        /// <summary>
        /// TopScores: the first rowCount rows. PlayerCentered: rowCount rows around the player's
        /// row (from the top when the player has none). PlayerScore is the player's own row.
        /// </summary>
        public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount,
            LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            var data = new LeaderboardScoreData { Scores = new IScore[0] };
            if (user.authenticated)
            {
                Score[] ranked = Ranked(leaderboardId);
                int mine = Array.FindIndex(ranked, s => s.userID == user.id);
                int first = 0;
                if (start == LeaderboardStart.PlayerCentered && mine >= 0)
                    first = Math.Max(0, Math.Min(mine - rowCount / 2, ranked.Length - rowCount));
                data.Scores = ranked.Skip(first).Take(Math.Max(0, rowCount)).ToArray();
                data.PlayerScore = mine >= 0 ? ranked[mine] : null;
            }
            Answer(callback, data);
        }

        /// <summary>The profiles of the ids found on the boards (or the player's own), in the order asked.</summary>
        public void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback)
        {
            var found = new List<IUserProfile>();
            if (user.authenticated)
            {
                var names = new Dictionary<string, string>();
                foreach (var rows in ReadBoards().Values)
                    foreach (var row in rows)
                        if (row.id != null && !names.ContainsKey(row.id)) names[row.id] = row.name;
                names[user.id] = user.userName;
                foreach (string id in userIDs ?? new string[0])
                {
                    if (id == user.id) found.Add(user);
                    else if (id != null && names.ContainsKey(id)) found.Add(new Profile(id, names[id]));
                }
            }
            Answer(callback, found.ToArray());
        }

        /// <summary>Adds the player's time to the board, keeping only the player's lowest.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!user.authenticated)
            {
                Answer(callback, false);
                return;
            }
            Dictionary<string, List<Row>> boards = ReadBoards();
            if (!boards.ContainsKey(board)) boards[board] = new List<Row>();
            Row row = boards[board].FirstOrDefault(r => r.id == user.id);
            if (row == null) boards[board].Add(new Row { id = user.id, name = user.userName, value = score });
            else
            {
                row.name = user.userName;
                row.value = Math.Min(row.value, score);
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath(), JsonSerializer.Serialize(boards, new JsonSerializerOptions { WriteIndented = true }));
            Answer(callback, true);
        }

        public void ShowAchievementsUI()
        {
            OpenScreen("achievements screen");
        }

        public void ShowLeaderboardUI()
        {
            OpenScreen("leaderboards screen");
        }

        public void ShowLeaderboardUI(string id)
        {
            OpenScreen("leaderboard screen of " + id);
        }

        void OpenScreen(string what)
        {
            if (user.authenticated) Debug.Log("Play Games: " + what + " opened");
            else Debug.Log("Play Games: " + what + " not opened, not signed in");
        }

        /// <summary>Runs a callback; what it throws is logged, as Unity logs it.</summary>
        static void Answer<T>(Action<T> callback, T result)
        {
            if (callback == null) return;
            try { callback(result); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static string FilePath()
        {
            return Path.Combine(Application.persistentDataPath, "leaderboards.json");
        }

        static Dictionary<string, List<Row>> ReadBoards()
        {
            string path = FilePath();
            if (!File.Exists(path)) return new Dictionary<string, List<Row>>();
            return JsonSerializer.Deserialize<Dictionary<string, List<Row>>>(File.ReadAllText(path))
                ?? new Dictionary<string, List<Row>>();
        }

        /// <summary>The board's rows, one per user (its lowest), fastest first, ranked from 1.</summary>
        static Score[] Ranked(string board)
        {
            List<Row> rows;
            if (board == null || !ReadBoards().TryGetValue(board, out rows) || rows == null) return new Score[0];
            return rows.Where(r => r != null && r.id != null)
                .GroupBy(r => r.id)
                .Select(g => g.OrderBy(r => r.value).First())
                .OrderBy(r => r.value)
                .Select((r, i) => new Score(r.id, r.value, i + 1))
                .ToArray();
        }

        /// <summary>One row of leaderboards.json.</summary>
        class Row
        {
            public string id { get; set; }
            public string name { get; set; }
            public long value { get; set; }
        }

        class Score : IScore
        {
            public Score(string userID, long value, int rank)
            {
                this.userID = userID;
                this.value = value;
                this.rank = rank;
            }

            public string userID { get; private set; }
            public long value { get; private set; }
            public int rank { get; private set; }
        }

        class Profile : IUserProfile
        {
            public Profile(string id, string userName)
            {
                this.id = id;
                this.userName = userName;
            }

            public string id { get; private set; }
            public string userName { get; private set; }
            public Texture2D image { get { return null; } }
        }

        class User : ILocalUser
        {
            public bool authenticated { get; private set; }
            public string userName { get; private set; } = "";
            public string id { get; private set; } = "";
            public Texture2D image { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                string name = SignInName;
                authenticated = name != "";
                userName = name;
                id = authenticated ? "id_" + name : "";
                image = authenticated ? new Texture2D(96, 96) { name = name } : null;
                Debug.Log(authenticated ? "Play Games: signed in as " + name : "Play Games: sign-in failed");
                Answer(callback, authenticated);
            }
        }
    }
}
