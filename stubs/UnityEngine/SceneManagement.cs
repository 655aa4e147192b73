// Stand-in for the Unity engine: the build's scene table, filled by the host, and scene loading.
// A load takes effect at the end of the frame; an index or name not in the table logs an error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool IsValid() { return name != null; }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        static readonly SortedDictionary<int, (string name, Action build, Action afterFill)> table = new SortedDictionary<int, (string, Action, Action)>();
        static Scene active = new Scene { buildIndex = -1 };
        static int? pending;

        /// <summary>The host's part: registers a scene of the build with the builder that makes its objects,
        /// and what it sets once the serialized fields are filled (such as panels that start hidden).</summary>
        public static void Register(int buildIndex, string name, Action builder, Action afterFill = null) { table[buildIndex] = (name, builder, afterFill); }

        public static int sceneCountInBuildSettings { get { return table.Count; } }
        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (!table.ContainsKey(sceneBuildIndex)) { Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings."); return; }
            pending = sceneBuildIndex;
        }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(sceneBuildIndex); }
        public static void LoadScene(string sceneName)
        {
            var found = table.Where(e => e.Value.name == sceneName).Select(e => (int?)e.Key).FirstOrDefault();
            if (found == null) { Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings."); return; }
            pending = found;
        }

        internal static void ApplyPending()
        {
            if (pending == null) return;
            int index = pending.Value;
            pending = null;
            active = new Scene { name = table[index].name, buildIndex = index };
            Engine.LoadSceneNow(table[index].build, table[index].afterFill);
        }

        internal static void Reset() { pending = null; active = new Scene { buildIndex = -1 }; }
    }
}
