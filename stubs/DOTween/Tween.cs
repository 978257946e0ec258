// Stand-in for DOTween's Tween, Tweener, Sequence and their settings (SetEase, SetId, OnComplete, Play):
// real tweens on the stand-in's frame loop. Not DOTween; see README.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public enum Ease { Linear, OutSine, OutQuad, InExpo, OutExpo, InOutExpo, InCirc, InOutCirc, Flash }
    public enum RotateMode { Fast, FastBeyond360 }
    public delegate void TweenCallback();

    public abstract class Tween
    {
        const float Epsilon = 1e-4f;
        public object id;
        internal object target;
        internal Ease ease;
        internal float duration, elapsed;
        internal bool started, playing = true, completed, killed;
        internal TweenCallback onComplete;

        internal Tween(object target, float duration, Ease ease)
        {
            this.target = target;
            this.duration = Math.Max(0f, duration);
            this.ease = ease;
            TweenManager.Add(this);
        }

        // The target was a Unity object that has been destroyed since: the tween goes silently.
        internal bool TargetGone { get { return target is UnityEngine.Object o && o == null; } }

        // Takes the start value(s), the first time the tween is reached.
        internal abstract void Startup();
        // Shows the tween at the given time (seconds from its start, 0..duration).
        internal abstract void Render(float time);

        // Moves the tween on by dt seconds; true once it has reached its end (OnComplete fired).
        internal bool Advance(float dt)
        {
            if (!started) { started = true; Startup(); }
            elapsed = Math.Min(elapsed + dt, duration);
            if (elapsed < duration - Epsilon) { Render(elapsed); return false; }
            Finish();
            return true;
        }

        // Goes to the end at once and fires OnComplete, once.
        internal void Finish()
        {
            if (completed) return;
            if (!started) { started = true; Startup(); }
            elapsed = duration;
            Render(duration);
            completed = true;
            Fire(onComplete);
        }

        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception e) { UnityEngine.Debug.LogException(e); }
        }
    }

    public class Tweener : Tween
    {
        readonly Action startup;
        readonly Action<float> apply;

        // startup takes the start value; apply sets the value at an eased fraction (0 = start, 1 = end).
        internal Tweener(object target, float duration, Action startup, Action<float> apply)
            : base(target, duration, Ease.OutQuad)
        {
            this.startup = startup;
            this.apply = apply;
        }

        internal override void Startup() { startup(); }
        internal override void Render(float time)
        {
            apply(EaseCurve.Evaluate(ease, duration > 0f ? time / duration : 1f));
        }
    }

    // Runs its children on its own timeline; they start (and take their start values) when reached.
    public sealed class Sequence : Tween
    {
        readonly List<(Tween tween, float at)> items = new List<(Tween, float)>();

        internal Sequence() : base(null, 0f, Ease.Linear) { }

        public Sequence Append(Tween t)
        {
            TweenManager.Remove(t);
            items.Add((t, duration));
            duration += t.duration;
            return this;
        }

        internal override void Startup() { }
        internal override void Render(float time)
        {
            if (duration > 0f) time = duration * EaseCurve.Evaluate(ease, time / duration);
            foreach (var (tween, at) in items)
            {
                if (tween.completed || time < at) continue;
                if (tween.TargetGone) { tween.completed = true; continue; }
                tween.Advance(time - at - tween.elapsed);
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetId<T>(this T t, object id) where T : Tween { t.id = id; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { t.playing = true; return t; }
    }
}
