// Stand-in for DOTween (DG.Tweening): linear tweens of a transform's position/scale and a slider's value,
// from the value at the tween's first update to the end value over the duration, landing exactly on it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class Tweener
    {
        internal UnityEngine.Object target;
        internal float duration, elapsed;
        internal bool paused, done;
        internal Action<float> apply; // sets the value at t (0..1) of the way
    }

    public static class DOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener Add<T>(UnityEngine.Object target, T end, float duration, Func<T> get, Action<T> set, Func<T, T, float, T> lerp)
        {
            bool started = false;
            T start = default;
            var tw = new Tweener
            {
                target = target, duration = duration,
                apply = t =>
                {
                    if (!started) { started = true; start = get(); }
                    set(t >= 1 ? end : lerp(start, end, t));
                }
            };
            tweens.Add(tw);
            return tw;
        }

        internal static void Step(float dt)
        {
            foreach (Tweener tw in tweens.ToList())
            {
                if (tw.done || tw.paused) continue;
                if (tw.target == null) { tw.done = true; continue; }
                tw.elapsed += dt;
                float t = Math.Min(1, tw.elapsed / tw.duration);
                Engine.Guard(() => tw.apply(t));
                tw.done = t >= 1;
            }
            tweens.RemoveAll(t => t.done);
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// Tweens move linearly here, whereas DOTween eases them with OutQuad by default.
        /// </summary>
        static Vector3 L(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
        static float L(float a, float b, float t) => a + (b - a) * t;
        /// <summary>
        /// snapping is ignored here; in DOTween, true rounds the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform t, Vector3 end, float duration, bool snapping = false) =>
            DOTween.Add(t, end, duration, () => t.position, v => t.position = v, L);
        public static Tweener DOLocalMove(this Transform t, Vector3 end, float duration, bool snapping = false) =>
            DOTween.Add(t, end, duration, () => t.localPosition, v => t.localPosition = v, L);
        public static Tweener DOMoveX(this Transform t, float end, float duration) =>
            DOTween.Add(t, end, duration, () => t.position.x, v => t.position = new Vector3(v, t.position.y, t.position.z), L);
        public static Tweener DOScale(this Transform t, Vector3 end, float duration) =>
            DOTween.Add(t, end, duration, () => t.localScale, v => t.localScale = v, L);
        public static Tweener DOValue(this Slider s, float end, float duration) =>
            DOTween.Add(s, end, duration, () => s.value, v => s.value = v, L);
        /// <summary>Pauses this target's tweens.</summary>
        public static void DOPause(this Component target)
        {
            // This returns nothing here; DOTween's DOPause returns how many tweens it paused.
            foreach (Tweener tw in DOTween.tweens) if (ReferenceEquals(tw.target, target)) tw.paused = true;
        }
    }
}
