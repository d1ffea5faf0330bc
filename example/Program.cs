// The engine's part for the stand-in: builds, in code, the scenes that the Unity editor would hold
// (each with the objects its scripts need, their Inspector fields set, blank art and sound), then
// runs one frame per line of standard input and prints where the player stands.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
        Host.Start("title");
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // "40 d" holds d for 40 frames; "u w" holds both for one frame; "" is one idle frame.
            string[] keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int count = 1;
            if (keys.Length > 0 && int.TryParse(keys[0], out count)) keys = keys[1..];
            else count = 1;
            for (int i = 0; i < count && !quit; i++) Host.Frame(keys);
            GameObject p = GameObject.FindWithTag("Player");
            Console.WriteLine(SceneManager.GetActiveScene().name + (p == null ? "" : string.Format(CultureInfo.InvariantCulture,
                " {0} x={1:0.00} {2}", p.name, p.transform.position.x, p.transform.localScale.x < 0 ? "left" : "right")));
        }
    }

    static void Build(string scene)
    {
        switch (scene)
        {
            case "title":
                Hero();
                Door("door1", 0);
                Door("door2", 3);
                break;
            case "loading":
                Make("loading").Add<publicScence>();
                break;
            case "1":
                Chapter1();
                break;
            case "2":
                Chapter2();
                break;
            case "end":
                Hero();
                Make("exit", -3, collider: true);
                Make("replay", 3, collider: true);
                break;
        }
    }

    /// <summary>The hero of the title and game-over scenes.</summary>
    static void Hero()
    {
        Make("playerother", tag: "Player").Add<playerdead>(p => { p.speed = 5; p.adpic = Make("adpic"); });
    }

    static void Door(string name, float x)
    {
        Make(name, x, collider: true).Add<stratdoor>(d => { d.close = Make("close", x); d.open = Make("open", x); d.onoffvoid = new AudioClip(); });
    }

    /// <summary>Bed at 2, carkey at 4, oil at 6, the car at 9 driving to "gamefinish" at 16, a hazard at -4.</summary>
    static void Chapter1()
    {
        GameObject o = Make("player", tag: "Player");
        player p = o.Add<player>(q =>
        {
            q.speed = 5;
            q.adpic = Make("adpic");
            q.itemUi = Make("itemUi").Add<Animator>();
            q.story = Make("story").Add<story>();
            q.clothing1 = Clothes(1);
            q.clothing2 = Clothes(2);
            q.clothing3 = Clothes(3);
            q.clothing4 = Clothes(4);
            q.clothing5 = Clothes(5);
            q.bedout = Make("bedcollider1", 2, collider: true);
            q.bedside = Make("bedside", 2, 1);
            Make("bedcollider11", 2, 1, collider: true);
        });
        // The item prompt uses the player's own trigger: in the stand-in only a body's collider meets items.
        remind1 prompt = o.Add<remind1>(r => r.thething = Make("thething"));
        Playeritemeffect items = o.Add<Playeritemeffect>(e =>
        {
            e.rem = prompt;
            e.get = Prefab("get");
            e.musicbox = MusicBox("musicbox");
            e.musicbox2 = MusicBox("musicbox2");
            e.discopen = new AudioClip();
        });
        o.Add<playerchangeway>();
        foreach (string name in new[] { "fuzhou1", "fuzhou2", "disc", "disc2" }) Make(name);
        Make("carkey", 4, tag: "item");
        Make("oil", 6, tag: "item");
        GameObject car = Make("car", 9, collider: true);
        car.Add<Rigidbody>();
        GameObject carman = Make("carman", 9);
        carman.transform.parent = car.transform;
        car.Add<CarMover2>(c => { c.carman = carman; c.player = p; c.playeritem = items; c.speed = 5; });
        Make("gamefinish", 16, collider: true);
        Make("hazard", -4, collider: true).Add<killPlayer>();
    }

    static ClothesToggleOne Clothes(int n)
    {
        GameObject c = Make("clothing" + n);
        c.Add<Renderer>();
        return c.Add<ClothesToggleOne>();
    }

    static deskdrawer MusicBox(string name)
    {
        return Make(name).Add<deskdrawer>(d => { d.deskon = Make(name + "on"); d.deskoff = Make(name + "off"); d.openvoid = new AudioClip(); });
    }

    /// <summary>The player and a yellow crystal at 3.</summary>
    static void Chapter2()
    {
        GameObject o = Make("player", tag: "Player");
        o.Add<Animator>();
        player2 p = o.Add<player2>();
        remind talk = o.Add<remind>(r => { r.player = p; r.talk = Make("talk").Add<Text>(); });
        o.Add<playeritem2>(i =>
        {
            i.TalkReminder = talk;
            i.get = Prefab("get");
            i.AudioButtonON = Make("AudioButtonON");
            i.AudioButtonOFF = Make("AudioButtonOFF");
            i.elecligrig = Make("elecligrig");
            i.elecliglef = Make("elecliglef");
            i.lightUI = Make("lightUI");
            i.righflashlight = Make("righflashlight");
            i.leftflashlight = Make("leftflashlight");
        });
        Make("黄色晶体", 3, tag: "item");
    }

    /// <summary>An object at (x, y); with a tag it also gets a collider, and "Player" a Rigidbody too.</summary>
    static GameObject Make(string name, float x = 0, float y = 0, string tag = null, bool collider = false)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        if (tag != null) o.tag = tag;
        if (collider || tag != null) o.AddComponent<Collider>();
        if (tag == "Player") o.AddComponent<Rigidbody>();
        return o;
    }

    /// <summary>An inactive object, as a prefab is kept.</summary>
    static GameObject Prefab(string name)
    {
        GameObject o = Make(name);
        o.SetActive(false);
        return o;
    }

    static T Add<T>(this GameObject o, Action<T> set = null) where T : Component, new()
    {
        T c = o.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }
}
