/*
 * Every test builds its scene by hand from the game's scripts and Engine objects, runs it with
 * Engine.Frame, and then checks the lines that Debug.Log gathered in Engine.log, the drawn text or
 * the fields of the scripts. Engine, Time and GameObject keep their state in static fields, so
 * tests must not overlap: the assembly attribute turns off parallel runs, and the constructor
 * clears the state before each test. The helpers (Thing, Frames, Press, Camera, Menu, Pickup,
 * Hunter) build the usual pieces. A caller sets input fields before the frames that should see
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts an empty scene, makes the objects that a scene would hold, and drives the game's
/// scripts with frames and input through the engine stand-in, as the example host does.
/// </summary>
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for every test, so this runs NewScene before each one. That
    /// clears objects, invokes, log, clock, input, time scale and screen size left by the previous
    /// test.
    /// </summary>
    public JobTests() => Engine.NewScene();

    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// The Collider keeps its default radius of 0.5 and sits on the z axis, so a ray from the
    /// origin along +z enters it at z - 0.5. For example, a thing at z = 7 is hit at 6.5.
    /// </summary>
    static GameObject Thing(string name, string tag, float z)
    {
        var thing = new GameObject(name) { tag = tag };
        thing.AddComponent<Collider>();
        thing.transform.position = new Vector3(0, 0, z);
        return thing;
    }

    /// <summary>
    /// With the time scale at 1, count frames of 1 s move the clock forward by count seconds.
    /// </summary>
    static void Frames(int count, float seconds = 1)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame(seconds);
    }

    /// <summary>
    /// The key is down for this one 0.5 s frame only, because Frame sets pressed back to None at
    /// its end.
    /// </summary>
    static void Press(KeyCode key)
    {
        Engine.pressed = key;
        Engine.Frame(0.5f);
    }

    /// <summary>A Main Camera at the origin facing +z, the mouse at the screen's centre.</summary>
    static void Camera(bool held)
    {
        // NewScene sets the screen to 1024x768, so (512, 384) is its centre. With the camera at
        // the origin and no rotation, ScreenPointToRay there points along (0, 0, 1).
        Add<Camera>("Main Camera").tag = "MainCamera";
        Engine.mouse = new Vector3(512, 384, 0);
        Engine.held = held;
    }

    [Theory]
    [InlineData(typeof(logo), "level 1 loaded")]
    [InlineData(typeof(headphone), "level 2 loaded")]
    public void IntroLoadsItsLevelAfterSixSeconds(System.Type script, string level)
    {
        new GameObject("intro").AddComponent(script);
        // Five 1 s frames log nothing, and the sixth logs only the level line, so the load happens
        // between 5 s and 6 s of the clock.
        Frames(5);
        Assert.Empty(Engine.log);
        Frames(1);
        Assert.Equal(new[] { level }, Engine.log);
    }

    [Fact]
    public void LoadingCountsTenPercentASecondThenLoadsLevelThree()
    {
        var loading = Add<loading>("loading");
        loading.loadingtext = Add<Text>("loadingtext");
        // Each 1 s frame adds ten percent: "10%" after one frame, "90%" after nine, and the level
        // loads on the tenth.
        Frames(1);
        Assert.Equal("10%", loading.loadingtext.text);
        Frames(8);
        Assert.Equal("90%", loading.loadingtext.text);
        Assert.Empty(Engine.log);
        Frames(1);
        Assert.Equal(new[] { "level 3 loaded" }, Engine.log);
    }

    /// <summary>
    /// Returns dynamic so that tests can call the same members on whichever menu class they pass
    /// in. The three calls run in this order, so the log always begins with load, quit, then the
    /// panel swap.
    /// </summary>
    static dynamic Menu(System.Type script)
    {
        dynamic menu = new GameObject("menu").AddComponent(script);
        menu.mainMenu = new GameObject("mainMenu").transform;
        menu.optionsMenu = new GameObject("optionsMenu").transform;
        menu.LoadScene("Hospital");
        menu.QuitGame();
        menu.OptionsMenu(true);
        return menu;
    }

    [Fact]
    public void LevelManagerLoadsQuitsAndSwapsPanels()
    {
        Menu(typeof(LevelManager)).OptionsMenu(false);
        // SetActive logs its first call even when it sets false, because shown starts unset. Each
        // OptionsMenu call therefore logs one panel shown and the other hidden.
        Assert.Equal(new[] { "level Hospital loaded", "quit", "optionsMenu shown", "mainMenu hidden", "optionsMenu hidden", "mainMenu shown" }, Engine.log);
    }

    [Theory]
    [InlineData(typeof(PAUSE))]
    [InlineData(typeof(backpause))]
    public void PauseMenuFreezesTimeWhileOptionsShow(System.Type script)
    {
        var menu = Menu(script);
        // The time scale setter logs only when the value changes, so each switch gives one "time
        // scale" line.
        Assert.Equal(0, Time.timeScale);
        menu.OptionsMenu(false);
        Assert.Equal(new[] { "level Hospital loaded", "quit", "optionsMenu shown", "mainMenu hidden", "time scale 0", "optionsMenu hidden", "mainMenu shown", "time scale 1" }, Engine.log);
    }

    [Fact]
    public void SwithPauseTakesEffectOnTheNextFrame()
    {
        var ui = Add<UI>("UI");
        ui.pausePanel = new GameObject("pausePanel");
        // The first frame logs "pausePanel hidden". The scale stays 1 right after SwithPause and
        // changes only after the next frame, when the panel shows.
        Frames(1);
        ui.SwithPause();
        Assert.Equal(1, Time.timeScale);
        Frames(1);
        Assert.True(ui.pausePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        ui.SwithPause();
        Frames(1);
        Assert.Equal(new[] { "pausePanel hidden", "time scale 0", "pausePanel shown", "time scale 1", "pausePanel hidden" }, Engine.log);
    }

    [Fact]
    public void EscapeShowsThenHidesTheMenu()
    {
        Add<BACKQUIT>("BACKQUIT").menu = new GameObject("menu");
        // Each Press is its own frame. The first Escape shows the menu, and the one after the idle
        // frame hides it.
        Press(KeyCode.Escape);
        Frames(1);
        Press(KeyCode.Escape);
        Assert.Equal(new[] { "menu shown", "menu hidden" }, Engine.log);
    }

    [Fact]
    public void EscapeQuitsAfterTheCoolDownIgnoringPressesMeanwhile()
    {
        Add<realexit>("realexit");
        // The two presses bring the clock to 1 s with nothing logged. After four 0.5 s frames the
        // clock is at 3 s, and the log must hold exactly one "quit", so the second press gave no
        // quit of its own.
        Press(KeyCode.Escape);
        Press(KeyCode.Escape);
        Assert.Empty(Engine.log);
        Frames(4, 0.5f);
        Assert.Equal(new[] { "quit" }, Engine.log);
    }

    [Fact]
    public void GraphicPresetsSetQualityLevelsZeroToFive()
    {
        var graphic = Add<GRAPHIC>("GRAPHIC");
        graphic.LOW();
        graphic.MEDIUM();
        graphic.HIGH();
        graphic.VERYHIGH();
        graphic.HIGHHIGH();
        graphic.ULTRAHIGH();
        // Enumerable.Range(0, 6) gives "quality level 0" up to "quality level 5", one for each
        // preset in call order.
        Assert.Equal(Enumerable.Range(0, 6).Select(i => "quality level " + i), Engine.log);
    }

    [Fact]
    public void SceneButtonsLoadTheirLevels()
    {
        // Starting at 0 makes the first restore to 1 show up in the log. Because only changes are
        // logged, "time scale 1" appears once, even though more buttons run after it. The argument
        // 7 is passed, yet the expected levels do not include 7.
        Time.timeScale = 0;
        Add<start>("start").ChangeToScence(7);
        Add<RESTART>("RESTART").ChangeToScence(7);
        Add<nexts>("nexts").ToEscape();
        var over = Add<gameover>("gameover");
        over.retry();
        over.main();
        var escape = Add<ESCAPE>("ESCAPE");
        escape.retry(7);
        escape.exit(7);
        Assert.Equal(new[] { "time scale 0", "level 2 loaded", "level 3 loaded", "time scale 1", "level 5 loaded", "level 2 loaded", "level 1 loaded", "level 2 loaded", "level 1 loaded" }, Engine.log);
    }

    [Fact]
    public void MoreGameOpensTheStorePage()
    {
        Add<MOREGAME>("MOREGAME").moroegame();
        // Assert.Single requires exactly one log line and returns it for the prefix check.
        Assert.StartsWith("opened https://play.google.com/store/apps/developer?id=", Assert.Single(Engine.log));
    }

    [Fact]
    public void ScreenResolutionSetsFullScreen720p()
    {
        Add<screenresolution>("screenresolution");
        // One frame runs Awake and Start, which is enough for scripts that act only at start.
        Frames(1);
        Assert.Equal(new[] { "resolution 1280x720 full screen" }, Engine.log);
    }

    [Fact]
    public void TimeRestoresNormalSpeedAtStart()
    {
        Time.timeScale = 0;
        Add<time>("time");
        Frames(1);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HeldClickOpensThenClosesTheDoorIgnoringClicksWhileItPlays()
    {
        // The button stays held for all five 0.5 s frames, and the door at z = 5 lies on the
        // centre ray. A played clip counts as playing for 1 s of clock, so only open, close, open
        // can start in these 2.5 s.
        Camera(held: true);
        Add<InputHandler>("InputHandler");
        var door = Thing("Door", "Untagged", 5);
        door.AddComponent<Animation>();
        door.AddComponent<Door>();
        Frames(2, 0.5f);
        Assert.Equal(new[] { "Door plays DoorOpen" }, Engine.log);
        Frames(3, 0.5f);
        Assert.Equal(new[] { "Door plays DoorOpen", "Door plays DoorClose", "Door plays DoorOpen" }, Engine.log);
    }

    [Fact]
    public void DiskManagerPlacesOneDiskAtEitherSpawnPoint()
    {
        var places = new HashSet<float>();
        // The scene is built 40 times, and the z values seen must be exactly {1, 2}, so each spawn
        // point has to be used at least once.
        for (int i = 0; i < 40; i++)
        {
            // The constructor ran only once, so each round clears the previous round's objects
            // itself.
            Engine.NewScene();
            Thing("spawn", "DiskSapwn", 1);
            Thing("spawn", "DiskSapwn", 2);
            var disk = Thing("Disk", "Disk", 0);
            // The template disk is inactive, and FindGameObjectsWithTag sees only active objects.
            // The Single below therefore counts only a disk that the manager shows or places.
            disk.SetActive(false);
            var manager = Add<DiskManager>("DiskManager");
            manager.originle = new[] { disk };
            Frames(1);
            places.Add(Assert.Single(GameObject.FindGameObjectsWithTag("Disk")).transform.position.z);
            Assert.NotNull(manager.GetComponent<DiskPickup>());
        }
        Assert.Equal(new float[] { 1, 2 }, places.OrderBy(z => z));
    }

    static DiskPickup Pickup(float distance)
    {
        // The button is up during the first frame, so Start runs without a click. It is held from
        // the test's next frame on, and a Soundtrack-tagged source is there for the script to
        // find.
        Camera(held: false);
        Add<AudioSource>("Soundtrack").tag = "Soundtrack";
        Thing("Disk", "Disk", distance);
        var pickup = Add<DiskPickup>("DiskPickup");
        Frames(1);
        Engine.held = true;
        return pickup;
    }

    [Fact]
    public void ClickTakesADiskWithinSevenUnits()
    {
        var pickup = Pickup(7);
        Frames(1);
        Assert.Equal(1, pickup.pagenumber);
        // LoadLevel only marks the scene; its objects go at the end of the frame, so the text
        // drawn in that frame still appears, after the level line.
        Assert.Equal(new[] { "Soundtrack plays pick", "level 4 loaded", "text \" Disk 1 / 3\"" }, Engine.log);
    }

    [Fact]
    public void DiskBeyondSevenUnitsOrNotTaggedDiskIsNotTaken()
    {
        // At 8 the ray enters at 7.5, beyond reach. The disk is then untagged and moved to z = 3,
        // and it is still not taken. The bool conversion of Assert.True(disk) checks that it was
        // not destroyed.
        var pickup = Pickup(8);
        Frames(1);
        var disk = GameObject.FindWithTag("Disk");
        disk.tag = "Untagged";
        disk.transform.position = new Vector3(0, 0, 3);
        Frames(1);
        Assert.True(disk);
        Assert.Equal(0, pickup.pagenumber);
        Assert.Empty(Engine.log);
    }

    [Fact]
    public void DiskLabelHidesAfterThreeSeconds()
    {
        var pickup = Pickup(3);
        // Setting the count to 1 makes the taken disk read 2 / 3.
        pickup.pagenumber = 1;
        Frames(1);
        Engine.held = false;
        Frames(2);
        // Engine.text holds the previous frame's drawn text. The label drawn in the taking frame
        // is still drawn two frames later and is gone after one more, three frames of 1 s in all.
        Assert.Equal(new[] { " Disk 2 / 3" }, Engine.text);
        Frames(1);
        Assert.Empty(Engine.text);
    }

    /// <summary>
    /// The target is a new object at the origin, so the ai starts z units from it on the z axis.
    /// </summary>
    static ai Hunter(float z, float phase2Distance)
    {
        var hunter = Add<ai>("ai");
        hunter.target = new GameObject("target").transform;
        hunter.distance = 5;
        hunter.phase2Distance = phase2Distance;
        hunter.transform.position = new Vector3(0, 0, z);
        return hunter;
    }

    [Fact]
    public void AiTrailsTheTargetThenChargesOnAFixedHeading()
    {
        var hunter = Hunter(-20, 2);
        hunter.transform.position = new Vector3(3, 0, -20);
        Frames(100, 0.1f);
        // After ten seconds of 0.1 s frames, the ai starting at (3, 0, -20) is on the axis at z =
        // -5, the set distance of 5 from the target.
        Assert.Equal(0, hunter.transform.position.x, 0.1);
        Assert.Equal(-5, hunter.transform.position.z, 0.01);
        // A phase2Distance of 6 is larger than the current distance of 5. After one frame the
        // target moves aside, yet the next second carries the ai straight to z = 15 on the old
        // heading.
        hunter.phase2Distance = 6;
        Frames(1);
        hunter.target.position = new Vector3(4, 0, 5);
        Frames(1);
        Assert.Equal(0, hunter.transform.position.x, 0.5);
        Assert.Equal(15, hunter.transform.position.z, 0.5);
    }

    [Fact]
    public void AiHoldsStillWhileTheLineToItsTargetIsBlocked()
    {
        var hunter = Hunter(-20, 2);
        // The wall's collider at z = -10 lies between the ai at -20 and the target at the origin.
        // Its position must stay exactly unchanged over the five frames.
        Thing("wall", "wall", -10);
        Frames(5);
        Assert.Equal(-20, hunter.transform.position.z);
        // This last frame has no assertion and checks only that a null target throws nothing.
        hunter.target = null;
        Frames(1);
    }

    [Fact]
    public void MonsterAnimationAttacksOnTriggerEnterAndWalksOnExit()
    {
        var monster = Add<animation>("monster").gameObject;
        monster.AddComponent<Animation>();
        var player = Add<Collider>("Player");
        // SendMessage passes the Player collider to each behaviour's method, as a trigger contact
        // would.
        monster.SendMessage("OnTriggerEnter", player);
        monster.SendMessage("OnTriggerExit", player);
        Assert.Equal(new[] { "monster plays attack", "monster plays walk" }, Engine.log);
    }

    [Fact]
    public void BreathPlaysItsSoundOnTriggerEnter()
    {
        var breath = Add<breath>("breath");
        breath.gameObject.AddComponent<AudioSource>();
        breath.Sound = new AudioClip { name = "breathing" };
        breath.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Player"));
        Assert.Equal(new[] { "breath plays breathing" }, Engine.log);
    }

    [Fact]
    public void MonsterCtrlFindsThePlayerAndItsNavMeshAgentAtStart()
    {
        var player = new GameObject("Player") { tag = "Player" };
        var monster = Add<MonsterCtrl>("monster");
        var agent = monster.gameObject.AddComponent<NavMeshAgent>();
        Frames(1);
        // playerTr and nvAgent are non-public, so they are read through reflection.
        object Field(string name) => typeof(MonsterCtrl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(monster);
        Assert.Same(player.transform, Field("playerTr"));
        Assert.Same(agent, Field("nvAgent"));
    }

    [Fact]
    public void SoundLibraryGivesAClipOfTheGroupOrNullForAnUnknownName()
    {
        var library = Add<SoundLibrary>("SoundLibrary");
        var steps = new[] { new AudioClip { name = "step1" }, new AudioClip { name = "step2" } };
        library.soundGroups = new[] { new SoundLibrary.SoundGroup { groupID = "steps", group = steps } };
        // One frame runs the library's start-up before any lookup. The group holds two clips, so
        // the test accepts either one.
        Frames(1);
        Assert.Contains(library.GetClipFromName("steps"), steps);
        Assert.Null(library.GetClipFromName("scream"));
    }

    [Theory]
    [InlineData(typeof(INTERS), "interstitial shown")]
    [InlineData(typeof(INTERSTITIAL), "interstitial shown")]
    [InlineData(typeof(InterBanner), "banner shown at Top", "interstitial shown")]
    public void AdsShowOnceLoaded(System.Type script, params string[] shown)
    {
        new GameObject("ads").AddComponent(script);
        Frames(2);
        Assert.Equal(shown, Engine.log);
    }
}
