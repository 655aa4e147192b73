// The shop, paint and plane-choice parts of the hangar (scene 0, jobs M1 to M6), as the scene saves
// them: each upgrade tab holds its five stage boxes, step and price labels, outlines and purchase
// button, the paint tab its six skin slots; the tab underlines and backgrounds, the plane buttons'
// gold and purple outline animations, Tint and the chapter 2 to 4 buttons start off; the
// customization and shop panels slide in by their animators. The rest of the scripts' objects are
// made by the scene fill.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void HangarShop()
    {
        Transform paint = Make("ColorChangePanel", null).transform;
        for (int n = 1; n <= 6; n++)
        {
            Make("Texture" + n + "Image", paint, typeof(Image));
            Make("Texture" + n + "Outline", paint, typeof(Image));
            Make("Texture" + n + "Name", paint, typeof(Text));
            if (n > 1) Make("Texture" + n + "Cost", paint, typeof(Text));
        }

        foreach (string tab in new[] { "Color", "Speed", "Handling", "BoostPower", "Acceleration" })
        {
            Make(tab + "Underline", null).SetActive(false);
            Make(tab + "Background", null, typeof(Image)).GetComponent<Image>().enabled = false;
            if (tab == "Color") continue;
            Transform panel = Make("Add" + tab + "Panel", null).transform;
            for (int stage = 1; stage <= 5; stage++)
            {
                Make("Stage" + stage + tab + "Box", panel, typeof(Image));
                Make("Stage" + stage + tab + "ButtonText", panel, typeof(Text));
                Make("Stage" + stage + tab + "CostButtonText", panel, typeof(Text));
                string outline = "Stage" + stage + tab + "Outline";
                GameObject made = Engine.Objects.FirstOrDefault(g => g.name == outline);
                if (made == null) Make(outline, panel, typeof(Image)); else made.transform.SetParent(panel, false);
            }
            UiButton(tab + "PurchaseButton", panel);
        }

        foreach (string plane in new[] { "SPP", "P47", "F16", "JET" })
        {
            Make(plane + "GoldOutlineAnimation", null).SetActive(false);
            if (plane != "SPP") Make(plane + "PurpleOutlineAnimation", null).SetActive(false);
        }
        Make("GoldUpgradeOutlineAnimation", null).SetActive(false);
        Hide("Tint");
        Make("CustomizationPanel", null, typeof(Animator));
        Make("ShopPanel", null, typeof(Animator));

        for (int chapter = 2; chapter <= 4; chapter++)
            UiButton("chapter" + chapter + "Button").GetComponent<Button>().interactable = false;
    }
}
