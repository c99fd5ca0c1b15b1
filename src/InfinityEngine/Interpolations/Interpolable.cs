using System;
using UnityEngine;

namespace InfinityEngine.Interpolations
{
    /// <summary>
    /// One running tween. Each frame it hands its progress, 0 to 1, to the setter that moves its
    /// target, and it ends exactly on 1. Interpolator advances it once started.
    /// </summary>
    public class Interpolable
    {
        readonly Action<Interpolable, float> apply;
        float duration;
        float elapsed;
        int repeat;
        bool disableOnPause = true;
        Action<Interpolable> onComplete;

        public Interpolable(float duration, Action<Interpolable, float> apply)
        {
            this.duration = duration;
            this.apply = apply;
        }

        public bool IsPlaying { get; private set; }
        public EaseType ease { get; private set; }
        public RotationMode rotationMode { get; private set; }

        public Interpolable SetOptions(InterpolationOptions options)
        {
            return SetNewDuration(options.duration).SetEase(options.ease).SetRepeat(options.repeat);
        }

        public Interpolable SetNewDuration(float duration)
        {
            this.duration = duration;
            return this;
        }

        public Interpolable SetEase(EaseType ease)
        {
            this.ease = ease;
            return this;
        }

        /// <summary>
        /// How many times it plays again after the first; -1 repeats for ever.
        /// </summary>
        public Interpolable SetRepeat(int repeat)
        {
            this.repeat = repeat;
            return this;
        }

        public Interpolable SetRotationMode(RotationMode rotationMode)
        {
            this.rotationMode = rotationMode;
            return this;
        }

        /// <summary>
        /// True follows scaled time, so a paused game holds it; false runs on unscaled time.
        /// </summary>
        public Interpolable SetDisableOnPause(bool disableOnPause)
        {
            this.disableOnPause = disableOnPause;
            return this;
        }

        /// <summary>
        /// Called once when it ends, not when it is terminated.
        /// </summary>
        public Interpolable OnComplete(Action<Interpolable> callback)
        {
            onComplete = callback;
            return this;
        }

        public void Start()
        {
            elapsed = 0f;
            IsPlaying = true;
            apply(this, 0f);
            Interpolator.Instance.Add(this);
        }

        public void Terminate()
        {
            IsPlaying = false;
        }

        internal void Step()
        {
            elapsed += disableOnPause ? Time.deltaTime : Time.unscaledDeltaTime;
            if (elapsed < duration)
            {
                apply(this, elapsed / duration);
                return;
            }

            apply(this, 1f);
            if (repeat != 0)
            {
                if (repeat > 0)
                {
                    repeat--;
                }
                elapsed = 0f;
                return;
            }

            IsPlaying = false;
            if (onComplete != null)
            {
                onComplete(this);
            }
        }

        /// <summary>
        /// Absolute turns between from and to; Relative turns by them from the start rotation.
        /// </summary>
        internal Quaternion Rotate(Quaternion start, Quaternion from, Quaternion to, float t)
        {
            Quaternion rotation = Quaternion.Slerp(from, to, t);
            return rotationMode == RotationMode.Relative ? start * rotation : rotation;
        }
    }
}
