// Stand-in for the Unity engine: art assets (blank placeholders), renderers, audio, animation and
// particles. They keep their state (playing, volume, clip, bools, emission) and draw or sound nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { public int width = 1, height = 1; }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class Sprite : Object { public Texture2D texture; }
    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public Material() { }
        public Material(Material source) { name = source.name; mainTexture = source.mainTexture; color = source.color; }
    }
    public class Mesh : Object { }
    public class Font : Object { }
    /// <summary>
    /// Every clip reports a length of one second whatever it holds, while Unity gives the clip's
    /// real length.
    /// </summary>
    public class AudioClip : Object { public float length = 1f; }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;
        Renderer matOwner;
        public Material sharedMaterial { get { return mat ?? (mat = new Material()); } set { mat = value; } }
        /// <summary>As in Unity, the first use gives this renderer its own copy of the material.</summary>
        public Material material
        {
            // The copy keeps the source's name unchanged, while Unity adds " (Instance)" to the
            // name of the material it copies.
            get { if (matOwner != this) { mat = mat == null ? new Material() : new Material(mat); matOwner = this; } return mat; }
            set { mat = value; matOwner = this; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class MeshFilter : Component { public Mesh mesh; }

    public class AudioSource : Behaviour
    {
        /// <summary>Every clip played, in order, for the host's screen command.</summary>
        public static readonly List<(AudioSource source, AudioClip clip, float volume)> played = new List<(AudioSource, AudioClip, float)>();
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop, mute, playOnAwake = true;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; played.Add((this, clip, volume)); }
        public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
        /// <summary>
        /// A one-shot is only recorded and leaves isPlaying false, while in Unity isPlaying is true
        /// while a one-shot plays.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { played.Add((this, c, volume * volumeScale)); }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> values = new Dictionary<string, object>();
        public float speed = 1f;
        public string lastPlayed;
        internal override void OnCloned() { values = new Dictionary<string, object>(values); }
        public void SetBool(string name, bool value) { values[name] = value; }
        public bool GetBool(string name) { return values.TryGetValue(name, out var v) && (bool)v; }
        public void SetInteger(string name, int value) { values[name] = value; }
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetTrigger(string name) { values[name] = true; }
        public void Play(string stateName) { lastPlayed = stateName; }
        public AnimatorControllerParameter[] parameters
        {
            get
            {
                var list = new List<AnimatorControllerParameter>();
                // Only names that were set appear, typed from the stored value, so a trigger shows
                // as Bool and never as Trigger; Unity lists every parameter of the controller with
                // its declared type.
                foreach (var p in values) list.Add(new AnimatorControllerParameter { name = p.Key, type = p.Value is bool ? AnimatorControllerParameterType.Bool : p.Value is int ? AnimatorControllerParameterType.Int : AnimatorControllerParameterType.Float });
                return list.ToArray();
            }
        }
    }

    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }
    public class AnimatorControllerParameter { public string name; public AnimatorControllerParameterType type; }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public int timesPlayed;
        /// <summary>
        /// This always returns true, while Unity returns false when there is no default clip to
        /// play.
        /// </summary>
        public bool Play() { isPlaying = true; timesPlayed++; return true; }
        public void Stop() { isPlaying = false; }
    }


    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        internal float duration = 5f, startSpeedValue = 5f, startLifetimeValue = 5f, startSizeValue = 1f, rate = 10f;
        internal Color startColorValue = Color.white;
        internal bool emissionEnabled = true, looping = true;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }

        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
        }
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get { return ps.duration; } set { ps.duration = value; } }
            public bool loop { get { return ps.looping; } set { ps.looping = value; } }
            public MinMaxCurve startSpeed { get { return ps.startSpeedValue; } set { ps.startSpeedValue = value.constant; } }
            public MinMaxCurve startLifetime { get { return ps.startLifetimeValue; } set { ps.startLifetimeValue = value.constant; } }
            public MinMaxCurve startSize { get { return ps.startSizeValue; } set { ps.startSizeValue = value.constant; } }
            public MinMaxGradient startColor { get { return ps.startColorValue; } set { ps.startColorValue = value.color; } }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get { return ps.emissionEnabled; } set { ps.emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return ps.rate; } set { ps.rate = value.constant; } }
        }
    }
}
