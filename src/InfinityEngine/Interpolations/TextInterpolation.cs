/*
 * Points ImageInterpolation at a Text component and TextExtensions, and returns "DOScore" from
 * ToExclude. Invoke only forwards to the base, which resolves the named extension method with
 * float or Color arguments and starts it.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/Text Interpolation")]
    public class TextInterpolation : ImageInterpolation
    {
        public override UnityComponent component { get { return UnityComponent.Text; } }
        public override Type ComponentType { get { return TypeOF.Text; } }
        public override Type ExtensionType { get { return typeof(TextExtensions); } }
        public override string[] ToExclude { get { return toExcludes; } }
        static string[] toExcludes = new string[] { "DOScore" };

        public override void Invoke()
        {
            base.Invoke();
        }
    }
}
