// Stand-in for DOTween's shortcut extensions (ShortcutExtensions, DOTweenModuleUI) on Transform, SpriteRenderer, Image and CanvasGroup (the library is not available here).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        internal static Tweener Raw(object target, float duration, Action startup, Action<float> apply)
            => DOTween.Add(new Tweener { target = target, duration = duration, startup = startup, apply = apply });

        internal static Tweener Make<T>(object target, DOGetter<T> get, DOSetter<T> set, T end, float duration, Func<T, T, float, T> lerp)
        {
            T a = default, b = end;
            bool fromSet = false;
            var tw = Raw(target, duration, () => { if (!fromSet) a = get(); }, p => set(lerp(a, b, p)));
            tw.from = () => { b = get(); a = end; fromSet = true; set(a); };
            return tw;
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float p) => Vector3.LerpUnclamped(a, b, p);
        static float LerpF(float a, float b, float p) => a + (b - a) * p;
        static float ShortDelta(float a, float b) => ((b - a) % 360f + 540f) % 360f - 180f;

        /// <summary>
        /// snapping is ignored here; DOTween rounds the tweened values to whole numbers when it is
        /// true.
        /// </summary>
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
            => Make(t, () => t.position, v => t.position = v, endValue, duration, Lerp);

        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false)
            => Make(t, () => t.position.y, y => { var v = t.position; v.y = y; t.position = v; }, endValue, duration, LerpF);

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
            => Make(t, () => t.localPosition, v => t.localPosition = v, endValue, duration, Lerp);

        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false)
            => Make(t, () => t.localPosition.x, x => { var v = t.localPosition; v.x = x; t.localPosition = v; }, endValue, duration, LerpF);

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false)
            => Make(t, () => t.localPosition.y, y => { var v = t.localPosition; v.y = y; t.localPosition = v; }, endValue, duration, LerpF);

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
            => Make(t, () => t.localScale, v => t.localScale = v, endValue, duration, Lerp);

        public static Tweener DOScale(this Transform t, float endValue, float duration)
            => t.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
            => Make(t, () => t.localScale.y, y => { var v = t.localScale; v.y = y; t.localScale = v; }, endValue, duration, LerpF);

        // Fast turns each axis the short way to the end angles; LocalAxisAdd adds the angles to the local rotation.
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => mode == RotateMode.LocalAxisAdd ? t.DOLocalRotate(endValue, duration, mode)
             : Make(t, () => t.eulerAngles, v => t.eulerAngles = v, endValue, duration, LerpAngles);

        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            if (mode != RotateMode.LocalAxisAdd)
                return Make(t, () => t.localEulerAngles, v => t.localEulerAngles = v, endValue, duration, LerpAngles);
            Vector3 start = default;
            return Raw(t, duration, () => start = t.localEulerAngles, p => t.localEulerAngles = start + endValue * p);
        }

        static Vector3 LerpAngles(Vector3 a, Vector3 b, float p)
            => new Vector3(a.x + ShortDelta(a.x, b.x) * p, a.y + ShortDelta(a.y, b.y) * p, a.z + ShortDelta(a.z, b.z) * p);

        // Moves through the points in straight segments, at an even speed along the whole path.
        public static Tweener DOLocalPath(this Transform t, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // pathType, pathMode, resolution and gizmoColor are ignored here, so a CatmullRom path
            // still runs straight; DOTween curves it.
            var pts = new Vector3[path.Length + 1];
            Array.Copy(path, 0, pts, 1, path.Length);
            var len = new float[pts.Length];
            return Raw(t, duration, () =>
            {
                pts[0] = t.localPosition;
                for (int i = 1; i < pts.Length; i++) len[i] = len[i - 1] + Vector3.Distance(pts[i - 1], pts[i]);
            }, p =>
            {
                float d = p * len[len.Length - 1];
                int i = 1;
                while (i < pts.Length - 1 && len[i] < d) i++;
                float seg = len[i] - len[i - 1];
                t.localPosition = pts.Length == 1 ? pts[0] : Lerp(pts[i - 1], pts[i], seg > 0f ? (d - len[i - 1]) / seg : 1f);
            });
        }

        // Shakes the scale by punch, vibrato times, fading out to the start scale.
        public static Tweener DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            // elasticity is ignored here; in DOTween it sets how far the punch swings back past
            // the start scale.
            Vector3 start = default;
            var tw = Raw(t, duration, () => start = t.localScale,
                p => t.localScale = start + punch * (MathF.Sin(p * vibrato * MathF.PI) * (1f - p)));
            tw.ease = Ease.Linear;
            return tw;
        }

        public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration)
            => Make(r, () => r.color.a, a => { var c = r.color; c.a = a; r.color = c; }, endValue, duration, LerpF);

        public static int DOKill(this Component target, bool complete = false) => DOTween.KillTarget(target, complete);
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Image image, float endValue, float duration)
            => ShortcutExtensions.Make(image, () => image.color.a, a => { var c = image.color; c.a = a; image.color = c; }, endValue, duration, (x, y, p) => x + (y - x) * p);

        public static Tweener DOFade(this CanvasGroup group, float endValue, float duration)
            => ShortcutExtensions.Make(group, () => group.alpha, a => group.alpha = a, endValue, duration, (x, y, p) => x + (y - x) * p);
    }
}
