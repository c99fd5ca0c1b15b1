/*
 * Reuses TransformInterpolation for Rigidbody and Rigidbody2D targets, choosing between them by
 * whether the method name ends in "2D". Only DORotate2D is handled here, as a float rotation from
 * startsRotation to finalsRotation. Everything else runs the Transform path, which through these
 * overrides looks up RigidBodyExtensions and the matching rigidbody type.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using UnityEngine;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/Rigidbody Interpolation")]
    public class RigidbodyInterpolation : TransformInterpolation
    {
        [SerializeField] float startsRotation;
        [SerializeField] float finalsRotation;

        public override UnityComponent component
        {
            get
            {
                // For example, a name ending in "2D" selects Rigidbody2D here and in
                // ComponentType; any other name selects the 3D Rigidbody.
                if (method != null && method.EndsWith("2D"))
                {
                    return UnityComponent.Rigidbody2D;
                }

                return UnityComponent.Rigidbody;
            }
        }

        public override Type ComponentType
        {
            get
            {
                if (method != null && method.EndsWith("2D"))
                {
                    return TypeOF.Rigidbody2D;
                }

                return TypeOF.Rigidbody;
            }
        }

        public override Type ExtensionType { get { return typeof(RigidBodyExtensions); } }

        public override void Invoke()
        {
            if (methodType == MethodType.DORotate2D)
            {
                System.Reflection.MethodInfo method = ExtensionType.GetMethod(this.method, new Type[] { TypeOF.Rigidbody2D, TypeOF.Float, TypeOF.Float, TypeOF.Float });
                interpolation = (Interpolable)method.Invoke(null, new object[] { gameObject.GetComponent<Rigidbody2D>(), startsRotation, finalsRotation, 0 });
                interpolation.SetOptions(options).Start();
            }
            else
            {
                base.Invoke();
            }
        }
    }
}
