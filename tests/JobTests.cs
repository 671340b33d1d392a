using System.Collections.Generic;
using System.Linq;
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

    static GameObject Thing(string name, string tag, float z)
    {
        var thing = new GameObject(name) { tag = tag };
        thing.AddComponent<Collider>();
        thing.transform.position = new Vector3(0, 0, z);
        return thing;
    }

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

    [Fact]
    public void DiskManagerPlacesOneDiskAtEitherSpawnPoint()
    {
        var places = new HashSet<float>();
        for (int i = 0; i < 40; i++)
        {
            Engine.NewScene();
            Thing("spawn", "DiskSapwn", 1);
            Thing("spawn", "DiskSapwn", 2);
            var disk = Thing("Disk", "Disk", 0);
            disk.SetActive(false);
            var manager = Add<DiskManager>("DiskManager");
            manager.originle = new[] { disk };
            Frames(1);
            places.Add(Assert.Single(GameObject.FindGameObjectsWithTag("Disk")).transform.position.z);
            Assert.NotNull(manager.GetComponent<DiskPickup>());
        }
        Assert.Equal(new float[] { 1, 2 }, places.OrderBy(z => z));
    }
}
