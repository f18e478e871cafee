// Stand-in for the Unity engine's maths types (UnityEngine: Vector2, Vector3, Quaternion, Color, Mathf,
// Random): plain value types with the members the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 one => new Vector2(1, 1);
        public float magnitude => (float)Math.Sqrt(x * x + y * y);
        public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
        public static Vector2 MoveTowards(Vector2 cur, Vector2 target, float maxDelta)
        {
            Vector2 d = target - cur; float m = d.magnitude;
            return m <= maxDelta || m == 0 ? target : cur + d / m * maxDelta;
        }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        public static Vector3 MoveTowards(Vector3 cur, Vector3 target, float maxDelta)
        {
            Vector3 d = target - cur; float m = d.magnitude;
            return m <= maxDelta || m == 0 ? target : cur + d / m * maxDelta;
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public override bool Equals(object o) => o is Vector3 v && x == v.x && y == v.y && z == v.z;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
        /// <summary>
        /// Prints up to three decimals with trailing zeros dropped, in the invariant culture, so
        /// (1, 0, -16.4) rather than the fixed count of decimals that Unity's ToString gives.
        /// </summary>
        public override string ToString() => "(" + F(x) + ", " + F(y) + ", " + F(z) + ")";
        static string F(float v) => v.ToString("0.###", CultureInfo.InvariantCulture);
    }

    /// <summary>A rotation kept as the Euler angles (degrees, 0..360) that eulerAngles gives back.</summary>
    public struct Quaternion
    {
        Vector3 euler;

        /// <summary>Rotation whose forward (z) axis points along forward: a pitch about x, then a yaw about y, as Unity.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            if (forward.magnitude < 1e-6f) return default;
            Vector3 f = forward.normalized;
            return new Quaternion { euler = new Vector3(Deg(-Math.Asin(Mathf.Clamp(f.y, -1, 1))), Deg(Math.Atan2(f.x, f.z)), 0) };
        }
        public Vector3 eulerAngles => euler;
        static float Deg(double r) { float d = (float)(r * 180 / Math.PI); d %= 360; if (d < 0) d += 360; return Math.Abs(d - 360) < 1e-3f ? 0 : d; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color white => new Color(1, 1, 1);
        public override bool Equals(object o) => o is Color c && r == c.r && g == c.g && b == c.b && a == c.a;
        public override int GetHashCode() => HashCode.Combine(r, g, b, a);
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)Math.PI / 180f;
        public static float Abs(float f) => Math.Abs(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
        public static float Clamp01(float v) => Clamp(v, 0, 1);
    }

    /// <summary>Deterministic after InitState (System.Random); int Range excludes max, float Range includes it.</summary>
    public static class Random
    {
        static System.Random rng = new System.Random();
        /// <summary>
        /// Seeds System.Random, so a given seed yields a different sequence from Unity's own
        /// generator.
        /// </summary>
        public static void InitState(int seed) => rng = new System.Random(seed);
        internal static void Reset() => rng = new System.Random();
        public static int Range(int min, int max) => min == max ? min : min < max ? rng.Next(min, max) : rng.Next(max + 1, min + 1);
        public static float Range(float min, float max) => min + (max - min) * (rng.Next(0, (1 << 24) + 1) / (float)(1 << 24));
    }
}
