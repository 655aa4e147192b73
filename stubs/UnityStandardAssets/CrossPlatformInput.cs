// Stand-in for the Standard Assets' cross-platform input: CrossPlatformInputManager's virtual axes and
// the on-screen Joystick that feeds them. The host's `axis` command moves the finger on the stick.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
        public static void SetAxis(string name, float value) { axes[name] = value; }
    }

    public class Joystick : MonoBehaviour
    {
        /// <summary>Where the player's finger holds the stick, per axis (set by the host's `axis` command).</summary>
        public static readonly Dictionary<string, float> Finger = new Dictionary<string, float>();
        public string horizontalAxisName = "HorizontalJoy";
        public string verticalAxisName = "VerticalJoy";

        float Held(string axis) { return Finger.TryGetValue(axis, out float v) ? Mathf.Clamp(v, -1f, 1f) : 0f; }

        // Publishes the stick while enabled; a disabled stick publishes nothing.
        void Update()
        {
            CrossPlatformInputManager.SetAxis(horizontalAxisName, Held(horizontalAxisName));
            CrossPlatformInputManager.SetAxis(verticalAxisName, Held(verticalAxisName));
        }

        void OnDisable()
        {
            CrossPlatformInputManager.SetAxis(horizontalAxisName, 0f);
            CrossPlatformInputManager.SetAxis(verticalAxisName, 0f);
        }
    }
}
