// A small replacement for DOTween (no registry serves it), written from the game's calls and not
// from DOTween's source: tweens and sequences that interpolate frame by frame on the engine
// stand-in's loop, whether or not their object is active.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>Tweeners ease out unless told otherwise; sequences run linear.</summary>
    public enum Ease
    {
        Linear,
        OutQuad,
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
    }

    public abstract class Tween
    {
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal float elapsed;
        private bool begun;
        private bool completed;

        /// <summary>The length of one loop.</summary>
        internal abstract float Duration { get; }

        /// <summary>False once a target is destroyed: the tween is then dropped, as in safe mode.</summary>
        internal abstract bool Alive { get; }

        internal float FullDuration
        {
            get { return delay + Duration * loops; }
        }

        internal virtual void Begin()
        {
        }

        internal abstract void Apply(float progress);

        /// <summary>
        /// Moves to the given time since the tween was made, its delay included. At the end it
        /// stands exactly on its end value, and its OnComplete runs once; returns true from then on.
        /// </summary>
        internal bool Goto(float time)
        {
            time -= delay;
            if (completed || time < 0)
            {
                return completed;
            }
            if (!begun)
            {
                begun = true;
                Begin();
            }
            if (time >= Duration * loops)
            {
                Apply(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1);
                completed = true;
                if (onComplete != null)
                {
                    onComplete();
                }
                return true;
            }
            int loop = (int)(time / Duration);
            float p = time / Duration - loop;
            if (loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                p = 1 - p;
            }
            Apply(ease == Ease.Linear ? p : 1 - (1 - p) * (1 - p));
            return false;
        }
    }

    public sealed class Tweener : Tween
    {
        private readonly Transform target;
        private readonly float duration;
        private readonly Func<Action<float>> begin;
        private Action<float> apply;

        /// <summary>begin reads the start value when the tween starts, and gives the setter.</summary>
        internal Tweener(Transform target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            TweenRunner.Add(this);
        }

        internal override float Duration
        {
            get { return duration; }
        }

        internal override bool Alive
        {
            get { return target != null; }
        }

        internal override void Begin()
        {
            apply = begin();
        }

        internal override void Apply(float progress)
        {
            apply(progress);
        }
    }

    public sealed class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> parts = new List<KeyValuePair<float, Tween>>();
        private float lastStart;
        private float duration;

        internal Sequence()
        {
            ease = Ease.Linear;
            TweenRunner.Add(this);
        }

        /// <summary>Starts the tween after everything already in the sequence.</summary>
        public Sequence Append(Tween tween)
        {
            return Insert(duration, tween);
        }

        /// <summary>Starts the tween together with the one appended last.</summary>
        public Sequence Join(Tween tween)
        {
            return Insert(lastStart, tween);
        }

        private Sequence Insert(float start, Tween tween)
        {
            TweenRunner.Remove(tween);
            parts.Add(new KeyValuePair<float, Tween>(start, tween));
            lastStart = start;
            duration = Math.Max(duration, start + tween.FullDuration);
            return this;
        }

        internal override float Duration
        {
            get { return duration; }
        }

        internal override bool Alive
        {
            get { return parts.TrueForAll(part => part.Value.Alive); }
        }

        internal override void Apply(float progress)
        {
            float time = progress >= 1 ? float.MaxValue : progress * duration;
            foreach (KeyValuePair<float, Tween> part in parts)
            {
                if (time >= part.Key)
                {
                    part.Value.Goto(time - part.Key);
                }
            }
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            tween.ease = ease;
            return tween;
        }

        public static T SetDelay<T>(this T tween, float delay) where T : Tween
        {
            tween.delay = delay;
            return tween;
        }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType) where T : Tween
        {
            tween.loops = loops;
            tween.loopType = loopType;
            return tween;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }

    /// <summary>Updates every running tween once a frame, from the engine's loop like any script.</summary>
    internal sealed class TweenRunner : MonoBehaviour
    {
        private static TweenRunner instance;
        private readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)
            {
                instance = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            }
            instance.tweens.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            instance.tweens.Remove(tween);
        }

        private void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tweens.Contains(tween) && (!tween.Alive || tween.Goto(tween.elapsed += Time.deltaTime)))
                {
                    tweens.Remove(tween);
                }
            }
        }
    }
}
