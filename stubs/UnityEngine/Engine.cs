// Plain stand-in for the Unity engine: the player loop that the host program drives. It sends
// the messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy),
// runs timers and coroutines on game time, destroys objects at the end of a frame and loads scenes
// through the builders that the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Timer { public float due, repeat; public Action act; public Object owner; public string method; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<string> sceneOrder = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building, quitRequested;
        internal static string sceneName = "", pendingScene;
        internal static AsyncOperation pendingLoad;

        /// <summary>The loaded objects, in the order they were made.</summary>
        public static GameObject[] Objects { get { lock (objects) return objects.ToArray(); } }
        /// <summary>True once Application.Quit was called.</summary>
        public static bool QuitRequested => quitRequested;
        /// <summary>Every line the game logged goes here as well as to standard output.</summary>
        public static event Action<string> Logged;

        /// <summary>Registers the code that builds a scene's objects under the scene's name.</summary>
        public static void RegisterScene(string name, Action build) { builders[name] = build; if (!sceneOrder.Contains(name)) sceneOrder.Add(name); }

        /// <summary>Forgets every object, timer and input: a fresh start, as a new player run.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) g.destroyed = true;
            lock (objects) objects.Clear();
            destroyQueue.Clear(); timers.Clear(); coroutines.Clear(); Physics.Reset(); Input.Reset();
            quitRequested = false; pendingScene = null; sceneName = ""; Logged = null;
            Time.time = Time.fixedTime = 0; Time.frameCount = 0;
            Application.targetFrameRate = -1;
            Application.ResetDataPath();
        }

        /// <summary>Loads a scene now (the first scene of a run).</summary>
        public static void LoadNow(string name) { pendingScene = name; EndOfFrame(); }

        /// <summary>The time one frame takes at the game's frame rate.</summary>
        public static float FrameTime => Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60;

        /// <summary>Runs one frame: fixed steps due by now, Update, timers, coroutines, LateUpdate, then end of frame.</summary>
        public static void Frame()
        {
            // Game time moves by a fixed step taken from the target frame rate (1/60 s when unset,
            // 1/30 s at a target of 30), not by measured real time as Unity's Time.deltaTime does.
            float dt = FrameTime;
            Time.frameDelta = dt;
            Time.time += dt;
            Time.frameCount++;
            RunStarts();
            // The number of fixed steps per frame has no cap here, unlike Unity's maximum delta
            // time. With 1/60 s frames and 0.02 s fixed steps, five frames in every six run one
            // FixedUpdate and the sixth runs none.
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Time.inFixed = true;
                try
                {
                    RunStarts();
                    Broadcast("FixedUpdate");
                    Physics.Step(Time.fixedDeltaTime);
                }
                finally { Time.inFixed = false; }
            }
            RunStarts();
            Broadcast("Update");
            RunTimers();
            foreach (var c in coroutines.ToArray()) StepCoroutine(c);
            coroutines.RemoveAll(c => c.done);
            Broadcast("LateUpdate");
            Input.EndFrame();
            EndOfFrame();
        }

        internal static void EndOfFrame()
        {
            while (destroyQueue.Count > 0)
            {
                var batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (var o in batch) DestroyNow(o);
            }
            if (pendingScene == null) return;
            var name = pendingScene;
            pendingScene = null;
            if (!builders.TryGetValue(name, out var build)) { Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered."); return; }
            foreach (var g in objects.ToArray()) if (g.transform.parent == null && !g.keep && !g.destroyed) DestroyNow(g);
            sceneName = name;
            building = true;
            int first = objects.Count;
            try { build(); }
            finally { building = false; }
            foreach (var g in objects.Skip(first).ToArray())
                if (g.activeInHierarchy) foreach (var c in g.components.ToArray()) if (c is MonoBehaviour mb && !mb.awoken) Wake(mb);
            if (pendingLoad != null) { pendingLoad.isDone = true; pendingLoad = null; }
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                var todo = Behaviours().Where(b => !b.started).ToList();
                if (todo.Count == 0) return;
                foreach (var b in todo)
                {
                    if (b.started || b.destroyed || !b.en || !b.go.activeInHierarchy) continue;
                    b.started = true;
                    Message(b, "Start");
                }
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var g in objects.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour mb && mb.en && mb.awoken && !mb.destroyed) list.Add(mb);
            }
            return list;
        }

        static void Broadcast(string message)
        {
            foreach (var b in Behaviours())
            {
                if (!b.started || b.destroyed || !b.en || !b.go.activeInHierarchy) continue;
                var m = FindMethod(b.GetType(), message);
                if (m != null && m.GetParameters().Length == 0) Call(b, m, null);
            }
        }

        /// <summary>A timer; a script's own thread may set one, so the list is locked.</summary>
        internal static void Schedule(float delay, Action act, Object owner, string method = null, float repeat = -1)
        {
            lock (timers) timers.Add(new Timer { due = Time.time + delay, act = act, owner = owner, method = method, repeat = repeat });
        }

        static void RunTimers()
        {
            Timer[] all;
            lock (timers) all = timers.OrderBy(t => t.due).ToArray();
            foreach (var t in all)
            {
                lock (timers)
                {
                    if (!timers.Contains(t) || t.due > Time.time + 1e-5f) continue;
                    if (t.owner is null || t.owner.destroyed) { timers.Remove(t); continue; }
                    if (t.repeat > 0) t.due += t.repeat; else timers.Remove(t);
                }
                t.act();
            }
        }

        internal static void StepCoroutine(Coroutine c)
        {
            if (c.done) return;
            if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; return; }
            if (c.wait != null && !c.wait()) return;
            c.wait = null;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Print(e.ToString()); more = false; }
            if (!more) { c.done = true; return; }
            switch (c.routine.Current)
            {
                case WaitForSeconds w: { float due = Time.time + w.seconds; c.wait = () => Time.time + 1e-5f >= due; break; }
                case AsyncOperation op: c.wait = () => op.isDone; break;
                case Coroutine other: c.wait = () => other.done; break;
                case IEnumerator nested: { var sub = c.owner.StartCoroutine(nested); c.wait = () => sub.done; break; }
                default: { int frame = Time.frameCount; c.wait = () => Time.frameCount > frame; break; }
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            lock (methodCache)
            {
                if (methodCache.TryGetValue((type, name), out var found)) return found;
                MethodInfo m = null;
                for (var t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                         .Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                return methodCache[(type, name)] = m;
            }
        }

        /// <summary>Calls a script's method; an exception is printed, as Unity logs it, and play goes on.</summary>
        internal static void Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                var ps = m.GetParameters();
                if (ps.Length == 0) args = null;
                else if (args == null || args.Length != ps.Length) args = ps.Select(p => p.HasDefaultValue ? p.DefaultValue : null).ToArray();
                var r = m.Invoke(target, args);
                if (r is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        internal static void Message(MonoBehaviour b, string name)
        {
            var m = FindMethod(b.GetType(), name);
            if (m != null && m.GetParameters().Length == 0) Call(b, m, null);
        }

        internal static void Print(string line)
        {
            lock (builders) Console.WriteLine(line);
            Logged?.Invoke(line);
        }

        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.awoken) return;
            mb.awoken = true;
            Message(mb, "Awake");
            if (mb.en && !mb.destroyed && mb.go.activeInHierarchy) Message(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            if (building) return;
            var all = new List<GameObject>();
            Collect(g, all);
            foreach (var o in all)
            {
                if (o != g && !o.selfActive) continue;
                foreach (var c in o.components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                    if (nowActive) { if (!mb.awoken) Wake(mb); else if (mb.en) Message(mb, "OnEnable"); }
                    else if (mb.awoken && mb.en)
                    {
                        Message(mb, "OnDisable");
                        foreach (var co in coroutines) if (co.owner == mb) co.done = true;
                    }
                }
            }
        }

        static void Collect(GameObject g, List<GameObject> into)
        {
            into.Add(g);
            foreach (var ch in g.transform.children.ToArray()) if (ch.gameObject.selfActive) Collect(ch.gameObject, into);
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var ch in g.transform.children.ToArray()) DestroyNow(ch.gameObject);
                bool active = g.activeInHierarchy;
                foreach (var c in g.components.ToArray()) DestroyComponent(c, active);
                g.destroyed = true;
                g.transform.SetParent(null);
                lock (objects) objects.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Transform) { DestroyNow(c.go); return; }
                DestroyComponent(c, c.go.activeInHierarchy);
                c.go.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            if (c is MonoBehaviour mb && mb.awoken)
            {
                if (active && mb.en) Message(mb, "OnDisable");
                Message(mb, "OnDestroy");
            }
            c.destroyed = true;
            if (c is Collider col) Physics.Forget(col);
            lock (timers) timers.RemoveAll(t => t.owner == c);
            foreach (var co in coroutines) if (co.owner == c) co.done = true;
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (!(original is GameObject) && !(original is Component))
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var src = original as GameObject ?? ((Component)original).go;
            var map = new Dictionary<Object, Object>();
            bool was = building;
            building = true;
            GameObject dst;
            try
            {
                dst = CopyTree(src, map);
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component sc && !(sc is Transform)) CopyFields(sc, pair.Value, map);
            }
            finally { building = was; }
            dst.name = src.name + "(Clone)";
            if (parent != null) dst.transform.SetParent(parent, position.HasValue);
            if (position.HasValue) dst.transform.position = position.Value;
            else if (parent == null) dst.transform.localPosition = src.transform.position;
            if (rotation.HasValue) dst.transform.rotation = rotation.Value;
            else if (parent == null) dst.transform.localRotation = src.transform.rotation;
            if (!building && dst.activeInHierarchy)
            {
                var all = new List<GameObject>();
                Collect(dst, all);
                foreach (var g in all) foreach (var c in g.components.ToArray()) Wake(c);
            }
            return original is GameObject ? (Object)dst : map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(src.name) { tag = src.tag, layer = src.layer, selfActive = src.selfActive };
            if (src.transform is RectTransform) dst.AddComponent<RectTransform>();
            dst.transform.CopyFrom(src.transform);
            map[src] = dst;
            map[src.transform] = dst.transform;
            foreach (var c in src.components.Skip(1))
            {
                if (c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = dst;
                if (c is Behaviour b) ((Behaviour)nc).en = b.en;
                dst.components.Add(nc);
                map[c] = nc;
            }
            foreach (var ch in src.transform.children.ToArray())
            {
                var nch = CopyTree(ch.gameObject, map);
                nch.transform.SetParent(dst.transform, false);
            }
            return dst;
        }

        static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(RectTransform) };

        /// <summary>
        /// Unity copies only serialized fields, but here every instance field of each type below
        /// the engine base types is copied, private and non-serialized ones included.
        /// </summary>
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && !engineBases.Contains(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    f.SetValue(dst, CloneValue(f.GetValue(src), map));
        }

        static object CloneValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Events.UnityEventBase e: return e.CloneFor(map);
                case Array a:
                    {
                        var c = (Array)a.Clone();
                        for (int i = 0; i < c.Length; i++) c.SetValue(CloneValue(c.GetValue(i), map), i);
                        return c;
                    }
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    {
                        var c = (IList)Activator.CreateInstance(v.GetType());
                        foreach (var x in l) c.Add(CloneValue(x, map));
                        return c;
                    }
                // Other reference values, such as plain class instances and dictionaries, are
                // shared with the original here; Unity gives a clone its own copy of serializable
                // class fields.
                default: return v;
            }
        }

        internal static Delegate Rebind(Delegate d, Dictionary<Object, Object> map)
            => d.Target is Object o && map.TryGetValue(o, out var n) ? Delegate.CreateDelegate(d.GetType(), n, d.Method) : d;
    }
}
