/*
 * Recolours the upgrade boxes of the modification panel to match the selected plane's purchases
 * and the player's coin total. UpdateBoxesMethod first calls modificationPanels.UpdateBoxes. Then,
 * for whichever of planes 0 to 3 is selected while the customization panel shows, it paints bought
 * stages blue and, in each category, paints green the first stage that is both affordable and not
 * yet bought. The shared UpgradesAvailableIcon is switched off at the start of the matching plane
 * section and back on by any green highlight, so it ends up reflecting only that plane. Planes 1
 * to 3 are gated by unlock flags read from loadJson, and when the selected one is locked its
 * colour controls are hidden instead.
 */
using UnityEngine;


public partial class SaveJson : MonoBehaviour
{
    [Header("References to scripts")]
    public LoadJson loadJson;
    public PlaneSelection planeSelection;
    public ModificationPanels modificationPanels;

    [Header("Player and planes")]
    public Character player;
    public Character SPP;
    public Character P47;
    public Character F16;
    public Character JET;

    [Header("Stage upgrade prices")]
    public float SPPFirstStageUpgradePrice = 500f;
    public float SPPSecondStageUpgradePrice = 1000f;
    public float SPPThirdStageUpgradePrice = 2000f;
    public float SPPForthStageUpgradePrice = 3500f;
    public float SPPFifthStageUpgradePrice = 5500f;

    public float P47FirstStageUpgradePrice = 2000f;
    public float P47SecondStageUpgradePrice = 3500f;
    public float P47ThirdStageUpgradePrice = 5500f;
    public float P47ForthStageUpgradePrice = 10000f;
    public float P47FifthStageUpgradePrice = 17000f;

    public float F16FirstStageUpgradePrice = 5500f;
    public float F16SecondStageUpgradePrice = 10000f;
    public float F16ThirdStageUpgradePrice = 17000f;
    public float F16ForthStageUpgradePrice = 25000f;
    public float F16FifthStageUpgradePrice = 40000f;

    public float JETFirstStageUpgradePrice = 17000f;
    public float JETSecondStageUpgradePrice = 25000f;
    public float JETThirdStageUpgradePrice = 40000f;
    public float JETForthStageUpgradePrice = 60000f;
    public float JETFifthStageUpgradePrice = 100000f;

    [Header("Buy panels")]
    public GameObject Tint;
    public GameObject colorBuyPanel;

    public GameObject speedStage1BuyPanel;
    public GameObject speedStage2BuyPanel;
    public GameObject speedStage3BuyPanel;
    public GameObject speedStage4BuyPanel;
    public GameObject speedStage5BuyPanel;

    public GameObject handlingStage1BuyPanel;
    public GameObject handlingStage2BuyPanel;
    public GameObject handlingStage3BuyPanel;
    public GameObject handlingStage4BuyPanel;
    public GameObject handlingStage5BuyPanel;

    public GameObject boostPowerStage1BuyPanel;
    public GameObject boostPowerStage2BuyPanel;
    public GameObject boostPowerStage3BuyPanel;
    public GameObject boostPowerStage4BuyPanel;
    public GameObject boostPowerStage5BuyPanel;

    public GameObject AccelerationStage1BuyPanel;
    public GameObject AccelerationStage2BuyPanel;
    public GameObject AccelerationStage3BuyPanel;
    public GameObject AccelerationStage4BuyPanel;
    public GameObject AccelerationStage5BuyPanel;

    [Header("Purchase buttons")]
    public UnityEngine.UI.Button SpeedPurchaseButton;
    public UnityEngine.UI.Button HandlingPurchaseButton;
    public UnityEngine.UI.Button BoostPowerPurchaseButton;
    public UnityEngine.UI.Button AccelerationPurchaseButton;

    [Header("Upgrades available icon")]
    public UnityEngine.UI.Image UpgradesAvailableIcon;

    [Header("Stage step and price labels")]
    public UnityEngine.UI.Text Stage1SpeedButtonText;
    public UnityEngine.UI.Text Stage2SpeedButtonText;
    public UnityEngine.UI.Text Stage3SpeedButtonText;
    public UnityEngine.UI.Text Stage4SpeedButtonText;
    public UnityEngine.UI.Text Stage5SpeedButtonText;
    public UnityEngine.UI.Text Stage1SpeedCostButtonText;
    public UnityEngine.UI.Text Stage2SpeedCostButtonText;
    public UnityEngine.UI.Text Stage3SpeedCostButtonText;
    public UnityEngine.UI.Text Stage4SpeedCostButtonText;
    public UnityEngine.UI.Text Stage5SpeedCostButtonText;

    public UnityEngine.UI.Text Stage1HandlingButtonText;
    public UnityEngine.UI.Text Stage2HandlingButtonText;
    public UnityEngine.UI.Text Stage3HandlingButtonText;
    public UnityEngine.UI.Text Stage4HandlingButtonText;
    public UnityEngine.UI.Text Stage5HandlingButtonText;
    public UnityEngine.UI.Text Stage1HandlingCostButtonText;
    public UnityEngine.UI.Text Stage2HandlingCostButtonText;
    public UnityEngine.UI.Text Stage3HandlingCostButtonText;
    public UnityEngine.UI.Text Stage4HandlingCostButtonText;
    public UnityEngine.UI.Text Stage5HandlingCostButtonText;

    public UnityEngine.UI.Text Stage1BoostPowerButtonText;
    public UnityEngine.UI.Text Stage2BoostPowerButtonText;
    public UnityEngine.UI.Text Stage3BoostPowerButtonText;
    public UnityEngine.UI.Text Stage4BoostPowerButtonText;
    public UnityEngine.UI.Text Stage5BoostPowerButtonText;
    public UnityEngine.UI.Text Stage1BoostPowerCostButtonText;
    public UnityEngine.UI.Text Stage2BoostPowerCostButtonText;
    public UnityEngine.UI.Text Stage3BoostPowerCostButtonText;
    public UnityEngine.UI.Text Stage4BoostPowerCostButtonText;
    public UnityEngine.UI.Text Stage5BoostPowerCostButtonText;

    public UnityEngine.UI.Text Stage1AccelerationButtonText;
    public UnityEngine.UI.Text Stage2AccelerationButtonText;
    public UnityEngine.UI.Text Stage3AccelerationButtonText;
    public UnityEngine.UI.Text Stage4AccelerationButtonText;
    public UnityEngine.UI.Text Stage5AccelerationButtonText;
    public UnityEngine.UI.Text Stage1AccelerationCostButtonText;
    public UnityEngine.UI.Text Stage2AccelerationCostButtonText;
    public UnityEngine.UI.Text Stage3AccelerationCostButtonText;
    public UnityEngine.UI.Text Stage4AccelerationCostButtonText;
    public UnityEngine.UI.Text Stage5AccelerationCostButtonText;

