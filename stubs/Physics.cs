// Stand-in for the Unity engine's physics (UnityEngine: Rigidbody2D, Collider2D, CircleCollider2D,
// BoxCollider2D, BoxCollider, Physics.Raycast, Ray, RaycastHit): gravity, world-size shapes (scale
// applied, rotation ignored), drag, trigger enters, the collider under the mouse and 3D box raycasts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
        public bool isKinematic;
        /// <summary>Linear drag: each step the velocity is divided by 1 + dt·drag (as Box2D's damping).</summary>
        public float drag;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        internal Vector2 Center => transform.position;
        internal abstract bool Contains(Vector2 p);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal float R { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
        internal override bool Contains(Vector2 p) => Vector2.Distance(p, Center) <= R;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal Vector2 Half { get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }
        internal override bool Contains(Vector2 p) { Vector2 c = Center, h = Half; return Math.Abs(p.x - c.x) <= h.x && Math.Abs(p.y - c.y) <= h.y; }
    }

    public static class Physics2D
    {
        static readonly Vector2 gravity = new Vector2(0, -9.81f);

        static IEnumerable<T> Live<T>() where T : Component =>
            Engine.Ordered().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>())
                  .Where(c => !(c is Behaviour b) || b.enabled);

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector2 ca = a.Center, cb = b.Center;
            if (a is CircleCollider2D p && b is CircleCollider2D q) return Vector2.Distance(ca, cb) <= p.R + q.R;
            if (a is CircleCollider2D || b is CircleCollider2D)
            {
                var c = (a as CircleCollider2D) ?? (CircleCollider2D)b; var box = (BoxCollider2D)(c == a ? b : a);
                Vector2 cc = c.Center, bc = box.Center, h = box.Half;
                var near = new Vector2(Mathf.Clamp(cc.x, bc.x - h.x, bc.x + h.x), Mathf.Clamp(cc.y, bc.y - h.y, bc.y + h.y));
                return Vector2.Distance(near, cc) <= c.R;
            }
            Vector2 ha = ((BoxCollider2D)a).Half, hb = ((BoxCollider2D)b).Half;
            return Math.Abs(ca.x - cb.x) <= ha.x + hb.x && Math.Abs(ca.y - cb.y) <= ha.y + hb.y;
        }

        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static void Reset() => touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>Gravity and velocity, then OnTriggerEnter2D to both objects of each new overlap with a trigger.</summary>
        internal static void Step()
        {
            float dt = Engine.FrameTime;
            foreach (Rigidbody2D rb in Live<Rigidbody2D>().ToList())
            {
                if (rb.isKinematic) continue;
                rb.velocity = (rb.velocity + gravity * rb.gravityScale * dt) / (1 + dt * rb.drag);
                rb.transform.position += (Vector3)(rb.velocity * dt);
            }
            List<Collider2D> cols = Live<Collider2D>().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    // Any overlapping pair that includes a trigger gets the message here, while
                    // Unity also needs a Rigidbody2D on at least one of the two objects.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                    Engine.Send2(a.gameObject, "OnTriggerEnter2D", b);
                    Engine.Send2(b.gameObject, "OnTriggerEnter2D", a);
                }
            // Only enters are reported: no OnTriggerStay2D or OnTriggerExit2D is ever sent, and
            // solid colliders never push each other apart, unlike in Unity.
            touching = now;
        }

        /// <summary>The 2D collider under the mouse, nearest the camera (a perspective ray meets each collider's z plane).</summary>
        internal static Collider2D UnderMouse()
        {
            Camera cam = Camera.main;
            if (cam == null) return null;
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            Collider2D best = null; float bestZ = float.MaxValue;
            foreach (Collider2D c in Live<Collider2D>())
            {
                float k = (c.transform.position.z - ray.origin.z) / ray.direction.z; // the camera looks along +z
                if (k < 0) continue;
                Vector3 p = ray.origin + ray.direction * k;
                if (c.Contains(p) && k < bestZ) { best = c; bestZ = k; }
            }
            return best;
        }
    }

    public class BoxCollider : Behaviour
    {
        public Vector3 size = Vector3.one;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>Nearest hit of the ray on an active BoxCollider (axis-aligned, world size).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default; float best = float.MaxValue;
            foreach (GameObject g in Engine.Ordered().Where(g => g.activeInHierarchy))
                foreach (BoxCollider b in g.GetComponents<BoxCollider>())
                {
                    Vector3 s = b.transform.lossyScale, c = b.transform.position;
                    Vector3 h = new Vector3(Math.Abs(b.size.x * s.x), Math.Abs(b.size.y * s.y), Math.Abs(b.size.z * s.z)) / 2;
                    float t0 = 0, t1 = float.MaxValue;
                    for (int i = 0; i < 3 && t0 <= t1; i++)
                    {
                        float o = i == 0 ? ray.origin.x : i == 1 ? ray.origin.y : ray.origin.z;
                        float d = i == 0 ? ray.direction.x : i == 1 ? ray.direction.y : ray.direction.z;
                        float lo = (i == 0 ? c.x - h.x : i == 1 ? c.y - h.y : c.z - h.z), hi = (i == 0 ? c.x + h.x : i == 1 ? c.y + h.y : c.z + h.z);
                        if (Math.Abs(d) < 1e-9f) { if (o < lo || o > hi) t0 = float.MaxValue; continue; }
                        float a = (lo - o) / d, e = (hi - o) / d;
                        t0 = Math.Max(t0, Math.Min(a, e)); t1 = Math.Min(t1, Math.Max(a, e));
                    }
                    // t0 starts at 0, so a ray that begins inside a box hits at its own origin,
                    // whereas Unity's Raycast does not report colliders that contain the origin.
                    if (t0 <= t1 && t0 < best) { best = t0; hit = new RaycastHit { point = ray.origin + ray.direction * t0 }; }
                }
            return best < float.MaxValue;
        }
    }
}
