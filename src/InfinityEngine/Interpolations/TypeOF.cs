/*
 * Holds typeof results for the types the interpolation components use when looking up their DO
 * extension methods, so each type is resolved once into a shared static field.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace InfinityEngine.Interpolations
{
    /// <summary>
    /// The types that the interpolation components look their extension methods up with.
    /// </summary>
    public static class TypeOF
    {
        /// <summary>
        /// Float through Quaternion match the value parameters of those methods; the entries from
        /// Material on name the targets they extend.
        /// </summary>
        public static readonly Type Float = typeof(float);
        public static readonly Type Color = typeof(Color);
        public static readonly Type Vector2 = typeof(Vector2);
        public static readonly Type Vector3 = typeof(Vector3);
        public static readonly Type Quaternion = typeof(Quaternion);
        public static readonly Type Material = typeof(Material);
        public static readonly Type Camera = typeof(Camera);
        public static readonly Type CanvasGroup = typeof(CanvasGroup);
        public static readonly Type Image = typeof(Image);
        public static readonly Type Text = typeof(Text);
        public static readonly Type SpriteRenderer = typeof(SpriteRenderer);
        public static readonly Type Rigidbody = typeof(Rigidbody);
        public static readonly Type Rigidbody2D = typeof(Rigidbody2D);
        public static readonly Type Transform = typeof(Transform);
        public static readonly Type RectTransform = typeof(RectTransform);
    }
}
