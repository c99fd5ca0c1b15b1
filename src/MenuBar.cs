using UnityEngine;
using InfinityEngine.Extensions;


using UnityEngine.UI;
using UnityEngine.Events;

public class MenuBar : MonoBehaviour {
    [System.Serializable]
    public class Menu {
        public Button button;
        public CanvasGroup canvas;
        public float fadeDuration = 1.0f;

        private bool mEnable = false;

        /// <summary>
        /// The object is activated first so a fade-out is visible. It is deactivated only when a
        /// fade-out completes.
        /// </summary>
        public bool enable {
            get { return mEnable; }
            set {
                float from = value ? 0.0f : 1.0f;
                float to = value ? 1.0f : 0.0f;
                canvas.gameObject.SetActive(true);
                canvas.DOFade(from, to, fadeDuration).OnComplete((arg) => {
                    if (!value) {
                        canvas.gameObject.SetActive(false);
                    }
                }).Start();

                mEnable = value;
            }
        }
    }


    [SerializeField] private Menu[] menus;

    private Menu current;

    // Use this for initialization
    void Start() {
        menus.For(menu => {
            // Registrer click to menu-button
            menu.button.onClick.AddListener(() => {
                // Fades out the open menu before fading in the clicked one; a click on the open
                // menu leaves it as it is. `current` must already be set by Start.
                if (menu == current) return;
                current.enable = false;
                menu.enable = true;
                current = menu;
            });

            // Close all
            menu.canvas.gameObject.SetActive(false);
        }, null);

        // Open first
        current = menus[0];
        // The first menu is shown without a fade. `menus` must have at least one entry.
        current.canvas.gameObject.SetActive(true);
    }
}
