/*
 * Flies the player's plane through a level and reports its state to the HUD and the GameManager.
 * Start shows the plane model whose index loadJson holds and paints it with the skin index saved
 * in PlayerPrefs. It then sets speed, handling and acceleration from the upgrades recorded as
 * bought in loadJson. Each frame, Update shows height above the water and a speed readout. It also
 * copies controller values into public fields and lowers engine power while the nose points up or
 * raises it while diving. Trigger contacts count checkpoints, win the level at the goal, or start
 * Death on terrain or water, which strips the flight components and reports the loss to
 * GameManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityStandardAssets.Vehicles.Aeroplane;

/// <summary>
/// Expects the inspector references below to be assigned before Start, because Start and Update use
/// them directly.
/// </summary>
public class Player : MonoBehaviour
{

    [Header("Script references")]
    public LevelAudioSource source;
    public AeroplaneAudio aeroplaneAudio;
    public CheckpointAnimScript CheckpointCountAnim;
    public ColorPicker picker;
    public GameManager manager;
    public AIGameManager AIgameManager;
    public LoadJson loadJson;
    public AeroplaneController aeroplaneController;
    public AeroplaneUserControl2Axis control2Axis;
    public Rigidbody aeroplane_Rigidbody;
    /// <summary>
    /// Update copies the engine, roll, pitch and acceleration values from aeroplaneController into
    /// these every frame. Writing to them does not affect flight, and they are overwritten on the
    /// next frame.
    /// </summary>
    public float aeroplaneMaxEnginePower;
    public float aeroplaneCurrentEnginePower;
    public float aeroplaneRoll;
    public float aeroplanePitch;
    public float aeroplaneBoost;
    public float aeroplaneAcceleration;
    [Header("Miscellaneous")]
    public Text SpeedText;
    public Text HeightText;
    /// <summary>
    /// Height above the water surface in the units shown on the HUD, recomputed in every Update.
    /// </summary>
    public float height;
    public GameObject water;
    /// <summary>
    /// Set by JoystickBoolActive and cleared by JoystickBoolInactive.
    /// </summary>
    public bool joystickIsPressed;
    /// <summary>
    /// Becomes true in Death and is never reset in this class. It blocks repeat crashes and keeps
    /// the joystick disabled through Update.
    /// </summary>
    public bool dead;
    /// <summary>
    /// True for one second after a checkpoint or goal contact. While it is set, both the checkpoint
    /// and goal branches of OnTriggerEnter are skipped.
    /// </summary>
    public bool checkpointDelay;
    public Texture2D colorsPalette;
    [Header("SPP Textures")]
    public Texture2D SPPMaterialWhitePearl;
    public Texture2D SPPMaterialGreenApple;
    public Texture2D SPPMaterialMorningSun;
    public Texture2D SPPMaterialCodeRed;
    public Texture2D SPPMaterialPurpleRain;
    public Texture2D SPPMaterialMidnightBlack;
    [Header("P47 Textures")]
    public Texture2D P47MaterialDarkGreenCleanTexture;
    public Texture2D P47MaterialCheckCleanTexture;
    public Texture2D P47MaterialIceColdTexture;
    public Texture2D P47MaterialCrimsonRedTexture;
    public Texture2D P47MaterialNavyBlueTexture;
    public Texture2D P47MaterialForestGreenTexture;
    [Header("JET Textures")]
    public Texture2D JETMaterialCosmicBlue;
    public Texture2D JETMaterialEmerald;
    public Texture2D JETMaterialBlood;
    public Texture2D JETMaterialAmethyst;
    public Texture2D JETMaterialLapisLazuli;
    public Texture2D JETMaterialVolt;
    /// <summary>
    /// Saved skin indices for each model, filled in SetPlayerTexture from PlayerPrefs.
    /// </summary>
    public int SPPappliedTexture;
    public int P47appliedTexture;
    public int F16appliedTexture;
    public int JETappliedTexture;

    [SerializeField]
    private ParticleSystem CheckpointParticle;
    [SerializeField]
    private ParticleSystem GoalParticle;
    /// <summary>
    /// Holds the most recently spawned checkpoint or goal effect.
    /// </summary>
    private ParticleSystem instantiatedParticleSystem;

    /// <summary>
    /// SPP, P47, F16 and JET are the objects whose renderers SetPlayerTexture paints; the go_
    /// fields are what ActivatingPlayerPlaneModel switches on.
    /// </summary>
    public GameObject SPP;
    public GameObject P47;
    public GameObject F16;
    public GameObject JET;
    public GameObject go_SPP;
    public GameObject go_P47;
    public GameObject go_F16;
    public GameObject go_JET;

    /// <summary>
    /// The model is switched on first, then textured, then given its stats. SetPlayerTexture paints
    /// only models that are active in the hierarchy at the moment it runs.
    /// </summary>
    void Start()
    {
        ActivatingPlayerPlaneModel();
        SetPlayerTexture();
        SetPlayerStats();
        // LoadedSpeed holds the plane's upgraded speed only after SetPlayerStats has written it,
        // so this copy has to stay after that call.
        aeroplaneController.originalEnginePower = loadJson.LoadedSpeed;
    }

    void Update()
    {
        // Raw world distance above the water is divided by 6 for display. For example, a plane at
        // y 80 over water at y 20 gives 60 / 6 = 10, shown as "10m" because f0 rounds to a whole
        // number.
        height = (transform.position.y - water.transform.position.y) / 6;
        HeightText.text = height.ToString("f0") + "m";

        // Turns red at 5 or lower, which is 30 world units or less above the water. Negative
        // heights below the surface are red as well.
        if (height <= 5f)
        {
            HeightText.color = new Color32(255, 0, 0, 255);
        }
        else
        {
            HeightText.color = new Color32(255, 255, 255, 255);
        }

        // Runs every frame once dead, so the joystick stays disabled even if something else
        // re-enables it.
        if (dead == true)
        {
            manager.joystickInput.enabled = false;
        }

        // Reads the controller each frame so these public fields show its current values.
        aeroplaneMaxEnginePower = aeroplaneController.MaxEnginePower;
        aeroplaneCurrentEnginePower = aeroplaneController.EnginePower;
        aeroplaneRoll = aeroplaneController.m_RollEffect;
        aeroplanePitch = aeroplaneController.m_PitchEffect;
        aeroplaneAcceleration = aeroplaneController.Acceleration;

        // Climbing drains engine power and diving adds it, because forward.y is positive when the
        // nose points up. With forward.y 0.5 at 50 fps (deltaTime 0.02), power drops 0.05 per
        // frame (2.5 per second) normally, but only 0.02 per frame (1 per second) while boosting.
        // A dive at -0.5 gains the same amounts.
        if (manager.boost.isBoosting == false)
        {
            aeroplaneController.EnginePower -= transform.forward.y * Time.deltaTime * 5f;
        }
        else
        {
            aeroplaneController.EnginePower -= transform.forward.y * Time.deltaTime * 2f;
        }

        // The readout is engine power times 4 with no decimals, so an engine power of 30 shows as
        // "120".
        SpeedText.text = ((aeroplaneController.EnginePower) * 4).ToString("f0");
        return;
    }

    public void JoystickBoolActive()
    {
        joystickIsPressed = true;
    }

    public void JoystickBoolInactive()
    {
        joystickIsPressed = false;
    }

    /// <summary>
    /// Each branch ends with return, so one contact is handled by at most one branch. The same
    /// checkpointDelay gates checkpoints and the goal, and OnTriggerEnter fires only on entry. A
    /// goal touched within a second of a checkpoint is therefore ignored until the player leaves
    /// and enters it again.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Checkpoint" && transform.tag == "Player" && checkpointDelay == false)
        { 
            // Started first because the coroutine sets checkpointDelay synchronously, so the
            // lockout is already in place if another trigger fires during this frame.
            StartCoroutine(CheckpointDelay());
            // The effect spawns at the checkpoint's position and rotation and is removed 1.5
            // seconds later.
            instantiatedParticleSystem = Instantiate(CheckpointParticle, other.transform.position, other.transform.rotation);
            manager.PlaceIndicators();
            Destroy(instantiatedParticleSystem.gameObject, 1.5f);
            manager.AddCheckpoint();
            // Destroy takes effect at the end of the frame. The checkpoint's pose has already been
            // used for the effect above.
            Destroy(other.gameObject);
            source.PlayCheckpointAudioClip();
            CheckpointCountAnim.Animate();
            return;
        }

        if (other.transform.tag == "Goal" && checkpointDelay == false)
        {
            // The win is reported first; this object's own Destroy below also waits until the end
            // of the frame, so the calls in between still run on a live player.
            manager.WinLevel();
            StartCoroutine(CheckpointDelay());
            instantiatedParticleSystem = Instantiate(GoalParticle, other.transform.position, other.transform.rotation);
            AIgameManager.lbScoreList.UpdateLeaderboard();
            source.PlayGoalAudioClip();
            Destroy(gameObject);
            return;
        }

        // Hitting ground or water ends the run, once: Death sets dead, so later contacts are ignored.
        if((other.transform.tag == "Terrain" || other.transform.tag == "Water") && !dead)
        {
            aeroplaneAudio.StopEngineSound();
            StartCoroutine(Death());
            return;
        }
        
    }

    /// <summary>
    /// A one-second lockout shared by the checkpoint and goal branches. WaitForSeconds uses scaled
    /// time, so pausing with timeScale 0 stretches it.
    /// </summary>
    private IEnumerator CheckpointDelay()
    {
        checkpointDelay = true;
        yield return new WaitForSeconds(1f);
        checkpointDelay = false;
    }

    /// <summary>
    /// Plays the ParticleSystem on this same GameObject and the death sound. The player is then
    /// destroyed once the effect's configured duration has passed, so the effect is visible before
    /// removal.
    /// </summary>
    public void Explode()
    {
        ParticleSystem deathEffect = GetComponent<ParticleSystem>();
        source.PlaydeathClip();
        deathEffect.Play();

        Destroy(gameObject, deathEffect.main.duration);
    }

    /// <summary>
    /// StartCoroutine runs this body until its first yield, and the only yield is the final one.
    /// Every step below therefore completes inside the OnTriggerEnter call that started it.
    /// </summary>
    private IEnumerator Death()
    {
        // Set before anything else, so any further terrain or water contact during the same frame
        // is already rejected.
        dead = true;
        // Removing the input script, flight controller and Rigidbody stops steering and physics on
        // the wreck before it explodes.
        Destroy(control2Axis);
        Destroy(aeroplaneController);
        Destroy(aeroplane_Rigidbody);
        // Hides the indicator sprites, joystick images, speed text and pause button so the loss
        // screen is not covered by flight HUD.
        manager.OffScreenSprite.gameObject.SetActive(false);
        manager.OnScreenSprite.gameObject.SetActive(false);
        Explode();
        manager.JoystickBorderImage.enabled = false;
        manager.MobileJoystickImage.enabled = false;
        manager.go_speedText.SetActive(false);
        manager.pauseButton.gameObject.SetActive(false);
        // FinishTime is copied into TimeText before LoseLevel, so the value is in place when that
        // call runs.
        manager.TimeText = manager.FinishTime;
        manager.LoseLevel();
        yield return null;
    }

    /// <summary>
    /// Maps index 0, 1, 2, 3 to go_SPP, go_P47, go_F16, go_JET. Any other value activates nothing,
    /// and no model is switched off here, so models already active stay active.
    /// </summary>
    public void ActivatingPlayerPlaneModel()
    {       
        if (loadJson.chosenPlaneJson == 0)
        {
            go_SPP.SetActive(true);
        } else
        if (loadJson.chosenPlaneJson == 1)
        {
            go_P47.SetActive(true);
        } else
        if (loadJson.chosenPlaneJson == 2)
        {
            go_F16.SetActive(true);
        }
        else
        if (loadJson.chosenPlaneJson == 3)
        {
            go_JET.SetActive(true);
        }
    }

    public void SetPlayerTexture()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a model with no saved choice gets the
        // skin from its index 0 branch.
        SPPappliedTexture = PlayerPrefs.GetInt("SPPappliedTexture");
        P47appliedTexture = PlayerPrefs.GetInt("P47appliedTexture");
        F16appliedTexture = PlayerPrefs.GetInt("F16appliedTexture");
        JETappliedTexture = PlayerPrefs.GetInt("JETappliedTexture");

        // Each model block is checked on its own and runs only if that model is active. A saved
        // index with no matching branch leaves the current texture unchanged.
        if (SPP.activeInHierarchy)
        {
            if (SPPappliedTexture == 0)
            {
                // Renderer.material gives this renderer its own material instance, so the texture
                // change does not alter the shared material asset.
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialWhitePearl;
            }
            if (SPPappliedTexture == 1)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialGreenApple;
            }
            if (SPPappliedTexture == 2)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMorningSun;
            }
            if (SPPappliedTexture == 3)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialCodeRed;
            }
            if (SPPappliedTexture == 4)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialPurpleRain;
            }
            if (SPPappliedTexture == 5)
            {
                SPP.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
        }
        if (P47.activeInHierarchy)
        {
            if (P47appliedTexture == 0)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialDarkGreenCleanTexture;
            }
            if (P47appliedTexture == 1)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCheckCleanTexture;
            }
            if (P47appliedTexture == 2)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialIceColdTexture;
            }
            if (P47appliedTexture == 3)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialCrimsonRedTexture;
            }
            if (P47appliedTexture == 4)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialNavyBlueTexture;
            }
            if (P47appliedTexture == 5)
            {
                P47.GetComponent<MeshRenderer>().material.mainTexture = P47MaterialForestGreenTexture;
            }
        }
        // This block handles indices 0 to 2; any other saved value leaves the F16's texture as it
        // is.
        if (F16.activeInHierarchy)
        {
            if (F16appliedTexture == 0)
            {
                F16.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
            if (F16appliedTexture == 1)
            {
                F16.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
            if (F16appliedTexture == 2)
            {
                F16.GetComponent<MeshRenderer>().material.mainTexture = SPPMaterialMidnightBlack;
            }
        }
        if (JET.activeInHierarchy)
        {
            if (JETappliedTexture == 0)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialCosmicBlue;
            }
            if (JETappliedTexture == 1)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialEmerald;
            }
            if (JETappliedTexture == 2)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialBlood;
            }
            if (JETappliedTexture == 3)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialAmethyst;
            }
            if (JETappliedTexture == 4)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialLapisLazuli;
            }
            if (JETappliedTexture == 5)
            {
                JET.GetComponent<MeshRenderer>().material.mainTexture = JETMaterialVolt;
            }
        }
    }

    /// <summary>
    /// Each stat is a ladder of independent checks in ascending stage order. The base value is used
    /// when Stage 1 is not bought, and every later bought stage overwrites the one before, so the
    /// highest bought stage wins. Stages need not be bought in order: with only Stage 3 bought, its
    /// value still applies. A chosenPlaneJson outside 0 to 3 sets nothing, and LoadedSpeed keeps
    /// whatever loadJson already held.
    /// </summary>
    public void SetPlayerStats()
    {
        // SPP
        if(loadJson.chosenPlaneJson == 0)
        {
            // Speed for this plane runs 25 to 35 in steps of 2. For example, with Stage 1 and
            // Stage 2 bought, the Stage 1 branch sets 27, Stage 2 raises it to 29, and Stages 3 to
            // 5 leave it at 29.
            if (loadJson.BoughtSPPStage1Speed == false)
            {
                loadJson.LoadedSpeed = 25f;
            }
            if (loadJson.BoughtSPPStage1Speed == true)
            {
                loadJson.LoadedSpeed = 27f;
            }
            if (loadJson.BoughtSPPStage2Speed == true)
            {
                loadJson.LoadedSpeed = 29f;
            }
            if (loadJson.BoughtSPPStage3Speed == true)
            {
                loadJson.LoadedSpeed = 31f;
            }
            if (loadJson.BoughtSPPStage4Speed == true)
            {
                loadJson.LoadedSpeed = 33f;
            }
            if (loadJson.BoughtSPPStage5Speed == true)
            {
                loadJson.LoadedSpeed = 35f;
            }
            // Roll and pitch are set together, rising by 0.05 and 0.03 per stage, from 0.35/0.13
            // up to 0.6/0.28.
            if (loadJson.BoughtSPPStage1Handling == false)
            {
                aeroplaneController.m_RollEffect = 0.35f;
                aeroplaneController.m_PitchEffect = 0.13f;
            }
            if (loadJson.BoughtSPPStage1Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.4f;
                aeroplaneController.m_PitchEffect = 0.16f;
            }
            if (loadJson.BoughtSPPStage2Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.45f;
                aeroplaneController.m_PitchEffect = 0.19f;
            }
            if (loadJson.BoughtSPPStage3Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.5f;
                aeroplaneController.m_PitchEffect = 0.22f;
            }
            if (loadJson.BoughtSPPStage4Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.55f;
                aeroplaneController.m_PitchEffect = 0.25f;
            }
            if (loadJson.BoughtSPPStage5Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.6f;
                aeroplaneController.m_PitchEffect = 0.28f;
            }
            // Acceleration rises by 0.03 per stage, from 0.2 up to 0.35.
            if (loadJson.BoughtSPPStage1Acceleration == false)
            {
                aeroplaneController.Acceleration = 0.2f;
            }
            if (loadJson.BoughtSPPStage1Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.23f;
            }
            if (loadJson.BoughtSPPStage2Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.26f;
            }
            if (loadJson.BoughtSPPStage3Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.29f;
            }
            if (loadJson.BoughtSPPStage4Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.32f;
            }
            if (loadJson.BoughtSPPStage5Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.35f;
            }
        }
        // P-47 THUNDERBOLT
        if (loadJson.chosenPlaneJson == 1)
        {
            // Same ladder as above, starting 4 higher: 29 up to 39 in steps of 2.
            if (loadJson.BoughtP47Stage1Speed == false)
            {
                loadJson.LoadedSpeed = 29f;
            }
            if (loadJson.BoughtP47Stage1Speed == true)
            {
                loadJson.LoadedSpeed = 31f;
            }
            if (loadJson.BoughtP47Stage2Speed == true)
            {
                loadJson.LoadedSpeed = 33f;
            }
            if (loadJson.BoughtP47Stage3Speed == true)
            {
                loadJson.LoadedSpeed = 35f;
            }
            if (loadJson.BoughtP47Stage4Speed == true)
            {
                loadJson.LoadedSpeed = 37f;
            }
            if (loadJson.BoughtP47Stage5Speed == true)
            {
                loadJson.LoadedSpeed = 39f;
            }
            // Roll runs 0.65 to 0.9 in steps of 0.05 and pitch runs 0.31 to 0.46 in steps of 0.03.
            if (loadJson.BoughtP47Stage1Handling == false)
            {
                aeroplaneController.m_RollEffect = 0.65f;
                aeroplaneController.m_PitchEffect = 0.31f;
            }
            if (loadJson.BoughtP47Stage1Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.7f;
                aeroplaneController.m_PitchEffect = 0.34f;
            }
            if (loadJson.BoughtP47Stage2Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.75f;
                aeroplaneController.m_PitchEffect = 0.37f;
            }
            if (loadJson.BoughtP47Stage3Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.8f;
                aeroplaneController.m_PitchEffect = 0.4f;
            }
            if (loadJson.BoughtP47Stage4Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.85f;
                aeroplaneController.m_PitchEffect = 0.43f;
            }
            if (loadJson.BoughtP47Stage5Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.9f;
                aeroplaneController.m_PitchEffect = 0.46f;
            }
            // Acceleration runs 0.26 to 0.41 in steps of 0.03.
            if (loadJson.BoughtP47Stage1Acceleration == false)
            {
                aeroplaneController.Acceleration = 0.26f;
            }
            if (loadJson.BoughtP47Stage1Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.29f;
            }
            if (loadJson.BoughtP47Stage2Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.32f;
            }
            if (loadJson.BoughtP47Stage3Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.35f;
            }
            if (loadJson.BoughtP47Stage4Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.38f;
            }
            if (loadJson.BoughtP47Stage5Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.41f;
            }
        }
        // F-16 FIGHTING FALCON
        if (loadJson.chosenPlaneJson == 2)
        {
            // Speed runs 33 to 43 in steps of 2.
            if (loadJson.BoughtF16Stage1Speed == false)
            {
                loadJson.LoadedSpeed = 33f;
            }
            if (loadJson.BoughtF16Stage1Speed == true)
            {
                loadJson.LoadedSpeed = 35f;
            }
            if (loadJson.BoughtF16Stage2Speed == true)
            {
                loadJson.LoadedSpeed = 37f;
            }
            if (loadJson.BoughtF16Stage3Speed == true)
            {
                loadJson.LoadedSpeed = 39f;
            }
            if (loadJson.BoughtF16Stage4Speed == true)
            {
                loadJson.LoadedSpeed = 41f;
            }
            if (loadJson.BoughtF16Stage5Speed == true)
            {
                loadJson.LoadedSpeed = 43f;
            }
            // This plane's handling reverses the pattern above: roll rises only 0.03 per stage
            // (0.2 to 0.35) while pitch rises 0.05 (0.4 to 0.65).
            if (loadJson.BoughtF16Stage1Handling == false)
            {
                aeroplaneController.m_RollEffect = 0.2f;
                aeroplaneController.m_PitchEffect = 0.4f;
            }
            if (loadJson.BoughtF16Stage1Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.23f;
                aeroplaneController.m_PitchEffect = 0.45f;
            }
            if (loadJson.BoughtF16Stage2Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.26f;
                aeroplaneController.m_PitchEffect = 0.5f;
            }
            if (loadJson.BoughtF16Stage3Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.29f;
                aeroplaneController.m_PitchEffect = 0.55f;
            }
            if (loadJson.BoughtF16Stage4Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.32f;
                aeroplaneController.m_PitchEffect = 0.6f;
            }
            if (loadJson.BoughtF16Stage5Handling == true)
            {
                aeroplaneController.m_RollEffect = 0.35f;
                aeroplaneController.m_PitchEffect = 0.65f;
            }
            // Acceleration runs 0.32 to 0.47 in steps of 0.03.
            if (loadJson.BoughtF16Stage1Acceleration == false)
            {
                aeroplaneController.Acceleration = 0.32f;
            }
            if (loadJson.BoughtF16Stage1Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.35f;
            }
            if (loadJson.BoughtF16Stage2Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.38f;
            }
            if (loadJson.BoughtF16Stage3Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.41f;
            }
            if (loadJson.BoughtF16Stage4Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.44f;
            }
            if (loadJson.BoughtF16Stage5Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.47f;
            }
        }
        // JET
        if (loadJson.chosenPlaneJson == 3)
        {
            // Speed runs 37 to 47 in steps of 2, the highest range of the four planes.
            if (loadJson.BoughtJETStage1Speed == false)
            {
                loadJson.LoadedSpeed = 37f;
            }
            if (loadJson.BoughtJETStage1Speed == true)
            {
                loadJson.LoadedSpeed = 39f;
            }
            if (loadJson.BoughtJETStage2Speed == true)
            {
                loadJson.LoadedSpeed = 41f;
            }
            if (loadJson.BoughtJETStage3Speed == true)
            {
                loadJson.LoadedSpeed = 43f;
            }
            if (loadJson.BoughtJETStage4Speed == true)
            {
                loadJson.LoadedSpeed = 45f;
            }
            if (loadJson.BoughtJETStage5Speed == true)
            {
                loadJson.LoadedSpeed = 47f;
            }
            // Roll starts far higher than on the other planes, at 1.4 rising 0.05 per stage to
            // 1.65, while pitch matches the P47 ladder at 0.31 to 0.46.
            if (loadJson.BoughtJETStage1Handling == false)
            {
                aeroplaneController.m_RollEffect = 1.4f;
                aeroplaneController.m_PitchEffect = 0.31f;
            }
            if (loadJson.BoughtJETStage1Handling == true)
            {
                aeroplaneController.m_RollEffect = 1.45f;
                aeroplaneController.m_PitchEffect = 0.34f;
            }
            if (loadJson.BoughtJETStage2Handling == true)
            {
                aeroplaneController.m_RollEffect = 1.5f;
                aeroplaneController.m_PitchEffect = 0.37f;
            }
            if (loadJson.BoughtJETStage3Handling == true)
            {
                aeroplaneController.m_RollEffect = 1.55f;
                aeroplaneController.m_PitchEffect = 0.4f;
            }
            if (loadJson.BoughtJETStage4Handling == true)
            {
                aeroplaneController.m_RollEffect = 1.6f;
                aeroplaneController.m_PitchEffect = 0.43f;
            }
            if (loadJson.BoughtJETStage5Handling == true)
            {
                aeroplaneController.m_RollEffect = 1.65f;
                aeroplaneController.m_PitchEffect = 0.46f;
            }
            // Acceleration runs 0.38 to 0.53 in steps of 0.03, so a fully upgraded plane here
            // reaches 0.53.
            if (loadJson.BoughtJETStage1Acceleration == false)
            {
                aeroplaneController.Acceleration = 0.38f;
            }
            if (loadJson.BoughtJETStage1Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.41f;
            }
            if (loadJson.BoughtJETStage2Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.44f;
            }
            if (loadJson.BoughtJETStage3Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.47f;
            }
            if (loadJson.BoughtJETStage4Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.5f;
            }
            if (loadJson.BoughtJETStage5Acceleration == true)
            {
                aeroplaneController.Acceleration = 0.53f;
            }
        }
    }
}
