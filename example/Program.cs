// Does Unity's part for the scripts in src/, on the stand-in in stubs/UnityEngine: builds one
// scene, gives serialized fields their values before Awake, plays a few seconds of frames with a
// player's clicks and prints what changed in each component.
using System;
using System.Collections.Generic;
using InfinityEngine;
using InfinityEngine.Attributes;
using InfinityEngine.Interpolations;
using InfinityEngine.Localization;
using InfinityEngine.Serialization;
using UnityEngine;
using UnityEngine.UI;
using SceneManager = UnityEngine.SceneManagement.SceneManager;

// Length in seconds of one simulated frame, given once to Engine.Frame and then as the step for
// both Engine.Play runs. About 0.05 + 1 + 1.5 = 2.55 s of game time pass before the report.
const float Frame = 0.05f;
// The store address given to RateUsManager; the RateUsManager report line prints the first opened
// URL as the one its Yes button opened.
const string StoreUrl = "market://details?id=com.example.intothehole";

// Each call makes a new GameObject with its own name and only component T added, with none of the
// field values that Engine.Load sets.
T UI<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();
// Only the duration is set, so ease stays linear and repeat stays 0, which makes each tween play
// once and stop on its end value.
InterpolationOptions Options(float duration) => new InterpolationOptions { duration = duration };

// Scene names are registered with Engine before any component that changes scene is loaded.
Engine.buildScenes.AddRange(new[] { "Menu", "Game", "Credits" });
// SkyboxRotater works on the skybox material's _Rotation, which is read back below, so a material
// has to exist first.
RenderSettings.skybox = new Material();
// Set before SoundManagerUI is loaded, so the report can compare the music slider's starting value
// with it.
SoundManager.MusicVolume = 0.5f;

// The scene
AutoRotate spinner = Engine.Load<AutoRotate>(new GameObject("Spinner"), ("rotation", new Vector3(0f, 1f, 0f)), ("speed", 90f), ("rotate", true));
SkyboxRotater sky = Engine.Load<SkyboxRotater>(new GameObject("Sky"), ("rotate", true), ("RotationPerSecond", 10f));

Helper helper = Engine.Load<Helper>(new GameObject("Helper"));
Button rateButton = UI<Button>("Rate");
// The rate button passes only the package id, while RateUsManager gets the full store address.
rateButton.onClick.AddListener(() => helper.OpenAndroidMarketUrl("com.example.intothehole"));
Button siteButton = UI<Button>("Site");
siteButton.onClick.AddListener(() => helper.OpenUrl("https://example.com"));
Button quitButton = UI<Button>("Quit");
quitButton.onClick.AddListener(helper.Quit);

// Each tab pairs its button with a CanvasGroup on a separate GameObject named after the tab, and
// fades in half a second.
MenuBar.Menu Tab(string name) => new MenuBar.Menu { button = UI<Button>(name + " tab"), canvas = new GameObject(name).AddComponent<CanvasGroup>(), fadeDuration = 0.5f };
MenuBar.Menu[] tabs = { Tab("Play"), Tab("Shop") };
Engine.Load<MenuBar>(new GameObject("MenuBar"), ("menus", tabs));

// Each panel's animator is loaded with a 0.5 s fade; ISIAnimator requires a CanvasGroup on the
// same GameObject.
MenuManager.Menu Panel(string name) => new MenuManager.Menu { button = UI<Button>(name + " button"), animator = Engine.Load<ISIAnimator>(new GameObject(name), ("duration", 0.5f)) };
MenuManager.Menu[] panels = { Panel("Main"), Panel("Options") };
Engine.Load<MenuManager>(new GameObject("MenuManager"), ("menus", panels));

// Made as RectTransforms so the third can be cast back to read its anchored position in the
// report.
Transform[] slides = { UI<RectTransform>("Slide 1"), UI<RectTransform>("Slide 2"), UI<RectTransform>("Slide 3") };
Button next = UI<Button>("Next");
Button previous = UI<Button>("Previous");
// Slides move 800 units right or left along x; hideButtons is on, and the report checks it through
// the Next button's active state.
Engine.Load<SliderManager>(new GameObject("Slider"), ("hideButtons", true), ("speed", 0.5f), ("slideRight", new Vector3(800f, 0f, 0f)),
    ("slideLeft", new Vector3(-800f, 0f, 0f)), ("nextButton", next), ("previewButton", previous), ("slides", slides));

