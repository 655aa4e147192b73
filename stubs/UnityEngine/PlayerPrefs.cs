// Stand-in for the Unity engine: PlayerPrefs, kept in PlayerPrefs.json in Application.persistentDataPath
// ({"ints":{...},"floats":{...},"strings":{...}}), written on Save and when the program ends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string loadedFrom;
        static bool dirty;

        static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (dirty) Save(); }; }

        static Store Current
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (store != null && path == loadedFrom) return store;
                if (store != null && dirty) Save();
                loadedFrom = path;
                dirty = false;
                store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                return store;
            }
        }

        /// <summary>Drops what was read, so the next call reads the data folder again (a fresh start).</summary>
        internal static void Forget() { store = null; dirty = false; }

        public static void Save()
        {
            if (store == null) return;
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(store));
            dirty = false;
        }

        public static int GetInt(string key, int defaultValue = 0) { return Current.ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Current.floats.TryGetValue(key, out float v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Current.strings.TryGetValue(key, out string v) ? v : defaultValue; }
        /// <summary>
        /// Each type has its own table here, so one key can hold an int, a float and a string at
        /// once; in Unity a key holds one value, and setting it with another type replaces it.
        /// </summary>
        public static void SetInt(string key, int value) { Current.ints[key] = value; dirty = true; }
        public static void SetFloat(string key, float value) { Current.floats[key] = value; dirty = true; }
        public static void SetString(string key, string value) { Current.strings[key] = value; dirty = true; }
        public static bool HasKey(string key) { var s = Current; return s.ints.ContainsKey(key) || s.floats.ContainsKey(key) || s.strings.ContainsKey(key); }
        public static void DeleteKey(string key) { var s = Current; s.ints.Remove(key); s.floats.Remove(key); s.strings.Remove(key); dirty = true; }
        public static void DeleteAll() { var s = Current; s.ints.Clear(); s.floats.Clear(); s.strings.Clear(); dirty = true; }
    }
}