    [Header("Stage outlines")]
    public UnityEngine.UI.Image Stage1SpeedOutline;
    public UnityEngine.UI.Image Stage2SpeedOutline;
    public UnityEngine.UI.Image Stage3SpeedOutline;
    public UnityEngine.UI.Image Stage4SpeedOutline;
    public UnityEngine.UI.Image Stage5SpeedOutline;

    public GameObject Stage1HandlingOutline;
    public GameObject Stage2HandlingOutline;
    public GameObject Stage3HandlingOutline;
    public GameObject Stage4HandlingOutline;
    public GameObject Stage5HandlingOutline;

    public GameObject Stage1BoostPowerOutline;
    public GameObject Stage2BoostPowerOutline;
    public GameObject Stage3BoostPowerOutline;
    public GameObject Stage4BoostPowerOutline;
    public GameObject Stage5BoostPowerOutline;

    public GameObject Stage1AccelerationOutline;
    public GameObject Stage2AccelerationOutline;
    public GameObject Stage3AccelerationOutline;
    public GameObject Stage4AccelerationOutline;
    public GameObject Stage5AccelerationOutline;

    /// <summary>
    /// Rebuilds the panel's colours from the current data rather than from what changed, so running
    /// it twice in a row gives the same result. It reads purchase flags from player, the coin total
    /// and unlock flags from loadJson, and the selected index and panel visibility from
    /// planeSelection. It writes only box colours, the three colour controls and
    /// UpgradesAvailableIcon. The four plane sections are separate if statements, and because
    /// selectedPlane holds one value, at most one of them changes anything on a given call.
    /// </summary>
    public void UpdateBoxesMethod() {
        // Runs before any colour is assigned, so every blue or green written below replaces what
        // this call leaves on a box; if it ran after the plane sections it would have the last
        // word instead. Boxes that end up neither bought nor highlighted keep whatever colour they
        // have once it returns.
        modificationPanels.UpdateBoxes();

        // Plane index 0 has no unlock flag around it, so the Spitfire section runs whenever the
        // panel shows with it selected. When the panel is hidden nothing in this section runs, and
        // the icon keeps its state from the previous call instead of being cleared.
        if (planeSelection.showPanels.ShowsCustomizationPanel && planeSelection.selectedPlane == 0) { // If the Modifications Panel is open and the Spitfire plane is selected...
            // Cleared first so the icon reflects only this plane: a true left by another plane on
            // an earlier call is discarded, and only a green highlight further down sets it again.
            // Example: moving from a plane with an affordable stage to a Spitfire with every stage
            // bought leaves the icon off.
            UpgradesAvailableIcon.enabled = false; // Disable the "Upgrades Available" icon

            // The bought pass is twenty independent if statements, one per category and stage,
            // with no else between them, so any mix of bought flags is painted. It runs before the
            // affordability chains, and since those only touch unbought stages, blue and green
            // never compete for the same box.
            if (player.BoughtSPPStage1Speed)
            {
                // Color32 takes byte channels from 0 to 255; the last argument, 255, makes the box
                // fully opaque.
                modificationPanels.Stage1SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Speed modification box to blue
            }

            // Tested whether or not Stage 1 is bought, so a save where only this flag is set still
            // shows Stage 2 in blue while Stage 1 keeps its earlier colour.
            if (player.BoughtSPPStage2Speed)
            {
                modificationPanels.Stage2SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Speed modification box to blue
            }

            if (player.BoughtSPPStage3Speed)
            {
                modificationPanels.Stage3SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Speed modification box to blue
            }

            if (player.BoughtSPPStage4Speed)
            {
                modificationPanels.Stage4SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Speed modification box to blue
            }

            // A box whose flag is false is left alone here rather than reset, so its colour comes
            // from the UpdateBoxes call or stays as it was.
            if (player.BoughtSPPStage5Speed)
            {
                modificationPanels.Stage5SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Speed modification box to blue
            }



            // Handling repeats the speed pattern on the Handling row of boxes. The boxes are
            // shared by every plane; only the SPP prefix of the player flags ties this section to
            // the Spitfire.
            if (player.BoughtSPPStage1Handling)
            {
                modificationPanels.Stage1HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Handling modification box to blue
            }

            if (player.BoughtSPPStage2Handling)
            {
                modificationPanels.Stage2HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Handling modification box to blue
            }

            if (player.BoughtSPPStage3Handling)
            {
                modificationPanels.Stage3HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Handling modification box to blue
            }

            if (player.BoughtSPPStage4Handling)
            {
                modificationPanels.Stage4HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Handling modification box to blue
            }

            if (player.BoughtSPPStage5Handling)
            {
                modificationPanels.Stage5HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Handling modification box to blue
            }



            // The blue value is written out in full in every assignment of this pass and of the
            // three other plane sections, so a different bought colour means changing each of
            // those lines.
            if (player.BoughtSPPStage1BoostPower)
            {
                modificationPanels.Stage1BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1BoostPower modification box to blue
            }

            if (player.BoughtSPPStage2BoostPower)
            {
                modificationPanels.Stage2BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2BoostPower modification box to blue
            }

            if (player.BoughtSPPStage3BoostPower)
            {
                modificationPanels.Stage3BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3BoostPower modification box to blue
            }

            if (player.BoughtSPPStage4BoostPower)
            {
                modificationPanels.Stage4BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4BoostPower modification box to blue
            }
            // Follows the Stage 4 block with no blank line but is still a separate if, not part of
            // an else chain, so Stage 5 is painted independently of Stage 4.
            if (player.BoughtSPPStage5BoostPower)
            {
                modificationPanels.Stage5BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5BoostPower modification box to blue
            }



            // Last category of the bought pass; when it finishes every bought Spitfire stage is
            // blue and no box has been made green yet.
            if (player.BoughtSPPStage1Acceleration)
            {
                // Acceleration boxes are written here for bought stages only; the Acceleration
                // chain further down picks at most one more box in this row.
                modificationPanels.Stage1AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Acceleration modification box to blue
            }

            if (player.BoughtSPPStage2Acceleration)
            {
                modificationPanels.Stage2AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Acceleration modification box to blue
            }

            if (player.BoughtSPPStage3Acceleration)
            {
                modificationPanels.Stage3AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Acceleration modification box to blue
            }

            if (player.BoughtSPPStage4Acceleration)
            {
                modificationPanels.Stage4AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Acceleration modification box to blue
            }

            if (player.BoughtSPPStage5Acceleration)
            {
                modificationPanels.Stage5AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Acceleration modification box to blue
            }




            //////////////////////////////////////////////////  <--- END



            /// SPEED UPGRADE HIGHLIGHT SYSTEM

            if (loadJson.Total >= SPPFirstStageUpgradePrice && !player.BoughtSPPStage1Speed) // If the amount of coins is greater than or equal to the price of the Stage1Speed modification box, and the player doesn't have it...
            {
                // Reached when Total is at least 500 and Stage 1 speed isn't bought; a Total of
                // exactly 500 qualifies because the test is >=. The else if chain lets only the
                // first passing stage turn green, so with Total 4000 and nothing bought, Stage 1
                // is the only green speed box even though Stages 2 to 4 are also within reach.
                modificationPanels.Stage1SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Speed modification box, it shows that the player can afford it, and can buy it
                // Every green branch sets this to true and none sets it false, so a single
                // affordable stage in any one category is enough to show the icon for this plane.
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPSecondStageUpgradePrice && !player.BoughtSPPStage2Speed) // If the amount of coins is greater than or equal to the price of the Stage2Speed modification box, and the player doesn't have it...
            {
                // Reached only after the Stage 1 test failed, either because Stage 1 is bought or
                // because Total is below 500. In the second case Total is also below 1000, so this
                // test fails too and no speed box goes green. Example: Stage 1 bought, Stage 2
                // not, Total 1200 gives Stage 2 green.
                modificationPanels.Stage2SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Speed modification box, it shows that the player can afford it, and can buy it
                // Setting the icon again when it is already true has no further effect, so the
                // order in which categories find a green box doesn't change the outcome.
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPThirdStageUpgradePrice && !player.BoughtSPPStage3Speed) // If the amount of coins is greater than or equal to the price of the Stage3Speed modification box, and the player doesn't have it...
            {
                // Example: Stages 1 and 2 bought, Total 2500. The first two tests fail on their
                // bought flags, 2500 >= 2000 passes, and Stage 3 turns green while Stages 4 and 5
                // are not tested.
                modificationPanels.Stage3SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Speed modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPForthStageUpgradePrice && !player.BoughtSPPStage4Speed) // If the amount of coins is greater than or equal to the price of the Stage4Speed modification box, and the player doesn't have it...
            {
                // Example where nothing lights: Stages 1 to 3 bought and Total 3000. This test
                // fails because 3000 is below 3500, and the Stage 5 test fails because 3000 is
                // below 5500, so the speed row adds no green box.
                modificationPanels.Stage4SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Speed modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPFifthStageUpgradePrice && !player.BoughtSPPStage5Speed) // If the amount of coins is greater than or equal to the price of the Stage5Speed modification box, and the player doesn't have it...
            {
                // Reaching this with Total at 5500 or more means the four earlier tests failed on
                // their flags, so Stages 1 to 4 are bought. With all five bought every test fails
                // whatever the Total, and a fully upgraded row shows no green.
                modificationPanels.Stage5SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Speed modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }


            /// HANDLING UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////////

            if (loadJson.Total >= SPPFirstStageUpgradePrice && !player.BoughtSPPStage1Handling) // If the amount of coins is greater than or equal to the price of the Stage1Handling modification box, and the player doesn't have it...
            {
                // Starts with its own if rather than else if, so handling is checked even when a
                // speed box already went green. Each category adds at most one green box, so up to
                // four boxes can be green at once.
                modificationPanels.Stage1HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Handling modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPSecondStageUpgradePrice && !player.BoughtSPPStage2Handling) // If the amount of coins is greater than or equal to the price of the Stage2Handling modification box, and the player doesn't have it...
            {
                // The same five thresholds as the speed chain, 500, 1000, 2000, 3500 and 5500 from
                // the SPP price fields, are read in each Spitfire category, so a price change in
                // a field reaches all four chains.
                modificationPanels.Stage2HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Handling modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPThirdStageUpgradePrice && !player.BoughtSPPStage3Handling) // If the amount of coins is greater than or equal to the price of the Stage3Handling modification box, and the player doesn't have it...
            {
                // Example: Handling Stage 1 bought, Stage 2 not, Total 1500. Stage 2 passes at
                // 1000 and the chain stops, so Stage 3 is never tested even if it were affordable
                // and unbought.
                modificationPanels.Stage3HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Handling modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPForthStageUpgradePrice && !player.BoughtSPPStage4Handling) // If the amount of coins is greater than or equal to the price of the Stage4Handling modification box, and the player doesn't have it...
            {
                // A cheaper unbought stage always wins over this one: with Total 4000 and Stage 1
                // not bought, Stage 1 is green and this Stage 4 test is skipped even though 4000
                // >= 3500.
                modificationPanels.Stage4HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Handling modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPFifthStageUpgradePrice && !player.BoughtSPPStage5Handling) // If the amount of coins is greater than or equal to the price of the Stage5Handling modification box, and the player doesn't have it...
            {
                modificationPanels.Stage5HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Handling modification box, it shows that the player can afford it, and can buy it
                // This is the same icon field set by the speed chain, so a second category setting
                // it to true changes nothing further.
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }



            /// BOOST POWER UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////

            if (loadJson.Total >= SPPFirstStageUpgradePrice && !player.BoughtSPPStage1BoostPower) // If the amount of coins is greater than or equal to the price of the Stage1BoostPower modification box, and the player doesn't have it...
            {
                // Total is only read, never reduced, in these tests, so the same coins can make
                // one box green in every category at once. Example: Total 600 with nothing bought
                // turns Stage 1 green in all four rows.
                modificationPanels.Stage1BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1BoostPower modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPSecondStageUpgradePrice && !player.BoughtSPPStage2BoostPower) // If the amount of coins is greater than or equal to the price of the Stage2BoostPower modification box, and the player doesn't have it...
            {
                // Example: Boost Power Stage 1 bought, Total 999. Because 999 is below 1000 this
                // fails, the higher stages fail too, and the row gets no green box.
                modificationPanels.Stage2BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2BoostPower modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPThirdStageUpgradePrice && !player.BoughtSPPStage3BoostPower) // If the amount of coins is greater than or equal to the price of the Stage3BoostPower modification box, and the player doesn't have it...
            {
                // Example: Boost Power Stages 1 and 2 bought, Total exactly 2000. This test passes
                // on the equal price and Stage 3 turns green.
                modificationPanels.Stage3BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3BoostPower modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPForthStageUpgradePrice && !player.BoughtSPPStage4BoostPower) // If the amount of coins is greater than or equal to the price of the Stage4BoostPower modification box, and the player doesn't have it...
            {
                modificationPanels.Stage4BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4BoostPower modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPFifthStageUpgradePrice && !player.BoughtSPPStage5BoostPower) // If the amount of coins is greater than or equal to the price of the Stage5BoostPower modification box, and the player doesn't have it...
            {
                // Stage 5 is the only one priced at 5500, so it can turn green only when Total
                // reaches 5500 and Stages 1 to 4 are all bought.
                modificationPanels.Stage5BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5BoostPower modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }


            /// ACCELERATION UPGRADE HIGHLIGHT SYSTEM ////////////////////////////////////

            if (loadJson.Total >= SPPFirstStageUpgradePrice && !player.BoughtSPPStage1Acceleration) // If the amount of coins is greater than or equal to the price of the Stage1Acceleration modification box, and the player doesn't have it...
            {
                // Final Spitfire chain. After it, the icon is true if any of the four chains found
                // an affordable unbought stage and false otherwise, since it was cleared at the
                // start of this section.
                modificationPanels.Stage1AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Acceleration modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPSecondStageUpgradePrice && !player.BoughtSPPStage2Acceleration) // If the amount of coins is greater than or equal to the price of the Stage2Acceleration modification box, and the player doesn't have it...
            {
                // Example: Acceleration Stage 1 bought, Total 1000. The test 1000 >= 1000 passes
                // and Stage 2 goes green.
                modificationPanels.Stage2AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Acceleration modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPThirdStageUpgradePrice && !player.BoughtSPPStage3Acceleration) // If the amount of coins is greater than or equal to the price of the Stage3Acceleration modification box, and the player doesn't have it...
            {
                // Example: Stage 1 unbought and Total 300. Every acceleration test fails on price,
                // since all five thresholds exceed 300, and the row stays without green.
                modificationPanels.Stage3AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Acceleration modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPForthStageUpgradePrice && !player.BoughtSPPStage4Acceleration) // If the amount of coins is greater than or equal to the price of the Stage4Acceleration modification box, and the player doesn't have it...
            {
                // Example: Stages 1 to 3 bought, Total 6000. This passes at 3500 and Stage 5 is
                // not considered, even though 6000 also covers its 5500.
                modificationPanels.Stage4AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Acceleration modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            else if (loadJson.Total >= SPPFifthStageUpgradePrice && !player.BoughtSPPStage5Acceleration) // If the amount of coins is greater than or equal to the price of the Stage5Acceleration modification box, and the player doesn't have it...
            {
                modificationPanels.Stage5AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Acceleration modification box, it shows that the player can afford it, and can buy it
                UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
            }

            //////////////////////////////////////////////////  <--- END
        }





        // The P47 section is wrapped in its unlock flag, and the else if after its closing brace
        // handles the locked case. When the P47 is unlocked but another plane is selected or the
        // panel is hidden, neither branch changes anything.
        if (loadJson.UnlockedP47 == true) // If the P47 model has been unlocked, if it is true...
        {


            // The same panel-and-index test as the Spitfire one, using index 1, nested inside the
            // unlock check so a locked P47 never reaches the colouring code.
            if (planeSelection.showPanels.ShowsCustomizationPanel && planeSelection.selectedPlane == 1) // If the Modifications Panel is showing, and the P47 plane is selected...
            {
                // Only cleared when the P47 is both unlocked and shown; while it is locked the
                // icon keeps its value from the previous call.
                UpgradesAvailableIcon.enabled = false; // Disable the "Upgrades Available" icon

                // Writes to the same boxes the Spitfire section uses; the only thing tying these
                // colours to the P47 is that the P47 flags on player are read here.
                if (player.BoughtP47Stage1Speed)
                {
                    modificationPanels.Stage1SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Speed modification box to blue
                }

                if (player.BoughtP47Stage2Speed)
                {
                    modificationPanels.Stage2SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Speed modification box to blue
                }

                if (player.BoughtP47Stage3Speed)
                {
                    modificationPanels.Stage3SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Speed modification box to blue
                }

                if (player.BoughtP47Stage4Speed)
                {
                    modificationPanels.Stage4SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Speed modification box to blue
                }

                if (player.BoughtP47Stage5Speed)
                {
                    modificationPanels.Stage5SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Speed modification box to blue
                }



                // Each category's five blocks are independent of the other categories, so the
                // order of the rows in this pass doesn't affect the result.
                if (player.BoughtP47Stage1Handling)
                {
                    modificationPanels.Stage1HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Handling modification box to blue
                }

                if (player.BoughtP47Stage2Handling)
                {
                    modificationPanels.Stage2HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Handling modification box to blue
                }

                if (player.BoughtP47Stage3Handling)
                {
                    modificationPanels.Stage3HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Handling modification box to blue
                }

                if (player.BoughtP47Stage4Handling)
                {
                    modificationPanels.Stage4HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Handling modification box to blue
                }

                if (player.BoughtP47Stage5Handling)
                {
                    modificationPanels.Stage5HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Handling modification box to blue
                }



                if (player.BoughtP47Stage1BoostPower)
                {
                    modificationPanels.Stage1BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1BoostPower modification box to blue
                }

                if (player.BoughtP47Stage2BoostPower)
                {
                    modificationPanels.Stage2BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2BoostPower modification box to blue
                }

                if (player.BoughtP47Stage3BoostPower)
                {
                    modificationPanels.Stage3BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3BoostPower modification box to blue
                }

                if (player.BoughtP47Stage4BoostPower)
                {
                    modificationPanels.Stage4BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4BoostPower modification box to blue
                }
                // The Stage 4 and Stage 5 boost blocks sit without a gap between them, but each is
                // still its own if.
                if (player.BoughtP47Stage5BoostPower)
                {
                    modificationPanels.Stage5BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5BoostPower modification box to blue
                }



                // Last row of the P47 bought pass. The green chains that follow only touch stages
                // whose P47 flag is false, so none of these blue boxes is repainted.
                if (player.BoughtP47Stage1Acceleration)
                {
                    modificationPanels.Stage1AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Acceleration modification box to blue
                }

                if (player.BoughtP47Stage2Acceleration)
                {
                    modificationPanels.Stage2AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Acceleration modification box to blue
                }

                if (player.BoughtP47Stage3Acceleration)
                {
                    modificationPanels.Stage3AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Acceleration modification box to blue
                }

                if (player.BoughtP47Stage4Acceleration)
                {
                    modificationPanels.Stage4AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Acceleration modification box to blue
                }

                if (player.BoughtP47Stage5Acceleration)
                {
                    modificationPanels.Stage5AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Acceleration modification box to blue
                }




                //////////////////////////////////////////////////  <--- END



                /// SPEED UPGRADE HIGHLIGHT SYSTEM

                if (loadJson.Total >= P47FirstStageUpgradePrice && !player.BoughtP47Stage1Speed) // If the amount of coins is greater than or equal to the price of the Stage1Speed modification box, and the player doesn't have it...
                {
                    // Thresholds here are the P47 price fields, so changing a field moves its
                    // threshold in all four P47 chains at once. The first link
                    // whose price Total meets and whose stage isn't bought wins; the code never
                    // compares the price fields with each other.
                    modificationPanels.Stage1SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Speed modification box, it shows that the player can afford it, and can buy it
                    // Set true on the first affordable P47 stage; since the icon was cleared at
                    // the start of the P47 section, this decides whether it shows for the P47.
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47SecondStageUpgradePrice && !player.BoughtP47Stage2Speed) // If the amount of coins is greater than or equal to the price of the Stage2Speed modification box, and the player doesn't have it...
                {
                    // Reached when Stage 1 is bought or Total is below P47FirstStageUpgradePrice.
                    // Example: Stage 1 bought, Stage 2 not, and Total at least
                    // P47SecondStageUpgradePrice gives Stage 2 green and stops the chain.
                    modificationPanels.Stage2SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ThirdStageUpgradePrice && !player.BoughtP47Stage3Speed) // If the amount of coins is greater than or equal to the price of the Stage3Speed modification box, and the player doesn't have it...
                {
                    // Because each link tests only its own price and flag, if
                    // P47ThirdStageUpgradePrice were below P47FirstStageUpgradePrice, a Total
                    // between the two with Stage 1 unbought would make Stage 3 green.
                    modificationPanels.Stage3SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ForthStageUpgradePrice && !player.BoughtP47Stage4Speed) // If the amount of coins is greater than or equal to the price of the Stage4Speed modification box, and the player doesn't have it...
                {
                    // Example: Stages 1 to 3 bought, Stage 4 not, and Total at least
                    // P47ForthStageUpgradePrice gives Stage 4 green; Stage 5 is then not tested.
                    modificationPanels.Stage4SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47FifthStageUpgradePrice && !player.BoughtP47Stage5Speed) // If the amount of coins is greater than or equal to the price of the Stage5Speed modification box, and the player doesn't have it...
                {
                    // Reaching this means every earlier test failed; with all five P47 speed
                    // stages bought the whole chain fails and the row stays without green.
                    modificationPanels.Stage5SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }


                /// HANDLING UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////////

                if (loadJson.Total >= P47FirstStageUpgradePrice && !player.BoughtP47Stage1Handling) // If the amount of coins is greater than or equal to the price of the Stage1Handling modification box, and the player doesn't have it...
                {
                    // The handling chain starts with a fresh if, so it runs whether or not a speed
                    // stage went green, and it reads the same five P47 price fields as the speed
                    // chain.
                    modificationPanels.Stage1HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47SecondStageUpgradePrice && !player.BoughtP47Stage2Handling) // If the amount of coins is greater than or equal to the price of the Stage2Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ThirdStageUpgradePrice && !player.BoughtP47Stage3Handling) // If the amount of coins is greater than or equal to the price of the Stage3Handling modification box, and the player doesn't have it...
                {
                    // Example: Handling Stages 1 and 2 bought, Stage 3 not, and Total at least
                    // P47ThirdStageUpgradePrice gives Stage 3 green; Stages 4 and 5 are not
                    // tested.
                    modificationPanels.Stage3HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ForthStageUpgradePrice && !player.BoughtP47Stage4Handling) // If the amount of coins is greater than or equal to the price of the Stage4Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47FifthStageUpgradePrice && !player.BoughtP47Stage5Handling) // If the amount of coins is greater than or equal to the price of the Stage5Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }



                /// BOOST POWER UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////

                if (loadJson.Total >= P47FirstStageUpgradePrice && !player.BoughtP47Stage1BoostPower) // If the amount of coins is greater than or equal to the price of the Stage1BoostPower modification box, and the player doesn't have it...
                {
                    // Total isn't reduced anywhere in these chains, so with Total at least
                    // P47FirstStageUpgradePrice and nothing bought, Stage 1 turns green in every
                    // P47 row.
                    modificationPanels.Stage1BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47SecondStageUpgradePrice && !player.BoughtP47Stage2BoostPower) // If the amount of coins is greater than or equal to the price of the Stage2BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ThirdStageUpgradePrice && !player.BoughtP47Stage3BoostPower) // If the amount of coins is greater than or equal to the price of the Stage3BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ForthStageUpgradePrice && !player.BoughtP47Stage4BoostPower) // If the amount of coins is greater than or equal to the price of the Stage4BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47FifthStageUpgradePrice && !player.BoughtP47Stage5BoostPower) // If the amount of coins is greater than or equal to the price of the Stage5BoostPower modification box, and the player doesn't have it...
                {
                    // Stage 5 boost goes green only when all four earlier links fail and Total
                    // meets P47FifthStageUpgradePrice with the stage unbought.
                    modificationPanels.Stage5BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }


                /// ACCELERATION UPGRADE HIGHLIGHT SYSTEM ////////////////////////////////////

                if (loadJson.Total >= P47FirstStageUpgradePrice && !player.BoughtP47Stage1Acceleration) // If the amount of coins is greater than or equal to the price of the Stage1Acceleration modification box, and the player doesn't have it...
                {
                    // Last P47 chain; once it ends, the icon shows only if one of the four P47
                    // chains found an affordable unbought stage.
                    modificationPanels.Stage1AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47SecondStageUpgradePrice && !player.BoughtP47Stage2Acceleration) // If the amount of coins is greater than or equal to the price of the Stage2Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ThirdStageUpgradePrice && !player.BoughtP47Stage3Acceleration) // If the amount of coins is greater than or equal to the price of the Stage3Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47ForthStageUpgradePrice && !player.BoughtP47Stage4Acceleration) // If the amount of coins is greater than or equal to the price of the Stage4Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= P47FifthStageUpgradePrice && !player.BoughtP47Stage5Acceleration) // If the amount of coins is greater than or equal to the price of the Stage5Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                //////////////////////////////////////////////////  <--- END
            }
        }


        else if (loadJson.UnlockedP47 == false && planeSelection.selectedPlane == 1) // If the P47 model isn't unlocked, and the plane Selection in the Start Screen is set to the P47...
        {
            // Reached only when the P47 is locked and selected. Unlike the unlocked branch, it
            // doesn't check whether the customization panel shows. Setting enabled to false turns
            // off just this component and leaves its GameObject active.
            modificationPanels.ColorBackground.enabled = false; // Disables the color background of the modification boxes
            // Goes through gameObject, so SetActive(false) deactivates the whole object carrying
            // the underline along with any children; value: is SetActive's bool parameter passed
            // by name.
            modificationPanels.ColorUnderline.gameObject.SetActive(value: false); // Disables the line under the color text in the modification panel
            // None of these three controls is switched back on anywhere in this method, so they
            // stay off after the locked plane is left until something else re-enables them. The
            // box colours and the icon aren't touched in this branch.
            modificationPanels.ColorChangePanel.gameObject.SetActive(value: false); // Disables the color picker panel
        }






        // F16 section, index 2, gated by its own unlock flag in the same way as the P47. All four
        // plane sections are tested in turn, so reaching here doesn't depend on the outcome of the
        // earlier ones.
        if (loadJson.UnlockedF16 == true) // If the F16 model has been unlocked, if it is true...
        {

            // Panel-and-index test for the F16; with the panel hidden, an unlocked F16 gets no
            // recolouring and the icon keeps its last value.
            if (planeSelection.showPanels.ShowsCustomizationPanel && planeSelection.selectedPlane == 2) // If the Modifications Panel is showing, and the F16 plane is selected...
            {
                // Cleared only for an unlocked, shown F16, then rebuilt by the F16 chains that
                // follow the bought pass.
                UpgradesAvailableIcon.enabled = false; // Disable the "Upgrades Available" icon

                // Reads the F16 flags. The box fields are the same as in the other sections, so
                // only these flag names tie the colours to the F16.
                if (player.BoughtF16Stage1Speed)
                {
                    modificationPanels.Stage1SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Speed modification box to blue
                }

                if (player.BoughtF16Stage2Speed)
                {
                    modificationPanels.Stage2SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Speed modification box to blue
                }

                if (player.BoughtF16Stage3Speed)
                {
                    modificationPanels.Stage3SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Speed modification box to blue
                }

                if (player.BoughtF16Stage4Speed)
                {
                    modificationPanels.Stage4SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Speed modification box to blue
                }

                if (player.BoughtF16Stage5Speed)
                {
                    modificationPanels.Stage5SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Speed modification box to blue
                }



                // Handling stages for the F16 are each tested on their own flag, so a bought Stage
                // 3 is blue even when Stage 2 is not.
                if (player.BoughtF16Stage1Handling)
                {
                    modificationPanels.Stage1HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Handling modification box to blue
                }

                if (player.BoughtF16Stage2Handling)
                {
                    modificationPanels.Stage2HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Handling modification box to blue
                }

                if (player.BoughtF16Stage3Handling)
                {
                    modificationPanels.Stage3HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Handling modification box to blue
                }

                if (player.BoughtF16Stage4Handling)
                {
                    modificationPanels.Stage4HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Handling modification box to blue
                }

                if (player.BoughtF16Stage5Handling)
                {
                    modificationPanels.Stage5HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Handling modification box to blue
                }



                if (player.BoughtF16Stage1BoostPower)
                {
                    modificationPanels.Stage1BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1BoostPower modification box to blue
                }

                if (player.BoughtF16Stage2BoostPower)
                {
                    modificationPanels.Stage2BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2BoostPower modification box to blue
                }

                if (player.BoughtF16Stage3BoostPower)
                {
                    modificationPanels.Stage3BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3BoostPower modification box to blue
                }

                if (player.BoughtF16Stage4BoostPower)
                {
                    modificationPanels.Stage4BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4BoostPower modification box to blue
                }

                if (player.BoughtF16Stage5BoostPower)
                {
                    modificationPanels.Stage5BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5BoostPower modification box to blue
                }



                // The acceleration blocks have no blank lines between them but remain five
                // separate ifs, each painting its box on its own flag.
                if (player.BoughtF16Stage1Acceleration)
                {
                    modificationPanels.Stage1AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Acceleration modification box to blue
                }
                if (player.BoughtF16Stage2Acceleration)
                {
                    modificationPanels.Stage2AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Acceleration modification box to blue
                }
                if (player.BoughtF16Stage3Acceleration)
                {
                    modificationPanels.Stage3AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Acceleration modification box to blue
                }
                if (player.BoughtF16Stage4Acceleration)
                {
                    modificationPanels.Stage4AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Acceleration modification box to blue
                }
                if (player.BoughtF16Stage5Acceleration)
                {
                    modificationPanels.Stage5AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Acceleration modification box to blue
                }




                //////////////////////////////////////////////////  <--- END



                /// SPEED UPGRADE HIGHLIGHT SYSTEM

                if (loadJson.Total >= F16FirstStageUpgradePrice && !player.BoughtF16Stage1Speed) // If the amount of coins is greater than or equal to the price of the Stage1Speed modification box, and the player doesn't have it...
                {
                    // F16 thresholds come from the F16 price fields. Example: Stage 1 unbought and
                    // Total at least F16FirstStageUpgradePrice turns Stage 1 green and skips the
                    // rest of the speed chain.
                    modificationPanels.Stage1SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16SecondStageUpgradePrice && !player.BoughtF16Stage2Speed) // If the amount of coins is greater than or equal to the price of the Stage2Speed modification box, and the player doesn't have it...
                {
                    // Reached when Stage 1 is bought or Total is below F16FirstStageUpgradePrice.
                    // Example: Stage 1 bought, Stage 2 not, and Total at least
                    // F16SecondStageUpgradePrice gives Stage 2 green.
                    modificationPanels.Stage2SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ThirdStageUpgradePrice && !player.BoughtF16Stage3Speed) // If the amount of coins is greater than or equal to the price of the Stage3Speed modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ForthStageUpgradePrice && !player.BoughtF16Stage4Speed) // If the amount of coins is greater than or equal to the price of the Stage4Speed modification box, and the player doesn't have it...
                {
                    // Example: Stages 1 to 3 bought, Stage 4 unbought, and Total at least
                    // F16ForthStageUpgradePrice gives Stage 4 green; Stage 5 is then not tested.
                    modificationPanels.Stage4SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16FifthStageUpgradePrice && !player.BoughtF16Stage5Speed) // If the amount of coins is greater than or equal to the price of the Stage5Speed modification box, and the player doesn't have it...
                {
                    // Only reached once the four earlier links fail; with all five F16 speed
                    // stages bought, nothing in this row is green.
                    modificationPanels.Stage5SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }


                /// HANDLING UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////////

                if (loadJson.Total >= F16FirstStageUpgradePrice && !player.BoughtF16Stage1Handling) // If the amount of coins is greater than or equal to the price of the Stage1Handling modification box, and the player doesn't have it...
                {
                    // This is a separate chain, so handling can turn a box green in the same call
                    // as speed.
                    modificationPanels.Stage1HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16SecondStageUpgradePrice && !player.BoughtF16Stage2Handling) // If the amount of coins is greater than or equal to the price of the Stage2Handling modification box, and the player doesn't have it...
                {
                    // Example: Handling Stage 1 bought, Total below F16SecondStageUpgradePrice.
                    // This link fails, and the later links are tested against their own prices,
                    // each needing its stage unbought.
                    modificationPanels.Stage2HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ThirdStageUpgradePrice && !player.BoughtF16Stage3Handling) // If the amount of coins is greater than or equal to the price of the Stage3Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ForthStageUpgradePrice && !player.BoughtF16Stage4Handling) // If the amount of coins is greater than or equal to the price of the Stage4Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16FifthStageUpgradePrice && !player.BoughtF16Stage5Handling) // If the amount of coins is greater than or equal to the price of the Stage5Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }



                /// BOOST POWER UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////

                if (loadJson.Total >= F16FirstStageUpgradePrice && !player.BoughtF16Stage1BoostPower) // If the amount of coins is greater than or equal to the price of the Stage1BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage1BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16SecondStageUpgradePrice && !player.BoughtF16Stage2BoostPower) // If the amount of coins is greater than or equal to the price of the Stage2BoostPower modification box, and the player doesn't have it...
                {
                    // The boost chain reads the same Total as the other F16 chains, so one
                    // affordable stage here and one in speed are both shown green together.
                    modificationPanels.Stage2BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ThirdStageUpgradePrice && !player.BoughtF16Stage3BoostPower) // If the amount of coins is greater than or equal to the price of the Stage3BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ForthStageUpgradePrice && !player.BoughtF16Stage4BoostPower) // If the amount of coins is greater than or equal to the price of the Stage4BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16FifthStageUpgradePrice && !player.BoughtF16Stage5BoostPower) // If the amount of coins is greater than or equal to the price of the Stage5BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }


                /// ACCELERATION UPGRADE HIGHLIGHT SYSTEM ////////////////////////////////////

                if (loadJson.Total >= F16FirstStageUpgradePrice && !player.BoughtF16Stage1Acceleration) // If the amount of coins is greater than or equal to the price of the Stage1Acceleration modification box, and the player doesn't have it...
                {
                    // Last F16 chain; at its end the icon is true only if an F16 row found an
                    // affordable unbought stage.
                    modificationPanels.Stage1AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16SecondStageUpgradePrice && !player.BoughtF16Stage2Acceleration) // If the amount of coins is greater than or equal to the price of the Stage2Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ThirdStageUpgradePrice && !player.BoughtF16Stage3Acceleration) // If the amount of coins is greater than or equal to the price of the Stage3Acceleration modification box, and the player doesn't have it...
                {
                    // Example: Acceleration Stages 1 and 2 bought, Stage 3 not, and Total at least
                    // F16ThirdStageUpgradePrice gives Stage 3 green.
                    modificationPanels.Stage3AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16ForthStageUpgradePrice && !player.BoughtF16Stage4Acceleration) // If the amount of coins is greater than or equal to the price of the Stage4Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= F16FifthStageUpgradePrice && !player.BoughtF16Stage5Acceleration) // If the amount of coins is greater than or equal to the price of the Stage5Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Acceleration modification box, it shows that the player can afford it, and can buy it
                    // Reached for Stage 5 only when Stages 1 to 4 fail their tests. Once all five
                    // acceleration stages are bought, no F16 acceleration box is green.
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                //////////////////////////////////////////////////  <--- END
            }
        }

        else if (loadJson.UnlockedF16 == false && planeSelection.selectedPlane == 2) // If the F16 model isn't unlocked, and the plane Selection in the Start Screen is set to the F16...
        {
            // Runs for a locked, selected F16 regardless of panel visibility. These three lines
            // come in a different order from the P47 branch, which has no effect because each acts
            // on a separate control.
            modificationPanels.ColorUnderline.gameObject.SetActive(value: false); // Disables the line under the color text in the modification panel
            // Deactivating the picker's GameObject also hides anything parented under it.
            modificationPanels.ColorChangePanel.gameObject.SetActive(value: false); // Disables the color picker panel
            // Only the component is disabled here; the GameObject it sits on stays active.
            modificationPanels.ColorBackground.enabled = false; // Disables the color background of the modification boxes
        }





        // JET section, index 3, last of the four. Like the F16 and P47, it recolours only when its
        // unlock flag is true, and hides the colour controls when that flag is false and the JET
        // is selected.
        if (loadJson.UnlockedJET == true) // If the JET model has been unlocked, if it is true...
        {

            // Same panel-and-index test as the other planes. Since selectedPlane holds one value,
            // at most one of the four inner blocks runs per call.
            if (planeSelection.showPanels.ShowsCustomizationPanel && planeSelection.selectedPlane == 3) // If the Modifications Panel is showing, and the JET plane is selected...
            {
                // Cleared for the JET only. If the selected index matches none of 0 to 3, no
                // section clears or sets the icon and it keeps its old value.
                UpgradesAvailableIcon.enabled = false; // Disable the "Upgrades Available" icon

                // Reads the JET flags on player and paints the shared speed boxes from them.
                if (player.BoughtJETStage1Speed)
                {
                    modificationPanels.Stage1SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Speed modification box to blue
                }

                if (player.BoughtJETStage2Speed)
                {
                    modificationPanels.Stage2SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Speed modification box to blue
                }

                if (player.BoughtJETStage3Speed)
                {
                    modificationPanels.Stage3SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Speed modification box to blue
                }

                if (player.BoughtJETStage4Speed)
                {
                    modificationPanels.Stage4SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Speed modification box to blue
                }

                if (player.BoughtJETStage5Speed)
                {
                    modificationPanels.Stage5SpeedBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Speed modification box to blue
                }



                if (player.BoughtJETStage1Handling)
                {
                    modificationPanels.Stage1HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Handling modification box to blue
                }

                if (player.BoughtJETStage2Handling)
                {
                    modificationPanels.Stage2HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Handling modification box to blue
                }

                if (player.BoughtJETStage3Handling)
                {
                    modificationPanels.Stage3HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Handling modification box to blue
                }

                if (player.BoughtJETStage4Handling)
                {
                    modificationPanels.Stage4HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Handling modification box to blue
                }

                if (player.BoughtJETStage5Handling)
                {
                    modificationPanels.Stage5HandlingBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Handling modification box to blue
                }



                // Boost Power stages for the JET are painted from their own flags, independent of
                // the JET's other rows.
                if (player.BoughtJETStage1BoostPower)
                {
                    modificationPanels.Stage1BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1BoostPower modification box to blue
                }

                if (player.BoughtJETStage2BoostPower)
                {
                    modificationPanels.Stage2BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2BoostPower modification box to blue
                }

                if (player.BoughtJETStage3BoostPower)
                {
                    modificationPanels.Stage3BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3BoostPower modification box to blue
                }

                if (player.BoughtJETStage4BoostPower)
                {
                    modificationPanels.Stage4BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4BoostPower modification box to blue
                }

                if (player.BoughtJETStage5BoostPower)
                {
                    modificationPanels.Stage5BoostPowerBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5BoostPower modification box to blue
                }



                if (player.BoughtJETStage1Acceleration)
                {
                    modificationPanels.Stage1AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage1Acceleration modification box to blue
                }
                if (player.BoughtJETStage2Acceleration)
                {
                    modificationPanels.Stage2AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage2Acceleration modification box to blue
                }
                if (player.BoughtJETStage3Acceleration)
                {
                    modificationPanels.Stage3AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage3Acceleration modification box to blue
                }
                if (player.BoughtJETStage4Acceleration)
                {
                    modificationPanels.Stage4AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage4Acceleration modification box to blue
                }
                if (player.BoughtJETStage5Acceleration)
                {
                    modificationPanels.Stage5AccelerationBox.color = new Color32(35, 128, 255, 255); // Set the selectedColor of the Stage5Acceleration modification box to blue
                }




                //////////////////////////////////////////////////  <--- END



                /// SPEED UPGRADE HIGHLIGHT SYSTEM

                if (loadJson.Total >= JETFirstStageUpgradePrice && !player.BoughtJETStage1Speed) // If the amount of coins is greater than or equal to the price of the Stage1Speed modification box, and the player doesn't have it...
                {
                    // JET thresholds come from the JET price fields. Each link needs Total at or
                    // above its price and its stage unbought, and the first such link wins.
                    modificationPanels.Stage1SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETSecondStageUpgradePrice && !player.BoughtJETStage2Speed) // If the amount of coins is greater than or equal to the price of the Stage2Speed modification box, and the player doesn't have it...
                {
                    // Example: Stage 1 bought, Stage 2 not, and Total at least
                    // JETSecondStageUpgradePrice gives Stage 2 green.
                    modificationPanels.Stage2SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETThirdStageUpgradePrice && !player.BoughtJETStage3Speed) // If the amount of coins is greater than or equal to the price of the Stage3Speed modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETForthStageUpgradePrice && !player.BoughtJETStage4Speed) // If the amount of coins is greater than or equal to the price of the Stage4Speed modification box, and the player doesn't have it...
                {
                    // Example: Stage 1 unbought with Total at least JETFirstStageUpgradePrice
                    // means this Stage 4 link is never reached, whatever the later flags hold.
                    modificationPanels.Stage4SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETFifthStageUpgradePrice && !player.BoughtJETStage5Speed) // If the amount of coins is greater than or equal to the price of the Stage5Speed modification box, and the player doesn't have it...
                {
                    // With all five JET speed stages bought every link fails on its flag, so no
                    // speed box goes green and the speed row leaves the icon alone.
                    modificationPanels.Stage5SpeedBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Speed modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }


                /// HANDLING UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////////

                if (loadJson.Total >= JETFirstStageUpgradePrice && !player.BoughtJETStage1Handling) // If the amount of coins is greater than or equal to the price of the Stage1Handling modification box, and the player doesn't have it...
                {
                    // Handling chain for the JET, evaluated independently of the speed chain
                    // before it.
                    modificationPanels.Stage1HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETSecondStageUpgradePrice && !player.BoughtJETStage2Handling) // If the amount of coins is greater than or equal to the price of the Stage2Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETThirdStageUpgradePrice && !player.BoughtJETStage3Handling) // If the amount of coins is greater than or equal to the price of the Stage3Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETForthStageUpgradePrice && !player.BoughtJETStage4Handling) // If the amount of coins is greater than or equal to the price of the Stage4Handling modification box, and the player doesn't have it...
                {
                    // Example: Handling Stages 1 to 3 bought and Total at least
                    // JETForthStageUpgradePrice with Stage 4 unbought gives Stage 4 green.
                    modificationPanels.Stage4HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETFifthStageUpgradePrice && !player.BoughtJETStage5Handling) // If the amount of coins is greater than or equal to the price of the Stage5Handling modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5HandlingBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Handling modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }



                /// BOOST POWER UPGRADE HIGHLIGHT SYSTEM /////////////////////////////////

                if (loadJson.Total >= JETFirstStageUpgradePrice && !player.BoughtJETStage1BoostPower) // If the amount of coins is greater than or equal to the price of the Stage1BoostPower modification box, and the player doesn't have it...
                {
                    // Total is only compared here, so the JET can have one green box in each of
                    // its four rows at once.
                    modificationPanels.Stage1BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETSecondStageUpgradePrice && !player.BoughtJETStage2BoostPower) // If the amount of coins is greater than or equal to the price of the Stage2BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETThirdStageUpgradePrice && !player.BoughtJETStage3BoostPower) // If the amount of coins is greater than or equal to the price of the Stage3BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETForthStageUpgradePrice && !player.BoughtJETStage4BoostPower) // If the amount of coins is greater than or equal to the price of the Stage4BoostPower modification box, and the player doesn't have it...
                {
                    // Reached only after the first three boost links fail, each on its price or
                    // its bought flag.
                    modificationPanels.Stage4BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETFifthStageUpgradePrice && !player.BoughtJETStage5BoostPower) // If the amount of coins is greater than or equal to the price of the Stage5BoostPower modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5BoostPowerBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5BoostPower modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }


                /// ACCELERATION UPGRADE HIGHLIGHT SYSTEM ////////////////////////////////////

                if (loadJson.Total >= JETFirstStageUpgradePrice && !player.BoughtJETStage1Acceleration) // If the amount of coins is greater than or equal to the price of the Stage1Acceleration modification box, and the player doesn't have it...
                {
                    // Final colouring chain of the method; after it, the icon for the JET reflects
                    // whether any of its rows has an affordable unbought stage.
                    modificationPanels.Stage1AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage1Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETSecondStageUpgradePrice && !player.BoughtJETStage2Acceleration) // If the amount of coins is greater than or equal to the price of the Stage2Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage2AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage2Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETThirdStageUpgradePrice && !player.BoughtJETStage3Acceleration) // If the amount of coins is greater than or equal to the price of the Stage3Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage3AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage3Acceleration modification box, it shows that the player can afford it, and can buy it
                    // Example: Acceleration Stages 1 and 2 bought, Stage 3 not, and Total at least
                    // JETThirdStageUpgradePrice gives Stage 3 green; Stages 4 and 5 are not
                    // tested.
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETForthStageUpgradePrice && !player.BoughtJETStage4Acceleration) // If the amount of coins is greater than or equal to the price of the Stage4Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage4AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage4Acceleration modification box, it shows that the player can afford it, and can buy it
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                else if (loadJson.Total >= JETFifthStageUpgradePrice && !player.BoughtJETStage5Acceleration) // If the amount of coins is greater than or equal to the price of the Stage5Acceleration modification box, and the player doesn't have it...
                {
                    modificationPanels.Stage5AccelerationBox.color = new Color32(0, 220, 0, 255); // Highlight the Stage5Acceleration modification box, it shows that the player can afford it, and can buy it
                    // As with every row, Stage 5 can turn green only after Stages 1 to 4 have each
                    // failed their link.
                    UpgradesAvailableIcon.enabled = true; // Enable the "Upgrades Available" icon
                }

                //////////////////////////////////////////////////  <--- END
            }
        }

        else if (loadJson.UnlockedJET == false && planeSelection.selectedPlane == 3) // If the JET model isn't unlocked, and the plane Selection in the Start Screen is set to the JET...
        {
            // Reached for a locked, selected JET. As with the other locked branches, the
            // customization panel flag isn't checked.
            modificationPanels.ColorUnderline.gameObject.SetActive(value: false); // Disables the line under the color text in the modification panel
            // Hides the colour picker by deactivating its GameObject along with any children.
            modificationPanels.ColorChangePanel.gameObject.SetActive(value: false); // Disables the color picker panel
            // Disables only the background component; this branch leaves the box colours and the
            // icon as they were.
            modificationPanels.ColorBackground.enabled = false; // Disables the color background of the modification boxes
        }

    }









}
