using InfinityEngine;
using InfinityEngine.Extensions;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace InfinityEngine.Interpolations
{
    public class MenuManager : MonoBehaviour
    {
        [SerializeField] Menu[] menus;
        Menu current;

        /// <summary>
        /// Hooks every menu button, hides every panel, then shows the first one, so menus must hold
        /// at least one entry.
        /// </summary>
        void Start()
        {
            menus.For(menu =>
            {
                menu.button.onClick.AddListener(() =>
                {
                    // The outgoing menu animates out before the new one animates in; current is
                    // then moved so the next click hides this one. A click on the open menu leaves it.
                    if (menu == current) return;
                    current.enable = false;
                    menu.enable = true;
                    current = menu;
                });
                menu.animator.gameObject.SetActive(false);
            });

            current = menus[0];
            // The first panel is only activated here, not animated in, and its enable flag stays
            // false.
            current.animator.gameObject.SetActive(true);
        }

        [Serializable]
        public class Menu
        {
            public Button button;
            public ISIAnimator animator;

            bool mEnable;

            /// <summary>
            /// Setting this always plays an animation, even when the value does not change.
            /// </summary>
            public bool enable
            {
                get
                {
                    return mEnable;
                }
                set
                {
                    mEnable = value;

                    if (value)
                    {
                        animator.DoInAnimation();
                    }
                    else
                    {
                        animator.DoOutAnimation();
                    }
                }
            }
        }
    }
}
