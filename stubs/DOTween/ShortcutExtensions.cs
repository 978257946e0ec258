// Stand-in for DOTween's shortcut extensions (DOMove, DOScale, DORotate, DOFade, ...) on the Unity
// stand-in's types: each makes a tween of one property, with the component as its target. Not DOTween.
using System;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // A tween from the property's value when the tween starts to endValue.
        static Tweener To<T>(object target, Func<T> get, Action<T> set, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            T from = default(T);
            return new Tweener(target, duration, () => from = get(), k => set(lerp(from, endValue, k)));
        }

        static Tweener ToFloat(object target, Func<float> get, Action<float> set, float endValue, float duration, bool snapping = false)
        {
            return To(target, get, v => set(snapping ? Mathf.Round(v) : v), endValue, duration, Mathf.LerpUnclamped);
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
        }

        static Color WithAlpha(Color c, float a) { c.a = a; return c; }

        // ---------- Transform ----------
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(target, () => target.position, v => target.position = Snap(v, snapping), endValue, duration, Vector3.LerpUnclamped);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.position.x, x => { Vector3 p = target.position; p.x = x; target.position = p; }, endValue, duration, snapping);
        }

        /// <summary>
        /// This stub has only the uniform form, with one float for all three axes; DOTween also has
        /// a DOScale overload that takes a Vector3 end value.
        /// </summary>
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return To(target, () => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration, Vector3.LerpUnclamped);
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return ToFloat(target, () => target.localScale.y, y => { Vector3 s = target.localScale; s.y = y; target.localScale = s; }, endValue, duration);
        }

        // Fast turns each axis the short way round; FastBeyond360 goes from the current angles to the
        // given ones as they are, so 7200 makes twenty turns.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 from = Vector3.zero, to = endValue;
            return new Tweener(target, duration,
                () =>
                {
                    from = target.eulerAngles;
                    if (mode == RotateMode.Fast)
                        to = from + new Vector3(Mathf.DeltaAngle(from.x, endValue.x), Mathf.DeltaAngle(from.y, endValue.y), Mathf.DeltaAngle(from.z, endValue.z));
                },
                k => target.eulerAngles = Vector3.LerpUnclamped(from, to, k));
        }

        // Shakes localPosition around where it was and ends there.
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            Vector3 from = Vector3.zero;
            var shake = new ShakeOptions(duration, strength, vibrato, randomness, fadeOut);
            return new Tweener(target, duration, () => from = target.localPosition,
                k => target.localPosition = Snap(from + shake.OffsetAt(k), snapping));
        }

        // ---------- other components ----------
        public static Tweener DOOrthoSize(this Camera target, float endValue, float duration)
        {
            return ToFloat(target, () => target.orthographicSize, v => target.orthographicSize = v, endValue, duration);
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return ToFloat(target, () => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, duration);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return ToFloat(target, () => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, duration);
        }

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            return ToFloat(target, () => target.volume, v => target.volume = v, Mathf.Clamp01(endValue), duration);
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            return ToFloat(target, () => target.value, v => target.value = v, endValue, duration, snapping);
        }

        // Kills the tweens whose target is this component; DOKill(true) completes them first.
        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
    }
}
