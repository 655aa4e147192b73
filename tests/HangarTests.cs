/*
 * Drives the hangar scene through the host's button commands and checks the saved player file,
 * screen text, object activity and image colours afterwards. Each test writes a Player.json into a
 * fresh data folder before Start, so starting points, gold, stars and bought stages come from that
 * JSON. Purchases are read back through game.Saved, which parses the file again. A value there
 * therefore proves the purchase was written out, not only shown.
 */
using UnityEngine;
using Xunit;

public class HangarTests
{

    [Fact]
    public void SavedProgressRebuildsStatsAndOpensChapter2()
    {
        // Six chapter 1 stars open chapter 2 but not chapter 3, and the two bought SPP speed
        // stages make the rebuilt speed 116.
        var game = new Game("{\"id\":0,\"Total\":4000,\"TotalGold\":60,\"Chapter1Stars\":6,\"BoughtSPPStage1Speed\":true,\"BoughtSPPStage2Speed\":true}").Start();
        string screen = game.Run("screen");
        Assert.Contains("text TotalText: \"4000\"", screen);
        Assert.Contains("text TotalGoldText: \"60\"", screen);
        Assert.Contains("text selectPanelChapter1StarsText: \"6/6\"", screen);
        Assert.Equal(116f, game.Script<SaveJson>().player.speed);
        Assert.Contains("inactive", game.Run("look go_chapter2LockedImage"));
        Assert.EndsWith(", interactable", game.Run("look chapter2Button"));
        Assert.EndsWith("not interactable", game.Run("look chapter3Button"));
    }

    [Fact]
    public void PlaneButtonsAreColouredAndChosenPlaneIsSaved()
    {
        var game = new Game("{\"id\":0,\"Total\":30000,\"BoughtSPPStage5Speed\":true,\"BoughtSPPStage5Handling\":true,\"BoughtSPPStage5BoostPower\":true,\"BoughtSPPStage5Acceleration\":true,\"UnlockedF16\":true}").Start();
        game.Run("ShowCustomizationPanel", "ChangingChoosingAndBuyingButtons", "wait 0.3");
        Assert.Contains("image #FFF532FF", game.Run("look SPPButtonOutline"));
        Assert.Contains("image #E600FFFF", game.Run("look P47ButtonOutline"));

        // Backing out of the chosen-plane prompt keeps SPP on show; only the second SelectF16,
        // with no back press, switches to F16.
        game.Run("SelectF16", "ShowChosenPlaneBackButton");
        Assert.True(game.Object("SPP").activeSelf);
        game.Run("SelectF16");
        Assert.True(game.Object("F16").activeSelf);
        Assert.False(game.Object("SPP").activeSelf);
        Assert.Contains("image #827D00FF", game.Run("look SPPButtonOutline"));
        // ChosenPlane is the step that writes the choice, so the saved name and speed then belong
        // to F16.
        game.Run("ChosenPlane");
        Assert.Equal("F16", game.Saved.GetProperty("name").GetString());
        Assert.Equal(132f, game.Saved.GetProperty("speed").GetSingle());
    }

    [Fact]
    public void UnlockTakesThePriceAndChoosesThePlane()
    {
        // 160000 points are enough for the P47 and F16 unlocks but not for JET's.
        var game = new Game("{\"id\":0,\"Total\":160000}").Start();
        Assert.EndsWith(", interactable", game.Run("look P47UnlockButton"));
        Assert.EndsWith(", interactable", game.Run("look F16UnlockButton"));
        Assert.EndsWith("not interactable", game.Run("look JETUnlockButton"));

        // Unlocking P47 costs 160000 - 135000 = 25000, and the 135000 left no longer covers F16,
        // so F16's price is above 135000 and at most 160000.
        game.Run("UnlockP47");
        Assert.Contains("text TotalText: \"135000\"", game.Run("screen"));
        Assert.Contains("inactive", game.Run("look P47UnlockButton"));
        Assert.EndsWith("not interactable", game.Run("look F16UnlockButton"));
        Assert.True(game.Object("P47").activeSelf);
        var saved = game.Saved;
        Assert.True(saved.GetProperty("UnlockedP47").GetBoolean());
        // Unlocking also chooses the plane, so the saved id moves from 0 to 1.
        Assert.Equal(1, saved.GetProperty("id").GetInt32());
        Assert.Equal(135000f, saved.GetProperty("Total").GetSingle());
    }

