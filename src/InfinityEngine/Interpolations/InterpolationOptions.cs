using System;

namespace InfinityEngine.Interpolations
{
    /// <summary>
    /// The serialized timing that Interpolable.SetOptions applies.
    /// </summary>
    [Serializable]
    public class InterpolationOptions
    {
        public float duration = 1f;
        public EaseType ease;
        /// <summary>
        /// Times played again after the first; -1 repeats for ever.
        /// </summary>
        public int repeat;
    }

    public enum EaseType
    {
        linear
    }

    public enum RotationMode
    {
        Absolute,
        Relative
    }
}
