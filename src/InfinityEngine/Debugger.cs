/*
 * Passes warnings and errors, with the object they concern, straight on to Unity's Debug log
 * without changing them.
 */
using UnityEngine;

namespace InfinityEngine
{
    public static class Debugger
    {
        public static void LogWarning(object message, Object context)
        {
            Debug.LogWarning(message, context);
        }

        public static void LogError(object message, Object context)
        {
            Debug.LogError(message, context);
        }
    }
}
