// Stands in for the Unity engine's player loop: the scene's objects, messages sent by reflection,
// the frame (start, triggers, update, coroutines, animation, late update, end of frame), scene
// loading through the host's builders, Instantiate and Destroy. The host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // A frame lasts 1/60 s, or as long as the game's target frame rate asks.
        public static float FrameTime => 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
        public static Action<string> output = Console.WriteLine;
        // Every exception a script throws, and every error the engine reports, counts here.
        public static int exceptionCount;
        public static int frameCount { get; private set; }
        // Builders of the scenes by build index, set by the host.
        public static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();

        internal static int pendingLevel = -1;
        public static bool quitRequested;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> toDestroy = new List<Object>();
        static bool loading;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Log(string text) => output(text);

        internal static void Error(string text)
        {
            exceptionCount++;
            Log("[error] " + text);
        }

        static void Report(Exception e, string where)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            exceptionCount++;
            Log($"[exception] in {where}: {e}");
        }

        // Forgets every object and all time, for a fresh start in the same process.
        public static void Reset()
        {
            objects.Clear();
            toDestroy.Clear();
            Resources.assets.Clear();
            Physics.Clear();
            Input.touchList.Clear();
            Input.keysDown.Clear();
            Input.escapeUp = Input.mouseDown = false;
            Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Application.loadedLevel = -1;
            Application.loadedLevelName = "";
            pendingLevel = -1;
            quitRequested = false;
            exceptionCount = 0;
            PlayerPrefs.Reload();
        }

        internal static void Register(GameObject g) => objects.Add(g);

        internal static IEnumerable<GameObject> ActiveObjects() =>
            objects.Where(g => !g.destroyed && g.activeInHierarchy);

        // A prefab: kept out of the scene, to be cloned by Instantiate or loaded from Resources.
        public static T MakeAsset<T>(T original) where T : Object
        {
            var root = original as GameObject ?? ((Component)(Object)original).gameObject;
            foreach (var g in root.SelfAndChildren(true))
            {
                g.asset = true;
                objects.Remove(g);
            }
            return original;
        }

        static IEnumerable<Behaviour> Behaviours(GameObject g) => g.components.OfType<Behaviour>();

        static IEnumerable<Behaviour> AllBehaviours() =>
            objects.ToList().SelectMany(g => g.components.ToList()).OfType<Behaviour>();

        static bool Live(Behaviour b) => !b.destroyed && b.gameObject.activeInHierarchy;

        internal static void Added(Component c)
        {
            if (!loading && !c.gameObject.asset && c is Behaviour b && c.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && Live(b)) Send(b, "OnEnable");
        }

        // The objects under g that are active exactly when g is.
        static IEnumerable<GameObject> ActiveWith(GameObject g)
        {
            yield return g;
            foreach (var c in g.transform.children.ToList())
                if (c.gameObject.activeSelf)
                    foreach (var d in ActiveWith(c.gameObject)) yield return d;
        }

        internal static void ActiveChanged(GameObject g, bool active)
        {
            if (loading || g.asset) return;
            foreach (var o in ActiveWith(g).ToList())
                foreach (var b in Behaviours(o).ToList())
                    if (active) Wake(b);
                    else
                    {
                        if (b.awoken && b.enabled) Send(b, "OnDisable");
                        if (b is MonoBehaviour m) m.coroutines.Clear();
                    }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return methods[(type, name)] = m;
        }

        // Calls a message if the behaviour has it; an IEnumerator it returns runs as a coroutine.
        internal static void Send(Behaviour b, string message, params object[] args)
        {
            var m = Method(b.GetType(), message);
            if (m == null) return;
            try
            {
                var result = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
                // Any message that returns an IEnumerator starts a coroutine here. Unity allows
                // this for Start and some event messages, but not for Awake, Update or LateUpdate.
                if (result is IEnumerator e && b is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (Exception e)
            {
                Report(e, $"{b.GetType().Name}.{message} on {b.name}");
            }
        }

        internal static void SendAll(GameObject g, string message, params object[] args)
        {
            foreach (var b in Behaviours(g).ToList())
                if (b.awoken && !b.destroyed) Send(b, message, args);
        }

        static void SendEverywhere(string message, params object[] args)
        {
            foreach (var b in AllBehaviours())
                if (b.awoken && Live(b)) Send(b, message, args);
        }

        internal static void Advance(MonoBehaviour owner, Coroutine c)
        {
            c.frame = frameCount;
            try
            {
                if (!c.routine.MoveNext())
                {
                    owner.coroutines.Remove(c);
                    return;
                }
                // Only WaitForSeconds delays a coroutine. Any other yielded value, a Coroutine
                // included, resumes it on the next frame, whereas Unity makes a yielded Coroutine
                // wait until that routine has finished.
                c.resumeAt = Time.time + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            }
            catch (Exception e)
            {
                owner.coroutines.Remove(c);
                Report(e, $"coroutine of {owner.GetType().Name} on {owner.name}");
            }
        }

        public static void LoadLevel(int index)
        {
            foreach (var g in objects.Where(g => g.transform.parent == null && !g.transform.gameObject.keep).ToList())
                DestroyNow(g);
            toDestroy.Clear();
            Physics.Clear();
            Resources.assets.Clear();
            pendingLevel = -1;
            if (!scenes.TryGetValue(index, out var scene))
            {
                Error($"Level {index} couldn't be loaded because it has no builder.");
                return;
            }
            Application.loadedLevel = index;
            Application.loadedLevelName = scene.name;
            Log($"[scene] {index} {scene.name}");
            Time.timeSinceLevelLoad = 0;
            int first = objects.Count;
            loading = true;
            try { scene.build(); }
            finally { loading = false; }
            foreach (var g in objects.Skip(first).ToList())
                if (g.activeInHierarchy)
                    foreach (var b in Behaviours(g).ToList()) Wake(b);
            SendEverywhere("OnLevelWasLoaded", index);
        }

        // One frame of FrameTime seconds, scaled by Time.timeScale.
        public static void Step()
        {
            frameCount++;
            // Time advances by a fixed step each frame rather than by the measured frame time, as
            // Unity does, so a run advances the same on every host.
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;
            foreach (var b in AllBehaviours())
                if (!b.started && b.awoken && b.enabled && Live(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            // No FixedUpdate is ever sent in this loop, unlike Unity, which calls it on its own
            // fixed timestep.
            Physics.Triggers();
            foreach (var b in AllBehaviours())
                if (b.started && b.enabled && Live(b)) Send(b, "Update");
            foreach (var m in AllBehaviours().OfType<MonoBehaviour>())
            {
                foreach (var c in m.coroutines.ToList())
                    if (Live(m) && m.coroutines.Contains(c) && c.frame != frameCount && Time.time >= c.resumeAt) Advance(m, c);
                foreach (var c in m.invokes.ToList())
                    if (!m.destroyed && m.invokes.Contains(c) && Time.time >= c.resumeAt)
                    {
                        c.resumeAt += c.repeatRate;
                        var method = Method(m.GetType(), c.methodName);
                        if (method == null) Error($"Trying to Invoke method: {m.GetType().Name}.{c.methodName} couldn't be called.");
                        else Send(m, c.methodName);
                    }
            }
            foreach (var a in AllBehaviours().OfType<Animation>())
                if (a.enabled && Live(a)) a.Tick(Time.deltaTime);
            foreach (var b in AllBehaviours())
                if (b.started && b.enabled && Live(b)) Send(b, "LateUpdate");
            foreach (var o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            if (pendingLevel >= 0) LoadLevel(pendingLevel);
        }

        // As on a phone, the saved prefs are written when the app goes to the background.
        public static void Pause(bool paused)
        {
            SendEverywhere("OnApplicationPause", paused);
            if (paused) PlayerPrefs.Save();
        }

        // As the app closes, every object is destroyed after OnApplicationQuit.
        public static void Quit()
        {
            SendEverywhere("OnApplicationQuit");
            foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
            PlayerPrefs.Save();
        }

        internal static void QueueDestroy(Object o) => toDestroy.Add(o);

        static void DestroyNow(Object o)
        {
            if (!o) return;
            if (o is GameObject g)
            {
                foreach (var d in g.SelfAndChildren(true).Reverse().ToList())
                {
                    if (d.activeInHierarchy)
                        foreach (var b in Behaviours(d).ToList())
                            if (b.awoken && b.enabled) Send(b, "OnDisable");
                    d.destroyed = true;
                    foreach (var c in d.components) Gone(c);
                    objects.Remove(d);
                }
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is Behaviour b && b.awoken && b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnDisable");
                c.gameObject.components.Remove(c);
                Gone(c);
            }
        }

        static void Gone(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour m)
            {
                m.coroutines.Clear();
                m.invokes.Clear();
            }
        }

        // Instantiate: clones the whole hierarchy; references inside it point at the clones.
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            var root = CloneTree(src, map, pairs);
            object Map(object o) => o != null && map.TryGetValue(o, out var c) ? c : o;
            foreach (var (from, to) in pairs)
            {
                from.CopyTo(to, Map);
                if (from is MonoBehaviour && from.GetType().Assembly != typeof(Engine).Assembly)
                    CopyFields(from, to, from.GetType(), typeof(MonoBehaviour), Map, 0);
            }
            root.name = src.name + "(Clone)";
            root.transform.localPosition = position ?? src.transform.position;
            root.transform.localRotation = rotation ?? src.transform.rotation;
            foreach (var g in root.SelfAndChildren(true)) objects.Add(g);
            if (!loading && root.activeInHierarchy)
                foreach (var g in ActiveWith(root).ToList())
                    foreach (var b in Behaviours(g).ToList()) Wake(b);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var g = new GameObject(src, src.name) { tag = src.tag, layer = src.layer, activeSelf = src.activeSelf };
            map[src] = g;
            var t = g.transform;
            map[src.transform] = t;
            t.localPosition = src.transform.localPosition;
            t.localRotation = src.transform.localRotation;
            t.localScale = src.transform.localScale;
            foreach (var c in src.components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = g;
                g.components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (var child in src.transform.children)
            {
                var cg = CloneTree(child.gameObject, map, pairs);
                cg.transform.Adopt(t);
            }
            return g;
        }

        // Copies the fields Unity serializes: public ones not marked NonSerialized.
        static void CopyFields(object from, object to, Type type, Type stop, Func<object, object> map, int depth)
        {
            // Only public fields are copied, unlike Unity, which also serializes private fields
            // marked with SerializeField.
            for (var t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance))
                    if (!f.IsNotSerialized && !f.IsInitOnly && Serializable(f.FieldType, depth, out _))
                        f.SetValue(to, CloneValue(f.GetValue(from), map, depth));
        }

        static bool Serializable(Type t, int depth, out bool nested)
        {
            nested = false;
            if (t.IsArray) return Serializable(t.GetElementType(), depth, out _);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0], depth, out _);
            // Value types outside UnityEngine are not treated as serializable. A field holding a
            // custom Serializable struct therefore keeps the value the new component starts with,
            // while Unity serializes such structs.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsValueType && t.Namespace == "UnityEngine") return true;
            nested = t.IsClass && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t);
            return nested && depth < 7;
        }

        static object CloneValue(object v, Func<object, object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map(o);
                case Array a:
                    var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) copy.SetValue(CloneValue(a.GetValue(i), map, depth), i);
                    return copy;
                case IList list when v.GetType().IsGenericType:
                    var l = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var e in list) l.Add(CloneValue(e, map, depth));
                    return l;
            }
            if (!Serializable(v.GetType(), depth, out bool nested) || !nested) return v;
            var n = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, n, v.GetType(), typeof(object), map, depth + 1);
            return n;
        }
    }
}
