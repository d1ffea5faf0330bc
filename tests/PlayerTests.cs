/*
 * Tests the chapter one player's walking, item panel, clothing, bed, doors and elevator, and also
 * the game-over and loading scenes. Each test starts from Fresh, either the default or a named
 * scene, builds objects with Make, Prefab and Add, steps frames with keys or touches, and asserts
 * positions, scales, scene names and animator values. Hero always adds a camera at z -10 and a
 * player of speed 1. With ways it also adds the item effect, its models and a music box, and the
 * door script.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class PlayerTests
{
    static float X(Component c) => c.transform.position.x;

    /// <summary>
    /// Makes an object named "o", for references the scripts need but the asserts never check.
    /// </summary>
    static GameObject O() => Make("o");

    /// <summary>Chapter one's "player" with what its Start/Update look up; ways adds the door scripts.</summary>
    static player Hero(bool ways = false)
    {
        Camera cam = Make("cam").Add<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
        GameObject h = Make("player", tag: "Player");
        // Each outfit gets its own object with a Renderer; the clothing test reads each Renderer's
        // enabled flag.
        ClothesToggleOne C() { GameObject o = O(); o.Add<Renderer>(); return o.Add<ClothesToggleOne>(); }
        player p = h.Add<player>(q =>
        {
            q.speed = 1; q.Camera1 = cam; q.adpic = O(); q.itemUi = O().Add<Animator>(); q.story = O().Add<story>();
            q.clothing1 = C(); q.clothing2 = C(); q.clothing3 = C(); q.clothing4 = C(); q.clothing5 = C();
        });
        if (ways)
        {
            foreach (string n in new[] { "fuzhou1", "fuzhou2", "disc", "disc2" }) Make(n);
            deskdrawer box = Prefab("musicbox").Add<deskdrawer>();
            h.Add<Playeritemeffect>(e => e.musicbox = e.musicbox2 = box);
            h.Add<playerchangeway>();
        }
        return p;
    }

    [Fact]
    public void GameOverHeroWalksQuitsAtExitAndReplaysTheSavedLevel()
    {
        Fresh("end");
        GameObject hero = Make("playerother", tag: "Player");
        hero.Add<playerdead>(p => { p.speed = 1; p.adpic = O(); });
        Make("exit", collider: true);
        Make("replay", 5, collider: true);
        // Each raise of Application.quitting increments the counter; the handler is removed again
        // before the count is checked.
        int quits = 0;
        System.Action quit = () => quits++;
        Application.quitting += quit;
        Host.Frame("a");
        Assert.True(X(hero.transform) < 0);
        // At speed 1, one frame of a and one of d cancel out, returning x to 0, while the x scale
        // flips from -1 to 1.
        Assert.Equal(-1, hero.transform.localScale.x);
        Host.Frame("d");
        Assert.Equal(0, X(hero.transform));
        Assert.Equal(1, hero.transform.localScale.x);
        Host.Frame("w");
        Application.quitting -= quit;
        // Using w at the exit at x 0 should raise quitting exactly once and leave the scene on
        // "end".
        Assert.Equal(1, quits);
        Assert.Equal("end", SceneManager.GetActiveScene().name);
        hero.transform.position = new Vector3(5, 0, 0);
        Host.Frame();
        Host.Frame("w");
        Assert.Equal("loading", SceneManager.GetActiveScene().name);
        // At the replay box at x 5, w should load the loading scene with Globe.loadName set to
        // "1".
        Assert.Equal("1", Globe.loadName);
    }

    [Fact]
    public void LoadingOpensTheSceneInGlobeLoadName()
    {
        Fresh("loading");
        Globe.loadName = "2";
        Make("loader").Add<publicScence>();
        // One frame with publicScence should open the scene named in Globe.loadName.
        Host.Frame();
        Assert.Equal("2", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PlayerWalksMirrorsTogglesTheItemPanelAndTouchWalks()
    {
        Fresh();
        player p = Hero();
        Make("Left_B", 50, 50, collider: true);
        Host.Frame("d");
        Assert.True(X(p) > 0);
        Assert.Equal(1, p.transform.localScale.x);
        Host.Frame("a");
        Assert.Equal(0, X(p));
        Assert.Equal(-1, p.transform.localScale.x);
        Host.Frame("p");
        // Each p press toggles the item panel animator's "open" bool; an empty frame separates the
        // two presses.
        Assert.True(p.itemUi.GetBool("open"));
        Host.Frame();
        Host.Frame("p");
        Assert.False(p.itemUi.GetBool("open"));
        var touch = new Touch { phase = TouchPhase.Began, position = new Vector3(50, 50, 0) };
        Host.TouchFrame(touch);
        Host.TouchFrame(touch);
        // Two touch frames on the Left_B box at (50, 50) should move the player left of 0.
        Assert.True(X(p) < 0);
        float x = X(p);
        p.control = false;
        Host.Frame("d");
        // With control off, d must leave x unchanged.
        Assert.Equal(x, X(p));
    }

    [Fact]
    public void ClothingIndexTwoShowsTheSecondOutfitAlone()
    {
        Fresh();
        player p = Hero();
        p.clothingIndex = 2;
        Host.Frames(2);
        var shown = new[] { p.clothing1, p.clothing2, p.clothing3, p.clothing4, p.clothing5 }.Select(c => c.GetComponent<Renderer>().enabled);
        // clothingIndex 2 is expected to show only the second of the five outfits after two
        // frames.
        Assert.Equal(new[] { false, true, false, false, false }, shown);
    }

    [Fact]
    public void UseAtTheBedGoesToBedsideAndStartsStoryStepOne()
    {
        Fresh();
        player p = Hero();
        p.bedside = Make("bedside", 10);
        Make("bedcollider1", collider: true);
        Host.Frame();
        Host.Frame("u");
        // Using the bed at x 0 moves the player to the bedside at x 10 and sets the story step to
        // 1.
        Assert.Equal(10, X(p));
        Assert.Equal(1, p.story.storynumb);
    }

    [Fact]
    public void StairsLeadOutDoor1outLocksOnKeyAndEnemyDoor101NeedsCard()
    {
        Fresh();
        player p = Hero(true);
        var playeritem = p.GetComponent<Playeritemeffect>();
        var way = p.GetComponent<playerchangeway>();
        Make("stairsside1", collider: true);
        way.doorout1 = Make("doorout1", 10);
        Make("door1out", 10, collider: true);
        way.doorside2 = Make("doorside2", 20);
        Make("door1side", 20, collider: true);
        // Both door-out targets are the same object at x 10.
        way.doorout2 = way.doorout1;
        Make("door101", 30, collider: true);
        Make("gatehousedoor", 40, collider: true);
        way.buideout1 = Make("buideout1", 50, collider: true);
        way.buideside1 = Make("buideside1", 60, collider: true);
        playeritem.hasKey1 = true;
        GameObject enemy = Make("enemy1(Clone)");
        Host.Frame();
        Host.Frame("w");
        // w at the stairs at x 0 moves the player to doorout1 at 10.
        Assert.Equal(10, X(p));
        Host.Frame();
        Host.Frame("w");
        // While an object named enemy1(Clone) exists, w at door1out must leave the player at 10.
        Assert.Equal(10, X(p));
        Object.DestroyImmediate(enemy);
        Host.Frame();
        Host.Frames(4, "w");
        // Once that object is destroyed, four frames of w take the player to doorside2 at x 20.
        Assert.Equal(20, X(p));
        p.transform.position = new Vector3(30, 0, 0);
        Host.Frame();
        Host.Frame("w");
        // Without card101, w at door101 leaves the player at 30.
        Assert.Equal(30, X(p));
        playeritem.card101 = true;
        Host.Frame();
        Host.Frame("w");
        Host.Frames(2);
        Assert.Equal(40, X(p));
        Host.Frame("w");
        // With the card, w plus two frames reaches the gatehouse door at 40, and another w goes
        // back to 30.
        Assert.Equal(30, X(p));
        p.transform.position = new Vector3(50, 0, 0);
        Host.Frame();
        Host.Frame("w");
        Host.Frames(2);
        Assert.Equal(60, X(p));
        Host.Frame("w");
        // The building doors go from buideout1 at x 50 to buideside1 at x 60, and back again.
        Assert.Equal(50, X(p));
    }

    [Fact]
    public void CalledElevatorTakesASecondAFloorOpensAndLetsOutAtThatFloor()
    {
        Fresh();
        player p = Hero(true);
        var way = p.GetComponent<playerchangeway>();
        Make("Up_B");
        elevatotbigbutton big = Prefab("bigbutton").Add<elevatotbigbutton>();
        elevatorbuttonsmall panel = Make("panel").Add<elevatorbuttonsmall>(b =>
        {
            // The elevator starts at floor 1. The call button below is on floor 3, two floors up.
            b.nowlevel = 1; b.bigbutton = big.gameObject; b.bigButtonScript = big; b.doorAnimator = O().Add<Animator>();
            b.handle = Make("handle").Add<deskdrawer>(d => { d.deskon = O(); d.deskoff = O(); d.button = true; });
            b.basementLight = O(); b.floor1Light = O(); b.floor2Light = O(); b.floor3Light = O(); b.floor4Light = O();
            b.basementButtonLight = O(); b.floor1ButtonLight = O(); b.floor2ButtonLight = O(); b.floor3ButtonLight = O(); b.floor4ButtonLight = O();
            // Floor 3's way marker sits at x 30, where leaving the elevator on that floor should
            // place the player.
            b.floor3WayLight = Make("floor3way", 30);
        });
        nowlevel call = Make("eledoor3", collider: true).Add<nowlevel>(n =>
        {
            n.thislevel = 3; n.elevatorPanel = panel; n.elebig = big; n.animator = O().Add<Animator>();
        });
        way.elevatorPanel = panel;
        way.elevatorLevel3 = call;
        way.elevator = Make("elevator", 10);
        Make("elevatordoor", 10, collider: true);
        Host.Frame();
        Host.Frame("u");
        Host.Frames(94);
        Assert.Equal(0, call.animator.GetInteger("change"));
        Host.Frames(10);
        // The door animator's change is still 0 after 95 frames and 1 after 105, which brackets
        // about 2 s at 0.02 s a frame for the two floors.
        Assert.Equal(1, call.animator.GetInteger("change"));
        Host.Frame("w");
        Assert.Equal(10, X(p));
        Host.Frame();
        Host.Frame("w");
        // w at the open door enters the elevator at x 10, and a later w lets the player out at
        // floor 3's marker at x 30.
        Assert.Equal(30, X(p));
    }
}
