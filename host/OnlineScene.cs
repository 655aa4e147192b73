// Build index 7, the two-player online race, standing in for its scene file. This process is the
// host of the match: lobby slot 0 and the local plane are this player's, slot 1 and the other
// plane the opponent's. What the opponent's client sends arrives as typed host commands.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public static partial class Scenes
{
    static partial void RegisterOnline()
    {
        SceneManager.Register(7, "OnlineRace", Online, OnlineHidden);
    }

    static readonly string[] OnlineRoots = { "Main Camera", "LobbyManager", "UI", "Player", "Opponent", "CheckpointParent", "Goal", "Terrain", "Water" };

    /// <summary>What the fill made for fields this scene leaves unset (mostly the hangar's, on SaveJson) is out of view.</summary>
    static void OnlineHidden()
    {
        foreach (var g in Engine.Objects)
            if (g.transform.parent == null && Array.IndexOf(OnlineRoots, g.name) < 0) g.SetActive(false);
    }

    /// <summary>Scene 7, the online race.</summary>
    static void Online()
    {
        // A networked object's scripts, as the host's copy of a player sees them.
        static void Networked(GameObject go, bool local)
        {
            foreach (var b in go.GetComponents<NetworkBehaviour>())
            {
                b.isServer = true;
                b.isClient = true;
                b.isLocalPlayer = local;
                b.hasAuthority = local;
            }
        }

        static GameObject Gate(string name, string tag, Transform parent, Vector3 position, Vector3 size)
        {
            var go = Make(name, parent, typeof(BoxCollider));
            go.tag = tag;
            go.GetComponent<BoxCollider>().isTrigger = true;
            go.transform.position = position;
            go.transform.localScale = size;
            return go;
        }

        var camera = Make("Main Camera", null, typeof(Camera), typeof(Kino.Motion));
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 5.2f, -20);

        // The lobby: each slot carries its player's name in a Text on child 0; this player's is the
        // name the Play Games stand-in signs in with.
        var lobby = Make("LobbyManager", null, typeof(NetworkLobbyManager)).GetComponent<NetworkLobbyManager>();
        lobby.lobbySlots = new NetworkLobbyPlayer[2];
        string[] names = { GooglePlayGames.PlayGamesPlatform.SignInName, "Opponent" };
        for (int i = 0; i < 2; i++)
        {
            var slot = Hidden(Make("LobbyPlayer" + (i + 1), lobby.transform, typeof(NetworkLobbyPlayer)));
            Label("LobbyPlayerName", slot.transform, names[i]);
            lobby.lobbySlots[i] = slot.GetComponent<NetworkLobbyPlayer>();
        }

        var ui = Make("UI", null, typeof(NetworkIdentity), typeof(NetworkGameManager), typeof(LoadJson), typeof(SaveJson), typeof(ScoreControl), typeof(LoadOnClick));
        Networked(ui, false);
        var save = ui.GetComponent<SaveJson>();
        save.SPP = Plane(0, "SPP");
        save.P47 = Plane(1, "P47");
        save.F16 = Plane(2, "F16");
        save.JET = Plane(3, "JET");
        // The race's reward, as the scene's Inspector sets it; no script sets it.
        ui.GetComponent<ScoreControl>().Score = 100;
        var manager = ui.GetComponent<NetworkGameManager>();
        Transform hud = ui.transform;

        // The race HUD.
        var timePanel = Make("TimePanel", hud, typeof(Image));
        Make("TimeText", timePanel.transform, typeof(Text));
        var bar = Make("CheckpointBar", hud, typeof(Image));
        Make("CheckpointCountText", bar.transform, typeof(Text));
        manager.SpeedText = Make("Speed", hud, typeof(Text));
        Hidden(Make("CountdownCircle", hud, typeof(Image)));
        Hidden(Make("CountdownText", hud, typeof(Text)));
        Make("versusImage", hud, typeof(Image)).GetComponent<Image>().enabled = false;
        Make("hostNameText", hud, typeof(Text)).GetComponent<Text>().enabled = false;
        Make("opponentNameText", hud, typeof(Text)).GetComponent<Text>().enabled = false;
        Make("Tint", hud, typeof(Image));
        Make("FadeUp", hud, typeof(Image));
        Hidden(Make("WaitingForOtherPlayerToFinishPanel", hud, typeof(Image)));

        // The joystick and the buttons: hold acceleration and brake, and the tap boost.
        var border = Make("JoystickBorderImage", hud, typeof(Image));
        Make("MobileJoystickImage", border.transform, typeof(Image), typeof(Joystick));
        var acceleration = Hidden(Wire(UiButton("AccelerationButton", hud), manager.AccelerationButtonPressed));
        foreach (string image in new[] { "AccelerationButtonImage", "AccelerationButtonSpeedImage", "AccelerationButtonCircleImage", "AccelerationButtonCircleBackgroundImage" })
            Make(image, acceleration.transform, typeof(Image));
        Label("AccelerationDepletedText", acceleration.transform, "DEPLETED").enabled = false;
        var deceleration = Wire(UiButton("DecelerationButton", hud), manager.DecelerationButtonPressed);
        Make("DecelerationButtonImage", deceleration.transform, typeof(Image));
        Make("DecelerationButtonSpeedImage", deceleration.transform, typeof(Image));
        var boostButton = UiButton("BoostButton", hud);
        var boostBackground = Make("BoostButtonBackground", boostButton.transform, typeof(Image));

        // The results panel; WinLevel and LoseLevel show it and bring in its parts one by one.
        var finish = Hidden(Make("finishPanel", hud, typeof(Image))).transform;
        Hidden(Label("SuccessText", finish, "You win!").gameObject);
        Hidden(Label("FailureText", finish, "You lose!").gameObject);
        foreach (string winner in new[] { "HostWinnerLabel", "OpponentWinnerLabel" })
            Label(winner + "Text", Hidden(Make(winner, finish, typeof(Image))).transform, "WINNER");
        Hidden(Make("finishPanelHostNameText", finish, typeof(Text)));
        Hidden(Make("finishPanelOpponentNameText", finish, typeof(Text)));
        foreach (string text in new[] { "finishPanelHostFinishTimeText", "finishPanelOpponentFinishTimeText", "finishPanelScoreText", "finishPanelMultiplayerBestTimeText" })
            Make(text, finish, typeof(Text)).GetComponent<Text>().enabled = false;
        foreach (string icon in new[] { "finishPanelTimerIcon", "finishPanelOpponentTimerIcon", "finishPanelPointsIcon", "finishPanelBestTimeIcon", "finishPanelNewMultiplayerBestTime", "finishPanelLine" })
            Hidden(Make(icon, finish, typeof(Image)));
        Hidden(UiButton("LevelSelectButton", finish));
        Hidden(UiButton("RestartButton", finish));

        // This player's plane, and the opponent's, whose NetworkPlayer removes itself.
        var plane = Make("Player", null, typeof(NetworkIdentity), typeof(NetworkPlayer), typeof(NetworkBoost), typeof(PlayerDeath), typeof(Rigidbody), typeof(SphereCollider));
        plane.tag = "Player";
        plane.GetComponent<SphereCollider>().radius = 3f;
        Networked(plane, true);
        Make("AccelerationParticleSystem", plane.transform, typeof(ParticleSystem));
        Make("BoostAvailableParticle", plane.transform, typeof(ParticleSystem));
        plane.GetComponent<NetworkBoost>().BoostButtonBackgroundImage = boostBackground.GetComponent<Image>();
        Wire(boostButton, plane.GetComponent<NetworkBoost>().Booster);
        var opponent = Make("Opponent", null, typeof(NetworkIdentity), typeof(NetworkPlayer), typeof(PlayerDeath));
        opponent.transform.position = new Vector3(20, 0, 0);
        Networked(opponent, false);

        // The course: three checkpoints off the straight line ahead, the goal (shown after the
        // last one), a mountain and the sea.
        var checkpoints = Make("CheckpointParent", null).transform;
        Vector3 gate = new Vector3(60, 60, 60);
        Gate("Checkpoint1", "Checkpoint", checkpoints, new Vector3(1000, 100, 0), gate);
        Gate("Checkpoint2", "Checkpoint", checkpoints, new Vector3(-1000, 200, 0), gate);
        Gate("Checkpoint3", "Checkpoint", checkpoints, new Vector3(0, 300, -2000), gate);
        Hidden(Gate("Goal", "Goal", null, new Vector3(2000, 400, -3000), gate));
        Gate("Terrain", "Terrain", null, new Vector3(-3000, 0, -3000), new Vector3(400, 400, 400));
        Gate("Water", "Water", null, new Vector3(0, -500, 0), new Vector3(100000, 10, 100000));
    }
}
