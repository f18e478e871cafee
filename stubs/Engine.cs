// Stand-in for the Unity engine's runtime (the host side the player and tests drive, plus UnityEngine: Time,
// Input, Screen, Application, Debug, Resources, TextAsset, SceneManagement): object registry, lifecycle
// callbacks, the 0.02 s frame loop, timers, messages by name, Instantiate's copy and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        public static string dataPath = "", persistentDataPath = "", streamingAssetsPath = "";
        /// <summary>Where Debug.Log and printed exceptions go (default Console.Out).</summary>
        public static TextWriter Out = Console.Out;

        static List<GameObject> all = new List<GameObject>();
        internal static List<Behaviour> behaviours = new List<Behaviour>();
        static List<GameObject> destroyQueue = new List<GameObject>();
        class Timer { public float due; public Object owner; public Action act; }
        static List<Timer> timers = new List<Timer>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static int building, pendingScene = -1;
        internal static int activeScene;
        internal static Vector3 mouse;
        internal static bool held, down, up;
        static Collider2D hovered;
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();

        internal static void Register(GameObject go) => all.Add(go);

        /// <summary>Forgets every object, timer, tween, scene and resource; time 0, mouse at 0,0 released.</summary>
        public static void Reset()
        {
            foreach (GameObject go in all) go.destroyed = true;
            all = new List<GameObject>(); behaviours = new List<Behaviour>(); destroyQueue = new List<GameObject>();
            timers = new List<Timer>(); scenes.Clear(); resources.Clear(); Physics2D.Reset(); hovered = null;
            building = 0; pendingScene = -1; activeScene = 0;
            Time.time = 0; mouse = Vector3.zero; held = down = up = false;
            DG.Tweening.DOTween.tweens.Clear(); Random.Reset();
        }

        public static void RegisterScene(int index, Action build) => scenes[index] = build;

        /// <summary>Loads at once: destroys every root not kept by DontDestroyOnLoad, then runs the scene's build.</summary>
        public static void LoadScene(int index)
        {
            if (!scenes.TryGetValue(index, out Action build)) throw new ArgumentException("no scene " + index);
            foreach (GameObject go in all.ToList()) if (go.transform.parentT is null && !go.keep) DestroyNow(go);
            Compact();
            activeScene = index; hovered = null; Physics2D.Reset();
            building++; // Awake waits until the scene is built, then runs in creation order
            try { build(); }
            finally { if (--building == 0) foreach (GameObject go in all.ToList()) Refresh(go, false); }
        }
        internal static void QueueScene(int index) => pendingScene = index;

        /// <summary>A root kept out of the scene (no callbacks, not found); Instantiate gives live copies.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.prefab = true;
            return go;
        }

        public static void SetMouse(float x, float y) => mouse = new Vector3(x, y, 0);
        public static void SetButton(bool h) { if (h != held) { if (h) down = true; else up = true; } held = h; }
        public static void PointerDown(GameObject go) => Pointer(go, true);
        public static void PointerUp(GameObject go) => Pointer(go, false);
        static void Pointer(GameObject go, bool isDown)
        {
            var data = new EventSystems.PointerEventData();
            foreach (Component c in go.components.ToList())
                Guard(() =>
                {
                    if (isDown && c is EventSystems.IPointerDownHandler d) d.OnPointerDown(data);
                    if (!isDown && c is EventSystems.IPointerUpHandler u) u.OnPointerUp(data);
                });
        }

        // ---------- hierarchy ----------
        internal static IEnumerable<GameObject> Ordered()
        {
            foreach (GameObject go in all.ToList())
                if (go.transform.parentT is null && go.Live) foreach (GameObject g in Tree(go)) yield return g;
        }
        internal static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform c in go.transform.children.ToList()) foreach (GameObject g in Tree(c.gameObject)) yield return g;
        }

        /// <summary>The first active scene object matching a name or an a/b path starting at any object.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            foreach (GameObject go in Ordered())
            {
                if (go.name != parts[0] || !go.activeInHierarchy) continue;
                Transform t = go.transform;
                for (int i = 1; i < parts.Length && !(t is null); i++)
                    t = t.children.FirstOrDefault(c => c.gameObject.name == parts[i] && c.gameObject.activeInHierarchy);
                if (!(t is null)) return t.gameObject;
            }
            return null;
        }

        internal static void Attach(GameObject go, Component c)
        {
            c.go = go;
            go.components.Add(c);
            if (c is Behaviour b) behaviours.Add(b);
        }

        /// <summary>A new object's Transform (no parent, no children yet) becomes a RectTransform.</summary>
        internal static RectTransform MakeRect(GameObject go)
        {
            var r = new RectTransform { go = go };
            go.components[go.components.IndexOf(go.transform)] = r;
            go.transform = r;
            return r;
        }

        /// <summary>Brings Awake and the enabled state in line with the object's state (and its subtree's).</summary>
        internal static void Refresh(GameObject go, bool deep)
        {
            if (building > 0 || go.destroyed) return;
            bool on = go.Live && go.activeInHierarchy;
            foreach (Component c in go.components.ToList())
            {
                if (!(c is Behaviour b)) continue;
                if (on && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
                b.onEnabled = on && b.enabled;
            }
            if (deep) foreach (Transform t in go.transform.children.ToList()) Refresh(t.gameObject, true);
        }

        // ---------- messages ----------
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo Method(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out MethodInfo m)) return m;
            for (Type k = t; m == null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
                m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return methods[(t, name)] = m;
        }

        /// <summary>Calls a method by name (private too) if the object has it; exceptions are printed.</summary>
        internal static bool Call(object target, string name, object arg = null)
        {
            MethodInfo m = Method(target.GetType(), name);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
            Guard(() => m.Invoke(target, args));
            return true;
        }

        internal static void Send(GameObject go, string name)
        {
            bool any = false;
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour mb) any |= Call(mb, name);
            if (!any) Out.WriteLine("SendMessage " + name + " has no receiver! (" + go.name + ")");
        }

        internal static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                var frame = new System.Diagnostics.StackTrace(e).GetFrames().FirstOrDefault(f => f.GetMethod()?.DeclaringType?.Namespace == null);
                var where = frame?.GetMethod();
                Out.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + (where != null ? " (at " + where.DeclaringType.Name + "." + where.Name + ")" : ""));
            }
        }

        internal static void Later(float due, Object owner, Action act) => timers.Add(new Timer { due = due, owner = owner, act = act });

        // ---------- destroy ----------
        internal static void QueueDestroy(GameObject go) { if (!destroyQueue.Contains(go)) destroyQueue.Add(go); }
        static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            foreach (GameObject g in Tree(go))
            {
                foreach (Component c in g.components) c.destroyed = true;
                g.destroyed = true;
            }
            go.transform.parentT?.children.Remove(go.transform);
        }
        static void Compact()
        {
            all.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.Dead);
        }

        // ---------- frame loop ----------
        /// <summary>One frame of 0.02 s.</summary>
        public static void Step()
        {
            foreach (Behaviour b in behaviours.ToList())
                if (!b.started && b.onEnabled) { b.started = true; Guard(b.EngineStart); }
            // FixedUpdate runs exactly once per frame here, before Update. Unity runs it zero or
            // more times per frame, as many times as its fixed timestep fits.
            Each("FixedUpdate");
            Physics2D.Step();
            Mouse();
            Each("Update");
            foreach (Timer t in timers.Where(t => t.due <= Time.time + 1e-4f).ToList())
            {
                timers.Remove(t);
                if (!t.owner.Dead) Guard(t.act);
            }
            DG.Tweening.DOTween.Step(FrameTime);
            foreach (Behaviour b in behaviours.ToList()) if (b is Animator a && a.onEnabled) a.Advance(FrameTime);
            Each("LateUpdate");
            foreach (GameObject go in destroyQueue.ToList()) DestroyNow(go);
            destroyQueue.Clear();
            Compact();
            down = up = false;
            Time.time = (float)Math.Round(Time.time + FrameTime, 4);
            if (pendingScene >= 0) { int s = pendingScene; pendingScene = -1; LoadScene(s); }
        }
        /// <summary>Steps round(seconds / 0.02) frames.</summary>
        public static void Run(float seconds) { for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Step(); }

        static void Each(string name)
        {
            foreach (Behaviour b in behaviours.ToList())
                if (b.started && b.onEnabled && b is MonoBehaviour) Call(b, name);
        }

        static void Mouse()
        {
            Collider2D hit = Physics2D.UnderMouse();
            // Leaving a collider sends no OnMouseExit here, unlike Unity, which sends it when the
            // pointer leaves.
            if (!ReferenceEquals(hit, hovered) && hit != null) Send2(hit.gameObject, "OnMouseEnter");
            hovered = hit;
            if (hit != null) Send2(hit.gameObject, "OnMouseOver");
        }
        /// <summary>Like SendMessage but silent when nobody listens (engine callbacks).</summary>
        internal static void Send2(GameObject go, string name, object arg = null)
        {
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour mb && mb.onEnabled) Call(mb, name, arg);
        }

        // ---------- Instantiate ----------
        internal static GameObject Clone(GameObject src)
        {
            if (src is null || src.Dead) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            building++;
            GameObject copy;
            try
            {
                copy = CopyTree(src, map);
                copy.name = src.name + "(Clone)";
                copy.transform.localPos = src.transform.position; // a root copy sits where the original is in the world
                foreach (var pair in map)
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
            }
            finally { building--; }
            if (building == 0) foreach (GameObject g in Tree(copy)) Refresh(g, false);
            return copy;
        }
        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { activeSelfField = src.activeSelfField };
            map[src] = go;
            if (src.transform is RectTransform sr) MakeRect(go).sizeDelta = sr.sizeDelta;
            Transform t = go.transform;
            t.localPos = src.transform.localPos; t.localScl = src.transform.localScl; t.rot = src.transform.rot;
            map[src.transform] = t;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType());
                if (c is Behaviour b) ((Behaviour)n).enabledField = b.enabledField;
                Attach(go, n);
                map[c] = n;
            }
            foreach (Transform ch in src.transform.children)
            {
                GameObject cc = CopyTree(ch.gameObject, map);
                cc.transform.parentT = t; t.children.Add(cc.transform);
            }
            return go;
        }

        /// <summary>Unity-serialized fields (public or [SerializeField], not [NonSerialized]) of the copyable types.</summary>
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            // Unlike Unity's serializer, this also copies public readonly fields and nested lists,
            // both of which Unity skips.
            for (Type k = from.GetType(); k != null; k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && Copyable(f.FieldType))
                        f.SetValue(to, Convert(f.GetValue(from), map));
        }
        static bool Copyable(Type t) =>
            t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)
            || t.IsArray && t.GetArrayRank() == 1 && Copyable(t.GetElementType())
            || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Copyable(t.GetGenericArguments()[0])
            || t.IsClass && t.IsDefined(typeof(SerializableAttribute), false);
        /// <summary>A field value's copy: references into the copied hierarchy remapped, arrays, lists and
        /// [Serializable] objects copied deeply; strings and structs (the game's hold no references) as they are.</summary>
        static object Convert(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: case string _: case ValueType _: return v;
                case Object o: return map.TryGetValue(o, out Object c) ? c : o;
                case Array a:
                    Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(Convert(a.GetValue(i), map), i);
                    return na;
                case IList l:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in l) nl.Add(Convert(e, map));
                    return nl;
            }
            object n = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, n, map);
            return n;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// deltaTime is always 0.02 here, while in Unity it is the measured length of the last
        /// frame outside FixedUpdate.
        /// </summary>
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;
        /// <summary>
        /// Only button 0 is ever pressed here, while in Unity buttons 1 and 2 report the right and
        /// middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int b) => b == 0 && Engine.held;
        public static bool GetMouseButtonDown(int b) => b == 0 && Engine.down;
        public static bool GetMouseButtonUp(int b) => b == 0 && Engine.up;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 1080 by 1920 here, while Unity reports the actual window or
        /// display size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
        /// <summary>
        /// A plain field here that changes nothing, while in Unity it controls when the device
        /// screen dims.
        /// </summary>
        public static int sleepTimeout;
    }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Application
    {
        public static string dataPath => Engine.dataPath;
        public static string persistentDataPath => Engine.persistentDataPath;
        public static string streamingAssetsPath => Engine.streamingAssetsPath;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Out.WriteLine(message);
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>Loads from &lt;dataPath&gt;/Resources, cached per path like a loaded asset.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (Engine.resources.TryGetValue(key, out Object o)) return (T)o;
            string full = Path.Combine(Engine.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
            // Only .txt files become TextAssets here, and only TextAsset and AudioClip load at
            // all. Unity also imports .json, .bytes, .csv and other text files as TextAsset and
            // loads every asset type.
            if (typeof(T) == typeof(TextAsset) && File.Exists(full + ".txt"))
                o = new TextAsset { name = file, text = File.ReadAllText(full + ".txt") };
            else if (typeof(T) == typeof(AudioClip) && Directory.Exists(dir) && Directory.GetFiles(dir, file + ".*").Length > 0)
                o = new AudioClip { name = file };
            if (o != null) Engine.resources[key] = o;
            return (T)o;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }
    public static class SceneManager
    {
        /// <summary>Queued: the load happens at the end of the current frame.</summary>
        public static void LoadScene(int index) => Engine.QueueScene(index);
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.activeScene };
    }
}
