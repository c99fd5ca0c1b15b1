/*
 * Starts a Transform or RectTransform tween by reflecting on an extension method named by method,
 * with the shape (target, from, to, float). The from and to fields are reshaped per methodType:
 * Euler angles become quaternions for DORotate, and shake strength and amount replace them for
 * DOShake. For names ending in "2D" they drop to Vector2. RotationMode is applied along with
 * options when the interpolation starts.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/Transform Interpolation")]
    public class TransformInterpolation : InterpolationComponent
    {
        Type fromType;
        Type toType;

        [SerializeField] Vector3 from;
        [SerializeField] RotationMode mode;
        [SerializeField] Vector3 to = Vector3.one;

        [SerializeField] Vector3 shakeStrength = Vector3.one;
        [SerializeField] float shakeAmout = 1f;

        static string[] toExcludes = new string[] { "DOSizeDelta" };

        /// <summary>
        /// A RectTransform on the GameObject switches the reported component, whatever method is
        /// chosen.
        /// </summary>
        public override UnityComponent component { get { return gameObject.GetComponent<RectTransform>() != null ? UnityComponent.RectTransform : UnityComponent.Transform; } }
        public override Type ExtensionType
        {
            get
            {
                // Rotate, scale and shake always go through plain Transform extensions, even on UI
                // objects; other methods use RectTransform extensions when one is present.
                switch (methodType)
                {
                    case MethodType.DORotate:
                    case MethodType.DOScale:
                    case MethodType.DOShake:
                        return typeof(TransformExtensions);
                    default:
                        return gameObject.GetComponent<RectTransform>() != null ? typeof(RectTransformExtensions) : typeof(TransformExtensions);
                }
            }
        }
        public override Type ComponentType
        {
            get
            {
                switch (methodType)
                {
                    case MethodType.DORotate:
                    case MethodType.DOScale:
                    case MethodType.DOShake:
                        return TypeOF.Transform;
                    default:
                        return gameObject.GetComponent<RectTransform>() != null ? TypeOF.RectTransform : TypeOF.Transform;
                }
            }
        }

        public override string[] ToExclude { get { return toExcludes; } }

        public override void Invoke()
        {
            fromType = toType = TypeOF.Vector3;

            object starts = from, ends = to;

            switch (methodType)
            {
                case MethodType.DOShake:
                    // Only the 'to' type changes: the start is the Vector3 strength and the end is
                    // the float amount.
                    toType = TypeOF.Float;
                    starts = shakeStrength;
                    ends = shakeAmout;
                    break;
                case MethodType.DORotate:
                    fromType = toType = TypeOF.Quaternion;
                    starts = Quaternion.Euler(from);
                    ends = Quaternion.Euler(to);
                    break;
                default:
                    if (this.method.EndsWith("2D"))
                    {
                        fromType = toType = TypeOF.Vector2;
                        // The cast drops z: from (1, 2, 3) becomes (1, 2).
                        starts = (Vector2)from;
                        ends = (Vector2)to;
                    }
                    break;
            }

            // ComponentType is read again here so the lookup and the GetComponent target agree;
            // subclasses that override it change both.
            MethodInfo method = ExtensionType.GetMethod(this.method, new Type[] { ComponentType, fromType, toType, TypeOF.Float });
            interpolation = (Interpolable)method.Invoke(null, new object[] { gameObject.GetComponent(ComponentType), starts, ends, 0 });
            interpolation.SetOptions(options).SetRotationMode(mode).Start();
        }
    }
}
