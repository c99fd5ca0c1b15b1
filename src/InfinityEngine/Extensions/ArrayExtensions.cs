using System;

namespace InfinityEngine.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// Calls action on each element, or only on those that condition accepts when one is given.
        /// </summary>
        public static void For<T>(this T[] array, Action<T> action, Func<T, bool> condition = null)
        {
            foreach (T element in array)
            {
                if (condition == null || condition(element))
                {
                    action(element);
                }
            }
        }

        public static int IndexOf<T>(this T[] array, T value)
        {
            return Array.IndexOf(array, value);
        }
    }
}
