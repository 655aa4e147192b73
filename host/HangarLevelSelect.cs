// The level select part of the hangar (scene 0): the six level buttons as the scene saves them,
// level 1 open (blue outline) and levels 2 to 6 locked (red outline, star hidden), and Play. The rest of
// LevelSelectScript's objects are made by the scene fill.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void HangarLevelSelect()
    {
        for (int n = 1; n <= 6; n++)
        {
            Make("L" + n + "Outline", null, typeof(Image)).GetComponent<Image>().color = n == 1 ? new Color32(0, 50, 118, 255) : new Color32(200, 0, 0, 255);
            if (n > 1) Make("Level" + n + "EmptyStarImage", null, typeof(Image)).GetComponent<Image>().enabled = false;
        }
        Wire(UiButton("playButton"), Script<LevelSelectScript>().LoadScene);
    }
}
