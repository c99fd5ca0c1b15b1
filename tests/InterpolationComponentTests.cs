/*
 * Tests that the interpolation components, loaded onto new game objects through named fields by
 * Engine.Load, drive colours, material properties, transforms and rigid bodies toward the values
 * their method string selects. Each test sets a method, start and end values, playOnStart and
 * options built by Options, then advances time with Play in 0.25-second frames and checks values
 * midway and at the end. Tween and Body gather the fields the transform and rigidbody cases share,
 * so each call adds only its own values.
 */
using System.Collections.Generic;
using InfinityEngine.Interpolations;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InterpolationComponentTests : SceneTest
{
    /// <summary>
    /// Shared endpoints: going from Black to White over one second, half a second puts the red
    /// channel at 0.5.
    /// </summary>
    static readonly Color Black = new Color(0f, 0f, 0f);
    static readonly Color White = new Color(1f, 1f, 1f);

    [Fact]
    public void ColourComponentsPlayTheirMethodOnStartOrOnInvokeAndStopEndsIt()
    {
        Image image = UI<Image>("Image");
        // Fades alpha from 1 to 0 over one second from start, so after the first Play(1f) the
        // image is fully transparent.
        Engine.Load<ImageInterpolation>(image.gameObject, ("method", "DOFade"), ("startsValue", 1f), ("endsValue", 0f), ("playOnStart", true), ("options", Options(1f)));
        CanvasGroup group = UI<CanvasGroup>("Group");
        // A two-second fade kept in a variable so it can be stopped halfway.
        CanvasGroupInterpolation fade = Engine.Load<CanvasGroupInterpolation>(group.gameObject, ("method", "DOFade"), ("startsValue", 0f), ("endsValue", 1f), ("playOnStart", true), ("options", Options(2f)));
        Camera camera = UI<Camera>("Camera");
        // With no playOnStart this tween waits for Invoke, so after the first second its red
        // channel is still 0.
        CameraInterpolation tint = Engine.Load<CameraInterpolation>(camera.gameObject, ("method", "DOColor"), ("startsColor", Black), ("finalColor", White), ("options", Options(1f)));
        Play(1f);
        Assert.Equal(0f, image.color.a);
        Assert.Equal(0f, camera.backgroundColor.r);

        // Stopped one second into two, the group holds alpha 0.5 through the next half second and
        // reports IsPlaying false.
        fade.Stop();
        // Invoke starts the one-second tint now, so half a second later red is 0.5.
        tint.Invoke();
        Play(0.5f);
        Assert.Equal(0.5f, group.alpha);
        Assert.False(fade.IsPlaying);
        Assert.Equal(0.5f, camera.backgroundColor.r);
    }

    [Fact]
    public void PickColorPicksFromItsColoursAndWithNoneMakesRandomOnesAndWarns()
    {
        Color red = new Color(1f, 0f, 0f);
        Text text = UI<Text>("Text");
        // With red as the only colour, any pick must be red, so one frame is enough to check it.
        Engine.Load<TextInterpolation>(text.gameObject, ("method", "DOPickColor"), ("colors", new List<Color> { red }), ("pickInterval", 0.5f), ("pickDuration", 2f), ("playOnStart", true));
        SpriteRenderer sprite = UI<SpriteRenderer>("Sprite");
        // No colours are given, so this component warns and picks random colours, and is still
        // playing after the first frame.
        SpriteRendererInterpolation random = Engine.Load<SpriteRendererInterpolation>(sprite.gameObject, ("method", "DOPickColor"), ("pickInterval", 0.5f), ("pickDuration", 2f), ("playOnStart", true));

        // One 0.25-second frame is run inside Logged so the missing-colours warning can be read
        // from the captured output.
        string log = Logged(() => Engine.Frame(Frame));
        Assert.Equal(red, text.color);
        Assert.Contains("There is no colors specified", log);
        Assert.NotEqual(White, sprite.color);
        Assert.True(random.IsPlaying);
    }

    [Fact]
    public void MaterialOffsetAndRandomColourRepeatAndColourTweensTheMaterial()
    {
        Renderer water = UI<Renderer>("Water");
        // Scrolls the main texture offset by (1, 0) per one-second cycle.
        Engine.Load<MaterialInterpolation>(water.gameObject, ("method", "DOOffset"), ("offset", new Vector2(1f, 0f)), ("duration", 1f), ("playOnStart", true));
        Renderer disco = UI<Renderer>("Disco");
        MaterialInterpolation lights = Engine.Load<MaterialInterpolation>(disco.gameObject, ("method", "DORandomColor"), ("interval", 0.5f), ("duration", 1f), ("playOnStart", true));
        Renderer dusk = UI<Renderer>("Dusk");
        Engine.Load<MaterialInterpolation>(dusk.gameObject, ("method", "DOColor"), ("startsColor", White), ("finalColor", Black), ("playOnStart", true), ("options", Options(1f)));
        Play(0.5f);
        Assert.Equal(0.5f, water.material.GetTextureOffset("_MainTex").x);
        // The first random colour is kept so the later check can see it changed.
        Color first = disco.material.GetColor("_Color");

        Play(1f);
        // At 1.5 seconds a one-second offset cycle that restarts is back at x = 0.5, so this
        // passes only if the offset repeats and does not stop at 1.
        Assert.Equal(0.5f, water.material.GetTextureOffset("_MainTex").x);
        Assert.NotEqual(first, disco.material.GetColor("_Color"));
        Assert.True(lights.IsPlaying);
        // The one-second White-to-Black tween has finished by 1.5 seconds and rests on Black.
        Assert.Equal(Black, dusk.material.color);
    }

    [Fact]
    public void TransformComponentsMoveScaleRotateAndShakeAndMoveAnAnchor()
    {
        // From (0,0,0) to (0,4,0) over one second, so half a second gives (0,2,0).
        Transform mover = Tween(new GameObject("Mover").transform, "DOMoveLocal", new Vector3(0f, 0f, 0f), new Vector3(0f, 4f, 0f));
        Transform grower = Tween(new GameObject("Grower").transform, "DOScale", new Vector3(1f, 1f, 1f), new Vector3(3f, 3f, 3f));
        Transform turner = Tween(new GameObject("Turner").transform, "DORotate", new Vector3(0f, 0f, 0f), new Vector3(0f, 90f, 0f));
        Transform relative = new GameObject("Relative").transform;
        relative.rotation = Quaternion.Euler(new Vector3(90f, 0f, 0f));
        // Starting from a 90-degree x rotation, relative mode must end on the start rotation
        // multiplied by the 90-degree y turn.
        Tween(relative, "DORotate", new Vector3(0f, 0f, 0f), new Vector3(0f, 90f, 0f), ("mode", RotationMode.Relative));
        Transform shaker = new GameObject("Shaker").transform;
        shaker.localPosition = new Vector3(3f, 0f, 0f);
        // From and to are zero; the shake moves around the start position (3,0,0), staying within
        // half a unit on x midway and returning to it at the end.
        Tween(shaker, "DOShake", Vector3.zero, Vector3.zero, ("shakeStrength", new Vector3(1f, 1f, 0f)));
        // The cast is needed because Tween returns a plain Transform, and anchoredPosition3D
        // exists only on RectTransform.
        RectTransform anchor = (RectTransform)Tween(UI<RectTransform>("Anchor"), "DOMoveAnchor3D", new Vector3(0f, 0f, 0f), new Vector3(100f, 50f, 0f));

        Play(0.5f);
        // AssertClose compares ToString output, so values only need to agree at printed precision.
        AssertClose(new Vector3(0f, 2f, 0f), mover.localPosition);
        Assert.NotEqual(new Vector3(3f, 0f, 0f), shaker.localPosition);
        Assert.InRange(shaker.localPosition.x, 2.5f, 3.5f);
        Play(0.5f);
        AssertClose(new Vector3(3f, 3f, 3f), grower.localScale);
        AssertClose(Quaternion.Euler(new Vector3(0f, 90f, 0f)), turner.rotation);
        AssertClose(Quaternion.Euler(new Vector3(90f, 0f, 0f)) * Quaternion.Euler(new Vector3(0f, 90f, 0f)), relative.rotation);
        AssertClose(new Vector3(3f, 0f, 0f), shaker.localPosition);
        AssertClose(new Vector3(100f, 50f, 0f), anchor.anchoredPosition3D);
    }

    /// <summary>
    /// Adds a one-second TransformInterpolation that plays on start, and returns the target so the
    /// call can be assigned directly.
    /// </summary>
    static Transform Tween(Transform target, string method, Vector3 from, Vector3 to, params (string, object)[] more)
    {
        List<(string, object)> fields = new List<(string, object)> { ("method", method), ("from", from), ("to", to), ("playOnStart", true), ("options", Options(1f)) };
        // Extra fields such as mode come after the defaults.
        fields.AddRange(more);
        Engine.Load<TransformInterpolation>(target.gameObject, fields.ToArray());
        return target;
    }

    [Fact]
    public void RigidbodyComponentsMoveAndRotateBodiesIn3DAnd2D()
    {
        Rigidbody mover = Body<Rigidbody>("DOMove", ("from", new Vector3(0f, 0f, 0f)), ("to", new Vector3(0f, 0f, 3f)));
        Rigidbody turner = Body<Rigidbody>("DORotate", ("from", new Vector3(0f, 0f, 0f)), ("to", new Vector3(0f, 0f, 90f)));
        // The z of 9 is lost because a Rigidbody2D position is a Vector2, so the body ends at (4,
        // 2).
        Rigidbody2D mover2D = Body<Rigidbody2D>("DOMove2D", ("from", new Vector3(0f, 0f, 0f)), ("to", new Vector3(4f, 2f, 9f)));
        // Uses single-angle fields, not from and to vectors.
        Rigidbody2D turner2D = Body<Rigidbody2D>("DORotate2D", ("startsRotation", 0f), ("finalsRotation", 180f));
        Play(1f);
        AssertClose(new Vector3(0f, 0f, 3f), mover.position);
        AssertClose(Quaternion.Euler(new Vector3(0f, 0f, 90f)), turner.rotation);
        Assert.Equal(new Vector2(4f, 2f), mover2D.position);
        Assert.Equal(180f, turner2D.rotation);
    }

    /// <summary>
    /// The new object is named after the method; T is the body component the RigidbodyInterpolation
    /// moves.
    /// </summary>
    static T Body<T>(string method, params (string, object)[] values) where T : Component
    {
        T body = UI<T>(method);
        List<(string, object)> fields = new List<(string, object)> { ("method", method), ("playOnStart", true), ("options", Options(1f)) };
        fields.AddRange(values);
        Engine.Load<RigidbodyInterpolation>(body.gameObject, fields.ToArray());
        return body;
    }
}
