// The level scenes, build indices 1 to 6 ("Level1" to "Level6"). The same six scenes serve all
// four chapters (LevelSetter's flags say which level is meant); they share one layout, with the
// checkpoints placed differently in each. The serialized fields whose objects are named like
// them are left to the scene-file fill.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Aeroplane;

public static partial class Scenes
{
    /// <summary>
    /// The order is the model index passed to Plane, 0 to 3. The names also form the child names
    /// (go_SPP) and the AIGameManager field names.
    /// </summary>
    static readonly string[] Models = { "SPP", "P47", "F16", "JET" };

    static partial void RegisterLevels()
    {
        for (int i = 1; i <= 6; i++)
        {
            // The copy gives each lambda its own value. Capturing i itself would leave all six
            // builders seeing 7 once the loop ends.
            int index = i;
            SceneManager.Register(index, "Level" + index, () => Level(index), LevelHidden);
        }
    }

    /// <summary>The menu panels that ShowPanels names but a level does not have start hidden.</summary>
    static void LevelHidden()
    {
        foreach (var g in Engine.Objects)
            if (g.transform.parent == null && g.name.EndsWith("Panel") && g.name != "TimePanel") g.SetActive(false);
    }

    static void SetField(object target, string name, object value)
    {
        // Reaches private fields as well as public ones. An unknown name makes GetField return
        // null, and the SetValue call then throws.
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        var label = Make(name, parent, typeof(Text)).GetComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button with its caption in a child Text.</summary>
    static GameObject Button(string name, Transform parent, string caption)
    {
        var button = UiButton(name, parent);
        // The caption lives on a child named after the button plus "Caption", for example
        // "PauseButtonCaption".
        Label(name + "Caption", button.transform, caption);
        return button;
    }

    static GameObject Hidden(GameObject go)
    {
        // Returns the same object so hiding can be chained inside other calls.
        go.SetActive(false);
        return go;
    }

    static void Level(int index)
    {
        // The camera stands behind the start, looking down the course.
        var camera = Make("Main Camera", null, typeof(Camera));
        camera.tag = "MainCamera";
        // Sits 10 units above and 30 behind the plane, which starts at (0, 60, 0).
        camera.transform.position = new Vector3(0, 70, -30);

        // The UI object carries every level manager, so the lines below fetch them from one place.
        var ui = Make("UI", null, typeof(GameManager), typeof(AIGameManager), typeof(Boost), typeof(ShowPanels), typeof(LevelAudioSource),
            typeof(AudioSource), typeof(LoadJson), typeof(SaveJson), typeof(ScoreControl), typeof(LoadOnClick), typeof(LeaderboardScoreList));
        var manager = ui.GetComponent<GameManager>();
        var ai = ui.GetComponent<AIGameManager>();
        var boost = ui.GetComponent<Boost>();
        ui.GetComponent<LevelAudioSource>().source = ui.GetComponent<AudioSource>();
        var save = ui.GetComponent<SaveJson>();
        save.SPP = Plane(0, "SPP");
        save.P47 = Plane(1, "P47");
        save.F16 = Plane(2, "F16");
        save.JET = Plane(3, "JET");

        // The player's plane, 60 units (10 m) above the water, facing down the course.
        var plane = Make("Player", null, typeof(Rigidbody), typeof(SphereCollider), typeof(ParticleSystem), typeof(AudioSource),
            typeof(AeroplaneController), typeof(AeroplaneUserControl2Axis), typeof(AeroplaneAudio), typeof(Player));
        plane.tag = "Player";
        plane.transform.position = new Vector3(0, 60, 0);
        // Each model sits under an inactive holder, for example Player/go_P47/P47, so none of the
        // four is shown when the scene is built.
        foreach (string model in Models) Make(model, Hidden(Make("go_" + model, plane.transform)).transform, typeof(MeshRenderer));
        Make("AccelerationParticleSystem", plane.transform, typeof(ParticleSystem));
        var player = plane.GetComponent<Player>();
        player.aeroplaneController = plane.GetComponent<AeroplaneController>();
        player.aeroplane_Rigidbody = plane.GetComponent<Rigidbody>();
        // The engine sound and SoundVolumeScript share this one AudioSource, so the kept volume
        // reaches the engine.
        plane.GetComponent<AeroplaneAudio>().m_EngineSoundSource = plane.GetComponent<AudioSource>();
        // The kept music volume applies to the engine sound, as the hangar's slider sets it.
        Make("SoundVolumeScript", null, typeof(SoundVolumeScript)).GetComponent<SoundVolumeScript>().PlayerEngineSoundSource = plane.GetComponent<AudioSource>();
        // These are private fields set by reflection. The particle objects go through
        // Engine.MakePrefab first.
        SetField(player, "CheckpointParticle", Engine.MakePrefab(Make("CheckpointParticle", null, typeof(ParticleSystem))).GetComponent<ParticleSystem>());
        SetField(player, "GoalParticle", Engine.MakePrefab(Make("GoalParticle", null, typeof(ParticleSystem))).GetComponent<ParticleSystem>());

        // The three rivals beside it, held until GO, then flying straight on lanes through the goal;
        // AIGameManager shows the chapter's model, AIFinishScript records the finish.
        for (int n = 1; n <= 3; n++)
        {
            var rival = Make("AI" + n, null, typeof(Rigidbody), typeof(SphereCollider), typeof(AeroplaneController), typeof(AIFinishScript));
            // Lanes alternate sides and move ahead: n = 1 at (5, 60, 5), n = 2 at (-10, 60, 10), n
            // = 3 at (15, 60, 15).
            rival.transform.position = new Vector3(n % 2 == 0 ? -5 * n : 5 * n, 60, 5 * n);
            rival.GetComponent<Rigidbody>().isKinematic = true;
            foreach (string model in Models)
                SetField(ai, "AI" + n + model + "MeshRenderer", Hidden(Make("AI" + n + model, rival.transform, typeof(MeshRenderer))).GetComponent<MeshRenderer>());
            SetField(ai, "AI" + n + "controller", rival.GetComponent<AeroplaneController>());
            // GameManager gets the same controller that AIGameManager got, plus the body, under
            // its own field names.
            SetField(manager, "AI" + n + "_Controller", rival.GetComponent<AeroplaneController>());
            SetField(manager, "AI" + n + "_Rigidbody", rival.GetComponent<Rigidbody>());
        }

        // The course: the checkpoints under CheckpointParent, only the first shown; the goal last.
        var water = Make("Water", null, typeof(BoxCollider));
        water.tag = "Water";
        // A flat 10000 by 10000 box under the whole course.
        water.transform.localScale = new Vector3(10000, 1, 10000);
        player.water = water;
        var terrain = Make("Terrain", null, typeof(BoxCollider));
        terrain.tag = "Terrain";
        terrain.transform.position = new Vector3(250, 40, 700);
        // The box spans x 200 to 300, y 0 to 80 and z 650 to 750, so it rises above the 60-high
        // flight line.
        terrain.transform.localScale = new Vector3(100, 80, 100);
        var checkpoints = Make("CheckpointParent", null).transform;
        // Even levels swing the second checkpoint to positive x, odd ones to negative: level 2
        // puts it at (600, 65, 390), level 1 at (-600, 65, 370).
        float side = index % 2 == 0 ? 1 : -1;
        // Every spot moves 20 × index along z, so level 3's gates sit at z 260, 410, 660 and 910.
        Vector3[] spots = { new Vector3(0, 60, 200 + 20 * index), new Vector3(side * 600, 65, 350 + 20 * index), new Vector3(0, 60, 600 + 20 * index), new Vector3(0, 60, 850 + 20 * index) };
        manager.objects = new List<GameObject>();
        for (int k = 0; k < spots.Length; k++)
        {
            // The last spot becomes "Goal" at the root, outside CheckpointParent; the others are
            // Checkpoint1 to Checkpoint3.
            var gate = Make(k < spots.Length - 1 ? "Checkpoint" + (k + 1) : "Goal", k < spots.Length - 1 ? checkpoints : null, typeof(BoxCollider));
            gate.tag = k < spots.Length - 1 ? "Checkpoint" : "Goal";
            gate.GetComponent<BoxCollider>().isTrigger = true;
            gate.transform.position = spots[k];
            gate.transform.localScale = new Vector3(30, 30, 4);
            if (k > 0) gate.SetActive(false);
            // The list holds all four gates in course order, goal last, including the inactive
            // ones.
            manager.objects.Add(gate);
        }

        // The HUD: countdown, clock, checkpoint bar, speed and height, joystick, boost, brake, pause.
        Label("CountdownIndex", null).fontSize = 50;
        Label("CountdownText", null).fontSize = 50;
        Make("go_CountdownIndexBackground", null, typeof(Image));
        var circle = Hidden(Make("CountdownCircle", null));
        Make("CountdownCircleBackground", circle.transform, typeof(Image)).GetComponent<Image>().enabled = false;
        var clock = Make("TimePanel", null);
        foreach (string image in new[] { "TimePanelImage", "TimeImageBackground", "TimeImage" }) Make(image, clock.transform, typeof(Image));
        Label("TimeText", clock.transform);
        var bar = Make("CheckpointBar", null, typeof(StatsBarScript));
        Make("CheckpointBarBackgroundImage", bar.transform, typeof(Image));
        var barImage = Make("CheckpointBarImage", bar.transform, typeof(Image)).GetComponent<Image>();
        Make("CheckpointCountText", bar.transform, typeof(Text), typeof(Animation), typeof(CheckpointAnimScript));
        var statsBar = bar.GetComponent<StatsBarScript>();
        // The bar's image, value text and a lerp speed of 5 are private fields, set by reflection.
        SetField(statsBar, "FillBar", barImage);
        SetField(statsBar, "ValueText", Label("CheckpointBarValueText", bar.transform));
        SetField(statsBar, "lerpSpeed", 5f);
        var speedGroup = Make("go_speedText", null);
        // One Text serves both GameManager and Player as the speed readout.
        manager.speedText = player.SpeedText = Label("Speed", speedGroup.transform);
        manager.velocityText = Label("velocityText", speedGroup.transform, "km/h");
        player.HeightText = Label("HeightText", speedGroup.transform);
        var joystick = Make("Joystick", null, typeof(Joystick));
        Make("JoystickBorderImage", joystick.transform, typeof(Image));
        Make("MobileJoystickImage", joystick.transform, typeof(Image));
        manager.joystickInput = joystick.GetComponent<Joystick>();
        Hidden(Make("OnScreenSprite", null, typeof(Image)));
        Hidden(Make("OffScreenSprite", null, typeof(Image)));
        var accelerate = Wire(UiButton("AccelerationButton"), boost.AccelerationButtonPressed);
        foreach (string image in new[] { "AccelerationButtonImage", "AccelerationButtonSpeedImage", "AccelerationButtonCircleImage", "AccelerationButtonCircleBackgroundImage" })
            Make(image, accelerate.transform, typeof(Image));
        Label("AccelerationDepletedText", accelerate.transform, "Boost depleted").enabled = false;
        var brake = Wire(UiButton("DecelerationButton"), boost.DecelerationButtonPressed);
        Make("DecelerationButtonImage", brake.transform, typeof(Image));
        Make("DecelerationButtonSpeedImage", brake.transform, typeof(Image));
        boost.go_accelerationButton = accelerate;
        boost.go_decelerationButton = brake;
        boost.AccelerationButtonTransform = accelerate.GetComponent<RectTransform>();
        var pause = Wire(Button("PauseButton", null, "Pause"), ui.GetComponent<ShowPanels>().ShowPausePanel);
        manager.go_pauseButton = pause;
        manager.pauseButton = pause.GetComponent<Button>();
        manager.pauseButtonImage = pause.GetComponent<Image>();
        var pausePanel = Hidden(Make("PausePanel", null, typeof(Image)));
        Label("PauseText", pausePanel.transform, "Paused");
        Make("musicVolumeSlider", pausePanel.transform, typeof(Slider));
        // GameManager and ShowPanels get the same panel, so the pause button's panel is the one
        // the manager handles.
        manager.PausePanel = ui.GetComponent<ShowPanels>().pausePanel = pausePanel;
        Hidden(Make("Tint", null, typeof(Image)));

        // The results: the win panel with its rows and buttons, and the lose panel.
        var win = Hidden(Make("WinPanel", null, typeof(Image)));
        Make("WinPanelTimerIcon", win.transform, typeof(Image));
        Label("FinishTime", win.transform);
        Label("SuccessText", win.transform);
        Label("placeIndex", Hidden(Make("go_placeIndexRect", win.transform)).transform);
        var objectives = Hidden(Make("go_objectivesRect", win.transform)).transform;
        Label("objectivesText", objectives, "Objective");
        Label("objective1FinishedText", objectives, "Finish in 1st place");
        Make("objective1FinishedStarImage", objectives, typeof(Image));
        foreach (string reward in new[] { "position", "star", "total" })
        {
            var row = Hidden(Make("go_" + reward + "RewardRect", win.transform)).transform;
            // The caption capitalises the row name: "position" becomes "Position reward".
            Label(reward + "RewardText", row, char.ToUpper(reward[0]) + reward.Substring(1) + " reward");
            Label(reward + "RewardScoreText", row).fontSize = 38;
            // The total row's image is "totalRewardImage"; the others follow
            // "<reward>RewardPointsImage", for example "starRewardPointsImage".
            Make(reward == "total" ? "totalRewardImage" : reward + "RewardPointsImage", row, typeof(Image));
        }
        foreach (string particles in new[] { "positionRewardPointsParticles", "objective1PointsParticles", "starRewardPointsParticles", "totalRewardPointsParticles", "timeParticles" })
            Hidden(Make(particles, win.transform, typeof(ParticleSystem)));
        // The saving notice and the leaderboard button start hidden; Levels and Restart are shown
        // whenever the win panel is.
        Hidden(Make("go_SavingNotification", win.transform, typeof(Text))).GetComponent<Text>().text = "Saving...";
        Hidden(Button("go_showLeaderboardButton", win.transform, "Leaderboard"));
        Button("LevelSelectButton", win.transform, "Levels");
        Button("RestartButton", win.transform, "Restart");
        var lose = Hidden(Make("LosePanel", null, typeof(Image)));
        Label("LevelIndexLose", lose.transform);
        Button("LossLevelSelectButton", lose.transform, "Levels");
        Button("LossRestartButton", lose.transform, "Restart");

        // The finish list's row, a prefab that LeaderboardScoreList copies under "UI".
        var entry = Make("PlayerEntry", null, typeof(SetSiblingScript));
        foreach (string cell in new[] { "PlayerPos", "PlayerName", "PlayerTime" }) Make(cell, entry.transform, typeof(Text));
        // The row with SetSiblingScript and its three text cells becomes a prefab.
        ui.GetComponent<LeaderboardScoreList>().playerEntryPrefab = Engine.MakePrefab(entry);
    }
}
