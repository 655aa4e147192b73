/*
 * Runs one two-player race scene on each client, from the pre-race countdown to the finish panel.
 * Start copies the loaded save profile into saveJson, hides the driving controls and starts a
 * countdown coroutine. The countdown shows the two lobby names, counts 3-2-1-GO, fades the
 * controls in and clears the count flag so that FixedUpdate advances the race clock. AddCheckpoint
 * counts checkpoints down until the goal opens. The host sends RpcFinished for each finish; once
 * both times are in, the clock stops and each client picks WinLevel or LoseLevel. Each of these
 * hides the HUD and chains coroutines that reveal the finish panel step by step, add Score to
 * Total and save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.SceneManagement;

public class NetworkGameManager : NetworkBehaviour
{
    [Header("References to scripts")]
    public static NetworkGameManager netManager;
    /// <summary>
    /// Found by object name in Start. StartCountdown reads the racers' names from the first child
    /// Text of lobby slots 0 and 1, so that object must still hold two slots when the race scene
    /// starts.
    /// </summary>
    NetworkLobbyManager lobbyManager;
    public LoadJson loadJson;
    public SaveJson saveJson;
    /// <summary>
    /// Supplies Score, written to the finish panel each physics step, and Total, which the finish
    /// coroutines raise by Score and save through saveJson.
    /// </summary>
    public ScoreControl control;
    private NetworkPlayer player;
    private NetworkBoost boost;

    [Header("Time & Score")]
    public float time;
    /// <summary>
    /// Both clients receive the same pair of times through RpcFinished, and each compares them from
    /// its own side to choose the win or lose sequence.
    /// </summary>
    public float hostFinishTime;
    public float opponentFinishTime;
    public float hostScore;
    public float opponentScore;
    public Text TimeText;
    public GameObject TimePanel;
    public GameObject SpeedText;
    public Text velocity;
    public bool isNewMultiplayerBestTime;

    [Header("Checkpoints")]
    public int CheckpointCount;
    public GameObject CheckpointParent;
    public GameObject CheckpointBar;
    public Text CheckpointCountText;

    [Header("Countdown & Indexes")]
    public GameObject CountdownCircle;
    public Text CountdownText;

    [Header("Level finish stuff")]
    public string hostName;
    public Text hostNameText;
    public string opponentName;
    public Text opponentNameText;
    public Image versusImage;
    /// <summary>
    /// Set per player by RpcFinished. Together they give bothPlayersFinished, and the local
    /// player's flag decides whether the waiting panel shows.
    /// </summary>
    public bool hostFinishedLevel;
    public bool opponentFinishedLevel;
    public bool bothPlayersFinished;
    /// <summary>
    /// Once true, RpcFinished returns at once, so that path starts the win or lose sequence at most
    /// once per scene.
    /// </summary>
    public bool isLevelDone;
    public GameObject WaitingForOtherPlayerToFinishPanel;
    public GameObject Goal;

    [Header("Finish Panel stuff")]
    public Text SuccessText;
    public Text FailureText;
    public GameObject HostWinnerLabel;
    public GameObject OpponentWinnerLabel;
    public Text finishPanelHostNameText;
    public Text finishPanelOpponentNameText;
    public Text finishPanelHostFinishTimeText;
    public Text finishPanelOpponentFinishTimeText;
    public Text finishPanelScoreText;
    public Text finishPanelMultiplayerBestTimeText;
    public GameObject finishPanelTimerIcon;
    public GameObject finishPanelOpponentTimerIcon;
    public GameObject finishPanelPointsIcon;
    public GameObject finishPanelBestTimeIcon;
    public GameObject finishPanelNewMultiplayerBestTime;
    public GameObject finishPanelLine;
    public GameObject finishPanel;

    [Header("Miscellaneous")]
    public GameObject LevelSelectButton;
    public GameObject RestartButton;
    public GameObject Tint;
    Image TintImage;
    public Image JoystickBorderImage;
    public Image MobileJoystickImage;
    /// <summary>
    /// Gates the clock: true pauses it. Start sets it, the countdown clears it at GO, and
    /// RpcFinished sets it again when both players are done.
    /// </summary>
    public bool count;
    public GameObject FadeUp;
    [SerializeField]
    public RectTransform AccelerationButton;
    public Image AccelerationButtonImage;
    public Image AccelerationButtonSpeedImage;
    public bool accelerationButtonDown;
    [SerializeField]
    public Image AccelerationButtonCircleImage;
    public Image AccelerationButtonCircleBackgroundImage;
    [SerializeField]
    public Button DecelerationButton;
    public Image DecelerationButtonImage;
    public Image DecelerationButtonSpeedImage;
    public bool decelerationButtonDown;
    public Text AccelerationDepletedText;
    [SerializeField]
    public bool OnCooldown = false;
    [SerializeField]
    public bool isBoosting = false;
    [SerializeField]
    public ParticleSystem AccelerationParticleSystem;
    /// <summary>
    /// Taken from the particle system in Start. Unity's emission module refers back to its system,
    /// so disabling it through this field stops the boost particles at the finish.
    /// </summary>
    public ParticleSystem.EmissionModule AccelerationParticleEmissionModule;
    public bool Charges;

    void Start()
    {
        // Load must run first, because every following line copies a loaded value into
        // saveJson.player. The saves at the finish then write back the loaded profile together
        // with the new Total.
        loadJson.Load();
        saveJson.player.id = loadJson.chosenPlaneJson;
        saveJson.player.name = loadJson.LoadedName;
        saveJson.player.speed = loadJson.LoadedSpeed;
        saveJson.player.Handling = loadJson.LoadedHandling;
        saveJson.player.BoostPower = loadJson.LoadedBoostPower;
        saveJson.player.Acceleration = loadJson.LoadedAcceleration;
        saveJson.player.UnlockedP47 = loadJson.UnlockedP47;
        saveJson.player.UnlockedJET = loadJson.UnlockedJET;
        saveJson.player.UnlockedF16 = loadJson.UnlockedF16;
        saveJson.player.BoughtSPPStage1Speed = loadJson.BoughtSPPStage1Speed;
        saveJson.player.BoughtSPPStage2Speed = loadJson.BoughtSPPStage2Speed;
        saveJson.player.BoughtSPPStage3Speed = loadJson.BoughtSPPStage3Speed;
        saveJson.player.BoughtSPPStage1Handling = loadJson.BoughtSPPStage1Handling;
        saveJson.player.BoughtSPPStage2Handling = loadJson.BoughtSPPStage2Handling;
        saveJson.player.BoughtSPPStage3Handling = loadJson.BoughtSPPStage3Handling;
        saveJson.player.BoughtSPPStage1BoostPower = loadJson.BoughtSPPStage1BoostPower;
        saveJson.player.BoughtSPPStage2BoostPower = loadJson.BoughtSPPStage2BoostPower;
        saveJson.player.BoughtSPPStage3BoostPower = loadJson.BoughtSPPStage3BoostPower;
        saveJson.player.BoughtSPPStage1Acceleration = loadJson.BoughtSPPStage1Acceleration;
        saveJson.player.BoughtSPPStage2Acceleration = loadJson.BoughtSPPStage2Acceleration;
        saveJson.player.BoughtSPPStage3Acceleration = loadJson.BoughtSPPStage3Acceleration;
        saveJson.player.BoughtP47Stage1Speed = loadJson.BoughtP47Stage1Speed;
        saveJson.player.BoughtP47Stage2Speed = loadJson.BoughtP47Stage2Speed;
        saveJson.player.BoughtP47Stage3Speed = loadJson.BoughtP47Stage3Speed;
        saveJson.player.BoughtP47Stage1Handling = loadJson.BoughtP47Stage1Handling;
        saveJson.player.BoughtP47Stage2Handling = loadJson.BoughtP47Stage2Handling;
        saveJson.player.BoughtP47Stage3Handling = loadJson.BoughtP47Stage3Handling;
        saveJson.player.BoughtP47Stage1BoostPower = loadJson.BoughtP47Stage1BoostPower;
        saveJson.player.BoughtP47Stage2BoostPower = loadJson.BoughtP47Stage2BoostPower;
        saveJson.player.BoughtP47Stage3BoostPower = loadJson.BoughtP47Stage3BoostPower;
        saveJson.player.BoughtP47Stage1Acceleration = loadJson.BoughtP47Stage1Acceleration;
        saveJson.player.BoughtP47Stage2Acceleration = loadJson.BoughtP47Stage2Acceleration;
        saveJson.player.BoughtP47Stage3Acceleration = loadJson.BoughtP47Stage3Acceleration;
        saveJson.player.BoughtF16Stage1Speed = loadJson.BoughtF16Stage1Speed;
        saveJson.player.BoughtF16Stage2Speed = loadJson.BoughtF16Stage2Speed;
        saveJson.player.BoughtF16Stage3Speed = loadJson.BoughtF16Stage3Speed;
        saveJson.player.BoughtF16Stage1Handling = loadJson.BoughtF16Stage1Handling;
        saveJson.player.BoughtF16Stage2Handling = loadJson.BoughtF16Stage2Handling;
        saveJson.player.BoughtF16Stage3Handling = loadJson.BoughtF16Stage3Handling;
        saveJson.player.BoughtF16Stage1BoostPower = loadJson.BoughtF16Stage1BoostPower;
        saveJson.player.BoughtF16Stage2BoostPower = loadJson.BoughtF16Stage2BoostPower;
        saveJson.player.BoughtF16Stage3BoostPower = loadJson.BoughtF16Stage3BoostPower;
        saveJson.player.BoughtF16Stage1Acceleration = loadJson.BoughtF16Stage1Acceleration;
        saveJson.player.BoughtF16Stage2Acceleration = loadJson.BoughtF16Stage2Acceleration;
        saveJson.player.BoughtF16Stage3Acceleration = loadJson.BoughtF16Stage3Acceleration;
        saveJson.player.BoughtJETStage1Speed = loadJson.BoughtJETStage1Speed;
        saveJson.player.BoughtJETStage2Speed = loadJson.BoughtJETStage2Speed;
        saveJson.player.BoughtJETStage3Speed = loadJson.BoughtJETStage3Speed;
        saveJson.player.BoughtJETStage1Handling = loadJson.BoughtJETStage1Handling;
        saveJson.player.BoughtJETStage2Handling = loadJson.BoughtJETStage2Handling;
        saveJson.player.BoughtJETStage3Handling = loadJson.BoughtJETStage3Handling;
        saveJson.player.BoughtJETStage1BoostPower = loadJson.BoughtJETStage1BoostPower;
        saveJson.player.BoughtJETStage2BoostPower = loadJson.BoughtJETStage2BoostPower;
        saveJson.player.BoughtJETStage3BoostPower = loadJson.BoughtJETStage3BoostPower;
        saveJson.player.BoughtJETStage1Acceleration = loadJson.BoughtJETStage1Acceleration;
        saveJson.player.BoughtJETStage2Acceleration = loadJson.BoughtJETStage2Acceleration;
        saveJson.player.BoughtJETStage3Acceleration = loadJson.BoughtJETStage3Acceleration;
        saveJson.player.Total = loadJson.Total;
        saveJson.player.Chapter1Stars = loadJson.Chapter1Stars;
        saveJson.player.Chapter2Stars = loadJson.Chapter2Stars;
        saveJson.player.Chapter3Stars = loadJson.Chapter3Stars;
        saveJson.player.Chapter4Stars = loadJson.Chapter4Stars;
        saveJson.player.TotalStars = loadJson.TotalStars;
        // Resets the time scale so that the countdown waits and the deltaTime-based clock run at
        // normal speed.
        Time.timeScale = 1f;
        // Every direct child of CheckpointParent counts as one checkpoint. With four children,
        // AddCheckpoint must be called four times before Goal opens.
        CheckpointCount = CheckpointParent.transform.childCount;
        FadeUp.gameObject.SetActive(false);
        Tint.gameObject.SetActive(true);
        count = true;
        // GameObject.Find returns null when no active object has this name. The GetComponent call
        // would then throw, ending Start before the countdown begins.
        lobbyManager = GameObject.Find("LobbyManager").GetComponent<NetworkLobbyManager>();
        AccelerationParticleEmissionModule = AccelerationParticleSystem.emission;
        isBoosting = false;
        // A 0.01 s fade to alpha 0 hides each control at once while leaving it enabled, so
        // StartCountdown can fade it back in at GO.
        AccelerationButtonImage.CrossFadeAlpha(0f, 0.01f, false);
        AccelerationButtonSpeedImage.CrossFadeAlpha(0f, 0.01f, false);
        AccelerationButtonCircleImage.CrossFadeAlpha(0f, 0.01f, false);
        AccelerationButtonCircleBackgroundImage.CrossFadeAlpha(0f, 0.01f, false);
        DecelerationButtonImage.CrossFadeAlpha(0f, 0.01f, false);
        DecelerationButtonSpeedImage.CrossFadeAlpha(0f, 0.01f, false);
        // The speed labels are enabled here but made transparent, so only the alpha fade after GO
        // makes them visible.
        SpeedText.GetComponent<Text>().enabled = true;
        SpeedText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        velocity.GetComponent<Text>().enabled = true;
        velocity.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        JoystickBorderImage.CrossFadeAlpha(0f, 0.01f, false);
        MobileJoystickImage.CrossFadeAlpha(0f, 0.01f, false);
        // The race scene starts its countdown as soon as it is set up.
        StartCountdownMethod();
    }

    private void FixedUpdate()
    {
        var main = AccelerationParticleSystem.main;
        // Refreshed every physics step with one decimal; for example, a time of 12.34 shows as
        // "12.3".
        TimeText.text = time.ToString("f1");
        CheckpointCountText.text = CheckpointCount.ToString();
        // Score is written with no decimals after five spaces; for example, 87.6 becomes "
        // 88".
        finishPanelScoreText.text = "     " + control.Score.ToString("f0");
        if (!count)
        {
            // Inside FixedUpdate, Unity's Time.deltaTime gives the fixed step, so the clock grows
            // by one physics step per call.
            time += Time.deltaTime;
        }
        // The 50 s check runs after this one, so past 50 s the pulsing red colour replaces the
        // white set here on every step.
        if (time > 40f)
        {
            TimeText.color = Color.white;
        }
        if (time > 50f)
        {
            // Alpha follows sin(Time.time * 8), which completes one cycle about every 0.79 s, so
            // the clock flashes.
            TimeText.color = new Color(255, 0, 0, Mathf.Sin(Time.time * 8f));
        }
    }

    public void StartCountdownMethod()
    {
        // Ends every coroutine on this behaviour, including a running countdown, fade or finish
        // sequence, so a restart never runs two countdowns at once.
        StopAllCoroutines();
        StartCoroutine(StartCountdown());
    }

    public IEnumerator StartCountdown()
    {
        // Slot 0 is shown as the host and slot 1 as the opponent. The finish panel later shows the
        // same two names.
        hostName = lobbyManager.lobbySlots[0].transform.GetChild(0).GetComponent<Text>().text;
        opponentName = lobbyManager.lobbySlots[1].transform.GetChild(0).GetComponent<Text>().text;
        versusImage.GetComponent<Image>().enabled = true;
        hostNameText.GetComponent<Text>().enabled = true;
        opponentNameText.GetComponent<Text>().enabled = true;
        hostNameText.text = hostName;
        opponentNameText.text = opponentName;
        TimeText.text = "0.0";
        // Runs alongside the countdown and is not awaited.
        StartCoroutine(StartFadeToClear());
        CountdownCircle.gameObject.SetActive(true);
        CountdownText.gameObject.SetActive(true);
        CountdownText.fontSize = 150;
        CountdownText.text = "3";
        CountdownText.CrossFadeAlpha(0f, 0.6f, false);
        yield return new WaitForSeconds(0.75f);
        // Snaps the text back to full alpha first; otherwise each new digit would start from the
        // near-zero alpha left by the previous fade. The digits appear at 0 s, 0.75 s and 1.5 s,
        // and GO! appears at 2.25 s.
        CountdownText.CrossFadeAlpha(1f, 0.01f, false);
        CountdownText.CrossFadeAlpha(0f, 0.6f, false);
        CountdownText.text = "2";
        yield return new WaitForSeconds(0.75f);
        CountdownText.CrossFadeAlpha(1f, 0.01f, false);
        CountdownText.CrossFadeAlpha(0f, 0.6f, false);
        CountdownText.text = "1";
        yield return new WaitForSeconds(0.75f);
        CountdownText.CrossFadeAlpha(1f, 0.01f, false);
        CountdownText.CrossFadeAlpha(0f, 0.7f, false);
        // GO! uses a smaller green font and a longer 0.7 s fade. The names banner is removed at
        // the same moment.
        CountdownText.fontSize = 115;
        CountdownText.color = new Color(0f, 1f, 0f);
        CountdownText.text = "GO!";
        versusImage.gameObject.SetActive(false);
        hostNameText.gameObject.SetActive(false);
        opponentNameText.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.75f);
        // At 3.0 s the countdown ends: the tint goes, the controls fade in, and clearing count
        // starts the race clock. StartFadeToClear switches the tint off again at about 3.4 s.
        CountdownText.gameObject.SetActive(false);
        Tint.gameObject.SetActive(false);
        SpeedText.GetComponent<Text>().CrossFadeAlpha(1f, 0.4f, false);
        velocity.GetComponent<Text>().CrossFadeAlpha(1f, 0.4f, false);
        // The two button backgrounds stop at 0.7 alpha, while their icons reach full alpha.
        AccelerationButtonImage.CrossFadeAlpha(0.7f, 0.4f, false);
        AccelerationButtonSpeedImage.CrossFadeAlpha(1f, 0.4f, false);
        AccelerationButtonCircleImage.CrossFadeAlpha(1f, 0.4f, false);
        AccelerationButtonCircleBackgroundImage.CrossFadeAlpha(1f, 0.4f, false);
        DecelerationButtonImage.CrossFadeAlpha(0.7f, 0.4f, false);
        DecelerationButtonSpeedImage.CrossFadeAlpha(1f, 0.4f, false);
        JoystickBorderImage.CrossFadeAlpha(1f, 0.3f, false);
        MobileJoystickImage.CrossFadeAlpha(1f, 0.3f, false);
        count = false;
        AccelerationButton.gameObject.SetActive(true);
        Charges = true;
    }

    /// <summary>
    /// progress rises by 1.75 per second until it reaches 6, so Tint is switched off after about 3.4 s.
    /// </summary>
    private IEnumerator StartFadeToClear()
    {
        float rate = 1.75f;
        float progress = 0.0f;
        while (progress < 6.0f)
        {
            progress += rate * Time.deltaTime;
            yield return null;
        }
        Tint.gameObject.SetActive(false);
    }

    // The acceleration and brake buttons' press and release handlers; NetworkPlayer reads the
    // flags every physics step.
    public void AccelerationButtonPressed()
    {
        accelerationButtonDown = true;
    }

    public void AccelerationButtonReleased()
    {
        accelerationButtonDown = false;
    }

    public void DecelerationButtonPressed()
    {
        decelerationButtonDown = true;
    }

    public void DecelerationButtonReleased()
    {
        decelerationButtonDown = false;
    }

    public void AddCheckpoint()
    {
        // Each call counts one checkpoint down, and Goal is active only while the count is exactly
        // zero. For example, 3 → 2 → 1 → 0 opens it, and one more call would take the count to -1
        // and hide Goal again.
        CheckpointCount--;
        if (CheckpointCount == 0)
        {
            Goal.SetActive(true);
            CheckpointCountText.color = Color.green;
        }
        else
        {
            Goal.SetActive(false);
        }
    }

    /// <summary>
    /// Sent by the host to both players when one of them reaches the goal: records the time as the
    /// host's or the opponent's finish. This player waits until the other has finished too; then
    /// the clock stops and the lower time wins. Once the race is over (both finished, or this
    /// player crashed), a finish changes nothing.
    /// </summary>
    [ClientRpc]
    public void RpcFinished(float finishTime, bool host)
    {
        if (isLevelDone)
        {
            return;
        }
        // A second call for the same player before the race ends overwrites that player's time.
        if (host)
        {
            hostFinishTime = finishTime;
            hostFinishedLevel = true;
        }
        else
        {
            opponentFinishTime = finishTime;
            opponentFinishedLevel = true;
        }
        bothPlayersFinished = hostFinishedLevel && opponentFinishedLevel;
        // The host's client plays the host; the other client plays the opponent.
        bool finished = isServer ? hostFinishedLevel : opponentFinishedLevel;
        // For example, on the host's client after the host has finished, the panel stays up until
        // the opponent's finish arrives.
        WaitingForOtherPlayerToFinishPanel.SetActive(finished && !bothPlayersFinished);
        if (bothPlayersFinished)
        {
            // Stops the clock at the moment both players are done. isLevelDone then turns away any
            // later call.
            count = true;
            isLevelDone = true;
            // Each client wins only when its own time is strictly lower. Host 40.5 against
            // opponent 43.2 gives WinLevel on the host and LoseLevel on the other client, while a
            // tie at 42.1 gives LoseLevel on both.
            if (isServer ? hostFinishTime < opponentFinishTime : opponentFinishTime < hostFinishTime)
            {
                WinLevel();
            }
            else
            {
                LoseLevel();
            }
        }
    }

    public void WinLevel()
    {
        // Writes both finish times to the panel and saves before the panel appears.
        ScoreCounting();
        Tint.gameObject.SetActive(true);
        StartCoroutine(LevelSuccessAnimation());
        finishPanel.SetActive(true);
        AccelerationButton.gameObject.SetActive(false);
        AccelerationDepletedText.enabled = false;
        DecelerationButton.gameObject.SetActive(false);
        AccelerationParticleEmissionModule.enabled = false;
        JoystickBorderImage.enabled = false;
        MobileJoystickImage.enabled = false;
        SpeedText.gameObject.SetActive(false);
        CheckpointBar.gameObject.SetActive(false);
        TimePanel.gameObject.SetActive(false);
        // Fades every finish-panel piece to alpha 0 almost instantly, so WinCoroutine can reveal
        // each one with its own 0.5 s fade. The buttons stay off until the sequence ends.
        HostWinnerLabel.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        OpponentWinnerLabel.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelLine.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelHostFinishTimeText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelOpponentFinishTimeText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelPointsIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelScoreText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelMultiplayerBestTimeText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelBestTimeIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelNewMultiplayerBestTime.gameObject.SetActive(false);
        LevelSelectButton.SetActive(false);
        RestartButton.SetActive(false);
    }

    private IEnumerator LevelSuccessAnimation()
    {
        SuccessText.gameObject.SetActive(true);
        TintImage = Tint.GetComponent<Image>();
        // Setting the renderer alpha to 0 first makes the tint always fade in from clear. The true
        // argument makes the 0.4 s fade ignore the time scale.
        TintImage.canvasRenderer.SetAlpha(0.0f);
        TintImage.CrossFadeAlpha(1.0f, 0.4f, true);
        yield return new WaitForSeconds(1f);
        // Starts after one second, once the tint fade has finished.
        StartCoroutine(WinCoroutine());
    }

    private IEnumerator WinCoroutine()
    {
        // Each later step waits 0.6 s and fades its piece in over 0.5 s. With no best-time badge,
        // the whole sequence takes about 6.6 s plus the Total count-up.
        finishPanelHostNameText.text = hostName;
        finishPanelOpponentNameText.text = opponentName;
        yield return new WaitForSeconds(0.6f);
        FadeUp.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        finishPanelHostNameText.gameObject.SetActive(true);
        finishPanelHostNameText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelOpponentNameText.gameObject.SetActive(true);
        finishPanelOpponentNameText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelTimerIcon.gameObject.SetActive(true);
        finishPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelOpponentTimerIcon.gameObject.SetActive(true);
        finishPanelOpponentTimerIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelHostFinishTimeText.GetComponent<Text>().enabled = true;
        finishPanelHostFinishTimeText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelOpponentFinishTimeText.GetComponent<Text>().enabled = true;
        finishPanelOpponentFinishTimeText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        // The labels are judged from the host's side, so both clients show the same label, and
        // equal times show neither label.
        if (hostFinishTime < opponentFinishTime)
        {
            HostWinnerLabel.gameObject.SetActive(true);
            HostWinnerLabel.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        }
        else if (hostFinishTime > opponentFinishTime)
        {
            OpponentWinnerLabel.gameObject.SetActive(true);
            OpponentWinnerLabel.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        }
        yield return new WaitForSeconds(0.6f);
        finishPanelLine.gameObject.SetActive(true);
        finishPanelLine.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelPointsIcon.gameObject.SetActive(true);
        finishPanelPointsIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelScoreText.GetComponent<Text>().enabled = true;
        finishPanelScoreText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        control.TotalText.fontSize = 23;
        // Total rises by Score per second, so the count-up lasts about one second whatever Score
        // is. For example, Total 200 and Score 50 give a target of 250, reached after about 1 s of
        // frames. The last frame can step past the target, and a Score of 0 or less skips the
        // loop.
        float targetTotal = control.Total + control.Score;
        while (control.Total < targetTotal)
        {
            control.Total += control.Score * Time.deltaTime;
            yield return null;
        }
        // The counted value, including any overshoot, is saved as the new Total.
        saveJson.player.Total = control.Total;
        saveJson.Save();
        // The total's text is drawn at 23 during the count-up and returns to 27 afterwards.
        control.TotalText.fontSize = 27;
        yield return new WaitForSeconds(0.6f);
        finishPanelMultiplayerBestTimeText.GetComponent<Text>().enabled = true;
        finishPanelMultiplayerBestTimeText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelBestTimeIcon.gameObject.SetActive(true);
        finishPanelBestTimeIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        if (isNewMultiplayerBestTime)
        {
            yield return new WaitForSeconds(0.6f);
            finishPanelNewMultiplayerBestTime.gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(0.6f);
        // Leaving the scene becomes possible only after the whole panel has been shown.
        LevelSelectButton.SetActive(true);
        RestartButton.SetActive(true);
    }

    public void ScoreCounting()
    {
        // Times use three decimals; for example, 41.5 becomes "41.500s".
        finishPanelHostFinishTimeText.text = hostFinishTime.ToString("f3") + "s";
        finishPanelOpponentFinishTimeText.text = opponentFinishTime.ToString("f3") + "s";
        // Saves the profile as copied in Start. Total is saved again once the count-up has
        // finished.
        saveJson.Save();
    }

    public void LoseLevel()
    {
        // Sets up the scene in the same way as WinLevel, but starts the failure animation and its
        // failure text.
        ScoreCounting();
        Tint.SetActive(true);
        StartCoroutine(LevelFailureAnimation());
        finishPanel.SetActive(true);
        AccelerationButton.gameObject.SetActive(false);
        AccelerationDepletedText.enabled = false;
        DecelerationButton.gameObject.SetActive(false);
        AccelerationParticleEmissionModule.enabled = false;
        JoystickBorderImage.enabled = false;
        MobileJoystickImage.enabled = false;
        SpeedText.gameObject.SetActive(false);
        CheckpointBar.gameObject.SetActive(false);
        TimePanel.gameObject.SetActive(false);
        HostWinnerLabel.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        OpponentWinnerLabel.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelLine.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelHostFinishTimeText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelOpponentFinishTimeText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelPointsIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelScoreText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelMultiplayerBestTimeText.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelBestTimeIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        finishPanelNewMultiplayerBestTime.gameObject.SetActive(false);
        LevelSelectButton.SetActive(false);
        RestartButton.SetActive(false);
    }

    private IEnumerator LevelFailureAnimation()
    {
        // Shows FailureText in place of SuccessText. The tint fade and the one-second delay are
        // the same as on the win path.
        FailureText.gameObject.SetActive(true);
        TintImage = Tint.GetComponent<Image>();
        TintImage.canvasRenderer.SetAlpha(0.0f);
        TintImage.CrossFadeAlpha(1.0f, 0.4f, true);
        yield return new WaitForSeconds(1f);
        StartCoroutine(FailureCoroutine());
    }

    private IEnumerator FailureCoroutine()
    {
        finishPanelHostNameText.text = hostName;
        finishPanelOpponentNameText.text = opponentName;
        // Two 0.6 s waits run back to back, and FadeUp is not shown here, so the names appear
        // after 1.2 s.
        yield return new WaitForSeconds(0.6f);
        yield return new WaitForSeconds(0.6f);
        finishPanelHostNameText.gameObject.SetActive(true);
        finishPanelHostNameText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelOpponentNameText.gameObject.SetActive(true);
        finishPanelOpponentNameText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelTimerIcon.gameObject.SetActive(true);
        finishPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelOpponentTimerIcon.gameObject.SetActive(true);
        finishPanelOpponentTimerIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelHostFinishTimeText.GetComponent<Text>().enabled = true;
        finishPanelHostFinishTimeText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelOpponentFinishTimeText.GetComponent<Text>().enabled = true;
        finishPanelOpponentFinishTimeText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        // After a crash the plane MatchManager has left wins: it is the host's plane when it is
        // the local one on the host's client, or the remote one on the other client.
        PlayerDeath winner = MatchManager.GetWinner();
        if (winner != null ? winner.isLocalPlayer == isServer : hostFinishTime < opponentFinishTime)
        {
            HostWinnerLabel.gameObject.SetActive(true);
            HostWinnerLabel.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        }
        else if (winner != null || hostFinishTime > opponentFinishTime)
        {
            OpponentWinnerLabel.gameObject.SetActive(true);
            OpponentWinnerLabel.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        }
        yield return new WaitForSeconds(0.6f);
        finishPanelLine.gameObject.SetActive(true);
        finishPanelLine.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelPointsIcon.gameObject.SetActive(true);
        finishPanelPointsIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        yield return new WaitForSeconds(0.6f);
        finishPanelScoreText.GetComponent<Text>().enabled = true;
        finishPanelScoreText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        // Larger fonts than on the win path, 37 during the count-up and 32 afterwards. The
        // count-up also starts right after the score text, without the extra 0.6 s wait of the win
        // path.
        control.TotalText.fontSize = 37;
        float targetTotal = control.Total + control.Score;
        while (control.Total < targetTotal)
        {
            control.Total += control.Score * Time.deltaTime;
            yield return null;
        }
        // The counted Total is saved just as on the win path, whichever label was shown.
        saveJson.player.Total = control.Total;
        saveJson.Save();
        control.TotalText.fontSize = 32;
        yield return new WaitForSeconds(0.6f);
        finishPanelMultiplayerBestTimeText.GetComponent<Text>().enabled = true;
        finishPanelMultiplayerBestTimeText.GetComponent<Text>().CrossFadeAlpha(1f, 0.5f, false);
        finishPanelBestTimeIcon.gameObject.SetActive(true);
        finishPanelBestTimeIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
        if (isNewMultiplayerBestTime)
        {
            yield return new WaitForSeconds(0.6f);
            finishPanelNewMultiplayerBestTime.gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(0.6f);
        // The buttons appear only at the end, as in the win sequence.
        LevelSelectButton.SetActive(true);
        RestartButton.SetActive(true);
    }
}
