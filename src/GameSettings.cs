/*
 * Applies and stores one of three fullscreen resolutions (800x450, 960x540 or 1280x720) under the
 * PlayerPrefs key setResolutionInt as 0, 1 or 2. Start reapplies the stored choice on load. Each
 * public setter applies one size, tints its own label while turning the other two white, and saves
 * its index for the next run.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSettings : MonoBehaviour
{
    /// <summary>
    /// Index of the stored choice: 0 is low, 1 is medium and 2 is high. Only Start writes it.
    /// </summary>
    public int setResolution;
    public Text LowResText;
    public Text MedResText;
    public Text HighResText;

    void Start()
    {
        // A missing key yields 0, so a first run falls to the low setting; any value other than 0
        // to 2 leaves the resolution and labels unchanged.
        setResolution = PlayerPrefs.GetInt("setResolutionInt");
        if(setResolution == 0)
        {
            LowResText.color = new Color32(0, 255, 0, 255);
            Screen.SetResolution(800, 450, true);
        }else if (setResolution == 1)
        {
            MedResText.color = new Color32(255, 255, 0, 255);
            Screen.SetResolution(960, 540, true);
        }else if (setResolution == 2)
        {
            HighResText.color = new Color32(255, 0, 0, 255);
            Screen.SetResolution(1280, 720, true);
        }
    }

    public void SetLowResolution()
    {
        LowResText.color = new Color32(0, 255, 0, 255);
        MedResText.color = new Color32(255, 255, 255, 255);
        HighResText.color = new Color32(255, 255, 255, 255);
        Screen.SetResolution(800, 450, true);
        PlayerPrefs.SetInt("setResolutionInt", 0);
    }

    public void SetMediumResolution()
    {
        LowResText.color = new Color32(255, 255, 255, 255);
        MedResText.color = new Color32(255, 255, 0, 255);
        HighResText.color = new Color32(255, 255, 255, 255);
        Screen.SetResolution(960, 540, true);
        PlayerPrefs.SetInt("setResolutionInt", 1);
    }

    public void SetHighResolution()
    {
        LowResText.color = new Color32(255, 255, 255, 255);
        MedResText.color = new Color32(255, 255, 255, 255);
        HighResText.color = new Color32(255, 0, 0, 255);
        Screen.SetResolution(1280, 720, true);
        PlayerPrefs.SetInt("setResolutionInt", 2);
    }
}
