// Stand-in for the Unity engine's object model (UnityEngine: Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, RectTransform): hierarchy, activation, Destroy at the end of the frame,
// Instantiate as a deep copy of a hierarchy, messages by method name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }
        internal virtual bool Dead => destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.Dead, bn = b is null || b.Dead;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.Dead;
        public override bool Equals(object o) => o is Object u ? this == u : o is null && Dead;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Destroyed at the end of the frame.</summary>
        public static void Destroy(GameObject obj)
        {
            if (!(obj is null || obj.destroyed)) Engine.QueueDestroy(obj);
        }
        public static void DontDestroyOnLoad(GameObject target) => target.transform.root.gameObject.keep = true;
        public static GameObject Instantiate(GameObject original) => Engine.Clone(original);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true, keep, prefab;
        public Transform transform { get; internal set; }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = new Transform();
            Engine.Attach(this, transform);
            Engine.Register(this);
            foreach (Type t in types) AddComponent(t);
        }
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy => activeSelfField && (transform.parentT is null || transform.parentT.gameObject.activeInHierarchy);
        /// <summary>In the scene: not destroyed and not under a prefab root.</summary>
        internal bool Live => !destroyed && !transform.root.gameObject.prefab;

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            activeSelfField = value;
            Engine.Refresh(this, true);
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type t)
        {
            if (t == typeof(RectTransform)) return Engine.MakeRect(this);
            var c = (Component)Activator.CreateInstance(t);
            Engine.Attach(this, c);
            Engine.Refresh(this, false);
            return c;
        }
        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; !(t is null); t = t.parentT) { T c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default;
        }
        public static GameObject Find(string path) => Engine.Find(path);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go?.name; set => go.name = value; }
        internal override bool Dead => destroyed || go is null || go.destroyed;
        public T GetComponent<T>() => go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;
        internal bool awoken, onEnabled, started;
        public bool enabled { get => enabledField; set { if (enabledField == value) return; enabledField = value; Engine.Refresh(go, false); } }
        internal virtual void EngineStart() => Engine.Call(this, "Start");
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the method (private too) by name after delay seconds.</summary>
        public void Invoke(string methodName, float time) => Engine.Later(Time.time + time, this, () => Engine.Call(this, methodName));
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos, localScl = Vector3.one;
        internal Quaternion rot;

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public Transform root { get { Transform t = this; while (!(t.parentT is null)) t = t.parentT; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 lossyScale => parentT is null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);
        public Vector3 position
        {
            // Parent rotation is never applied here. World position is the parent's position plus
            // localPosition scaled by the parent's lossyScale, whereas Unity also rotates it. For
            // example, a parent at (1, 0, 0) with scale 2 and a local position of (1, 1, 0) gives
            // (3, 2, 0).
            get => parentT is null ? localPos : parentT.position + Vector3.Scale(parentT.lossyScale, localPos);
            set => localPos = parentT is null ? value : Div(value - parentT.position, parentT.lossyScale);
        }
        /// <summary>World rotation; kept as set, not applied to children.</summary>
        public Quaternion rotation { set => rot = value; }
        public Vector3 eulerAngles => rot.eulerAngles;
        static Vector3 Div(Vector3 a, Vector3 s) => new Vector3(s.x == 0 ? 0 : a.x / s.x, s.y == 0 ? 0 : a.y / s.y, s.z == 0 ? 0 : a.z / s.z);

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            if (ReferenceEquals(p, parentT)) return;
            Vector3 wp = position, ws = lossyScale;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays) { localScl = p is null ? ws : Div(ws, p.lossyScale); position = wp; }
            Engine.Refresh(gameObject, true);
        }
        /// <summary>
        /// With no parent this throws, unlike Unity, which reorders a root object among the scene's
        /// roots.
        /// </summary>
        public void SetAsFirstSibling() { parentT.children.Remove(this); parentT.children.Insert(0, this); }

        /// <summary>A child by name or an a/b path of names (inactive children too).</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t is null) return null;
            }
            return t;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
    }
}
