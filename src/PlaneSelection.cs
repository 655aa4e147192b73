/*
 * Runs a plane-selection screen. It previews one of four plane models, which are child objects of
 * this object, and tints each plane's button outline by whether that plane is the one shown, fully
 * upgraded, locked or affordable. It also lets the player unlock planes with the points total in
 * saveJson.player.Total. Start and ShowChosenPlaneBackButton show the plane stored in
 * saveJson.player.id. The Select methods change only the preview index selectedPlane and the
 * outline tints, and ChosenPlane writes selectedPlane back to the save along with that plane's
 * stats. Each Unlock method deducts the price, updates the remaining unlock buttons, then selects,
 * commits and saves the plane.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Plane indices are fixed across the class: 0 is SPP, 1 is P47, 2 is F16 and 3 is JET. The Select
/// methods index models up to 3, so this object needs at least four children, ordered to match.
/// </summary>
public class PlaneSelection : MonoBehaviour 
{
    /// <summary>
    /// Read only for ShowsCustomizationPanel, which gates ChangingChoosingAndBuyingButtons.
    /// </summary>
    public ShowPanels showPanels;
    /// <summary>
    /// Supplies the BoughtXStage5 flags that decide the gold tints, and receives the Loaded stat
    /// fields written by ChosenPlane.
    /// </summary>
    public LoadJson loadJson;
    /// <summary>
    /// Holds the persisted player record (id, Total, Unlocked flags, stats) and the per-plane stat
    /// records SPP, P47, F16 and JET.
    /// </summary>
    public SaveJson saveJson;
    /// <summary>
    /// Filled from this object's direct children in hierarchy order, so a child's position is its
    /// plane index.
    /// </summary>
    private List<GameObject> models;
    /// <summary>
    /// The plane being previewed. It can differ from saveJson.player.id until ChosenPlane copies it
    /// across.
    /// </summary>
    public int selectedPlane;

    [Header("Plane unlock panels")]
    public GameObject BuyP47Panel;
    public GameObject BuyF16Panel;
    public GameObject BuyJETPanel;

    [Header("Outlines")]
    public Image SPPButtonOutline;
    [Header("Outlines")]
    public Image P47ButtonOutline;
    [Header("Outlines")]
    public Image F16ButtonOutline;
    [Header("Outlines")]
    public Image JETButtonOutline;

    /// <summary>
    /// Reset to blue (0,128,255) by every Select method, and turned gold (255,245,50) when the
    /// highlighted plane has all four stage-5 upgrades.
    /// </summary>
    public Image UpgradesButtonOutline;

    /// <summary>
    /// Each Select method switches off the other planes' gold animations and
    /// GoldUpgradeOutlineAnimation, then decides whether to switch on the one for the plane it
    /// selects.
    /// </summary>
    public GameObject SPPGoldOutlineAnimation;
    public GameObject P47GoldOutlineAnimation;
    public GameObject F16GoldOutlineAnimation;
    public GameObject JETGoldOutlineAnimation;

    /// <summary>
    /// Switched on by PurplePlaneOutline; in this class only the matching Unlock method switches
    /// them off again.
    /// </summary>
    public GameObject P47PurpleOutlineAnimation;
    public GameObject F16PurpleOutlineAnimation;
    public GameObject JETPurpleOutlineAnimation;

    public GameObject GoldUpgradeOutlineAnimation;

    [Header("Unlock buttons")]
    public RectTransform P47UnlockButton;

    [Header("Unlock buttons")]
    public RectTransform F16UnlockButton;

    [Header("Unlock buttons")]
    public RectTransform JETUnlockButton;

    //Play games services integration
    private string achievement4 = "ACHIEVEMENT_ID_PLACEHOLDER";

    private void Start()
    {
        // Starting from the saved plane means the first Select call hides the model that Start is
        // about to show.
        selectedPlane = saveJson.player.id;
        // Invoke delays such as the 0.2 s one in ChangingChoosingAndBuyingButtons run on scaled
        // time, so they would not fire while the time scale is zero.
        Time.timeScale = 1;

        // An unlocked plane no longer needs its buy button, so the whole button object is hidden
        // rather than only disabled.
        if (saveJson.player.UnlockedP47)
        {
            P47UnlockButton.gameObject.SetActive(false);
        }

        if (saveJson.player.UnlockedF16)
        {
            F16UnlockButton.gameObject.SetActive(false);
        }

        if (saveJson.player.UnlockedJET)
        {
            JETUnlockButton.gameObject.SetActive(false);
        }

        // These checks only disable buttons; a button that passes keeps its Inspector state. For
        // example, with Total 100000 and nothing unlocked, P47 keeps its state while F16 and JET
        // become non-interactable.
        if (saveJson.player.Total < 25000 && !saveJson.player.UnlockedP47)
        {
            P47UnlockButton.GetComponent<Button>().interactable = false;
        }
        if (saveJson.player.Total < 150000 && !saveJson.player.UnlockedF16)
        {
            F16UnlockButton.GetComponent<Button>().interactable = false;
        }
        if (saveJson.player.Total < 500000 && !saveJson.player.UnlockedJET)
        {
            JETUnlockButton.GetComponent<Button>().interactable = false;
        }

        models = new List<GameObject>();

        // Every child is hidden first, so exactly one model is visible once the saved index is
        // shown.
        foreach (Transform model in transform)
        {
            models.Add(model.gameObject);
            model.gameObject.SetActive(false);
        }

        // A saved id at or beyond the child count makes this indexer throw
        // ArgumentOutOfRangeException.
        models[saveJson.player.id].SetActive(true);
    }

    /// <summary>
    /// Marks each locked plane the player can now afford: purple outline (230,0,255), purple
    /// animation on, unlock button enabled. It never reverts any of these, so a plane below its
    /// price keeps whatever tint it already had.
    /// </summary>
    public void PurplePlaneOutline()
    {
        if (saveJson.player.Total >= 25000 && !saveJson.player.UnlockedP47)
        {
            P47ButtonOutline.color = new Color32(230, 0, 255, 255);
            P47PurpleOutlineAnimation.SetActive(true);
            P47UnlockButton.GetComponent<Button>().interactable = true;
        }

        if (saveJson.player.Total >= 150000 && !saveJson.player.UnlockedF16)
        {           
            F16ButtonOutline.color = new Color32(230, 0, 255, 255);
            F16PurpleOutlineAnimation.SetActive(true);
            F16UnlockButton.GetComponent<Button>().interactable = true;            
        }

        if (saveJson.player.Total >= 500000 && !saveJson.player.UnlockedJET)
        {
            JETButtonOutline.color = new Color32(230, 0, 255, 255);
            JETPurpleOutlineAnimation.SetActive(true);
            JETUnlockButton.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Does nothing unless the customization panel is showing. It tints against the committed
    /// saveJson.player.id rather than the preview in selectedPlane, and it tints all four buttons
    /// whether or not a plane is locked. It never switches gold animations off.
    /// </summary>
    public void ChangingChoosingAndBuyingButtons()
    {
        if (showPanels.ShowsCustomizationPanel)
        {
            // Invoke finds the method by its string name, so the string must track any rename. The
            // 0.2 s delay makes the purple tint land after the tints set below in this same call,
            // so locked but affordable planes end up purple.
            Invoke("PurplePlaneOutline", 0.2f);

            // The committed plane gets a bright tint. With all four SPP stage-5 flags true, the
            // SPP and Upgrades outlines turn gold (255,245,50) and both gold animations switch on;
            // if any flag is false, the SPP outline turns light blue (50,200,255).
            if (saveJson.player.id == 0)
            {
                if (loadJson.BoughtSPPStage5Speed && loadJson.BoughtSPPStage5Handling && loadJson.BoughtSPPStage5BoostPower && loadJson.BoughtSPPStage5Acceleration)
                {
                    SPPButtonOutline.color = new Color32(255, 245, 50, 255);
                    UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                    SPPGoldOutlineAnimation.gameObject.SetActive(true);
                    GoldUpgradeOutlineAnimation.SetActive(true);
                }
                else
                {
                    SPPButtonOutline.color = new Color32(50, 200, 255, 255);
                }
            }
            else
            {
                // A plane that is not committed gets the dim version: dark gold (130,125,0) when
                // fully upgraded, otherwise dark blue (0,70,125).
                if (loadJson.BoughtSPPStage5Speed && loadJson.BoughtSPPStage5Handling && loadJson.BoughtSPPStage5BoostPower && loadJson.BoughtSPPStage5Acceleration)
                {
                    SPPButtonOutline.color = new Color32(130, 125, 0, 255);
                }
                else
                {
                    SPPButtonOutline.color = new Color32(0, 70, 125, 255);
                }
            }

            // The same bright or dim pattern repeats for P47 at index 1, then for F16 at 2 and JET
            // at 3, each using its own four BoughtStage5 flags.
            if (saveJson.player.id == 1)
            {
                if (loadJson.BoughtP47Stage5Speed && loadJson.BoughtP47Stage5Handling && loadJson.BoughtP47Stage5BoostPower && loadJson.BoughtP47Stage5Acceleration)
                {
                    P47ButtonOutline.color = new Color32(255, 245, 50, 255);
                    UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                    P47GoldOutlineAnimation.SetActive(true);
                    GoldUpgradeOutlineAnimation.SetActive(true);
                }
                else
                {
                    P47ButtonOutline.color = new Color32(50, 200, 255, 255);
                }
            }
            else
            {
                if (loadJson.BoughtP47Stage5Speed && loadJson.BoughtP47Stage5Handling && loadJson.BoughtP47Stage5BoostPower && loadJson.BoughtP47Stage5Acceleration)
                {
                    P47ButtonOutline.color = new Color32(130, 125, 0, 255);
                }
                else
                {
                    P47ButtonOutline.color = new Color32(0, 70, 125, 255);
                }
            }

            if (saveJson.player.id == 2)
            {
                if (loadJson.BoughtF16Stage5Speed && loadJson.BoughtF16Stage5Handling && loadJson.BoughtF16Stage5BoostPower && loadJson.BoughtF16Stage5Acceleration)
                {
                    F16ButtonOutline.color = new Color32(255, 245, 50, 255);
                    UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                    F16GoldOutlineAnimation.SetActive(true);
                    GoldUpgradeOutlineAnimation.SetActive(true);
                }
                else
                {
                    F16ButtonOutline.color = new Color32(50, 200, 255, 255);
                }
            }
            else
            {
                if (loadJson.BoughtF16Stage5Speed && loadJson.BoughtF16Stage5Handling && loadJson.BoughtF16Stage5BoostPower && loadJson.BoughtF16Stage5Acceleration)
                {
                    F16ButtonOutline.color = new Color32(130, 125, 0, 255);
                }
                else
                {
                    F16ButtonOutline.color = new Color32(0, 70, 125, 255);
                }
            }

            if (saveJson.player.id == 3)
            {
                if (loadJson.BoughtJETStage5Speed && loadJson.BoughtJETStage5Handling && loadJson.BoughtJETStage5BoostPower && loadJson.BoughtJETStage5Acceleration)
                {
                    JETButtonOutline.color = new Color32(255, 245, 50, 255);
                    UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                    JETGoldOutlineAnimation.SetActive(true);
                    GoldUpgradeOutlineAnimation.SetActive(true);
                }
                else
                {
                    JETButtonOutline.color = new Color32(50, 200, 255, 255);
                }
            }
            else
            {
                if (loadJson.BoughtJETStage5Speed && loadJson.BoughtJETStage5Handling && loadJson.BoughtJETStage5BoostPower && loadJson.BoughtJETStage5Acceleration)
                {
                    JETButtonOutline.color = new Color32(130, 125, 0, 255);
                }
                else
                {
                    JETButtonOutline.color = new Color32(0, 70, 125, 255);
                }
            }
        }
    }

    /// <summary>
    /// Changes only the preview and the tints; nothing is saved until ChosenPlane runs.
    /// </summary>
    public void SelectSPP()
    {
        // The old model must be hidden before selectedPlane is overwritten. With these two lines
        // swapped, the previous plane would stay visible next to the new one.
        models[selectedPlane].SetActive(false);
        selectedPlane = 0;
        // player.id keeps the chosen plane until ChosenPlane, so the back button can show it again.
        models[selectedPlane].SetActive(true);

        P47GoldOutlineAnimation.gameObject.SetActive(false);
        F16GoldOutlineAnimation.gameObject.SetActive(false);
        JETGoldOutlineAnimation.gameObject.SetActive(false);
        GoldUpgradeOutlineAnimation.SetActive(false);

        // Base tint for the Upgrades outline; the fully upgraded branch below replaces it with
        // gold.
        UpgradesButtonOutline.color = new Color32(0, 128, 255, 255);

        // SPP has no unlock flag, so it is always treated as owned and gets the bright tint
        // directly.
        if (loadJson.BoughtSPPStage5Speed && loadJson.BoughtSPPStage5Handling && loadJson.BoughtSPPStage5BoostPower && loadJson.BoughtSPPStage5Acceleration)
        {
            SPPButtonOutline.color = new Color32(255, 245, 50, 255);
            UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
            SPPGoldOutlineAnimation.gameObject.SetActive(true);
            GoldUpgradeOutlineAnimation.SetActive(true);                    
        }
        else
        {
            SPPButtonOutline.color = new Color32(50, 200, 255, 255);
        }

        // Each other plane follows this rule: purple if locked and affordable, dark gold or dark
        // blue if unlocked. A plane that is locked and too expensive matches neither branch and
        // keeps its current tint. For example, with Total 30000 and P47 locked, P47 turns purple
        // while a locked F16 is left as it was.
        if (saveJson.player.Total >= 25000 && !saveJson.player.UnlockedP47)
        {
            P47ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if(saveJson.player.UnlockedP47)
        {
            if (loadJson.BoughtP47Stage5Speed && loadJson.BoughtP47Stage5Handling && loadJson.BoughtP47Stage5BoostPower && loadJson.BoughtP47Stage5Acceleration)
            {
                P47ButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                P47ButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }

        if (saveJson.player.Total >= 150000 && !saveJson.player.UnlockedF16)
        {
            F16ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedF16)
        {
            if (loadJson.BoughtF16Stage5Speed && loadJson.BoughtF16Stage5Handling && loadJson.BoughtF16Stage5BoostPower && loadJson.BoughtF16Stage5Acceleration)
            {
                F16ButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                F16ButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }

        if (saveJson.player.Total >= 500000 && !saveJson.player.UnlockedJET)
        {
            JETButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedJET)
        {
            if (loadJson.BoughtJETStage5Speed && loadJson.BoughtJETStage5Handling && loadJson.BoughtJETStage5BoostPower && loadJson.BoughtJETStage5Acceleration)
            {
                JETButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                JETButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }
    }

    /// <summary>
    /// Previews P47. P47 gets the bright tint only when UnlockedP47 is true. A locked but
    /// affordable P47 stays purple, and the Upgrades outline stays at its base blue.
    /// </summary>
    public void SelectP47()
    {
        models[selectedPlane].SetActive(false);
        selectedPlane = 1;
        models[selectedPlane].SetActive(true);

        SPPGoldOutlineAnimation.gameObject.SetActive(false);
        F16GoldOutlineAnimation.gameObject.SetActive(false);
        JETGoldOutlineAnimation.gameObject.SetActive(false);
        GoldUpgradeOutlineAnimation.SetActive(false);

        UpgradesButtonOutline.color = new Color32(0, 128, 255, 255);

        // SPP is not selected here, so it gets the dim tint pair.
        if (loadJson.BoughtSPPStage5Speed && loadJson.BoughtSPPStage5Handling && loadJson.BoughtSPPStage5BoostPower && loadJson.BoughtSPPStage5Acceleration)
        {
            SPPButtonOutline.color = new Color32(130, 125, 0, 255);
        }
        else
        {
            SPPButtonOutline.color = new Color32(0, 70, 125, 255);
        }

        if (saveJson.player.Total >= 25000 && !saveJson.player.UnlockedP47)
        {
            P47ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedP47)
        {
            // The owned and selected case mirrors SPP in SelectSPP: gold outline, gold Upgrades
            // outline and both gold animations when all four stage-5 flags are set.
            if (loadJson.BoughtP47Stage5Speed && loadJson.BoughtP47Stage5Handling && loadJson.BoughtP47Stage5BoostPower && loadJson.BoughtP47Stage5Acceleration)
            {
                P47ButtonOutline.color = new Color32(255, 245, 50, 255);
                UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                P47GoldOutlineAnimation.SetActive(true);
                GoldUpgradeOutlineAnimation.SetActive(true);
            }
            else
            {
                P47ButtonOutline.color = new Color32(50, 200, 255, 255);
            }
        }

        if (saveJson.player.Total >= 150000 && !saveJson.player.UnlockedF16)
        {
            F16ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedF16)
        {
            if (loadJson.BoughtF16Stage5Speed && loadJson.BoughtF16Stage5Handling && loadJson.BoughtF16Stage5BoostPower && loadJson.BoughtF16Stage5Acceleration)
            {
                F16ButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                F16ButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }

        if (saveJson.player.Total >= 500000 && !saveJson.player.UnlockedJET)
        {
            JETButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedJET)
        {
            if (loadJson.BoughtJETStage5Speed && loadJson.BoughtJETStage5Handling && loadJson.BoughtJETStage5BoostPower && loadJson.BoughtJETStage5Acceleration)
            {
                JETButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                JETButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }
    }

    /// <summary>
    /// Previews F16, using the same branch layout as SelectP47 with F16 as the highlighted plane.
    /// </summary>
    public void SelectF16()
    {
        models[selectedPlane].SetActive(false);
        selectedPlane = 2;
        models[selectedPlane].SetActive(true);

        SPPGoldOutlineAnimation.gameObject.SetActive(false);
        P47GoldOutlineAnimation.gameObject.SetActive(false);
        JETGoldOutlineAnimation.gameObject.SetActive(false);
        GoldUpgradeOutlineAnimation.SetActive(false);

        UpgradesButtonOutline.color = new Color32(0, 128, 255, 255);

        if (loadJson.BoughtSPPStage5Speed && loadJson.BoughtSPPStage5Handling && loadJson.BoughtSPPStage5BoostPower && loadJson.BoughtSPPStage5Acceleration)
        {
            SPPButtonOutline.color = new Color32(130, 125, 0, 255);
        }
        else
        {
            SPPButtonOutline.color = new Color32(0, 70, 125, 255);
        }

        if (saveJson.player.Total >= 25000 && !saveJson.player.UnlockedP47)
        {
            P47ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedP47)
        {
            if (loadJson.BoughtP47Stage5Speed && loadJson.BoughtP47Stage5Handling && loadJson.BoughtP47Stage5BoostPower && loadJson.BoughtP47Stage5Acceleration)
            {
                P47ButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                P47ButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }

        if (saveJson.player.Total >= 150000 && !saveJson.player.UnlockedF16)
        {
            F16ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedF16)
        {
            // Bright tints for F16 need UnlockedF16 and all four F16 stage-5 flags.
            if (loadJson.BoughtF16Stage5Speed && loadJson.BoughtF16Stage5Handling && loadJson.BoughtF16Stage5BoostPower && loadJson.BoughtF16Stage5Acceleration)
            {
                F16ButtonOutline.color = new Color32(255, 245, 50, 255);
                UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                F16GoldOutlineAnimation.gameObject.SetActive(true);
                GoldUpgradeOutlineAnimation.SetActive(true);
            }
            else
            {
                F16ButtonOutline.color = new Color32(50, 200, 255, 255);
            }
        }

        if (saveJson.player.Total >= 500000 && !saveJson.player.UnlockedJET)
        {
            JETButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedJET)
        {
            if (loadJson.BoughtJETStage5Speed && loadJson.BoughtJETStage5Handling && loadJson.BoughtJETStage5BoostPower && loadJson.BoughtJETStage5Acceleration)
            {
                JETButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                JETButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }
    }

    /// <summary>
    /// Previews JET, using the same branch layout with JET as the highlighted plane.
    /// </summary>
    public void SelectJET()
    {
        models[selectedPlane].SetActive(false);
        selectedPlane = 3;
        models[selectedPlane].SetActive(true);

        SPPGoldOutlineAnimation.gameObject.SetActive(false);
        P47GoldOutlineAnimation.gameObject.SetActive(false);
        F16GoldOutlineAnimation.gameObject.SetActive(false);
        GoldUpgradeOutlineAnimation.SetActive(false);

        UpgradesButtonOutline.color = new Color32(0, 128, 255, 255);

        if (loadJson.BoughtSPPStage5Speed && loadJson.BoughtSPPStage5Handling && loadJson.BoughtSPPStage5BoostPower && loadJson.BoughtSPPStage5Acceleration)
        {
            SPPButtonOutline.color = new Color32(130, 125, 0, 255);
        }
        else
        {
            SPPButtonOutline.color = new Color32(0, 70, 125, 255);
        }

        if (saveJson.player.Total >= 25000 && !saveJson.player.UnlockedP47)
        {
            P47ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedP47)
        {
            if (loadJson.BoughtP47Stage5Speed && loadJson.BoughtP47Stage5Handling && loadJson.BoughtP47Stage5BoostPower && loadJson.BoughtP47Stage5Acceleration)
            {
                P47ButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                P47ButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }

        if (saveJson.player.Total >= 150000 && !saveJson.player.UnlockedF16)
        {
            F16ButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedF16)
        {
            if (loadJson.BoughtF16Stage5Speed && loadJson.BoughtF16Stage5Handling && loadJson.BoughtF16Stage5BoostPower && loadJson.BoughtF16Stage5Acceleration)
            {
                F16ButtonOutline.color = new Color32(130, 125, 0, 255);
            }
            else
            {
                F16ButtonOutline.color = new Color32(0, 70, 125, 255);
            }
        }

        if (saveJson.player.Total >= 500000 && !saveJson.player.UnlockedJET)
        {
            JETButtonOutline.color = new Color32(230, 0, 255, 255);
        }
        else if (saveJson.player.UnlockedJET)
        {
            // Bright tints for JET need UnlockedJET and all four JET stage-5 flags.
            if (loadJson.BoughtJETStage5Speed && loadJson.BoughtJETStage5Handling && loadJson.BoughtJETStage5BoostPower && loadJson.BoughtJETStage5Acceleration)
            {
                JETButtonOutline.color = new Color32(255, 245, 50, 255);
                UpgradesButtonOutline.color = new Color32(255, 245, 50, 255);
                JETGoldOutlineAnimation.gameObject.SetActive(true);
                GoldUpgradeOutlineAnimation.SetActive(true);
            }
            else
            {
                JETButtonOutline.color = new Color32(50, 200, 255, 255);
            }
        }
    }

    /// <summary>
    /// Throws away the preview and goes back to the committed plane. It rebuilds models from the
    /// current children, hides them all and shows saveJson.player.id. Outline tints are not touched
    /// here.
    /// </summary>
    public void ShowChosenPlaneBackButton()
    {
        selectedPlane = saveJson.player.id;
        models = new List<GameObject>();

        foreach (Transform model in transform)
        {
            models.Add(model.gameObject);
            model.gameObject.SetActive(false);
        }

        models[saveJson.player.id].SetActive(true);
    }

    public void UnlockP47()
    {
        // The flag is set before SelectP47 so that SelectP47 takes its unlocked branch and gives
        // P47 the bright tint instead of purple.
        saveJson.player.UnlockedP47 = true;
        P47PurpleOutlineAnimation.SetActive(false);
        // The subtraction runs without a balance check of its own. The unlock button's
        // interactable state, set elsewhere in this class from the same 25000 price, is what
        // limits when it is clicked.
        saveJson.player.Total -= 25000;
        // As in Start: this plane's unlock button goes, and the others stay usable only while
        // what is left still pays for them.
        P47UnlockButton.gameObject.SetActive(false);
        // The &= operator can only switch a button off, never back on. For example, with Total
        // 160000 the purchase leaves 135000, so F16 (135000 < 150000) and JET both become
        // non-interactable.
        F16UnlockButton.GetComponent<Button>().interactable &= saveJson.player.Total >= 150000;
        JETUnlockButton.GetComponent<Button>().interactable &= saveJson.player.Total >= 500000;
        // Selecting and then committing makes the new plane both the preview and the saved choice.
        // ChosenPlane already saves once, and the Save after it writes the same state again.
        SelectP47();
        ChosenPlane();
        saveJson.Save();
    }

    /// <summary>
    /// Same sequence as UnlockP47, with a price of 150000.
    /// </summary>
    public void UnlockF16()
    {
        saveJson.player.UnlockedF16 = true;
        F16PurpleOutlineAnimation.SetActive(false);
        saveJson.player.Total -= 150000;
        F16UnlockButton.gameObject.SetActive(false);
        // Worked case: Total 200000 becomes 50000, so the P47 button keeps its state (50000 >=
        // 25000) and the JET button turns off.
        P47UnlockButton.GetComponent<Button>().interactable &= saveJson.player.Total >= 25000;
        JETUnlockButton.GetComponent<Button>().interactable &= saveJson.player.Total >= 500000;
        SelectF16();
        ChosenPlane();
        saveJson.Save();
    }

    /// <summary>
    /// Same sequence as UnlockP47, with a price of 500000.
    /// </summary>
    public void UnlockJET()
    {
        saveJson.player.UnlockedJET = true;
        JETPurpleOutlineAnimation.SetActive(false);
        saveJson.player.Total -= 500000;
        JETUnlockButton.gameObject.SetActive(false);
        // Worked case: Total 520000 becomes 20000, so both the P47 button (20000 < 25000) and the
        // F16 button turn off.
        P47UnlockButton.GetComponent<Button>().interactable &= saveJson.player.Total >= 25000;
        F16UnlockButton.GetComponent<Button>().interactable &= saveJson.player.Total >= 150000;
        SelectJET();
        ChosenPlane();
        saveJson.Save();
    }

    /// <summary>
    /// Commits the previewed plane. It stores selectedPlane as saveJson.player.id, copies that
    /// plane's stats, then saves.
    /// </summary>
    public void ChosenPlane()
    {
        // Written before the branches, so a selectedPlane outside 0 to 3 still updates the id and
        // saves, but copies no stats.
        saveJson.player.id = selectedPlane;

        //---Transfering data to SaveJson from LoadJson for chosen plane starts---
        if (selectedPlane == 0)
        {
            // Values come from the saveJson plane record and go to two places: loadJson's Loaded
            // fields and saveJson.player. Both end up holding the same name, speed, handling,
            // boost power and acceleration.
            loadJson.LoadedName = saveJson.SPP.name;
            loadJson.LoadedSpeed = saveJson.SPP.speed;
            loadJson.LoadedHandling = saveJson.SPP.Handling;
            loadJson.LoadedBoostPower = saveJson.SPP.BoostPower;
            loadJson.LoadedAcceleration = saveJson.SPP.Acceleration;

            saveJson.player.name = saveJson.SPP.name;
            saveJson.player.speed = saveJson.SPP.speed;
            saveJson.player.Handling = saveJson.SPP.Handling;
            saveJson.player.BoostPower = saveJson.SPP.BoostPower;
            saveJson.player.Acceleration = saveJson.SPP.Acceleration;
        }
        else if (selectedPlane == 1)
        {
            loadJson.LoadedName = saveJson.P47.name;
            loadJson.LoadedSpeed = saveJson.P47.speed;
            loadJson.LoadedHandling = saveJson.P47.Handling;
            loadJson.LoadedBoostPower = saveJson.P47.BoostPower;
            loadJson.LoadedAcceleration = saveJson.P47.Acceleration;

            saveJson.player.name = saveJson.P47.name;
            saveJson.player.speed = saveJson.P47.speed;
            saveJson.player.Handling = saveJson.P47.Handling;
            saveJson.player.BoostPower = saveJson.P47.BoostPower;
            saveJson.player.Acceleration = saveJson.P47.Acceleration;
        }
        else if (selectedPlane == 2)
        {
            loadJson.LoadedName = saveJson.F16.name;
            loadJson.LoadedSpeed = saveJson.F16.speed;
            loadJson.LoadedHandling = saveJson.F16.Handling;
            loadJson.LoadedBoostPower = saveJson.F16.BoostPower;
            loadJson.LoadedAcceleration = saveJson.F16.Acceleration;

            saveJson.player.name = saveJson.F16.name;
            saveJson.player.speed = saveJson.F16.speed;
            saveJson.player.Handling = saveJson.F16.Handling;
            saveJson.player.BoostPower = saveJson.F16.BoostPower;
            saveJson.player.Acceleration = saveJson.F16.Acceleration;
        }
        else if (selectedPlane == 3)
        {
            loadJson.LoadedName = saveJson.JET.name;
            loadJson.LoadedSpeed = saveJson.JET.speed;
            loadJson.LoadedHandling = saveJson.JET.Handling;
            loadJson.LoadedBoostPower = saveJson.JET.BoostPower;
            loadJson.LoadedAcceleration = saveJson.JET.Acceleration;

            saveJson.player.name = saveJson.JET.name;
            saveJson.player.speed = saveJson.JET.speed;
            saveJson.player.Handling = saveJson.JET.Handling;
            saveJson.player.BoostPower = saveJson.JET.BoostPower;
            saveJson.player.Acceleration = saveJson.JET.Acceleration;
        }

        // Persists the new id and stats together with whatever else saveJson is holding, including
        // Total and the Unlocked flags changed by an Unlock method.
        saveJson.Save();
        //---Transfering data to SaveJson from LoadJson for chosen plane ends---
    }
}