(CanvasGroup, Button) LaunchRateUs()
{
    // Called twice below, each time with a new RateUsManager and popup. With
    // NumberOfLevelPlayedToShowRateUs at 2, the report expects the first launch's popup hidden and
    // the second's prompted.
    GameObject rateUs = new GameObject("RateUs");
    CanvasGroup popup = new GameObject("Rate us popup").AddComponent<CanvasGroup>();
    // Parented under the manager's object without keeping its world position, so the popup's
    // activeInHierarchy, which the report reads, also follows that object.
    popup.transform.SetParent(rateUs.transform, false);
    Button yes = UI<Button>("Yes");
    Engine.Load<RateUsManager>(rateUs, ("btnYes", yes), ("btnLater", UI<Button>("Later")), ("btnNever", UI<Button>("Never")),
        ("popupCanvasGroup", popup), ("NumberOfLevelPlayedToShowRateUs", 2), ("ANDROIDURL", StoreUrl));
    // Only the popup and the Yes button are needed later; the Later and Never buttons are not
    // kept.
    return (popup, yes);
}
(CanvasGroup firstPopup, _) = LaunchRateUs();
(CanvasGroup popup, Button yes) = LaunchRateUs();

// With loadOnStart, the two-second delay begins at the first frame. About 2.55 s of frames are
// played in all, so Credits is expected to be active by the report.
Engine.Load<SceneLoader>(new GameObject("Loader"), ("scene", new InfinityEngine.Scene { name = "Credits" }), ("delay", 2f), ("loadOnStart", true));
Flag french = Engine.Load<Flag>(new GameObject("French"), ("language", Language.French));
// Only the Spanish flag has loadNextLevel set, so the active scene is read after each flag click
// to compare the two.
Flag spanish = Engine.Load<Flag>(new GameObject("Spanish"), ("language", Language.Spanish), ("loadNextLevel", true));

Slider music = UI<Slider>("Music");
Slider effects = UI<Slider>("Effects");
Engine.Load<SoundManagerUI>(new GameObject("Sound"), ("musicSlider", music), ("effectSlider", effects));

UI<Canvas>("Canvas").renderMode = RenderMode.ScreenSpaceCamera;
TextEffect.SetBestFit(60);
// Looked up before the tween's own Text is created, so it cannot return that one; the report reads
// TextEffect's zoom-out result from it.
Text label = UnityEngine.Object.FindObjectOfType<Text>();

Image image = UI<Image>("Image");
// Fades alpha from 1 to 0 over 1 s. A tween ends exactly on its end value, so the report expects
// alpha 0.
Engine.Load<ImageInterpolation>(image.gameObject, ("method", "DOFade"), ("startsValue", 1f), ("endsValue", 0f), ("playOnStart", true), ("options", Options(1f)));
Text text = UI<Text>("Text");
// Red to blue over 1 s, ending on pure blue.
Engine.Load<TextInterpolation>(text.gameObject, ("method", "DOColor"), ("startsColor", new Color(1f, 0f, 0f)), ("finalColor", new Color(0f, 0f, 1f)), ("playOnStart", true), ("options", Options(1f)));
SpriteRenderer sprite = UI<SpriteRenderer>("Sprite");
// Picks a colour about every 0.5 s for 2 s.
Engine.Load<SpriteRendererInterpolation>(sprite.gameObject, ("method", "DOPickColor"), ("pickInterval", 0.5f), ("pickDuration", 2f), ("playOnStart", true));
CanvasGroup group = UI<CanvasGroup>("Group");
Engine.Load<CanvasGroupInterpolation>(group.gameObject, ("method", "DOFade"), ("startsValue", 0f), ("endsValue", 1f), ("playOnStart", true), ("options", Options(1f)));
Camera camera = UI<Camera>("Camera");
Engine.Load<CameraInterpolation>(camera.gameObject, ("method", "DOColor"), ("startsColor", new Color(0f, 0f, 0f)), ("finalColor", new Color(0f, 0.5f, 1f)), ("playOnStart", true), ("options", Options(1f)));

Renderer water = UI<Renderer>("Water");
// Scrolls by (1, 0) from the current offset over 2 s, so a start of (0, 0) ends at (1, 0).
Engine.Load<MaterialInterpolation>(water.gameObject, ("method", "DOOffset"), ("offset", new Vector2(1f, 0f)), ("duration", 2f), ("playOnStart", true));
Renderer disco = UI<Renderer>("Disco");
// A new random opaque colour about every half second for 1 s.
Engine.Load<MaterialInterpolation>(disco.gameObject, ("method", "DORandomColor"), ("interval", 0.5f), ("duration", 1f), ("playOnStart", true));

