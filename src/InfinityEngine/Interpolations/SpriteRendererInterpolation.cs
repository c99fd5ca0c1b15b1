/*
 * Points ImageInterpolation at a SpriteRenderer and SpriteRendererExtensions. The inherited Invoke
 * resolves the named extension method and starts it on this GameObject's SpriteRenderer.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using UnityEngine;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/SpriteRenderer Interpolation")]
    public class SpriteRendererInterpolation : ImageInterpolation
    {
        public override UnityComponent component { get { return UnityComponent.SpriteRenderer; } }
        public override Type ComponentType { get { return TypeOF.SpriteRenderer; } }
        public override Type ExtensionType { get { return typeof(SpriteRendererExtensions); } }

        public override void Invoke()
        {
            base.Invoke();
        }
    }
}
