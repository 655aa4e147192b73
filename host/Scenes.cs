// The build's scene table, standing in for Unity reading the scene files: each builder makes the
// scene's objects and sets the few inspector values a job needs; the engine stand-in then fills
// every serialized field still null, as a scene file would (see DESIGN.md).
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static partial class Scenes
{
    public static void Register()
    {
        SceneManager.Register(0, "PlaneSelection", Hangar, HangarHidden);
        RegisterLevels();
        RegisterOnline();
    }

    /// <summary>Makes a scene object with these components, under a parent or at the root.</summary>
    public static GameObject Make(string name, Transform parent, params Type[] components)
    {
        var go = new GameObject(name, components);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>A button: an Image and a Button, as Unity makes one.</summary>
    public static GameObject UiButton(string name, Transform parent = null) { return Make(name, parent, typeof(Image), typeof(Button)); }

    /// <summary>Wires the button's onClick to these calls, as the scene file does.</summary>
    static GameObject Wire(GameObject button, params UnityAction[] calls)
    {
        foreach (var call in calls) button.GetComponent<Button>().onClick.AddListener(call);
        return button;
    }

    /// <summary>A script's public method by name, for a button wired in a loop.</summary>
    static UnityAction Call(object script, string method) { return (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), script, method); }

    /// <summary>The scene's first script of that type.</summary>
    static T Script<T>() where T : Component { return Engine.Objects.Select(g => g.GetComponent<T>()).First(c => c != null); }

    static Character Plane(int id, string name)
    {
        var plane = (Character)RuntimeHelpers.GetUninitializedObject(typeof(Character));
        plane.id = id;
        plane.name = name;
        return plane;
    }

    /// <summary>Hides the objects given by name (found even when inactive), as a scene saved with them off.</summary>
    public static void Hide(params string[] names)
    {
        foreach (string name in names)
            foreach (var g in Engine.Objects) if (g.name == name) g.SetActive(false);
    }

    /// <summary>The hangar's panels start hidden but for the main buttons and the screens that their animators move in.</summary>
    static void HangarHidden()
    {
        foreach (var g in Engine.Objects)
            if (g.name.EndsWith("Panel") && Array.IndexOf(new[] { "ButtonsPanel", "RightHandPanel", "CustomizationPanel", "ChapterPanel" }, g.name) < 0) g.SetActive(false);
    }

    /// <summary>Scene 0, the hangar menu.</summary>
    static void Hangar()
    {
        Make("Main Camera", null, typeof(Camera), typeof(AudioSource)).tag = "MainCamera";
        Make("LoadJson", null, typeof(LoadJson));
        var save = Make("SaveJson", null, typeof(SaveJson)).GetComponent<SaveJson>();
        save.SPP = Plane(0, "SPP");
        save.P47 = Plane(1, "P47");
        save.F16 = Plane(2, "F16");
        save.JET = Plane(3, "JET");
        Make("ScoreControl", null, typeof(ScoreControl));
        var planes = Make("PlaneSelection", null, typeof(PlaneSelection)).transform;
        foreach (string model in new[] { "SPP", "P47", "F16", "JET" }) Make(model, planes, typeof(MeshRenderer));
        foreach (string plane in new[] { "P47", "F16", "JET" }) Wire(UiButton(plane + "UnlockButton"), Call(planes.GetComponent<PlaneSelection>(), "Unlock" + plane));
        Make("ShowPanels", null, typeof(ShowPanels));
        Make("ModificationPanels", null, typeof(ModificationPanels));
        Make("ColorPicker", null, typeof(ColorPicker));
        Make("StatsBarScript", null, typeof(StatsBarScript));
        Make("DailyReward", null, typeof(DailyReward), typeof(TimeManager));
        Make("LevelSelectScript", null, typeof(LevelSelectScript));
        Make("LevelSetter", null, typeof(LevelSetter));
        Make("GooglePlayServices", null, typeof(GooglePlayServices));
        Make("LeaderboardManager", null, typeof(LeaderboardManager));
        Make("SoundVolumeScript", null, typeof(SoundVolumeScript));
        Make("GameSettings", null, typeof(GameSettings));
        Make("ApplicationQuit", null, typeof(ApplicationQuit));
        Make("LoadOnClick", null, typeof(LoadOnClick));
        Make("AudioClipWhenBuyingScript", null, typeof(AudioClipWhenBuyingScript), typeof(AudioSource));
        Make("BuyAudioClipScript", null, typeof(BuyAudioClipScript), typeof(AudioSource));
        Make("Tint", null, typeof(Image));
        Make("couldNotLoginText", null, typeof(Text));
        foreach (string stat in new[] { "Handling", "BoostPower", "Acceleration" })
            for (int stage = 1; stage <= 5; stage++) Make("Stage" + stage + stat + "Outline", null, typeof(Image));
        HangarShop();
        HangarLevelSelect();
        HangarRewards();
        HangarPlayGames();
        HangarOptions();
    }

    // Each part of the hangar that needs more than the scripts' own objects adds it in its own file.
    static partial void RegisterLevels();
    static partial void RegisterOnline();
    static partial void HangarShop();
    static partial void HangarLevelSelect();
    static partial void HangarRewards();
    static partial void HangarPlayGames();
    static partial void HangarOptions();
}
