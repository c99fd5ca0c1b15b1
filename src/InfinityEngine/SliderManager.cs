/*
 * Shows one slide of a set at a time and animates moves between slides when the next and previous
 * buttons are clicked. Start hides every slide but the first and wires the buttons to the click
 * handlers. Each accepted click slides the current slide from the center out to one side, changes
 * the index, then slides the new current slide in from the opposite side. The two stored
 * interpolations make clicks be ignored while either animation is still playing. slideType picks
 * whether slides move by local position or by 3D anchored position.
 */
using UnityEngine;
using UnityEngine.UI;
using InfinityEngine.Interpolations;

using InfinityEngine.Extensions;

namespace InfinityEngine {
    public class SliderManager : MonoBehaviour {
        public enum SlideType {
            RectTransform,
            Transform
        }

        [SerializeField] private bool hideButtons = false;
        [SerializeField] private bool isDisableOnHide = false;
        [SerializeField] private float speed;
        [SerializeField] private EaseType easeType;
        [SerializeField] private SlideType slideType = SlideType.RectTransform;
        [SerializeField] private Vector3 slideCenter = Vector3.zero;
        [SerializeField] private Vector3 slideRight;
        [SerializeField] private Vector3 slideLeft;
        [SerializeField] private Button nextButton;
        [SerializeField] private Button previewButton;
        [SerializeField] private Transform[] slides;

        private int count;
        private int current;
        private bool isOnSlide;
        private Interpolable inInterpolation;
        private Interpolable outInterpolation;
        /// <summary>
        /// False before the first transition, because both interpolation fields start null.
        /// </summary>
        private bool isPlaying {
            get {
                if (inInterpolation == null || outInterpolation == null) {
                    return false;
                }
                return inInterpolation.IsPlaying || outInterpolation.IsPlaying;
            }
        }

        void Start() {
            count = slides.Length;
            // With zero or one slide, both buttons are hidden and no listeners are added, so no
            // transition can ever run.
            if (count <= 1) {
                previewButton.gameObject.SetActive(false);
                nextButton.gameObject.SetActive(false);
                return;
            }

            // Register 
            previewButton.onClick.AddListener(OnClickPrevious);
            nextButton.onClick.AddListener(OnClickNext);

            for (int i = 1; i < count; i++) {
                slides[i].SetGameObjectActive(false);
            }
            slides[0].SetGameObjectActive(true);
        }

        void OnClickNext() {
            // Direction -1 sends the outgoing slide to slideLeft and brings the incoming one from
            // slideRight; for example, with three slides at index 0, slide 0 exits left and slide
            // 1 enters from the right.
            if (current >= count - 1 || isPlaying) {
                return;
            }

            // The out call must come before the index changes, because each Do method reads
            // current at call time.
            DoOutCurrent(-1);
            current++;
            DoInCurrent(-1);
        }

        void OnClickPrevious() {
            if (current <= 0 || isPlaying) {
                return;
            }

            // Direction 1 is the mirror case: the outgoing slide goes to slideRight and the
            // incoming one comes from slideLeft.
            DoOutCurrent(1);
            current--;
            DoInCurrent(1);
        }

        void Update() {
            // Without hideButtons the buttons stay visible, and the bounds checks in the click
            // handlers make clicks at either end do nothing.
            if (hideButtons) {
                nextButton.gameObject.SetActive(current < count - 1);
                previewButton.gameObject.SetActive(current > 0);
            }
        }

        void DoOutCurrent(int direction = 1) {
            // Captured so that the completion callback deactivates the slide that left, even
            // though current has changed by the time it runs.
            int lCurrent = current;
            Vector3 toPosition = direction == 1 ? slideRight : slideLeft;
            if (slideType == SlideType.Transform) {
                outInterpolation = slides[lCurrent]
                                    .DOMoveLocal(slideCenter, toPosition, speed)
                                    .SetEase(easeType)
                                    .OnComplete((arg) => {
                                        slides[lCurrent].SetGameObjectActive(false);
                                    });
            } else {
                // In this mode every slide must be a RectTransform.
                outInterpolation = (slides[lCurrent] as RectTransform).DOMoveAnchor3D(slideCenter, toPosition, speed)
                                                               .SetEase(easeType)
                                                               .OnComplete((arg) => {
                                                                   slides[lCurrent].SetGameObjectActive(false);
                                                               });
            }

            outInterpolation.Start();
        }

        void DoInCurrent(int direction = 1) {
            int lCurrent = current;
            // Activated before the move starts so the slide is visible while it enters.
            slides[lCurrent].SetGameObjectActive(true);
            Vector3 fromPosition = direction == 1 ? slideLeft : slideRight;

            if (slideType == SlideType.Transform) {
                inInterpolation = slides[lCurrent]
                                    .DOMoveLocal(fromPosition, slideCenter, speed)
                                    .SetEase(easeType);
            } else {
                inInterpolation = (slides[lCurrent] as RectTransform).DOMoveAnchor3D(fromPosition, slideCenter, speed).SetEase(easeType);
            }
            inInterpolation.Start();
        }
    }
}
