/*
 * Extends ImageInterpolation with two looping material tweens and otherwise defers to it. DOOffset
 * animates the "_MainTex" offset toward offset over duration, and DORandomColor drives "_Color"
 * with interval and duration. Both are looked up by exact signature and started with
 * SetRepeat(-1). Any other methodType goes through the base path, which sees component as Material
 * and targets the Renderer's material.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using UnityEngine;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/Material Interpolation")]
    [HelpURL("http://docs.example/html/class_material_extensions.html")]
    public class MaterialInterpolation : ImageInterpolation
    {
        [SerializeField] Vector2 offset;
        [SerializeField] float duration;
        [SerializeField] float interval;

        public override UnityComponent component { get { return UnityComponent.Material; } }
        public override Type ComponentType { get { return typeof(Renderer); } }
        public override Type ExtensionType { get { return typeof(MaterialExtensions); } }
        /// <summary>
        /// These three are set up from their own fields rather than from options, so options are
        /// hidden for them.
        /// </summary>
        public override bool DrawOptions { get { return methodType != MethodType.DOPickColor && methodType != MethodType.DOOffset && methodType != MethodType.DORandomColor; } }

        public override void Invoke()
        {
            // The local shadows the method field; this.method is still the name being looked up.
            System.Reflection.MethodInfo method = null;

            switch (methodType)
            {
                case MethodType.DOOffset:
                    method = ExtensionType.GetMethod(this.method, new Type[] { TypeOF.Material, typeof(string), TypeOF.Vector2, TypeOF.Float });
                    interpolation = (Interpolable)method.Invoke(null, new object[] { gameObject.GetComponent<Renderer>().material, "_MainTex", offset, duration });
                    interpolation.SetRepeat(-1).Start();
                    break;
                case MethodType.DORandomColor:
                    method = ExtensionType.GetMethod(this.method, new Type[] { TypeOF.Material, typeof(string), TypeOF.Float, TypeOF.Float });
                    interpolation = (Interpolable)method.Invoke(null, new object[] { gameObject.GetComponent<Renderer>().material, "_Color", interval, duration });
                    interpolation.SetRepeat(-1).Start();
                    break;
                default:
                    base.Invoke();
                    break;
            }
        }
    }
}
