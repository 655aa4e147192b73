// Scene 0's rewards: DailyReward and TimeManager (made by Hangar()) with the free
// chest, normal bag and ad buttons, their texts and images, and the panels that show the rewards.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void HangarRewards()
    {
        // A panel that the menu's ShowPanels also names is the same object, whichever part makes it first.
        GameObject Panel(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name) ?? Make(name, null, typeof(Image)); }

        var reward = Engine.Objects.First(g => g.name == "DailyReward").GetComponent<DailyReward>();
        // The countdown after a claim: a day less a second (TimeSpan.Parse reads "24:0:0" as 24 days).
        reward.hours = 23;
        reward.minutes = 59;
        reward.seconds = 59;

        var chest = Wire(UiButton("FreeChestButton"), reward.rewardClicked);
        Make("freeChestText", chest.transform, typeof(Text));
        Make("freeChestImage", chest.transform, typeof(Image));
        Make("freeRewardNotificationPanel", chest.transform, typeof(Image));
        reward.freeChestButton = chest.GetComponent<Button>();
        Wire(UiButton("normalBagButton"), reward.normalBagClicked);
        reward.adWatchButton = UiButton("WatchAdButton").GetComponent<Button>();

        Transform chestPanel = Panel("FreeChestPanel").transform;
        Make("rewardText", chestPanel, typeof(Text));
        Make("rewardImage", chestPanel, typeof(Image));
        Transform bagPanel = Panel("normalBagPanel").transform;
        Make("normalBagRewardText", bagPanel, typeof(Text));
        Make("normalBagRewardImage", bagPanel, typeof(Image));
        Transform adPanel = Panel("adRewardPanel").transform;
        Make("adRewardText", adPanel, typeof(Text));
        Make("adRewardImage", adPanel, typeof(Image));
    }
}
