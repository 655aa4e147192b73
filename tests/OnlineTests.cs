/*
 * Runs the two-player race scene, build index 7, with the opponent's finish given through
 * NetworkGameManager.RpcFinished and a time. The `fly` command moves the player's plane into a
 * checkpoint, the goal or the water. The tests check the countdown, checkpoint order, who wins on
 * time or by crashing, the boost cooldown, and how bought stages change turning and acceleration.
 */
using UnityEngine;
using Xunit;

public class OnlineTests
{
    /// <summary>
    /// MatchManager.players is static, so it is emptied before each race, and the crash test then
    /// expects exactly two entries.
    /// </summary>
    static Game Race(string playerJson = null)
    {
        MatchManager.players.Clear();
        return new Game(playerJson).Start(7);
    }

    [Fact]
    public void RaceShowsNamesCountsCheckpointsAndWinsOnTheLowerTime()
    {
        var game = Race();
        string countdown = game.Run("screen");
        Assert.Contains("text hostNameText: \"Player\"", countdown);
        Assert.Contains("text opponentNameText: \"Opponent\"", countdown);
        Assert.Contains("text CountdownText: \"3\"", countdown);
        // The countdown starts at 3 and reads GO! after 2.4 s.
        Assert.Contains("text CountdownText: \"GO!\"", game.Run("wait 2.4", "screen"));

        // Holding deceleration for 0.5 s leaves the speed at about 98.
        game.Run("wait 1", "DecelerationButtonPressed", "wait 0.5");
        var plane = game.Object("Player").GetComponent<NetworkPlayer>();
        Assert.InRange(plane.speed, 97.5f, 98.5f);
        game.Run("DecelerationButtonReleased");

        Assert.Contains("CheckpointCountText: \"2\"", game.Run("fly Checkpoint1", "screen"));
        // The goal stays inactive until the third checkpoint is passed.
        Assert.Contains("look Goal: inactive", game.Run("fly Checkpoint2", "look Goal"));
        Assert.Contains("look Goal: active", game.Run("fly Checkpoint3", "look Goal"));
        Assert.Contains("panel WaitingForOtherPlayerToFinishPanel", game.Run("fly Goal", "screen"));
        float hostTime = game.Script<NetworkGameManager>().hostFinishTime;
        Assert.True(hostTime > 0);

        // The opponent's 99 s is slower than the host's time, so the host wins and the score is
        // 100.
        string results = game.Run("NetworkGameManager.RpcFinished 99 false", "wait 12", "screen", "look HostWinnerLabel");
        Assert.DoesNotContain("WaitingForOtherPlayerToFinishPanel", results);
        Assert.Contains("text SuccessText", results);
        Assert.Contains("finishPanelHostFinishTimeText: \"" + hostTime.ToString("f3") + "s\"", results);
        Assert.Contains("finishPanelOpponentFinishTimeText: \"99.000s\"", results);
        Assert.Contains("look HostWinnerLabel: active", results);
        Assert.Contains("finishPanelScoreText: \"     100\"", results);
        float total = game.Saved.GetProperty("Total").GetSingle();
        // The starting 500 points plus the score of 100 give about 600.
        Assert.InRange(total, 600f, 602f);
    }

    [Fact]
    public void FasterOpponentFinishingFirstLeavesNoWaitAndIsALoss()
    {
        var game = Race();
        // An opponent finishing first at 0.2 s leaves the player racing with the timer still shown
        // and no waiting panel.
        string first = game.Run("wait 3.5", "NetworkGameManager.RpcFinished 0.2 false", "screen");
        Assert.DoesNotContain("WaitingForOtherPlayerToFinishPanel", first);
        Assert.Contains("TimeText", first);

        string results = game.Run("fly Checkpoint1", "fly Checkpoint2", "fly Checkpoint3", "fly Goal", "wait 12", "screen", "look OpponentWinnerLabel");
        Assert.Contains("text FailureText", results);
        Assert.DoesNotContain("SuccessText", results);
        Assert.Contains("look OpponentWinnerLabel: active", results);
        Assert.True(game.Script<NetworkGameManager>().count);
    }

