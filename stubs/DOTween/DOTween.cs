// Stand-in for DOTween (DG.Tweening) core: tweens, sequences and the runner that advances them each frame (the library is not available here).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// DOTween has many more eases, and its enum starts with an Unset member, so the numeric values
    /// here do not match the library's.
    /// </summary>
    public enum Ease { Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InBack, OutBack, OutBounce }
    /// <summary>
    /// DOTween also has Incremental loops, which this stub lacks.
    /// </summary>
    public enum LoopType { Restart, Yoyo }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
    public enum RotateMode { Fast, LocalAxisAdd }

    public abstract class Tween
    {
        internal object target;
        internal float delay, duration, elapsed;
        internal int loops = 1, lastLoop;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool started, completed, killed, nested;

        internal bool TargetGone => target is UnityEngine.Object o && !o;
        internal float Length => loops < 0 ? float.PositiveInfinity : delay + duration * loops;

        internal virtual void Startup() { }
        internal abstract void Apply(int loop, float p);

        // Puts the tween at `time` seconds after it began playing (its delay included).
        internal void Goto(float time)
        {
            elapsed = time;
            if (killed || time < delay) return;
            if (!started) { started = true; Startup(); }
            float t = time - delay;
            int loop = 0; float p = 1f; bool done = loops >= 0;
            if (duration > 0f)
            {
                loop = (int)(t / duration);
                p = (t - loop * duration) / duration;
                done = loops >= 0 && loop >= loops;
                if (done) { loop = loops - 1; p = 1f; }
            }
            Apply(loop, p);
            lastLoop = loop;
            if (done && !completed) { completed = true; onComplete?.Invoke(); }
        }

        internal void Rewind() { completed = false; lastLoop = 0; elapsed = 0; if (started) Apply(0, 0f); }

        internal static float Eased(Ease e, float x)
        {
            const float c = 1.70158f;
            switch (e)
            {
                case Ease.InSine: return 1f - MathF.Cos(x * MathF.PI / 2f);
                case Ease.OutSine: return MathF.Sin(x * MathF.PI / 2f);
                case Ease.InOutSine: return (1f - MathF.Cos(MathF.PI * x)) / 2f;
                case Ease.InQuad: return x * x;
                case Ease.OutQuad: return x * (2f - x);
                case Ease.InBack: return x * x * ((c + 1f) * x - c);
                case Ease.OutBack: x -= 1f; return x * x * ((c + 1f) * x + c) + 1f;
                case Ease.OutBounce:
                    if (x < 1f / 2.75f) return 7.5625f * x * x;
                    if (x < 2f / 2.75f) { x -= 1.5f / 2.75f; return 7.5625f * x * x + 0.75f; }
                    if (x < 2.5f / 2.75f) { x -= 2.25f / 2.75f; return 7.5625f * x * x + 0.9375f; }
                    x -= 2.625f / 2.75f; return 7.5625f * x * x + 0.984375f;
                default: return x;
            }
        }
    }

    // A tween of one value: startup captures the start, apply sets the value at eased progress 0..1.
    public class Tweener : Tween
    {
        internal Action startup, from;
        internal Action<float> apply;
        internal override void Startup() => startup?.Invoke();
        internal override void Apply(int loop, float p)
        {
            if (TargetGone) return;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = 1f - p;
            apply(Eased(ease, p));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween t)> items = new List<(float, Tween)>();
        float lastStart;

        internal Sequence() { ease = Ease.Linear; }

        internal Sequence Add(Tween t, float at)
        {
            t.nested = true;
            items.Add((at, t));
            duration = Math.Max(duration, at + t.Length);
            return this;
        }
        internal Sequence Append(Tween t) { lastStart = duration; return Add(t, duration); }
        internal Sequence Join(Tween t) => Add(t, lastStart);

        internal override void Apply(int loop, float p)
        {
            if (loop != lastLoop)
            {   // a new loop: finish what is left of the last one, then rewind the children
                foreach (var (at, t) in items) if (!t.completed && !t.TargetGone) t.Goto(duration - at);
                for (int i = items.Count - 1; i >= 0; i--) if (!items[i].t.TargetGone) items[i].t.Rewind();
            }
            float lt = Eased(ease, p) * duration;
            foreach (var (at, t) in items)
                if (lt >= at && !t.completed && !t.TargetGone) t.Goto(lt - at);
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> live = new List<Tween>();
        static GameObject runner;

        public static Sequence Sequence() => Add(new Sequence());

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => ShortcutExtensions.Make(null, getter, setter, endValue, duration, ShortcutExtensions.Lerp);

        internal static T Add<T>(T t) where T : Tween
        {
            live.Add(t);
            if (!runner)
            {
                runner = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(runner);
                runner.AddComponent<DOTweenRunner>();
            }
            return t;
        }

        internal static int KillTarget(object target, bool complete)
        {
            int n = 0;
            foreach (var t in live.ToArray())
                if (!t.killed && !t.nested && ReferenceEquals(t.target, target)) { t.Kill(complete); n++; }
            return n;
        }

        // Called once a frame by the runner: advances every live top-level tween by dt.
        internal static void Tick(float dt)
        {
            foreach (var t in live.ToArray())
            {
                if (t.killed || t.nested) continue;
                if (t.TargetGone) { t.killed = true; continue; }
                try { t.Goto(t.elapsed + dt); }
                catch (Exception e) { t.killed = true; Debug.Log("DOTween: tween killed after an error: " + e); }
                if (t.completed) t.killed = true;
            }
            live.RemoveAll(t => t.killed || t.nested);
        }
    }

    // Hidden runner on a DontDestroyOnLoad object, made by the first tween.
    internal class DOTweenRunner : MonoBehaviour
    {
        void Update() => DOTween.Tick(Time.deltaTime);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loopType = loopType; return t.SetLoops(loops); }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T From<T>(this T t) where T : Tweener { t.from?.Invoke(); return t; }
        public static Sequence Append(this Sequence s, Tween t) => s.Append(t);
        public static Sequence Join(this Sequence s, Tween t) => s.Join(t);
    }

    public static class TweenExtensions
    {
        public static bool IsPlaying(this Tween t) => !t.killed && !t.completed;

        public static void Kill(this Tween t, bool complete = false)
        {
            if (t.killed) return;
            if (complete && t.loops >= 0) t.Goto(t.Length);
            t.killed = true;
        }
    }
}
