/*
 * Checks the hangar scene's start-up: with no Player.json the starting plane, speed and points are
 * used, while a saved player file sets the plane and the shown total.
 */
using Xunit;

public class HangarStartTests
{
    [Fact]
    public void FirstRunUsesStartingValues()
    {
        var game = new Game().Start();
        var load = game.Script<LoadJson>();
        Assert.Equal(0, load.chosenPlaneJson);
        Assert.Equal("SPP", load.LoadedName);
        Assert.Equal(100f, load.LoadedSpeed);
        Assert.Equal(500f, game.Script<ScoreControl>().Total);
        Assert.Contains("text TotalText: \"500\"", game.Run("screen"));
        Assert.True(game.Object("SPP").activeSelf);
        Assert.False(game.Object("P47").activeSelf);
    }

    [Fact]
    public void SavedPlayerIsLoaded()
    {
        // Saved id 1 with P47 unlocked must show P47 and hide the starting SPP.
        var game = new Game("{\"id\":1,\"name\":\"P47\",\"speed\":120,\"Total\":12345,\"UnlockedP47\":true}").Start();
        Assert.Contains("text TotalText: \"12345\"", game.Run("screen"));
        Assert.True(game.Object("P47").activeSelf);
        Assert.False(game.Object("SPP").activeSelf);
    }
}
