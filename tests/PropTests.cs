/*
 * Tests the chapter-one props by building a fresh scene "1", placing objects with Make, attaching
 * and setting components through Add, and then stepping the engine with Host frames. Input arrives
 * in two ways: as a string passed to a frame, or as a Touch that begins at (0,5), where each touch
 * test places its Use_B object. Results are read from activeSelf, from clones found by their
 * "(Clone)" names, and from Unity's null equality, which is true for a destroyed object.
 */
using UnityEngine;
using Xunit;
using static Scenes;
using static ItemScenes;

public class PropTests
{
    [Fact]
    public void UseTogglesDrawerSwitchPictureAndATouchTogglesOnce()
    {
        // Fresh deletes every PlayerPrefs key before starting the scene, so saves from an earlier
        // test cannot change these results.
        Fresh("1");
        Playeritemeffect pe = Hero(out _);
        GameObject on = Make("on"), lamp = Make("lamp"), pic = Make("pic"), fan = Make("fan");
        // The drawer, switch and poster all sit at the origin with the hero, so a single "u" frame
        // reaches all three; the fan box at x=20 is out of reach until the hero moves there.
        Make("drawer", collider: true).Add<deskdrawer>(d => { d.deskon = on; d.deskoff = Make("off"); });
        Make("switch", collider: true).Add<somethingactive>(s => { s.thething = lamp; s.loop = true; });
        Make("poster", collider: true).Add<picture>(s => s.pictureObject = pic);
        Make("fanbox", 20, 0, collider: true).Add<someactive2>(s => s.thething = fan);
        Make("Use_B", 0, 5, collider: true);
        Host.Frame();
        Host.Frame("u");
        Assert.True(on.activeSelf && lamp.activeSelf && pic.activeSelf);
        // Before the second use there is a frame with no input; the second use then turns all
        // three off again.
        Host.Frame();
        Host.Frame("u");
        Assert.False(on.activeSelf || lamp.activeSelf || pic.activeSelf);

        pe.MoveTo(20);
        Host.Frame();
        // The touch begins at (0,5), which is Use_B's position.
        var use = new Touch { phase = TouchPhase.Began, position = new Vector3(0, 5, 0) };
        Host.TouchFrame(use);
        Host.Frame();
        Assert.True(fan.activeSelf);
        // A second touch with the same Touch value twenty frames later still leaves the fan on.
        Host.Frames(20);
        Host.TouchFrame(use);
        Host.Frames(2);
        Assert.True(fan.activeSelf);
    }

    [Fact]
    public void UseSpawnsADiscOnceAndTheOpenedDrawerDropsItsItem()
    {
        Fresh("1");
        Hero(out _);
        Make("shelf", collider: true).Add<DiscDropper>(d => d.disc1 = Prefab("disc3"));
        deskdrawer drawer = Box("drawer", 0);
        // The note is dropped only once the drawer's deskon object is shown, so it is absent until
        // the "u" frame.
        Make("drop").Add<dropsomething>(d => { d.buttom = drawer.deskon; d.item = Prefab("note"); d.itactive = false; });
        GameObject once = Make("once", collider: true);
        once.Add<someinstantiate>(s => { s.some = Prefab("ghostly"); s.onetime = true; });
        Make("spring", collider: true).Add<someinstantiate>(s => s.some = Prefab("bubble"));
        Make("echo", collider: true).Add<triggervoid>(t => t.somevoid = Prefab("sound"));
        Host.Frame();
        // The sound clone exists after the first frame with no input.
        Assert.NotNull(GameObject.Find("sound(Clone)"));
        Assert.Null(GameObject.Find("note(Clone)"));
        Host.Frame("u");
        // Renaming the first disc and bubble makes the later Find calls match only new clones; if
        // the two extra "u" frames spawned again, "disc3(Clone)" would be found and the asserts
        // would fail.
        GameObject.Find("disc3(Clone)").name = "first";
        GameObject.Find("bubble(Clone)").name = "first";
        Assert.NotNull(GameObject.Find("note(Clone)"));
        Assert.NotNull(GameObject.Find("ghostly(Clone)"));
        // The spawner with onetime set has destroyed its own object after its first spawn, so the
        // destroyed object compares equal to null.
        Assert.True(once == null);
        Host.Frames(2, "u");
        Assert.Null(GameObject.Find("disc3(Clone)"));
        Assert.Null(GameObject.Find("bubble(Clone)"));
    }

