/*
 * Checks the options menu and the audio scripts. Resolution and music volume survive a restart
 * only once saved. Escape opens the quit panel only when no other listed panel is open. The hangar
 * and level scripts play the clips their methods name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionsTests
{
    /// <summary>
    /// Reads a Text's colour as Color32, so exact channel values compare as strings.
    /// </summary>
    static string Colour(Game game, string name) { return ((Color32)game.Object(name).GetComponent<Text>().color).ToString(); }
    static float Music(Game game) { return game.Object("musicSource").GetComponent<AudioSource>().volume; }

    /// <summary>Starts the scene again on the same data folder, as the host does after it saved PlayerPrefs.</summary>
    static void Restart(Game game)
    {
        PlayerPrefs.Save();
        // Starting from 1x1 means any size seen after Start was set by the scene itself.
        Screen.SetResolution(1, 1, false);
        game.Start();
    }

    [Fact]
    public void MediumResolutionIsChosenAndKept()
    {
        var game = new Game().Start();
        game.Run("SetMediumResolution");
        // Medium is 960x540, its label takes the chosen colour and the low label gets the other
        // one.
        Assert.Equal((960, 540), (Screen.width, Screen.height));
        Assert.Equal(new Color32(255, 255, 0, 255).ToString(), Colour(game, "MedResText"));
        Assert.Equal(new Color32(255, 255, 255, 255).ToString(), Colour(game, "LowResText"));

        Restart(game);
        Assert.Equal((960, 540), (Screen.width, Screen.height));
        Assert.Equal(new Color32(255, 255, 0, 255).ToString(), Colour(game, "MedResText"));
    }

    [Fact]
    public void NoSavedChoiceMeansLow()
    {
        // With a 1x1 screen and no saved choice, start-up picks the low size, 800x450.
        Screen.SetResolution(1, 1, false);
        var game = new Game().Start();
        Assert.Equal((800, 450), (Screen.width, Screen.height));
        Assert.Equal(new Color32(0, 255, 0, 255).ToString(), Colour(game, "LowResText"));
    }

    [Fact]
    public void MusicSliderSetsKeepsAndRestoresTheVolume()
    {
        var game = new Game().Start();
        game.Run("slide musicVolumeSlider 0.3");
        Assert.Equal(0.3f, Music(game));
        // SaveVolumeChange keeps the slider value, and the next test shows that a slide without it
        // is lost.
        game.Run("SaveVolumeChange");

        Restart(game);
        Assert.Equal(0.3f, game.Object("musicVolumeSlider").GetComponent<Slider>().value);
        Assert.Equal(0.3f, Music(game));
    }

    [Fact]
    public void UnsavedVolumeIsNotKept()
    {
        var game = new Game().Start();
        Assert.Equal(1f, Music(game));
        game.Run("slide musicVolumeSlider 0.5");

        Restart(game);
        Assert.Equal(1f, game.Object("musicVolumeSlider").GetComponent<Slider>().value);
        Assert.Equal(1f, Music(game));
    }

    [Fact]
    public void EscapeOpensQuitPanelAndQuitEndsTheProgram()
    {
        var game = new Game().Start();
        // With the options panel open Escape does nothing, and once it is closed Escape opens the
        // quit panel along with the Tint.
        game.Run("ShowOptionsPanel", "key Escape");
        Assert.False(game.Object("quitPanel").activeSelf);

        game.Run("HideOptionsPanel", "key Escape");
        Assert.True(game.Object("quitPanel").activeSelf);
        Assert.True(game.Object("Tint").activeSelf);

        // ApplicationQuitMethod records the quit in Engine.QuitRequested.
        Assert.False(game.Host.Execute("ApplicationQuitMethod"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void AnyOtherOpenPanelKeepsTheQuitPanelClosed()
    {
        var game = new Game().Start();
        foreach (string panel in new[] { "LevelSelectPanel", "ColorChangePanel", "adRewardPanel" })
        {
            // Each of these panels, open on its own, keeps Escape from opening the quit panel.
            game.Object(panel).SetActive(true);
            game.Run("key Escape");
            Assert.False(game.Object("quitPanel").activeSelf, panel);
            game.Object(panel).SetActive(false);
        }
    }

    [Fact]
    public void HangarSoundsPlayTheirClips()
    {
        var game = new Game().Start();
        string heard = game.Run("AudioClipWhenBuyingScript.PlayBuyAudioClip", "BuyAudioClipScript.PlayBuyAudioClip",
            "PlayModificationPanelsChangeWAV", "PlayChoosingPlaneWAV", "PlayPaintCoroutine", "wait 0.6", "screen");
        Assert.Contains("sound BuyAudioClip on AudioClipWhenBuyingScript", heard);
        Assert.Contains("sound BuyAudioClip on BuyAudioClipScript", heard);
        Assert.Contains("sound ModificationPanelsChangeWAV on AudioClipWhenBuyingScript", heard);
        Assert.Contains("sound ChoosingPlaneWAV on AudioClipWhenBuyingScript", heard);
        Assert.Contains("sound PaintShakeWAV on AudioClipWhenBuyingScript", heard);
        // The spray clip comes after the shake: it is absent after 0.6 s and heard within 0.2 s
        // more.
        Assert.DoesNotContain("PaintSprayWAV", heard);
        Assert.Contains("sound PaintSprayWAV on AudioClipWhenBuyingScript", game.Run("wait 0.2", "screen"));
    }

    [Fact]
    public void LevelSoundsPlayTheirClips()
    {
        var game = new Game().Start(1);
        var level = game.Script<LevelAudioSource>();
        game.Run("screen");
        string heard = game.Run("PlaydeathClip", "PlayCheckpointAudioClip", "PlayGoalAudioClip", "PlayBoostStartAudioClip",
            "PlayPauseButtonClip", "PlayCountingScoreClip", "PlayChoosingPlaneClip", "wait 1.7", "screen");
        // delayedCountdownSound is never called here and is expected to play during the 1.7 s
        // wait.
        foreach (string clip in new[] { "deathClip", "CheckpointAudioClip", "GoalAudioClip", "BoostStartAudioClip", "PauseButtonClip",
            "CountingScoreClip", "ChoosingPlaneClip", "delayedCountdownSound" })
            Assert.Contains("sound " + clip + " on " + level.name, heard);
    }
}
