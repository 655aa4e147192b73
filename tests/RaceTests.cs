/*
 * Plays races one scene at a time. Race starts the hangar with optional saved player JSON and
 * PlayerPrefs, switches on the chosen chapter and level flags on LevelSetter by reflection, and
 * loads the level's scene. Flying adds a ten-second wait that covers the countdown, so the planes
 * are free to move. Tests steer with commands such as axis, fly (move onto a named object), wait
 * and button method names. They read state from GameManager, AIGameManager, Boost and the plane
 * controllers, or from screen and look dumps, and check payouts in SavedJson against a starting
 * Total of 500.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class RaceTests
{
    /// <summary>Starts the hangar, sets the level's flags as Play does, and loads the level's scene.</summary>
    static Game Race(int chapter = 1, int level = 1, int scene = 1, string playerJson = null, string prefsJson = null)
    {
        var game = new Game(playerJson);
        if (prefsJson != null) File.WriteAllText(Path.Combine(game.Dir, "PlayerPrefs.json"), prefsJson);
        game.Start();
        var setter = game.Script<LevelSetter>();
        // Field names are built from the arguments, so chapter 2 level 3 sets SetCh2 and SetCh2L3.
        typeof(LevelSetter).GetField("SetCh" + chapter).SetValue(setter, true);
        typeof(LevelSetter).GetField("SetCh" + chapter + "L" + level).SetValue(setter, true);
        // Finger is reached through the Joystick type, so its contents are shared across tests.
        // Clearing it keeps an earlier test's touch from steering this race.
        Joystick.Finger.Clear();
        SceneManager.LoadScene(scene);
        // A short wait lets the loaded scene run its start-up before objects are read from it.
        game.Run("wait 0.05");
        return game;
    }

    /// <summary>Chapter 1 level 1 after GO.</summary>
    static Game Flying(string playerJson = null)
    {
        var game = Race(playerJson: playerJson);
        game.Run("wait 10");
        return game;
    }

    [Fact]
    public void RaceStartCountsDownThenReleasesThePlanes()
    {
        // The player JSON selects the P47 with its first speed stage bought, and the PlayerPrefs
        // entry sets its applied texture. Both are checked once the race is running.
        var game = Race(playerJson: "{\"id\":1,\"name\":\"P47\",\"UnlockedP47\":true,\"BoughtP47Stage1Speed\":true}", prefsJson: "{\"ints\":{\"P47appliedTexture\":2}}");
        var manager = game.Script<GameManager>();
        // At 3.2 seconds the countdown shows "3" and the player's body is still kinematic, so
        // physics cannot move it yet.
        string countdown = game.Run("wait 3.2", "screen");
        Assert.Contains("text CountdownIndex: \"Chapter 1 Level 1\"", countdown);
        Assert.Contains("text CountdownText: \"3\"", countdown);
        Assert.True(manager.player.aeroplane_Rigidbody.isKinematic);
        Assert.Contains("text CountdownText: \"GO!\"", game.Run("wait 6", "screen"));
        game.Run("wait 1");
        Assert.False(game.Object("CountdownText").activeSelf);
        Assert.False(manager.player.aeroplane_Rigidbody.isKinematic || manager.AI1_Rigidbody.isKinematic || manager.AI3_Rigidbody.isKinematic);
        // With the first speed stage bought, the P47 is expected to reach a maximum engine power
        // of 31.
        Assert.Equal(31f, manager.player.aeroplaneController.MaxEnginePower);
        Assert.True(game.Object("go_P47").activeSelf);
        Assert.False(game.Object("go_SPP").activeSelf);
        Assert.Contains("texture P47MaterialIceColdTexture", game.Run("look P47"));
        var rivals = game.Script<AIGameManager>();
        // Each rival name must be non-empty.
        Assert.DoesNotContain("", new[] { rivals.AI1Name, rivals.AI2Name, rivals.AI3Name });
        Assert.Contains("model shown texture SPPMaterial", game.Run("look AI2SPP"));
        // AI2 has moved past z 10, which shows the rivals fly after GO.
        Assert.True(game.Object("AI2").transform.position.z > 10);
    }

    [Fact]
    public void RivalsTakeTheChaptersModelAndTheLevelsPower()
    {
        // Scene 5 with the chapter 2 level 3 flags switches the rivals to the P47 model and gives
        // them powers of 34, 36 and 38.
        var game = Race(chapter: 2, level: 3, scene: 5);
        var rivals = game.Script<AIGameManager>();
        Assert.True(game.Object("AI1P47").activeSelf);
        Assert.False(game.Object("AI1SPP").activeSelf);
        Assert.Equal(new[] { 34f, 36f, 38f }, new[] { rivals.AI1controller.AIMaxEnginePower, rivals.AI2controller.AIMaxEnginePower, rivals.AI3controller.AIMaxEnginePower });
        Assert.StartsWith("P47Material", rivals.AI3_MeshRenderer.material.mainTexture.name);
    }

    [Fact]
    public void JoystickTurnsThePlaneAndTheHudFollows()
    {
        var game = Flying();
        var manager = game.Script<GameManager>();
        var plane = game.Object("Player");
        string speed = game.Run("look Speed");
        Assert.True(game.Object("OnScreenSprite").activeSelf);
        // Half right stick held for two seconds should swing the nose until forward x passes 0.3,
        // change the speed readout and advance the race clock.
        game.Run("axis HorizontalJoy 0.5", "wait 2");
        Assert.True(plane.transform.forward.x > 0.3f);
        Assert.NotEqual(speed, game.Run("look Speed"));
        Assert.True(manager.time > 2f);
        Assert.Contains("text \"10m\" #FFFFFFFF", game.Run("look HeightText"));
        // Lifting the plane to y 30 turns the height readout from a white "10m" into a red "5m",
        // so the readout differs from the raw y coordinate.
        plane.transform.position = new Vector3(plane.transform.position.x, 30, plane.transform.position.z);
        Assert.Contains("text \"5m\" #FF0000FF", game.Run("wait 0.05", "look HeightText"));
        // Once the first gate is passed the next target is off screen, so the off-screen marker
        // replaces the on-screen one.
        game.Run("fly Checkpoint1", "wait 0.1");
        Assert.True(game.Object("OffScreenSprite").activeSelf);
        Assert.False(game.Object("OnScreenSprite").activeSelf);
    }

    [Fact]
    public void HeldBoostRaisesPowerUntilTheGaugeEmptiesThenCoolsDown()
    {
        var game = Flying();
        var boost = game.Script<Boost>();
        var controller = game.Script<GameManager>().player.aeroplaneController;
        controller.Acceleration = 0f; // the engine holds its power, so only boost changes it
        float start = controller.EnginePower;
        // Holding boost for two seconds adds about 1.4 power (roughly 0.7 per second). It also
        // drains the gauge to about 0.55 and tints the speed text #00C8FF.
        game.Run("AccelerationButtonPressed", "wait 2");
        Assert.InRange(controller.EnginePower - start, 1.35f, 1.45f);
        Assert.InRange(boost.AccelerationButtonCircleImage.fillAmount, 0.54f, 0.57f);
        Assert.Contains("#00C8FFFF", game.Run("look Speed"));
        // After 4.6 seconds of holding the gauge is empty. The cooldown starts, the depleted text
        // shows and the button turns black.
        game.Run("wait 2.6");
        float emptied = controller.EnginePower;
        Assert.True(boost.OnCooldown && boost.AccelerationDepletedText.enabled);
        Assert.Contains("image #000000FF", game.Run("look AccelerationButton"));
        // Holding on past empty and then releasing adds no power.
        game.Run("wait 1", "AccelerationButtonReleased");
        Assert.Equal(emptied, controller.EnginePower);
        // Within 3.2 seconds of the release the cooldown ends and the button turns green again.
        game.Run("wait 3.2");
        Assert.False(boost.OnCooldown || boost.AccelerationDepletedText.enabled);
        Assert.Contains("image #00FF00FF", game.Run("look AccelerationButton"));
        game.Run("wait 1");
        // One second of refill leaves the circle between 1/18 and 1.5/18 full.
        Assert.InRange(boost.AccelerationButtonCircleImage.fillAmount, 1f / 18, 1.5f / 18);
    }

    [Fact]
    public void BoostFollowsTheHighestBoughtStageAndTheBrakeTakesFourPerSecond()
    {
        // This JET has boost-power stages 1 and 2 bought. One second of boost is expected to add
        // 3.6 to 3.85 power, and one second of brake to take away 3.9 to 4.15.
        var game = Flying("{\"id\":3,\"name\":\"JET\",\"UnlockedJET\":true,\"BoughtJETStage1BoostPower\":true,\"BoughtJETStage2BoostPower\":true}");
        var controller = game.Script<GameManager>().player.aeroplaneController;
        controller.Acceleration = 0f;
        float start = controller.EnginePower;
        game.Run("AccelerationButtonPressed", "wait 1", "AccelerationButtonReleased");
        Assert.InRange(controller.EnginePower - start, 3.6f, 3.85f);
        start = controller.EnginePower;
        game.Run("DecelerationButtonPressed", "wait 1", "DecelerationButtonReleased");
        Assert.InRange(start - controller.EnginePower, 3.9f, 4.15f);
    }

    [Fact]
    public void CheckpointsCountDownAndThenShowTheGoal()
    {
        var game = Flying();
        var manager = game.Script<GameManager>();
        Assert.False(game.Object("Checkpoint2").activeSelf);
        // The 1.5-second wait after each gate comes before the next gate is checked or flown to.
        // After one gate the counter reads "2".
        string first = game.Run("fly Checkpoint1", "wait 1.5", "screen");
        Assert.Contains("text CheckpointCountText: \"2\"", first);
        Assert.Contains("sound CheckpointAudioClip", first);
        Assert.True(game.Object("Checkpoint2").activeSelf);
        Assert.False(game.Object("Goal").activeSelf);
        game.Run("fly Checkpoint2", "wait 1.5", "fly Checkpoint3", "wait 1.5");
        // Three gates bring the count to 0, which shows the goal and disables the counter text.
        Assert.Equal(0, manager.CheckpointCount);
        Assert.True(game.Object("Goal").activeSelf);
        Assert.False(game.Object("CheckpointCountText").GetComponent<UnityEngine.UI.Text>().enabled);
    }

    [Fact]
    public void AGateCountsOnce()
    {
        var game = Flying();
        var manager = game.Script<GameManager>();
        // The first pass removes Checkpoint1, so the second fly finds no object to reach.
        Assert.Contains("no such object", game.Run("fly Checkpoint1", "fly Checkpoint1"));
        // Checkpoint2 is flown to with no pause after the first gate. The count stays at 2 and the
        // gate still exists, so only the first gate counted.
        game.Run("fly Checkpoint2", "wait 1.5");
        Assert.Equal(2, manager.CheckpointCount);
        Assert.NotNull(game.Object("Checkpoint2"));
    }

    [Fact]
    public void TheGoalShowsFirstPlaceAndPaysTheFirstClear()
    {
        var game = Flying();
        // Touching the goal shows WinPanel at once, and the results are on screen within the
        // following 12 seconds.
        game.Run("fly Checkpoint1", "wait 1.5", "fly Checkpoint2", "wait 1.5", "fly Checkpoint3", "wait 1.5", "fly Goal");
        Assert.Contains("panel WinPanel", game.Run("screen"));
        string results = game.Run("wait 12", "screen");
        Assert.Contains("text placeIndex: \" 1st place\"", results);
        // First place pays 350 and the first clear pays 700, for 1050 in all. The saved Total
        // becomes 500 + 1050 = 1550, and level 2 of chapter 1 unlocks.
        Assert.Contains("text positionRewardScoreText: \"     350\"", results);
        Assert.Contains("text starRewardScoreText: \"     700\"", results);
        Assert.Contains("text totalRewardScoreText: \"     1050\"", results);
        Assert.Contains("text RestartButtonCaption: \"Restart\"", results);
        Assert.Contains("\"Total\":1550", game.SavedJson);
        Assert.Contains("\"isCh1L1ObjectiveDone\":true", game.SavedJson);
        Assert.Contains("\"UnlockedCh1L2\":true", game.SavedJson);
        // Back in the menu, the new total shows along with one of chapter 1's six stars.
        string menu = game.Run("LoadOnClick.LoadScene 0", "wait 0.1", "screen");
        Assert.Contains("text TotalText: \"1550\"", menu);
        Assert.Contains("text selectPanelChapter1StarsText: \"1/6\"", menu);
    }

    [Fact]
    public void ARivalThroughTheOpenGoalFirstMakesThePlayerSecond()
    {
        var game = Flying();
        var rivals = game.Script<AIGameManager>();
        var fastest = game.Object("AI3").transform;
        game.Run("fly Checkpoint1", "wait 1.5", "fly Checkpoint2", "wait 1.5", "fly Checkpoint3", "wait 1.5");
        // AI3 is placed at z 860 and height 60 so that it reaches the open goal during the
        // two-second wait, before the player flies in.
        fastest.position = new Vector3(fastest.position.x, 60, 860); // on its own lane, just short of the goal
        string results = game.Run("wait 2", "fly Goal", "wait 12", "screen");
        Assert.True(rivals.AI3Finished && !rivals.AI1Finished && !rivals.AI2Finished);
        Assert.Contains("text PlayerPos: \"1\" #FFFFFFFF\ntext PlayerName: \"" + rivals.AI3Name + "\"", results);
        Assert.Contains("text PlayerPos: \"2\"", results);
        Assert.Contains("text placeIndex: \" 2nd place\"", results);
        // Second place totals 275, so Total becomes 500 + 275 = 775.
        Assert.Contains("text totalRewardScoreText: \"     275\"", results);
        Assert.Contains("\"Total\":775", game.SavedJson);
    }

    [Fact]
    public void RewardsFollowThePlaceAndTheFirstClearInChapter2Level1()
    {
        var game = Race(chapter: 2, level: 1, scene: 3);
        var manager = game.Script<GameManager>();
        // ScoreCountingMethod is called directly with a chosen place, skipping the flight. First
        // place here totals 2100, which saves Total 2600 and records the chapter 2 first clear and
        // star.
        manager.playerPosition = 1;
        manager.ScoreCountingMethod();
        Assert.Equal(2100, manager.totalRewardInt);
        Assert.Contains("\"Total\":2600", game.SavedJson);
        Assert.Contains("\"isCh2L1ObjectiveDone\":true", game.SavedJson);
        Assert.Contains("\"UnlockedCh2L2\":true", game.SavedJson);
        Assert.Contains("\"Chapter2Stars\":1", game.SavedJson);
        // Counting again at third place adds 400, which takes Total from 2600 to 3000.
        manager.playerPosition = 3;
        manager.ScoreCountingMethod();
        Assert.Equal(400, manager.totalRewardInt);
        Assert.Contains("\"Total\":3000", game.SavedJson);
    }

    [Fact]
    public void WaterEndsTheRaceUnfinished()
    {
        var game = Flying();
        // Hitting the water shows LosePanel and plays the death sound at once, with the restart
        // button still hidden.
        string crash = game.Run("fly Water", "screen");
        Assert.Contains("panel LosePanel", crash);
        Assert.Contains("sound deathClip", crash);
        Assert.False(game.Object("LossRestartButton").activeSelf);
        // By 2.5 seconds the unfinished message and the restart caption show, and joystick input
        // is switched off.
        string after = game.Run("wait 2.5", "screen");
        Assert.Contains("text LevelIndexLose: \"Chapter 1 Level 1 unfinished!\"", after);
        Assert.Contains("text LossRestartButtonCaption: \"Restart\"", after);
        Assert.False(game.Script<GameManager>().joystickInput.enabled);
    }

    [Fact]
    public void PauseShowsThePanelAndHidesTheControls()
    {
        var game = Flying();
        // Pausing hides the joystick, the speed text, the pause button and the boost button image.
        Assert.Contains("panel PausePanel", game.Run("ShowPausePanel", "screen"));
        Assert.False(game.Object("Joystick").activeSelf || game.Object("go_speedText").activeSelf || game.Object("PauseButton").activeSelf);
        Assert.False(game.Script<Boost>().AccelerationButtonImage.enabled);
        var manager = game.Script<GameManager>();
        float time = manager.time, z = game.Object("Player").transform.position.z;
        // Two paused seconds leave both the race clock and the plane's z position unchanged.
        game.Run("wait 2");
        Assert.Equal(time, manager.time);
        Assert.Equal(z, game.Object("Player").transform.position.z);
        Assert.DoesNotContain("panel PausePanel", game.Run("HidePausePanel", "screen"));
        // After resuming, one second adds more than 0.9 to the clock and the controls come back.
        game.Run("wait 1");
        Assert.True(manager.time > time + 0.9f);
        Assert.True(game.Object("Joystick").activeSelf && game.Object("go_speedText").activeSelf && game.Object("PauseButton").activeSelf);
    }
}
