// Stand-in for DOTween's static DOTween class: sequences, and kill or pause by target or id. Not DOTween.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence() { return new Sequence(); }

        // Kill(true) first sends the tweens to their end and fires their OnComplete.
        public static int Kill(object targetOrId, bool complete = false)
        {
            var found = TweenManager.Find(targetOrId);
            foreach (Tween t in found) TweenManager.Kill(t, complete);
            return found.Count;
        }

        public static int Pause(object targetOrId)
        {
            var found = TweenManager.Find(targetOrId);
            foreach (Tween t in found) t.playing = false;
            return found.Count;
        }
    }
}
