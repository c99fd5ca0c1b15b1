/*
 * Tests SliderManager paging between slides and RateUsManager's launch counting. Slides builds
 * buttons and slides, loads a manager with speed 1 and ±10 slide offsets, and runs one frame so it
 * starts. LaunchShowsPopup plays one launch: a new manager reading the prefs left by earlier
 * launches, checked after one second.
 */
using InfinityEngine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SliderManagerTests : SceneTest
{
    Button next;
    Button previous;

    /// <summary>
    /// Plain transforms are used for Transform mode so their localPosition moves; RectTransform
    /// mode moves anchoredPosition3D.
    /// </summary>
    Transform[] Slides(int count, SliderManager.SlideType type, bool hideButtons = false)
    {
        next = UI<Button>("Next");
        previous = UI<Button>("Previous");
        Transform[] slides = new Transform[count];
        for (int i = 0; i < count; i++)
        {
            slides[i] = type == SliderManager.SlideType.RectTransform ? UI<RectTransform>("Slide " + i) : new GameObject("Slide " + i).transform;
        }
        Engine.Load<SliderManager>(new GameObject("Slider"), ("slideType", type), ("hideButtons", hideButtons), ("speed", 1f),
            ("slideLeft", new Vector3(-10f, 0f, 0f)), ("slideRight", new Vector3(10f, 0f, 0f)), ("nextButton", next), ("previewButton", previous), ("slides", slides));
        Engine.Frame(Frame);
        return slides;
    }

    static bool[] Shown(Transform[] slides)
    {
        // Active flag of each slide, in slide order.
        return System.Array.ConvertAll(slides, slide => slide.gameObject.activeSelf);
    }

    [Fact]
    public void RectSlidesPageNextAndPreviousIgnoringClicksAtTheEndsAndMidSlide()
    {
        Transform[] slides = Slides(3, SliderManager.SlideType.RectTransform);
        // Previous on the first slide does nothing.
        previous.onClick.Invoke();
        Assert.Equal(new[] { true, false, false }, Shown(slides));

        next.onClick.Invoke();
        Play(0.5f);
        // This click lands mid-slide and is ignored, so one second later only slide 1 is shown.
        next.onClick.Invoke();
        Play(0.5f);
        Assert.Equal(new[] { false, true, false }, Shown(slides));
        // The outgoing slide moves to slideLeft and the incoming one to zero.
        AssertClose(new Vector3(-10f, 0f, 0f), ((RectTransform)slides[0]).anchoredPosition3D);
        AssertClose(Vector3.zero, ((RectTransform)slides[1]).anchoredPosition3D);

        next.onClick.Invoke();
        Play(1f);
        // Slide 2 is the last of three, so this click changes nothing.
        next.onClick.Invoke();
        Play(1f);
        Assert.Equal(new[] { false, false, true }, Shown(slides));

        previous.onClick.Invoke();
        Play(1f);
        Assert.Equal(new[] { false, true, false }, Shown(slides));
        // Going back sends the outgoing slide to slideRight.
        AssertClose(new Vector3(10f, 0f, 0f), ((RectTransform)slides[2]).anchoredPosition3D);
    }

    [Fact]
    public void TransformSlidesMoveTheirLocalPositions()
    {
        Transform[] slides = Slides(2, SliderManager.SlideType.Transform);
        next.onClick.Invoke();
        Play(0.5f);
        // Halfway through a one-second slide, slide 0 is at -5 and slide 1, coming from +10, is at
        // 5.
        AssertClose(new Vector3(-5f, 0f, 0f), slides[0].localPosition);
        AssertClose(new Vector3(5f, 0f, 0f), slides[1].localPosition);
    }

    [Fact]
    public void HideButtonsHidesTheButtonThatLeadsPastAnEnd()
    {
        // With hideButtons, the button that would lead past either end is hidden.
        Slides(2, SliderManager.SlideType.RectTransform, hideButtons: true);
        Assert.True(next.gameObject.activeSelf);
        Assert.False(previous.gameObject.activeSelf);
        next.onClick.Invoke();
        Play(1f);
        Assert.False(next.gameObject.activeSelf);
        Assert.True(previous.gameObject.activeSelf);
    }

    [Fact]
    public void OneSlideHidesBothButtons()
    {
        // With a single slide both buttons are hidden even though hideButtons is false.
        Slides(1, SliderManager.SlideType.RectTransform);
        Assert.False(next.gameObject.activeSelf);
        Assert.False(previous.gameObject.activeSelf);
    }
}

public class RateUsManagerTests : SceneTest
{
    const string StoreUrl = "market://details?id=com.example.game";

    CanvasGroup popup;
    Button yes;
    Button later;
    Button never;

    /// <summary>
    /// A launch of the game: a new manager on the same prefs, played for a second.
    /// </summary>
    bool LaunchShowsPopup()
    {
        // Each launch builds new objects under a new manager, with the popup parented to it; true
        // means the popup is active and fully faded in.
        GameObject manager = new GameObject("RateUs");
        popup = UI<CanvasGroup>("Popup");
        popup.transform.SetParent(manager.transform, false);
        yes = UI<Button>("Yes");
        later = UI<Button>("Later");
        never = UI<Button>("Never");
        // A threshold of 3 makes the popup appear from the third launch on.
        Engine.Load<RateUsManager>(manager, ("btnYes", yes), ("btnLater", later), ("btnNever", never), ("popupCanvasGroup", popup),
            ("NumberOfLevelPlayedToShowRateUs", 3), ("ANDROIDURL", StoreUrl));
        Play(1f);
        return popup.gameObject.activeInHierarchy && popup.alpha == 1f;
    }

    [Fact]
    public void ThePopupFadesInFromTheNthLaunchAndYesOpensTheStoreAndNeverAsksAgain()
    {
        Assert.False(LaunchShowsPopup());
        Assert.False(LaunchShowsPopup());
        Assert.True(LaunchShowsPopup());
        Assert.True(LaunchShowsPopup());

        // Yes fades the popup out within a second, opens the store URL, and stops every later
        // launch from showing it.
        yes.onClick.Invoke();
        Play(1f);
        Assert.Equal(0f, popup.alpha);
        Assert.Equal(new[] { StoreUrl }, Engine.openedURLs);
        Assert.False(LaunchShowsPopup());
    }

    [Fact]
    public void LaterRestartsTheCountAndNeverStopsAsking()
    {
        LaunchShowsPopup();
        LaunchShowsPopup();
        Assert.True(LaunchShowsPopup());
        // Later restarts the count, so the next two launches stay quiet and the third shows the
        // popup again.
        later.onClick.Invoke();
        Assert.False(LaunchShowsPopup());
        Assert.False(LaunchShowsPopup());
        Assert.True(LaunchShowsPopup());
        // Never stops all later prompts without opening any URL.
        never.onClick.Invoke();
        Assert.False(LaunchShowsPopup());
        Assert.False(LaunchShowsPopup());
        Assert.False(LaunchShowsPopup());
        Assert.Empty(Engine.openedURLs);
    }
}