    [Fact]
    public void SwitchesAutoCloseFromEachOpeningAndAnObjectArrivingTogglesOnce()
    {
        Fresh("1");
        Hero(out _);
        GameObject lamp = Make("lamp"), fan = Make("fan"), gate = Make("gate");
        Make("switch", collider: true).Add<somethingactive>(s => { s.thething = lamp; s.loop = s.autoclose = true; s.autoclosetime = 1; });
        Make("fanbox", collider: true).Add<someactive2>(s => { s.thething = fan; s.loop = s.autoclose = true; s.autoclosetime = 1; });
        // With othertrigger set, this plate reacts to the crate's Rigidbody arriving at x=20
        // without the hero, and three frames later the gate is still on.
        Make("plate", 20, collider: true).Add<somethingactive>(s => { s.thething = gate; s.loop = s.othertrigger = true; });
        Make("crate", 20, collider: true).AddComponent<Rigidbody>();
        Make("Use_B", 0, 5, collider: true);
        var use = new Touch { phase = TouchPhase.Began, position = new Vector3(0, 5, 0) };
        Host.Frames(3);
        Assert.True(gate.activeSelf);
        // Each touch is followed by thirty frames. After the three rounds, lamp and fan are both
        // on, and twenty-five more frames with no touch turn both off on their own.
        for (int i = 0; i < 3; i++)
        {
            Host.TouchFrame(use);
            Host.Frames(30);
        }
        Assert.True(lamp.activeSelf && fan.activeSelf);
        Host.Frames(25);
        Assert.False(lamp.activeSelf || fan.activeSelf);
    }

    [Fact]
    public void DoorSoundPickupGateIllusionAndRespawnReact()
    {
        Fresh("1");
        Playeritemeffect pe = Hero(out _);
        GameObject door = Make("door", collider: true), coin = Make("coin", 3, 0, collider: true);
        Animator an = door.Add<Animator>();
        door.Add<outsidebuidedoor>(d => d.vois = door);
        AudioSource amb = Make("amb", collider: true).Add<AudioSource>();
        amb.gameObject.Add<AmbientSoundTrigger>();
        coin.Add<ItemPickup>(i => i.itemnumb = 1);
        Make("watch").Add<somediesomelife>(s => { s.diename = "coin"; s.lifename = "spark(Clone)"; s.somelife = Prefab("spark"); });
        GameObject gate = Make("gate", collider: true), fog = Make("fog");
        // The gate stays after the first use and is destroyed only after hasKey1 is set.
        gate.Add<ceshi>(c => { c.player = pe; c.playeraniame = Make("walker").Add<Animator>(); });
        fog.Add<illusion>(i => i.time = 1);
        Host.Frame();
        Assert.Equal(1, an.GetInteger("close"));
        Assert.True(amb.isPlaying);
        Host.Frame("u");
        Assert.True(gate != null);
        pe.hasKey1 = true;
        Host.Frame("u");
        Assert.True(gate == null);

        // Moving the hero to x=3 brings it onto the coin, so the coin is destroyed and the watcher
        // spawns a spark at the coin's x of 3. The spark is still present after fifty frames and
        // gone after sixty more.
        pe.MoveTo(3);
        Host.Frames(2);
        Assert.Equal(0, an.GetInteger("close"));
        Assert.True(coin == null);
        Assert.Equal(3, GameObject.Find("spark(Clone)").transform.position.x);
        Host.Frames(50);
        Assert.True(fog == null);
        Assert.NotNull(GameObject.Find("spark(Clone)"));
        Host.Frames(60);
        Assert.Null(GameObject.Find("spark(Clone)"));
    }

    [Fact]
    public void CameraFollowsAndEffectsMoveToTheirEnds()
    {
        Fresh("1");
        Hero(out player p);
        p.speed = 5;
        p.Camera1.gameObject.Add<camera>(c => c.player = p.gameObject);
        // The cloud moves right at speed 50 and is destroyed once it reaches the finish at (3,10).
        // The rope is expected to settle between y 3.5 and 4, above its finish at (10,3).
        GameObject cloud = Make("cloud", 0, 10, collider: true), rope = Make("rope", 10, 6, collider: true);
        cloud.Add<Rigidbody>();
        cloud.Add<move>(m => { m.speed = 50; m.right = true; });
        Make("finish", 3, 10, collider: true);
        rope.Add<Rigidbody>();
        rope.Add<movestring2>(m => m.speed = 0.1f);
        Make("finish", 10, 3, collider: true);
        // The fly is expected to end exactly on its target point's x of 1.
        stringfly fly = Make("fly", 0, 20).Add<stringfly>(s => { s.point = Make("to", 1, 20); s.speed = 10; });
        GameObject one = Make("one"), two = Make("two");
        Make("show").Add<scearpic>(s =>
        {
            s.pictureOne = one; s.pictureTwo = two; s.pictureThree = Make("three");
            s.point = 0.5f; s.point2 = s.point3 = 9;
        });
        // After twenty "d" frames the second picture is still hidden; after ten more, it shows and
        // the first is hidden.
        Host.Frames(20, "d");
        Assert.False(two.activeSelf);
        Host.Frames(10, "d");
        Assert.True(two.activeSelf && !one.activeSelf);
        Vector3 at = p.transform.position, view = p.Camera1.transform.position;
        Assert.True(at.x > 2.9f && view.x == at.x && view.z == -10);
        Assert.True(cloud == null);
        Assert.Equal(1, fly.transform.position.x);
        Assert.InRange(rope.transform.position.y, 3.5f, 4);
    }
}
