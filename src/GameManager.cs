/*
 * Runs a single race level from the countdown to the result screen. Awake starts a timed coroutine
 * that hides the HUD and holds the player and three AI aeroplanes still, then brings the HUD back
 * and releases them all at half throttle. From then on FixedUpdate advances the race clock, moves
 * the checkpoint indicator and animates font sizes, driven by flags that the coroutines switch on
 * and off. Each AddCheckpoint call moves the indicator to the next target and reveals the goal
 * after the last one. WinLevel or LoseLevel hides the HUD and chains coroutines that reveal a
 * result panel. On a win, that panel shows the reward fields that ScoreCountingMethod fills from
 * the finishing place and the active level flag before saving.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Aeroplane;
using UnityEngine.Advertisements;

/// <summary>
/// Holds inspector references to the HUD, the result panels, the player, the boost controls and
/// three AI aeroplanes. The methods use these references directly with no null checks, so each one
/// they touch must be assigned in the scene.
/// </summary>
public class GameManager : MonoBehaviour {

    #region References to scripts
    /// <summary>
    /// These are the scene helpers used by the race flow. Awake overwrites levelSetter with a
    /// lookup, so its inspector value is replaced. Nothing here looks up the other helpers, so they
    /// must be assigned in the inspector.
    /// </summary>
    [Header("References to scripts")]
    public static GameManager manager = null;
    public LevelSetter levelSetter;
    public AIGameManager AIGameManager;
    public LoadJson loadJson;
    public SaveJson saveJson;
    public ScoreControl control;
    public Player player;
    public Boost boost;
    #endregion

    #region Time & Score
    /// <summary>
    /// The field below, time, is the race clock in seconds. It grows only in FixedUpdate, and only
    /// while the countdown is over and the player is not dead.
    /// </summary>
    [Header("Time & Score")]
    public float time;
    /// <summary>
    /// WinLevel copies time into this field at the moment of finishing, and the win panel's
    /// FinishTime text is formatted from it. The copy matters because FixedUpdate keeps adding to
    /// time afterwards as long as the player is not dead.
    /// </summary>
    public float finishTime;
    public Image TimePanelImage;
    public Image TimeImageBackground;
    public Image TimeImage;
    public Text TimeText;
    public GameObject TimePanel;
    public GameObject go_speedText;
    public Text speedText;
    public Text velocityText;
    #endregion

    #region Checkpoints
    [Header("Checkpoints")]
    public Image CheckpointBarImage;
    public Image CheckpointBarBackgroundImage;
    /// <summary>
    /// Counts the checkpoints still to collect. Start sets it to the child count of
    /// CheckpointParent, and AddCheckpoint lowers it by one per call. Reaching zero reveals the
    /// goal.
    /// </summary>
    public int CheckpointCount;
    /// <summary>
    /// Index into objects of the checkpoint the indicator points at. It starts at zero and
    /// AddCheckpoint raises it by one per call.
    /// </summary>
    public int CheckpointIndex;
    public GameObject CheckpointParent;
    public GameObject CheckpointBar;
    public Text CheckpointCountText;
    /// <summary>
    /// Progress value for collected checkpoints. Start sets its MaxVal to the checkpoint total and
    /// AddCheckpoint raises its CurrentVal. AddCheckpoint also compares the index against MaxVal
    /// before activating the next checkpoint object.
    /// </summary>
    [SerializeField] 
    private CheckpointCount CheckpointCollected;
    #endregion

    #region Countdown & Indexes
    [Header("Countdown & Indexes")]
    public string levelName;
    /// <summary>
    /// Finishing place read by ScoreCountingMethod. Only the values 1 to 4 award anything there;
    /// any other value leaves the rewards and the save data untouched. Nothing in this class
    /// assigns it.
    /// </summary>
    public int playerPosition;
    public Text CountdownText;
    public Text CountdownIndex;
    public GameObject go_CountdownIndexBackground;
    /// <summary>
    /// While true, FixedUpdate grows CountdownText each physics step. StartCountdown switches it on
    /// for each number and off between numbers.
    /// </summary>
    public bool CountdownIndexFontSizeChange;
    public Text LevelIndexLose;
    public GameObject CountdownCircle;
    public Image CountdownCircleBackground;
    #endregion

    #region Level finish stuff
    [Header("Level finish stuff")]
    public Text FinishTime;
    public Text SuccessText;
    public GameObject WinPanel;
    public GameObject WinPanelTimerIcon;
    public GameObject WinPanelPointsIcon;
    public GameObject go_placeIndexRect;
    public GameObject go_objectivesRect;
    public GameObject go_positionRewardRect;
    public GameObject go_starRewardRect;
    public GameObject go_totalRewardRect;
    public Text placeIndex;
    public Text positionRewardText;
    public Text positionRewardScoreText;
    /// <summary>
    /// These reward amounts are shown by WinCoroutine and assigned by ScoreCountingMethod. The
    /// panel shows whatever the fields hold when the reveal reaches each score text.
    /// </summary>
    public int positionRewardInt;
    public Text objectivesText;
    public Text objective1FinishedText;
    public Image objective1FinishedStarImage;
    public Sprite Star;
    public Text starRewardText;
    public Text starRewardScoreText;
    public int starRewardInt;
    public Image positionRewardPointsImage;
    public Image starRewardPointsImage;
    public Text totalRewardText;
    public Text totalRewardScoreText;
    public Image totalRewardImage;
    public int totalRewardInt;
    public GameObject go_SavingNotification;
    public GameObject go_showLeaderboardButton;
    /// <summary>
    /// These three flags make FixedUpdate shrink the matching score text by one step per physics
    /// step. WinCoroutine keeps each flag on for 0.4 s, which gives the text a brief pulse.
    /// </summary>
    public bool positionRewardFontSizeChange;
    public bool starRewardFontSizeChange;
    public bool totalRewardFontSizeChange;
    public GameObject LosePanel;
    public GameObject PausePanel;
    public GameObject Goal;
    public GameObject positionRewardPointsParticles;
    public GameObject objective1PointsParticles;
    public GameObject starRewardPointsParticles;
    public GameObject totalRewardPointsParticles;
    public GameObject timeParticles;
    #endregion

    #region AI stuff
    [Header("AI stuff")]
    public Rigidbody AI1_Rigidbody;
    public Rigidbody AI2_Rigidbody;
    public Rigidbody AI3_Rigidbody;
    public AeroplaneController AI1_Controller;
    public AeroplaneController AI2_Controller;
    public AeroplaneController AI3_Controller;
    #endregion

    #region Miscellaneous
    [Header("Miscellaneous")]
    public GameObject go_pauseButton;
    public Button pauseButton;
    public Image pauseButtonImage;
    public GameObject LevelSelectButton;
    public GameObject LossLevelSelectButton;
    public GameObject RestartButton;
    public GameObject LossRestartButton;
    public GameObject Tint;
    /// <summary>
    /// Tint's Image. Each result coroutine fetches it again before resetting its alpha.
    /// </summary>
    private Image TintImage;
    public Joystick joystickInput;
    public Image JoystickBorderImage;
    public Image MobileJoystickImage;
    /// <summary>
    /// True for the whole countdown. While it is set, FixedUpdate keeps every throttle at zero and
    /// the race clock stopped.
    /// </summary>
    public bool count;
    /// <summary>
    /// Refreshed every physics step from the touch count. WinCoroutine reads it at two separate
    /// points to choose between the short and long reveal timings.
    /// </summary>
    public bool isTouchingScreen;
    /// <summary>
    /// Set by WinLevel and LoseLevel. Once it is set, PlaceIndicators still positions the
    /// indicators but then hides both sprites.
    /// </summary>
    public bool isLevelFinished;
    #endregion

    #region Indicator stuff
    [Header("Indicator stuff")]
    public Image OnScreenSprite;
    public Image OffScreenSprite;
    /// <summary>
    /// Indicator targets in checkpoint order. PlaceIndicators reads the entry at CheckpointIndex
    /// and AddCheckpoint activates the next entry, so the list needs at least as many items as
    /// CheckpointCollected.MaxVal.
    /// </summary>
    public List<GameObject> objects;
    public Vector3 objectPoolPos;
    public TimeSpan ts;
    public static float t;
    Vector3 screenCenter = new Vector3(Screen.width, Screen.height, 0) * 0.5f;
    #endregion

    string achievement1 = "YOUR_ACHIEVEMENT_ID_1";
    string achievement3 = "YOUR_ACHIEVEMENT_ID_3";
    string achievement5 = "YOUR_ACHIEVEMENT_ID_5";
 
    void Awake ()
    {
        // The LevelSetter is found by object name on every load, replacing any inspector value. An
        // object named LevelSetter must exist in the scene, or the GetComponent call on the null
        // result throws.
        levelSetter = GameObject.Find("LevelSetter").GetComponent<LevelSetter>();
        
        levelName = SceneManager.GetActiveScene().name;
                
        // Starting the coroutine here runs its first section inside Awake, before the first frame.
        // That section hides the HUD and freezes the player, then the coroutine pauses on its 2.9
        // s wait.
        StartCoroutine(StartCountdown());
    }
    
    void Start ()
    {       
        // This must run before the next line, which builds the failure label from the text
        // SetLevelName just put on CountdownIndex. For Chapter 2 Level 3 the failure label reads
        // "Chapter 2 Level 3 unfinished!".
        SetLevelName();
        LevelIndexLose.text = CountdownIndex.text + " unfinished!";
        // The countdown waits and the race clock both run on scaled time. Any other time scale
        // would change their pace.
        Time.timeScale = 1f;
        // Each direct child of CheckpointParent counts as one checkpoint. With five children the
        // counter starts at 5, and the goal appears after the fifth AddCheckpoint call.
        CheckpointCount = CheckpointParent.transform.childCount;
        // MaxVal has to be set before any AddCheckpoint call, because that method compares against
        // it to decide whether a next checkpoint object exists.
        CheckpointCollected.MaxVal = CheckpointCount;
    }
    
    /// <summary>
    /// Runs every physics step for the whole life of the scene. It refreshes the clock and
    /// checkpoint texts, advances the race while it runs, holds the throttles during the countdown
    /// and applies the font-size animations that the coroutines switch on.
    /// </summary>
    void FixedUpdate ()
    {
        // The clock text is formatted every physics step, even during the countdown, when time
        // stays at 0 and the text reads 00:00:000. A time of 75.5 seconds shows as 01:15:500. The
        // mm field holds only the minutes component, so whole hours do not appear.
        ts = TimeSpan.FromSeconds(time);
        TimeText.text = ts.ToString("mm\\:ss\\:fff");
        CheckpointCountText.text = CheckpointCount.ToString();

        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so time gains exactly one
        // step length per call. The checkpoint indicator also moves only while this condition
        // holds.
        if(!count && !player.dead)
        {
            time += Time.deltaTime;
            PlaceIndicators();
        }
        // Zeroing every throttle on each step of the countdown keeps all four aeroplanes from
        // building power. StartCountdown later releases them at 0.5.
        if(count)
        {
            player.aeroplaneController.Throttle = 0;

            AI1_Controller.Throttle = 0;
            AI2_Controller.Throttle = 0;
            AI3_Controller.Throttle = 0;
        }
             
        if(Input.touchCount > 0)
        {
            isTouchingScreen = true;
        }
        else
        {
            isTouchingScreen = false;
        }

        // Grows the countdown number while its size stays between 0 and 160. With a 0.02 s step,
        // Lerp gives 3.04, which the cast cuts to 3. A number reset to 50 therefore grows by 3 per
        // step and stops at 161 after 37 steps.
        if(CountdownIndexFontSizeChange == true && CountdownText.fontSize > 0 && CountdownText.fontSize < 160)
        {
            CountdownText.fontSize += (int)Mathf.Lerp(3f, 5f, Time.deltaTime);
        }

        // Shrinks the score text while its size is above 38. With a 0.02 s step, Lerp from 2
        // toward 1 gives 1.98, which the cast truncates to 1. The text therefore loses one point
        // per step, about 20 points in WinCoroutine's 0.4 s window.
        if(positionRewardFontSizeChange == true && positionRewardScoreText.fontSize > 38)
        {
            positionRewardScoreText.fontSize -= (int)Mathf.Lerp(2f, 1f, Time.deltaTime);
        }

        if(starRewardFontSizeChange == true && starRewardScoreText.fontSize > 38)
        {
            starRewardScoreText.fontSize -= (int)Mathf.Lerp(2f, 1f, Time.deltaTime);
        }

        // This is the same shrink with a floor of 40. The touch path of WinCoroutine sets this
        // text to 50 first, so it ends at 40 after ten steps.
        if(totalRewardFontSizeChange == true && totalRewardScoreText.fontSize > 40)
        {
            totalRewardScoreText.fontSize -= (int)Mathf.Lerp(2f, 1f, Time.deltaTime);
        }
    }

    /// <summary>
    /// Runs the pre-race sequence on scaled time. From the start until count becomes false takes 3
    /// + 2 + 2 + 1.8 + 0.6 + 0.1 + 0.15 = 9.65 seconds. During that time the player's body, boost
    /// charging, the pause button and the joystick are all held off.
    /// </summary>
    IEnumerator StartCountdown()
    {
        // Making the body kinematic holds the player in place against physics until it is released
        // at the end of this coroutine.
        player.aeroplane_Rigidbody.isKinematic = true;
        
        // Boost charging is switched off here and switched back on right after count is cleared.
        boost.Charges = false;

        count = true;

        // The pause button stays visible in layout but cannot be clicked. Its image is enabled
        // here and hidden through alpha, so it can fade back in later.
        pauseButton.interactable = false;     

        pauseButtonImage.enabled = true;

        joystickInput.enabled = false;
        
        // A 0.01 s fade to zero acts as an instant hide that leaves each graphic enabled. The same
        // CrossFadeAlpha calls can then fade them back in once the race starts.
        boost.AccelerationButtonImage.CrossFadeAlpha(0f, 0.01f, false);
        boost.AccelerationButtonSpeedImage.CrossFadeAlpha(0f, 0.01f, false);
        boost.AccelerationButtonCircleImage.CrossFadeAlpha(0f, 0.01f, false);
        boost.AccelerationButtonCircleBackgroundImage.CrossFadeAlpha(0f, 0.01f, false);
        boost.DecelerationButtonImage.CrossFadeAlpha(0f, 0.01f, false);
        boost.DecelerationButtonSpeedImage.CrossFadeAlpha(0f, 0.01f, false);

        // The boost buttons are deactivated outright on top of being faded. They are reactivated
        // just before their fade back in.
        boost.go_accelerationButton.SetActive(false);
        boost.go_decelerationButton.SetActive(false);

        TimePanelImage.CrossFadeAlpha(0f, 0.01f, false);
        TimeImageBackground.CrossFadeAlpha(0f, 0.01f, false);
        TimeImage.CrossFadeAlpha(0f, 0.01f, false);
        TimeText.CrossFadeAlpha(0f, 0.01f, false);
        CheckpointBarImage.CrossFadeAlpha(0f, 0.01f, false);
        CheckpointBarBackgroundImage.CrossFadeAlpha(0f, 0.01f, false);
        CheckpointCountText.CrossFadeAlpha(0f, 0.01f, false);
        pauseButtonImage.CrossFadeAlpha(0f, 0.01f, false);

        // The text is enabled first and then made transparent, so the later fade to full alpha has
        // something visible to show.
        speedText.enabled = true;
        speedText.CrossFadeAlpha(0f, 0.01f, false);

        velocityText.enabled = true;
        velocityText.CrossFadeAlpha(0f, 0.01f, false);

        // The player's height readout gets the same enable-then-hide treatment as the speed texts.
        player.HeightText.enabled = true;
        player.HeightText.CrossFadeAlpha(0f, 0.01f, false);

        JoystickBorderImage.CrossFadeAlpha(0f, 0.01f, false);
        MobileJoystickImage.CrossFadeAlpha(0f, 0.01f, false);

        // Both countdown labels are visible from the very start. CountdownIndex carries the level
        // name that Start sets.
        CountdownText.gameObject.SetActive(true);
        CountdownIndex.gameObject.SetActive(true);

        // The 2.9 s wait plus the 0.1 s wait below give the level name three seconds on its own
        // before the number 3 appears.
        yield return new WaitForSeconds(2.9f);

        // The backdrop behind the level name is removed 0.1 s before the circle and the first
        // number appear.
        go_CountdownIndexBackground.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        CountdownCircle.SetActive(true);

        CountdownCircleBackground.enabled = true;

        CountdownText.text = "3";
        // The font-size flag lets FixedUpdate grow the number while its alpha fades to zero over
        // 1.7 s, inside the 2 s it stays on screen. For this first number the growth starts from
        // the size the text already has.
        CountdownIndexFontSizeChange = true;
        CountdownText.CrossFadeAlpha(0f, 1.7f, false);

        yield return new WaitForSeconds(2f);
        
        // Between numbers the growth stops, the alpha returns to full and the size resets to 50.
        // Each of 2 and 1 therefore starts from the same state.
        CountdownIndexFontSizeChange = false;              
        CountdownText.CrossFadeAlpha(1f, 0.01f, false);
        CountdownText.fontSize = 50;

        CountdownIndexFontSizeChange = true;
        CountdownText.CrossFadeAlpha(0f, 1.7f, false);
        CountdownText.text = "2";

        yield return new WaitForSeconds(2f);

        CountdownIndexFontSizeChange = false;             
        CountdownText.CrossFadeAlpha(1f, 0.01f, false);
        CountdownText.fontSize = 50;

        CountdownIndexFontSizeChange = true;
        CountdownText.CrossFadeAlpha(0f, 1.7f, false);      
        CountdownText.text = "1";

        // The number 1 stays for 1.8 s instead of 2 s before GO! replaces it.
        yield return new WaitForSeconds(1.8f);
      
        CountdownIndexFontSizeChange = false;        
        CountdownText.CrossFadeAlpha(1f, 0.01f, false);

        // GO! skips the growth flag. It uses a fixed size of 115 in pure green and fades out over
        // 1.4 s, together with the level name.
        CountdownText.CrossFadeAlpha(0f, 1.4f, false);
        CountdownText.fontSize = 115;
        CountdownText.color = new Color(0f,1f,0f);
        // The circle background's fade is set to 1.85 s, but the circle objects are deactivated
        // 0.6 s into GO!, so the fade is cut off part way.
        CountdownCircleBackground.CrossFadeAlpha(0f, 1.85f, false);
        CountdownIndex.CrossFadeAlpha(0f, 1.4f, false);
        CountdownText.text = "GO!";

        yield return new WaitForSeconds(0.6f);

        CountdownText.CrossFadeAlpha(0f, 0.45f, false);
        CountdownCircleBackground.gameObject.SetActive(false);
        CountdownCircle.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        // The HUD returns over 0.4 s, except that the two main boost button images fade only to
        // 0.7 alpha and the joystick images fade over 0.3 s.
        pauseButtonImage.CrossFadeAlpha(1f, 0.4f, false);
        
        speedText.CrossFadeAlpha(1f, 0.4f, false);

        velocityText.CrossFadeAlpha(1f, 0.4f, false);

        player.HeightText.CrossFadeAlpha(1f, 0.4f, false);

        TimePanelImage.CrossFadeAlpha(1f, 0.4f, false);
        TimeImageBackground.CrossFadeAlpha(1f, 0.4f, false);
        TimeImage.CrossFadeAlpha(1f, 0.4f, false);
        TimeText.CrossFadeAlpha(1f, 0.4f, false);
        CheckpointBarImage.CrossFadeAlpha(1f, 0.4f, false);
        CheckpointBarBackgroundImage.CrossFadeAlpha(1f, 0.4f, false);
        CheckpointCountText.CrossFadeAlpha(1f, 0.4f, false);

        boost.go_accelerationButton.SetActive(true);
        boost.go_decelerationButton.SetActive(true);

        boost.AccelerationButtonImage.CrossFadeAlpha(0.7f, 0.4f, false);
        boost.AccelerationButtonSpeedImage.CrossFadeAlpha(1f, 0.4f, false);
        boost.AccelerationButtonCircleImage.CrossFadeAlpha(1f, 0.4f, false);
        boost.AccelerationButtonCircleBackgroundImage.CrossFadeAlpha(1f, 0.4f, false);
        boost.DecelerationButtonImage.CrossFadeAlpha(0.7f, 0.4f, false);
        boost.DecelerationButtonSpeedImage.CrossFadeAlpha(1f, 0.4f, false);

        // The joystick accepts input again 0.15 s before count is cleared, while FixedUpdate is
        // still holding the throttles at zero.
        joystickInput.enabled = true;

        JoystickBorderImage.CrossFadeAlpha(1f, 0.3f, false);
        MobileJoystickImage.CrossFadeAlpha(1f, 0.3f, false);

        yield return new WaitForSeconds(0.15f);

        CountdownIndex.gameObject.SetActive(false);
        CountdownText.gameObject.SetActive(false);

        // Clearing count lets FixedUpdate start the clock and stop zeroing the throttles.
        count = false;

        boost.Charges = true;

        pauseButton.interactable = true;

        // Called once here so the checkpoint indicator is placed before the first running physics
        // step.
        PlaceIndicators();
        
        // The player is released with a maximum engine power taken from loadJson and a half
        // throttle. The three AI aeroplanes get the same throttle, and their bodies are made
        // non-kinematic last.
        player.aeroplane_Rigidbody.isKinematic = false;
        player.aeroplaneController.MaxEnginePower = loadJson.LoadedSpeed;
        player.aeroplaneController.Throttle = 0.5f;

        AI1_Controller.Throttle = 0.5f;
        AI2_Controller.Throttle = 0.5f;
        AI3_Controller.Throttle = 0.5f;

        AI1_Rigidbody.isKinematic = false;
        AI2_Rigidbody.isKinematic = false;
        AI3_Rigidbody.isKinematic = false;
    }   

    /// <summary>
    /// Shows Tint, waits 1.5 s, then loops, adding 1.75 per second to progress until it reaches 6.
    /// That loop takes roughly 3.43 s, about 4.9 s in all, before Tint is hidden again. progress
    /// only measures elapsed time.
    /// </summary>
    IEnumerator StartFadeToClear()
    {
        Tint.gameObject.SetActive(true);

        yield return new WaitForSeconds(1.5f);
        float rate = 1.75f;
        float progress = 0f;

        while (progress < 6f)
        {
            progress += rate * Time.deltaTime;
            yield return null;
        }

        Tint.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// Call this once per collected checkpoint. With MaxVal 3, the first call raises the index to 1
    /// and activates objects[1]. The third call raises the index to 3, activates nothing, and drops
    /// CheckpointCount from 1 to 0, which hides the bar's text and shows the goal. Every earlier
    /// call keeps the goal hidden.
    /// </summary>
    public void AddCheckpoint()
    {
        CheckpointIndex++;
        if (CheckpointIndex < CheckpointCollected.MaxVal)
        {
            // Only indices below MaxVal are activated. The final call moves the index one past the
            // last checkpoint and so activates nothing.
            objects[CheckpointIndex].gameObject.SetActive(true);
        }
       
        // CurrentVal counts up while CheckpointCount counts down, so after n calls they read n and
        // total minus n.
        CheckpointCollected.CurrentVal ++;
        CheckpointCount --;
        if (CheckpointCount == 0)
        {
            // GetComponentInChildren returns the first Text it finds on CheckpointBar or under it,
            // checking the bar itself first.
            CheckpointBar.GetComponentInChildren<Text>().enabled = false;
            Goal.SetActive(true);
        }
        else
        {
            Goal.SetActive(false);
        }       
    }

    /// <summary>
    /// Called every running physics step. WorldToScreenPoint returns pixel x and y, with z as the
    /// distance in front of the camera. A target counts as visible only when z &gt; 0 and x and y
    /// lie strictly inside the screen.
    /// </summary>
    public void PlaceIndicators()
    {
        // objects[CheckpointIndex] must exist whenever this runs. Camera.main is the first enabled
        // camera tagged MainCamera.
        Vector3 screenCheckpointPos = Camera.main.WorldToScreenPoint(objects[CheckpointIndex].transform.position);

        if (screenCheckpointPos.z > 0 && screenCheckpointPos.x < Screen.width && screenCheckpointPos.x > 0 && screenCheckpointPos.y < Screen.height && screenCheckpointPos.y > 0)
        {
            // z is dropped so the UI sprite sits on the canvas plane at the target's pixel
            // position. The sprite also spins at 30 degrees per second.
            screenCheckpointPos.z = 0;
            OnScreenSprite.rectTransform.position = screenCheckpointPos;

            OnScreenSprite.gameObject.SetActive(true);
            OnScreenSprite.rectTransform.transform.Rotate(Vector3.forward * 30 * Time.deltaTime);
            OffScreenSprite.gameObject.SetActive(false);
        }
        else
        {
            // Otherwise PlaceOffscreen clamps the edge sprite to the screen border.
            PlaceOffscreen(screenCheckpointPos);
            OnScreenSprite.gameObject.SetActive(false);
            OffScreenSprite.gameObject.SetActive(true);
        }

        // This check comes after positioning, so on a finished level both sprites end up hidden
        // whatever the branch above chose.
        if(isLevelFinished)
        {
            OnScreenSprite.gameObject.SetActive(false);
            OffScreenSprite.gameObject.SetActive(false);
        }      
    }

    /// <summary>
    /// Clamps the off-screen indicator to a 20 pixel margin inside the screen. On a 1920 by 1080
    /// screen, a target at (2500, 500) in front of the camera gives (1900, 500). A target behind
    /// the camera at (400, 300) is mirrored to (1520, -300) and ends at (1520, 20).
    /// </summary>
    void PlaceOffscreen(Vector3 screenpos)
    {
        // x and y start as the raw projected values. An axis that is inside the screen keeps its
        // coordinate, x flipped when the point is behind the camera.
        float x = screenpos.x;
        float y = screenpos.y;
        float borderSpace = 20;

        // Negating y pushes any behind-camera target with a positive projected y below the screen,
        // so it clamps to the bottom margin.
        if(screenpos.z < 0)
        {
            screenpos.x = Screen.width - screenpos.x;
            screenpos.y = -screenpos.y;
            x = screenpos.x;
        }
        if(screenpos.x > Screen.width)
        {
            x = Screen.width - borderSpace;
        }
        if(screenpos.x < 0)
        {
            x = borderSpace;
        }
        if(screenpos.y > Screen.height)
        {
            y = Screen.height - borderSpace;
        }
        if(screenpos.y < 0)
        {
            y = borderSpace;
        }

        // z is zeroed so the sprite lies on the canvas plane.
        OffScreenSprite.rectTransform.position = new Vector3(x,y,0);
    }

    
    /// <summary>
    /// Captures the finish time and lets AIGameManager.SetScores run. It then hides the race HUD
    /// and drops every result-panel element to zero alpha so WinCoroutine can fade them in one by
    /// one. The exit buttons stay off until the reveal ends.
    /// </summary>
    public void WinLevel()
    {
        finishTime = time;
        FinishTime.text = TimeSpan.FromSeconds(finishTime).ToString("mm\\:ss\\:fff");

        AIGameManager.SetScores();

        // From here on, PlaceIndicators hides both indicator sprites.
        isLevelFinished = true;

        Tint.gameObject.SetActive(true);

        StartCoroutine(LevelSuccessAnimation());

        WinPanel.SetActive(true);

        boost.AccelerationButtonTransform.gameObject.SetActive(false);
        boost.AccelerationDepletedText.enabled = false;
        boost.DecelerationButton.gameObject.SetActive(false);

        boost.AccelerationParticleEmissionModule.enabled = false;

        JoystickBorderImage.enabled = false;
        MobileJoystickImage.enabled = false;

        go_pauseButton.gameObject.SetActive(false);

        go_speedText.SetActive(false);

        CheckpointBar.gameObject.SetActive(false);

        TimePanel.gameObject.SetActive(false);

        PausePanel.gameObject.SetActive(false);

        // WinCoroutine fades in each element listed here. Any element left out of this list would
        // show at full alpha as soon as the panel opens.
        WinPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        FinishTime.GetComponent<Text>().CrossFadeAlpha(0f, 0.01f, false);
        placeIndex.CrossFadeAlpha(0f, 0.01f, false);
        positionRewardText.CrossFadeAlpha(0f, 0.01f, false);
        objectivesText.CrossFadeAlpha(0f, 0.01f, false);
        objective1FinishedText.CrossFadeAlpha(0f, 0.01f, false);
        objective1FinishedStarImage.CrossFadeAlpha(0f, 0.01f, false);
        starRewardText.CrossFadeAlpha(0f, 0.01f, false);
        totalRewardText.CrossFadeAlpha(0f, 0.01f, false);
        positionRewardPointsImage.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        starRewardPointsImage.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        totalRewardImage.GetComponent<Image>().CrossFadeAlpha(0f, 0.01f, false);
        positionRewardScoreText.CrossFadeAlpha(0f, 0.01f, false);
        starRewardScoreText.CrossFadeAlpha(0f, 0.01f, false);
        totalRewardScoreText.CrossFadeAlpha(0f, 0.01f, false);

        LevelSelectButton.SetActive(false);
        RestartButton.SetActive(false);
    }

    /// <summary>
    /// Starts Tint at zero alpha and fades it to full over 0.6 s with ignoreTimeScale set to true,
    /// so the fade runs even at a time scale of 0. The 1 s wait that follows uses scaled time.
    /// </summary>
    IEnumerator LevelSuccessAnimation()
    {
        // Tint must carry an Image component, or the next line throws.
        TintImage = Tint.GetComponent<Image>();

        // SetAlpha on the canvas renderer sets the starting alpha at once, so the fade starts from
        // fully transparent even though WinLevel already activated Tint.
        TintImage.canvasRenderer.SetAlpha(0f);
        TintImage.CrossFadeAlpha(1.0f, 0.6f, true);

        boost.AccelerationParticleEmissionModule.enabled = false;

        yield return new WaitForSeconds(1f);

        // WinCoroutine runs as its own coroutine, so this one ends without waiting for the reveal.
        StartCoroutine(WinCoroutine());
    }

    /// <summary>
    /// Reveals the results in a fixed order: heading and row labels, finish time, objective star,
    /// then the position, star and total rewards, each with a particle burst. It ends by saving and
    /// enabling the exit buttons. With no touch the whole sequence takes 8.95 s; with a finger held
    /// at both checks it takes 5.8 s.
    /// </summary>
    IEnumerator WinCoroutine()
    {
        yield return new WaitForSeconds(0.5f);
        // The heading copies SuccessText's current text with one leading space.
        placeIndex.text = " " + SuccessText.text;
        // The saving notice stays on from here until after saveJson.Save at the end of the reveal.
        go_SavingNotification.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        // The five result rows are activated while their texts are still at zero alpha from
        // WinLevel, so their labels stay invisible until the fades 1 s later.
        go_placeIndexRect.SetActive(true);
        go_objectivesRect.SetActive(true);
        go_positionRewardRect.SetActive(true);
        go_starRewardRect.SetActive(true);
        go_totalRewardRect.SetActive(true);

        yield return new WaitForSeconds(1f);

        placeIndex.CrossFadeAlpha(1f, 0.5f, false);
        positionRewardText.CrossFadeAlpha(1f, 0.5f, false);
        objectivesText.CrossFadeAlpha(1f, 0.5f, false);
        starRewardText.CrossFadeAlpha(1f, 0.5f, false);
        totalRewardText.CrossFadeAlpha(1f, 0.5f, false);

        // Holding a finger on the screen at this point shortens the finish-time step from 2 s to
        // 0.6 s and its fades from 0.5 s to 0.2 s.
        if(isTouchingScreen == false)
        {
            yield return new WaitForSeconds(1f);

            timeParticles.gameObject.SetActive(true);

            WinPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.5f, false);
            FinishTime.CrossFadeAlpha(1f, 0.5f, false);
        
            yield return new WaitForSeconds(1f);
        }
        else if(isTouchingScreen == true)
        {
            yield return new WaitForSeconds(0.3f);

            timeParticles.gameObject.SetActive(true);

            WinPanelTimerIcon.GetComponent<Image>().CrossFadeAlpha(1f, 0.2f, false);
            FinishTime.CrossFadeAlpha(1f, 0.2f, false);
        
            yield return new WaitForSeconds(0.3f);
        }

        // Runs between the time reveal and the reward reveal, so the objective star and its text
        // change before they fade in.
        CheckLevelAndSetIfObjectiveFinished();


        // isTouchingScreen is read again here, so a touch held only during the time reveal still
        // gives the long reward reveal. The long reward block takes 4.45 s and the short one 2.7
        // s.
        if(isTouchingScreen == false)
        {
            positionRewardPointsImage.CrossFadeAlpha(1f, 0.5f, false);
            positionRewardPointsParticles.gameObject.SetActive(true);           
            positionRewardScoreText.text = "     " + positionRewardInt.ToString();
            positionRewardScoreText.CrossFadeAlpha(1f, 0.5f, false);
        
            yield return new WaitForSeconds(0.5f);

            positionRewardFontSizeChange = true;
        
            yield return new WaitForSeconds(0.4f);
        
            positionRewardFontSizeChange = false;
        
            yield return new WaitForSeconds(0.25f);

            // The objective star fades in whether or not CheckLevelAndSetIfObjectiveFinished
            // swapped its sprite. An unfinished objective shows its current sprite and color.
            objective1FinishedStarImage.CrossFadeAlpha(1f, 0.5f, false);
            objective1PointsParticles.gameObject.SetActive(true);
            objective1FinishedText.CrossFadeAlpha(1f, 0.5f, false);

            yield return new WaitForSeconds(1f);

            starRewardPointsImage.CrossFadeAlpha(1f, 0.5f, false);
            starRewardPointsParticles.gameObject.SetActive(true);
            starRewardScoreText.text = "     " + starRewardInt.ToString();
            starRewardScoreText.CrossFadeAlpha(1f, 0.5f, false);

            yield return new WaitForSeconds(0.5f);

            starRewardFontSizeChange = true;
        
            yield return new WaitForSeconds(0.4f);
        
            starRewardFontSizeChange = false;
        
            yield return new WaitForSeconds(0.25f);

            totalRewardImage.CrossFadeAlpha(1f, 0.5f, false);
            totalRewardPointsParticles.gameObject.SetActive(true);
            totalRewardScoreText.text = "     " + totalRewardInt.ToString();
            totalRewardScoreText.CrossFadeAlpha(1f, 0.5f, false);

            yield return new WaitForSeconds(0.5f);

            totalRewardFontSizeChange = true;
        
            yield return new WaitForSeconds(0.4f);
        
            totalRewardFontSizeChange = false;
        
            yield return new WaitForSeconds(0.25f);
        }
        else if(isTouchingScreen == true)
        {
            positionRewardPointsImage.CrossFadeAlpha(1f, 0.2f, false);
            positionRewardPointsParticles.gameObject.SetActive(true);     
            positionRewardScoreText.text = "     " + positionRewardInt.ToString();
            positionRewardScoreText.CrossFadeAlpha(1f, 0.2f, false);

            yield return new WaitForSeconds(0.2f);

            positionRewardFontSizeChange = true;
        
            yield return new WaitForSeconds(0.4f);
        
            positionRewardFontSizeChange = false;
        
            yield return new WaitForSeconds(0.2f);

            objective1FinishedStarImage.CrossFadeAlpha(1f, 0.2f, false);   
            objective1PointsParticles.gameObject.SetActive(true);         
            objective1FinishedText.CrossFadeAlpha(1f, 0.2f, false);

            yield return new WaitForSeconds(0.3f);

            starRewardPointsImage.CrossFadeAlpha(1f, 0.2f, false);
            starRewardPointsParticles.gameObject.SetActive(true);
            starRewardScoreText.text = "     " + starRewardInt.ToString();
            starRewardScoreText.CrossFadeAlpha(1f, 0.2f, false);

            yield return new WaitForSeconds(0.2f);

            starRewardFontSizeChange = true;
        
            yield return new WaitForSeconds(0.4f);
        
            starRewardFontSizeChange = false;
        
            yield return new WaitForSeconds(0.2f);

            totalRewardImage.CrossFadeAlpha(1f, 0.2f, false);
            totalRewardPointsParticles.gameObject.SetActive(true);
            totalRewardScoreText.text = "     " + totalRewardInt.ToString();
            totalRewardScoreText.CrossFadeAlpha(1f, 0.2f, false);
            // Only the touch path resets the total text to 50 before its pulse. The other path
            // shrinks the text from whatever size it already has.
            totalRewardScoreText.fontSize = 50;

            yield return new WaitForSeconds(0.2f);

            totalRewardFontSizeChange = true;
        
            yield return new WaitForSeconds(0.4f);
        
            totalRewardFontSizeChange = false;
        
            yield return new WaitForSeconds(0.2f);
        }


        // Progress is written only after the whole reveal, while the saving notice has been
        // visible since the heading appeared. loadJson.Load runs right after the save, and the
        // leaderboard and exit buttons appear last.
        saveJson.Save();

        go_SavingNotification.gameObject.SetActive(false);

        loadJson.Load();

        go_showLeaderboardButton.SetActive(true);

        yield return new WaitForSeconds(0.5f);

        LevelSelectButton.SetActive(true);
        RestartButton.SetActive(true);
    }
   
    /// <summary>
    /// Turns the objective star and its text green when the flag of the active level and the
    /// matching objective flag in saveJson.player are both true. Each check is a separate if with
    /// the same effect, so the result is the same however many pairs match. With no match, both
    /// keep their current sprite and color. ScoreCountingMethod sets the objective flag on a
    /// first-place clear.
    /// </summary>
    public void CheckLevelAndSetIfObjectiveFinished()
    {
        if(levelSetter.SetCh1L1 == true && saveJson.player.isCh1L1ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh1L2 == true && saveJson.player.isCh1L2ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh1L3 == true && saveJson.player.isCh1L3ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh1L4 == true && saveJson.player.isCh1L4ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh1L5 == true && saveJson.player.isCh1L5ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh1L6 == true && saveJson.player.isCh1L6ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }



        if(levelSetter.SetCh2L1 == true && saveJson.player.isCh2L1ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh2L2 == true && saveJson.player.isCh2L2ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh2L3 == true && saveJson.player.isCh2L3ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh2L4 == true && saveJson.player.isCh2L4ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh2L5 == true && saveJson.player.isCh2L5ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh2L6 == true && saveJson.player.isCh2L6ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }



         if(levelSetter.SetCh3L1 == true && saveJson.player.isCh3L1ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh3L2 == true && saveJson.player.isCh3L2ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh3L3 == true && saveJson.player.isCh3L3ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh3L4 == true && saveJson.player.isCh3L4ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh3L5 == true && saveJson.player.isCh3L5ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh3L6 == true && saveJson.player.isCh3L6ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }



        if(levelSetter.SetCh4L1 == true && saveJson.player.isCh4L1ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh4L2 == true && saveJson.player.isCh4L2ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh4L3 == true && saveJson.player.isCh4L3ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh4L4 == true && saveJson.player.isCh4L4ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh4L5 == true && saveJson.player.isCh4L5ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
        if(levelSetter.SetCh4L6 == true && saveJson.player.isCh4L6ObjectiveDone == true)
        {
            objective1FinishedStarImage.sprite = Star;
            objective1FinishedText.color = new Color32(0, 200, 0, 255);
        }
    }

    /// <summary>
    /// Works out the rewards for the finishing place and the active level, adds them to
    /// saveJson.player.Total and saves. First place pays a per-level amount. When loadJson says the
    /// objective is not yet done, it also marks the objective done, unlocks the next level in the
    /// chapter, adds a chapter star and pays double the place amount as a star reward. Places 2 to
    /// 4 pay only a place amount. Any other place changes nothing and does not save.
    /// </summary>
    public void ScoreCountingMethod()
    {
        // Chapter 1 and 2 levels share one else-if chain, while Chapters 3 and 4 each start their
        // own, so with a single level flag set exactly one branch runs. Chapter 1 pays 350 to 600
        // in steps of 50, and Chapter 2 pays 700 to 1200 in steps of 100.
        if(playerPosition == 1)
        {
            if(levelSetter.SetCh1L1 == true)
            {
                positionRewardInt = 350;

                // The first-clear test reads loadJson, while every write below goes to
                // saveJson.player. On a repeat clear the whole star block is skipped.
                if(loadJson.isCh1L1ObjectiveDone == false)
                {
                    saveJson.player.isCh1L1ObjectiveDone = true;
                    saveJson.player.UnlockedCh1L2 = true;
                    saveJson.player.Chapter1Stars += 1;
                    starRewardInt = 700;
                }

                // The total is summed in each branch and added to the running Total in
                // saveJson.player. For example, Chapter 1 Level 1 on a first clear adds 350 + 700
                // = 1050, and Chapter 2 Level 3 adds 900 + 1800 = 2700.
                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh1L2 == true)
            {
                positionRewardInt = 400;

                if(loadJson.isCh1L2ObjectiveDone == false)
                {
                    saveJson.player.isCh1L2ObjectiveDone = true;
                    saveJson.player.UnlockedCh1L3 = true;
                    saveJson.player.Chapter1Stars += 1;
                    starRewardInt = 800;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh1L3 == true)
            {
                positionRewardInt = 450;

                if(loadJson.isCh1L3ObjectiveDone == false)
                {
                    saveJson.player.isCh1L3ObjectiveDone = true;
                    saveJson.player.UnlockedCh1L4 = true;
                    saveJson.player.Chapter1Stars += 1;
                    starRewardInt = 900;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh1L4 == true)
            {
                positionRewardInt = 500;

                if(loadJson.isCh1L4ObjectiveDone == false)
                {
                    saveJson.player.isCh1L4ObjectiveDone = true;
                    saveJson.player.UnlockedCh1L5 = true;
                    saveJson.player.Chapter1Stars += 1;
                    starRewardInt = 1000;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh1L5 == true)
            {
                positionRewardInt = 550;

                if(loadJson.isCh1L5ObjectiveDone == false)
                {
                    saveJson.player.isCh1L5ObjectiveDone = true;
                    saveJson.player.UnlockedCh1L6 = true;
                    saveJson.player.Chapter1Stars += 1;
                    starRewardInt = 1100;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh1L6 == true)
            {
                positionRewardInt = 600;

                if(loadJson.isCh1L6ObjectiveDone == false)
                {
                    // The sixth level of each chapter marks its objective and adds a star, but no
                    // unlock is set for it here.
                    saveJson.player.isCh1L6ObjectiveDone = true;
                    saveJson.player.Chapter1Stars += 1;
                    starRewardInt = 1200;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh2L1 == true)
            {
                positionRewardInt = 700;

                if(loadJson.isCh2L1ObjectiveDone == false)
                {
                    saveJson.player.isCh2L1ObjectiveDone = true;
                    saveJson.player.UnlockedCh2L2 = true;
                    saveJson.player.Chapter2Stars += 1;
                    starRewardInt = 1400;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh2L2 == true)
            {
                positionRewardInt = 800;

                if(loadJson.isCh2L2ObjectiveDone == false)
                {
                    saveJson.player.isCh2L2ObjectiveDone = true;
                    saveJson.player.UnlockedCh2L3 = true;
                    saveJson.player.Chapter2Stars += 1;
                    starRewardInt = 1600;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh2L3 == true)
            {
                positionRewardInt = 900;

                if(loadJson.isCh2L3ObjectiveDone == false)
                {
                    saveJson.player.isCh2L3ObjectiveDone = true;
                    saveJson.player.UnlockedCh2L4 = true;
                    saveJson.player.Chapter2Stars += 1;
                    starRewardInt = 1800;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh2L4 == true)
            {
                positionRewardInt = 1000;

                if(loadJson.isCh2L4ObjectiveDone == false)
                {
                    saveJson.player.isCh2L4ObjectiveDone = true;
                    saveJson.player.UnlockedCh2L5 = true;
                    saveJson.player.Chapter2Stars += 1;
                    starRewardInt = 2000;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh2L5 == true)
            {
                positionRewardInt = 1100;

                if(loadJson.isCh2L5ObjectiveDone == false)
                {
                    saveJson.player.isCh2L5ObjectiveDone = true;
                    saveJson.player.UnlockedCh2L6 = true;
                    saveJson.player.Chapter2Stars += 1;
                    starRewardInt = 2200;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh2L6 == true)
            {
                positionRewardInt = 1200;

                if(loadJson.isCh2L6ObjectiveDone == false)
                {
                    saveJson.player.isCh2L6ObjectiveDone = true;
                    saveJson.player.Chapter2Stars += 1;
                    starRewardInt = 2400;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }




            // Chapter 3 first-place amounts run from 1400 to 1900 in steps of 100, and Chapter 4
            // runs from 2800 to 3300. In every level the star reward is twice the place amount.
            if(levelSetter.SetCh3L1 == true)
            {
                positionRewardInt = 1400;

                if(loadJson.isCh3L1ObjectiveDone == false)
                {
                    saveJson.player.isCh3L1ObjectiveDone = true;
                    saveJson.player.UnlockedCh3L2 = true;
                    saveJson.player.Chapter3Stars += 1;
                    starRewardInt = 2800;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh3L2 == true)
            {
                positionRewardInt = 1500;

                if(loadJson.isCh3L2ObjectiveDone == false)
                {
                    saveJson.player.isCh3L2ObjectiveDone = true;
                    saveJson.player.UnlockedCh3L3 = true;
                    saveJson.player.Chapter3Stars += 1;
                    starRewardInt = 3000;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh3L3 == true)
            {
                positionRewardInt = 1600;

                if(loadJson.isCh3L3ObjectiveDone == false)
                {
                    saveJson.player.isCh3L3ObjectiveDone = true;
                    saveJson.player.UnlockedCh3L4 = true;
                    saveJson.player.Chapter3Stars += 1;
                    starRewardInt = 3200;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh3L4 == true)
            {
                positionRewardInt = 1700;

                if(loadJson.isCh3L4ObjectiveDone == false)
                {
                    saveJson.player.isCh3L4ObjectiveDone = true;
                    saveJson.player.UnlockedCh3L5 = true;
                    saveJson.player.Chapter3Stars += 1;
                    starRewardInt = 3400;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh3L5 == true)
            {
                positionRewardInt = 1800;

                if(loadJson.isCh3L5ObjectiveDone == false)
                {
                    saveJson.player.isCh3L5ObjectiveDone = true;
                    saveJson.player.UnlockedCh3L6 = true;
                    saveJson.player.Chapter3Stars += 1;
                    starRewardInt = 3600;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh3L6 == true)
            {
                positionRewardInt = 1900;

                if(loadJson.isCh3L6ObjectiveDone == false)
                {
                    saveJson.player.isCh3L6ObjectiveDone = true;
                    saveJson.player.Chapter3Stars += 1;
                    starRewardInt = 3800;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }      



            if(levelSetter.SetCh4L1 == true)
            {
                positionRewardInt = 2800;

                if(loadJson.isCh4L1ObjectiveDone == false)
                {
                    saveJson.player.isCh4L1ObjectiveDone = true;
                    saveJson.player.UnlockedCh4L2 = true;
                    saveJson.player.Chapter4Stars += 1;
                    starRewardInt = 5600;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;


            }
            else if(levelSetter.SetCh4L2 == true)
            {
                positionRewardInt = 2900;

                if(loadJson.isCh4L2ObjectiveDone == false)
                {
                    saveJson.player.isCh4L2ObjectiveDone = true;
                    saveJson.player.UnlockedCh4L3 = true;
                    saveJson.player.Chapter4Stars += 1;
                    starRewardInt = 5800;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh4L3 == true)
            {
                positionRewardInt = 3000;

                if(loadJson.isCh4L3ObjectiveDone == false)
                {
                    saveJson.player.isCh4L3ObjectiveDone = true;
                    saveJson.player.UnlockedCh4L4 = true;
                    saveJson.player.Chapter4Stars += 1;
                    starRewardInt = 6000;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh4L4 == true)
            {
                positionRewardInt = 3100;

                if(loadJson.isCh4L4ObjectiveDone == false)
                {
                    saveJson.player.isCh4L4ObjectiveDone = true;
                    saveJson.player.UnlockedCh4L5 = true;
                    saveJson.player.Chapter4Stars += 1;
                    starRewardInt = 6200;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh4L5 == true)
            {
                positionRewardInt = 3200;

                if(loadJson.isCh4L5ObjectiveDone == false)
                {
                    saveJson.player.isCh4L5ObjectiveDone = true;
                    saveJson.player.UnlockedCh4L6 = true;
                    saveJson.player.Chapter4Stars += 1;
                    starRewardInt = 6400;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }
            else if(levelSetter.SetCh4L6 == true)
            {
                positionRewardInt = 3300;

                if(loadJson.isCh4L6ObjectiveDone == false)
                {
                    saveJson.player.isCh4L6ObjectiveDone = true;
                    saveJson.player.Chapter4Stars += 1;
                    starRewardInt = 6600;
                }

                totalRewardInt = (positionRewardInt + starRewardInt);
                saveJson.player.Total += totalRewardInt;
            }

            // One save covers all the first-place branches, and it runs even if no level flag
            // matched.
            saveJson.Save();
        }
        else if(playerPosition == 2)
        {
            // Second-place amounts rise by 50 per level: 275 to 525 in Chapter 1, 550 to 800 in
            // Chapter 2, 1100 to 1350 in Chapter 3 and 2200 to 2450 in Chapter 4. Below first
            // place, no objective, unlock or star is touched.
            if(levelSetter.SetCh1L1 == true)
            {
                positionRewardInt = 275;
            }
            else if(levelSetter.SetCh1L2 == true)
            {
                positionRewardInt = 325;
            }
            else if(levelSetter.SetCh1L3 == true)
            {
                positionRewardInt = 375;
            }
            else if(levelSetter.SetCh1L4 == true)
            {
                positionRewardInt = 425;
            }
            else if(levelSetter.SetCh1L5 == true)
            {
                positionRewardInt = 475;
            }
            else if(levelSetter.SetCh1L6 == true)
            {
                positionRewardInt = 525;
            }



            if(levelSetter.SetCh2L1 == true)
            {
                positionRewardInt = 550;
            }
            else if(levelSetter.SetCh2L2 == true)
            {
                positionRewardInt = 600;
            }
            else if(levelSetter.SetCh2L3 == true)
            {
                positionRewardInt = 650;
            }
            else if(levelSetter.SetCh2L4 == true)
            {
                positionRewardInt = 700;
            }
            else if(levelSetter.SetCh2L5 == true)
            {
                positionRewardInt = 750;
            }
            else if(levelSetter.SetCh2L6 == true)
            {
                positionRewardInt = 800;
            }




            if(levelSetter.SetCh3L1 == true)
            {
                positionRewardInt = 1100;
            }
            else if(levelSetter.SetCh3L2 == true)
            {
                positionRewardInt = 1150;
            }
            else if(levelSetter.SetCh3L3 == true)
            {
                positionRewardInt = 1200;
            }
            else if(levelSetter.SetCh3L4 == true)
            {
                positionRewardInt = 1250;
            }
            else if(levelSetter.SetCh3L5 == true)
            {
                positionRewardInt = 1300;
            }
            else if(levelSetter.SetCh3L6 == true)
            {
                positionRewardInt = 1350;
            }



            if(levelSetter.SetCh4L1 == true)
            {
                positionRewardInt = 2200;
            }
            else if(levelSetter.SetCh4L2 == true)
            {
                positionRewardInt = 2250;
            }
            else if(levelSetter.SetCh4L3 == true)
            {
                positionRewardInt = 2300;
            }
            else if(levelSetter.SetCh4L4 == true)
            {
                positionRewardInt = 2350;
            }
            else if(levelSetter.SetCh4L5 == true)
            {
                positionRewardInt = 2400;
            }
            else if(levelSetter.SetCh4L6 == true)
            {
                positionRewardInt = 2450;
            }
        
            // Below first place the total is the place amount alone. For example, Chapter 1 Level
            // 1 in second place adds 275 to Total.
            totalRewardInt = positionRewardInt;
            saveJson.player.Total += totalRewardInt;
            saveJson.Save();
        }
        else if(playerPosition == 3)
        {
            // Third-place amounts by chapter are 200 to 450, 400 to 650, 800 to 1050 and 1600 to
            // 1850, again rising by 50 per level.
            if(levelSetter.SetCh1L1 == true)
            {
                positionRewardInt = 200;
            }
            else if(levelSetter.SetCh1L2 == true)
            {
                positionRewardInt = 250;
            }
            else if(levelSetter.SetCh1L3 == true)
            {
                positionRewardInt = 300;
            }
            else if(levelSetter.SetCh1L4 == true)
            {
                positionRewardInt = 350;
            }
            else if(levelSetter.SetCh1L5 == true)
            {
                positionRewardInt = 400;
            }
            else if(levelSetter.SetCh1L6 == true)
            {
                positionRewardInt = 450;
            }



            if(levelSetter.SetCh2L1 == true)
            {
                positionRewardInt = 400;
            }
            else if(levelSetter.SetCh2L2 == true)
            {
                positionRewardInt = 450;
            }
            else if(levelSetter.SetCh2L3 == true)
            {
                positionRewardInt = 500;
            }
            else if(levelSetter.SetCh2L4 == true)
            {
                positionRewardInt = 550;
            }
            else if(levelSetter.SetCh2L5 == true)
            {
                positionRewardInt = 600;
            }
            else if(levelSetter.SetCh2L6 == true)
            {
                positionRewardInt = 650;
            }




            if(levelSetter.SetCh3L1 == true)
            {
                positionRewardInt = 800;
            }
            else if(levelSetter.SetCh3L2 == true)
            {
                positionRewardInt = 850;
            }
            else if(levelSetter.SetCh3L3 == true)
            {
                positionRewardInt = 900;
            }
            else if(levelSetter.SetCh3L4 == true)
            {
                positionRewardInt = 950;
            }
            else if(levelSetter.SetCh3L5 == true)
            {
                positionRewardInt = 1000;
            }
            else if(levelSetter.SetCh3L6 == true)
            {
                positionRewardInt = 1050;
            }



            if(levelSetter.SetCh4L1 == true)
            {
                positionRewardInt = 1600;
            }
            else if(levelSetter.SetCh4L2 == true)
            {
                positionRewardInt = 1650;
            }
            else if(levelSetter.SetCh4L3 == true)
            {
                positionRewardInt = 1700;
            }
            else if(levelSetter.SetCh4L4 == true)
            {
                positionRewardInt = 1750;
            }
            else if(levelSetter.SetCh4L5 == true)
            {
                positionRewardInt = 1800;
            }
            else if(levelSetter.SetCh4L6 == true)
            {
                positionRewardInt = 1850;
            }

            totalRewardInt = positionRewardInt;
            saveJson.player.Total += totalRewardInt;
            saveJson.Save();        
        }
        else if(playerPosition == 4)
        {
            // Fourth-place amounts by chapter are 125 to 375, 250 to 500, 500 to 750 and 1000 to
            // 1250.
            if(levelSetter.SetCh1L1 == true)
            {
                positionRewardInt = 125;
            }
            else if(levelSetter.SetCh1L2 == true)
            {
                positionRewardInt = 175;
            }
            else if(levelSetter.SetCh1L3 == true)
            {
                positionRewardInt = 225;
            }
            else if(levelSetter.SetCh1L4 == true)
            {
                positionRewardInt = 275;
            }
            else if(levelSetter.SetCh1L5 == true)
            {
                positionRewardInt = 325;
            }
            else if(levelSetter.SetCh1L6 == true)
            {
                positionRewardInt = 375;
            }



            if(levelSetter.SetCh2L1 == true)
            {
                positionRewardInt = 250;
            }
            else if(levelSetter.SetCh2L2 == true)
            {
                positionRewardInt = 300;
            }
            else if(levelSetter.SetCh2L3 == true)
            {
                positionRewardInt = 350;
            }
            else if(levelSetter.SetCh2L4 == true)
            {
                positionRewardInt = 400;
            }
            else if(levelSetter.SetCh2L5 == true)
            {
                positionRewardInt = 450;
            }
            else if(levelSetter.SetCh2L6 == true)
            {
                positionRewardInt = 500;
            }




            if(levelSetter.SetCh3L1 == true)
            {
                positionRewardInt = 500;
            }
            else if(levelSetter.SetCh3L2 == true)
            {
                positionRewardInt = 550;
            }
            else if(levelSetter.SetCh3L3 == true)
            {
                positionRewardInt = 600;
            }
            else if(levelSetter.SetCh3L4 == true)
            {
                positionRewardInt = 650;
            }
            else if(levelSetter.SetCh3L5 == true)
            {
                positionRewardInt = 700;
            }
            else if(levelSetter.SetCh3L6 == true)
            {
                positionRewardInt = 750;
            }



            if(levelSetter.SetCh4L1 == true)
            {
                positionRewardInt = 1000;
            }
            else if(levelSetter.SetCh4L2 == true)
            {
                positionRewardInt = 1050;
            }
            else if(levelSetter.SetCh4L3 == true)
            {
                positionRewardInt = 1100;
            }
            else if(levelSetter.SetCh4L4 == true)
            {
                positionRewardInt = 1150;
            }
            else if(levelSetter.SetCh4L5 == true)
            {
                positionRewardInt = 1200;
            }
            else if(levelSetter.SetCh4L6 == true)
            {
                positionRewardInt = 1250;
            }

            totalRewardInt = positionRewardInt;
            saveJson.player.Total += totalRewardInt;
            saveJson.Save();          
        }
    }

    /// <summary>
    /// Counterpart of WinLevel for a failed race. It hides the HUD, opens the lose panel, and keeps
    /// the failure label and both buttons invisible until the failure coroutines show them. It
    /// touches no time, score or save data.
    /// </summary>
    public void LoseLevel()
    {
        isLevelFinished = true;

        Tint.SetActive(true);

        StartCoroutine(LevelFailureAnimation());

        LosePanel.SetActive(true);

        boost.AccelerationButtonTransform.gameObject.SetActive(false);
        boost.AccelerationDepletedText.enabled = false;
        boost.DecelerationButton.gameObject.SetActive(false);

        boost.AccelerationParticleEmissionModule.enabled = false;

        JoystickBorderImage.enabled = false;
        MobileJoystickImage.enabled = false;

        go_pauseButton.gameObject.SetActive(false);

        go_speedText.SetActive(false);

        CheckpointBar.gameObject.SetActive(false);

        TimePanel.gameObject.SetActive(false);

        PausePanel.gameObject.SetActive(false);

        // The failure label starts invisible and FailureCoroutine fades it in. Its text was set in
        // Start from the level name.
        LevelIndexLose.CrossFadeAlpha(0f, 0.01f, false);

        LossLevelSelectButton.SetActive(false);
        LossRestartButton.SetActive(false);
    }

    /// <summary>
    /// Tint fades in over 0.4 s, ignoring the time scale. After 1 s of scaled time,
    /// FailureCoroutine shows the label 1.75 s and the two buttons 2.25 s after LoseLevel ran.
    /// </summary>
    IEnumerator LevelFailureAnimation()
    {
        TintImage = Tint.GetComponent<Image>();

        TintImage.canvasRenderer.SetAlpha(0f);
        TintImage.CrossFadeAlpha(1.0f, 0.4f, true);

        yield return new WaitForSeconds(1f);

        boost.AccelerationParticleEmissionModule.enabled = false;

        StartCoroutine(FailureCoroutine());
    }

    IEnumerator FailureCoroutine()
    {
        yield return new WaitForSeconds(0.75f);

        LevelIndexLose.CrossFadeAlpha(1f, 0.4f, false);

        yield return new WaitForSeconds(0.5f);

        LossLevelSelectButton.SetActive(true);
        LossRestartButton.SetActive(true);
    }
  
    /// <summary>
    /// Writes "Chapter N Level M" to CountdownIndex from the level flags. Each chapter has its own
    /// chain, so if flags from two chapters were set, the later chapter's text wins. With no flag
    /// set, the label keeps its current text, which Start then uses to build the failure label.
    /// </summary>
    public void SetLevelName()
    {
        if(levelSetter.SetCh1L1 == true)
        {
            CountdownIndex.text = "Chapter 1 Level 1";
        }
        else if(levelSetter.SetCh1L2 == true)
        {
            CountdownIndex.text = "Chapter 1 Level 2";
        }
        else if(levelSetter.SetCh1L3 == true)
        {
            CountdownIndex.text = "Chapter 1 Level 3";
        }
        else if(levelSetter.SetCh1L4 == true)
        {
            CountdownIndex.text = "Chapter 1 Level 4";
        }
        else if(levelSetter.SetCh1L5 == true)
        {
            CountdownIndex.text = "Chapter 1 Level 5";
        }
        else if(levelSetter.SetCh1L6 == true)
        {
            CountdownIndex.text = "Chapter 1 Level 6";
        }




        if(levelSetter.SetCh2L1 == true)
        {
            CountdownIndex.text = "Chapter 2 Level 1";
        }
        else if(levelSetter.SetCh2L2 == true)
        {
            CountdownIndex.text = "Chapter 2 Level 2";
        }
        else if(levelSetter.SetCh2L3 == true)
        {
            CountdownIndex.text = "Chapter 2 Level 3";
        }
        else if(levelSetter.SetCh2L4 == true)
        {
            CountdownIndex.text = "Chapter 2 Level 4";
        }
        else if(levelSetter.SetCh2L5 == true)
        {
            CountdownIndex.text = "Chapter 2 Level 5";
        }
        else if(levelSetter.SetCh2L6 == true)
        {
            CountdownIndex.text = "Chapter 2 Level 6";
        }



         if(levelSetter.SetCh3L1 == true)
        {
            CountdownIndex.text = "Chapter 3 Level 1";
        }
        else if(levelSetter.SetCh3L2 == true)
        {
            CountdownIndex.text = "Chapter 3 Level 2";
        }
        else if(levelSetter.SetCh3L3 == true)
        {
            CountdownIndex.text = "Chapter 3 Level 3";
        }
        else if(levelSetter.SetCh3L4 == true)
        {
            CountdownIndex.text = "Chapter 3 Level 4";
        }
        else if(levelSetter.SetCh3L5 == true)
        {
            CountdownIndex.text = "Chapter 3 Level 5";
        }
        else if(levelSetter.SetCh3L6 == true)
        {
            CountdownIndex.text = "Chapter 3 Level 6";
        }



        if(levelSetter.SetCh4L1 == true)
        {
            CountdownIndex.text = "Chapter 4 Level 1";
        }
        else if(levelSetter.SetCh4L2 == true)
        {
            CountdownIndex.text = "Chapter 4 Level 2";
        }
        else if(levelSetter.SetCh4L3 == true)
        {
            CountdownIndex.text = "Chapter 4 Level 3";
        }
        else if(levelSetter.SetCh4L4 == true)
        {
            CountdownIndex.text = "Chapter 4 Level 4";
        }
        else if(levelSetter.SetCh4L5 == true)
        {
            CountdownIndex.text = "Chapter 4 Level 5";
        }
        else if(levelSetter.SetCh4L6 == true)
        {
            CountdownIndex.text = "Chapter 4 Level 6";
        }
    }
}
