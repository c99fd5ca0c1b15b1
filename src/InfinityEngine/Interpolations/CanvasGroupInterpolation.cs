/*
 * Points ImageInterpolation at a CanvasGroup and CanvasGroupExtensions. The inherited Invoke finds
 * the chosen extension method by name and runs it on this GameObject's CanvasGroup.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/CanvasGroup Interpolation")]
    public class CanvasGroupInterpolation : ImageInterpolation
    {
        public override UnityComponent component { get { return UnityComponent.CanvasGroup; } }
        public override Type ComponentType { get { return TypeOF.CanvasGroup; } }
        public override Type ExtensionType { get { return typeof(CanvasGroupExtensions); } }

        public override void Invoke()
        {
            base.Invoke();
        }
    }
}
