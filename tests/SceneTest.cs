using System;
using System.IO;
using InfinityEngine.Interpolations;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a reset engine; the tests share its static state, so they run one at a time.
/// </summary>
public abstract class SceneTest
{
    protected const float Frame = 0.25f;

    protected SceneTest()
    {
        Engine.Reset();
    }

    protected static void Play(float seconds)
    {
        Engine.Play(seconds, Frame);
    }

    protected static T UI<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static InterpolationOptions Options(float duration)
    {
        return new InterpolationOptions { duration = duration };
    }

    protected static void AssertClose(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.ToString(), actual.ToString());
    }

    protected static void AssertClose(Quaternion expected, Quaternion actual)
    {
        Assert.Equal(expected.ToString(), actual.ToString());
    }

    /// <summary>
    /// What the engine's log printed while the action ran.
    /// </summary>
    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
