// The host's commands: presses buttons (a script's public method), waits game time, prints what a
// player would see and hear, and feeds input. Tests drive the game through the same class.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Keeps one output sink and a cursor into the played-sound list. Every command but quit, screen
/// and look advances the game, by one or more frames or by a stretch of game time.
/// </summary>
public class Host
{
    readonly Action<string> print;
    /// <summary>
    /// How many entries of AudioSource.played Screen has already printed. Screen prints only from
    /// this index on, so each sound is reported once.
    /// </summary>
    int audioSeen;

    public Host(Action<string> print)
    {
        this.print = print;
        // Engine messages go to the same sink, so they interleave with the host's own lines in one
        // stream.
        Engine.Output = print;
    }

    /// <summary>Registers the scenes, loads scene 0, runs its first frame and prints the screen.</summary>
    public void Start(int scene = 0)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        Engine.Frame();
        Engine.Frame();
        Screen();
    }

    /// <summary>Runs one command line; false once the game should end.</summary>
    public bool Execute(string line)
    {
        // A null separator splits on any whitespace, and RemoveEmptyEntries drops runs of it:
        // "wait   2" becomes ["wait", "2"]. A blank line yields no words and keeps the session
        // going.
        string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        // Each case reads its arguments by position and expects them to be present; "axis" needs
        // two, a name and a value.
        string[] args = words.Skip(1).ToArray();
        switch (words[0])
        {
            case "quit": return false;
            // Seconds of game time, so "wait 0.5" runs half a second of frames.
            case "wait": Engine.Run(Num(args[0])); break;
            case "screen": Screen(); break;
            case "look": Look(string.Join(" ", args)); break;
            // Key names parse case-insensitively, so "space" and "Space" give the same KeyCode.
            case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), args[0], true)); break;
            case "axis": Joystick.Finger[args[0]] = Num(args[1]); Engine.Frame(); break;
            case "touch": Input.SetTouchCount(int.Parse(args[0])); Engine.Frame(); break;
            case "slide": Slide(args[0], Num(args[1])); Engine.Frame(); break;
            case "fly": Fly(string.Join(" ", args)); break;
            // Any other first word is a method name, optionally qualified as Type.Method, with the
            // remaining words as its arguments.
            default: Press(words[0], args); Engine.Frame(); break;
        }
        // A command that made the game ask to quit also ends the session, just like "quit".
        return !Engine.QuitRequested;
    }

    /// <summary>
    /// Invariant culture makes "1.5" parse as 1.5 even where the system locale uses a decimal
    /// comma.
    /// </summary>
    static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    /// <summary>Holds a key for two frames, so a fixed step (every 0.02 s, frames are 1/60 s) sees it too.</summary>
    static void Key(KeyCode key)
    {
        for (int i = 0; i < 2; i++) { Input.PressKey(key); Engine.Frame(); }
    }

    static GameObject Named(string name)
    {
        // Prefers an active object with the name, so a same-named inactive copy can't shadow the
        // visible one. Falls back to any object, and gives null when there is none.
        return Engine.Objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
    }

    /// <summary>
    /// Presses the button wired to a public method, only while it is active and interactable, as a
    /// player could; a method no button is wired to is called on the first script in an active
    /// object that has it.
    /// </summary>
    void Press(string command, string[] args)
    {
        string type = null, method = command;
        int dot = command.LastIndexOf('.');
        // Splits at the last dot: "SaveJson.BuyColorChange" gives type "SaveJson" and method
        // "BuyColorChange". With dot > 0, a leading dot leaves the whole word as the method.
        if (dot > 0) { type = command.Substring(0, dot); method = command.Substring(dot + 1); }
        // Buttons are only considered for commands without arguments, because onClick is invoked
        // with none. A button matches if any persistent listener has the method name and, when a
        // type was given, a target of that type name.
        var wired = Engine.Objects.Select(g => g.GetComponent<Button>()).Where(b => b != null && args.Length == 0 && Enumerable.Range(0, b.onClick.GetPersistentEventCount())
            .Any(i => b.onClick.GetPersistentMethodName(i) == method && (type == null || b.onClick.GetPersistentTarget(i)?.GetType().Name == type))).ToList();
        if (wired.Count > 0)
        {
            Button button = wired.FirstOrDefault(b => b.gameObject.activeInHierarchy && b.interactable);
            // When every matching button is inactive or non-interactable, the first match is
            // reported and nothing is called. A locked button therefore blocks the command even
            // though a script has the method.
            if (button == null) { print(wired[0].name + " is " + (wired[0].gameObject.activeInHierarchy ? "not interactable" : "hidden") + ": " + command + " not pressed."); return; }
            // A listener's exception is logged rather than thrown, so the session continues and
            // Execute still runs its frame.
            try { button.onClick.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
            return;
        }
        // The fallback search runs over scripts on active objects in Engine.Objects order. The
        // first public instance method with that name and exactly that many parameters wins.
        foreach (var script in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            if (type != null && script.GetType().Name != type) continue;
            MethodInfo m = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m == null) continue;
            object[] values = m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
            try { m.Invoke(script, values); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return;
        }
        print("No active script has a public method " + command + " with " + args.Length + " argument(s).");
    }

    static object Convert(string value, Type type)
    {
        if (type == typeof(string)) return value;
        if (type == typeof(bool)) return bool.Parse(value);
        if (type == typeof(int)) return int.Parse(value);
        if (type == typeof(float)) return Num(value);
        GameObject go = Named(value);
        // Other parameter types are taken as object names: a GameObject parameter gets the object,
        // and a component type gets that component on it. If the object is not found, the argument
        // is null.
        return type == typeof(GameObject) ? go : (object)go?.GetComponent(type);
    }

    static string Hex(Color c)
    {
        // Converting to Color32 gives 0 to 255 channels, so (1, 0, 0, 1) prints as "#FF0000FF".
        Color32 c32 = c;
        return "#" + c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2") + c32.a.ToString("X2");
    }

    /// <summary>Prints each active Text, each active panel, each Slider and each clip played since the last screen.</summary>
    public void Screen()
    {
        print("== scene " + SceneManager.GetActiveScene().buildIndex + " \"" + SceneManager.GetActiveScene().name + "\" at " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s, screen " + UnityEngine.Screen.width + " x " + UnityEngine.Screen.height);
        foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            var text = g.GetComponent<Text>();
            // Disabled and empty texts are skipped, and newlines are escaped so each text stays on
            // one output line.
            if (text != null && text.enabled && text.text != "") print("text " + g.name + ": \"" + text.text.Replace("\n", "\\n") + "\" " + Hex(text.color));
            var animator = g.GetComponent<Animator>();
            // A panel is any active object whose name ends in "Panel". If it has an Animator, it
            // is listed only while IsDisplayed is true, because animated screens stay active while
            // slid away.
            if (g.name.EndsWith("Panel") && (animator == null || animator.GetBool("IsDisplayed"))) print("panel " + g.name);
            var slider = g.GetComponent<Slider>();
            if (slider != null) print("slider " + g.name + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
        }
        var played = AudioSource.played;
        // If the played list is now shorter than the cursor, nothing is printed and the cursor
        // drops to the list's length.
        for (int i = Math.Min(audioSeen, played.Count); i < played.Count; i++)
            print("sound " + (played[i].clip == null ? "(none)" : played[i].clip.name) + " on " + played[i].source.name + " volume " + played[i].volume.ToString("0.00", CultureInfo.InvariantCulture));
        audioSeen = played.Count;
    }

    /// <summary>What one object shows, found even when inactive.</summary>
    public void Look(string name)
    {
        GameObject g = Named(name);
        if (g == null) { print("look " + name + ": no such object"); return; }
        string s = "look " + name + ": " + (g.activeInHierarchy ? "active" : "inactive");
        var text = g.GetComponent<Text>();
        if (text != null) s += ", text \"" + text.text.Replace("\n", "\\n") + "\" " + Hex(text.color) + (text.enabled ? "" : " (disabled)");
        var image = g.GetComponent<Image>();
        if (image != null) s += ", image " + Hex(image.color) + (image.sprite != null ? " sprite " + image.sprite.name : "") + " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + (image.enabled ? "" : " (disabled)");
        var raw = g.GetComponent<RawImage>();
        if (raw != null) s += ", picture " + (raw.texture == null ? "none" : raw.texture.name);
        var renderer = g.GetComponent<Renderer>();
        // The texture is read from the shared material, so the model's line names what the
        // renderer draws with.
        if (renderer != null) s += ", model " + (renderer.enabled ? "shown" : "hidden") + (renderer.sharedMaterial.mainTexture != null ? " texture " + renderer.sharedMaterial.mainTexture.name : "");
        var audio = g.GetComponent<AudioSource>();
        if (audio != null) s += ", volume " + audio.volume.ToString("0.00", CultureInfo.InvariantCulture);
        var button = g.GetComponent<Button>();
        if (button != null) s += button.interactable ? ", interactable" : ", not interactable";
        var slider = g.GetComponent<Slider>();
        if (slider != null) s += ", value " + slider.value.ToString(CultureInfo.InvariantCulture);
        var animator = g.GetComponent<Animator>();
        // Only Bool animator parameters are listed, lowercased, for example ", IsDisplayed false".
        if (animator != null) foreach (var p in animator.parameters.Where(p => p.type == AnimatorControllerParameterType.Bool)) s += ", " + p.name + " " + animator.GetBool(p.name).ToString().ToLower();
        // Position and heading are shown only for cameras and physics bodies, at one decimal:
        // "(0.0, 60.0, 0.0)".
        if (g.GetComponent<Camera>() != null || g.GetComponent<Rigidbody>() != null) s += ", at " + Place(g.transform.position) + " heading " + Place(g.transform.forward);
        print(s);
    }

    static string Place(Vector3 v)
    {
        return "(" + v.x.ToString("0.0", CultureInfo.InvariantCulture) + ", " + v.y.ToString("0.0", CultureInfo.InvariantCulture) + ", " + v.z.ToString("0.0", CultureInfo.InvariantCulture) + ")";
    }

    void Slide(string name, float value)
    {
        var slider = Named(name)?.GetComponent<Slider>();
        // Sets the value directly. A missing object, or one without a Slider, is only reported.
        if (slider == null) print("slide " + name + ": no slider"); else slider.value = value;
    }

    /// <summary>Puts the local plane where that object is (standing in for steering there), then runs two frames.</summary>
    void Fly(string name)
    {
        GameObject target = Named(name);
        // The local plane is the first active object tagged Player.
        GameObject plane = Engine.Objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == "Player");
        if (target == null || plane == null) { print("fly " + name + ": " + (plane == null ? "no plane" : "no such object")); return; }
        plane.transform.position = target.transform.position;
        // As with Key, two frames guarantee a fixed step at the new position: a 1/60 s frame can
        // pass without any 0.02 s step.
        Engine.Frame();
        Engine.Frame();
    }
}
