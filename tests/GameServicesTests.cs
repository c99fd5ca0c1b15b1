/*
 * Drives the game's services through the stub engine: scores and prefs, volume sliders, language
 * flags, delayed scene loading and menu panel switching. Each test builds components with
 * Engine.Load, which sets private serialized fields by name before Awake, then plays frames and
 * checks PlayerPrefs-backed values, the active scene, or the panels' active state and alpha.
 */
using InfinityEngine;
using InfinityEngine.Interpolations;
using InfinityEngine.Localization;
using InfinityEngine.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameServicesTests : SceneTest
{
    [Fact]
    public void ScoresAreKeptAndOnlyAValueNotBelowTheBestIsStored()
    {
        ScoreManager.Set("Score", 10);
        ScoreManager.IncreaseValueOf("Score", 5);
        Assert.Equal(15, ScoreManager.Get("Score"));
        Assert.Equal(7, ScoreManager.Get("Missing", 7));

        Assert.True(ScoreManager.SetIFBestScore("Best", 15));
        // A score equal to the best still counts as stored and returns true.
        Assert.True(ScoreManager.SetIFBestScore("Best", 15));
        Assert.False(ScoreManager.SetIFBestScore("Best", 14));
        Assert.Equal(15, ScoreManager.Get("Best"));
    }

    [Fact]
    public void PrefGetSetsReadBackWhatWasWrittenAndShareTheirKey()
    {
        R2.integers.BestScore.Value = 42;
        R2.bools.IsShowTutorial.Value = true;
        // Fresh instances on the same keys see the writes, so the value is expected to live under
        // the key, not in the object.
        Assert.Equal(42, new R2.PrefGetSet<int>("BestScore").Value);
        Assert.True(new R2.PrefGetSet<bool>("IsShowTutorial").Value);
        R2.bools.IsShowTutorial.Value = false;
        Assert.False(new R2.PrefGetSet<bool>("IsShowTutorial").Value);
    }

    [Fact]
    public void VolumeSlidersStartAtTheKeptVolumesAndKeepTheNewOne()
    {
        SoundManager.MusicVolume = 0.4f;
        Slider music = UI<Slider>("Music");
        Slider effects = UI<Slider>("Effects");
        // Fields are looked up by name, so renaming musicSlider or effectSlider in SoundManagerUI
        // makes Engine.Load throw.
        Engine.Load<SoundManagerUI>(new GameObject("Sound"), ("musicSlider", music), ("effectSlider", effects));
        Engine.Frame(Frame);
        // 0.4 is the volume set above; EffectVolume was never set, so SoundManager's default of 1
        // shows.
        Assert.Equal(0.4f, music.value);
        Assert.Equal(1f, effects.value);

        effects.value = 0.25f;
        // The stub slider fires onValueChanged on the change, and only the effect volume may move.
        Assert.Equal(0.25f, SoundManager.EffectVolume);
        Assert.Equal(0.4f, SoundManager.MusicVolume);
    }

    [Fact]
    public void AFlagClickMakesItsLanguageCurrentAndLoadsTheNextLevelOnlyWhenAsked()
    {
        Engine.buildScenes.AddRange(new[] { "Menu", "Level" });
        Flag french = Engine.Load<Flag>(new GameObject("French"), ("language", Language.French));
        Flag german = Engine.Load<Flag>(new GameObject("German"), ("language", Language.German), ("loadNextLevel", true));
        Engine.Frame(Frame);

        // French leaves loadNextLevel false, so the scene stays Menu, index 0; German's true moves
        // it to 0 + 1, Level.
        french.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Language.French, ISILocalization.CurrentLanguage);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        german.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(Language.German, ISILocalization.CurrentLanguage);
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SceneLoaderLoadsItsSceneOnStartOrOnLoadOnlyOnceItsDelayHasPassed()
    {
        Engine.buildScenes.AddRange(new[] { "Menu", "Game" });
        Engine.Load<SceneLoader>(new GameObject("Loader"), ("scene", new InfinityEngine.Scene { name = "Game" }), ("delay", 1f), ("loadOnStart", true));
        SceneLoader back = Engine.Load<SceneLoader>(new GameObject("Back"), ("scene", new InfinityEngine.Scene { name = "Menu" }), ("delay", 0.5f));
        Play(0.75f);
        // After 0.75 s the 1 s delay has not run out, so Menu, index 0, is still active; Back has
        // no loadOnStart and waits.
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Play(0.25f);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);

        // Load starts Back's 0.5 s wait, so after 0.25 s Game is still active and after 0.5 s Menu
        // is.
        back.Load();
        Play(0.25f);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Play(0.25f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MenuManagerShowsTheFirstPanelAndAClickAnimatesTheOpenOneOutAndTheClickedOneIn()
    {
        MenuManager.Menu[] menus = { Panel("Main"), Panel("Options") };
        Engine.Load<MenuManager>(new GameObject("Menus"), ("menus", menus));
        Engine.Frame(Frame);
        Assert.True(menus[0].animator.gameObject.activeSelf);
        Assert.False(menus[1].animator.gameObject.activeSelf);

        menus[1].button.onClick.Invoke();
        Play(0.5f);
        // Half a second into a 1 s switch, the open panel has faded to 0.5 while the clicked one
        // is already active.
        Assert.Equal(0.5f, menus[0].animator.GetComponent<CanvasGroup>().alpha);
        Assert.True(menus[1].animator.gameObject.activeSelf);
        Play(0.5f);
        Assert.False(menus[0].animator.gameObject.activeSelf);
        Assert.Equal(1f, menus[1].animator.GetComponent<CanvasGroup>().alpha);

        // Clicking the button of the panel already open must leave it shown at full alpha.
        menus[1].button.onClick.Invoke();
        Play(1f);
        Assert.True(menus[1].animator.gameObject.activeSelf);
        Assert.Equal(1f, menus[1].animator.GetComponent<CanvasGroup>().alpha);
    }

    static MenuManager.Menu Panel(string name)
    {
        return new MenuManager.Menu { button = UI<Button>(name + " button"), animator = new GameObject(name).AddComponent<ISIAnimator>() };
    }
}
