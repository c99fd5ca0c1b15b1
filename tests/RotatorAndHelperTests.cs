/*
 * Tests AutoRotate, SkyboxRotater and Helper against values the engine records.
 */
using InfinityEngine;
using UnityEngine;
using Xunit;

public class RotatorAndHelperTests : SceneTest
{
    [Fact]
    public void AutoRotateTurnsByRotationTimesSpeedEachSecondOnlyWhileRotating()
    {
        // An axis of (0,1,0) times speed 90 turns 90 degrees per second; the idle rotator, without
        // rotate, stays at identity.
        AutoRotate spinner = Engine.Load<AutoRotate>(new GameObject("Spinner"), ("rotation", new Vector3(0f, 1f, 0f)), ("speed", 90f), ("rotate", true));
        AutoRotate idle = Engine.Load<AutoRotate>(new GameObject("Idle"), ("rotation", new Vector3(0f, 1f, 0f)), ("speed", 90f));
        Play(1f);
        AssertClose(Quaternion.Euler(new Vector3(0f, 90f, 0f)), spinner.transform.rotation);
        AssertClose(Quaternion.identity, idle.transform.rotation);
    }

    [Fact]
    public void SkyboxAngleFollowsTimeWhileRotatingAndTheToggleFlipsIt()
    {
        // A fresh skybox material gives the rotater a _Rotation value to write.
        RenderSettings.skybox = new Material();
        SkyboxRotater sky = Engine.Load<SkyboxRotater>(new GameObject("Sky"), ("rotate", true), ("RotationPerSecond", 10f));
        Play(2f);
        Assert.Equal(20f, RenderSettings.skybox.GetFloat("_Rotation"));
        sky.ToggleSkyboxRotation();
        Play(1f);
        Assert.Equal(20f, RenderSettings.skybox.GetFloat("_Rotation"));
        sky.ToggleSkyboxRotation();
        Play(0.5f);
        // The angle follows the whole 3.5 seconds played, 3.5 × 10 = 35, not just the 2.5 seconds
        // spent rotating, which would give 25.
        Assert.Equal(35f, RenderSettings.skybox.GetFloat("_Rotation"));
    }

    [Fact]
    public void HelperOpensTheStorePageOfAPackageAPageAndQuits()
    {
        // Added directly, with no fields to load.
        Helper helper = new GameObject("Helper").AddComponent<Helper>();
        helper.OpenAndroidMarketUrl("com.example.game");
        helper.OpenUrl("https://example.com");
        helper.Quit();
        Assert.Equal(new[] { "market://details?id=com.example.game", "https://example.com" }, Engine.openedURLs);
        Assert.True(Engine.quitRequested);
    }
}
