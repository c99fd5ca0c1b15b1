/*
 * Builds and starts a tween by finding a static extension method by name through reflection and
 * calling it on this GameObject's component. Invoke first picks the parameter types from
 * methodType and looks up a method shaped (target, from, to, float) on ExtensionType. It then
 * fills the from and to values from the serialized fields. Subclasses reuse this path by
 * overriding component, ComponentType and ExtensionType, and the Material case swaps in the
 * Renderer's material as the target.
 */
using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace InfinityEngine.Interpolations
{
    [AddComponentMenu("InfinityEngine/Interpolation/Image Interpolation")]
    public class ImageInterpolation : InterpolationComponent
    {
        [SerializeField] float startsValue;
        [SerializeField] float endsValue;
        [SerializeField] Color startsColor;
        [SerializeField] Color finalColor;
        [SerializeField] List<Color> colors;
        [SerializeField] float pickInterval;
        [SerializeField] float pickDuration;
        [SerializeField] bool foldout;

        protected Type fromType;
        protected Type toType;

        public override UnityComponent component { get { return UnityComponent.Image; } }
        public override Type ComponentType { get { return TypeOF.Image; } }
        public override Type ExtensionType { get { return typeof(ImageExtensions); } }
        /// <summary>
        /// Options are not applied to DOPickColor, which is timed by pickDuration instead, so there
        /// is nothing to draw for it.
        /// </summary>
        public override bool DrawOptions { get { return methodType != MethodType.DOPickColor; } }

        public override void Invoke()
        {
            // Float is the default pair, and only DOColor and DOPickColor change it. DOPickColor
            // keeps a float 'to' because pickInterval is passed there.
            fromType = toType = TypeOF.Float;

            switch (methodType)
            {
                case MethodType.DOColor:
                    fromType = toType = TypeOF.Color;
                    break;
                case MethodType.DOPickColor:
                    fromType = typeof(List<Color>);
                    break;
            }

            MethodInfo method;

            if (component == UnityComponent.Material)
            {
                // The lookup needs exact types: for DOColor on a material it asks for (Material,
                // Color, Color, float).
                method = ExtensionType.GetMethod(this.method, new Type[] { TypeOF.Material, fromType, toType, TypeOF.Float });
            }
            else
            {
                method = ExtensionType.GetMethod(this.method, new Type[] { ComponentType, fromType, toType, TypeOF.Float });
            }

            object starts = startsValue, ends = endsValue;

            switch (methodType)
            {
                case MethodType.DOColor:
                    starts = startsColor;
                    ends = finalColor;
                    break;
                case MethodType.DOPickColor:
                    if (colors == null || colors.Count == 0)
                    {
                        colors = new List<Color>();
                        // Integer Range excludes the upper bound, so 10 to 19 colors are made and
                        // kept in the field for later calls.
                        int count = UnityEngine.Random.Range(10, 20);
                        for (int i = 0; i < count; i++)
                        {
                            colors.Add(Infinity.RandomColor());
                        }
                        Debugger.LogWarning("There is no colors specified so " + count + " colors was created", gameObject);
                    }
                    starts = colors;
                    ends = pickInterval;
                    break;
            }

            if (component == UnityComponent.Material)
            {
                // The final argument is 0 here; the chained call below supplies the options or a
                // duration.
                interpolation = (Interpolable)method.Invoke(null, new object[] { gameObject.GetComponent<Renderer>().material, starts, ends, 0 });
            }
            else
            {
                interpolation = (Interpolable)method.Invoke(null, new object[] { gameObject.GetComponent(ComponentType), starts, ends, 0 });
            }

            if (methodType == MethodType.DOPickColor)
            {
                interpolation.SetNewDuration(pickDuration).Start();
            }
            else
            {
                interpolation.SetOptions(options).Start();
            }
        }
    }
}
