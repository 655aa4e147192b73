// Stand-in for the Unity engine: simulated time, input, screen, application, logging and attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Simulates engine services: each frame advances time by a fixed 1/60 second times timeScale,
    /// key presses and touches last one frame, and logs go to Engine.Output.
    /// </summary>
    public static class Time
    {
        public const float FrameSeconds = 1f / 60f;
        static float fixedDelta = 0.02f;
        static bool inFixed;
        static float scaledDelta;
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// Counts simulated frames, not wall-clock time as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        /// <summary>
        /// Equals time here, while Unity measures it from the last scene load.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }
        public static float fixedTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f;
        public static float deltaTime { get { return inFixed ? fixedDelta : scaledDelta; } }
        public static float unscaledDeltaTime { get { return FrameSeconds; } }
        public static float fixedDeltaTime { get { return fixedDelta; } set { fixedDelta = value; } }

        internal static void BeginFrame()
        {
            frameCount++;
            scaledDelta = FrameSeconds * timeScale;
            time += scaledDelta;
            unscaledTime += FrameSeconds;
        }
        internal static void BeginFixed() { fixedTime += fixedDelta; inFixed = true; }
        internal static void EndFixed() { inFixed = false; }
        internal static void Reset() { time = unscaledTime = fixedTime = scaledDelta = 0; frameCount = 0; timeScale = 1; inFixed = false; }
    }

    public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static int touches;
        public static int touchCount { get { return touches; } }
        /// <summary>
        /// Unity keeps GetKey true for as long as a key is held; here a key given to PressKey reads
        /// as held for one frame only, just as GetKeyDown does.
        /// </summary>
        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return held.Contains(key); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        /// <summary>The host's input: a key held for the next frame, touches for the next frame.</summary>
        public static void PressKey(KeyCode key) { held.Add(key); }
        public static void SetTouchCount(int count) { touches = count; }
        internal static void EndFrame() { held.Clear(); touches = 0; }
        internal static void Reset() { held.Clear(); axes.Clear(); touches = 0; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen;
        public static int sleepTimeout;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer, WindowsPlayer }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static bool isPlaying { get { return true; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".planegame");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Output(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Warnings and errors print like plain logs, with no level attached.
        /// </summary>
        public static void LogWarning(object message) { Log(message); }
        public static void LogError(object message) { Log(message); }
        public static void LogException(Exception e) { Engine.Output(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class PropertyAttribute : Attribute { }
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }
    public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