(string, Vector3, Vector3)[] moves = { ("DOMoveLocal", new Vector3(0f, 0f, 0f), new Vector3(0f, 5f, 0f)), ("DOScale", new Vector3(1f, 1f, 1f), new Vector3(2f, 2f, 2f)),
    ("DORotate", new Vector3(0f, 0f, 0f), new Vector3(0f, 90f, 0f)), ("DOShake", new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f)) };
// Filled in the order of moves, so indexes 0 to 3 are the move, scale, rotate and shake targets
// that the report reads.
List<Transform> movers = new List<Transform>();
foreach ((string method, Vector3 from, Vector3 to) in moves)
{
    Transform mover = new GameObject(method).transform;
    // Both vectors are zero for DOShake, so whichever one the component uses as strength, each
    // random offset is zero and that mover stays at its start.
    Engine.Load<TransformInterpolation>(mover.gameObject, ("method", method), ("from", from), ("to", to), ("playOnStart", true), ("options", Options(1f)));
    movers.Add(mover);
}
RectTransform anchor = UI<RectTransform>("Anchor");
// The anchor moves in anchored 3D space from the origin to (100, 50, 0) over 1 s.
Engine.Load<TransformInterpolation>(anchor.gameObject, ("method", "DOMoveAnchor3D"), ("from", new Vector3(0f, 0f, 0f)), ("to", new Vector3(100f, 50f, 0f)), ("playOnStart", true), ("options", Options(1f)));

Rigidbody body = UI<Rigidbody>("Body");
Engine.Load<RigidbodyInterpolation>(body.gameObject, ("method", "DOMove"), ("from", new Vector3(0f, 0f, 0f)), ("to", new Vector3(0f, 0f, 3f)), ("playOnStart", true), ("options", Options(1f)));
Rigidbody2D body2D = UI<Rigidbody2D>("Body2D");
// Turns from 0 to 180 degrees as a plain number lerp, passing 90 at half time.
Engine.Load<RigidbodyInterpolation>(body2D.gameObject, ("method", "DORotate2D"), ("startsRotation", 0f), ("finalsRotation", 180f), ("playOnStart", true), ("options", Options(1f)));

// The play: a first frame starts everything, then the player clicks
Engine.Frame(Frame);
// Shop tab, Options panel and Next are clicked after the first frame, once every component has run
// its start-up.
tabs[1].button.onClick.Invoke();
panels[1].button.onClick.Invoke();
next.onClick.Invoke();
// Each flag's GameObject is expected to carry a Button; its listeners run as soon as Invoke is
// called.
french.GetComponent<Button>().onClick.Invoke();
string afterFrench = SceneManager.GetActiveScene().name;
spanish.GetComponent<Button>().onClick.Invoke();
string afterSpanish = SceneManager.GetActiveScene().name;
// Moves the effects slider; the report then checks SoundManager.EffectVolume.
effects.value = 0.25f;
bool effectDone = false;
// A one-second effect, so the one-second run that follows is long enough for its callback to set
// effectDone.
TextEffect.DoEffect(new Vector3(3f, 3f, 3f), 1f, "Level up!", new Color(1f, 1f, 0f), callback: () => effectDone = true);
Engine.Play(1f, Frame);
// These two Next clicks, after the first, push the slider to its third slide and once past it. The
// report shows which slides are shown and whether Next still is.
next.onClick.Invoke();
next.onClick.Invoke();
yes.onClick.Invoke();
rateButton.onClick.Invoke();
siteButton.onClick.Invoke();
// Read just before rotation is switched off; the 1.5 s run that follows is expected to leave
// _Rotation at this value.
float skyBefore = RenderSettings.skybox.GetFloat("_Rotation");
sky.ToggleSkyboxRotation();
// The same tab and panel are clicked a second time, so the report shows what a repeated click
// leaves.
tabs[1].button.onClick.Invoke();
panels[1].button.onClick.Invoke();
// Brings the played time to about 2.55 s, past the SceneLoader's 2 s delay and every tween's
// duration.
Engine.Play(1.5f, Frame);
// Quit comes last, after both plays, so the report reads the scene as those runs left it.
quitButton.onClick.Invoke();

