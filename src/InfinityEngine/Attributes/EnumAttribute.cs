/*
 * Field attribute that turns a comma-separated string into a list of options, tracks the selected
 * position in index, and holds search state. The options come from a literal list, or from a
 * PlayerPrefs string when the three-argument constructor gets isPlayerPref true. They are split
 * once, on first access, and cached.
 */
using InfinityEngine.Extensions;
using UnityEngine;

namespace InfinityEngine.Attributes
{
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = false)]
    public class EnumAttribute : PropertyAttribute
    {
        static char[] separators = new char[] { ',' };

        string[] displayedOptions;
        string enumValues;
        public int index;

        public bool enableSearch;
        public bool isInSearch;
        public string searchValue = string.Empty;
        public string[] searchOptions;

        public EnumAttribute(string values, bool enableSearch = false)
        {
            this.enumValues = values;
            this.enableSearch = enableSearch;
        }

        public EnumAttribute(string prefKey, bool enableSearch, bool isPlayerPref)
        {
            if (isPlayerPref)
            {
                // A missing key yields an empty string, so DisplayedOptions becomes an empty
                // array.
                this.enumValues = PlayerPrefs.GetString(prefKey);
            }
            else
            {
                this.enumValues = prefKey;
            }

            this.enableSearch = enableSearch;
        }

        public string[] DisplayedOptions
        {
            get
            {
                if (displayedOptions == null)
                {
                    // Empty entries are dropped: "A,,B" gives ["A","B"].
                    displayedOptions = enumValues.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
                }

                return displayedOptions;
            }
        }

        public void Initialize(string value)
        {
            index = 0;
            if (!string.IsNullOrEmpty(value) && DisplayedOptions.Length > 0)
            {
                index = DisplayedOptions.IndexOf(value);
            }

            // Any negative position falls back to 0, the first option.
            if (index < 0)
            {
                index = 0;
            }
        }
    }
}
