/*
 * Signs the local user in to Google Play Games, showing the attempt's progress in a status text
 * and then the user's name and picture. Start skips the sign-in when the user is already
 * authenticated. Otherwise the StartingGPS coroutine activates the platform, asks Social.localUser
 * to authenticate and waits for the callback, which sets isAuthenticated on success. The remaining
 * methods open the achievements and leaderboard screens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.UI;

public class GooglePlayServices : MonoBehaviour
{
    public LoadJson loadJson;
    public GameObject couldNotLoginText;
    /// <summary>
    /// Set in Start and by the authentication callback. While it is false, each call to
    /// StartingGPSMethod starts a fresh attempt.
    /// </summary>
    public bool isAuthenticated;
    public Text GPSNameText;
    public RawImage GPSImage;

    void Start()
    {
        isAuthenticated = Social.localUser.authenticated;
        StartingGPSMethod();
    }

    public void StartingGPSMethod()
    {
        if (!isAuthenticated)
        {
            StartCoroutine(StartingGPS());
        }
    }

    public IEnumerator StartingGPS()
    {
        couldNotLoginText.GetComponent<Text>().color = new Color32(255, 255, 255, 255);
        couldNotLoginText.GetComponent<Text>().text = "Logging in to GPS...";
        couldNotLoginText.SetActive(true);

        PlayGamesPlatform.Activate();
        yield return new WaitForSeconds(3f);

        // authenticate user:
        bool answered = false;
        Social.localUser.Authenticate((bool success) => {
            answered = true;
            // handle success or failure
            if (success)
            {
                couldNotLoginText.GetComponent<Text>().color = new Color32(0, 255, 0, 255);
                couldNotLoginText.GetComponent<Text>().text = "Logged in!";
                isAuthenticated = true;
            }
            else
            {
                couldNotLoginText.SetActive(true);
                couldNotLoginText.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
                couldNotLoginText.GetComponent<Text>().text = "Login to GPS failed. \n Press here to try again.";
            }
        });

        // The name and picture are filled once the callback has answered, however long it takes.
        yield return new WaitUntil(() => answered);
        // On failure the status text stays visible with its retry message, and the name and
        // picture are left untouched.
        if (isAuthenticated)
        {
            GPSNameText.text = Social.localUser.userName;
            GPSImage.gameObject.SetActive(true);
            GPSImage.texture = Social.localUser.image;

            // After a further 3 seconds the name and picture are read again, the name text is
            // enabled and the status text is hidden.
            yield return new WaitForSeconds(3f);

            GPSNameText.text = Social.localUser.userName;
            GPSNameText.enabled = true;
            GPSImage.texture = Social.localUser.image;
            couldNotLoginText.SetActive(false);
        }
    }

    public void ShowAchievements()
    {
        //shows achievements
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }

    public void ShowLevel1Leaderboard()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEVEL_1_LEADERBOARD_ID");
    }
}
