// The shop, paint and plane-choice parts of the hangar (scene 0), as the scene saves
// them: each upgrade tab holds its five stage boxes, step and price labels, outlines and purchase
// button, the paint tab its six skin slots; each confirm panel (twenty stages and the paint) has a
// buy button that also closes it and Tint; the tab underlines and backgrounds, the plane buttons'
// gold and purple outline animations, Tint and the chapter 2 to 4 buttons start off; the
// customization and chapter screens are active and slide in by their animators. The rest of the
// scripts' objects are made by the scene fill.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void HangarShop()
    {
        var save = Script<SaveJson>();
        GameObject tint = Engine.Objects.First(g => g.name == "Tint");
        void ConfirmPanel(string name, UnityAction buy)
        {
            var panel = Make(name, null);
            Wire(UiButton(name.Replace("Panel", "Button"), panel.transform), buy, () => panel.SetActive(false), () => tint.SetActive(false));
        }
        ConfirmPanel("colorBuyPanel", save.BuyColorChange);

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
                ConfirmPanel((tab == "Acceleration" ? tab : char.ToLower(tab[0]) + tab.Substring(1)) + "Stage" + stage + "BuyPanel", Call(save, "BuyStage" + stage + tab));
            }
            Wire(UiButton(tab + "PurchaseButton", panel), Call(save, "ActivateBuy" + tab + "Panel"));
        }

        foreach (string plane in new[] { "SPP", "P47", "F16", "JET" })
        {
            Make(plane + "GoldOutlineAnimation", null).SetActive(false);
            if (plane != "SPP") Make(plane + "PurpleOutlineAnimation", null).SetActive(false);
        }
        Make("GoldUpgradeOutlineAnimation", null).SetActive(false);
        Hide("Tint");
        foreach (string screen in new[] { "CustomizationPanel", "ChapterPanel" }) Make(screen, null, typeof(Animator)).GetComponent<Animator>().SetBool("IsDisplayed", false);

        for (int chapter = 2; chapter <= 4; chapter++)
            Wire(UiButton("chapter" + chapter + "Button"), Call(Script<ShowPanels>(), "ShowChapter" + chapter + "Panel")).GetComponent<Button>().interactable = false;
    }
}
