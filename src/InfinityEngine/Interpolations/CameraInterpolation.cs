/*
 * Runs ImageInterpolation's float or Color tween path against a Camera, using CameraExtensions.
 * ToExclude returns a fixed list of extension method names, and Invoke adds nothing beyond the
 * base call.
 */
using InfinityEngine.Extensions;
using System;
using UnityEngine;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/Camera Interpolation")]
    public class CameraInterpolation : ImageInterpolation
    {
        public override UnityComponent component { get { return UnityComponent.Camera; } }
        public override Type ComponentType { get { return TypeOF.Camera; } }
        public override Type ExtensionType { get { return typeof(CameraExtensions); } }
        public override string[] ToExclude { get { return toExcludes; } }
        static string[] toExcludes = new string[] { "DOFar", "DONear", "DOOrtho", "DOFieldOfView", "DOShakeRotation", "DOShakePosition", "DOShakeScale" };

        public override void Invoke()
        {
            base.Invoke();
        }
    }
}
