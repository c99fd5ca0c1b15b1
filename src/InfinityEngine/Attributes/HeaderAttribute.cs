/*
 * Marker attribute for fields; it carries no data of its own.
 */
using UnityEngine;

namespace InfinityEngine.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HeaderAttribute : PropertyAttribute
    {
    }
}
