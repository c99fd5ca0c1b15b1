namespace InfinityEngine.Interpolations
{
    /// <summary>
    /// The kinds of extension method that the interpolation components treat apart, matched by
    /// prefix in this order: DORotate2D must come before DORotate.
    /// </summary>
    public enum MethodType
    {
        None,
        DOColor,
        DOPickColor,
        DOOffset,
        DORandomColor,
        DORotate2D,
        DORotate,
        DOScale,
        DOShake
    }

    public enum UnityComponent
    {
        Camera,
        CanvasGroup,
        Image,
        Text,
        SpriteRenderer,
        Material,
        Transform,
        RectTransform,
        Rigidbody,
        Rigidbody2D
    }
}
