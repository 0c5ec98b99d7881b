// A small replacement for DOTween (no registry serves it), written from the game's calls and not
// from DOTween's source: the Transform shortcuts that the scripts use. Each reads its start value
// when it starts (after its delay) and ends exactly on its end value.
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace DG.Tweening
{
    public enum PathType
    {
        /// <summary>
        /// Only the curve the game asks for; DOTween also has Linear, which is the default type of
        /// its DOPath, and CubicBezier.
        /// </summary>
        CatmullRom,
    }

    /// <summary>The replacement never turns the object along a path.</summary>
    public enum PathMode
    {
        Ignore,
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.position;
                return p => target.position = Lerp(start, endValue, p);
            });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.position.x;
                return p => target.position = new Vector3(Lerp(start, endValue, p), target.position.y, target.position.z);
            });
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float start = target.position.y;
                return p => target.position = new Vector3(target.position.x, Lerp(start, endValue, p), target.position.z);
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.localPosition;
                return p => target.localPosition = Lerp(start, endValue, p);
            });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.localScale;
                return p => target.localScale = Lerp(start, Vector3.one * endValue, p);
            });
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            return target.DORotateQuaternion(Quaternion.Euler(endValue.x, endValue.y, endValue.z), duration);
        }

        public static Tweener DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion start = target.rotation;
                return p => target.rotation = p == 1 ? endValue : Quaternion.LerpUnclamped(start, endValue, p);
            });
        }

        /// <summary>Moves to endValue in numJumps arcs of height jumpPower.</summary>
        public static Tweener DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.position;
                return p =>
                {
                    float hop = p * numJumps % 1;
                    target.position = Lerp(start, endValue, p) + new Vector3(0, 4 * jumpPower * hop * (1 - hop), 0);
                };
            });
        }

        /// <summary>
        /// vibrato offsets a second, each turned about half a circle, give or take randomness
        /// degrees, from the last; with fadeOut they shrink to nothing. Ends where it began.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool snapping = false, bool fadeOut = true)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 start = target.position;
                int count = Math.Max(2, (int)(vibrato * duration));
                Vector3[] offsets = new Vector3[count + 1];
                double angle = Random.Range(0f, 360f);
                for (int i = 1; i < count; i++)
                {
                    angle += 180 + Random.Range(-randomness, randomness);
                    float size = fadeOut ? 1 - (float)i / count : 1;
                    Vector3 offset = new Vector3(strength.x * (float)Math.Cos(angle * Math.PI / 180), strength.y * (float)Math.Sin(angle * Math.PI / 180), 0) * size;
                    offsets[i] = snapping ? new Vector3((float)Math.Round(offset.x), (float)Math.Round(offset.y), 0) : offset;
                }
                return p =>
                {
                    int i = Math.Min((int)(p * count), count - 1);
                    target.position = start + Vector3.LerpUnclamped(offsets[i], offsets[i + 1], p * count - i);
                };
            });
        }

        /// <summary>A Catmull-Rom curve from the current position through each point in turn.</summary>
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode = PathMode.Ignore)
        {
            // The path is split into equal shares of time, one per segment, whatever each
            // segment's length. DOTween instead moves along a path at constant speed.
            return new Tweener(target, duration, () =>
            {
                Vector3[] points = new Vector3[path.Length + 1];
                points[0] = target.position;
                path.CopyTo(points, 1);
                int last = points.Length - 1;
                return p =>
                {
                    int i = Math.Min((int)(p * last), last - 1);
                    float t = p * last - i;
                    Vector3 p0 = points[Math.Max(i - 1, 0)], p1 = points[i], p2 = points[i + 1], p3 = points[Math.Min(i + 2, last)];
                    // Each segment uses the uniform Catmull-Rom formula, and the first and last
                    // points stand in for their missing neighbours.
                    target.position = p == 1 ? points[last] : (p1 * 2 + (p2 - p0) * t + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (t * t) + (p1 * 3 - p0 - p2 * 3 + p3) * (t * t * t)) * 0.5f;
                };
            });
        }

        private static float Lerp(float a, float b, float t)
        {
            return t == 1 ? b : a + (b - a) * t;
        }

        private static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return t == 1 ? b : Vector3.LerpUnclamped(a, b, t);
        }
    }
}
