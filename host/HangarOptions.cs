// Scene 0's options, quit and sounds: the options panel with the resolution
// labels and the music slider, the panels ApplicationQuit checks before Escape opens quitPanel,
// and the buying sounds' own AudioSources.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void HangarOptions()
    {
        // ShowPanels opens "optionsPanel"; ApplicationQuit names the same panel OptionsPanel.
        GameObject options = Engine.Objects.FirstOrDefault(g => g.name == "optionsPanel") ?? Make("optionsPanel", null, typeof(Image));
        Make("LowResText", options.transform, typeof(Text)).GetComponent<Text>().text = "Low";
        Make("MedResText", options.transform, typeof(Text)).GetComponent<Text>().text = "Medium";
        Make("HighResText", options.transform, typeof(Text)).GetComponent<Text>().text = "High";
        Make("musicVolumeSlider", options.transform, typeof(Slider));

        var quit = Script<ApplicationQuit>();
        quit.OptionsPanel = options;
        quit.AdsPanel = Engine.Objects.First(g => g.name == "adRewardPanel");
        // The customization screen itself stays active and slides by its animator; what is open
        // only while it is shown is its tab content.
        quit.CustomizationPanel = Engine.Objects.First(g => g.name == "ColorChangePanel");

        Script<AudioClipWhenBuyingScript>().source = Script<AudioClipWhenBuyingScript>().GetComponent<AudioSource>();
        Script<BuyAudioClipScript>().source = Script<BuyAudioClipScript>().GetComponent<AudioSource>();
    }
}
