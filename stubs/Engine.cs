// Stand-in for the Unity engine's core (namespace UnityEngine): objects, components, the life cycle,
// coroutines, Invoke, time, keys, scenes and PlayerPrefs. Not Unity: a plain single-threaded world that a
// host (StandIn.Host) ticks one 1/60 s frame at a time. Only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other is null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original) where T : Object { return World.Clone(original, null); }
        /// <summary>
        /// The rotation argument is ignored in this stub, so the copy keeps the eulerAngles of the
        /// original, while Unity gives the new object the rotation passed in.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return World.Clone(original, position); }
        public static void Destroy(Object obj, float t = 0f) { World.Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            // In this stub, a child object, or a component on one, marks its topmost ancestor to
            // survive scene loads. Unity applies DontDestroyOnLoad only to root objects and their
            // components.
            Transform t = target is GameObject g ? g.transform : ((Component)target).transform;
            while (t.parentTransform is not null) t = t.parentTransform;
            t.gameObject.keep = true;
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in World.objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components) if (c is T found) return found;
            return null;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool active = true, keep;
        public string tag = "Untagged";

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Add(Array.IndexOf(types, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
            World.objects.Add(this);
            foreach (Type t in types) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parentTransform is null || transform.parentTransform.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            World.Refresh(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T found) return found;
            return default(T);
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Add(c);
            World.Refresh(this);
            return c;
        }
        internal void Add(Component c)
        {
            c.owner = this;
            components.Add(c);
            if (c is Behaviour b) World.behaviours.Add(b);
        }

        public static GameObject Find(string name)
        {
            // Only an exact name match is found here. Unity's GameObject.Find also accepts a path
            // with slashes that walks down the hierarchy.
            return World.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) received |= World.Call(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            owner.SendMessage(methodName, value, options);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        [NonSerialized] internal bool awoken, onEnabled, started;
        public bool enabled
        {
            get { return isEnabled; }
            set { if (isEnabled == value) return; isEnabled = value; World.Refresh(owner); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return World.StartRoutine(this, routine); }
        /// <summary>Started by name, the only kind that StopCoroutine(name) stops, as in Unity.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return World.StartRoutine(this, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }), methodName);
        }
        public void StopCoroutine(IEnumerator routine) { World.StopRoutines(r => r.owner == (object)this && r.iterator == routine); }
        public void StopCoroutine(string methodName) { World.StopRoutines(r => r.owner == (object)this && r.method == methodName); }
        public void StopAllCoroutines() { World.StopRoutines(r => r.owner == (object)this); }
        public void Invoke(string methodName, float time) { World.invokes.Add(new Invocation { target = this, method = methodName, at = World.Now / 60.0 + time }); }
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Vector3 lossyScale
        {
            get { return parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }
        public Vector3 position
        {
            // World position here adds the parent's scale but never its rotation, because
            // eulerAngles plays no part. In Unity, a rotated parent also turns its children's
            // world positions, in both the getter and the setter.
            get { return parentTransform is null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition); }
            set
            {
                if (parentTransform is null) { localPosition = value; return; }
                Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
                localPosition = new Vector3(s.x == 0 ? d.x : d.x / s.x, s.y == 0 ? d.y : d.y / s.y, s.z == 0 ? d.z : d.z / s.z);
            }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform is not null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent is not null) newParent.children.Add(this);
            // When reparenting, this stub keeps only the world position. Unity, with
            // worldPositionStays true, also keeps the world rotation and scale by adjusting the
            // local values.
            if (worldPositionStays) position = world;
            World.Refresh(owner);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Routine routine;
        internal Coroutine(Routine routine) { this.routine = routine; }
    }

    internal sealed class Routine
    {
        public Behaviour owner;
        public IEnumerator iterator;
        public string method;
        public object wait;
        public int yieldFrame, resumeFrame;
        public double resumeAt;
        public bool done;
    }

    internal sealed class Invocation
    {
        public MonoBehaviour target;
        public string method;
        public double at;
    }

    /// <summary>The one static world: every object, behaviour, coroutine and pending call.</summary>
    internal static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        internal static readonly List<(double at, Action action)> posted = new List<(double, Action)>();
        internal static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static int frame, levelFrame;
        internal static int? pendingScene;
        internal static bool loading, inTick, inEndOfFrame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The frame that code running now belongs to: between ticks, the next one.</summary>
        internal static int Now { get { return inTick ? frame : frame + 1; } }

        internal static bool Call(Behaviour target, string name, object arg = null)
        {
            MethodInfo m;
            if (!methods.TryGetValue((target.GetType(), name), out m))
            {
                for (Type t = target.GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(target.GetType(), name)] = m;
            }
            if (m == null) return false;
            Guard(() => m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }));
            return true;
        }

        /// <summary>Runs a callback as Unity does: an exception is logged and the frame goes on.</summary>
        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }

        static List<GameObject> Tree(GameObject root)
        {
            var list = new List<GameObject> { root };
            for (int i = 0; i < list.Count; i++) foreach (Transform c in list[i].transform.children) list.Add(c.gameObject);
            return list;
        }

        /// <summary>Brings Awake, OnEnable and OnDisable up to date for a subtree, as activation changed.</summary>
        internal static void Refresh(GameObject root)
        {
            if (loading) return;
            foreach (GameObject go in Tree(root))
                foreach (Component c in go.components.ToArray())
                {
                    if (!(c is Behaviour b) || b.destroyed) continue;
                    if (go.activeInHierarchy && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
                    bool on = go.activeInHierarchy && b.enabled && b.awoken;
                    if (on && !b.onEnabled) { b.onEnabled = true; Call(b, "OnEnable"); }
                    else if (!on && b.onEnabled)
                    {
                        b.onEnabled = false;
                        Call(b, "OnDisable");
                        if (!go.activeInHierarchy) StopRoutines(r => r.owner == (object)b);
                    }
                }
        }

        internal static T Clone<T>(T original, Vector3? position) where T : Object
        {
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            bool wasLoading = loading;
            loading = true;
            GameObject copy = CloneTree(source, null, map);
            foreach (var pair in map)
                if (pair.Key is Component from) CopyFields(from, (Component)pair.Value, map);
            loading = wasLoading;
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = position ?? source.transform.position;
            Refresh(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.tag = source.tag;
            copy.active = source.active;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Skip(1))
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Add(n);
                map[c] = n;
            }
            copy.transform.parentTransform = parent;
            if (parent is not null) parent.children.Add(copy.transform);
            foreach (Transform child in source.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>Copies what Unity serializes (public fields; every field of the engine's own
        /// types), pointing references into the copied hierarchy at the copy's parts.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute))) continue;
                    if (!(f.IsPublic || t.Assembly == typeof(Object).Assembly || f.IsDefined(typeof(SerializeField)))) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array a && !a.GetType().GetElementType().IsValueType)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value is Array v ? v.Clone() : value;
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj is null || obj.destroyed) return;
            doomed.Add((obj, Now / 60.0 + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject root)
            {
                List<GameObject> tree = Tree(root);
                foreach (GameObject go in tree)
                    foreach (Component c in go.components.ToArray())
                        if (c is Behaviour b && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
                foreach (GameObject go in tree) Remove(go);
                if (root.transform.parentTransform is not null) root.transform.parentTransform.children.Remove(root.transform);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is Behaviour b && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                if (c is Behaviour cb) { behaviours.Remove(cb); StopRoutines(r => r.owner == (object)cb); }
            }
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is Behaviour b) { behaviours.Remove(b); StopRoutines(r => r.owner == (object)b); }
            }
        }

        internal static Coroutine StartRoutine(Behaviour owner, IEnumerator iterator, string methodName = null)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var r = new Routine { owner = owner, iterator = iterator, method = methodName };
            routines.Add(r);
            Step(r);
            return new Coroutine(r);
        }

        internal static void StopRoutines(Predicate<Routine> match)
        {
            foreach (Routine r in routines.Where(x => match(x)).ToList()) { r.done = true; routines.Remove(r); }
        }

        static void Step(Routine r)
        {
            bool more = false;
            Guard(() => more = r.iterator.MoveNext());
            if (r.done) return;
            if (!more) { r.done = true; routines.Remove(r); return; }
            r.wait = r.iterator.Current;
            r.yieldFrame = Now;
            r.resumeFrame = inEndOfFrame ? Now + 1 : Now;
            if (r.wait is WaitForSeconds w) r.resumeAt = Now / 60.0 + w.seconds;
        }

        static bool Ready(Routine r)
        {
            if (r.wait is WaitForEndOfFrame) return false;
            if (r.wait is WaitForSeconds) return frame / 60.0 + 1e-9 >= r.resumeAt && frame > r.yieldFrame;
            if (r.wait is CustomYieldInstruction custom) return !custom.keepWaiting;
            if (r.wait is Coroutine c) return c.routine.done;
            return frame > r.yieldFrame;
        }

        internal static void Tick()
        {
            frame++;
            inTick = true;
            if (pendingScene is int index) { pendingScene = null; Load(index); }
            foreach (var p in posted.Where(p => p.at <= frame / 60.0 + 1e-9).ToList()) { posted.Remove(p); Guard(p.action); }
            foreach (Behaviour b in behaviours.ToArray())
                if (!b.destroyed && b.onEnabled && !b.started && b is MonoBehaviour) { b.started = true; Call(b, "Start"); }
            foreach (Behaviour b in behaviours.ToArray())
                if (!b.destroyed && b.onEnabled && b.started) Call(b, "Update");
            foreach (Routine r in routines.ToArray())
                if (!r.done && Ready(r)) Step(r);
            foreach (Invocation i in invokes.Where(i => i.at <= frame / 60.0 + 1e-9).ToList())
            {
                invokes.Remove(i);
                if (!i.target.destroyed) Call(i.target, i.method);
            }
            inEndOfFrame = true;
            foreach (Routine r in routines.ToArray())
                if (!r.done && r.wait is WaitForEndOfFrame && r.resumeFrame <= frame) Step(r);
            inEndOfFrame = false;
            foreach (var d in doomed.Where(d => d.at <= frame / 60.0 + 1e-9).ToList()) { doomed.Remove(d); DestroyNow(d.obj); }
            keysDown.Clear();
            inTick = false;
        }

        static void Load(int index)
        {
            foreach (GameObject go in objects.Where(o => o.transform.parentTransform is null && !o.keep).ToList()) DestroyNow(go);
            levelFrame = frame;
            int first = objects.Count;
            loading = true;
            try { scenes[index](); }
            finally { loading = false; }
            foreach (GameObject go in objects.Skip(first).Where(o => o.transform.parentTransform is null).ToList()) Refresh(go);
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.Where(o => o.transform.parentTransform is null).ToList()) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); posted.Clear();
            scenes.Clear(); keysDown.Clear();
            frame = levelFrame = 0;
            pendingScene = null;
            loading = inTick = inEndOfFrame = false;
        }
    }

    public static class Time
    {
        /// <summary>
        /// In this stub deltaTime is fixed at 1/60 and ignores timeScale. In Unity it follows the
        /// real frame time and is multiplied by timeScale, so it is 0 while timeScale is 0.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }
        public static float timeSinceLevelLoad { get { return (World.frame - World.levelFrame) / 60f; } }
        /// <summary>
        /// timeScale is only stored here and nothing shown reads it, so WaitForSeconds, Invoke and
        /// deltaTime keep running at timeScale 0, where Unity would hold them.
        /// </summary>
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { None, Escape, Space, R }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return World.keysDown.Contains(key); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// Always false in this stub, where Unity gives true while the game runs inside the Editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        /// <summary>
        /// Stored but unused in this stub: every Tick is one 1/60 s frame whatever value is set,
        /// while Unity tries to run at the requested rate.
        /// </summary>
        public static int targetFrameRate { get; set; }

        /// <summary>Set by STANDIN_INTERNET: "wifi" or "carrier"; anything else is no connection.</summary>
        public static NetworkReachability internetReachability
        {
            get
            {
                string net = Environment.GetEnvironmentVariable("STANDIN_INTERNET");
                return net == "wifi" ? NetworkReachability.ReachableViaLocalAreaNetwork
                    : net == "carrier" ? NetworkReachability.ReachableViaCarrierDataNetwork : NetworkReachability.NotReachable;
            }
        }
        /// <summary>
        /// Nothing is opened in this stub; the address only goes into the host's report, where
        /// Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { StandIn.Host.Report("open url " + url); }
        /// <summary>
        /// This stub only raises a flag and reports the call, where Unity shuts the player down.
        /// </summary>
        public static void Quit() { StandIn.Host.QuitRequested = true; StandIn.Host.Report("quit"); }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Here messages print to the error stream only when STANDIN_LOG is set, while Unity
            // always writes Debug.Log output to its console and log.
            if (Environment.GetEnvironmentVariable("STANDIN_LOG") != null) Console.Error.WriteLine(message);
        }
        public static void LogError(object message)
        {
            StandIn.Host.Errors.Add(message.ToString());
            Console.Error.WriteLine("error: " + message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    /// <summary>Kept in memory, written to a file on Save. STANDIN_PREFS names the file.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string[]> values;

        static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("STANDIN_PREFS")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "shooting-range", "playerprefs.json");
            }
        }

        static Dictionary<string, string[]> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string[]>();
                return values;
            }
        }

        static string Get(string key, string type)
        {
            return Values.TryGetValue(key, out string[] v) && v[0] == type ? v[1] : null;
        }

        public static int GetInt(string key, int defaultValue = 0) { string v = Get(key, "int"); return v == null ? defaultValue : int.Parse(v); }
        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string v = Get(key, "float");
            return v == null ? defaultValue : float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string GetString(string key, string defaultValue = "") { return Get(key, "string") ?? defaultValue; }
        public static void SetInt(string key, int value) { Values[key] = new[] { "int", value.ToString() }; }
        public static void SetFloat(string key, float value) { Values[key] = new[] { "float", value.ToString("R", System.Globalization.CultureInfo.InvariantCulture) }; }
        public static void SetString(string key, string value) { Values[key] = new[] { "string", value }; }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, string[]>();
            if (File.Exists(FilePath)) File.Delete(FilePath);
        }

        internal static void Forget() { values = null; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Replaces the scene at the start of the next frame, keeping DontDestroyOnLoad objects.</summary>
        public static void LoadScene(int sceneBuildIndex) { World.pendingScene = sceneBuildIndex; }
    }
}
