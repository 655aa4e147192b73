/*
 * Runs the upgrade shop's purchases for four aircraft and keeps their stats in step with what the
 * player owns. Each BuyStage method uses the selected plane index (0 to 3) to choose that plane's
 * price for the stage, deducts it from player.Total and sets one purchase flag on player. Each
 * then calls three methods in a fixed order: Save writes the whole player object to Player.json,
 * SetStatsForAllPlanes rebuilds SPP, P47, F16 and JET stats from every purchase flag, and
 * SetStatsForPlayerPlane copies one plane's stats onto player. Purchase flags on player are the
 * only persisted source of upgrade state; the plane stat values are always derived from them
 * again.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public partial class SaveJson : MonoBehaviour
{
    /// <summary>
    /// Stage 2 boost for the selected plane; indexes 0, 1, 2 and 3 map to SPP, P47, F16 and JET.
    /// The price depends only on plane and stage number, so this costs the same as
    /// BuyStage2Acceleration on the same plane.
    /// </summary>
    public void BuyStage2BoostPower()
    {
        // Only one branch can match. Any index outside 0 to 3 deducts nothing and sets no flag,
        // but the Save and recompute calls below still run.
        if (planeSelection.selectedPlane == 0)
        {
            // The deduction is applied as given, with no comparison against the current Total.
            player.Total -= SPPSecondStageUpgradePrice;
            player.BoughtSPPStage2BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47SecondStageUpgradePrice;
            player.BoughtP47Stage2BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16SecondStageUpgradePrice;
            player.BoughtF16Stage2BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETSecondStageUpgradePrice;
            player.BoughtJETStage2BoostPower = true;
        }
        // Save serializes player as it is now, so the file gets the new Total and flag. The stat
        // fields it writes are still the ones copied by an earlier SetStatsForPlayerPlane call;
        // SetStatsForAllPlanes can rebuild them from the flags.
        Save();
        // Every plane's stats are recomputed, not just the selected one, because the flags alone
        // decide each value.
        SetStatsForAllPlanes();
        // This must follow SetStatsForAllPlanes, because it copies stats that the previous call
        // has just rebuilt.
        SetStatsForPlayerPlane();

    }
    /// <summary>
    /// Same flow as the stage 2 purchase, using each plane's ThirdStage price and Stage3BoostPower
    /// flag.
    /// </summary>
    public void BuyStage3BoostPower()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPThirdStageUpgradePrice;
            player.BoughtSPPStage3BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47ThirdStageUpgradePrice;
            player.BoughtP47Stage3BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16ThirdStageUpgradePrice;
            player.BoughtF16Stage3BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETThirdStageUpgradePrice;
            player.BoughtJETStage3BoostPower = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    /// <summary>
    /// Stage 4 uses the ForthStage price fields, named as they are declared, and the
    /// Stage4BoostPower flags.
    /// </summary>
    public void BuyStage4BoostPower()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPForthStageUpgradePrice;
            player.BoughtSPPStage4BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47ForthStageUpgradePrice;
            player.BoughtP47Stage4BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16ForthStageUpgradePrice;
            player.BoughtF16Stage4BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETForthStageUpgradePrice;
            player.BoughtJETStage4BoostPower = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    /// <summary>
    /// Last boost stage; once bought, SetStatsForAllPlanes gives that plane its top BoostPower no
    /// matter which lower flags are set.
    /// </summary>
    public void BuyStage5BoostPower()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPFifthStageUpgradePrice;
            player.BoughtSPPStage5BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47FifthStageUpgradePrice;
            player.BoughtP47Stage5BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16FifthStageUpgradePrice;
            player.BoughtF16Stage5BoostPower = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETFifthStageUpgradePrice;
            player.BoughtJETStage5BoostPower = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    /// <summary>
    /// First acceleration stage, charged at the plane's FirstStage price, the same price field
    /// every stage 1 purchase of that plane uses.
    /// </summary>
    public void BuyStage1Acceleration()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPFirstStageUpgradePrice;
            player.BoughtSPPStage1Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47FirstStageUpgradePrice;
            player.BoughtP47Stage1Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16FirstStageUpgradePrice;
            player.BoughtF16Stage1Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETFirstStageUpgradePrice;
            player.BoughtJETStage1Acceleration = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    /// <summary>
    /// Identical in shape to BuyStage2BoostPower, but sets the Stage2Acceleration flag; both draw
    /// on the same SecondStage price.
    /// </summary>
    public void BuyStage2Acceleration()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPSecondStageUpgradePrice;
            player.BoughtSPPStage2Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47SecondStageUpgradePrice;
            player.BoughtP47Stage2Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16SecondStageUpgradePrice;
            player.BoughtF16Stage2Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETSecondStageUpgradePrice;
            player.BoughtJETStage2Acceleration = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    public void BuyStage3Acceleration()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPThirdStageUpgradePrice;
            player.BoughtSPPStage3Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47ThirdStageUpgradePrice;
            player.BoughtP47Stage3Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16ThirdStageUpgradePrice;
            player.BoughtF16Stage3Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETThirdStageUpgradePrice;
            player.BoughtJETStage3Acceleration = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    public void BuyStage4Acceleration()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPForthStageUpgradePrice;
            player.BoughtSPPStage4Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47ForthStageUpgradePrice;
            player.BoughtP47Stage4Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16ForthStageUpgradePrice;
            player.BoughtF16Stage4Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETForthStageUpgradePrice;
            player.BoughtJETStage4Acceleration = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    public void BuyStage5Acceleration()
    {
        if (planeSelection.selectedPlane == 0)
        {
            player.Total -= SPPFifthStageUpgradePrice;
            player.BoughtSPPStage5Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 1)
        {
            player.Total -= P47FifthStageUpgradePrice;
            player.BoughtP47Stage5Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 2)
        {
            player.Total -= F16FifthStageUpgradePrice;
            player.BoughtF16Stage5Acceleration = true;
        }
        else if (planeSelection.selectedPlane == 3)
        {
            player.Total -= JETFifthStageUpgradePrice;
            player.BoughtJETStage5Acceleration = true;
        }
        Save();
        SetStatsForAllPlanes();
        SetStatsForPlayerPlane();
    }
    /// <summary>
    /// Rebuilds every stat of every plane from the player's flags. Each stat gets a base value when
    /// stage 1 is not bought, then stages 1 to 5 are checked in ascending order, so the highest
    /// bought stage wins. For example, with SPP speed stages 1, 2 and 3 bought, speed becomes 108,
    /// then 116, then 124. With only stage 3 bought, the base 100 is set first and then 124
    /// replaces it.
    /// </summary>
    public void SetStatsForAllPlanes()
    {

        //SPP speed
        if (player.BoughtSPPStage1Speed == false)
        {

            // SPP speed rises by 8 per stage, from 100 to 140. P47, F16 and JET speed bases are
            // 116, 132 and 148, each equal to the previous plane's stage 2 value.
            SPP.speed = 100;
        }
        // Written as a separate if rather than an else, so the stage 1 value is set and may then
        // be overwritten by higher stages below.
        if (player.BoughtSPPStage1Speed == true)
            SPP.speed = 108;
        if (player.BoughtSPPStage2Speed == true)
            SPP.speed = 116;
        if (player.BoughtSPPStage3Speed == true)
            SPP.speed = 124;
        if (player.BoughtSPPStage4Speed == true)
            SPP.speed = 132;
        // Stage 5 is checked last, so once its flag is set the stat is 140 regardless of the lower
        // flags.
        if (player.BoughtSPPStage5Speed == true)
            SPP.speed = 140;

        //SPP Handling
        if (player.BoughtSPPStage1Handling == false)

        {
            // Handling rises by 4 per stage. Plane bases step by 8: 15, 23, 31 and 39 for SPP,
            // P47, F16 and JET.
            SPP.Handling = 15;
        }
        if (player.BoughtSPPStage1Handling == true)
            SPP.Handling = 19;
        if (player.BoughtSPPStage2Handling == true)
            SPP.Handling = 23;
        if (player.BoughtSPPStage3Handling == true)
            SPP.Handling = 27;
        if (player.BoughtSPPStage4Handling == true)
            SPP.Handling = 31;
        if (player.BoughtSPPStage5Handling == true)
            SPP.Handling = 35;

        //SPP BoostPower
        if (player.BoughtSPPStage1BoostPower == false)
        {
            // BoostPower and Acceleration share the same bases for each plane: 10, 18, 26 and 34,
            // plus 4 per stage. SPP therefore runs 10 to 30.
            SPP.BoostPower = 10;
        }
        if (player.BoughtSPPStage1BoostPower == true)
            SPP.BoostPower = 14;
        if (player.BoughtSPPStage2BoostPower == true)
            SPP.BoostPower = 18;
        if (player.BoughtSPPStage3BoostPower == true)
            SPP.BoostPower = 22;
        if (player.BoughtSPPStage4BoostPower == true)
            SPP.BoostPower = 26;
        if (player.BoughtSPPStage5BoostPower == true)
            SPP.BoostPower = 30;

        //SPP Acceleration
        if (player.BoughtSPPStage1Acceleration == false)
        {
            // SPP Acceleration repeats the BoostPower table exactly: 10 base, 30 at stage 5.
            SPP.Acceleration = 10;
        }
        if (player.BoughtSPPStage1Acceleration == true)
            SPP.Acceleration = 14;
        if (player.BoughtSPPStage2Acceleration == true)
            SPP.Acceleration = 18;
        if (player.BoughtSPPStage3Acceleration == true)
            SPP.Acceleration = 22;
        if (player.BoughtSPPStage4Acceleration == true)
            SPP.Acceleration = 26;
        if (player.BoughtSPPStage5Acceleration == true)
            SPP.Acceleration = 30;

        //P47 Speed
        if (player.BoughtP47Stage1Speed == false)

            P47.speed = 116;
        // The base assignment above has no braces, but the single statement under the if is the
        // whole body, so the result is the same as the SPP blocks.
        if (player.BoughtP47Stage1Speed == true)
            P47.speed = 124;
        if (player.BoughtP47Stage2Speed == true)
            P47.speed = 132;
        if (player.BoughtP47Stage3Speed == true)
            P47.speed = 140;
        if (player.BoughtP47Stage4Speed == true)
            P47.speed = 148;
        if (player.BoughtP47Stage5Speed == true)
            P47.speed = 156;

        //P47 Handling
        if (player.BoughtP47Stage1Handling == false)

        {
            // P47 Handling runs from 23 to 43 in steps of 4.
            P47.Handling = 23;
        }
        if (player.BoughtP47Stage1Handling == true)
            P47.Handling = 27;
        if (player.BoughtP47Stage2Handling == true)
            P47.Handling = 31;
        if (player.BoughtP47Stage3Handling == true)
            P47.Handling = 35;
        if (player.BoughtP47Stage4Handling == true)
            P47.Handling = 39;
        if (player.BoughtP47Stage5Handling == true)
            P47.Handling = 43;

        //P47 BoostPower
        if (player.BoughtP47Stage1BoostPower == false)

        {
            P47.BoostPower = 18;
        }
        if (player.BoughtP47Stage1BoostPower == true)
            P47.BoostPower = 22;
        if (player.BoughtP47Stage2BoostPower == true)
            P47.BoostPower = 26;
        if (player.BoughtP47Stage3BoostPower == true)
            P47.BoostPower = 30;
        if (player.BoughtP47Stage4BoostPower == true)
            P47.BoostPower = 34;
        if (player.BoughtP47Stage5BoostPower == true)
            P47.BoostPower = 38;

        //P47 Acceleration
        if (player.BoughtP47Stage1Acceleration == false)

        {
            P47.Acceleration = 18;
        }
        if (player.BoughtP47Stage1Acceleration == true)
            P47.Acceleration = 22;
        if (player.BoughtP47Stage2Acceleration == true)
            P47.Acceleration = 26;
        if (player.BoughtP47Stage3Acceleration == true)
            P47.Acceleration = 30;
        if (player.BoughtP47Stage4Acceleration == true)
            P47.Acceleration = 34;
        if (player.BoughtP47Stage5Acceleration == true)
            P47.Acceleration = 38;




        //F16 Speed
        if (player.BoughtF16Stage1Speed == false)

            F16.speed = 132;
        // F16 speed runs from 132 to 172. Its stage 3 value of 156 equals P47's top speed.
        if (player.BoughtF16Stage1Speed == true)
            F16.speed = 140;
        if (player.BoughtF16Stage2Speed == true)
            F16.speed = 148;
        if (player.BoughtF16Stage3Speed == true)
            F16.speed = 156;
        if (player.BoughtF16Stage4Speed == true)
            F16.speed = 164;
        if (player.BoughtF16Stage5Speed == true)
            F16.speed = 172;

        //F16 Handling
        if (player.BoughtF16Stage1Handling == false)

        {
            // F16 Handling runs from 31 to 51, matching P47 Handling shifted by two stages.
            F16.Handling = 31;
        }
        if (player.BoughtF16Stage1Handling == true)
            F16.Handling = 35;
        if (player.BoughtF16Stage2Handling == true)
            F16.Handling = 39;
        if (player.BoughtF16Stage3Handling == true)
            F16.Handling = 43;
        if (player.BoughtF16Stage4Handling == true)
            F16.Handling = 47;
        if (player.BoughtF16Stage5Handling == true)
            F16.Handling = 51;

        //F16 BoostPower
        if (player.BoughtF16Stage1BoostPower == false)

        {
            F16.BoostPower = 26;
        }
        if (player.BoughtF16Stage1BoostPower == true)
            F16.BoostPower = 30;
        if (player.BoughtF16Stage2BoostPower == true)
            F16.BoostPower = 34;
        if (player.BoughtF16Stage3BoostPower == true)
            F16.BoostPower = 38;
        if (player.BoughtF16Stage4BoostPower == true)
            F16.BoostPower = 42;
        if (player.BoughtF16Stage5BoostPower == true)
            F16.BoostPower = 46;

        //F16 Acceleration
        if (player.BoughtF16Stage1Acceleration == false)

        {
            F16.Acceleration = 26;
        }
        if (player.BoughtF16Stage1Acceleration == true)
            F16.Acceleration = 30;
        if (player.BoughtF16Stage2Acceleration == true)
            F16.Acceleration = 34;
        if (player.BoughtF16Stage3Acceleration == true)
            F16.Acceleration = 38;
        if (player.BoughtF16Stage4Acceleration == true)
            F16.Acceleration = 42;
        if (player.BoughtF16Stage5Acceleration == true)
            F16.Acceleration = 46;

        //JET Speed
        if (player.BoughtJETStage1Speed == false)

            JET.speed = 148;
        // JET speed runs from 148 to 188, the highest range of the four planes.
        if (player.BoughtJETStage1Speed == true)
            JET.speed = 156;
        if (player.BoughtJETStage2Speed == true)
            JET.speed = 164;
        if (player.BoughtJETStage3Speed == true)
            JET.speed = 172;
        if (player.BoughtJETStage4Speed == true)
            JET.speed = 180;
        if (player.BoughtJETStage5Speed == true)
            JET.speed = 188;

        //JET Handling
        if (player.BoughtJETStage1Handling == false)

        {
            // JET Handling runs from 39 to 59.
            JET.Handling = 39;
        }
        if (player.BoughtJETStage1Handling == true)
            JET.Handling = 43;
        if (player.BoughtJETStage2Handling == true)
            JET.Handling = 47;
        if (player.BoughtJETStage3Handling == true)
            JET.Handling = 51;
        if (player.BoughtJETStage4Handling == true)
            JET.Handling = 55;
        if (player.BoughtJETStage5Handling == true)
            JET.Handling = 59;

        //JET BoostPower
        if (player.BoughtJETStage1BoostPower == false)
        {
            // JET BoostPower and Acceleration both run from 34 to 54.
            JET.BoostPower = 34;
        }
        if (player.BoughtJETStage1BoostPower == true)
            JET.BoostPower = 38;
        if (player.BoughtJETStage2BoostPower == true)
            JET.BoostPower = 42;
        if (player.BoughtJETStage3BoostPower == true)
            JET.BoostPower = 46;
        if (player.BoughtJETStage4BoostPower == true)
            JET.BoostPower = 50;
        if (player.BoughtJETStage5BoostPower == true)
            JET.BoostPower = 54;

        //JET Acceleration
        if (player.BoughtJETStage1Acceleration == false)
        {
            JET.Acceleration = 34;
        }
        if (player.BoughtJETStage1Acceleration == true)
            JET.Acceleration = 38;
        if (player.BoughtJETStage2Acceleration == true)
            JET.Acceleration = 42;
        if (player.BoughtJETStage3Acceleration == true)
            JET.Acceleration = 46;
        if (player.BoughtJETStage4Acceleration == true)
            JET.Acceleration = 50;
        if (player.BoughtJETStage5Acceleration == true)
            JET.Acceleration = 54;

        // Each plane's AP is the sum of its four stats: 135, 175, 215 and 255 before upgrades.
        player.SPPAP = SPP.speed + SPP.Handling + SPP.BoostPower + SPP.Acceleration;
        player.P47AP = P47.speed + P47.Handling + P47.BoostPower + P47.Acceleration;
        player.F16AP = F16.speed + F16.Handling + F16.BoostPower + F16.Acceleration;
        player.JETAP = JET.speed + JET.Handling + JET.BoostPower + JET.Acceleration;
        // The file is written before this rebuild, so the chosen plane's AP is also handed on here.
        loadJson.currentAP = player.id == 1 ? player.P47AP : player.id == 2 ? player.F16AP : player.id == 3 ? player.JETAP : player.SPPAP;
    }
    /// <summary>
    /// Copies one plane's computed stats onto player. The plane is chosen by player.id, not by the
    /// selection index used in the purchase methods. Any id outside 0 to 3 leaves player unchanged.
    /// </summary>
    public void SetStatsForPlayerPlane()
    {
        // Each branch copies id, name and the four stats, so it overwrites whatever those fields
        // held on player.
        if (player.id == 0)
        {
            // id is reassigned from the plane first, so the later else-if tests are not reached in
            // the same call anyway; the chain has already matched.
            player.id = SPP.id;
            player.name = SPP.name;
            player.speed = SPP.speed;
            player.Handling = SPP.Handling;
            player.BoostPower = SPP.BoostPower;
            player.Acceleration = SPP.Acceleration;
        }
        else if (player.id == 1)
        {
            player.id = P47.id;
            player.name = P47.name;
            player.speed = P47.speed;
            player.Handling = P47.Handling;
            player.BoostPower = P47.BoostPower;
            player.Acceleration = P47.Acceleration;
        }
        else if (player.id == 2)
        {
            player.id = F16.id;
            player.name = F16.name;
            player.speed = F16.speed;
            player.Handling = F16.Handling;
            player.BoostPower = F16.BoostPower;
            player.Acceleration = F16.Acceleration;
        }
        else if (player.id == 3)
        {
            player.id = JET.id;
            player.name = JET.name;
            player.speed = JET.speed;
            player.Handling = JET.Handling;
            player.BoostPower = JET.BoostPower;
            player.Acceleration = JET.Acceleration;
        }
    }
    /// <summary>
    /// Writes player to disk as JSON, replacing any earlier save, then reloads it into loadJson so
    /// the shop reads what was just saved. JsonUtility.ToJson writes the serializable fields of
    /// player, including Total and every purchase flag that SetStatsForAllPlanes reads.
    /// </summary>
    public void Save()
    {
        // persistentDataPath is Unity's per-application writable folder, so the save survives
        // between sessions.
        string path = Application.persistentDataPath + "/Player.json";
        // An existing save is deleted before a new file is created, so the file only ever holds
        // the latest JSON text.
        if (File.Exists(path))
        {
            File.Delete(path);
        }
        // Nested using blocks dispose the writer and then the stream. Disposing flushes the
        // buffered text into the file before Save returns.
        using (FileStream file = File.Create(path))
        {
            using (StreamWriter sw = new StreamWriter(file))
            {
                // ToJson produces a single-line JSON object with no pretty printing.
                sw.Write(JsonUtility.ToJson(player));
            }
        }
        loadJson.Load();
    }

}
