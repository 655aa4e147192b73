/*
 * Exercises the daily free chest, the gold-priced normal bag, rewarded ads and a points bonus on a
 * started Game. The chest's last claim is kept in PlayerPrefs as a _date int (yyyyMMdd) and a
 * _timer string (HH:mm:ss). Stamp writes both into PlayerPrefs.json before Start so the hangar
 * reads them. A fresh player starts with Total 500 and TotalGold 0. Each reward lands in one of
 * those two, so the tests accept either.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardTests
{
    /// <summary>Writes a claim stamped at that clock time into the data folder's PlayerPrefs.</summary>
    static void Stamp(Game game, DateTime at)
    {
        File.WriteAllText(Path.Combine(game.Dir, "PlayerPrefs.json"),
            "{\"ints\":{\"_date\":" + at.ToString("yyyyMMdd") + "},\"strings\":{\"_timer\":\"" + at.ToString("HH:mm:ss") + "\"}}");
    }

    /// <summary>A time earlier today, but not before midnight.</summary>
    static DateTime Ago(TimeSpan span)
    {
        // If going back by the span would cross midnight, midnight itself is used so that the
        // stamp keeps today's date. For example, one hour before 00:30 gives 00:00.
        DateTime at = DateTime.Now - span;
        return at.Date == DateTime.Today ? at : DateTime.Today;
    }

    static string Text(Game game, string name) { return game.Object(name).GetComponent<Text>().text; }
    static bool Interactable(Game game, string name) { return game.Object(name).GetComponent<Button>().interactable; }

    [Fact]
    public void FreeChestIsClaimedOnceAndCountsDownAfterRestart()
    {
        var game = new Game().Start();
        Assert.True(Interactable(game, "FreeChestButton"));
        Assert.Contains("text freeChestText: \"CLAIM\"", game.Run("screen"));
        Assert.True(game.Object("freeRewardNotificationPanel").activeInHierarchy);

        // Claiming stamps today's date and starts a countdown from 23:59:59, so a second later the
        // text reads 23:59:5x.
        game.Run("rewardClicked", "wait 0.1");
        Assert.True(game.Object("FreeChestPanel").activeSelf);
        var saved = game.Saved;
        int reward = int.Parse(Text(game, "rewardText"));
        Assert.True(saved.GetProperty("Total").GetSingle() == 500 + reward || saved.GetProperty("TotalGold").GetInt32() == reward);
        Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), PlayerPrefs.GetInt("_date").ToString());
        game.Run("wait 1");
        Assert.Matches(@"^23:59:5\d$", Text(game, "freeChestText"));

        // Saving PlayerPrefs before the second Start lets the restarted game read the claim. The
        // button stays locked, the countdown keeps running and both totals reload from the saved
        // player.
        PlayerPrefs.Save();
        game.Start();
        game.Run("wait 1");
        Assert.False(Interactable(game, "FreeChestButton"));
        Assert.Matches(@"^23:59:5\d$", Text(game, "freeChestText"));
        Assert.Equal(saved.GetProperty("Total").GetSingle(), game.Script<SaveJson>().player.Total);
        Assert.Equal(saved.GetProperty("TotalGold").GetInt32(), game.Script<SaveJson>().player.TotalGold);
    }

    [Fact]
    public void SameDayCountsDownFromTheStamp()
    {
        var game = new Game();
        DateTime stamp = Ago(TimeSpan.FromHours(1));
        Stamp(game, stamp);
        game.Start().Run("wait 0.1");
        // A stamp one hour old should show about 22:59:59 left. Three seconds of slack covers the
        // waits.
        TimeSpan expected = new TimeSpan(23, 59, 59) - (DateTime.Now - stamp);
        TimeSpan shown = TimeSpan.Parse(Text(game, "freeChestText"));
        Assert.True(Math.Abs((shown - expected).TotalSeconds) < 3, shown + " against " + expected);
        Assert.False(Interactable(game, "FreeChestButton"));
    }

    [Fact]
    public void CountdownUnlocksOnlyWhenTheClockAgrees()
    {
        var game = new Game().Start();
        var reward = game.Script<DailyReward>();
        // A two-second countdown keeps the wall-clock part of the test short.
        reward.hours = 0; reward.minutes = 0; reward.seconds = 2;
        game.Run("rewardClicked", "validateTime", "wait 0.1");
        Assert.Matches(@"^0:00:0[012]$", Text(game, "freeChestText"));

        // The countdown ends in game time long before two seconds of the clock have passed.
        game.Run("wait 3");
        Assert.False(Interactable(game, "FreeChestButton"));

        // Sleeping 2.1 seconds lets the real clock pass the two-second window, with margin.
        Thread.Sleep(2100);
        game.Run("wait 3");
        Assert.True(Interactable(game, "FreeChestButton"));
        Assert.Equal("CLAIM", Text(game, "freeChestText"));
    }

    [Fact]
    public void ClaimFromYesterdayIsClaimable()
    {
        var game = new Game();
        Stamp(game, DateTime.Now.AddDays(-1));
        game.Start().Run("wait 0.1");
        Assert.True(Interactable(game, "FreeChestButton"));
        Assert.Equal("CLAIM", Text(game, "freeChestText"));
    }

    [Fact]
    public void ClaimDatedTomorrowStaysLocked()
    {
        var game = new Game();
        Stamp(game, DateTime.Now.AddDays(1));
        game.Start().Run("wait 1");
        Assert.False(Interactable(game, "FreeChestButton"));
    }

    [Fact]
    public void NormalBagTakes250GoldAndGivesAReward()
    {
        // 300 gold minus the 250 price leaves 50, which is below the price, so the button locks
        // after the purchase.
        var game = new Game("{\"TotalGold\":300}").Start();
        Assert.True(Interactable(game, "normalBagButton"));
        game.Run("normalBagClicked");
        Assert.True(game.Object("normalBagPanel").activeSelf);
        int reward = int.Parse(Text(game, "normalBagRewardText"));
        var saved = game.Saved;
        Assert.True(saved.GetProperty("Total").GetSingle() == reward || saved.GetProperty("TotalGold").GetInt32() == 50 + reward);
        Assert.False(Interactable(game, "normalBagButton"));
    }

    [Fact]
    public void NormalBagNeeds250Gold()
    {
        var game = new Game("{\"TotalGold\":250}").Start();
        Assert.True(Interactable(game, "normalBagButton"));
        // Dropping to 249 gold locks the button within 0.02 seconds.
        game.Script<SaveJson>().player.TotalGold = 249;
        game.Run("wait 0.02");
        Assert.False(Interactable(game, "normalBagButton"));
    }

    [Fact]
    public void FinishedAdPays()
    {
        var game = new Game().Start();
        game.Run("WatchAd");
        Assert.True(game.Object("adRewardPanel").activeSelf);
        int reward = int.Parse(Text(game, "adRewardText"));
        var saved = game.Saved;
        // A finished ad pays either 250 to 450 points or 25 to 75 gold.
        Assert.True(reward >= 250 && reward <= 450 && saved.GetProperty("Total").GetSingle() == 500 + reward
            || reward >= 25 && reward <= 75 && saved.GetProperty("TotalGold").GetInt32() == reward);
    }

    [Theory]
    [InlineData("Skipped", "nothing, because you skipped the ad...")]
    [InlineData("Failed", "nothing, because something went wrong :(")]
    public void OnlyAFinishedAdPays(string result, string text)
    {
        // GAME_AD_RESULT selects the ad's outcome. The finally block clears it so later tests run
        // with it unset.
        Environment.SetEnvironmentVariable("GAME_AD_RESULT", result);
        try
        {
            var game = new Game().Start();
            game.Run("WatchAd");
            Assert.True(game.Object("adRewardPanel").activeSelf);
            Assert.Equal(text, Text(game, "adRewardText"));
            // Both totals stay at the starting 500 points and 0 gold.
            Assert.Contains("text TotalText: \"500\"", game.Run("screen"));
            Assert.Contains("text TotalGoldText: \"0\"", game.Run("screen"));
        }
        finally { Environment.SetEnvironmentVariable("GAME_AD_RESULT", null); }
    }

    [Fact]
    public void BonusAdds50000Points()
    {
        var game = new Game().Start();
        game.Run("_50kpointsMethod");
        // The starting 500 points plus 50000 gives 50500.
        Assert.Equal(50500f, game.Saved.GetProperty("Total").GetSingle());
    }
}
