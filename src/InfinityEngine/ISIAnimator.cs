using InfinityEngine.Extensions;
using UnityEngine;

namespace InfinityEngine
{
    /// <summary>
    /// Animates a menu panel in and out by fading its CanvasGroup.
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    public class ISIAnimator : MonoBehaviour
    {
        [SerializeField] float duration = 1f;

        public void DoInAnimation()
        {
            gameObject.SetActive(true);
            GetComponent<CanvasGroup>().DOFadeIn(duration).Start();
        }

        /// <summary>
        /// The panel is deactivated once it has faded out.
        /// </summary>
        public void DoOutAnimation()
        {
            GetComponent<CanvasGroup>().DOFadeOut(duration).OnComplete((arg) => {
                gameObject.SetActive(false);
            }).Start();
        }
    }
}
