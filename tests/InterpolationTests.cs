/*
 * Tests the tween extension methods and the UI helpers built on them: repeating fades with
 * completion callbacks, behaviour when time is paused and when a tween is terminated, MenuBar
 * panel switching, the TextEffect message and its setters, and how EnumAttribute builds and
 * selects its options. Each test advances time with Play and checks alpha, scale, active state or
 * the logged text.
 */
using InfinityEngine;
using InfinityEngine.Attributes;
using InfinityEngine.Extensions;
using InfinityEngine.Interpolations;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InterpolationTests : SceneTest
{
    [Fact]
    public void ATweenEndsOnItsEndValueAndCallsBackOnceAfterItsRepeats()
    {
        CanvasGroup group = UI<CanvasGroup>("Group");
        int completed = 0;
        // Fades alpha from 0 to 1 over one second, then plays once more before OnComplete fires.
        group.DOFade(0f, 1f, 1f).SetRepeat(1).OnComplete(arg => completed++).Start();
        // At 1.5 seconds the repeat is halfway, so alpha is 0.5 and the callback has not run.
        Play(1.5f);
        Assert.Equal(0.5f, group.alpha);
        Assert.Equal(0, completed);
        // At 2.5 seconds the repeat ended half a second ago; alpha holds at 1 and the callback has
        // run exactly once.
        Play(1f);
        Assert.Equal(1f, group.alpha);
        Assert.Equal(1, completed);
    }

    [Fact]
    public void APausedGameHoldsScaledTweensOnlyAndTerminateSkipsTheCallback()
    {
        CanvasGroup scaled = UI<CanvasGroup>("Scaled");
        CanvasGroup unscaled = UI<CanvasGroup>("Unscaled");
        bool completed = false;
        Interpolable held = scaled.DOFade(0f, 1f, 1f).OnComplete(arg => completed = true);
        held.Start();
        // SetDisableOnPause(false) lets this fade keep moving while timeScale is 0.
        unscaled.DOFade(0f, 1f, 1f).SetDisableOnPause(false).Start();
        Time.timeScale = 0f;
        Play(0.5f);
        Assert.Equal(0f, scaled.alpha);
        Assert.Equal(0.5f, unscaled.alpha);
        Time.timeScale = 1f;
        // Terminated before any scaled time passes, the fade stays at 0 and its OnComplete never
        // runs.
        held.Terminate();
        Play(2f);
        Assert.Equal(0f, scaled.alpha);
        Assert.False(completed);
    }

    [Fact]
    public void MenuBarShowsTheFirstPanelAndAClickFadesTheOpenOneOutAndTheClickedOneIn()
    {
        MenuBar.Menu[] menus = { Tab("Play"), Tab("Shop") };
        Engine.Load<MenuBar>(new GameObject("Bar"), ("menus", menus));
        // One frame lets the bar start: only the first panel is active.
        Engine.Frame(Frame);
        Assert.True(menus[0].canvas.gameObject.activeSelf);
        Assert.False(menus[1].canvas.gameObject.activeSelf);

        // The open panel fades out while the clicked one fades in, both over one second; the old
        // panel is deactivated only once its fade ends.
        menus[1].button.onClick.Invoke();
        Play(0.5f);
        Assert.Equal(0.5f, menus[0].canvas.alpha);
        Assert.True(menus[0].canvas.gameObject.activeSelf);
        Assert.Equal(0.5f, menus[1].canvas.alpha);
        Play(0.5f);
        Assert.False(menus[0].canvas.gameObject.activeSelf);
        Assert.True(menus[1].canvas.gameObject.activeSelf);
        Assert.Equal(1f, menus[1].canvas.alpha);

        // Clicking the tab that is already open leaves it active at full alpha.
        menus[1].button.onClick.Invoke();
        Play(1f);
        Assert.True(menus[1].canvas.gameObject.activeSelf);
        Assert.Equal(1f, menus[1].canvas.alpha);
    }

    static MenuBar.Menu Tab(string name)
    {
        return new MenuBar.Menu { button = UI<Button>(name + " tab"), canvas = UI<CanvasGroup>(name) };
    }

    [Fact]
    public void TextEffectZoomsTheMessageToTheCallersSizeOverItsDurationThenCallsBack()
    {
        // TextEffect needs a canvas in Screen Space Camera mode.
        UI<Canvas>("Canvas").renderMode = RenderMode.ScreenSpaceCamera;
        bool called = false;
        // Grows the message toward a scale of 3 over two seconds; at one second the scale is 2,
        // midway between 1 and 3, and alpha is 0.5.
        TextEffect.DoEffect(new Vector3(3f, 3f, 3f), 2f, "Combo!", new Color(1f, 0f, 0f), callback: () => called = true);
        Text label = Object.FindObjectOfType<Text>();
        Assert.Equal("Combo!", label.text);
        Play(1f);
        AssertClose(new Vector3(2f, 2f, 2f), label.transform.localScale);
        Assert.Equal(0.5f, label.color.a);
        Assert.False(called);
        Play(1f);
        AssertClose(new Vector3(3f, 3f, 3f), label.transform.localScale);
        Assert.True(called);
    }

    [Fact]
    public void TextEffectSettersChangeTheLabel()
    {
        Canvas canvas = UI<Canvas>("Canvas");
        canvas.renderMode = RenderMode.ScreenSpaceCamera;
        Transform holder = new GameObject("Holder").transform;
        Font font = Font.CreateDynamicFontFromOSFont("Serif", 20);
        // No DoEffect runs here, yet the checks find a Text afterwards with every setter's value
        // applied.
        TextEffect.SetPosition(new Vector3(5f, 6f, 0f));
        TextEffect.Instance.Resize(new Vector2(300f, 50f));
        TextEffect.SetFont(font, FontStyle.Bold, 30);
        TextEffect.SetBestFit(64);
        TextEffect.SetParent(holder);

        Text label = Object.FindObjectOfType<Text>();
        AssertClose(new Vector3(5f, 6f, 0f), label.rectTransform.anchoredPosition3D);
        Assert.Equal(300f, label.rectTransform.sizeDelta.x);
        Assert.Same(font, label.font);
        Assert.Equal(FontStyle.Bold, label.fontStyle);
        Assert.Equal(30, label.fontSize);
        Assert.True(label.resizeTextForBestFit);
        Assert.Equal(64, label.resizeTextMaxSize);
        Assert.Same(holder, label.transform.parent);
    }

    [Fact]
    public void TextEffectWithoutAScreenSpaceCameraCanvasLogsAnErrorAndDoesNothing()
    {
        bool called = false;
        // With no canvas at all the effect logs an error and creates no label.
        string noCanvas = Logged(() => TextEffect.DoEffect(Vector3.one, 0f, "Lost", new Color(1f, 1f, 1f), callback: () => called = true));
        UI<Canvas>("Overlay");
        // A new canvas keeps its default render mode, so the effect is refused again.
        string overlay = Logged(() => TextEffect.DoEffect(Vector3.one, 0f, "Lost", new Color(1f, 1f, 1f), callback: () => called = true));
        Play(1f);
        Assert.Contains("There is no canvas in the scene", noCanvas);
        Assert.Contains("Canvas render mode must be Screen Space Camera", overlay);
        Assert.Null(Object.FindObjectOfType<Text>());
        Assert.False(called);
    }

    [Fact]
    public void EnumOptionsComeFromAListOrAPrefKeyAndInitializeFallsBackToTheFirst()
    {
        // The key form reads a comma list from PlayerPrefs, and the empty entry between the commas
        // is dropped.
        PlayerPrefs.SetString("Levels", "Easy,,Hard");
        Assert.Equal(new[] { "Easy", "Hard" }, new EnumAttribute("Levels", false, true).DisplayedOptions);

        EnumAttribute quality = new EnumAttribute("Low,Medium,High");
        // Initialize selects by name; an unknown name falls back to index 0.
        quality.Initialize("High");
        Assert.Equal(2, quality.index);
        quality.Initialize("Ultra");
        Assert.Equal(0, quality.index);
        // Medium is chosen first so the fallback for an empty string shows up as a change back to
        // 0.
        quality.Initialize("Medium");
        quality.Initialize("");
        Assert.Equal(0, quality.index);
    }
}
