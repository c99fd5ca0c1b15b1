/*
 * Shows one shared UI text label on the scene's canvas and animates messages on it. Each public
 * method first calls FindCanvas, which looks for a canvas in Screen Space Camera mode and creates
 * the label with default settings on first use. If either check fails, the call only logs an error
 * and does nothing else. DoEffect colours the label and starts an eased tween that runs the
 * optional callback when it finishes. The other methods change the position, parent, size or font
 * of that same label, so their changes carry over to later effects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using InfinityEngine.DesignPatterns;
using InfinityEngine.Extensions;
using InfinityEngine.Interpolations;

namespace InfinityEngine {
    public class TextEffect : Singleton<TextEffect> {
        /// <summary>
        /// This is the one label shared by every call. It is made lazily by FindCanvas and reused
        /// afterwards.
        /// </summary>
        UnityEngine.UI.Text label;
        /// <summary>
        /// Returns true only when a canvas exists and uses Screen Space Camera mode, so every
        /// caller can use the label right after a true result.
        /// </summary>
        bool FindCanvas() {
            UnityEngine.Canvas canvas = FindObjectOfType<UnityEngine.Canvas>();

            if (canvas == null) {
                Debugger.LogError("There is no canvas in the scene", gameObject);
                return false;
            }

            if (canvas.renderMode != RenderMode.ScreenSpaceCamera) {
                Debugger.LogError("Canvas render mode must be Screen Space Camera", gameObject);
                return false;
            }

            // The label is built only once, so values set later through the setters are kept
            // across calls.
            if (Instance.label == null) {
                // CREATE THE LABEL
                label = new GameObject("TextEffectLabel").AddComponent<UnityEngine.UI.Text>();
                // Passing false keeps the label's local layout values rather than its world
                // position when it is attached to the canvas.
                label.transform.SetParent(canvas.transform, false);
                label.rectTransform.anchoredPosition3D = new Vector3(0, 0, -1);
                label.rectTransform.sizeDelta = new Vector2(200, 100);
                // The default font is Arial at size 24, taken from the operating system.
                label.font = Font.CreateDynamicFontFromOSFont("Arial", 24);
                label.gameObject.layer = 4; // gotta have some worthless defaults
                label.alignment = TextAnchor.MiddleCenter;
            }

            return true;
        }

        public static void DoEffect(Vector3 size, float duration, string message, Color color, bool disableOnPause = true, EaseType easeType = EaseType.linear, Action callback = null) {
            if (Instance.FindCanvas()) {
                // The colour is set here directly and also passed to the tween.
                Instance.label.color = color;
                // Zooms the label to the caller's size over the caller's duration.
                Instance.label.DOZoomOut(size, message, color, duration)
                 .SetEase(easeType)
                 .SetDisableOnPause(disableOnPause)
                 .OnComplete((arg) => {
                     // The callback is optional, so the null check lets callers leave it out.
                     if (callback != null) {
                         callback();
                     }
                 })
                 .Start();
            }
        }

        /// <summary>
        /// Sets the position.
        /// </summary>
        /// <param name="position">Position.</param>
        public static void SetPosition(Vector3 position) {
            if (Instance.FindCanvas()) {
                // The anchored position is measured from the label's anchors on its parent, not in
                // world space.
                Instance.label.rectTransform.anchoredPosition3D = position;
            }
        }

        /// <summary>
        /// Sets the parent.
        /// </summary>
        /// <param name="transform">Transform.</param>
        public static void SetParent(Transform transform) {
            if (Instance.FindCanvas()) {
                // Passing false keeps the current local position, so that position is now read
                // against the new parent.
                Instance.label.transform.SetParent(transform, false);
            }
        }

        /// <summary>
        /// Resize the container text
        /// </summary>
        /// <param name="newSize">New size.</param>
        public void Resize(Vector2 newSize) {
            if (Instance.FindCanvas()) {
                Instance.label.rectTransform.sizeDelta = newSize;
            }
        }

        /// <summary>
        /// Sets the font.
        /// </summary>
        /// <param name="font">Font.</param>
        public static void SetFont(Font font) {
            if (Instance.FindCanvas()) {
                Instance.label.font = font;
                // With best fit turned on, the text scales to fit its rect and the fontSize value
                // is ignored.
                Instance.label.resizeTextForBestFit = true;
            }
        }

        /// <summary>
        /// Sets the font.
        /// </summary>
        /// <param name="font">Font.</param>
        /// <param name="style">Style.</param>
        public static void SetFont(Font font, FontStyle style) {
            if (Instance.FindCanvas()) {
                Instance.label.font = font;
                Instance.label.fontStyle = style;
                Instance.label.resizeTextForBestFit = true;
            }
        }

        /// <summary>
        /// Sets the font.
        /// </summary>
        /// <param name="font">Font.</param>
        /// <param name="style">Style.</param>
        /// <param name="size">Size.</param>
        public static void SetFont(Font font, FontStyle style, int size) {
            if (Instance.FindCanvas()) {
                Instance.label.font = font;
                Instance.label.fontStyle = style;
                // This overload does not touch best fit, so the size takes effect only if best fit
                // is off.
                Instance.label.fontSize = size;
            }
        }

        /// <summary>
        /// Sets the text size to the best fit
        /// </summary>
        /// <param name="maxSize">Max size.</param>
        public static void SetBestFit(int maxSize) {
            if (Instance.FindCanvas()) {
                Instance.label.resizeTextForBestFit = true;
                // This is the upper limit best fit may scale the text up to.
                Instance.label.resizeTextMaxSize = maxSize;
            }
        }
    }
}
