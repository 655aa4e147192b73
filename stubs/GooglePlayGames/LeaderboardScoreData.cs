// Stand-in for the Google Play Games plugin's leaderboard query result: the rows asked for and
// the signed-in player's own row.
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class LeaderboardScoreData
    {
        /// <summary>The player's own row, or null when not signed in or not on the board.</summary>
        public IScore PlayerScore { get; internal set; }

        /// <summary>The rows asked for, fastest first.</summary>
        public IScore[] Scores { get; internal set; }
    }
}
