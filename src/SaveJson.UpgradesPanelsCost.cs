/*
 * Refreshes the upgrade shop for the selected plane and whichever of the speed, handling, boost
 * power and acceleration panels is active in the hierarchy. A matching block writes fixed step and
 * price labels and resets all five stage outlines to translucent black. It then turns a stage
 * green when loadJson.Total covers that plane's stage price and the stage is unbought, or blue
 * once player holds its bought flag. Stage N+1 is examined only after stage N is bought. All
 * purchase buttons are re-enabled first, and one is hidden only when its fifth stage is bought.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class SaveJson : MonoBehaviour
{
    /// <summary>
    /// Rebuilds everything from current data on each call and overwrites every label, outline
    /// colour and button state it touches, so repeated calls with unchanged data give the same
    /// screen. Sixteen independent if blocks, not an else chain, pair selectedPlane 0 to 3 with one
    /// of four panels, and every block whose panel is active runs. If selectedPlane is outside 0 to
    /// 3 or no upgrade panel is active, only the four SetActive(true) calls below have any effect.
    /// </summary>
    public void UpgradesPanelsCost()
    {
        // Re-enabling every purchase button first is what lets a hidden button come back. The
        // blocks below only ever hide a button, so without this reset a button hidden after
        // finishing one plane's upgrades would stay hidden on a plane with stages still to buy.
        SpeedPurchaseButton.gameObject.SetActive(true);
        HandlingPurchaseButton.gameObject.SetActive(true);
        BoostPowerPurchaseButton.gameObject.SetActive(true);
        // All four are re-enabled even though a block only touches the button of its own panel, so
        // the buttons of panels whose block does not run are always left visible.
        AccelerationPurchaseButton.gameObject.SetActive(true);

        // Runs for selectedPlane 0 with the speed panel active in the hierarchy, which is true
        // only when the panel and all of its parents are active. Every price test here reads the
        // SPP price fields, and every bought flag is a player.BoughtSPP...Speed field.
        if (planeSelection.selectedPlane == 0 && modificationPanels.AddSpeedPanel.activeInHierarchy == true)
        {
            // Step labels are literal strings rising by 8 per stage, from +8 to +40; the method
            // never reads them back, so they affect display only.
            Stage1SpeedButtonText.text = "+8";
            Stage2SpeedButtonText.text = "+16";
            Stage3SpeedButtonText.text = "+24";
            Stage4SpeedButtonText.text = "+32";
            Stage5SpeedButtonText.text = "+40";

            // Price labels are literal strings and are not the values the checks below compare
            // against; those are the SPP...StageUpgradePrice fields. Changing a price therefore
            // means changing both for the label and the green highlight to agree.
            Stage1SpeedCostButtonText.text = "500";
            Stage2SpeedCostButtonText.text = "1000";
            Stage3SpeedCostButtonText.text = "2000";
            Stage4SpeedCostButtonText.text = "3500";
            Stage5SpeedCostButtonText.text = "5500";

            // All five outlines start each call as translucent black, alpha 220 of 255, the look
            // for a stage that is neither bought nor affordable. Any stage the checks below do not
            // recolour keeps it. Without this reset, a stage turned green by an earlier call would
            // stay green after Total fell below its price.
            Stage1SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage2SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage3SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage4SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage5SpeedOutline.color = new Color32(0, 0, 0, 220);

            // Stage 1 has no prerequisite, so it is the only stage tested without first checking
            // an earlier bought flag. The comparison is >=, so an exact balance is enough: if
            // SPPFirstStageUpgradePrice held 500, Total 499 would leave the outline black and
            // Total 500 would turn it green.
            if (loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1Speed == false)
            {
                // Opaque green marks a stage that is unbought and affordable right now.
                Stage1SpeedOutline.color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtSPPStage1Speed == true)
            {
                // Opaque blue marks a bought stage and is chosen whatever Total is, so an owned
                // stage stays blue even with no money left. An unbought stage the player cannot
                // afford matches neither branch and keeps the black reset colour.
                Stage1SpeedOutline.color = new Color32(32, 128, 255, 255);
            }


            // Stage 2 is looked at only once stage 1 is bought. While BoughtSPPStage1Speed is
            // false, stage 2 stays black even if Total would cover its price, which is how the
            // panel shows stages as locked until they are bought in order.
            if (player.BoughtSPPStage1Speed == true)
            {
                // Same affordability rule as stage 1, now against SPPSecondStageUpgradePrice. With
                // stage 1 bought, stage 2 unbought and Total at least that price, the outline goes
                // green; with Total below it, the outline stays black.
                if (loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2Speed == false)
                {
                    Stage2SpeedOutline.color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtSPPStage2Speed == true)
                {
                    // Blue here requires both BoughtSPPStage1Speed and BoughtSPPStage2Speed,
                    // because this branch sits inside the stage 1 gate.
                    Stage2SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Each gate tests only the previous stage's flag, not the whole chain, so stage 3 is
            // judged from BoughtSPPStage2Speed alone.
            if (player.BoughtSPPStage2Speed == true)
            {
                // Example: stages 1 and 2 bought, stage 3 unbought and Total at least
                // SPPThirdStageUpgradePrice give blue, blue, green, black, black across the five
                // outlines.
                if (loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3Speed == false)
                {
                    Stage3SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage3Speed == true)
                {
                    Stage3SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 4 is gated by BoughtSPPStage3Speed and tested against
            // SPPForthStageUpgradePrice with the same >= rule.
            if (player.BoughtSPPStage3Speed == true)
            {
                if (loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4Speed == false)
                {
                    Stage4SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage4Speed == true)
                {
                    Stage4SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // The stage 5 branch also decides whether the speed purchase button stays visible, so
            // it is the only part of this block with an effect beyond colours.
            if (player.BoughtSPPStage4Speed == true)
            {
                // An unbought stage 5 with enough Total goes green and leaves SpeedPurchaseButton
                // active from the reset at the top.
                if (loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5Speed == false)
                {
                    Stage5SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage5Speed == true)
                {
                    // SpeedPurchaseButton is hidden only here, when BoughtSPPStage4Speed and
                    // BoughtSPPStage5Speed are both true. Example: all five bought gives five blue
                    // outlines and no button; four bought with Total short of the fifth price
                    // gives four blue, one black and a visible button.
                    SpeedPurchaseButton.gameObject.SetActive(false);
                    // The fifth outline turns blue in the same branch, so a fully upgraded speed
                    // panel shows five blue outlines.
                    Stage5SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Same layout as the selectedPlane 0 speed block, but for selectedPlane 1, whose tests
        // read the P47 price fields and player.BoughtP47...Speed flags. Only one of the four speed
        // blocks can run per call, since selectedPlane holds one value.
        if (planeSelection.selectedPlane == 1 && modificationPanels.AddSpeedPanel.activeInHierarchy == true)
        {
            // Speed step labels are identical for every plane; only prices and flags differ
            // between the four speed blocks.
            Stage1SpeedButtonText.text = "+8";
            Stage2SpeedButtonText.text = "+16";
            Stage3SpeedButtonText.text = "+24";
            Stage4SpeedButtonText.text = "+32";
            Stage5SpeedButtonText.text = "+40";

            // Each plane's price labels are the previous plane's list shifted two places.
            // selectedPlane 0 shows 500, 1000, 2000, 3500, 5500, while selectedPlane 1 starts at
            // 2000 and ends at 17000, so its first stage costs what plane 0's third does.
            Stage1SpeedCostButtonText.text = "2000";
            Stage2SpeedCostButtonText.text = "3500";
            Stage3SpeedCostButtonText.text = "5500";
            Stage4SpeedCostButtonText.text = "10000";
            Stage5SpeedCostButtonText.text = "17000";

            // Resetting here matters when the player switches from plane 0 to plane 1 while the
            // panel is open. The outlines are the same objects for every plane, and without the
            // reset, colours computed for plane 0 would carry over.
            Stage1SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage2SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage3SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage4SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage5SpeedOutline.color = new Color32(0, 0, 0, 220);

            // Tested against P47FirstStageUpgradePrice rather than the label, so the shown 2000
            // and the real threshold stay in step only if both are kept equal.
            if (loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1Speed == false)
            {
                Stage1SpeedOutline.color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtP47Stage1Speed == true)
            {
                
                // Blue comes from BoughtP47Stage1Speed alone; SPP purchases of the same stage do
                // not colour this plane's outlines, as each plane has its own flags.
                Stage1SpeedOutline.color = new Color32(32, 128, 255, 255);
            }


            // Progress on plane 1 is gated by plane 1's own flags, so buying SPP stages never
            // unlocks P47 stages here.
            if (player.BoughtP47Stage1Speed == true)
            {
                // Example: BoughtP47Stage1Speed true, stage 2 unbought and Total equal to
                // P47SecondStageUpgradePrice give a green stage 2, since equality passes >=.
                if (loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2Speed == false)
                {
                    Stage2SpeedOutline.color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtP47Stage2Speed == true)
                {
                    Stage2SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 3 for plane 1 opens only after BoughtP47Stage2Speed; the stage 4 and 5 gates
            // below repeat the pattern one stage further each.
            if (player.BoughtP47Stage2Speed == true)
            {
                if (loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3Speed == false)
                {
                    Stage3SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage3Speed == true)
                {
                    Stage3SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 4 for plane 1 opens after BoughtP47Stage3Speed and compares Total against
            // P47ForthStageUpgradePrice.
            if (player.BoughtP47Stage3Speed == true)
            {
                if (loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4Speed == false)
                {
                    Stage4SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage4Speed == true)
                {
                    Stage4SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 5 check for plane 1, which also decides the speed button's visibility.
            if (player.BoughtP47Stage4Speed == true)
            {
                // If stage 5 is unbought and unaffordable, neither branch runs, so the outline
                // keeps the black reset colour and the button stays visible.
                if (loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5Speed == false)
                {
                    Stage5SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage5Speed == true)
                {
                    // Hides the speed purchase button once P47 speed stage 5 is bought; the reset
                    // at the top of the next call brings it back before this test is repeated.
                    SpeedPurchaseButton.gameObject.SetActive(false);
                    Stage5SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // selectedPlane 2 speed block, reading F16 price fields and player.BoughtF16...Speed
        // flags; its labels run from 5500 to 40000, two places further along the shared sequence
        // than plane 1's.
        if (planeSelection.selectedPlane == 2 && modificationPanels.AddSpeedPanel.activeInHierarchy == true)
        {
            Stage1SpeedButtonText.text = "+8";
            Stage2SpeedButtonText.text = "+16";
            Stage3SpeedButtonText.text = "+24";
            Stage4SpeedButtonText.text = "+32";
            Stage5SpeedButtonText.text = "+40";

            // 5500 here equals plane 0's fifth-stage label and plane 1's third, following the
            // shift-by-two pattern.
            Stage1SpeedCostButtonText.text = "5500";
            Stage2SpeedCostButtonText.text = "10000";
            Stage3SpeedCostButtonText.text = "17000";
            Stage4SpeedCostButtonText.text = "25000";
            Stage5SpeedCostButtonText.text = "40000";

            // Outline reset for plane 2; every speed block repeats it, so the outcome never
            // depends on which block ran on the previous call.
            Stage1SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage2SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage3SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage4SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage5SpeedOutline.color = new Color32(0, 0, 0, 220);

            // F16FirstStageUpgradePrice is the only threshold for stage 1 here; Total is read from
            // loadJson at each test, so the panel reflects the balance at the moment of the call.
            if (loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1Speed == false)
            {
                Stage1SpeedOutline.color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtF16Stage1Speed == true)
            {
                // Owned stage, shown blue whether or not Total would still cover it.
                Stage1SpeedOutline.color = new Color32(32, 128, 255, 255);
            }


            // Stage 2 stays black unless BoughtF16Stage1Speed is true, even with Total far above
            // every F16 price.
            if (player.BoughtF16Stage1Speed == true)
            {
                if (loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2Speed == false)
                {
                    Stage2SpeedOutline.color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtF16Stage2Speed == true)
                {
                    Stage2SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 3 for plane 2, gated by BoughtF16Stage2Speed.
            if (player.BoughtF16Stage2Speed == true)
            {
                if (loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3Speed == false)
                {
                    Stage3SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage3Speed == true)
                {
                    Stage3SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 4 uses the same gate-then-test pattern. For example, with stages 1 to 3 bought
            // and Total below F16ForthStageUpgradePrice, the outlines read blue, blue, blue,
            // black, black.
            if (player.BoughtF16Stage3Speed == true)
            {
                if (loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4Speed == false)
                {
                    Stage4SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage4Speed == true)
                {
                    Stage4SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Final F16 speed stage; only this check can hide SpeedPurchaseButton for plane 2.
            if (player.BoughtF16Stage4Speed == true)
            {
                if (loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5Speed == false)
                {
                    Stage5SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage5Speed == true)
                {
                    // Hidden only when BoughtF16Stage4Speed and BoughtF16Stage5Speed are both
                    // true.
                    SpeedPurchaseButton.gameObject.SetActive(false);
                    Stage5SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // selectedPlane 3 speed block, reading JET price fields and player.BoughtJET...Speed
        // flags. A selectedPlane of 4 or above matches no speed block, leaving the speed labels
        // and outlines as the previous call left them.
        if (planeSelection.selectedPlane == 3 && modificationPanels.AddSpeedPanel.activeInHierarchy == true)
        {
            Stage1SpeedButtonText.text = "+8";
            Stage2SpeedButtonText.text = "+16";
            Stage3SpeedButtonText.text = "+24";
            Stage4SpeedButtonText.text = "+32";
            Stage5SpeedButtonText.text = "+40";

            // The most expensive list, 17000 to 100000, again two places beyond plane 2's.
            Stage1SpeedCostButtonText.text = "17000";
            Stage2SpeedCostButtonText.text = "25000";
            Stage3SpeedCostButtonText.text = "40000";
            Stage4SpeedCostButtonText.text = "60000";
            Stage5SpeedCostButtonText.text = "100000";

            Stage1SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage2SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage3SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage4SpeedOutline.color = new Color32(0, 0, 0, 220);
            Stage5SpeedOutline.color = new Color32(0, 0, 0, 220);

            // With no stage bought and Total below this price, all five JET speed outlines end
            // black and the purchase button stays visible.
            if (loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1Speed == false)
            {
                Stage1SpeedOutline.color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtJETStage1Speed == true)
            {
                Stage1SpeedOutline.color = new Color32(32, 128, 255, 255);
            }


            // If BoughtJETStage1Speed is true but Total is below JETSecondStageUpgradePrice, stage
            // 1 shows blue and stage 2 stays black.
            if (player.BoughtJETStage1Speed == true)
            {
                if (loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2Speed == false)
                {
                    Stage2SpeedOutline.color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtJETStage2Speed == true)
                {
                    Stage2SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 3 for plane 3, gated by BoughtJETStage2Speed and priced by
            // JETThirdStageUpgradePrice.
            if (player.BoughtJETStage2Speed == true)
            {
                if (loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3Speed == false)
                {
                    Stage3SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage3Speed == true)
                {
                    Stage3SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 4 for plane 3 opens after BoughtJETStage3Speed and turns green at Total >=
            // JETForthStageUpgradePrice.
            if (player.BoughtJETStage3Speed == true)
            {
                if (loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4Speed == false)
                {
                    Stage4SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage4Speed == true)
                {
                    Stage4SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }

            // Last JET speed stage; its bought branch is the only way plane 3's speed button gets
            // hidden.
            if (player.BoughtJETStage4Speed == true)
            {
                if (loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5Speed == false)
                {
                    Stage5SpeedOutline.color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage5Speed == true)
                {
                    // Once all JET speed stages are bought the button disappears; any later call
                    // with a different plane or panel re-enables it at the top.
                    SpeedPurchaseButton.gameObject.SetActive(false);
                    Stage5SpeedOutline.color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Handling panel block for selectedPlane 0. It compares Total against the same
        // SPP...StageUpgradePrice fields as the speed block, so one price field sets stage N's
        // threshold for every upgrade type of this plane. The bought flags are separate per type,
        // such as BoughtSPPStage1Handling.
        if (planeSelection.selectedPlane == 0 && modificationPanels.AddHandlingPanel.activeInHierarchy == true)
        {
            // Handling step labels rise by 4 per stage, from +4 to +20, half the speed steps.
            Stage1HandlingButtonText.text = "+4";
            Stage2HandlingButtonText.text = "+8";
            Stage3HandlingButtonText.text = "+12";
            Stage4HandlingButtonText.text = "+16";
            Stage5HandlingButtonText.text = "+20";

            // Handling price labels match the speed labels for plane 0, in line with both blocks
            // reading the same SPP price fields.
            Stage1HandlingCostButtonText.text = "500";
            Stage2HandlingCostButtonText.text = "1000";
            Stage3HandlingCostButtonText.text = "2000";
            Stage4HandlingCostButtonText.text = "3500";
            Stage5HandlingCostButtonText.text = "5500";

            // Handling outlines are coloured through GetComponent<Image>(), so each outline object
            // must carry a UnityEngine.UI Image. GetComponent returns null otherwise, and the
            // assignment then throws and stops the rest of the method. The lookup is repeated on
            // every assignment, unlike the speed outlines, whose color is set directly.
            Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Stage 1 handling goes green when Total covers SPPFirstStageUpgradePrice and
            // BoughtSPPStage1Handling is false; buying speed stage 1 does not affect this, since a
            // different flag is read.
            if (loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1Handling == false)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtSPPStage1Handling == true)
            {
                // A bought handling stage shows blue even if Total is zero.
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            // Handling stage 2 unlocks only after BoughtSPPStage1Handling, independent of speed
            // progress. A player with all speed stages bought still sees handling stage 2 black
            // until handling stage 1 is bought.
            if (player.BoughtSPPStage1Handling == true)
            {
                // Example: handling stage 1 bought, stage 2 unbought and Total at least
                // SPPSecondStageUpgradePrice give blue then green.
                if (loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2Handling == false)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtSPPStage2Handling == true)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 3 handling opens after BoughtSPPStage2Handling.
            if (player.BoughtSPPStage2Handling == true)
            {
                if (loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3Handling == false)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage3Handling == true)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 4 follows the same gate, testing only the immediately preceding handling flag.
            if (player.BoughtSPPStage3Handling == true)
            {
                if (loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4Handling == false)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage4Handling == true)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 5 handling decides whether HandlingPurchaseButton stays on after the reset at
            // the top.
            if (player.BoughtSPPStage4Handling == true)
            {
                if (loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5Handling == false)
                {
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage5Handling == true)
                {
                    // HandlingPurchaseButton is hidden only when handling stages 4 and 5 are both
                    // marked bought for plane 0; the other three buttons are untouched by this
                    // block.
                    HandlingPurchaseButton.gameObject.SetActive(false);
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Handling block for selectedPlane 1, reading the P47 price fields shared with the P47
        // speed block and the BoughtP47...Handling flags.
        if (planeSelection.selectedPlane == 1 && modificationPanels.AddHandlingPanel.activeInHierarchy == true)
        {
            Stage1HandlingButtonText.text = "+4";
            Stage2HandlingButtonText.text = "+8";
            Stage3HandlingButtonText.text = "+12";
            Stage4HandlingButtonText.text = "+16";
            Stage5HandlingButtonText.text = "+20";

            // Prices 2000 to 17000, the same labels the P47 speed block shows.
            Stage1HandlingCostButtonText.text = "2000";
            Stage2HandlingCostButtonText.text = "3500";
            Stage3HandlingCostButtonText.text = "5500";
            Stage4HandlingCostButtonText.text = "10000";
            Stage5HandlingCostButtonText.text = "17000";

            // Resets the five handling outlines so colours from another plane do not carry over
            // when selectedPlane changes.
            Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Same >= rule: with P47FirstStageUpgradePrice equal to Total, the stage already shows
            // green.
            if (loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1Handling == false)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtP47Stage1Handling == true)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            // Handling stage 2 on plane 1 waits for BoughtP47Stage1Handling; the stages after it
            // chain the same way through stage 5.
            if (player.BoughtP47Stage1Handling == true)
            {
                if (loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2Handling == false)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtP47Stage2Handling == true)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage2Handling == true)
            {
                if (loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3Handling == false)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage3Handling == true)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage3Handling == true)
            {
                if (loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4Handling == false)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage4Handling == true)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Plane 1's final handling stage; a bought stage 5 hides the handling button.
            if (player.BoughtP47Stage4Handling == true)
            {
                if (loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5Handling == false)
                {
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage5Handling == true)
                {
                    // Hidden only when BoughtP47Stage4Handling and BoughtP47Stage5Handling are
                    // both true.
                    HandlingPurchaseButton.gameObject.SetActive(false);
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Handling block for selectedPlane 2, using F16 price fields and BoughtF16...Handling
        // flags.
        if (planeSelection.selectedPlane == 2 && modificationPanels.AddHandlingPanel.activeInHierarchy == true)
        {
            Stage1HandlingButtonText.text = "+4";
            Stage2HandlingButtonText.text = "+8";
            Stage3HandlingButtonText.text = "+12";
            Stage4HandlingButtonText.text = "+16";
            Stage5HandlingButtonText.text = "+20";

            // Labels 5500 to 40000, as for F16 speed.
            Stage1HandlingCostButtonText.text = "5500";
            Stage2HandlingCostButtonText.text = "10000";
            Stage3HandlingCostButtonText.text = "17000";
            Stage4HandlingCostButtonText.text = "25000";
            Stage5HandlingCostButtonText.text = "40000";

            Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Example: nothing bought and Total at least F16FirstStageUpgradePrice give green,
            // black, black, black, black; with Total below it, all five stay black.
            if (loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1Handling == false)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtF16Stage1Handling == true)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            // Stage 2 handling for plane 2 is gated by BoughtF16Stage1Handling, so a green stage 1
            // alone does not open stage 2; stage 1 must be bought first.
            if (player.BoughtF16Stage1Handling == true)
            {
                if (loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2Handling == false)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtF16Stage2Handling == true)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage2Handling == true)
            {
                if (loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3Handling == false)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage3Handling == true)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage3Handling == true)
            {
                if (loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4Handling == false)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage4Handling == true)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Plane 2 handling stage 5; the bought branch hides HandlingPurchaseButton.
            if (player.BoughtF16Stage4Handling == true)
            {
                if (loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5Handling == false)
                {
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage5Handling == true)
                {
                    // HandlingPurchaseButton stays hidden only until the next call's reset;
                    // whether it is hidden again depends on these flags at that time.
                    HandlingPurchaseButton.gameObject.SetActive(false);
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Handling block for selectedPlane 3, with JET price fields and BoughtJET...Handling
        // flags.
        if (planeSelection.selectedPlane == 3 && modificationPanels.AddHandlingPanel.activeInHierarchy == true)
        {
            Stage1HandlingButtonText.text = "+4";
            Stage2HandlingButtonText.text = "+8";
            Stage3HandlingButtonText.text = "+12";
            Stage4HandlingButtonText.text = "+16";
            Stage5HandlingButtonText.text = "+20";

            // Labels 17000 to 100000, matching the JET speed prices.
            Stage1HandlingCostButtonText.text = "17000";
            Stage2HandlingCostButtonText.text = "25000";
            Stage3HandlingCostButtonText.text = "40000";
            Stage4HandlingCostButtonText.text = "60000";
            Stage5HandlingCostButtonText.text = "100000";

            Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Stage 1 handling for JET turns green only when Total reaches
            // JETFirstStageUpgradePrice and the stage is unbought.
            if (loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1Handling == false)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtJETStage1Handling == true)
            {
                Stage1HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            if (player.BoughtJETStage1Handling == true)
            {
                if (loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2Handling == false)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtJETStage2Handling == true)
                {
                    Stage2HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 3 JET handling, gated by BoughtJETStage2Handling.
            if (player.BoughtJETStage2Handling == true)
            {
                if (loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3Handling == false)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage3Handling == true)
                {
                    Stage3HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtJETStage3Handling == true)
            {
                if (loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4Handling == false)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage4Handling == true)
                {
                    Stage4HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Final JET handling stage, reached only after BoughtJETStage4Handling is true.
            if (player.BoughtJETStage4Handling == true)
            {
                if (loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5Handling == false)
                {
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage5Handling == true)
                {
                    // Once hidden here, the handling button reappears when another plane is
                    // selected and the method runs again, because of the reset at the top.
                    HandlingPurchaseButton.gameObject.SetActive(false);
                    Stage5HandlingOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Boost power block for selectedPlane 0; prices come from the same SPP fields as speed and
        // handling, and flags from BoughtSPP...BoostPower.
        if (planeSelection.selectedPlane == 0 && modificationPanels.AddBoostPowerPanel.activeInHierarchy == true)
        {
            // Boost power labels use the same +4 steps as handling.
            Stage1BoostPowerButtonText.text = "+4";
            Stage2BoostPowerButtonText.text = "+8";
            Stage3BoostPowerButtonText.text = "+12";
            Stage4BoostPowerButtonText.text = "+16";
            Stage5BoostPowerButtonText.text = "+20";

            // Price labels 500 to 5500, identical to plane 0's other upgrade types.
            Stage1BoostPowerCostButtonText.text = "500";
            Stage2BoostPowerCostButtonText.text = "1000";
            Stage3BoostPowerCostButtonText.text = "2000";
            Stage4BoostPowerCostButtonText.text = "3500";
            Stage5BoostPowerCostButtonText.text = "5500";

            // Boost power outlines are also reset through GetComponent<Image>(), so, like the
            // handling outlines, these objects need an Image component.
            Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Stage 1 boost power is green when unbought and Total covers
            // SPPFirstStageUpgradePrice, blue when BoughtSPPStage1BoostPower is set, and otherwise
            // black.
            if (loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1BoostPower == false)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtSPPStage1BoostPower == true)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            // Stage 2 boost power waits for stage 1. A player who can afford all five prices still
            // sees only stage 1 green until it is bought, because later stages are gated by flags
            // rather than only by price.
            if (player.BoughtSPPStage1BoostPower == true)
            {
                if (loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2BoostPower == false)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtSPPStage2BoostPower == true)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtSPPStage2BoostPower == true)
            {
                if (loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3BoostPower == false)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage3BoostPower == true)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtSPPStage3BoostPower == true)
            {
                if (loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4BoostPower == false)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage4BoostPower == true)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Last boost power stage for plane 0; its bought branch hides the boost power button.
            if (player.BoughtSPPStage4BoostPower == true)
            {
                if (loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5BoostPower == false)
                {
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage5BoostPower == true)
                {
                    // BoostPowerPurchaseButton is hidden only when BoughtSPPStage4BoostPower and
                    // BoughtSPPStage5BoostPower are both true.
                    BoostPowerPurchaseButton.gameObject.SetActive(false);
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Boost power block for selectedPlane 1, using P47 price fields and BoughtP47...BoostPower
        // flags.
        if (planeSelection.selectedPlane == 1 && modificationPanels.AddBoostPowerPanel.activeInHierarchy == true)
        {
            Stage1BoostPowerButtonText.text = "+4";
            Stage2BoostPowerButtonText.text = "+8";
            Stage3BoostPowerButtonText.text = "+12";
            Stage4BoostPowerButtonText.text = "+16";
            Stage5BoostPowerButtonText.text = "+20";

            // Same 2000 to 17000 list as the other P47 blocks.
            Stage1BoostPowerCostButtonText.text = "2000";
            Stage2BoostPowerCostButtonText.text = "3500";
            Stage3BoostPowerCostButtonText.text = "5500";
            Stage4BoostPowerCostButtonText.text = "10000";
            Stage5BoostPowerCostButtonText.text = "17000";

            Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Example: Total at least P47FirstStageUpgradePrice with BoughtP47Stage1BoostPower
            // true gives blue, because the green branch also requires the stage to be unbought.
            if (loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1BoostPower == false)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtP47Stage1BoostPower == true)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            // Stage 2 boost power for plane 1 depends only on BoughtP47Stage1BoostPower.
            if (player.BoughtP47Stage1BoostPower == true)
            {
                if (loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2BoostPower == false)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtP47Stage2BoostPower == true)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage2BoostPower == true)
            {
                if (loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3BoostPower == false)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage3BoostPower == true)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage3BoostPower == true)
            {
                if (loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4BoostPower == false)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage4BoostPower == true)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage4BoostPower == true)
            {
                if (loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5BoostPower == false)
                {
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage5BoostPower == true)
                {
                    // Hides BoostPowerPurchaseButton once P47 boost power stage 5 is bought.
                    BoostPowerPurchaseButton.gameObject.SetActive(false);
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Boost power block for selectedPlane 2, using F16 price fields and BoughtF16...BoostPower
        // flags.
        if (planeSelection.selectedPlane == 2 && modificationPanels.AddBoostPowerPanel.activeInHierarchy == true)
        {
            Stage1BoostPowerButtonText.text = "+4";
            Stage2BoostPowerButtonText.text = "+8";
            Stage3BoostPowerButtonText.text = "+12";
            Stage4BoostPowerButtonText.text = "+16";
            Stage5BoostPowerButtonText.text = "+20";

            // Labels 5500 to 40000.
            Stage1BoostPowerCostButtonText.text = "5500";
            Stage2BoostPowerCostButtonText.text = "10000";
            Stage3BoostPowerCostButtonText.text = "17000";
            Stage4BoostPowerCostButtonText.text = "25000";
            Stage5BoostPowerCostButtonText.text = "40000";

            Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Stage 1 test for F16 boost power; equality with F16FirstStageUpgradePrice counts as
            // affordable.
            if (loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1BoostPower == false)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtF16Stage1BoostPower == true)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            if (player.BoughtF16Stage1BoostPower == true)
            {
                if (loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2BoostPower == false)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtF16Stage2BoostPower == true)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage2BoostPower == true)
            {
                if (loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3BoostPower == false)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage3BoostPower == true)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage3BoostPower == true)
            {
                if (loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4BoostPower == false)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage4BoostPower == true)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage4BoostPower == true)
            {
                if (loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5BoostPower == false)
                {
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage5BoostPower == true)
                {
                    // Hidden once BoughtF16Stage4BoostPower and BoughtF16Stage5BoostPower are both
                    // true.
                    BoostPowerPurchaseButton.gameObject.SetActive(false);
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Boost power block for selectedPlane 3, reading JET price fields and
        // BoughtJET...BoostPower flags.
        if (planeSelection.selectedPlane == 3 && modificationPanels.AddBoostPowerPanel.activeInHierarchy == true)
        {
            Stage1BoostPowerButtonText.text = "+4";
            Stage2BoostPowerButtonText.text = "+8";
            Stage3BoostPowerButtonText.text = "+12";
            Stage4BoostPowerButtonText.text = "+16";
            Stage5BoostPowerButtonText.text = "+20";

            // Labels 17000 to 100000.
            Stage1BoostPowerCostButtonText.text = "17000";
            Stage2BoostPowerCostButtonText.text = "25000";
            Stage3BoostPowerCostButtonText.text = "40000";
            Stage4BoostPowerCostButtonText.text = "60000";
            Stage5BoostPowerCostButtonText.text = "100000";

            Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // With nothing bought, the result for JET boost power hinges on this one test: stage 1
            // is green if Total reaches JETFirstStageUpgradePrice, and otherwise all five are
            // black.
            if (loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1BoostPower == false)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtJETStage1BoostPower == true)
            {
                Stage1BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            if (player.BoughtJETStage1BoostPower == true)
            {
                if (loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2BoostPower == false)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtJETStage2BoostPower == true)
                {
                    Stage2BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtJETStage2BoostPower == true)
            {
                if (loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3BoostPower == false)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage3BoostPower == true)
                {
                    Stage3BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtJETStage3BoostPower == true)
            {
                if (loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4BoostPower == false)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage4BoostPower == true)
                {
                    Stage4BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Final JET boost power stage, checked only after BoughtJETStage4BoostPower is true.
            if (player.BoughtJETStage4BoostPower == true)
            {
                if (loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5BoostPower == false)
                {
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage5BoostPower == true)
                {
                    // Hides the boost power button for plane 3 when its last stage is bought.
                    BoostPowerPurchaseButton.gameObject.SetActive(false);
                    Stage5BoostPowerOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Acceleration block for selectedPlane 0, the fourth upgrade type, again priced by the
        // shared SPP fields and tracked by BoughtSPP...Acceleration flags.
        if (planeSelection.selectedPlane == 0 && modificationPanels.AddAccelerationPanel.activeInHierarchy == true)
        {
            // Acceleration labels use +4 steps, as handling and boost power do.
            Stage1AccelerationButtonText.text = "+4";
            Stage2AccelerationButtonText.text = "+8";
            Stage3AccelerationButtonText.text = "+12";
            Stage4AccelerationButtonText.text = "+16";
            Stage5AccelerationButtonText.text = "+20";

            // Labels 500 to 5500.
            Stage1AccelerationCostButtonText.text = "500";
            Stage2AccelerationCostButtonText.text = "1000";
            Stage3AccelerationCostButtonText.text = "2000";
            Stage4AccelerationCostButtonText.text = "3500";
            Stage5AccelerationCostButtonText.text = "5500";

            // Acceleration outlines are also recoloured through their Image component.
            Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Acceleration stage 1 for plane 0 becomes green, blue or stays black by the same
            // rules as the other upgrade types.
            if (loadJson.Total >= SPPFirstStageUpgradePrice && player.BoughtSPPStage1Acceleration == false)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtSPPStage1Acceleration == true)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            // Stage 2 acceleration is gated by BoughtSPPStage1Acceleration, and each of stages 3
            // to 5 below is gated by the stage before it.
            if (player.BoughtSPPStage1Acceleration == true)
            {
                if (loadJson.Total >= SPPSecondStageUpgradePrice && player.BoughtSPPStage2Acceleration == false)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtSPPStage2Acceleration == true)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtSPPStage2Acceleration == true)
            {
                if (loadJson.Total >= SPPThirdStageUpgradePrice && player.BoughtSPPStage3Acceleration == false)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage3Acceleration == true)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtSPPStage3Acceleration == true)
            {
                if (loadJson.Total >= SPPForthStageUpgradePrice && player.BoughtSPPStage4Acceleration == false)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage4Acceleration == true)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Last acceleration stage for plane 0.
            if (player.BoughtSPPStage4Acceleration == true)
            {
                if (loadJson.Total >= SPPFifthStageUpgradePrice && player.BoughtSPPStage5Acceleration == false)
                {
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtSPPStage5Acceleration == true)
                {
                    // AccelerationPurchaseButton is hidden only once SPP acceleration stages 4 and
                    // 5 are both bought.
                    AccelerationPurchaseButton.gameObject.SetActive(false);
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Acceleration block for selectedPlane 1, with P47 price fields and
        // BoughtP47...Acceleration flags.
        if (planeSelection.selectedPlane == 1 && modificationPanels.AddAccelerationPanel.activeInHierarchy == true)
        {
            Stage1AccelerationButtonText.text = "+4";
            Stage2AccelerationButtonText.text = "+8";
            Stage3AccelerationButtonText.text = "+12";
            Stage4AccelerationButtonText.text = "+16";
            Stage5AccelerationButtonText.text = "+20";

            // Labels 2000 to 17000.
            Stage1AccelerationCostButtonText.text = "2000";
            Stage2AccelerationCostButtonText.text = "3500";
            Stage3AccelerationCostButtonText.text = "5500";
            Stage4AccelerationCostButtonText.text = "10000";
            Stage5AccelerationCostButtonText.text = "17000";

            Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Green requires an unbought stage 1 and Total at least P47FirstStageUpgradePrice.
            if (loadJson.Total >= P47FirstStageUpgradePrice && player.BoughtP47Stage1Acceleration == false)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtP47Stage1Acceleration == true)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            if (player.BoughtP47Stage1Acceleration == true)
            {
                if (loadJson.Total >= P47SecondStageUpgradePrice && player.BoughtP47Stage2Acceleration == false)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtP47Stage2Acceleration == true)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage2Acceleration == true)
            {
                if (loadJson.Total >= P47ThirdStageUpgradePrice && player.BoughtP47Stage3Acceleration == false)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage3Acceleration == true)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage3Acceleration == true)
            {
                if (loadJson.Total >= P47ForthStageUpgradePrice && player.BoughtP47Stage4Acceleration == false)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage4Acceleration == true)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtP47Stage4Acceleration == true)
            {
                if (loadJson.Total >= P47FifthStageUpgradePrice && player.BoughtP47Stage5Acceleration == false)
                {
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtP47Stage5Acceleration == true)
                {
                    // Hides the acceleration button once P47 acceleration stage 5 is bought.
                    AccelerationPurchaseButton.gameObject.SetActive(false);
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Acceleration block for selectedPlane 2, with F16 price fields and
        // BoughtF16...Acceleration flags.
        if (planeSelection.selectedPlane == 2 && modificationPanels.AddAccelerationPanel.activeInHierarchy == true)
        {
            Stage1AccelerationButtonText.text = "+4";
            Stage2AccelerationButtonText.text = "+8";
            Stage3AccelerationButtonText.text = "+12";
            Stage4AccelerationButtonText.text = "+16";
            Stage5AccelerationButtonText.text = "+20";

            // Labels 5500 to 40000.
            Stage1AccelerationCostButtonText.text = "5500";
            Stage2AccelerationCostButtonText.text = "10000";
            Stage3AccelerationCostButtonText.text = "17000";
            Stage4AccelerationCostButtonText.text = "25000";
            Stage5AccelerationCostButtonText.text = "40000";

            Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Stage 1 F16 acceleration uses the same threshold field as F16 speed, handling and
            // boost power stage 1.
            if (loadJson.Total >= F16FirstStageUpgradePrice && player.BoughtF16Stage1Acceleration == false)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtF16Stage1Acceleration == true)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            if (player.BoughtF16Stage1Acceleration == true)
            {
                if (loadJson.Total >= F16SecondStageUpgradePrice && player.BoughtF16Stage2Acceleration == false)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtF16Stage2Acceleration == true)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Example for F16 acceleration: stages 1 and 2 bought with Total below
            // F16ThirdStageUpgradePrice give blue, blue, black, black, black.
            if (player.BoughtF16Stage2Acceleration == true)
            {
                if (loadJson.Total >= F16ThirdStageUpgradePrice && player.BoughtF16Stage3Acceleration == false)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage3Acceleration == true)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage3Acceleration == true)
            {
                if (loadJson.Total >= F16ForthStageUpgradePrice && player.BoughtF16Stage4Acceleration == false)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage4Acceleration == true)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtF16Stage4Acceleration == true)
            {
                if (loadJson.Total >= F16FifthStageUpgradePrice && player.BoughtF16Stage5Acceleration == false)
                {
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtF16Stage5Acceleration == true)
                {
                    // Hidden when F16 acceleration stages 4 and 5 are both bought.
                    AccelerationPurchaseButton.gameObject.SetActive(false);
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }

        // Acceleration block for selectedPlane 3, the last of the sixteen blocks, with JET price
        // fields and BoughtJET...Acceleration flags.
        if (planeSelection.selectedPlane == 3 && modificationPanels.AddAccelerationPanel.activeInHierarchy == true)
        {
            Stage1AccelerationButtonText.text = "+4";
            Stage2AccelerationButtonText.text = "+8";
            Stage3AccelerationButtonText.text = "+12";
            Stage4AccelerationButtonText.text = "+16";
            Stage5AccelerationButtonText.text = "+20";

            // Labels 17000 to 100000.
            Stage1AccelerationCostButtonText.text = "17000";
            Stage2AccelerationCostButtonText.text = "25000";
            Stage3AccelerationCostButtonText.text = "40000";
            Stage4AccelerationCostButtonText.text = "60000";
            Stage5AccelerationCostButtonText.text = "100000";

            Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);
            Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 0, 0, 220);

            // Stage 1 JET acceleration, tested against JETFirstStageUpgradePrice.
            if (loadJson.Total >= JETFirstStageUpgradePrice && player.BoughtJETStage1Acceleration == false)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
            }

            else if (player.BoughtJETStage1Acceleration == true)
            {
                Stage1AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
            }


            if (player.BoughtJETStage1Acceleration == true)
            {
                if (loadJson.Total >= JETSecondStageUpgradePrice && player.BoughtJETStage2Acceleration == false)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }
                else if (player.BoughtJETStage2Acceleration == true)
                {
                    Stage2AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            // Stage 3 JET acceleration opens after BoughtJETStage2Acceleration.
            if (player.BoughtJETStage2Acceleration == true)
            {
                if (loadJson.Total >= JETThirdStageUpgradePrice && player.BoughtJETStage3Acceleration == false)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage3Acceleration == true)
                {
                    Stage3AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtJETStage3Acceleration == true)
            {
                if (loadJson.Total >= JETForthStageUpgradePrice && player.BoughtJETStage4Acceleration == false)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage4Acceleration == true)
                {
                    Stage4AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }

            if (player.BoughtJETStage4Acceleration == true)
            {
                // Example: stages 1 to 4 bought, stage 5 unbought and Total at least
                // JETFifthStageUpgradePrice give four blue outlines, a green fifth and a visible
                // button.
                if (loadJson.Total >= JETFifthStageUpgradePrice && player.BoughtJETStage5Acceleration == false)
                {
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(0, 180, 0, 255);
                }

                else if (player.BoughtJETStage5Acceleration == true)
                {
                    // Last place a button can be hidden; after this block the method ends, and the
                    // button states set here stand until the next call.
                    AccelerationPurchaseButton.gameObject.SetActive(false);
                    Stage5AccelerationOutline.GetComponent<Image>().color = new Color32(32, 128, 255, 255);
                }
            }
        }
    }
}
