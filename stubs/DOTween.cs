// Stand-in for DOTween (DG.Tweening): linear tweens of a transform's position/scale and a slider's value,
// from the value at the tween's first update to the end value over the duration, landing exactly on it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class Tween
    {
        internal object target;
        internal float duration, elapsed, delay;
        internal bool started, paused, done;
        internal Func<object> get;
        internal Action<object, object, float> apply; // (start, end, t)
        internal object start, end;
        internal Action onComplete;
    }
    public class Tweener : Tween { }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add<T>(UnityEngine.Object target, T end, float duration, Func<T> get, Action<T> set, Func<T, T, float, T> lerp)
        {
            var tw = new Tweener
            {
                target = target, duration = duration, end = end, get = () => get(),
                apply = (s, e, t) => set(t >= 1 ? (T)e : lerp((T)s, (T)e, t))
            };
            tweens.Add(tw);
            return tw;
        }

        internal static void Step(float dt)
        {
            foreach (Tween tw in tweens.ToList())
            {
                if (tw.done || tw.paused) continue;
                if (tw.target is UnityEngine.Object o && o == null) { tw.done = true; continue; }
                if (tw.delay > 0) { tw.delay -= dt; continue; }
                if (!tw.started) { tw.started = true; tw.start = tw.get(); }
                tw.elapsed += dt;
                float t = tw.duration <= 0 ? 1 : Math.Min(1, tw.elapsed / tw.duration);
                Engine.Guard(() => tw.apply(tw.start, tw.end, t));
                if (t >= 1) { tw.done = true; if (tw.onComplete != null) Engine.Guard(tw.onComplete); }
            }
            tweens.RemoveAll(t => t.done);
        }
    }

    public static class ShortcutExtensions
    {
        static Vector3 L(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
        public static Tweener DOMove(this Transform t, Vector3 end, float duration, bool snapping = false) =>
            DOTween.Add(t, end, duration, () => t.position, v => t.position = v, L);
        public static Tweener DOLocalMove(this Transform t, Vector3 end, float duration, bool snapping = false) =>
            DOTween.Add(t, end, duration, () => t.localPosition, v => t.localPosition = v, L);
        public static Tweener DOMoveX(this Transform t, float end, float duration, bool snapping = false) =>
            DOTween.Add(t, end, duration, () => t.position.x, v => t.position = new Vector3(v, t.position.y, t.position.z), (a, b, k) => a + (b - a) * k);
        public static Tweener DOScale(this Transform t, Vector3 end, float duration) =>
            DOTween.Add(t, end, duration, () => t.localScale, v => t.localScale = v, L);
        public static Tweener DOValue(this Slider s, float end, float duration, bool snapping = false) =>
            DOTween.Add(s, end, duration, () => s.value, v => s.value = v, (a, b, k) => a + (b - a) * k);
        /// <summary>Pauses this target's tweens; returns how many.</summary>
        public static int DOPause(this Component target)
        {
            int n = 0;
            foreach (Tween tw in DOTween.tweens) if (ReferenceEquals(tw.target, target) && !tw.paused) { tw.paused = true; n++; }
            return n;
        }
    }
}
