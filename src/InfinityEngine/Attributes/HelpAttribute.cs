/*
 * Field attribute holding a help message and a height value, both given to the constructor and
 * settable afterwards.
 */
using UnityEngine;

namespace InfinityEngine.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HelpAttribute : PropertyAttribute
    {
        public HelpAttribute(string message, float height)
        {
            this.message = message;
            this.height = height;
        }

        public string message { get; set; }
        public float height { get; set; }
    }
}
