using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts an empty scene, makes the objects that a scene would hold, and drives the game's
/// scripts with frames and input through the engine stand-in, as the example host does.
/// </summary>
public class JobTests
{
    public JobTests() => Engine.NewScene();

    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    static void Frames(int count, float seconds = 1)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(seconds);
    }

    [Fact]
    public void LogoLoadsLevelOneAfterSixSeconds()
    {
        Add<logo>("logo");
        Frames(5);
        Assert.Empty(Engine.log);
        Frames(2);
        Assert.Equal(new[] { "level 1 loaded" }, Engine.log);
    }
}
