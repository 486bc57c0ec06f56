// Stand-in for DOTween (DG.Tweening.Tween, Tweener, Ease, LoopType, RotateMode, the settings extensions): not DOTween's code; written from the callers in src/.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public delegate void TweenCallback();

    public abstract partial class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1, completedLoops;
        internal LoopType loopType = LoopType.Restart;
        internal TweenCallback onComplete;
        internal bool begun, killed;

        internal void Kill(bool complete = false)
        {
            if (killed) return;
            if (complete) { if (!begun) { begun = true; Begin(); } Finish(); return; }
            killed = true;
            TweenRunner.tweens.Remove(this);
        }

        internal abstract void Begin();
        internal abstract void Apply(float easedTime);
        internal abstract void SetEnd(bool atStart);
        internal abstract void Increment();

        void Finish()
        {
            SetEnd(loopType == LoopType.Yoyo && completedLoops > 0 && completedLoops % 2 == 0);
            killed = true;
            TweenRunner.tweens.Remove(this);
            onComplete?.Invoke();
        }

        // Advances by dt seconds of game time.
        internal void Update(float dt)
        {
            if (target is UnityEngine.Object o && !o) { Kill(); return; }
            if (!begun) { begun = true; Begin(); }
            elapsed += dt;
            while (elapsed >= duration)
            {
                completedLoops++;
                if (loops >= 0 && completedLoops >= Math.Max(loops, 1)) { Finish(); return; }
                if (duration <= 0f) { SetEnd(false); elapsed = 0f; return; }
                elapsed -= duration;
                if (loopType == LoopType.Incremental) Increment();
            }
            float t = elapsed / duration;
            if (loopType == LoopType.Yoyo && completedLoops % 2 == 1) t = 1f - t;
            Apply(Evaluate(ease, t));
        }

        // Eased progress for t in [0, 1]: 0 and 1 exactly at the ends.
        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            const float c1 = 1.70158f, c2 = c1 * 1.525f, c3 = c1 + 1f, c4 = 2f * Mathf.PI / 3f, c5 = 2f * Mathf.PI / 4.5f;
            switch (ease)
            {
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return In(t, 2);
                case Ease.Unset:
                case Ease.OutQuad: return Out(t, 2);
                case Ease.InOutQuad: return InOut(t, 2);
                case Ease.InCubic: return In(t, 3);
                case Ease.OutCubic: return Out(t, 3);
                case Ease.InOutCubic: return InOut(t, 3);
                case Ease.InQuart: return In(t, 4);
                case Ease.OutQuart: return Out(t, 4);
                case Ease.InOutQuart: return InOut(t, 4);
                case Ease.InQuint: return In(t, 5);
                case Ease.OutQuint: return Out(t, 5);
                case Ease.InOutQuint: return InOut(t, 5);
                case Ease.InExpo: return Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo: return t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc: return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - Mathf.Pow(-2f * t + 2f, 2f)) + 1f) / 2f;
                case Ease.InElastic: return -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((t * 10f - 10.75f) * c4);
                case Ease.OutElastic: return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t * 10f - 0.75f) * c4) + 1f;
                case Ease.InOutElastic:
                    return t < 0.5f ? -(Mathf.Pow(2f, 20f * t - 10f) * Mathf.Sin((20f * t - 11.125f) * c5)) / 2f
                                    : Mathf.Pow(2f, -20f * t + 10f) * Mathf.Sin((20f * t - 11.125f) * c5) / 2f + 1f;
                case Ease.InBack: return c3 * t * t * t - c1 * t * t;
                case Ease.OutBack: return 1f + c3 * Mathf.Pow(t - 1f, 3f) + c1 * Mathf.Pow(t - 1f, 2f);
                case Ease.InOutBack:
                    return t < 0.5f ? Mathf.Pow(2f * t, 2f) * ((c2 + 1f) * 2f * t - c2) / 2f
                                    : (Mathf.Pow(2f * t - 2f, 2f) * ((c2 + 1f) * (t * 2f - 2f) + c2) + 2f) / 2f;
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - OutBounce(1f - 2f * t)) / 2f : (1f + OutBounce(2f * t - 1f)) / 2f;
                // Flash, InFlash, OutFlash and InOutFlash land here and run linearly in this stub,
                // unlike DOTween, where they flash back and forth.
                default: return t;
            }
        }
        static float In(float t, int n) => Mathf.Pow(t, n);
        static float Out(float t, int n) => 1f - Mathf.Pow(1f - t, n);
        static float InOut(float t, int n) => t < 0.5f ? Mathf.Pow(2f, n - 1) * Mathf.Pow(t, n) : 1f - Mathf.Pow(-2f * t + 2f, n) / 2f;
        static float OutBounce(float t)
        {
            const float n1 = 7.5625f, d1 = 2.75f;
            if (t < 1f / d1) return n1 * t * t;
            if (t < 2f / d1) { t -= 1.5f / d1; return n1 * t * t + 0.75f; }
            if (t < 2.5f / d1) { t -= 2.25f / d1; return n1 * t * t + 0.9375f; }
            t -= 2.625f / d1;
            return n1 * t * t + 0.984375f;
        }
    }

    public abstract partial class Tweener : Tween
    {
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1f);
    }

    // A tween of one value: start (read at the first update unless given) to end, through map(start, end, easedTime).
    internal sealed class TweenerCore<T> : Tweener
    {
        readonly Func<T> getter;
        readonly Action<T> setter;
        readonly Func<T, T, float, T> map;
        internal T start, end;
        bool startGiven;
        internal Action<TweenerCore<T>> onBegin;

        internal TweenerCore(object target, Func<T> getter, Action<T> setter, T end, float duration, Func<T, T, float, T> map)
        {
            this.target = target; this.getter = getter; this.setter = setter; this.end = end; this.duration = duration; this.map = map;
            TweenRunner.Add(this);
        }

        /// <summary>
        /// Only the start value and, when newDuration is positive, the duration change in this
        /// stub; DOTween also rewinds the tween when its start value is changed.
        /// </summary>
        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1f)
        {
            start = (T)newStartValue;
            startGiven = true;
            if (newDuration > 0f) duration = newDuration;
            return this;
        }

        internal override void Begin()
        {
            if (!startGiven) start = getter();
            onBegin?.Invoke(this);
        }
        internal override void Apply(float e) => setter(map(start, end, e));
        internal override void SetEnd(bool atStart) => setter(atStart ? start : end);
        internal override void Increment() { T s = start; start = end; end = map(s, end, 2f); }
    }

    // Runs the tweens on the engine's frames, from a hidden object made on first use (again after the engine is reset).
    internal sealed class TweenRunner : MonoBehaviour
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static TweenRunner instance;

        internal static void Add(Tween t)
        {
            if (!instance)
            {
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenRunner>();
            }
            tweens.Add(t);
        }

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed) continue;
                try { t.Update(Time.deltaTime); }
                catch (Exception e) { Debug.LogException(e); t.Kill(); } // as DOTween: the failing tween is logged and killed, the others go on
            }
        }

        void OnDestroy()
        {
            tweens.Clear();
        }
    }

    public static partial class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }
}
