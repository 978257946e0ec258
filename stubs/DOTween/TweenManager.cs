// Stand-in for DOTween's tween manager: moves every playing tween on after each frame's Update and
// forgets them all when the stand-in engine resets. Not DOTween; see README.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal static class TweenManager
    {
        static readonly List<Tween> active = new List<Tween>();

        static TweenManager()
        {
            Engine.AfterUpdate += Update;
            Engine.Resetting += () => { foreach (Tween t in active) t.killed = true; active.Clear(); };
        }

        internal static void Add(Tween t) { active.Add(t); }
        internal static void Remove(Tween t) { active.Remove(t); }

        // The top-level tweens whose id or target is targetOrId.
        internal static List<Tween> Find(object targetOrId)
        {
            return active.FindAll(t => ReferenceEquals(t.target, targetOrId) || Equals(t.id, targetOrId));
        }

        internal static void Kill(Tween t, bool complete)
        {
            if (t.killed) return;
            if (complete) t.Finish();
            t.killed = true;
            active.Remove(t);
        }

        // Tweens made during this update (by a callback) start on the next frame.
        static void Update()
        {
            foreach (Tween t in active.ToArray())
            {
                if (t.killed) continue;
                if (t.TargetGone) { Kill(t, false); continue; }
                if (!t.playing) continue;
                try
                {
                    if (t.Advance(Time.deltaTime)) Kill(t, false);
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    Kill(t, false);
                }
            }
        }
    }
}
