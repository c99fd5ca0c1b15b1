using UnityEngine;

namespace InfinityEngine
{
    /// <summary>
    /// Music and effect volumes, 0 to 1, kept in PlayerPrefs; both are 1 until set.
    /// </summary>
    public static class SoundManager
    {
        public static float MusicVolume
        {
            get { return PlayerPrefs.GetFloat("MusicVolume", 1f); }
            set { Set("MusicVolume", value); }
        }

        public static float EffectVolume
        {
            get { return PlayerPrefs.GetFloat("EffectVolume", 1f); }
            set { Set("EffectVolume", value); }
        }

        static void Set(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
            PlayerPrefs.Save();
        }
    }
}
