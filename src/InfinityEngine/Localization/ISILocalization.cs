using UnityEngine;
using UnityEngine.SceneManagement;

namespace InfinityEngine.Localization
{
    public enum Language
    {
        English,
        French,
        Spanish,
        German
    }

    /// <summary>
    /// The current language, kept in PlayerPrefs.
    /// </summary>
    public static class ISILocalization
    {
        const string LanguageKey = "Language";

        public static Language CurrentLanguage
        {
            get { return (Language)PlayerPrefs.GetInt(LanguageKey, 0); }
        }

        public static void ChangeLanguage(Language language)
        {
            PlayerPrefs.SetInt(LanguageKey, (int)language);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Loads the scene after the active one in build order.
        /// </summary>
        public static void LoadNextLevel()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
