/*
 * Drives a modification menu with five tabs: Color, Speed, Handling, Boost Power and Acceleration.
 * Each tab is made of a panel, an underline object and a background Image. Each Show method
 * toggles its own tab: a click on an open tab closes only that tab, and a click on a closed tab
 * opens it and closes the other four. So at most one tab is open, as long as only these methods
 * change them. BackingModificationPanels closes all five at once, and UpdateBoxes repaints the
 * twenty stage boxes. The methods take no arguments, so they can be bound directly to UI button
 * events.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ModificationPanels : MonoBehaviour
{

    public RectTransform ColorButton;
    public RectTransform SpeedButton;
    public RectTransform HandlingButton;
    public RectTransform BoostPowerButton;
    public RectTransform AccelerationButton;

    /// <summary>
    /// Underline objects shown under the selected tab; the Show methods switch them with SetActive,
    /// in step with their panel.
    /// </summary>
    public GameObject ColorUnderline;
    public GameObject SpeedUnderline;
    public GameObject HandlingUnderline;
    public GameObject BoostPowerUnderline;
    public GameObject AccelerationUnderline;

    /// <summary>
    /// Background highlights are switched through the Image component's enabled flag rather than
    /// SetActive, so their GameObjects stay active and only the drawing stops.
    /// </summary>
    public Image ColorBackground;
    public Image SpeedBackground;
    public Image HandlingBackground;
    public Image BoostPowerBackground;
    public Image AccelerationBackground;

    /// <summary>
    /// The five content panels; each Show method reads its own panel's activeInHierarchy to choose
    /// between opening and closing.
    /// </summary>
    public GameObject ColorChangePanel;
    public GameObject AddSpeedPanel;
    public GameObject AddHandlingPanel;
    public GameObject AddBoostPowerPanel;
    public GameObject AddAccelerationPanel;

    //Box Settings for unavailable and avaiable modiifcation amount
    public Image Stage1SpeedBox;
    /// <summary>
    /// Stage 1 to 5 boxes for each stat; UpdateBoxes writes them and gives all of them one colour.
    /// </summary>
    public Image Stage2SpeedBox;
    public Image Stage3SpeedBox;
    public Image Stage4SpeedBox;
    public Image Stage5SpeedBox;

    public Image Stage1HandlingBox;
    public Image Stage2HandlingBox;
    public Image Stage3HandlingBox;
    public Image Stage4HandlingBox;
    public Image Stage5HandlingBox;

    public Image Stage1BoostPowerBox;
    public Image Stage2BoostPowerBox;
    public Image Stage3BoostPowerBox;
    public Image Stage4BoostPowerBox;
    public Image Stage5BoostPowerBox;

    public Image Stage1AccelerationBox;
    public Image Stage2AccelerationBox;
    public Image Stage3AccelerationBox;
    public Image Stage4AccelerationBox;
    public Image Stage5AccelerationBox;


    //Show Panel & underline and set Panel & underline off every onther button is clicked
    public void ShowColorChangePanel()
    {
        // activeInHierarchy is false whenever a parent of the panel is inactive, so in that case
        // the click takes the open branch even if the panel itself is already set active.
        if (ColorChangePanel.activeInHierarchy)
        {
            // Closing touches only this tab's three parts; the other tabs are already closed if
            // the last opening came through one of these methods, since opening closes them.
            ColorChangePanel.gameObject.SetActive(false);
            ColorUnderline.gameObject.SetActive(false);
            ColorBackground.enabled = false;
        }
        else
        {
            // Opening turns this tab on and the four others off, panels and underlines first, then
            // backgrounds, so an open Speed tab, for example, is closed when Color is clicked.
            ColorChangePanel.gameObject.SetActive(true);
            ColorUnderline.gameObject.SetActive(true);

            // Calling .gameObject on a GameObject returns the object itself, so these calls act on
            // the panels directly.
            AddSpeedPanel.gameObject.SetActive(false);
            SpeedUnderline.gameObject.SetActive(false);

            AddHandlingPanel.gameObject.SetActive(false);
            HandlingUnderline.gameObject.SetActive(false);

            AddBoostPowerPanel.gameObject.SetActive(false);
            BoostPowerUnderline.gameObject.SetActive(false);

            AddAccelerationPanel.gameObject.SetActive(false);
            AccelerationUnderline.gameObject.SetActive(false);

            ColorBackground.enabled = true;
            SpeedBackground.enabled = false;
            HandlingBackground.enabled = false;
            BoostPowerBackground.enabled = false;
            AccelerationBackground.enabled = false;
            
        }
    }

    /// <summary>
    /// Same toggle as the Color one with Speed as the selected tab: a second click on Speed closes
    /// it, and a click while another tab is open moves the selection here.
    /// </summary>
    public void ShowAddSpeedPanel()
    {
        if (AddSpeedPanel.activeInHierarchy)
        {
            AddSpeedPanel.gameObject.SetActive(false);
            SpeedUnderline.gameObject.SetActive(false);
            SpeedBackground.enabled = false;
        }
        else
        {
            // Every other tab is forced off, including ones already off, so the result does not
            // depend on which tab was open before.
            ColorChangePanel.gameObject.SetActive(false);
            ColorUnderline.gameObject.SetActive(false);

            AddSpeedPanel.gameObject.SetActive(true);
            SpeedUnderline.gameObject.SetActive(true);

            AddHandlingPanel.gameObject.SetActive(false);
            HandlingUnderline.gameObject.SetActive(false);

            AddBoostPowerPanel.gameObject.SetActive(false);
            BoostPowerUnderline.gameObject.SetActive(false);

            AddAccelerationPanel.gameObject.SetActive(false);
            AccelerationUnderline.gameObject.SetActive(false);

            ColorBackground.enabled = false;
            SpeedBackground.enabled = true;
            HandlingBackground.enabled = false;
            BoostPowerBackground.enabled = false;
            AccelerationBackground.enabled = false;
        }
        
    }

    /// <summary>
    /// Handling tab toggle with the same rule; in the open branch exactly one of the five
    /// backgrounds is left enabled.
    /// </summary>
    public void ShowAddHandlingPanel()
    {
        if (AddHandlingPanel.activeInHierarchy)
        {
            AddHandlingPanel.gameObject.SetActive(false);
            HandlingUnderline.gameObject.SetActive(false);
            HandlingBackground.enabled = false;
        }
        else
        {
            ColorChangePanel.gameObject.SetActive(false);
            ColorUnderline.gameObject.SetActive(false);

            AddSpeedPanel.gameObject.SetActive(false);
            SpeedUnderline.gameObject.SetActive(false);

            AddHandlingPanel.gameObject.SetActive(true);
            HandlingUnderline.gameObject.SetActive(true);

            AddBoostPowerPanel.gameObject.SetActive(false);
            BoostPowerUnderline.gameObject.SetActive(false);

            AddAccelerationPanel.gameObject.SetActive(false);
            AccelerationUnderline.gameObject.SetActive(false);

            ColorBackground.enabled = false;
            SpeedBackground.enabled = false;
            HandlingBackground.enabled = true;
            BoostPowerBackground.enabled = false;
            AccelerationBackground.enabled = false;
        }
        
    }

    /// <summary>
    /// Boost Power tab toggle; like the others it reads only its own panel, not the underline or
    /// background, to choose the branch.
    /// </summary>
    public void ShowAddBoostPowerPanel()
    {
        if (AddBoostPowerPanel.activeInHierarchy)
        {
            AddBoostPowerPanel.gameObject.SetActive(false);
            BoostPowerUnderline.gameObject.SetActive(false);
            BoostPowerBackground.enabled = false;
        }
        else
        { 
            ColorChangePanel.gameObject.SetActive(false);
            ColorUnderline.gameObject.SetActive(false);

            AddSpeedPanel.gameObject.SetActive(false);
            SpeedUnderline.gameObject.SetActive(false);

            AddHandlingPanel.gameObject.SetActive(false);
            HandlingUnderline.gameObject.SetActive(false);

            AddBoostPowerPanel.gameObject.SetActive(true);
            BoostPowerUnderline.gameObject.SetActive(true);

            AddAccelerationPanel.gameObject.SetActive(false);
            AccelerationUnderline.gameObject.SetActive(false);

            ColorBackground.enabled = false;
            SpeedBackground.enabled = false;
            HandlingBackground.enabled = false;
            BoostPowerBackground.enabled = true;
            AccelerationBackground.enabled = false;
        }
        
    }

    /// <summary>
    /// Acceleration tab toggle; adding a sixth tab would mean turning its panel, underline and
    /// background off here and in every other Show method as well.
    /// </summary>
    public void ShowAddAccelerationPanel()
    {
        if (AddAccelerationPanel.activeInHierarchy)
        {
            AddAccelerationPanel.gameObject.SetActive(false);
            AccelerationUnderline.gameObject.SetActive(false);
            AccelerationBackground.enabled = false;
        }
        else
        {
            ColorChangePanel.gameObject.SetActive(false);
            ColorUnderline.gameObject.SetActive(false);

            AddSpeedPanel.gameObject.SetActive(false);
            SpeedUnderline.gameObject.SetActive(false);

            AddHandlingPanel.gameObject.SetActive(false);
            HandlingUnderline.gameObject.SetActive(false);

            AddBoostPowerPanel.gameObject.SetActive(false);
            BoostPowerUnderline.gameObject.SetActive(false);

            AddAccelerationPanel.gameObject.SetActive(true);
            AccelerationUnderline.gameObject.SetActive(true);

            ColorBackground.enabled = false;
            SpeedBackground.enabled = false;
            HandlingBackground.enabled = false;
            BoostPowerBackground.enabled = false;
            AccelerationBackground.enabled = true;
        }
        
    }

    /// <summary>
    /// Paints all twenty stage boxes, five per stat, in the same opaque grey; it takes no level or
    /// stat input, so every call gives the same result.
    /// </summary>
    public void UpdateBoxes()
    {
        //Speed
        Stage1SpeedBox.color = new Color32(180, 180, 180, 255);
        // Each Color32 converts implicitly to the Color that Image.color expects; an alpha of 255
        // keeps the box fully opaque.
        Stage2SpeedBox.color = new Color32(180, 180, 180, 255);
        Stage3SpeedBox.color = new Color32(180, 180, 180, 255);
        Stage4SpeedBox.color = new Color32(180, 180, 180, 255);
        Stage5SpeedBox.color = new Color32(180, 180, 180, 255);

        //Handling
        Stage1HandlingBox.color = new Color32(180, 180, 180, 255);
        Stage2HandlingBox.color = new Color32(180, 180, 180, 255);
        Stage3HandlingBox.color = new Color32(180, 180, 180, 255);
        Stage4HandlingBox.color = new Color32(180, 180, 180, 255);
        Stage5HandlingBox.color = new Color32(180, 180, 180, 255);

        //BoostPower
        Stage1BoostPowerBox.color = new Color32(180, 180, 180, 255);
        Stage2BoostPowerBox.color = new Color32(180, 180, 180, 255);
        Stage3BoostPowerBox.color = new Color32(180, 180, 180, 255);
        Stage4BoostPowerBox.color = new Color32(180, 180, 180, 255);
        Stage5BoostPowerBox.color = new Color32(180, 180, 180, 255);

        //Acceleration
        Stage1AccelerationBox.color = new Color32(180, 180, 180, 255);
        Stage2AccelerationBox.color = new Color32(180, 180, 180, 255);
        Stage3AccelerationBox.color = new Color32(180, 180, 180, 255);
        Stage4AccelerationBox.color = new Color32(180, 180, 180, 255);
        Stage5AccelerationBox.color = new Color32(180, 180, 180, 255);
    }

    /// <summary>
    /// Closes every tab at once, but only when at least one of the five panels is active in the
    /// hierarchy.
    /// </summary>
    public void BackingModificationPanels()
    {
        // When no panel counts as open, the method changes nothing, so underlines and backgrounds
        // keep whatever state they have.
        if(ColorChangePanel.activeInHierarchy || AddSpeedPanel.activeInHierarchy || AddHandlingPanel.activeInHierarchy 
            || AddBoostPowerPanel.activeInHierarchy || AddAccelerationPanel.activeInHierarchy) 
        {
            // Panels go off first, then backgrounds, then underlines; the order does not change
            // the outcome, because all fifteen parts end up off in the same call.
            ColorChangePanel.gameObject.SetActive(false);
            AddSpeedPanel.gameObject.SetActive(false);
            AddHandlingPanel.gameObject.SetActive(false);
            AddBoostPowerPanel.gameObject.SetActive(false);
            AddAccelerationPanel.gameObject.SetActive(false);

            // Backgrounds are Image components, so they are disabled rather than deactivated, the
            // same way the Show methods handle them.
            ColorBackground.enabled = false;
            SpeedBackground.enabled = false;
            HandlingBackground.enabled = false;
            BoostPowerBackground.enabled = false;
            AccelerationBackground.enabled = false;

            ColorUnderline.gameObject.SetActive(false);
            SpeedUnderline.gameObject.SetActive(false);
            HandlingUnderline.gameObject.SetActive(false);
            BoostPowerUnderline.gameObject.SetActive(false);
            AccelerationUnderline.gameObject.SetActive(false);
        }

        
    }

}
