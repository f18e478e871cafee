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
        static List<Object> destroyQueue = new List<Object>();
        class Timer { public float due; public object owner; public Action act; }
        static List<Timer> timers = new List<Timer>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static int building, serial, pendingScene = -1;
        internal static int activeScene;
        internal static Vector3 mouse;
        internal static bool held, down, up;
        static Collider2D hovered;
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();

        internal static int NextSerial() => serial++;
        internal static void Register(GameObject go) => all.Add(go);

        /// <summary>Forgets every object, timer, tween, scene and resource; time 0, mouse at 0,0 released.</summary>
        public static void Reset()
        {
            foreach (GameObject go in all) go.destroyed = true;
            all = new List<GameObject>(); behaviours = new List<Behaviour>(); destroyQueue = new List<Object>();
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
            foreach (GameObject go in all.ToList()) if (go.transform.parentT is null && !go.keep && !go.destroyed) DestroyNow(go);
            Compact();
            activeScene = index; hovered = null; Physics2D.Reset();
            Build(build);
        }
        internal static void QueueScene(int index) => pendingScene = index;

        /// <summary>Runs a builder; Awake/OnEnable wait until it returns, then run in creation order.</summary>
        public static void Build(Action build)
        {
            building++;
            try { build(); }
            finally
            {
                if (--building == 0) foreach (GameObject go in all.ToList()) Refresh(go, false);
            }
        }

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
            var data = new EventSystems.PointerEventData(EventSystems.EventSystem.current) { position = mouse };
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
            string[] parts = path.TrimStart('/').Split('/');
            foreach (GameObject go in Ordered())
            {
                if (go.name != parts[0] || !go.activeInHierarchy || path.StartsWith("/") && !(go.transform.parentT is null)) continue;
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

        internal static RectTransform MakeRect(GameObject go)
        {
            if (go.transform is RectTransform r0) return r0;
            Transform old = go.transform;
            var r = new RectTransform { go = go, parentT = old.parentT, localPos = old.localPos, localScl = old.localScl, rot = old.rot };
            r.children.AddRange(old.children);
            foreach (Transform c in r.children) c.parentT = r;
            if (!(old.parentT is null)) old.parentT.children[old.parentT.children.IndexOf(old)] = r;
            go.components[go.components.IndexOf(old)] = r;
            go.transform = r;
            return r;
        }

        /// <summary>Brings Awake/OnEnable/OnDisable in line with the object's state (and its subtree's).</summary>
        internal static void Refresh(GameObject go, bool deep)
        {
            if (building > 0 || go.destroyed) return;
            bool on = go.Live && go.activeInHierarchy;
            foreach (Component c in go.components.ToList())
            {
                if (!(c is Behaviour b) || b.destroyed) continue;
                if (on && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
                bool en = on && b.enabled && !b.destroyed;
                if (en && !b.onEnabled) { b.onEnabled = true; Call(b, "OnEnable"); }
                else if (!en && b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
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
        internal static bool Call(object target, string name, object arg = null, bool withArg = false)
        {
            MethodInfo m = Method(target.GetType(), name);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { withArg ? arg : m.GetParameters()[0].HasDefaultValue ? m.GetParameters()[0].DefaultValue : null };
            Guard(() => m.Invoke(target, args));
            return true;
        }

        internal static void Send(GameObject go, string name, object arg, bool withArg)
        {
            bool any = false;
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour mb && !mb.Dead) any |= Call(mb, name, arg, withArg && arg != null);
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

        internal static void Later(float due, object owner, Action act) => timers.Add(new Timer { due = due, owner = owner, act = act });
        internal static void CancelLater(object owner) => timers.RemoveAll(t => ReferenceEquals(t.owner, owner));

        // ---------- destroy ----------
        internal static void QueueDestroy(Object o) { if (!destroyQueue.Contains(o)) destroyQueue.Add(o); }
        static void DestroyNow(Object o)
        {
            if (o.Dead) return;
            if (o is GameObject go)
            {
                foreach (GameObject g in Tree(go).Reverse())
                {
                    foreach (Component c in g.components.ToList()) DestroyComponent(c);
                    g.destroyed = true;
                }
                go.transform.parentT?.children.Remove(go.transform);
            }
            else if (o is Component c) { DestroyComponent(c); c.go.components.Remove(c); }
            else o.destroyed = true;
        }
        static void DestroyComponent(Component c)
        {
            if (c is Behaviour b)
            {
                if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
                if (b.awoken) Call(b, "OnDestroy");
            }
            c.destroyed = true;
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
            Time.deltaTime = FrameTime;
            foreach (Behaviour b in behaviours.ToList())
                if (!b.started && b.onEnabled && !b.Dead) { b.started = true; Guard(b.EngineStart); }
            Each("FixedUpdate");
            Physics2D.Step();
            Mouse();
            Each("Update");
            foreach (Timer t in timers.Where(t => t.due <= Time.time + 1e-4f).ToList())
            {
                timers.Remove(t);
                if (!(t.owner is Object o) || !o.Dead) Guard(t.act);
            }
            DG.Tweening.DOTween.Step(FrameTime);
            foreach (Behaviour b in behaviours.ToList()) if (b is Animator a && a.onEnabled && !a.Dead) a.Advance(FrameTime);
            Each("LateUpdate");
            foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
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
                if (b.started && b.onEnabled && !b.Dead && b is MonoBehaviour) Call(b, name);
        }

        static void Mouse()
        {
            Collider2D hit = Physics2D.UnderMouse();
            if (!ReferenceEquals(hit, hovered))
            {
                if (hovered != null) Send2(hovered.gameObject, "OnMouseExit");
                if (hit != null) Send2(hit.gameObject, "OnMouseEnter");
                hovered = hit;
            }
            if (hit != null) Send2(hit.gameObject, "OnMouseOver");
        }
        /// <summary>Like SendMessage but silent when nobody listens (engine callbacks).</summary>
        internal static void Send2(GameObject go, string name, object arg = null)
        {
            foreach (Component c in go.components.ToList())
                if (c is MonoBehaviour mb && mb.onEnabled && !mb.Dead) Call(mb, name, arg, arg != null);
        }

        // ---------- Instantiate ----------
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is null || original.Dead) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            building++;
            GameObject copy;
            try
            {
                copy = CopyTree(src, map);
                copy.name = src.name + "(Clone)";
                if (!(parent is null)) copy.transform.SetParent(parent, false);
                else copy.transform.localPos = src.transform.position; // a root copy sits where the original is in the world
                foreach (var pair in map.ToList())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, c.GetType(), map);
            }
            finally { building--; }
            if (building == 0) foreach (GameObject g in Tree(copy)) Refresh(g, false);
            return original is GameObject ? copy : map[original];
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
                if (c is Transform || c.destroyed) continue;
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

        /// <summary>Unity-serialized fields: public or [SerializeField], not [NonSerialized]; engine base classes excluded.</summary>
        static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
        {
            for (Type k = type; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component) && k != typeof(object) && k != typeof(ValueType); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined(typeof(SerializeField)))) continue;
                    if (Copyable(f.FieldType)) f.SetValue(to, Convert(f.GetValue(from), map));
                }
        }
        static bool Copyable(Type t) =>
            t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)
            || t.IsArray && t.GetArrayRank() == 1 && Copyable(t.GetElementType())
            || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Copyable(t.GetGenericArguments()[0])
            || t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
        static object Convert(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object c) ? c : o;
                case string _: return v;
                case Array a:
                    Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(Convert(a.GetValue(i), map), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in l) nl.Add(Convert(e, map));
                    return nl;
            }
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || t.Namespace == "UnityEngine" && t.IsValueType) return v;
            object n = t.IsValueType ? v : Activator.CreateInstance(t, true);
            CopyFields(v, n, t, map);
            return n;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = Engine.FrameTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;
        public static bool GetMouseButton(int b) => b == 0 && Engine.held;
        public static bool GetMouseButtonDown(int b) => b == 0 && Engine.down;
        public static bool GetMouseButtonUp(int b) => b == 0 && Engine.up;
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
        public static int sleepTimeout { get; set; }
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
        static readonly string[] textExt = { ".txt", ".json", ".bytes", ".csv", ".xml" };
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type type)
        {
            string key = type.Name + ":" + path;
            if (Engine.resources.TryGetValue(key, out Object o)) return o;
            string full = Path.Combine(Engine.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full), file = Path.GetFileName(full);
            if (type == typeof(TextAsset))
            {
                string f = textExt.Select(e => full + e).FirstOrDefault(File.Exists);
                if (f != null) o = new TextAsset { name = file, text = File.ReadAllText(f) };
            }
            else if (type == typeof(AudioClip) && Directory.Exists(dir)
                     && Directory.GetFiles(dir, file + ".*").FirstOrDefault(f => !f.EndsWith(".meta")) != null)
                o = new AudioClip { name = file };
            if (o != null) Engine.resources[key] = o;
            return o;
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