    [Fact]
    public void SecondGoalPassAndALaterCrashKeepTheFirstFinish()
    {
        var game = Race();
        // The first goal pass sets the finish time, and a second pass and a later crash must not
        // replace it or turn the win into a loss.
        game.Run("wait 3.5", "fly Checkpoint1", "fly Checkpoint2", "fly Checkpoint3", "fly Goal", "wait 2");
        float first = game.Script<NetworkGameManager>().hostFinishTime;
        string results = game.Run("fly Goal", "wait 0.5", "fly Water", "NetworkGameManager.RpcFinished 2 false", "wait 12", "screen");
        Assert.Contains("text SuccessText", results);
        Assert.DoesNotContain("FailureText", results);
        Assert.Contains("finishPanelHostFinishTimeText: \"" + first.ToString("f3") + "s\"", results);
    }

    [Fact]
    public void TapBoostCoolsDownTwentySecondsAndTheCameraFollows()
    {
        var game = Race();
        // The boost is unavailable for the first 20 s: still off after 19 s and ready after 20.5
        // s.
        Assert.Contains("image #000000FF", game.Run("wait 19", "look BoostButton"));
        Assert.Contains("image #00FF00FF", game.Run("wait 1.5", "look BoostButton"));
        var player = game.Object("Player").GetComponent<NetworkPlayer>();
        float speed = player.speed;
        // A boost adds about 10 speed and ends within 4.6 s. The button is ready again at most
        // 20.6 s after the press.
        Assert.Contains("image #00C8FFFF", game.Run("NetworkBoost.Booster", "wait 0.1", "look BoostButton"));
        Assert.InRange(player.speed - speed, 9.5f, 10.5f);
        Assert.Contains("image #000000FF", game.Run("wait 4.5", "look BoostButton"));
        Assert.InRange(player.speed - speed, -0.5f, 0.5f);
        Assert.Contains("image #00FF00FF", game.Run("wait 16", "look BoostButton"));
        Vector3 plane = game.Object("Player").transform.position;
        Vector3 camera = game.Object("Main Camera").transform.position;
        // By now the plane is past z 5000 and the camera is still within 200 units of it.
        Assert.True(plane.z > 5000);
        Assert.InRange(Vector3.Distance(plane, camera), 1f, 200f);
    }

    [Fact]
    public void CrashedPlaneIsOutAndTheOtherIsTheWinner()
    {
        var game = Race();
        Assert.Equal(2, MatchManager.players.Count);
        // After crashing into the water the player is dead at speed 0, and the opponent's
        // PlayerDeath is named the winner.
        string results = game.Run("wait 3.5", "fly Water", "wait 1", "NetworkGameManager.RpcFinished 30 false", "wait 12", "screen", "look HostWinnerLabel");
        Assert.Contains("text FailureText", results);
        Assert.DoesNotContain("SuccessText", results);
        Assert.Contains("text OpponentWinnerLabelText", results);
        Assert.Contains("look HostWinnerLabel: inactive", results);
        Assert.False(game.Script<NetworkGameManager>().opponentFinishedLevel);
        Assert.True(game.Object("Player").GetComponent<NetworkPlayer>().dead);
        Assert.Equal(0f, game.Object("Player").GetComponent<NetworkPlayer>().speed);
        Assert.Same(game.Object("Opponent").GetComponent<PlayerDeath>(), MatchManager.GetWinner());
    }

    [Fact]
    public void HighestBoughtStageSetsTurnAndBoostOnline()
    {
        string stages = "";
        // Adds bought flags for stages 1 to 3 of Handling and BoostPower to the player JSON.
        foreach (string stat in new[] { "Handling", "BoostPower" })
            for (int stage = 1; stage <= 3; stage++) stages += ",\"BoughtSPPStage" + stage + stat + "\":true";
        var game = Race("{\"id\":0,\"name\":\"SPP\",\"speed\":100,\"Total\":500" + stages + "}");
        var plane = game.Object("Player").GetComponent<NetworkPlayer>();
        // With stage 3 handling, a full-right stick for about 1 s turns the plane about 23
        // degrees.
        game.Run("wait 3.5", "axis HorizontalJoy 1", "wait 0.1");
        float yaw = plane.transform.eulerAngles.y;
        game.Run("wait 1", "axis HorizontalJoy 0", "wait 1");
        Assert.InRange(plane.transform.eulerAngles.y - yaw, 21.5f, 24.5f);

        // Acceleration raises speed by 1.5 to 1.9 over the next second.
        game.Run("AccelerationButtonPressed", "wait 0.1");
        float speed = plane.speed;
        game.Run("wait 1");
        Assert.InRange(plane.speed - speed, 1.5f, 1.9f);
    }
}
