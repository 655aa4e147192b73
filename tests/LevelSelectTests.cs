/*
 * Checks the chapter level-select panel: star counts, outline colours, the play button's text and
 * state, the suggested AP, and the scene each level slot loads along with the LevelSetter that
 * carries the choice into it. TwoDone is a player with chapter 1 levels 1 and 2 done.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests
{
    const string TwoDone = "{\"id\":0,\"name\":\"SPP\",\"speed\":100,\"Handling\":15,\"BoostPower\":10,\"Acceleration\":10,\"SPPAP\":135,\"P47AP\":175,\"F16AP\":215,\"JETAP\":255,\"Total\":50000,\"isCh1L1ObjectiveDone\":true,\"isCh1L2ObjectiveDone\":true}";

    /// <summary>
    /// Counts the live objects named LevelSetter, to see whether loading scenes leaves extra
    /// copies.
    /// </summary>
    static int LevelSetters() { return Engine.Objects.Count(g => g.name == "LevelSetter"); }

    [Fact]
    public void ChapterShowsStarsLocksAndLoadsTheLevel()
    {
        var game = new Game(TwoDone).Start();
        string shown = game.Run("ShowLevelSelectPanel", "ShowChapter1Panel", "StartingMethodForLevelSelect", "screen", "look L2Outline", "look L3Outline", "look L5Outline");
        // Two done levels give 2/6 stars, and L2 (done), L3 (next open) and L5 (locked) each get
        // their own outline colour.
        Assert.Contains("text chapterStarsAmountText: \"      2/6\"", shown);
        Assert.Contains("text suggestedApText: \"Suggested:     166\"", shown);
        Assert.Contains("text playButtonText: \"Play\"", shown);
        Assert.Contains("look L2Outline: active, image #00C800FF", shown);
        Assert.Contains("look L3Outline: active, image #003276FF", shown);
        Assert.Contains("look L5Outline: active, image #C80000FF", shown);
        // Level 5 needs 4 stars, so with 2 the text asks for 2 more and Play is switched off.
        string locked = game.Run("SelectedLevel 5", "look playButtonText", "look playButton");
        Assert.Contains("text \"You need 2 more stars to unlock this level.\"", locked);
        Assert.Contains("not interactable", locked);

        // Level 3 needs 2 stars and loads build index 3, where exactly one LevelSetter marks
        // chapter 1 level 3.
        game.Run("SelectedLevel 3", "LoadScene", "wait 0.1");
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, LevelSetters());
        var setter = game.Script<LevelSetter>();
        Assert.True(setter.SetCh1 && setter.SetCh1L3);
    }

    [Fact]
    public void StarCountComesFromTheObjectiveFlags()
    {
        // The saved Chapter1Stars of 5 is not used. The two done flags give 2/6, and running the
        // setup twice does not add them up again.
        var game = new Game("{\"id\":0,\"Chapter1Stars\":5,\"isCh1L1ObjectiveDone\":true,\"isCh1L3ObjectiveDone\":true}").Start();
        string shown = game.Run("ShowChapter1Panel", "StartingMethodForLevelSelect", "StartingMethodForLevelSelect", "screen", "look Level3EmptyStarImage");
        Assert.Contains("text chapterStarsAmountText: \"      2/6\"", shown);
        Assert.Contains("sprite starSprite", shown);
    }

    [Fact]
    public void FinishedChapterShowsEveryLevelOpenAndDone()
    {
        var game = new Game("{\"id\":0,\"isCh1L1ObjectiveDone\":true,\"isCh1L2ObjectiveDone\":true,\"isCh1L3ObjectiveDone\":true,\"isCh1L4ObjectiveDone\":true,\"isCh1L5ObjectiveDone\":true,\"isCh1L6ObjectiveDone\":true}").Start();
        // With all six levels done, every requirement label is hidden and no level shows as
        // disabled.
        string shown = game.Run("ShowChapter1Panel", "StartingMethodForLevelSelect", "look go_L2Requires", "look go_L6Requires", "look Level6EmptyStarImage", "look L6Outline");
        Assert.Contains("look go_L2Requires: inactive", shown);
        Assert.Contains("look go_L6Requires: inactive", shown);
        Assert.DoesNotContain("(disabled)", shown);
        Assert.Contains("look L6Outline: active, image #00C800FF", shown);
    }

    [Fact]
    public void LevelNeedsOneStarLessThanItsNumber()
    {
        var game = new Game("{\"id\":0,\"isCh1L1ObjectiveDone\":true}").Start();
        game.Run("ShowChapter1Panel", "StartingMethodForLevelSelect");
        // A level needs its number minus one in stars. Level 2 needs 1 and opens with one done
        // level, while level 3 needs 2 and is one short.
        Assert.Contains("text \"Play\"", game.Run("SelectedLevel 2", "look playButtonText"));
        Assert.True(game.Object("playButton").GetComponent<Button>().interactable);
        Assert.Contains("text \"You need 1 more stars to unlock this level.\"", game.Run("SelectedLevel 3", "look playButtonText"));
        Assert.False(game.Object("playButton").GetComponent<Button>().interactable);
    }

    [Fact]
    public void ChapterTwoSlotsLoadTheirOwnScenes()
    {
        var game = new Game("{\"id\":0,\"Chapter1Stars\":6,\"isCh2L1ObjectiveDone\":true}").Start();
        // Chapter 2 slot 2 shows L5Sprite and loads build index 5, with the setter flags for
        // chapter 2 level 2 and not chapter 1.
        Assert.Contains("sprite L5Sprite", game.Run("ShowChapter2Panel", "StartingMethodForLevelSelect", "look Level2Image"));
        game.Run("SelectedLevel 2", "LoadScene", "wait 0.1");
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        var setter = game.Script<LevelSetter>();
        Assert.True(setter.SetCh2 && setter.SetCh2L2 && !setter.SetCh1);
    }

    [Fact]
    public void OneLevelSetterRemainsAfterReturningToTheMenu()
    {
        var game = new Game(TwoDone).Start();
        // Going to a level and back to scene 0 leaves one LevelSetter, with its chapter 1 flag
        // cleared.
        game.Run("ShowChapter1Panel", "StartingMethodForLevelSelect", "LoadScene", "wait 0.1", "LoadOnClick.LoadScene 0", "wait 0.1");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, LevelSetters());
        Assert.False(game.Script<LevelSetter>().SetCh1);
    }

    [Fact]
    public void SuggestedApFollowsThePlanesUpgrades()
    {
        var game = new Game(TwoDone).Start();
        game.Run("ShowChapter1Panel", "StartingMethodForLevelSelect");
        Assert.Contains("image #FF9600FF", game.Run("SelectedLevel 1", "look suggestedApImage"));
        // Two bought speed stages change the colour of level 1's suggested AP image.
        game.Run("ShowAddSpeedPanel", "ActivateBuySpeedPanel", "BuyStage1Speed", "ActivateBuySpeedPanel", "BuyStage2Speed");
        Assert.Contains("image #00C800FF", game.Run("SelectedLevel 1", "look suggestedApImage"));
    }

    [Fact]
    public void SceneButtonsLoadOnlyScenesOfTheBuild()
    {
        var game = new Game().Start();
        // Build index 9 fails to load, so an error is printed and the open panel stays;
        // ReloadScene then reloads scene 0 with the panel closed.
        string output = game.Run("ShowLevelSelectPanel", "LoadOnClick.LoadScene 9", "wait 0.1", "screen");
        Assert.Contains("couldn't be loaded", output);
        Assert.Contains("panel LevelSelectPanel", output);
        Assert.DoesNotContain("panel LevelSelectPanel", game.Run("ReloadScene", "wait 0.1", "screen"));
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
    }
}