// Reports activeSelf, the object's own flag, not whether a parent hides it.
string Shown(Transform[] all) => string.Join(", ", Array.ConvertAll(all, t => t.name + (t.gameObject.activeSelf ? " shown" : " hidden")));

Console.WriteLine("AutoRotate: Spinner turned to " + spinner.transform.rotation + " after " + Time.time.ToString("F2") + " s");
Console.WriteLine("SkyboxRotater: _Rotation " + skyBefore.ToString("F1") + ", held at " + RenderSettings.skybox.GetFloat("_Rotation").ToString("F1") + " once toggled off");
// GetRange(1, 2) skips entry 0, the Yes button's address, and keeps the rate and site URLs.
Console.WriteLine("Helper: opened " + string.Join(" and ", Engine.openedURLs.GetRange(1, 2)) + "; quit " + Engine.quitRequested);
Console.WriteLine("MenuBar: " + Shown(Array.ConvertAll(tabs, tab => tab.canvas.transform)) + " (Shop alpha " + tabs[1].canvas.alpha + ")");
Console.WriteLine("MenuManager: " + Shown(Array.ConvertAll(panels, panel => panel.animator.transform)));
Console.WriteLine("SliderManager: " + Shown(slides) + "; Slide 3 at " + ((RectTransform)slides[2]).anchoredPosition3D + "; next button shown " + next.gameObject.activeSelf);
// Uses activeInHierarchy, unlike Shown, so an inactive parent also makes the popup count as
// hidden.
Console.WriteLine("RateUsManager: first launch hidden " + !firstPopup.gameObject.activeInHierarchy + "; second launch prompted, Yes opened " + Engine.openedURLs[0] + ", popup alpha " + popup.alpha);
Console.WriteLine("SceneLoader: active scene " + SceneManager.GetActiveScene().name + " after the 2 s delay");
Console.WriteLine("Flag: language " + ISILocalization.CurrentLanguage + "; scene after French " + afterFrench + ", after Spanish " + afterSpanish);
Console.WriteLine("SoundManagerUI: music slider started at " + music.value + "; effect volume kept " + SoundManager.EffectVolume);
Console.WriteLine("TextEffect: \"" + label.text + "\" zoomed to " + label.transform.localScale + ", alpha " + label.color.a + ", callback called " + effectDone);
ScoreManager.Set("Score", 120);
// 120 plus 30 makes 150, which is then offered as the best score; 10 is offered after it, below
// 150.
ScoreManager.IncreaseValueOf("Score", 30);
bool best = ScoreManager.SetIFBestScore("BestScore", ScoreManager.Get("Score"));
Console.WriteLine("ScoreManager: score " + ScoreManager.Get("Score") + ", new best " + best + ", lower best refused " + !ScoreManager.SetIFBestScore("BestScore", 10));
R2.integers.TotalScore.Value = 150;
R2.bools.IsShowTutorial.Value = true;
Console.WriteLine("R2: TotalScore " + R2.integers.TotalScore.Value + ", IsShowTutorial " + R2.bools.IsShowTutorial.Value);
// The options arrive as one comma-separated string; Initialize picks one by its text, and the
// report prints its index.
EnumAttribute quality = new EnumAttribute("Low,Medium,High");
quality.Initialize("High");
Console.WriteLine("EnumAttribute: options " + string.Join("/", quality.DisplayedOptions) + ", High at index " + quality.index);
// The 1 s tweens have ended, so image alpha 0, blue text, group alpha 1 and a (0, 0.5, 1) camera
// are expected; the sprite's colour is a random pick.
Console.WriteLine("Interpolations: image alpha " + image.color.a + ", text " + text.color + ", sprite " + sprite.color + ", group alpha " + group.alpha + ", camera " + camera.backgroundColor);
Console.WriteLine("MaterialInterpolation: water offset " + water.material.GetTextureOffset("_MainTex") + ", disco colour " + disco.material.GetColor("_Color"));
Console.WriteLine("TransformInterpolation: position " + movers[0].localPosition + ", scale " + movers[1].localScale + ", rotation " + movers[2].rotation + ", shaken back to " + movers[3].localPosition + ", anchor " + anchor.anchoredPosition3D);
Console.WriteLine("RigidbodyInterpolation: body at " + body.position + ", 2D body turned to " + body2D.rotation);
