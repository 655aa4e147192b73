/*
 * Drives the Play Games sign-in and leaderboard screens through a Game whose player name comes
 * from the GAME_PLAYER_NAME environment variable. Its leaderboard data comes from a
 * leaderboards.json file written into the game's folder before Start. Tests build that JSON with
 * Row and Board, run text commands (waits, button method names, screen and look dumps) and match
 * the returned text. Rows reads the visible leaderboard back from the LeaderboardManager's
 * children. xUnit makes and disposes a fresh instance per test, so Dispose clears the variable
 * after every test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayGamesTests : IDisposable
{
    public void Dispose() { Environment.SetEnvironmentVariable("GAME_PLAYER_NAME", null); }

    /// <summary>
    /// The name is set before the Game is constructed and the board file is written before Start,
    /// so both are in place when sign-in runs. The ten-second wait lets sign-in finish. An empty
    /// name makes sign-in fail, as the retry test shows, and null boards writes no file.
    /// </summary>
    static Game SignedIn(string name, string boards)
    {
        Environment.SetEnvironmentVariable("GAME_PLAYER_NAME", name);
        var game = new Game();
        if (boards != null) File.WriteAllText(Path.Combine(game.Dir, "leaderboards.json"), boards);
        game.Start().Run("wait 10");
        return game;
    }

    /// <summary>
    /// Values are milliseconds. Row("Ann", 20500) yields
    /// {"id":"id_Ann","name":"Ann","value":20500}, which the board later shows as "20.500 seconds".
    /// </summary>
    static string Row(string id, long ms) { return "{\"id\":\"id_" + id + "\",\"name\":\"" + id + "\",\"value\":" + ms + "}"; }

    static string Board(params string[] rows) { return "{\"LEVEL1_LEADERBOARD_ID\":[" + string.Join(",", rows) + "]}"; }

    static string[] Rows(Game game)
    {
        Transform board = game.Object("LeaderboardManager").transform;
        // Each row is its rank, name and score texts joined by single spaces, such as "1 Bob 9.870
        // seconds".
        return Enumerable.Range(0, board.childCount).Select(i => board.GetChild(i)).Select(r =>
            string.Join(" ", new[] { "LeaderboardRank", "LeaderboardName", "LeaderboardScores" }.Select(t => r.Find(t).GetComponent<Text>().text))).ToArray();
    }

    [Fact]
    public void SignInShowsMessagesThenNameAndPicture()
    {
        Environment.SetEnvironmentVariable("GAME_PLAYER_NAME", "Ann");
        var game = new Game().Start();
        Assert.Contains("text couldNotLoginText: \"Logging in to GPS...\" #FFFFFFFF", game.Run("screen"));
        Assert.Contains("text couldNotLoginText: \"Logged in!\" #00FF00FF", game.Run("wait 3.5", "screen"));
        string shown = game.Run("wait 6", "screen", "look GPSImage", "look couldNotLoginText", "ShowAchievements", "ShowLeaderboards", "ShowLevel1Leaderboard");
        Assert.Contains("text GPSNameText: \"Ann\"", shown);
        Assert.Contains("look GPSImage: active, picture Ann", shown);
        Assert.Contains("look couldNotLoginText: inactive", shown);
        Assert.Contains("Play Games: achievements screen opened", shown);
        Assert.Contains("Play Games: leaderboards screen opened", shown);
        Assert.Contains("Play Games: leaderboard screen of YOUR_LEVEL_1_LEADERBOARD_ID opened", shown);
    }

    [Fact]
    public void FailedSignInAsksToRetryAndRetryFailsAgain()
    {
        // An empty player name makes the first sign-in fail, so the screen opens on the red retry
        // message.
        var game = SignedIn("", null);
        const string failed = "text couldNotLoginText: \"Login to GPS failed. \\n Press here to try again.\" #FF0000FF";
        Assert.Contains(failed, game.Run("screen"));
        Assert.Contains("text couldNotLoginText: \"Logging in to GPS...\" #FFFFFFFF", game.Run("StartingGPSMethod", "screen"));
        string after = game.Run("wait 10", "screen", "look GPSImage");
        Assert.Contains("Play Games: sign-in failed", after);
        Assert.Contains(failed, after);
        Assert.Contains("look GPSImage: inactive, picture none", after);
        Assert.DoesNotContain("GPSNameText", after);
    }

    [Fact]
    public void Level1BoardListsTopFiveFastestFirstWithOwnEntry()
    {
        // Six entries go in, and only the five lowest times appear, in ascending order. Eve's
        // 40999 drops out.
        var game = SignedIn("Player", Board(Row("Ann", 20500), Row("Player", 12345), Row("Bob", 9870), Row("Cy", 31000), Row("Dee", 15002), Row("Eve", 40999)));
        game.Run("ShowLevel1AllTimeLeaderboard", "wait 4");
        Assert.Equal(new[] { "1 Bob 9.870 seconds", "2 Player 12.345 seconds", "3 Dee 15.002 seconds", "4 Ann 20.500 seconds", "5 Cy 31.000 seconds" }, Rows(game));
        string own = game.Run("look YourPlayerRank", "look YourPlayerName", "look YourPlayerBestScore");
        Assert.Contains("look YourPlayerRank: active, text \"2\"", own);
        Assert.Contains("look YourPlayerName: active, text \"Player\"", own);
        Assert.Contains("look YourPlayerBestScore: active, text \"12.345 seconds\"", own);
    }

    [Fact]
    public void NextBoardReplacesTheRowsAndMayHaveFewerThanFive()
    {
        var game = SignedIn("Player", "{\"LEVEL1_LEADERBOARD_ID\":[" + string.Join(",", Row("Ann", 2000), Row("Bob", 1000), Row("Cy", 3000), Row("Dee", 4000), Row("Eve", 5000)) +
            "],\"LEVEL2_LEADERBOARD_ID\":[" + string.Join(",", Row("Fay", 30000), Row("Player", 25000)) + "]}");
        // Both boards are requested before the single wait. Only the second board's two rows
        // remain, so the first board's five are replaced rather than added to, and a short board
        // leaves no leftover rows.
        game.Run("ShowLevel1AllTimeLeaderboard", "ShowLevel2AllTimeLeaderboard", "wait 4");
        Assert.Equal(new[] { "1 Player 25.000 seconds", "2 Fay 30.000 seconds" }, Rows(game));
    }

    [Fact]
    public void OwnEntryShownWhenOutsideTopFive()
    {
        // Zed's 99000 is the slowest of six, so Zed is absent from the top five and shows as rank
        // 6 only in the own-entry fields.
        var game = SignedIn("Zed", Board(Row("Zed", 99000), Row("Ann", 2000), Row("Bob", 1000), Row("Cy", 3000), Row("Dee", 4000), Row("Eve", 5000)));
        game.Run("ShowLevel1AllTimeLeaderboard", "wait 4");
        Assert.DoesNotContain(Rows(game), r => r.Contains("Zed"));
        Assert.Equal("6", game.Object("YourPlayerRank").GetComponent<Text>().text);
        Assert.Equal("99.000 seconds", game.Object("YourPlayerBestScore").GetComponent<Text>().text);
    }
}
