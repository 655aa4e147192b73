/*
 * Runs a daily free-chest cooldown and two other reward sources: a bag bought with gold and a
 * rewarded ad. Start reads the "_timer" PlayerPrefs key. If it is empty, the chest is claimable.
 * Otherwise CheckTime waits for TimeManager to fetch the time, then updateTime decides whether a
 * day has passed or the countdown should resume. Update counts down each frame and runs CheckTime
 * again when the meter reaches zero. Each reward picks a random handler, which picks a random
 * amount from a fixed table, shows it, adds it to saveJson.player and saves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;


public class DailyReward : MonoBehaviour
{
    public SaveJson saveJson;
    public LoadJson loadJson;
    /// <summary>
    /// Cooldown length, joined as "h:m:s" and parsed in _configTimerSettings; for example 1, 30, 0
    /// gives "1:30:0", which is 1h30m.
    /// </summary>
    public int hours, minutes, seconds;
    /// <summary>
    /// Set once the cooldown has elapsed, so Update stops counting down.
    /// </summary>
    bool _timerComplete = false;
    /// <summary>
    /// Set only when _configTimerSettings finds time still remaining; until then Update leaves the
    /// chest text alone.
    /// </summary>
    bool _timerIsReady = false;
    /// <summary>
    /// Fraction of the cooldown still remaining, where 1 means the whole cooldown is left.
    /// </summary>
    public float _value = 1f;
    [SerializeField] private TimeSpan _startTime;
    [SerializeField] private TimeSpan _endTime;
    [SerializeField] private TimeSpan _remainingTime;
    /// <summary>
    /// Remaining cooldown in seconds, shown on the chest button.
    /// </summary>
    public float value;
    public bool freeRewardAvailable;
    public GameObject freeRewardNotificationPanel;
    public GameObject FreeChestPanel;
    public GameObject adRewardPanel;
    public GameObject normalBagPanel;

    [Header("Buttons, reward texts and reward images")]
    public Button freeChestButton;
    public Text freeChestText;
    public Image freeChestImage;
    public int[] freeChestPointsRewardArray;
    public int[] freeChestGoldenPointsRewardArray;
    public Button adWatchButton;
    public Text adRewardText;
    public Image adRewardImage;
    public int[] adPointsRewardArray;
    public int[] adGoldenPointsRewardArray;
    public Button normalBagButton;
    public Text normalBagRewardText;
    public Image normalBagRewardImage;
    public Text rewardText;
    public Image rewardImage;

    /// <summary>
    /// In both arrays, index 0 grants points and index 1 grants gold.
    /// </summary>
    Action[] methods, adMethods;

    public ProductMetadata productMetadata;
    /// <summary>
    /// Holds the last chosen reward handler; it starts as a no-op.
    /// </summary>
    private Action myUpdate = () => { };
    // Start is called before the first frame update
    void Start()
    {
        // Random.Range with int bounds excludes the upper bound, so either handler is chosen with
        // equal chance.
        methods = new Action[] { FreeChestPointsMethod, FreeChestGoldenPointsMethod };
        adMethods = new Action[] { adPointsMethod, adGoldenPointsMethod };
        // PlayerPrefs.GetString returns an empty string for a missing key, so a player with no
        // recorded claim can claim at once.
        if (PlayerPrefs.GetString("_timer") == string.Empty) {
            Debug.Log("==> Enabling button");
            enableButton();
        }
        else
        {
            disableButton();
            // The button stays locked until the fetched time has been checked.
            StartCoroutine("CheckTime");
        }
    }

    private void updateTime() {
        // rewardClicked writes "Standby" just before CheckTime; here it is replaced with the
        // fetched time and date, which starts a fresh cooldown from now.
        if (PlayerPrefs.GetString("_timer") == "Standby") {
            //update player pref timer
            PlayerPrefs.SetString("_timer", TimeManager.sharedInstance.getCurrentTimeNow());
            PlayerPrefs.SetInt("_date", TimeManager.sharedInstance.getCurrentDateNow());
            _configTimerSettings();

        }else if (PlayerPrefs.GetString("_timer") != string.Empty && PlayerPrefs.GetString("_timer") != "Standby"){
            // Dates are compared as ints. Any later date makes the chest claimable whatever the
            // clock time. An earlier date only logs, leaving the button disabled by CheckTime.
            int _timerPrefsDate = PlayerPrefs.GetInt("_date");
            int currentDate = TimeManager.sharedInstance.getCurrentDateNow();
            //a day has passed, enable free reward
            if (currentDate > _timerPrefsDate) {
                Debug.Log("Day has passed");
                enableButton();
            }
            else if (currentDate == _timerPrefsDate)
            {
                Debug.Log("Same Day - configuring now");
                _configTimerSettings();
            }
            else {
                Debug.Log("Date error");
            }

        }
        else {
            _configTimerSettings();
        }
    }

    /// <summary>
    /// Only clock times are compared, which assumes the same day. Example: start 10:00:00, now
    /// 11:00:00, cooldown 2:0:0 gives timeDiff 1h and remaining 1h.
    /// </summary>
    private void _configTimerSettings() {
        _startTime = TimeSpan.Parse(PlayerPrefs.GetString("_timer"));
        _endTime = TimeSpan.Parse(hours + ":" + minutes + ":" + seconds);
        TimeSpan timeNow = TimeSpan.Parse(TimeManager.sharedInstance.getCurrentTimeNow());
        TimeSpan timeDiff = timeNow.Subtract(_startTime);
        _remainingTime = _endTime.Subtract(timeDiff);
        // Runs before the branch, so _value and value are set even when the button ends up
        // enabled.
        setProgressWhereWeLeftOff();
        //determine if we're x hours away

        if (timeDiff >= _endTime)
        {
            _timerComplete = true;
            enableButton();
        }
        else
        {
            _timerComplete = false;
            disableButton();
            _timerIsReady = true;
        }
    }

    /// <summary>
    /// Works out to remaining over total: (1/7200)/(1/3600) = 0.5 for 1h left of a 2h cooldown, and
    /// value becomes 3600.
    /// </summary>
    private void setProgressWhereWeLeftOff() {
        float fullMeterTime = 1f / (float)_endTime.TotalSeconds;
        float currentMeterTime = 1f / (float)_remainingTime.TotalSeconds;
        _value =  fullMeterTime / currentMeterTime;
        value = (float)_remainingTime.TotalSeconds;
    }

    void enableButton() {
        // The notification panel is shown only in the "PlaneSelection" scene.
        if (SceneManager.GetActiveScene().name == "PlaneSelection") {
            freeRewardNotificationPanel.gameObject.SetActive(true);
        }
        
        freeChestButton.interactable = true;
        freeChestImage.enabled = false;
        freeChestText.text = "CLAIM";
    }

    void disableButton() {
        
        freeChestButton.interactable = false;
        freeChestImage.enabled = true;
        // Shows raw seconds until Update rewrites the text as h:mm:ss.
        freeChestText.text = value.ToString();
    }

    IEnumerator CheckTime() {
        disableButton();
        freeChestText.text = "Updating...";
        // Waits for TimeManager's getTime coroutine to finish before updateTime reads the current
        // time and date.
        yield return StartCoroutine(TimeManager.sharedInstance.getTime());
        updateTime();
        Debug.Log("==> Updated!");
    }

    public void rewardClicked()
    {
        Debug.Log("==> Claim Button Clicked");
        //randomly call one of the following methods
        int _randResult = UnityEngine.Random.Range(0, methods.Length);
        
        myUpdate = methods[_randResult];
        myUpdate.Invoke();

        // Marks the claim so that updateTime stamps the newly fetched time as the start of the
        // next cooldown.
        PlayerPrefs.SetString("_timer", "Standby");
        StartCoroutine("CheckTime");

        FreeChestPanel.SetActive(true);
    }

    public void normalBagClicked()
    {
        //Deduct 250 gold to open the normal bag
        saveJson.player.TotalGold -= 250;
        // The 250 gold is taken before the reward is rolled; Update keeps the button disabled
        // below that amount.
        Debug.Log("==> Normal Bag opened");
        normalBagPanel.SetActive(true);
        normalBagRewardImage.enabled = true;
        

        // Reuses the free-chest handlers, which write both rewardText and normalBagRewardText.
        int _randResult = UnityEngine.Random.Range(0, methods.Length);

        myUpdate = methods[_randResult];
        myUpdate.Invoke();
        // Runs after the handler's Save, so the load reads the data just written.
        loadJson.Load();
    }

    public void adWatched()
    {
        Debug.Log("==> Ad Watched");
        adRewardPanel.SetActive(true);
        adRewardImage.enabled = true;

        int _randResult = UnityEngine.Random.Range(0, adMethods.Length);

        myUpdate = adMethods[_randResult];
        myUpdate.Invoke();
    }

    /// <summary>
    /// Opens the same panel as a real reward, but hides the image and explains why no reward was
    /// given.
    /// </summary>
    public void adSkipped() {
        adRewardPanel.SetActive(true);
        adRewardImage.enabled = false;
        adRewardText.text = "nothing, because you skipped the ad...";
    }
    public void adFailed() {
        adRewardPanel.SetActive(true);
        adRewardImage.enabled = false;
        adRewardText.text = "nothing, because something went wrong :(";
    }



    void Update()
    {

        // Checked every frame, so the button reacts as soon as gold changes.
        if (saveJson.player.TotalGold < 250)
        {
            normalBagButton.interactable = false;
        }
        else
        {
            normalBagButton.interactable = true;
        }

        if (_timerIsReady) {
            if (!_timerComplete)
            {
                if (PlayerPrefs.GetString("_timer") != string.Empty)
                {
                    //value in seconds
                    _value -= Time.deltaTime * 1f / (float)_endTime.TotalSeconds;
                    // Both counters fall together: _value drops by deltaTime divided by the
                    // cooldown seconds, so it reaches 0 when value does.
                    value -= Time.deltaTime;
                    TimeSpan t = TimeSpan.FromSeconds(value);
                    freeChestText.text = t.ToString(@"h\:mm\:ss");
                    // At zero the time is fetched again instead of enabling the chest directly.
                    // _timerComplete makes this happen once per countdown.
                    if (_value <= 0)
                    {
                        if (!_timerComplete)
                        {
                            validateTime();
                            _timerComplete = true;
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Restarts CheckTime, so updateTime decides from freshly fetched time whether the chest
    /// unlocks.
    /// </summary>
    public void validateTime() {
        Debug.Log("==> Validating time to make sure no speed hack!");
        StartCoroutine("CheckTime");
    }

    //Watch Ads related code
    //Unity Ads button
    public void WatchAd()
    {
        // Shows an ad only if one is ready; otherwise the call does nothing.
        if (Advertisement.IsReady())
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(options);
        }
    }
    
    //Ads related
    void HandleShowResult(ShowResult result)
    {
        // Each ad result opens the ad panel through its own handler.
        switch (result)
        {
            case ShowResult.Finished:
                adWatched();
                break;
            case ShowResult.Skipped:
                adSkipped();
                break;
            case ShowResult.Failed:
                adFailed();
                break;
        }
    }
    public void adPointsMethod()
    {
        // The table is rebuilt on each call, replacing any array set in the Inspector; one entry
        // is picked uniformly and added to points.
        adPointsRewardArray = new int[] { 250, 300, 350, 400, 450};
        int index = UnityEngine.Random.Range(0, adPointsRewardArray.Length);

        int reward = adPointsRewardArray[index];
        adRewardText.text = reward.ToString();
        adRewardImage.color = new Color32(255, 255, 255, 255);
        saveJson.player.Total += reward;
        saveJson.Save();
    }

    public void adGoldenPointsMethod()
    {
        // Gold is a separate total from points, and the image is tinted yellow to mark it.
        adGoldenPointsRewardArray = new int[] { 25, 35, 50, 65, 75};
        int index = UnityEngine.Random.Range(0, adGoldenPointsRewardArray.Length);

        int reward = adGoldenPointsRewardArray[index];
        adRewardText.text = reward.ToString();
        //Golden color
        adRewardImage.color = new Color32(255, 255, 0, 255);
        saveJson.player.TotalGold += reward;
        saveJson.Save();
    }

    public void FreeChestPointsMethod()
    {
        // Fifteen possible point amounts, each equally likely.
        freeChestPointsRewardArray = new int[] { 450, 500, 600, 750, 800, 900, 1000, 1150, 1250, 1500, 1750, 2000, 2250, 2500, 2750 };
        int index = UnityEngine.Random.Range(0, freeChestPointsRewardArray.Length);

        int reward = freeChestPointsRewardArray[index];
        rewardText.text = reward.ToString();
        normalBagRewardText.text = reward.ToString();
        rewardImage.color = new Color32(255, 255, 255, 255);
        normalBagRewardImage.color = new Color32(255, 255, 255, 255);
        saveJson.player.Total += reward;
        saveJson.Save();

    }

    public void FreeChestGoldenPointsMethod()
    {
        // Gold reward amounts for the chest and the bag, each equally likely.
        freeChestGoldenPointsRewardArray = new int[] { 50, 75, 100, 125, 150, 175  };
        int index = UnityEngine.Random.Range(0, freeChestGoldenPointsRewardArray.Length);

        int reward = freeChestGoldenPointsRewardArray[index];
        rewardText.text = reward.ToString();
        normalBagRewardText.text = reward.ToString();
        //Golden color
        rewardImage.color = new Color32(255, 255, 0, 255);
        normalBagRewardImage.color = new Color32(255, 255, 0, 255);
        saveJson.player.TotalGold += reward;
        saveJson.Save();

    }

    public void _50kpointsMethod()
    {
        // Adds 50000 to points and saves immediately.
        saveJson.player.Total += 50000f;
        saveJson.Save();
    }

}
