using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


/// <summary>
/// Toggles menu and in-race panels. The Shows* flags remember which screens were open, so HideShop
/// can restore them after the shop closes.
/// </summary>
public class ShowPanels : MonoBehaviour
{
    // Reference to our manager script.
    public GameManager manager;
    public LoadJson loadJson;

    // Reference to our Joystick.
    public GameObject Joystick;

    // References to our panels.
    public GameObject optionsPanel;
    public GameObject pausePanel;
    public GameObject Tint;
    public GameObject CustomizationPanel;
    public GameObject LevelSelectPanel;
    public GameObject RightHandPanel;
    public GameObject ChapterPanel;
    public GameObject ButtonsPanel;
    public GameObject ShopPanel;
    public GameObject WatchAdButton;
    public GameObject FreeChestButton;

    public GameObject WatchAdPanel;
    public GameObject FreeChestPanel;
    public GameObject normalBagPanel;

    // Indicators if the panels are active or not.
    public bool ShowsCustomizationPanel;
    public bool ShowsLevelSelectPanel;
    public bool ShowsShopBool;
    public bool ShowsChapter1;
    public bool ShowsChapter2;
    public bool ShowsChapter3;
    public bool ShowsChapter4;

    // References to our locked levels.
    public GameObject go_chapter2LockedImage;
    public GameObject go_chapter3LockedImage;
    public GameObject go_chapter4LockedImage;

    public Button chapter2Button;
    public Button chapter3Button;
    public Button chapter4Button;

    public void Start()
    {
        // Star counts are read only here, so stars loaded after Start unlock nothing until
        // UnlockChapters runs again.
        UnlockChapters();
    }

    /// <summary>
    /// Show the panel related to the Customization panel.
    /// </summary>
    public void ShowCustomizationPanel()
    {
        // Only the flag changes; ShowShop and HideShop switch CustomizationPanel based on it.
        ShowsCustomizationPanel = true;
    }

    /// <summary>
    /// Hide the panel related to the Customization panel.
    /// </summary>
    public void HideCustomizationPanel()
    {
        ShowsCustomizationPanel = false;
    }

    // Showing and hiding the options panel

    public void ShowOptionsPanel () 
	{
		optionsPanel.SetActive (true);
	}
	public void HideOptionsPanel () 
	{
		optionsPanel.SetActive (false);
    }

    // Unlocking of chapters if user have achieved 6 stars on the previous chapter
    public void UnlockChapters()
    {
        // Each chapter needs exactly 6 stars on the chapter before it. The three checks are
        // independent, and nothing here locks a chapter again.
        if (loadJson.Chapter1Stars == 6)
        {
            go_chapter2LockedImage.SetActive(false);
            chapter2Button.interactable = true;
        }
        if (loadJson.Chapter2Stars == 6)
        {
            go_chapter3LockedImage.SetActive(false);
            chapter3Button.interactable = true;
        }
        if (loadJson.Chapter3Stars == 6)
        {
            go_chapter4LockedImage.SetActive(false);
            chapter4Button.interactable = true;
        }
    }

