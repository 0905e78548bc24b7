// Stand-in for DOTween: tweens and sequences advanced on game time by DOTween's own component,
// with the eases, loops, callbacks and Transform shortcuts that the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum Ease { Unset, Linear, OutQuad, InOutSine, InOutQuad, InOutElastic, OutBounce, OutQuint }
    public enum LoopType { Restart, Yoyo, Incremental }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd }

    /// <summary>DOTween's own component: advances every playing tween once a frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            foreach (var t in DOTween.active.ToList())
            {
                if (t.killed || t.paused) continue;
                if (t.TargetGone()) { t.killed = true; continue; }
                t.elapsed += Time.deltaTime;
                t.Goto(t.elapsed);
            }
            DOTween.active.RemoveAll(t => t.killed);
        }
    }

    public static class DOTween
    {
        public static DOTweenComponent instance;
        internal static readonly List<Tween> active = new List<Tween>();

        public static Sequence Sequence() => Register(new Sequence());

        internal static T Register<T>(T tween) where T : Tween
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            active.Add(tween);
            return tween;
        }

        internal static void Reset() { active.Clear(); instance = null; }

        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0) return 0;
            if (t >= 1) return 1;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InOutSine: return -(float)(Math.Cos(Math.PI * t) - 1) / 2;
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - (float)Math.Pow(-2 * t + 2, 2) / 2;
                case Ease.OutQuint: return 1 - (float)Math.Pow(1 - t, 5);
                case Ease.InOutElastic:
                    double c = 2 * Math.PI / 4.5;
                    return (float)(t < 0.5f
                        ? -(Math.Pow(2, 20 * t - 10) * Math.Sin((20 * t - 11.125) * c)) / 2
                        : Math.Pow(2, -20 * t + 10) * Math.Sin((20 * t - 11.125) * c) / 2 + 1);
                case Ease.OutBounce:
                    const float n = 7.5625f, d = 2.75f;
                    if (t < 1 / d) return n * t * t;
                    if (t < 2 / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
                    if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
                    t -= 2.625f / d; return n * t * t + 0.984375f;
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public abstract class Tween
    {
        internal float duration, delay, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool relative, killed, paused, started, completed;
        internal TweenCallback onComplete;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : delay + duration * loops;
        internal abstract bool TargetGone();
        internal abstract void Startup();
        internal abstract void Render(float fraction, int loop, bool backwards);

        /// <summary>Places the tween at time t of its own timeline, delay included.</summary>
        internal void Goto(float t)
        {
            t -= delay;
            if (t < 0) { if (!started) return; t = 0; }
            if (!started) { started = true; Startup(); }
            bool done = loops >= 0 && t >= duration * loops;
            int loop = done ? Math.Max(loops - 1, 0) : duration > 0 ? (int)(t / duration) : 0;
            float fraction = done || duration <= 0 ? 1 : (t - loop * duration) / duration;
            bool backwards = loopType == LoopType.Yoyo && loop % 2 == 1;
            Render(backwards ? 1 - fraction : fraction, loop, backwards);
            if (done && !completed)
            {
                completed = true;
                killed = !(this is Tweener tw && tw.inSequence);
                onComplete?.Invoke();
            }
        }
    }

    public sealed class Tweener : Tween
    {
        readonly UnityEngine.Object target;
        readonly Func<bool, Action<float>> setup;
        Action<float> apply;
        internal bool inSequence;

        /// <summary>setup takes the start value when the tween first plays and returns how to show a fraction of the way.</summary>
        internal Tweener(UnityEngine.Object target, float duration, Func<bool, Action<float>> setup)
        {
            this.target = target;
            this.duration = duration;
            this.setup = setup;
            DOTween.Register(this);
        }

        internal override bool TargetGone() => target == null;
        internal override void Startup() => apply = setup(relative);
        internal override void Render(float fraction, int loop, bool backwards) =>
            apply(DOTween.Evaluate(ease, fraction) + (loopType == LoopType.Incremental ? loop : 0));
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();
        readonly List<(float at, TweenCallback callback)> callbacks = new List<(float, TweenCallback)>();
        readonly HashSet<TweenCallback> fired = new HashSet<TweenCallback>();
        int lastLoop;
        float lastNow;

        internal Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t) => Insert(duration, t);
        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.active.Remove(t);
            if (t is Tweener tw) tw.inSequence = true;
            items.Add((atPosition, t));
            duration = Math.Max(duration, atPosition + t.FullDuration);
            return this;
        }
        public Sequence AppendCallback(TweenCallback callback) { callbacks.Add((duration, callback)); return this; }

        internal override bool TargetGone() => items.Any(i => i.tween.TargetGone());
        internal override void Startup() { }

        internal override void Render(float fraction, int loop, bool backwards)
        {
            float now = fraction * duration, from = lastNow;
            if (loop != lastLoop)
            {
                from = backwards ? duration : 0;
                if (loopType != LoopType.Yoyo)
                {
                    foreach (var (_, t) in Enumerable.Reverse(items).Where(i => i.tween.started)) t.Goto(0);
                    fired.Clear();
                }
            }
            lastLoop = loop;
            lastNow = now;
            // Only the tweens whose span overlaps the stretch just played move, in the direction of play.
            float low = Math.Min(from, now), high = Math.Max(from, now);
            var playing = items.OrderBy(i => i.at).Where(i => i.at <= high && i.at + i.tween.FullDuration >= low).ToList();
            if (backwards) playing.Reverse();
            foreach (var (at, t) in playing) t.Goto(Math.Max(now - at, 0));
            foreach (var (at, cb) in callbacks)
                if (now >= at && fired.Add(cb)) cb();
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetRelative<T>(this T t) where T : Tween => SetRelative(t, true);
        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween { t.relative = isRelative; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t) { if (t != null) t.killed = true; }
        public static void Pause(this Tween t) { if (t != null) t.paused = true; }
    }

    public static class ShortcutExtensions
    {
        /// <summary>Tweens the masked components of a Vector3 property from its value at first play.</summary>
        static Tweener Vector(Transform target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration, bool[] mask) =>
            new Tweener(target, duration, relative =>
            {
                Vector3 start = get(), finish = end;
                for (int i = 0; i < 3; i++) if (relative) finish[i] += start[i];
                return f =>
                {
                    Vector3 v = get();
                    for (int i = 0; i < 3; i++) if (mask[i]) v[i] = start[i] + (finish[i] - start[i]) * f;
                    set(v);
                };
            });

        static readonly bool[] All = { true, true, true }, X = { true, false, false }, Y = { false, true, false }, Z = { false, false, true };

        public static Tweener DOMove(this Transform t, Vector3 end, float duration) => Vector(t, () => t.position, v => t.position = v, end, duration, All);
        public static Tweener DOMoveX(this Transform t, float end, float duration) => Vector(t, () => t.position, v => t.position = v, new Vector3(end, 0, 0), duration, X);
        public static Tweener DOMoveY(this Transform t, float end, float duration) => Vector(t, () => t.position, v => t.position = v, new Vector3(0, end, 0), duration, Y);
        public static Tweener DOMoveZ(this Transform t, float end, float duration) => Vector(t, () => t.position, v => t.position = v, new Vector3(0, 0, end), duration, Z);
        public static Tweener DOLocalMove(this Transform t, Vector3 end, float duration) => Vector(t, () => t.localPosition, v => t.localPosition = v, end, duration, All);
        public static Tweener DOLocalMoveX(this Transform t, float end, float duration) => Vector(t, () => t.localPosition, v => t.localPosition = v, new Vector3(end, 0, 0), duration, X);
        public static Tweener DOLocalMoveZ(this Transform t, float end, float duration) => Vector(t, () => t.localPosition, v => t.localPosition = v, new Vector3(0, 0, end), duration, Z);
        public static Tweener DOScale(this Transform t, Vector3 end, float duration) => Vector(t, () => t.localScale, v => t.localScale = v, end, duration, All);
        public static Tweener DOScaleX(this Transform t, float end, float duration) => Vector(t, () => t.localScale, v => t.localScale = v, new Vector3(end, 0, 0), duration, X);

        public static Tweener DORotate(this Transform t, Vector3 end, float duration, RotateMode mode = RotateMode.Fast) =>
            Rotate(t, () => t.rotation, q => t.rotation = q, end, duration, mode);
        public static Tweener DOLocalRotate(this Transform t, Vector3 end, float duration, RotateMode mode = RotateMode.Fast) =>
            Rotate(t, () => t.localRotation, q => t.localRotation = q, end, duration, mode);

        /// <summary>FastBeyond360 runs from the current angles to the given ones without wrapping; WorldAxisAdd adds the given angles about the world axes.</summary>
        static Tweener Rotate(Transform target, Func<Quaternion> get, Action<Quaternion> set, Vector3 end, float duration, RotateMode mode) =>
            new Tweener(target, duration, relative =>
            {
                Quaternion startRotation = get();
                if (mode == RotateMode.WorldAxisAdd) return f => set(Quaternion.Euler(end * f) * startRotation);
                Vector3 start = startRotation.eulerAngles, change = (relative ? start + end : end) - start;
                if (mode == RotateMode.Fast)
                    for (int i = 0; i < 3; i++) change[i] = ((change[i] % 360) + 540) % 360 - 180;
                return f => set(Quaternion.Euler(start + change * f));
            });
    }
}