    [Fact]
    public void SwitchedOffButtonsRefuseTheirPressAndChangeNothing()
    {
        var game = new Game("{\"id\":0,\"Total\":5000,\"TotalGold\":200}").Start();
        // Each press here lands on a button that is not interactable for this player, so the host
        // prints a refusal naming the button instead of running its handler.
        string refused = game.Run("UnlockJET", "normalBagClicked", "ShowChapter2Panel", "ShowChapter1Panel", "StartingMethodForLevelSelect", "SelectedLevel 5", "LoadScene", "wait 0.1");
        Assert.Contains("JETUnlockButton is not interactable: UnlockJET not pressed.", refused);
        Assert.Contains("normalBagButton is not interactable", refused);
        Assert.Contains("chapter2Button is not interactable", refused);
        Assert.Contains("playButton is not interactable: LoadScene not pressed.", refused);
        string screen = game.Run("screen");
        // Nothing may have changed: the scene is still 0, points and gold are as saved, chapter 2
        // is not shown and JET is not unlocked.
        Assert.Contains("scene 0", screen);
        Assert.Contains("text TotalText: \"5000\"", screen);
        Assert.Contains("text TotalGoldText: \"200\"", screen);
        Assert.False(game.Script<ShowPanels>().ShowsChapter2);
        Assert.False(game.Object("JET").activeSelf);
    }

    [Fact]
    public void StageIsBoughtOnlyThroughItsOpenConfirmPanelAndOnce()
    {
        var game = new Game("{\"id\":0,\"Total\":3000}").Start();
        // While the confirm panel is closed, its buy button is hidden and the press is refused.
        Assert.Contains("speedStage1BuyButton is hidden", game.Run("BuyStage1Speed"));
        // With the panel open the stage is bought for 3000 - 2500 = 500 points and both the panel
        // and Tint close, so a second press is refused and one opening buys the stage only once.
        game.Run("ShowAddSpeedPanel", "ActivateBuySpeedPanel", "BuyStage1Speed");
        Assert.False(game.Object("speedStage1BuyPanel").activeSelf || game.Object("Tint").activeSelf);
        Assert.Contains("speedStage1BuyButton is hidden", game.Run("BuyStage1Speed"));
        Assert.Equal(2500f, game.Saved.GetProperty("Total").GetSingle());
    }

    [Fact]
    public void OfferFollowsThePointsLeftAfterPurchases()
    {
        var game = new Game("{\"id\":0,\"Total\":3000}").Start();
        // Stage 1 costs 500 and stage 2 costs 1000, so 3000 - 500 - 1000 = 1500 is saved.
        game.Run("ShowCustomizationPanel", "ShowAddSpeedPanel", "ActivateBuySpeedPanel", "BuyStage1Speed", "ActivateBuySpeedPanel", "BuyStage2Speed");
        var saved = game.Saved;
        Assert.Equal(1500f, saved.GetProperty("Total").GetSingle());
        Assert.True(saved.GetProperty("BoughtSPPStage2Speed").GetBoolean());

        // After the costs and boxes are refreshed, 1500 points do not open the stage 3 panel.
        // Stage 3 takes the same outline and box colours an unreached stage gets below, and stage
        // 2 shows as bought.
        string screen = game.Run("UpgradesPanelsCost", "UpdateBoxesMethod", "ActivateBuySpeedPanel", "screen");
        Assert.Contains("text TotalText: \"1500\"", screen);
        Assert.DoesNotContain("panel speedStage3BuyPanel", screen);
        Assert.Contains("image #000000DC", game.Run("look Stage3SpeedOutline"));
        Assert.Contains("image #B4B4B4FF", game.Run("look Stage3SpeedBox"));
        Assert.Contains("image #2080FFFF", game.Run("look Stage2SpeedOutline"));
    }

    [Fact]
    public void StageIsHighlightedOnlyAfterThePreviousOneIsBought()
    {
        // Even with 100000 points only stage 1 is highlighted, and stage 2 keeps the unavailable
        // colours until stage 1 is bought.
        var game = new Game("{\"id\":0,\"Total\":100000}").Start();
        game.Run("ShowCustomizationPanel", "ShowAddSpeedPanel", "UpgradesPanelsCost", "UpdateBoxesMethod");
        Assert.Contains("image #00B400FF", game.Run("look Stage1SpeedOutline"));
        Assert.Contains("image #000000DC", game.Run("look Stage2SpeedOutline"));
        Assert.Contains("image #B4B4B4FF", game.Run("look Stage2SpeedBox"));
    }