    /// <summary>
    /// Shows the panel related to the Pause Game Panel.
    /// </summary>
    public void ShowPausePanel ()
    {
        pausePanel.SetActive(true);
        // Tint is also switched by the shop and animator methods, so whichever of them runs last
        // decides its state.
        Tint.SetActive(true);

        // Disabling the acceleration and decelaration buttons.
        manager.boost.AccelerationButtonImage.enabled = false;
        manager.boost.AccelerationButtonSpeedImage.enabled = false;
        manager.boost.AccelerationButtonCircleImage.enabled = false;
        manager.boost.AccelerationButtonCircleBackgroundImage.enabled = false;
        manager.boost.DecelerationButtonImage.enabled = false;
        manager.boost.DecelerationButtonSpeedImage.enabled = false;

        // Disabling the speed text.
        manager.go_speedText.SetActive(false);

        // Disabling the pause button.
        manager.pauseButton.gameObject.SetActive(false);

        // Disabling our Joystick object.
        Joystick.gameObject.SetActive(false);

        // Stops the race: the clock, the planes and scaled waits stand still until HidePausePanel.
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Hides the panel related to the Pause Game Panel.
    /// </summary>
    public void HidePausePanel ()
    {
        // This must re-enable exactly what ShowPausePanel disabled, so keep both lists in step
        // when adding HUD elements.
        pausePanel.SetActive(false);
        Tint.SetActive(false);

        // Enabling the acceleration and decelaration buttons.
        manager.boost.AccelerationButtonImage.enabled = true;
        manager.boost.AccelerationButtonSpeedImage.enabled = true;
        manager.boost.AccelerationButtonCircleImage.enabled = true;
        manager.boost.AccelerationButtonCircleBackgroundImage.enabled = true;
        manager.boost.DecelerationButtonImage.enabled = true;
        manager.boost.DecelerationButtonSpeedImage.enabled = true;

        // Enabling the speed text.
        manager.go_speedText.SetActive(true);

        // Enabling the pause button.
        manager.pauseButton.gameObject.SetActive(true);

        // Enabling our Joystick object.
        Joystick.gameObject.SetActive(true);

        Time.timeScale = 1f;
    }

    /// <summary>
    /// Show the panel related to the Level Select panel.
    /// </summary>
    public void ShowLevelSelectPanel()
    {
        // The flag and the panel change together so HideShop can tell whether to restore level
        // select.
        ShowsLevelSelectPanel = true;
        LevelSelectPanel.SetActive(true);
    }

    /// <summary>
    /// Hide the panel related to the Level Select panel.
    /// </summary>
    public void HideLevelSelectPanel()
    {
        ShowsLevelSelectPanel = false;
        LevelSelectPanel.SetActive(false);
    }

    /// <summary>
    /// Show the panel containing all the buttons.
    /// </summary>
    public void ShowButtonsPanel()
    {
        ButtonsPanel.SetActive(true);
    }

    /// <summary>
    /// Hide the panel containing all the buttons.
    /// </summary>
    public void HideButtonsPanel()
    {
        ButtonsPanel.SetActive(false);
    }

    /// <summary>
    /// Show the panel for Chapter1.
    /// </summary>
    public void ShowChapter1Panel()
    {
        // Only the flag changes. ShowsChapter1 is the only chapter flag that ShowShop and HideShop
        // read.
        ShowsChapter1 = true;
    }

    /// <summary>
    /// Hide the panel for Chapter1.
    /// </summary>
    public void HideChapter1Panel()
    {
        ShowsChapter1 = false;
    }

    //// <summary>
    /// Show the panel for Chapter2.
    /// </summary>
    public void ShowChapter2Panel()
    {
        ShowsChapter2 = true;
    }

    /// <summary>
    /// Hide the panel for Chapter2.
    /// </summary>
    public void HideChapter2Panel()
    {
        ShowsChapter2 = false;
    }

    //// <summary>
    /// Show the panel for Chapter3.
    /// </summary>
    public void ShowChapter3Panel()
    {
        ShowsChapter3 = true;
    }

    /// <summary>
    /// Hide the panel for Chapter3.
    /// </summary>
    public void HideChapter3Panel()
    {
        ShowsChapter3 = false;
    }

    //// <summary>
    /// Show the panel for Chapter4.
    /// </summary>
    public void ShowChapter4Panel()
    {
        ShowsChapter4 = true;
    }

    /// <summary>
    /// Hide the panel for Chapter4.
    /// </summary>
    public void HideChapter4Panel()
    {
        ShowsChapter4 = false;
    }

    /// <summary>
    /// Show the panel related to the Shop.
    /// </summary>
    public void ShowShop()
    {
        // Hides whichever screens the flags mark as open but leaves the flags set, so HideShop
        // knows what to bring back.
        ShowsShopBool = true;
        Tint.SetActive(true);
        ShopPanel.SetActive(true);
        ButtonsPanel.SetActive(false);

        if (ShowsCustomizationPanel)
        {
            CustomizationPanel.SetActive(false);
        }

        if (ShowsLevelSelectPanel)
        {
            LevelSelectPanel.SetActive(false);
        }

        // A chapter view is detected only through ShowsChapter1, here and in HideShop.
        if (ShowsChapter1)
        {
            RightHandPanel.SetActive(false);
            ChapterPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the panel related to the Shop.
    /// </summary>
    public void HideShop ()
    {
        ShowsShopBool = false;
        Tint.SetActive(false);
        ShopPanel.SetActive(false);
        // The buttons go off first and come back at the end only when no other screen was open.
        ButtonsPanel.SetActive(false);

        if (ShowsCustomizationPanel)
        {
            CustomizationPanel.SetActive(true);
        }

        // With a chapter open, the chapter panels are restored instead of level select.
        if (ShowsLevelSelectPanel && ShowsChapter1 == false)
        {
            LevelSelectPanel.SetActive(true);
        }

        // Both flags must be set; a chapter flag alone restores nothing.
        if (ShowsChapter1 && ShowsLevelSelectPanel)
        {
            RightHandPanel.SetActive(true);
            ChapterPanel.SetActive(true);
        }
        if (ShowsCustomizationPanel == false && ShowsLevelSelectPanel == false && ShowsChapter1 == false)
        {
            ButtonsPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Show the panel related to the Free Chest.
    /// </summary>
    public void ShowFreeChestPanel ()
    {
        FreeChestPanel.SetActive (true);
    }

    /// <summary>
    /// Hide the panel related to the Free Chest.
    /// </summary>
    public void HideFreeChestPanel ()
    {
        FreeChestPanel.SetActive (false);
    }

    /// <summary>
    /// Show the panel related to the Normal Bag.
    /// </summary>
    public void ShowNormalBagPanel ()
	{
		normalBagPanel.SetActive (true);
	}
    /// <summary>
    /// Hides the panel related to the Normal Bag.
    /// </summary>
    public void HideNormalBagPanel()
    {
        normalBagPanel.SetActive(false);
    }

    // Methods for animations.
    public void DisableAnimator(Animator anim)
    {
        // The animator controller needs a bool parameter named IsDisplayed.
        anim.SetBool("IsDisplayed", false);
        Tint.SetActive(false);
    }
    public void EnableAnimator(Animator anim)
    {
        anim.SetBool("IsDisplayed", true);
        Tint.SetActive(true);
    }

    // These methods do not enable or disable the tint object.
    public void DisableCustomAnimator(Animator anim)
    {
        anim.SetBool("IsDisplayed", false);
    }
    public void EnableCustomAnimator(Animator anim)
    {
        anim.SetBool("IsDisplayed", true);
    }
}
