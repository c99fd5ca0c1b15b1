/*
 * Wraps the PlayerPrefs int calls; Get<T> and Set<T> store a bool as an int, so a bool written
 * with Set reads back through Get.
 */
using UnityEngine;

namespace InfinityEngine.Serialization
{
    /// <summary>
    /// Values kept in PlayerPrefs; a bool is kept as the int 1 or 0.
    /// </summary>
    public static class VP
    {
        public static int GetInt(string key, int defaultValue = 0)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        public static void Save()
        {
            PlayerPrefs.Save();
        }

        public static T Get<T>(string key)
        {
            if (typeof(T) == typeof(bool))
            {
                // Any nonzero int reads as true; a missing key reads 0, so false.
                return (T)(object)(GetInt(key) != 0);
            }
            return (T)(object)GetInt(key);
        }

        public static void Set<T>(string key, T value)
        {
            // A T other than bool must be int, or the unboxing cast throws.
            SetInt(key, value is bool flag ? (flag ? 1 : 0) : (int)(object)value);
        }
    }
}
