/*
 * Button that, when clicked, switches localization to the serialized language and then, if
 * loadNextLevel is set, loads the next level.
 */
using InfinityEngine;
using UnityEngine;
using UnityEngine.UI;

namespace InfinityEngine.Localization
{
    [RequireComponent(typeof(Button))]
    public class Flag : MonoBehaviour
    {
        [SerializeField] Language language;
        public bool loadNextLevel;

        void Start()
        {
            GetComponent<Button>().onClick.AddListener(() =>
            {
                ISILocalization.ChangeLanguage(language);
                if (loadNextLevel) ISILocalization.LoadNextLevel();
            });
        }
    }
}
