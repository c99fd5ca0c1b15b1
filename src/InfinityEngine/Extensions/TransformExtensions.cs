/*
 * Builds Interpolable tweens that move, scale, turn or shake Transforms, RectTransforms and 2D and
 * 3D rigidbodies, each writing the lerped value straight to one property on every step. Any start
 * value a tween needs is read when the tween is built, not when it starts. SetGameObjectActive is
 * a shortcut for switching the owning GameObject on or off.
 */
using InfinityEngine.Interpolations;
using UnityEngine;

namespace InfinityEngine.Extensions
{
    public static class TransformExtensions
    {
        public static void SetGameObjectActive(this Transform transform, bool active)
        {
            transform.gameObject.SetActive(active);
        }

        public static Interpolable DOMoveLocal(this Transform transform, Vector3 from, Vector3 to, float duration)
        {
            // from and to are local positions, in the parent's space.
            return new Interpolable(duration, (interpolable, t) => transform.localPosition = Vector3.Lerp(from, to, t));
        }

        public static Interpolable DOScale(this Transform transform, Vector3 from, Vector3 to, float duration)
        {
            return new Interpolable(duration, (interpolable, t) => transform.localScale = Vector3.Lerp(from, to, t));
        }

        /// <summary>
        /// Turns between from and to, or by them from where it stood, as the rotation mode says.
        /// </summary>
        public static Interpolable DORotate(this Transform transform, Quaternion from, Quaternion to, float duration)
        {
            // The rotation at build time, used only when the tween's rotation mode is Relative.
            Quaternion start = transform.rotation;
            return new Interpolable(duration, (interpolable, t) => transform.rotation = interpolable.Rotate(start, from, to, t));
        }

        /// <summary>
        /// Shakes about where it started, by up to strength times amount, settling there at the end.
        /// </summary>
        public static Interpolable DOShake(this Transform transform, Vector3 strength, float amount, float duration)
        {
            Vector3 start = transform.localPosition;
            return new Interpolable(duration, (interpolable, t) => {
                // amount falls linearly to 0, so the last step, at t = 1, puts the transform back
                // exactly on its start; amount 2 at t = 0.75 gives 0.5.
                float scale = amount * (1f - t);
                // Picks a fresh random offset on each step, each axis within plus or minus that
                // axis of strength.
                Vector3 shake = new Vector3(Random.Range(-strength.x, strength.x), Random.Range(-strength.y, strength.y), Random.Range(-strength.z, strength.z));
                transform.localPosition = start + shake * scale;
            });
        }
    }

    public static class RectTransformExtensions
    {
        public static Interpolable DOMoveAnchor3D(this RectTransform transform, Vector3 from, Vector3 to, float duration)
        {
            return new Interpolable(duration, (interpolable, t) => transform.anchoredPosition3D = Vector3.Lerp(from, to, t));
        }
    }

    public static class RigidBodyExtensions
    {
        public static Interpolable DOMove(this Rigidbody rigidbody, Vector3 from, Vector3 to, float duration)
        {
            // Writes position directly on each step rather than applying forces.
            return new Interpolable(duration, (interpolable, t) => rigidbody.position = Vector3.Lerp(from, to, t));
        }

        public static Interpolable DORotate(this Rigidbody rigidbody, Quaternion from, Quaternion to, float duration)
        {
            Quaternion start = rigidbody.rotation;
            return new Interpolable(duration, (interpolable, t) => rigidbody.rotation = interpolable.Rotate(start, from, to, t));
        }

        public static Interpolable DOMove2D(this Rigidbody2D rigidbody, Vector2 from, Vector2 to, float duration)
        {
            return new Interpolable(duration, (interpolable, t) => rigidbody.position = Vector2.Lerp(from, to, t));
        }

        public static Interpolable DORotate2D(this Rigidbody2D rigidbody, float from, float to, float duration)
        {
            // A plain number lerp in degrees, so 0 to 270 passes 135 rather than turning the short
            // way.
            return new Interpolable(duration, (interpolable, t) => rigidbody.rotation = Mathf.Lerp(from, to, t));
        }
    }
}
