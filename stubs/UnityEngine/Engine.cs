// Stand-in for the Unity engine's player loop: the stand-in's own runtime, driven by the host.
// Keeps the live objects, calls the scripts' messages by reflection, runs coroutines, Invoke,
// delayed Destroy, fixed steps with plain trigger physics, and scene loads with the scene-file fill.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Drives a simulated player loop from the host. Frame advances time by a fixed 1/60 second,
    /// runs Start for new scripts, runs as many fixed steps as time allows, then Update,
    /// coroutines, Invoke, LateUpdate, tickers, due destroys and any pending scene load, and finds
    /// each message by reflection. Awake and OnEnable run when a script is added, cloned or loaded,
    /// except while building is set. Scene loads fill serialized fields before they activate the
    /// new objects.
    /// </summary>
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour target, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        static readonly List<Func<bool>> tickers = new List<Func<bool>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static long serials;
        internal static bool building;

        /// <summary>Where Debug.Log and logged exceptions go.</summary>
        public static Action<string> Output = Console.WriteLine;
        /// <summary>Set by Application.Quit: the host ends its loop.</summary>
        public static bool QuitRequested;

        /// <summary>The live scene objects (prefabs left out), oldest first.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed && !g.isPrefab).ToList(); } }

        internal static void Register(GameObject go) { go.serial = serials++; objects.Add(go); }

        /// <summary>Forgets every object and resets time, input and the frame count (a fresh start for a test).</summary>
        public static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); tickers.Clear();
            building = false; QuitRequested = false;
            Time.Reset(); Input.Reset(); Physics.Reset(); Random.Reseed(); AudioSource.played.Clear();
            SceneManagement.SceneManager.Reset();
            Social.Active = null;
            PlayerPrefs.Forget();
        }

        /// <summary>Marks an object and its children as a prefab: outside the scene, no messages, Find does not see it.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.isPrefab = true;
            foreach (Transform c in go.transform.children) MakePrefab(c.gameObject);
            return go;
        }

        /// <summary>Runs frames for that much unscaled time (1/60 s a frame), or until Application.Quit.</summary>
        public static void Run(float seconds)
        {
            // Rounds to whole frames with at least one: Run(0.5f) gives 30 frames and Run(0) gives
            // 1.
            int frames = Math.Max(1, (int)Math.Round(seconds * 60));
            for (int i = 0; i < frames && !QuitRequested; i++) Frame();
        }

        /// <summary>One frame: Start, fixed steps and triggers, Update, coroutines, Invoke, LateUpdate, fades, Destroy, scene load.</summary>
        public static void Frame()
        {
            Time.BeginFrame();
            RunStarts();
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-6f)
            {
                Time.BeginFixed();
                RunStarts();
                Broadcast("FixedUpdate");
                Physics.Step();
                Time.EndFixed();
            }
            Broadcast("Update");
            RunCoroutines();
            RunInvokes();
            Broadcast("LateUpdate");
            foreach (var t in tickers.ToList()) if (!t()) tickers.Remove(t);
            RunDestroys();
            Input.EndFrame();
            SceneManagement.SceneManager.ApplyPending();
        }

        internal static void AddTicker(Func<bool> ticker) { tickers.Add(ticker); }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static void RunStarts()
        {
            foreach (var b in Behaviours())
                if (!b.started && b.awoken && Live(b)) { b.started = true; Call(b, "Start"); }
        }

        static void Broadcast(string message)
        {
            foreach (var b in Behaviours())
                if (b.started && Live(b) && !b.destroying) Call(b, message);
        }

        internal static MethodInfo FindMethod(Type type, string name, int args = -1)
        {
            var key = (type, name, args);
            if (methods.TryGetValue(key, out var found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && (args < 0 || m.GetParameters().Length == args))
                    .OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methods[key] = found;
        }

        /// <summary>Calls a message by name, as Unity does; an exception is logged and the loop goes on.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return null;
            try
            {
                object result = m.Invoke(target, args);
                if (result is IEnumerator routine && target is MonoBehaviour mb && m.ReturnType == typeof(IEnumerator) && IsMessage(name))
                    StartCoroutine(mb, routine);
                return result;
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
        }

        static bool IsMessage(string name) { return name == "Start" || name == "Awake" || name == "OnEnable" || name.StartsWith("OnTrigger"); }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb && !building && c.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (Live(mb)) Call(mb, "OnEnable");
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform c in go.transform.children.ToArray())
                foreach (var g in Subtree(c.gameObject)) yield return g;
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (building || go.isPrefab) return;
            foreach (var g in Subtree(go).ToList())
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.destroyed) continue;
                    if (nowActive && g.activeInHierarchy) Activate(mb);
                    else if (!nowActive && g.activeSelf)
                    {
                        if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                        StopCoroutines(mb, null);
                    }
                }
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            Step(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }


        static void Step(Coroutine co)
        {
            co.stepFrame = Time.frameCount;
            while (true)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; return; }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; return; }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitingFor = current;
                if (current is WaitForSeconds ws) co.resumeAt = Time.time + ws.seconds;
                if (current is WaitForSecondsRealtime wr) co.resumeAt = Time.unscaledTime + wr.seconds;
                return;
            }
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; coroutines.Remove(co); continue; }
                if (co.stepFrame == Time.frameCount) continue;
                object w = co.waitingFor;
                // Any other yielded value, null included, resumes in the next frame's coroutine
                // pass after Update; Unity instead resumes WaitForFixedUpdate after the physics
                // step and WaitForEndOfFrame at the end of the frame.
                bool ready = w is WaitForSeconds ? Time.time >= co.resumeAt - 1e-6
                    : w is WaitForSecondsRealtime ? Time.unscaledTime >= co.resumeAt - 1e-6
                    : w is Coroutine other ? other.done
                    : true;
                if (!ready) continue;
                Step(co);
                if (co.done) coroutines.Remove(co);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines.Where(c => c.owner == (object)owner && (routine == null || c.stack.Contains(routine))).ToList())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay) { invokes.Add((target, method, Time.time + delay)); }
        internal static void CancelInvokes(MonoBehaviour target, string method) { invokes.RemoveAll(i => i.target == (object)target && (method == null || i.method == method)); }

        static void RunInvokes()
        {
            foreach (var i in invokes.Where(i => Time.time >= i.at - 1e-6).ToList())
            {
                invokes.Remove(i);
                if (!i.target.destroyed && i.target.gameObject.activeInHierarchy) Call(i.target, i.method);
            }
        }

        // ---- Destroy ----

        /// <summary>A script destroyed without delay gets no more updates in the rest of the frame.</summary>
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (delay <= 0 && obj is MonoBehaviour mb) mb.destroying = true;
            destroys.Add((obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (var d in destroys.Where(d => Time.time >= d.at - 1e-6).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.target);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                var tree = Subtree(go).ToList();
                if (go.activeInHierarchy) ActiveChanged(go, false);
                foreach (var g in tree)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                        if (mb.awoken) Call(mb, "OnDestroy");
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                foreach (var g in tree)
                {
                    g.destroyed = true;
                    foreach (var c in g.components) c.destroyed = true;
                    objects.Remove(g);
                }
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken)
                {
                    if (Live(mb)) Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                    StopCoroutines(mb, null);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        // ---- Instantiate ----

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return (Object)memberwiseClone.Invoke(original, null);
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            bool wasBuilding = building;
            building = true;
            GameObject copy = CloneTree(source, map);
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
            building = wasBuilding;
            if (!building) foreach (var g in Subtree(copy).ToList()) foreach (var mb in g.components.OfType<MonoBehaviour>().ToList()) if (g.activeInHierarchy) Activate(mb);
            return original is GameObject ? copy : (Object)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelfValue = source.activeSelfValue };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var k = (Component)memberwiseClone.Invoke(c, null);
                if (k is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                k.OnCloned();
                go.Attach(k);
                map[c] = k;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.transform.parentTransform = go.transform;
                go.transform.children.Add(cc.transform);
            }
            return go;
        }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
                    else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is object e && map.TryGetValue(e, out var m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }

        // ---- scenes ----

        internal static void LoadSceneNow(Action builder, Action afterFill)
        {
            // Prefabs here live among the scene objects, so a load drops the old scene's prefab
            // trees without OnDestroy and destroys the other roots normally.
            foreach (var g in objects.Where(g => g.transform.parentTransform == null && !g.dontDestroyOnLoad && !g.destroyed).ToList())
            {
                if (g.isPrefab) { foreach (var p in Subtree(g).ToList()) { p.destroyed = true; objects.Remove(p); } }
                else DestroyNow(g);
            }
            long first = serials;
            building = true;
            try
            {
                builder();
                // Unity takes these values from the scene file. Here each serialized field that is
                // still null gets a value made up from its type and name, so objects can end up
                // bound by name alone.
                FillSerializedFields(objects.Where(g => g.serial >= first).ToList());
                if (afterFill != null) afterFill();
            }
            finally { building = false; }
            foreach (var g in objects.Where(g => g.serial >= first).ToList())
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.activeInHierarchy && !mb.destroyed) Activate(mb);
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute))) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField));
        }

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f)) yield return f;
        }

        /// <summary>Fills each serialized field still null, as a scene file would (see DESIGN.md).</summary>
        static void FillSerializedFields(List<GameObject> scene)
        {
            foreach (var g in scene.ToList())
                foreach (var c in g.components.OfType<MonoBehaviour>().Where(c => c.GetType().Assembly != typeof(Object).Assembly).ToList())
                    Fill(c, scene, g.isPrefab ? Subtree(g.transform.root.gameObject).ToList() : null, 0);
        }

        static void Fill(object target, List<GameObject> scene, List<GameObject> prefab, int depth)
        {
            foreach (var f in SerializedFields(target.GetType()))
            {
                object v = f.GetValue(target);
                if (v is Object o ? o : v != null) continue;
                Type ft = f.FieldType;
                object value = null;
                if (ft == typeof(string)) value = "";
                else if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
                else if (ft == typeof(GameObject)) value = Named(f.Name, scene, prefab);
                else if (typeof(MonoBehaviour).IsAssignableFrom(ft) && ft.Assembly != typeof(Object).Assembly)
                    value = (prefab ?? scene).Where(s => !s.destroyed).SelectMany(s => s.components).FirstOrDefault(ft.IsInstanceOfType);
                else if (typeof(Component).IsAssignableFrom(ft))
                {
                    GameObject named = Named(f.Name, scene, prefab);
                    // Other component fields use the object named after the field and add the
                    // component to it when it is absent and not abstract.
                    if (named != null) value = named.GetComponent(ft) ?? (ft.IsAbstract ? null : named.AddComponent(ft));
                }
                else if (typeof(Object).IsAssignableFrom(ft) && !ft.IsAbstract)
                {
                    // Other engine Objects are created empty through a constructor, which may be
                    // non-public, and are named after the field.
                    var art = (Object)Activator.CreateInstance(ft, true);
                    art.name = f.Name;
                    value = art;
                }
                else if (ft.IsClass && ft.IsDefined(typeof(SerializableAttribute)) && !ft.IsAbstract && depth < 3)
                {
                    value = RuntimeHelpers.GetUninitializedObject(ft);
                    Fill(value, scene, prefab, depth + 1);
                }
                if (value != null) f.SetValue(target, value);
            }
        }

        /// <summary>
        /// A GameObject field binds to the first live object whose name equals the field name. In a
        /// scene a missing object is created, but in a prefab the field stays null.
        /// </summary>
        static GameObject Named(string name, List<GameObject> scene, List<GameObject> prefab)
        {
            var found = (prefab ?? scene).FirstOrDefault(s => !s.destroyed && s.name == name);
            if (found != null || prefab != null) return found;
            found = new GameObject(name);
            scene.Add(found);
            return found;
        }
    }
}
