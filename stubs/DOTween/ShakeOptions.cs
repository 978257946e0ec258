// Stand-in for DOTween's shake settings: the random path a DOShakePosition follows. Not DOTween.
using UnityEngine;

namespace DG.Tweening.Plugins.Options
{
    internal sealed class ShakeOptions
    {
        readonly Vector3[] points;

        // vibrato shakes a second; each turns by 180° ± randomness from the last; fadeOut shrinks them
        // towards the end. The path starts and ends at no offset. The game is 2D: x and y only.
        internal ShakeOptions(float duration, float strength, int vibrato, float randomness, bool fadeOut)
        {
            int n = Mathf.Max(2, Mathf.RoundToInt(vibrato * duration));
            points = new Vector3[n + 1];
            float angle = Random.Range(0f, 360f);
            for (int i = 1; i < n; i++)
            {
                float size = fadeOut ? strength * (n - i) / n : strength;
                float rad = angle * Mathf.Deg2Rad;
                points[i] = new Vector3(Mathf.Cos(rad) * size, Mathf.Sin(rad) * size, 0f);
                angle += 180f + Random.Range(-randomness, randomness);
            }
        }

        // The offset at a fraction (0..1) of the shake.
        internal Vector3 OffsetAt(float k)
        {
            float s = Mathf.Clamp01(k) * (points.Length - 1);
            int i = Mathf.Min((int)s, points.Length - 2);
            return Vector3.LerpUnclamped(points[i], points[i + 1], s - i);
        }
    }
}
