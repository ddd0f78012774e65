// Plain stand-in for the Unity engine: objects, components, messages, timers and the frame loop.
// Written from how the game's scripts use them; no rendering and no sound output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool destroyQueued;
        public string name { get; set; } = "";

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object o) => o is Object u ? this == u : o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj) => Destroy(obj, 0);
        public static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            if (t > 0) Engine.Schedule(t, () => Destroy(obj, 0), obj as Component ?? (Object)(obj as GameObject));
            else if (!obj.destroyQueued) { obj.destroyQueued = true; Engine.destroyQueue.Add(obj); }
        }
        public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DontDestroyOnLoad(Object obj) { var go = obj as GameObject ?? (obj as Component)?.gameObject; if (go != null) go.keep = true; }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Engine.Clone(original, null, null, parent);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, position, rotation, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Engine.Clone(original, position, rotation, parent);
        public static Object Instantiate(Object original) => Engine.Clone(original, null, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation, null);
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// CreateInstance here only constructs the object; Unity also sends Awake and OnEnable to a
        /// new ScriptableObject, which this code never does.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool selfActive = true, keep;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            lock (Engine.objects) Engine.objects.Add(this);
            components.Add(NewComponent(typeof(Transform)));
            foreach (var t in types) AddComponent(t);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool CompareTag(string t) => tag == t;

        public void SetActive(bool value)
        {
            if (value == selfActive) return;
            bool was = activeInHierarchy;
            selfActive = value;
            if (was != activeInHierarchy) Engine.ActiveChanged(this, !was);
        }

        Component NewComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this;
            return c;
        }

        public Component AddComponent(Type t)
        {
            if (t == typeof(Transform) && components.Count > 0) return transform;
            if (t == typeof(RectTransform) && components[0].GetType() == typeof(Transform))
            {
                var old = transform; var rt = (RectTransform)NewComponent(t);
                rt.CopyFrom(old); components[0] = rt; return rt;
            }
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            var c = NewComponent(t);
            components.Add(c);
            if (activeInHierarchy && !Engine.building) Engine.Wake(c);
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type t) => components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
        public T GetComponent<T>() => (T)(object)components.FirstOrDefault(c => c is T && !c.destroyed);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

        public void SendMessage(string methodName) => SendMessage(methodName, null);
        /// <summary>
        /// A message that no MonoBehaviour on the object has is skipped silently here, while Unity,
        /// whose default requires a receiver, logs an error.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var c in components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                var m = Engine.FindMethod(c.GetType(), methodName);
                if (m == null) continue;
                Engine.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        /// <summary>An active object of the loaded scene by name, or a path of names split by '/'.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var parts = name.Trim('/').Split('/');
                foreach (var root in Engine.objects.ToArray())
                {
                    if (root.destroyed || root.transform.parent != null || root.name != parts[0]) continue;
                    var t = root.transform;
                    for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            lock (Engine.objects)
                foreach (var g in Engine.objects)
                    if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public new string name { get => go.name; set => go.name = value; }
        public bool CompareTag(string t) => go.tag == t;
        public Component GetComponent(Type t) => go.GetComponent(t);
        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public void SendMessage(string methodName) => go.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
        public override string ToString() => (go?.name ?? "") + " (" + GetType().FullName + ")";
    }

    public class Behaviour : Component
    {
        internal bool en = true;
        public bool enabled
        {
            get => en;
            set
            {
                if (en == value) return;
                en = value;
                if (this is MonoBehaviour mb && mb.awoken && go.activeInHierarchy)
                    Engine.Message(mb, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Coroutine { internal IEnumerator routine; internal MonoBehaviour owner; internal bool done; internal Func<bool> wait; }
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            var m = Engine.FindMethod(GetType(), methodName);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called."); return; }
            Engine.Schedule(time, () => Engine.Call(this, m, null), this, methodName, repeatRate);
        }
        public void CancelInvoke() => Engine.timers.RemoveAll(t => t.owner == this && t.method != null);
        public void CancelInvoke(string methodName) => Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);

        /// <summary>
        /// Started on an inactive object, the coroutine ends on its first step without running and
        /// without a log line; Unity instead logs an error that the coroutine couldn't be started.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine, owner = this };
            Engine.coroutines.Add(c);
            Engine.StepCoroutine(c);
            return c;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute { public Type m_Type0; public RequireComponent(Type t) { m_Type0 = t; } }

    public static class Time
    {
        internal static bool inFixed;
        internal static float frameDelta = 1 / 60f;
        public static float time { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float deltaTime => inFixed ? fixedDeltaTime : frameDelta;
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        static string dataPath;
        /// <summary>UNITY_PERSISTENT_DATA_PATH names the folder; else one under the user's home.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath != null) return dataPath;
                var p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "Game");
                System.IO.Directory.CreateDirectory(p);
                return dataPath = p;
            }
        }
        internal static void ResetDataPath() => dataPath = null;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>Asks the run to end; the frame loop stops at the end of this frame.</summary>
        public static void Quit() { Engine.quitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(message?.ToString() ?? "Null");
        /// <summary>
        /// Printed exactly as Log prints; Unity marks the entry as an error.
        /// </summary>
        public static void LogError(object message) => Engine.Print(message?.ToString() ?? "Null");
        /// <summary>The exception's type, message and the script's part of its trace.</summary>
        public static void LogException(Exception e)
        {
            var trace = (e.StackTrace ?? "").Split('\n').TakeWhile(l => !l.Contains("(wrapper managed-to-native)") && !l.Contains("System.Reflection."));
            Engine.Print(e.GetType().FullName + ": " + e.Message + "\n" + string.Join("\n", trace));
        }
    }

    /// <summary>Missing art is a blank placeholder: each load returns a new empty asset of the asked type named after its path.</summary>
    public static class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Object));
        /// <summary>
        /// Load never returns null here: any path gives a fresh asset, so a missing resource can't
        /// be detected the way it can in Unity, where Load returns null. An untyped load gives a
        /// Texture, and a GameObject comes back inactive and kept across scene loads.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            var o = type == typeof(GameObject) ? new GameObject(path) { selfActive = false } : (Object)Activator.CreateInstance(type == typeof(Object) ? typeof(Texture) : type, true);
            o.name = path.Substring(path.LastIndexOf('/') + 1);
            if (o is GameObject g) { g.keep = true; }
            return o;
        }
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }
    public class MeshRenderer : Renderer { }

    /// <summary>Keeps the state it was told to play; no animation is evaluated.</summary>
    public class Animator : Behaviour
    {
        public string state { get; private set; } = "";
        public void Play(string stateName) => state = stateName;
        public void Play(string stateName, int layer) => state = stateName;
        public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo(state);
    }

    /// <summary>The state an Animator plays, asked by its name.</summary>
    public struct AnimatorStateInfo
    {
        readonly string name;
        public AnimatorStateInfo(string name) { this.name = name; }
        /// <summary>
        /// Only the exact state string matches, while Unity also accepts the layer-qualified name,
        /// such as "Base Layer.Run".
        /// </summary>
        public bool IsName(string n) => n == name;
    }

    /// <summary>Keeps its settings and what it was told to play; no sound is output.</summary>
    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public float panStereo { get; set; }
        public AudioClip clip { get; set; }
        /// <summary>
        /// playOnAwake is stored but never acted on, so isPlaying stays false until Play is called;
        /// Unity starts the clip when the source is enabled.
        /// </summary>
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop is called, because no clip ever finishes here; in Unity
        /// it turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) { lastOneShot = c; }
        /// <summary>
        /// volumeScale is ignored; only the clip is kept.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { lastOneShot = c; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName, buildIndex = Engine.sceneOrder.IndexOf(Engine.sceneName) };
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
        public static void LoadScene(int index) { Engine.pendingScene = Engine.sceneOrder[index]; }
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return Engine.pendingLoad = new AsyncOperation(); }
        public static AsyncOperation LoadSceneAsync(int index) { LoadScene(index); return Engine.pendingLoad = new AsyncOperation(); }
    }
}

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress => isDone ? 1 : 0.9f;
        /// <summary>
        /// allowSceneActivation is stored but ignored, so the scene still loads at the end of the
        /// frame; Unity holds the load at 0.9 progress while it is false.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }
}
