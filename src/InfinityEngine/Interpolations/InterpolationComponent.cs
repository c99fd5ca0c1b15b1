/*
 * Abstract base for components that start an Interpolable on their GameObject from a serialized
 * method name. That string drives the rest: methodType is derived from its prefix, and subclasses
 * use it in Invoke to pick the arguments and the extension to call. Start runs Invoke once, when
 * playOnStart is set and the required component exists. Stop ends an interpolation that is
 * running.
 */
using InfinityEngine;
using InfinityEngine.Attributes;
using InfinityEngine.Extensions;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace InfinityEngine.Interpolations
{
    public abstract class InterpolationComponent : MonoBehaviour
    {
        /// <summary>
        /// None is left out so it never matches as a prefix; it is only the fallback.
        /// </summary>
        static string[] MethodTypeNames = Enum.GetNames(typeof(MethodType)).Where(elem => elem != MethodType.None.ToString()).ToArray();

        [SerializeField] int index;
        [SerializeField] int lastIndex = -1;
        [SerializeField] bool playOnStart;
        [SerializeField] protected string method = string.Empty;
        public Interpolable interpolation;
        [SerializeField] protected InterpolationOptions options;

        public virtual UnityComponent component { get; private set; }
        public MethodType methodType
        {
            get
            {
                if (string.IsNullOrEmpty(this.method))
                {
                    return MethodType.None;
                }

                // The first name, in enum declaration order, that prefixes method wins. A shorter
                // name declared earlier would therefore shadow a longer one that extends it.
                foreach (string type in MethodTypeNames)
                {
                    if (method.StartsWith(type))
                    {
                        return (MethodType)Enum.Parse(typeof(MethodType), type);
                    }
                }

                return MethodType.None;
            }
        }
        public bool IsPlaying { get { return interpolation == null ? false : interpolation.IsPlaying; } }

        private void Start()
        {
            if(GetComponent(ComponentType) && playOnStart)
            {
                this.Invoke();
            }
        }

        public void Stop()
        {
            if(interpolation != null && interpolation.IsPlaying)
            {
                interpolation.Terminate();
            }
        }

        public virtual void OnInspectorGUI()
        {

        }

        #region Invoke
        public virtual void Invoke()
        {

        }

        public virtual bool DrawOptions { get { return true; } }
        public virtual string[] ToExclude { get { return null; } }
        public virtual System.Type ExtensionType { get; private set; }
        public virtual System.Type ComponentType { get; private set; }
        #endregion
    }
}
