/*
 * Tests the chapter-two story points with a local hero built from player2, remind and playeritem2,
 * each test starting from Fresh() in the default scene. Frames with "d" walk the hero into the
 * trigger placed at x=1.5 and frames with "a" walk it back out. Assertions read talk texts, the
 * control flag, Animator parameters, PlayerPrefs keys and whether objects are destroyed, clones
 * exist or objects are shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class StoryTests
{
    /// <summary>Chapter two's player at (0,0): player2, remind (its prompt) and playeritem2 with what their Start/Update use.</summary>
    static playeritem2 Hero()
    {
        // The "Player" tag makes Make add both a Collider and a Rigidbody, which the later drag
        // and velocity checks rely on.
        GameObject h = Make("player", 0, 0, "Player");
        h.Add<Animator>();
        player2 p = h.Add<player2>();
        remind r = h.Add<remind>(c => { c.player = p; c.talk = Make("talk").Add<Text>(); });
        return h.Add<playeritem2>(i =>
        {
            i.TalkReminder = r;
            i.AudioButtonON = Make("on");
            i.AudioButtonOFF = Make("off");
            i.lightUI = Make("lightUI");
            i.elecligrig = Make("er");
            i.elecliglef = Make("el");
            i.elecligrigopen = Make("ero");
            i.elecliglefopen = Make("elo");
            i.righflashlight = Make("fr");
            i.leftflashlight = Make("fl");
        });
    }

    /// <summary>
    /// Each story line gets its own Text so that the asserts can tell the speakers apart.
    /// </summary>
    static Text Talk() => Make("t").Add<Text>();

    [Fact]
    public void D8GuardWarningPushesBackThenRepeatsAndKeyLeavesThemDead()
    {
        Fresh();
        playeritem2 hero = Hero();
        player2 p = hero.GetComponent<player2>();
        hero.GetComponent<Rigidbody>().drag = 10;
        GameObject g0 = Make("g0"), g1 = Make("g1"), g2 = Make("g2"), gun = Make("qiang");
        story2o3 s = Make("storyCPC_0", 1.5f, 0, collider: true).Add<story2o3>(c =>
        {
            // The story starts at step 0 with time 12. After the first warning it is expected at
            // story 1 with time 5, and the hero is left at a negative x with control returned.
            c.ready = true; c.time = 12;
            c.CPC_0Talk = Talk(); c.CPC_1Talk = Talk(); c.CPC_2Talk = Talk();
            c.Guard0 = g0; c.Guard1 = g1; c.qiang = gun;
            c.Guard0Animator = g0.Add<Animator>();
            c.Guard1Animator = g1.Add<Animator>();
            c.Guard2Animator = g2.Add<Animator>();
        });
        Host.Frames(10, "d");
        Assert.StartsWith("站住!", s.CPC_0Talk.text);
        Assert.False(p.control);
        Host.Frames(175, "d");
        Assert.StartsWith("刚刚跑掉的实验体", s.CPC_1Talk.text);
        Host.Frames(430);
        Assert.True(p.control);
        Assert.Equal("", s.CPC_0Talk.text);
        Assert.False(p.direction);
        Assert.True(hero.transform.position.x < 0);
        Assert.Equal(1, s.story);
        Assert.Equal(5, s.time);

        // On the second approach a different line starts, control is taken away, and the hero is
        // pushed left at a negative velocity before control returns.
        Host.Frames(40, "d");
        Assert.StartsWith("嘿!", s.CPC_0Talk.text);
        Assert.False(p.control);
        Host.Frames(200);
        Assert.Equal("。。。。。。", s.CPC_0Talk.text);
        Assert.True(p.Body.velocity.x < 0);
        Host.Frames(50);
        Assert.True(p.control);

        // With Key set, guard 0's Animator is marked dead within two frames and the other guard
        // objects and the gun are destroyed.
        hero.Key = true;
        Host.Frames(2);
        Assert.True(s.Guard0Animator.GetBool("dead"));
        Assert.True(g1 == null && g2 == null && gun == null);
    }

    [Fact]
    public void D9AreaLockSpawnsSoundAndMusicAndRemovesCreature()
    {
        Fresh();
        Hero();
        // The creature object must be named "npc1.1"; the lock is expected to remove it by that
        // name.
        Make("npc1.1").Add<story2o2>(c => { c.breathe = Make("b"); c.scream = Make("s"); });
        story2o4 s = Make("lock", 1.5f, 0, collider: true).Add<story2o4>(c =>
        {
            c.ready = true; c.LockVoice = Prefab("voice"); c.BackgroundMusicObject = Prefab("music"); c.ColliderObj = Make("wall");
        });
        // A single frame with no entry is enough to hide the wall.
        Host.Frame();
        Assert.False(s.ColliderObj.activeSelf);
        Host.Frames(10, "d");
        Assert.NotNull(GameObject.Find("voice(Clone)"));
        Assert.NotNull(GameObject.Find("music(Clone)"));
        Assert.True(s.ColliderObj.activeSelf);
        Assert.Null(GameObject.Find("npc1.1"));
        Assert.Equal(1, PlayerPrefs.GetInt("de"));
    }

    [Fact]
    public void D10CrystalGateOpensWithAllFourAndRaisesEnemyHunt()
    {
        Fresh();
        playeritem2 hero = Hero();
        // With only three cubes the first entry leaves the gate shut. The hero walks out, gets the
        // fourth cube and enters again, which clears ready and shows the object.
        hero.RedCube = hero.BlueCube = hero.GreenCube = true;
        story2o5 s = Make("gate", 1.5f, 0, collider: true).Add<story2o5>(c => { c.ready = true; c.startActive = Make("shown"); });
        Host.Frames(10, "d");
        Assert.False(s.startActive.activeSelf);
        Host.Frames(10, "a");
        hero.YelloCube = true;
        Host.Frames(10, "d");
        Assert.False(s.ready);
        Assert.True(s.startActive.activeSelf);

        GameObject enemy = Make("enemy1", 5, 0, "enemy");
        enemy.Add<Rigidbody>();
        Monster m = enemy.Add<Monster>();
        Host.Frame();
        // An object tagged "enemy" that is moved onto the open gate is expected to raise the
        // Monster's HuntLevel to 4.
        enemy.transform.position = s.transform.position;
        Host.Frame();
        Assert.Equal(4, m.HuntLevel);
    }

    [Fact]
    public void D11MatchLightsFireAndRedCrystalAppearsOnce()
    {
        Fresh();
        // The match is saved before the hero is made, so the stove can be lit on the first use.
        PlayerPrefs.SetInt("match", 1);
        Hero();
        GameObject fire = Make("fire");
        fire.SetActive(false);
        story2o6 s = Make("stove", 0, 0, collider: true).Add<story2o6>(c =>
        {
            c.fire = fire; c.RedCube = Prefab("cube"); c.point = Make("pt", 5, 0);
        });
        s.animator = s.gameObject.Add<Animator>();
        Host.Frame();
        Host.Frame("u");
        Host.Frames(90);
        Assert.True(fire.activeSelf);
        Assert.True(s.animator.GetBool("active"));
        Assert.Null(GameObject.Find("红色晶体"));
        Host.Frames(15);
        // Fifteen frames after the fire shows, the red crystal appears at the point's x of 5.
        GameObject cube = GameObject.Find("红色晶体");
        Assert.Equal(5, cube.transform.position.x);

        Host.Frame("u");
        Host.Frames(5);
        // GameObject.Find skips inactive objects, so once the first crystal is hidden a null
        // result proves that the second use spawned no other one.
        cube.SetActive(false);
        Assert.Null(GameObject.Find("红色晶体"));
    }

    [Fact]
    public void D12StoryPointShowsItsObjectOnEntryOrWhenSaved()
    {
        Fresh();
        Hero();
        story2o7 s = Make("o7", 1.5f, 0, collider: true).Add<story2o7>(c => { c.ready = true; c.startActive = Make("shown"); });
        Host.Frame();
        Assert.False(s.startActive.activeSelf);
        Host.Frames(10, "d");
        Assert.False(s.ready);
        Assert.True(s.startActive.activeSelf);

        Fresh();
        // Here the saved "o7" key alone shows the object on the first frame, with no hero and no
        // entry.
        PlayerPrefs.SetInt("o7", 1);
        s = Make("o7").Add<story2o7>(c => { c.ready = true; c.startActive = Make("shown"); });
        Host.Frame();
        Assert.True(s.startActive.activeSelf);
    }

    [Fact]
    public void D13RoomsShowWhilePlayerInsideAndDarkRoomDarkensPlayer()
    {
        Fresh();
        playeritem2 hero = Hero();
        GameObject room = Make("room", 1.5f, 0, collider: true), dark = Make("dark", 1.5f, 0, collider: true);
        room.Add<sence>();
        dark.Add<scene2>(c => c.dark = true);
        var parts = new System.Collections.Generic.List<SpriteRenderer>();
        foreach (GameObject r in new[] { room, dark })
        {
            parts.Add(r.Add<SpriteRenderer>());
            GameObject child = Make("thing");
            child.transform.parent = r.transform;
            parts.Add(child.Add<SpriteRenderer>());
        }
        Host.Frame();
        // Every sprite renderer, on both the rooms and their children, has alpha 0 while the hero
        // is outside and alpha 1 while inside. Only the dark room sets hero.dark.
        Assert.All(parts, r => Assert.Equal(0f, r.material.color.a));
        Host.Frames(10, "d");
        Assert.All(parts, r => Assert.Equal(1f, r.material.color.a));
        Assert.True(hero.dark);
        Host.Frames(15, "a");
        Assert.All(parts, r => Assert.Equal(0f, r.material.color.a));
        Assert.False(hero.dark);
    }

    [Fact]
    public void D14ItemPromptShowsNameWhileNearAndClearsOnLeaving()
    {
        Fresh();
        Text talk = Hero().TalkReminder.talk;
        // The "item" tag gives the object a collider that the prompt detects.
        Make("火柴盒", 1.5f, 0, "item");
        Host.Frames(10, "d");
        Assert.Equal("火柴盒\n /", talk.text);
        Host.Frames(15, "a");
        Assert.Equal("", talk.text);
        // After walking left with "a" the prompt text is cleared and its x scale is -1.
        Assert.Equal(-1, talk.transform.localScale.x);
    }
}
