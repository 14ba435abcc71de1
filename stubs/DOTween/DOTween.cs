// Stand-in for DOTween, the tween engine the game moves and turns objects with. Written from the
// game's calls, not from DOTween's code. Tweens advance with scaled time (EngineHost steps them
// each frame), end exactly on their target, then call OnComplete once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode
    {
        WorldAxisAdd
    }

    public class Tween
    {
        internal Transform target;
        internal float duration, elapsed;
        internal Action<float> apply;
        internal TweenCallback onComplete;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return DOTween.Add(target, duration, t => target.position = Vector3.Lerp(start, endValue, t));
        }

        /// <summary>
        /// WorldAxisAdd adds the turn about the world axes to the rotation the object has now.
        /// </summary>
        public static Tween DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            Quaternion start = target.rotation;
            return DOTween.Add(target, duration, t => target.rotation = Quaternion.Euler(endValue.x * t, endValue.y * t, endValue.z * t) * start);
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static Tween Add(Transform target, float duration, Action<float> apply)
        {
            Tween tween = new Tween { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        /// <summary>
        /// Moves every tween on by deltaTime; one whose transform is destroyed is dropped.
        /// </summary>
        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if (tween.target == null)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += deltaTime;
                float t = tween.duration > 0 ? Math.Min(1f, tween.elapsed / tween.duration) : 1f;
                tween.apply(t);
                if (t >= 1f)
                {
                    tweens.Remove(tween);
                    tween.onComplete?.Invoke();
                }
            }
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
}
