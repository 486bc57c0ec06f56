// Stand-in for DOTween (DG.Tweening.ShortcutExtensions: the DO* extension methods): not DOTween's code; written from the callers in src/.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        static float F(float a, float b, float t) => a + (b - a) * t;
        static Vector3 V3(Vector3 a, Vector3 b, float t) => Vector3.LerpUnclamped(a, b, t);
        static Color C(Color a, Color b, float t) => Color.LerpUnclamped(a, b, t);

        static Tweener Float(object target, Func<float> get, Action<float> set, float end, float duration) =>
            new TweenerCore<float>(target, get, set, end, duration, F);
        static Tweener Vec3(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration) =>
            new TweenerCore<Vector3>(target, get, set, end, duration, V3);

        public static int DOKill(this Component target, bool complete = false)
        {
            int n = 0;
            foreach (Tween t in TweenRunner.tweens.ToArray())
            {
                if (!ReferenceEquals(t.target, target)) continue;
                t.Kill(complete);
                n++;
            }
            return n;
        }

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration) =>
            Vec3(t, () => t.position, v => t.position = v, endValue, duration);
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration) =>
            Vec3(t, () => t.localPosition, v => t.localPosition = v, endValue, duration);
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration) =>
            Float(t, () => t.localPosition.x, v => { Vector3 p = t.localPosition; p.x = v; t.localPosition = p; }, endValue, duration);
        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration) =>
            Float(t, () => t.localPosition.y, v => { Vector3 p = t.localPosition; p.y = v; t.localPosition = p; }, endValue, duration);
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) =>
            Vec3(t, () => t.localScale, v => t.localScale = v, endValue, duration);
        public static Tweener DOScaleX(this Transform t, float endValue, float duration) =>
            Float(t, () => t.localScale.x, v => { Vector3 s = t.localScale; s.x = v; t.localScale = s; }, endValue, duration);
        public static Tweener DOScaleY(this Transform t, float endValue, float duration) =>
            Float(t, () => t.localScale.y, v => { Vector3 s = t.localScale; s.y = v; t.localScale = s; }, endValue, duration);

        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Rotate(t, () => t.eulerAngles, v => t.eulerAngles = v, endValue, duration, mode);
        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            Rotate(t, () => t.localEulerAngles, v => t.localEulerAngles = v, endValue, duration, mode);

        // Euler angles: Fast takes the shortest way on each axis, FastBeyond360 goes to the given angles, *AxisAdd adds them.
        static Tweener Rotate(Transform t, Func<Vector3> get, Action<Vector3> set, Vector3 endValue, float duration, RotateMode mode)
        {
            var tw = new TweenerCore<Vector3>(t, get, set, endValue, duration, V3);
            tw.onBegin = c =>
            {
                // Both axis-add modes just add endValue to the starting Euler angles in this stub,
                // unlike DOTween, where WorldAxisAdd turns the object about world axes and
                // LocalAxisAdd about its own local axes, as Transform.Rotate does.
                if (mode == RotateMode.WorldAxisAdd || mode == RotateMode.LocalAxisAdd) c.end = c.start + endValue;
                else if (mode == RotateMode.Fast)
                {
                    for (int i = 0; i < 3; i++) c.end[i] = c.start[i] + Mathf.Repeat(endValue[i] - c.start[i] + 180f, 360f) - 180f;
                }
            };
            return tw;
        }

        public static Tweener DORotateQuaternion(this Transform t, Quaternion endValue, float duration) =>
            new TweenerCore<Quaternion>(t, () => t.rotation, v => t.rotation = v, endValue, duration, Quaternion.SlerpUnclamped);

        // Shakes: a random offset per vibration, fading out, back to the start value at the end.
        public static Tweener DOShakePosition(this Transform t, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f) =>
            Shake(t, () => t.localPosition, v => t.localPosition = v, duration, strength, vibrato);
        /// <summary>
        /// The randomness argument is ignored here and in DOShakePosition above, and each direction
        /// is drawn anywhere in the unit cube; in DOTween, randomness sets how far each shake
        /// direction may stray.
        /// </summary>
        public static Tweener DOShakeScale(this Transform t, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f) =>
            Shake(t, () => t.localScale, v => t.localScale = v, duration, strength, vibrato);

        static Tweener Shake(Transform t, Func<Vector3> get, Action<Vector3> set, float duration, float strength, int vibrato)
        {
            int n = Math.Max(vibrato, 1);
            var dirs = new Vector3[n];
            for (int i = 0; i < n; i++) dirs[i] = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
            var tw = new TweenerCore<Vector3>(t, get, set, Vector3.zero, duration,
                (s, e, x) => x >= 1f ? s : s + dirs[Math.Min((int)(x * n), n - 1)] * strength * (1f - x));
            tw.onBegin = c => c.end = c.start;
            return tw.SetEase(Ease.Linear);
        }

        // Punch: a fading oscillation towards the punch, back to the start value at the end.
        public static Tweener DOPunchAnchorPos(this RectTransform t, Vector2 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false)
        {
            int n = Math.Max(vibrato, 1);
            var tw = new TweenerCore<Vector2>(t, () => t.anchoredPosition, v => t.anchoredPosition = v, Vector2.zero, duration, (s, e, x) =>
            {
                Vector2 v = s + punch * (Mathf.Sin(x * Mathf.PI * n) * (1f - x) * (x * n < 1f ? 1f : elasticity));
                return snapping ? new Vector2(Mathf.Round(v.x), Mathf.Round(v.y)) : v;
            });
            tw.onBegin = c => c.end = c.start;
            return tw.SetEase(Ease.Linear);
        }

        // Jumps: straight to the end value, plus numJumps arcs of height jumpPower.
        public static Tweener DOJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration) =>
            Jump(t, () => t.position, v => t.position = v, endValue, jumpPower, numJumps, duration);
        /// <summary>
        /// Both jump methods return one Tweener in this stub, unlike DOTween, where DOJump and
        /// DOLocalJump return a Sequence.
        /// </summary>
        public static Tweener DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration) =>
            Jump(t, () => t.localPosition, v => t.localPosition = v, endValue, jumpPower, numJumps, duration);

        static Tweener Jump(Transform t, Func<Vector3> get, Action<Vector3> set, Vector3 endValue, float power, int jumps, float duration) =>
            new TweenerCore<Vector3>(t, get, set, endValue, duration,
                (s, e, x) => Vector3.LerpUnclamped(s, e, x) + Vector3.up * (power * Mathf.Abs(Mathf.Sin(x * Mathf.PI * Math.Max(jumps, 1))))).SetEase(Ease.Linear);

        public static Tweener DOAnchorPosX(this RectTransform t, float endValue, float duration) =>
            Float(t, () => t.anchoredPosition.x, v => t.anchoredPosition = new Vector2(v, t.anchoredPosition.y), endValue, duration);
        public static Tweener DOAnchorPosY(this RectTransform t, float endValue, float duration) =>
            Float(t, () => t.anchoredPosition.y, v => t.anchoredPosition = new Vector2(t.anchoredPosition.x, v), endValue, duration);

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            Float(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
            Float(target, () => target.color.a, v => { Color c = target.color; c.a = v; target.color = c; }, endValue, duration);
        public static Tweener DOColor(this Graphic target, Color endValue, float duration) =>
            new TweenerCore<Color>(target, () => target.color, v => target.color = v, endValue, duration, C);

        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration) =>
            Float(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration);
        public static Tweener DOHorizontalNormalizedPos(this ScrollRect target, float endValue, float duration, bool snapping = false) =>
            Float(target, () => target.horizontalNormalizedPosition, v => target.horizontalNormalizedPosition = snapping ? Mathf.Round(v) : v, endValue, duration);
        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false) =>
            Float(target, () => target.value, v => target.value = snapping ? Mathf.Round(v) : v, endValue, duration);
    }
}
