/*
 * Tests chapter one's item scripts by driving Host frame by frame. ItemScenes.Hero builds the
 * player with its prompt, its item effect, the charm and disc models, two drawer music boxes and a
 * camera at z -10. Box builds one drawer with on and off models. Each test starts from Fresh("1"),
 * adds the objects its case needs, steps frames with keys and checks what is active, destroyed,
 * cloned or loaded. MoveTo moves a component's object to (x, y, 0).
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;
using static ItemScenes;

/// <summary>Chapter one's player with what its scripts' Start/Update look up.</summary>
static class ItemScenes
{
    /// <summary>"player" tagged Player at (x, 0): player, its prompt (remind1) and Playeritemeffect
    /// with its charm and disc models, music boxes "musicbox" (x 50) and "musicbox2" (x 60) and a
    /// touch camera at z -10.</summary>
    public static Playeritemeffect Hero(out player p, float x = 0)
    {
        GameObject o = Make("player", x, 0, "Player"), c = Make("clothes"), cam = Make("camera");
        c.Add<Renderer>();
        var clothes = c.Add<ClothesToggleOne>();
        cam.transform.position = new Vector3(0, 0, -10);
        p = o.Add<player>(q =>
        {
            q.itemUi = Make("panel").Add<Animator>();
            // All five clothing slots share one ClothesToggleOne on a single object.
            q.clothing1 = q.clothing2 = q.clothing3 = q.clothing4 = q.clothing5 = clothes;
            q.adpic = Make("adpic");
            q.Camera1 = cam.Add<Camera>();
        });
        remind1 rem = o.Add<remind1>(r => r.thething = Make("prompt"));
        // These models are made active under these names because the tests look them up again with
        // GameObject.Find, which skips inactive objects.
        foreach (string n in new[] { "fuzhou1", "fuzhou2", "disc", "disc2" }) Make(n);
        return o.Add<Playeritemeffect>(e =>
        {
            e.rem = rem;
            e.get = Prefab("get");
            e.music1 = Prefab("music1").Add<AudioSource>();
            e.music2 = Prefab("music2").Add<AudioSource>();
            // Both music points are the player object itself.
            e.musicpoint = e.musicpoint2 = o;
            e.musicbox = Box("musicbox", 50);
            e.musicbox2 = Box("musicbox2", 60);
        });
    }

    public static deskdrawer Box(string name, float x) =>
        Make(name, x, 0, collider: true).Add<deskdrawer>(d => { d.deskon = Make(name + "on"); d.deskoff = Make(name + "off"); });

    /// <summary>
    /// The target's z is always set to 0 and y defaults to 0.
    /// </summary>
    public static void MoveTo(this Component c, float x, float y = 0) => c.transform.position = new Vector3(x, y, 0);
}

public class ItemTests
{
    [Fact]
    public void CarkeyIsPickedUpShownAndLeftOutOfTheNextScene()
    {
        Fresh("1");
        Playeritemeffect pe = Hero(out _);
        GameObject key = Make("carkey", 0, 0, "item"), icon = Make("icon"), prompt = pe.rem.thething;
        Make("bar").Add<itembox>(b =>
        {
            b.player = pe; b.carkey = icon; b.disc = Make("d"); b.crowbar = Make("c"); b.leling = Make("l");
            b.key1 = Make("k"); b.card302 = Make("3"); b.cardgate = Make("g"); b.oil = Make("o");
        });
        Host.Frame();
        // The player starts on the key, so the first frame should show the prompt while the item
        // icon stays hidden.
        Assert.True(prompt.activeSelf);
        Assert.False(icon.activeSelf);
        Host.Frame("i");
        // Here key == null uses Object's == operator, which counts a destroyed object as null.
        // After i, the key is gone, carkey is set and the icon shows.
        Assert.True(pe.carkey && key == null && icon.activeSelf);
        Assert.False(prompt.activeSelf);
        // The name comes from Instantiate adding "(Clone)" to the get prefab's name.
        Assert.NotNull(GameObject.Find("get(Clone)"));

        SceneManager.LoadScene("1");
        Host.Frame();
        key = Make("carkey", 5, 0, "item");
        Make("keeper").Add<dontdestroy>(d => d.player = pe);
        Host.Frame();
        // After the reload, a new carkey with a dontdestroy keeper holding the same
        // Playeritemeffect is expected to be destroyed within one frame, since the key is already
        // carried.
        Assert.True(key == null);
    }

    [Fact]
    public void DiscGoesInAndTheOpenMusicBoxPlays()
    {
        Fresh("1");
        Playeritemeffect pe = Hero(out _);
        Make("disc3(Clone)", 0, 0, "item");
        Host.Frame();
        Host.Frame("i");
        // The player moves onto the first music box at x 50.
        pe.MoveTo(50);
        Host.Frame();
        // After the disc item was taken, the disc model is not found as an active object. Using i
        // at the box brings back both disc and disc2.
        Assert.Null(GameObject.Find("disc"));
        Host.Frame("i");
        Assert.NotNull(GameObject.Find("disc"));
        Assert.NotNull(GameObject.Find("disc2"));
        Host.Frame();
        // The first u at the box should start music1 and open the drawer. The second u removes the
        // music clone.
        Host.Frame("u");
        Host.Frame();
        Assert.NotNull(GameObject.Find("music1(Clone)"));
        Assert.NotNull(GameObject.Find("musicboxon"));
        Host.Frame("u");
        Host.Frame();
        Assert.Null(GameObject.Find("music1(Clone)"));
    }

    [Fact]
    public void CharmIsCarriedThrownAndDestroysAnEnemy()
    {
        Fresh("1");
        Playeritemeffect pe = Hero(out _);
        GameObject charm = Prefab("leling");
        charm.Add<Collider>();
        charm.Add<Rigidbody>();
        charm.Add<leling>();
        // The charm prefab, with a box, a body and a leling script, becomes what the thrown charm
        // is copied from.
        pe.fuzhou = charm;
        GameObject right = GameObject.Find("fuzhou1"), left = GameObject.Find("fuzhou2");
        Make("leling", 0, 0, "item");
        Host.Frame();
        Assert.False(right.activeSelf);
        Host.Frame("i");
        // Taking the charm shows the right-hand model; a swaps it to the left-hand one, and e
        // throws it, hiding both and cloning leling.
        Assert.True(right.activeSelf && !left.activeSelf);
        Host.Frame("a");
        Assert.True(left.activeSelf && !right.activeSelf);
        Host.Frame("e");
        Assert.False(left.activeSelf || right.activeSelf);
        GameObject thrown = GameObject.Find("leling(Clone)");
        Assert.NotNull(thrown);

        GameObject ghost = Make("ghost", 0, 0, "enemy");
        Host.Frame();
        // An enemy-tagged ghost on the thrown charm is expected to be gone after one frame, and so
        // is the charm.
        Assert.True(ghost == null && thrown == null);
    }

    [Fact]
    public void EnemySpawnsWithKey1ChasesAndKills()
    {
        Fresh("1");
        Playeritemeffect pe = Hero(out _);
        GameObject ghost = Prefab("ghost"), claw = Make("claw", 0, 0, collider: true);
        ghost.tag = "enemy";
        // The ghost's box is 8 units wide, so once spawned it spans x ±4 around its position.
        ghost.Add<Collider>().size = new Vector3(8, 1, 1);
        ghost.Add<enemy>(e => { e.name = "Player"; e.speed = 10; e.walkvoid = Make("steps"); });
        claw.Add<killPlayer>();
        // The claw is parented to the ghost, so Instantiate copies it and its killPlayer with
        // every spawned ghost.
        claw.transform.parent = ghost.transform;
        Make("enemypoint", 5, 0, collider: true).Add<enemypoint>(s =>
        {
            s.player = pe; s.enemy = ghost; s.enemygo = Make("lair", 8); s.musicbox = pe.musicbox;
        });
        pe.MoveTo(5);
        Host.Frame();
        // Standing on the spawn point without key 1 must not spawn a ghost.
        Assert.Null(GameObject.Find("ghost(Clone)"));
        pe.MoveTo(0);
        Host.Frame();
        // The player steps off and comes back with hasKey1 set, which should spawn the ghost at
        // the lair.
        pe.hasKey1 = true;
        pe.MoveTo(5);
        Host.Frame();
        Host.Frames(3);
        GameObject spawned = GameObject.Find("ghost(Clone)");
        // The clone starts at the lair at x 8 and should have moved toward the player, to between
        // 7 and 7.9, within four frames.
        Assert.InRange(spawned.transform.position.x, 7, 7.9f);
        Host.Frames(15);
        // Fifteen more frames are enough for the claw to reach the player and load the "end"
        // scene.
        Assert.Equal("end", SceneManager.GetActiveScene().name);

        Make("pit", 0, 0, collider: true).Add<enemydeath>();
        ghost = Make("ghost", 0, 0, "enemy");
        ghost.Add<Rigidbody>();
        Host.Frame();
        // A body-carrying enemy on a pit with enemydeath is expected to be destroyed after one
        // frame.
        Assert.True(ghost == null);
    }

    [Fact]
    public void TrafficSpawnsAndTheCarNeedsKeyAndOilToDriveToChapterTwo()
    {
        Fresh("1");
        Playeritemeffect pe = Hero(out player p, 10);
        GameObject car = Prefab("car"), spawner = Make("carpoint", -20);
        car.Add<CarMover>(m => m.speed = 5);
        spawner.Add<carpoint>(s => s.carPrefab = car);
        Host.Frame();
        GameObject first = GameObject.Find("car(Clone)");
        // The first car is renamed so that later Find calls for "car(Clone)" only see cars spawned
        // afterwards.
        first.name = "first";
        Host.Frames(95);
        Assert.Null(GameObject.Find("car(Clone)"));
        // About 96 frames at 0.02 s is 1.92 s, which at speed 5 is 9.6 units; a car starting at
        // the spawner's x -20 would pass x -12.
        Assert.True(first.transform.position.x > -12);
        Host.Frames(60);
        Assert.NotNull(GameObject.Find("car(Clone)"));

        GameObject own = Make("car2", 10, 0, collider: true), driver = Make("carman");
        own.Add<Rigidbody>();
        own.Add<CarMover2>(m => { m.carman = driver; m.player = p; m.playeritem = pe; m.speed = 5; });
        Make("gamefinish", 12, 0, collider: true);
        Host.Frame();
        Host.Frame("s");
        // Pressing s without the key and oil leaves the driver hidden.
        Assert.False(driver.activeSelf);
        pe.carkey = pe.hasOil = true;
        Host.Frame("s");
        // With both items, s shows the driver, takes control away and shrinks the player's x scale
        // to near 0.
        Assert.True(driver.activeSelf && !p.control && p.transform.localScale.x < 0.01f);
        Host.Frame();
        Host.Frame("u");
        Host.Frames(15);
        Assert.Equal("loading", SceneManager.GetActiveScene().name);
        Assert.Equal("2", Globe.loadName);
        // Using the car then waiting 15 frames goes to the loading scene, with chapter two named
        // in Globe.loadName and saved as GameLevel.
        Assert.Equal("2", PlayerPrefs.GetString("GameLevel"));
        // The second argument sets the frame step to 0.04 s, so 25 frames at speed 5 give 25 ×
        // 0.04 × 5 = 5 units, hence the range 4.9 to 5.1.
        Host.Start("1", 0.04f);
        Make("carpoint");
        Transform slow = Make("car").Add<CarMover>(m => m.speed = 5).transform;
        Host.Frames(25);
        Assert.InRange(slow.position.x, 4.9f, 5.1f);
    }
}
