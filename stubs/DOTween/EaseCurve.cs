// Stand-in for DOTween's ease curves: the standard formulas for the eases the scripts name. Not DOTween.
using System;

namespace DG.Tweening
{
    internal static class EaseCurve
    {
        // Flash goes to the end, back to the start and to the end again: two flashes, ending at the end.
        const int FlashSegments = 3;

        // t is the fraction of the duration (0..1); the result is the fraction of the way to the end value.
        internal static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
                case Ease.InExpo: return (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return 1f - (float)Math.Pow(2, -10 * t);
                case Ease.InOutExpo:
                    return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1 - t * t);
                case Ease.InOutCirc:
                    return t < 0.5f
                        ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2
                        : ((float)Math.Sqrt(1 - (2 - 2 * t) * (2 - 2 * t)) + 1) / 2;
                case Ease.Flash:
                    float s = t * FlashSegments;
                    int segment = Math.Min((int)s, FlashSegments - 1);
                    return segment % 2 == 0 ? s - segment : 1f - (s - segment);
                default: return t;
            }
        }
    }
}
