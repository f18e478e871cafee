// Stand-in for the Unity engine's rendering and animation parts (UnityEngine: Camera, Sprite, Material,
// Renderer, SpriteRenderer, TrailRenderer, ParticleSystem, Animator). Nothing is drawn: they keep the
// state the scripts set (sprites, colours, material floats, emitted particles, animator states) and the
// camera does the screen/world maths.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        const float orthographicSize = 5, fieldOfView = 60, nearClipPlane = 0.3f;

        /// <summary>The first active camera in the scene.</summary>
        public static Camera main => Engine.Ordered().Where(g => g.activeInHierarchy)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>Half the view height in world units at distance d (Screen 1080x1920).</summary>
        float Half(float d) => orthographic ? orthographicSize : d * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
        Vector2 Ndc(Vector3 s) => new Vector2((s.x - Screen.width / 2f) / (Screen.height / 2f), (s.y - Screen.height / 2f) / (Screen.height / 2f));

        /// <summary>screen.z is the distance in front of the camera (the camera looks along +z).</summary>
        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            Vector2 n = Ndc(screen) * Half(screen.z);
            Vector3 p = transform.position;
            return new Vector3(p.x + n.x, p.y + n.y, p.z + screen.z);
        }
        public Ray ScreenPointToRay(Vector3 screen)
        {
            if (orthographic) return new Ray(ScreenToWorldPoint(new Vector3(screen.x, screen.y, nearClipPlane)), Vector3.forward);
            Vector2 n = Ndc(screen) * Half(1);
            return new Ray(transform.position, new Vector3(n.x, n.y, 1));
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material(string name) { this.name = name; }
        public Material(Material source) { name = source.name; foreach (var p in source.floats) floats[p.Key] = p.Value; }
        public void SetFloat(string property, float value) => floats[property] = value;
        public float GetFloat(string property) => floats.TryGetValue(property, out float v) ? v : 0;
        public bool HasFloat(string property) => floats.ContainsKey(property);
    }

    public class Renderer : Behaviour
    {
        public Material sharedMaterial;
        bool instanced;
        /// <summary>Like Unity, the first use gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get { if (!instanced && !(sharedMaterial is null)) { sharedMaterial = new Material(sharedMaterial); instanced = true; } return sharedMaterial; }
            set { sharedMaterial = value; instanced = true; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5, startWidth = 1, widthMultiplier = 1;
    }

    public class ParticleSystem : Component
    {
        /// <summary>Particles emitted so far (shown by the player).</summary>
        [NonSerialized] public int emitted;
        [SerializeField] Color startColor = Color.white;
        public void Emit(int count) => emitted += count;
        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public MinMaxGradient startColor { set => ps.startColor = value.color; }
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
        }
    }

    /// <summary>Plays named states; the events set for a state are sent to this object after their times.</summary>
    public class Animator : Behaviour
    {
        [Serializable] public class Event { public string state; public float time; public string function; }
        /// <summary>The state played on Start (as the controller's default state).</summary>
        public string defaultState;
        public List<Event> events = new List<Event>();
        [NonSerialized] public string state;
        float elapsed;
        List<Event> pending = new List<Event>();

        public void AddEvent(string state, float time, string function) => events.Add(new Event { state = state, time = time, function = function });
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            elapsed = 0;
            pending = events.Where(e => e.state == stateName).OrderBy(e => e.time).ToList();
        }
        internal override void EngineStart() { if (!string.IsNullOrEmpty(defaultState) && state == null) Play(defaultState, 0, 0); }
        internal void Advance(float dt)
        {
            elapsed += dt;
            string playing = state;
            while (pending.Count > 0 && pending[0].time <= elapsed + 1e-4f && state == playing)
            {
                Event e = pending[0];
                pending.RemoveAt(0);
                Engine.Send(gameObject, e.function);
            }
        }
    }
}