    [Fact]
    public void PurchaseButtonHidesAfterFifthStage()
    {
        // Stages 1 to 4 are already bought, so stage 5 is the last offer, and the purchase button
        // stays visible until it is bought.
        var game = new Game("{\"id\":0,\"Total\":6000,\"BoughtSPPStage1Speed\":true,\"BoughtSPPStage2Speed\":true,\"BoughtSPPStage3Speed\":true,\"BoughtSPPStage4Speed\":true}").Start();
        game.Run("ShowCustomizationPanel", "ShowAddSpeedPanel", "UpgradesPanelsCost");
        Assert.True(game.Object("SpeedPurchaseButton").activeInHierarchy);
        game.Run("ActivateBuySpeedPanel", "BuyStage5Speed", "UpgradesPanelsCost");
        Assert.False(game.Object("SpeedPurchaseButton").activeInHierarchy);
        // With all five speed stages bought, SPP's speed is 140.
        Assert.Equal(140f, game.Script<SaveJson>().player.speed);
    }

    [Fact]
    public void PaintIsPreviewedAppliedBoughtAndKeptAfterRestart()
    {
        var game = new Game("{\"id\":0,\"TotalGold\":2000,\"UnlockedP47\":true}").Start();
        // ChangeTexture takes a zero-based index: 2 previews the third paint and highlights
        // Texture3Outline.
        game.Run("ShowColorChangePanel", "ChangeTexture 2");
        Assert.Contains("texture SPPMaterialMorningSun", game.Run("look SPP"));
        Assert.Contains("image #00B400FF", game.Run("look Texture3Outline"));
        // Backing out without applying restores the plane's earlier paint.
        game.Run("PressingBackWithoutApplying");
        Assert.Contains("texture SPPMaterialWhitePearl", game.Run("look SPP"));

        game.Run("ChangeTexture 3", "ActivateBuyColorPanel");
        Assert.True(game.Object("colorBuyPanel").activeSelf);
        // Buying the paint at index 3 takes 2000 - 1250 = 750 gold and gives Texture4Outline the
        // owned colour.
        game.Run("BuyColorChange", "ApplyColorToPlane");
        Assert.Equal(1250, game.Saved.GetProperty("TotalGold").GetInt32());
        Assert.Contains("image #2080FFFF", game.Run("look Texture4Outline"));
        // P47 is painted as well, so the restart has to keep a separate paint for each plane.
        game.Run("SelectP47", "ChangingPlaneOutlineColorChange", "ChangeTexture 1", "ActivateBuyColorPanel", "BuyColorChange", "ApplyColorToPlane");

        // Paint choices live in PlayerPrefs, so they are saved before Start runs again on the same
        // data folder.
        PlayerPrefs.Save();
        game.Start();
        Assert.Contains("texture SPPMaterialCodeRed", game.Run("look SPP"));
        Assert.Contains("texture P47MaterialCheckCleanTexture", game.Run("SelectP47", "ChangingPlaneOutlineColorChange", "look P47"));
    }

    [Fact]
    public void TooLittleGoldOpensNoPaintPanel()
    {
        // 1400 gold is not enough for a paint on plane id 1, so the confirm panel stays closed and
        // no gold is taken.
        var game = new Game("{\"id\":1,\"TotalGold\":1400,\"UnlockedP47\":true}").Start();
        game.Run("ShowColorChangePanel", "ActivateBuyColorPanel", "BuyColorChange");
        Assert.False(game.Object("colorBuyPanel").activeSelf);
        Assert.Contains("text TotalGoldText: \"1400\"", game.Run("screen"));
    }

    [Fact]
    public void ShopHidesOpenPanelsAndBringsThemBack()
    {
        var game = new Game().Start();
        // Opening the shop hides the level select and buttons panels and turns the Tint on, and
        // HideShop must bring back the panel that was open.
        game.Run("ShowLevelSelectPanel", "ShowShop");
        string screen = game.Run("screen");
        Assert.Contains("panel ShopPanel", screen);
        Assert.DoesNotContain("panel LevelSelectPanel", screen);
        Assert.DoesNotContain("panel ButtonsPanel", screen);
        Assert.True(game.Object("Tint").activeSelf);

        game.Run("HideShop");
        screen = game.Run("screen");
        Assert.Contains("panel LevelSelectPanel", screen);
        Assert.DoesNotContain("panel ShopPanel", screen);
        Assert.False(game.Object("Tint").activeSelf);

        // Panels opened through the custom animator leave the Tint off, while EnableAnimator turns
        // it on.
        Assert.Contains("panel CustomizationPanel", game.Run("ShowCustomizationPanel", "EnableCustomAnimator CustomizationPanel", "screen"));
        Assert.False(game.Object("Tint").activeSelf);
        Assert.DoesNotContain("panel CustomizationPanel", game.Run("DisableCustomAnimator CustomizationPanel", "screen"));
        Assert.Contains("panel ChapterPanel", game.Run("EnableAnimator ChapterPanel", "screen"));
        Assert.True(game.Object("Tint").activeSelf);
    }
}
