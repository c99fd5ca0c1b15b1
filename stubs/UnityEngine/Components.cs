// Stands in for Unity's built-in components and assets, which can't be had here: plain state.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Color backgroundColor { get; set; }
    }

    public class Renderer : Component
    {
        Material instance;

        /// <summary>
        /// Gives one blank Material made on first use, where Unity gives a copy of the shared
        /// material.
        /// </summary>
        public Material material { get { return instance ?? (instance = new Material()); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f);
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Color GetColor(string name) { return Get<Color>(name); }
        public void SetColor(string name, Color value) { properties[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetFloat(string name, float value) { properties[name] = value; }
        public Vector2 GetTextureOffset(string name) { return Get<Vector2>(name); }
        public void SetTextureOffset(string name, Vector2 value) { properties[name] = value; }

        T Get<T>(string name)
        {
            return properties.TryGetValue(name, out object value) ? (T)value : default(T);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 position { get; set; }
        public float rotation { get; set; }
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera
    }

    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public class Font : Object
    {
        public static Font CreateDynamicFontFromOSFont(string fontname, int size)
        {
            // The size is ignored here; Unity builds the font at that size.
            return new Font { name = fontname };
        }
    }

    public enum FontStyle
    {
        Normal,
        Bold
    }

    public enum TextAnchor
    {
        MiddleCenter
    }
}
