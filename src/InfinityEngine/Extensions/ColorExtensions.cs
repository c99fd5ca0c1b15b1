/*
 * Builds colour tweens for images, text, sprites, cameras and materials, and fades for canvas
 * groups, as Interpolable objects that change their target through closures on each step. The
 * shared helpers in ColorInterpolation take a setter, plus a getter where only alpha changes, so
 * each extension class passes lambdas over its own target's colour property. Nothing moves until
 * the returned tween is started; the Interpolator then feeds it progress from 0 to 1.
 */
using System;
using System.Collections.Generic;
using InfinityEngine.Interpolations;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace InfinityEngine.Extensions
{
    /// <summary>
    /// The colour tweens that the extension classes below share, each given the target's colour.
    /// </summary>
    static class ColorInterpolation
    {
        /// <summary>
        /// Reads the current colour on every step and replaces only alpha, so red, green and blue
        /// changes made elsewhere during the fade are kept.
        /// </summary>
        internal static Interpolable Fade(Func<Color> get, Action<Color> set, float from, float to, float duration)
        {
            return new Interpolable(duration, (interpolable, t) => {
                Color color = get();
                // Example: from 1 to 0 at t = 0.25 sets alpha to 0.75.
                color.a = Mathf.Lerp(from, to, t);
                set(color);
            });
        }

        /// <summary>
        /// Sets all four channels, alpha included, from the two given colours without reading the
        /// target.
        /// </summary>
        internal static Interpolable Lerp(Action<Color> set, Color from, Color to, float duration)
        {
            return new Interpolable(duration, (interpolable, t) => set(Color.Lerp(from, to, t)));
        }

        /// <summary>
        /// A colour picked from the list at the start and every interval after.
        /// </summary>
        internal static Interpolable Pick(Action<Color> set, List<Color> colors, float interval, float duration)
        {
            // The int overload of Random.Range leaves out its upper bound, so any index from 0 to
            // Count - 1 can come up, repeats included.
            return Every(interval, duration, () => set(colors[Random.Range(0, colors.Count)]));
        }

        /// <summary>
        /// Ticks are counted against the duration passed here, not against one set later with
        /// SetNewDuration or SetOptions.
        /// </summary>
        internal static Interpolable Every(float interval, float duration, Action action)
        {
            // Starts below every tick, so the first step, at t = 0 from Start, already runs the
            // action.
            int last = -1;
            return new Interpolable(duration, (interpolable, t) => {
                // Example: interval 0.5 and duration 2 give ticks 0 to 4, with tick 4 on the final
                // t = 1, so up to five calls. A frame that jumps over several ticks still calls
                // only once.
                int tick = (int)(t * duration / interval);
                if (tick != last)
                {
                    last = tick;
                    // On a repeat, t falls back near 0 and tick 0 differs from the last tick, so
                    // the action runs again.
                    action();
                }
            });
        }
    }

    public static class ImageExtensions
    {
        public static Interpolable DOFade(this Image image, float from, float to, float duration)
        {
            return ColorInterpolation.Fade(() => image.color, color => image.color = color, from, to, duration);
        }

        public static Interpolable DOColor(this Image image, Color from, Color to, float duration)
        {
            return ColorInterpolation.Lerp(color => image.color = color, from, to, duration);
        }

        public static Interpolable DOPickColor(this Image image, List<Color> colors, float interval, float duration)
        {
            return ColorInterpolation.Pick(color => image.color = color, colors, interval, duration);
        }
    }

    public static class TextExtensions
    {
        public static Interpolable DOFade(this Text text, float from, float to, float duration)
        {
            return ColorInterpolation.Fade(() => text.color, color => text.color = color, from, to, duration);
        }

        public static Interpolable DOColor(this Text text, Color from, Color to, float duration)
        {
            return ColorInterpolation.Lerp(color => text.color = color, from, to, duration);
        }

        public static Interpolable DOPickColor(this Text text, List<Color> colors, float interval, float duration)
        {
            return ColorInterpolation.Pick(color => text.color = color, colors, interval, duration);
        }

        /// <summary>
        /// Shows the message in the colour, grows the label from its normal size to scale and fades
        /// it out.
        /// </summary>
        public static Interpolable DOZoomOut(this Text text, Vector3 scale, string message, Color color, float duration)
        {
            // The text is replaced when the tween is built, before Start.
            text.text = message;
            return new Interpolable(duration, (interpolable, t) => {
                // Grows from unit scale, not from the label's current scale; a scale of (3, 3, 3)
                // at t = 0.5 gives (2, 2, 2).
                text.transform.localScale = Vector3.Lerp(Vector3.one, scale, t);
                // Red, green and blue stay those of color while alpha goes from color.a to 0.
                text.color = new Color(color.r, color.g, color.b, Mathf.Lerp(color.a, 0f, t));
            });
        }
    }

    public static class SpriteRendererExtensions
    {
        public static Interpolable DOFade(this SpriteRenderer renderer, float from, float to, float duration)
        {
            return ColorInterpolation.Fade(() => renderer.color, color => renderer.color = color, from, to, duration);
        }

        public static Interpolable DOColor(this SpriteRenderer renderer, Color from, Color to, float duration)
        {
            return ColorInterpolation.Lerp(color => renderer.color = color, from, to, duration);
        }

        public static Interpolable DOPickColor(this SpriteRenderer renderer, List<Color> colors, float interval, float duration)
        {
            return ColorInterpolation.Pick(color => renderer.color = color, colors, interval, duration);
        }
    }

    public static class CameraExtensions
    {
        public static Interpolable DOColor(this Camera camera, Color from, Color to, float duration)
        {
            return ColorInterpolation.Lerp(color => camera.backgroundColor = color, from, to, duration);
        }

        public static Interpolable DOPickColor(this Camera camera, List<Color> colors, float interval, float duration)
        {
            return ColorInterpolation.Pick(color => camera.backgroundColor = color, colors, interval, duration);
        }
    }

    public static class MaterialExtensions
    {
        public static Interpolable DOFade(this Material material, float from, float to, float duration)
        {
            return ColorInterpolation.Fade(() => material.color, color => material.color = color, from, to, duration);
        }

        public static Interpolable DOColor(this Material material, Color from, Color to, float duration)
        {
            return ColorInterpolation.Lerp(color => material.color = color, from, to, duration);
        }

        public static Interpolable DOPickColor(this Material material, List<Color> colors, float interval, float duration)
        {
            return ColorInterpolation.Pick(color => material.color = color, colors, interval, duration);
        }

        /// <summary>
        /// Scrolls the texture's offset by offset over duration.
        /// </summary>
        public static Interpolable DOOffset(this Material material, string property, Vector2 offset, float duration)
        {
            // The start offset is read when the tween is built, and each repeat scrolls again from
            // that same start.
            Vector2 start = material.GetTextureOffset(property);
            // Example: start (0, 0), offset (1, 0) and t = 0.5 give (0.5, 0).
            return new Interpolable(duration, (interpolable, t) => material.SetTextureOffset(property, start + offset * t));
        }

        /// <summary>
        /// A new random colour at the start and every interval after.
        /// </summary>
        public static Interpolable DORandomColor(this Material material, string property, float interval, float duration)
        {
            // Sets the named property, unlike the other material tweens, which use material.color;
            // every colour is opaque.
            return ColorInterpolation.Every(interval, duration, () => material.SetColor(property, Infinity.RandomColor()));
        }
    }

    public static class CanvasGroupExtensions
    {
        public static Interpolable DOFade(this CanvasGroup canvasGroup, float from, float to, float duration)
        {
            // Moves alpha from from to to without reading the current value.
            return new Interpolable(duration, (interpolable, t) => canvasGroup.alpha = Mathf.Lerp(from, to, t));
        }

        public static Interpolable DOFadeIn(this CanvasGroup canvasGroup, float duration)
        {
            // Always runs 0 to 1, so an already visible group drops to alpha 0 when started.
            return canvasGroup.DOFade(0f, 1f, duration);
        }

        public static Interpolable DOFadeOut(this CanvasGroup canvasGroup, float duration)
        {
            return canvasGroup.DOFade(1f, 0f, duration);
        }
    }
}
