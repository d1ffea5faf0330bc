/*
 * Drives chapter two's scripts frame by frame through Host. Each test resets with Fresh("2"),
 * builds the objects the scripts reach for with Make, Prefab and Add, then feeds keys, touches or
 * clicks one frame at a time. It checks positions, active flags, texts, sprites and PlayerPrefs.
 * Hero wires the Player-tagged object and fills the P and Talk fields, so every test calls it
 * right after Fresh. The first test expects 10 × 0.02 × 4.5, which implies a 0.02 s frame; the
 * frame counts in the later timing asserts are read against that step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class ChapterTwoTests
{
    /// <summary>
    /// xUnit makes a new instance of the class for every test, so P and Talk are null until that
    /// test's Hero call fills them.
    /// </summary>
    player2 P;
    Text Talk;

    // The chapter two player: player2, remind and playeritem2 on the Player-tagged object, with
    // what their Start/Update reach for; the camera is the one CodeBox finds by name.
    playeritem2 Hero()
    {
        GameObject h = Make("player2", tag: "Player");
        h.Add<Animator>();
        GameObject cam = Make("Camera");
        // The Physics stub casts touch and click rays from the camera's position shifted by the
        // screen point, pointing along +z. A camera at z -10 therefore sends each ray through the
        // z 0 boxes at that x and y.
        cam.transform.position = new Vector3(0, 0, -10);
        P = h.Add<player2>(p => { p.speed = 4.5f; p.Camera1 = cam.Add<Camera>(); });
        Talk = Make("talk").Add<Text>();
        remind r = h.Add<remind>(r => { r.player = P; r.talk = Talk; });
        // One room object serves as both FirstScene and SecondScene; the items test swaps
        // FirstScene for its own room2.
        scene2 room = Prefab("room").Add<scene2>();
        return h.Add<playeritem2>(i =>
        {
            i.outvoice = h.Add<AudioSource>();
            i.FirstScene = i.SecondScene = room;
            i.TalkReminder = r;
            i.get = Prefab("get");
            i.AudioButtonON = Make("on"); i.AudioButtonOFF = Make("off");
            i.righflashlight = Make("rf"); i.leftflashlight = Make("lf");
            i.elecligrig = Make("er"); i.elecliglef = Make("el");
            i.elecligrigopen = Make("ero"); i.elecliglefopen = Make("elo");
            i.lightUI = Make("lightUI");
        });
    }

    [Fact]
    public void PlayerWalksTurnsAndReadsTouchButtons()
    {
        Fresh("2");
        Hero();
        // The touch later in this test at (5, 5) becomes a ray from (5, 5, -10) along +z, and that
        // ray meets this box.
        Make("Use_B", 5, 5, collider: true);
        Host.Frames(10, "d");
        // Ten frames of d at 0.02 s and speed 4.5 should give 10 × 0.02 × 4.5 = 0.9 units to the
        // right, checked to three decimals.
        Assert.Equal(10 * 0.02f * 4.5f, P.transform.position.x, 3);
        Assert.True(P.direction);
        Host.Frame("a");
        Assert.False(P.direction);
        // One frame of a turns the player to face left, which shows as a localScale.x of -1, and
        // moves it back below 0.9.
        Assert.Equal(-1, P.transform.localScale.x);
        Assert.True(P.transform.position.x < 0.9f);
        // With control off, five frames of d must leave x exactly where it was.
        P.control = false;
        float x = P.transform.position.x;
        Host.Frames(5, "d");
        Assert.Equal(x, P.transform.position.x);
        Host.TouchFrame(new Touch { phase = TouchPhase.Began, position = new Vector3(5, 5, 0) });
        // UsePressed is expected only on the frame of the touch; the next frame without a touch
        // clears it.
        Assert.True(P.UsePressed);
        Host.Frame();
        Assert.False(P.UsePressed);
    }

    [Fact]
    public void ItemsFlashlightDarknessAndSaves()
    {
        Fresh("2");
        // The saved flashlight value is set before Hero builds the scripts, so the flashlight and
        // lightUI asserts below depend on it being read at start.
        PlayerPrefs.SetInt("flashlight", 1);
        playeritem2 pi = Hero();
        GameObject room = Make("room2", collider: true);
        room.Add<SpriteRenderer>();
        pi.FirstScene = room.Add<scene2>();
        // The player stands at x 0 on the second item, while the first item is 5 units away.
        Make("手电筒", 5, 0, "item");
        Make("黄色晶体", 0, 0, "item");
        Host.Frame();
        // The prompt is expected to name the item under the player.
        Assert.Equal("黄色晶体\n /", Talk.text);
        Assert.True(pi.flashlight);
        Assert.True(pi.lightUI.activeSelf);
        // A single i press is expected to take the crystal and also remove the other item, clear
        // the prompt, turn dark on and drop the speed to 2.5.
        Host.Frame("i");
        Assert.True(pi.YelloCube);
        Assert.Null(GameObject.Find("黄色晶体"));
        Assert.Null(GameObject.Find("手电筒"));
        Assert.Equal("", Talk.text);
        Assert.True(pi.dark);
        Assert.Equal(2.5f, P.speed);
        // Each o press flips which audio button is shown, and the speed follows it: 4.5 with
        // AudioButtonON and 2.5 with AudioButtonOFF.
        Host.Frame("o");
        Assert.True(pi.AudioButtonON.activeSelf);
        Assert.Equal(4.5f, P.speed);
        Host.Frame();
        Host.Frame("o");
        Assert.True(pi.AudioButtonOFF.activeSelf);
        Assert.Equal(2.5f, P.speed);
        Host.Frame("f2");
        // The f2 key is expected to reset the saved flashlight value to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("flashlight"));
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so the named button must be active. The click
    /// goes at its world position, where the camera ray meets its box.
    /// </summary>
    void Click(string name) => Host.ClickFrame(GameObject.Find(name).transform.position);

    [Fact]
    public void CodeBoxOpensWith9298()
    {
        Fresh("2");
        Hero();
        GameObject box = Make("Box_0", collider: true);
        CodeBox c = box.Add<CodeBox>(b =>
        {
            b.BoxPic = box.Add<SpriteRenderer>();
            b.closeBox = new Sprite(); b.openBox = new Sprite();
            b.BigBox_close = Make("panel");
            b.alltheKey = Make("一串钥匙", 20, 0, "item");
            b.FirstDigitText = Make("t").Add<Text>(); b.SecondDigitText = Make("t").Add<Text>();
            b.ThirdDigitText = Make("t").Add<Text>(); b.FourthDigitText = Make("t").Add<Text>();
            b.OpenVoice = Prefab("voice");
        });
        string[] wheels = { "back", "Aup", "Adown", "Bup", "Cdown", "Ddown" };
        // The six wheel buttons sit at x 10, 12, 14, 16, 18 and 20 with y 5, each with its own
        // box. For example, i = 5 puts Ddown at x 20.
        for (int i = 0; i < wheels.Length; i++) Make(wheels[i], 10 + 2 * i, 5, collider: true);
        Host.Frame();
        // Use at the box opens the panel, takes control away and leaves the key hidden until the
        // code is solved.
        Host.Frame("u");
        Assert.True(c.BigBox_close.activeSelf);
        Assert.False(P.control);
        Assert.False(c.alltheKey.activeSelf);
        Click("back");
        Host.Frame();
        Assert.False(c.BigBox_close.activeSelf);
        Assert.True(P.control);
        Host.Frame("u");
        Assert.False(P.control);
        // Adown followed by Aup must cancel out, leaving the first digit at 0.
        foreach (string w in new[] { "Adown", "Aup" }) Click(w);
        Host.Frame();
        Assert.Equal("0", c.FirstDigitText.text);
        // Starting from 0000, Adown wraps the first digit to 9, Bup twice makes the second 2,
        // Cdown makes the third 9, and Ddown twice makes the fourth 8. Together these give 9298.
        foreach (string w in new[] { "Adown", "Bup", "Bup", "Cdown", "Ddown", "Ddown" }) Click(w);
        // Right after the last click the box still shows closeBox. The open sprite, the key and
        // the closed panel are only expected two frames later.
        Assert.Equal(c.closeBox, c.BoxPic.sprite);
        Host.Frames(2);
        Assert.Equal("9298", c.FirstDigitText.text + c.SecondDigitText.text + c.ThirdDigitText.text + c.FourthDigitText.text);
        Assert.Equal(c.openBox, c.BoxPic.sprite);
        Assert.True(c.alltheKey.activeSelf);
        Assert.False(c.BigBox_close.activeSelf);
        Assert.True(P.control);
    }

    story2oDataNote Diary()
    {
        Hero();
        // Both ready flags start true so the asserts can see whether they get cleared.
        return Make("日记本？", collider: true).Add<story2oDataNote>(d => { d.note = Make("note"); d.ready0_0 = d.ready0_1 = true; });
    }

    [Fact]
    public void DiaryOpensAndClosesWithUse()
    {
        Fresh("2");
        story2oDataNote d = Diary();
        Host.Frame();
        Assert.False(d.note.activeSelf);
        Host.Frame("u");
        Assert.True(d.note.activeSelf);
        Assert.False(P.control);
        Host.Frame();
        Host.Frame("u");
        Assert.False(d.note.activeSelf);
        Assert.True(P.control);
        // Closing the note is expected to clear both ready flags.
        Assert.False(d.ready0_0 || d.ready0_1);
        Fresh("2");
        // With odn saved as 1 before the diary is built, one frame should clear both flags without
        // any use press.
        PlayerPrefs.SetInt("odn", 1);
        d = Diary();
        Host.Frame();
        Assert.False(d.ready0_0 || d.ready0_1);
    }

    // A save point whose story references are scripts on an inactive holder.
    void SavePoint()
    {
        GameObject s = Prefab("stories");
        // The save point's box is centred at x 2, right of the player's start at 0.
        Make("save", 2, 0, collider: true).Add<save2>(v =>
        {
            v.o1 = s.Add<story2o1>(); v.o3 = s.Add<story2o3>(); v.o4 = s.Add<story2o4>();
            v.o5 = s.Add<story2o5>(); v.o6 = s.Add<story2o6>(); v.odn = s.Add<story2oDataNote>();
            v.o7 = s.Add<story2o7>();
        });
    }

    [Fact]
    public void SavePointStoresLevelPositionAndItems()
    {
        Fresh("2");
        Hero();
        Make("黄色晶体", 0, 0, "item");
        SavePoint();
        Host.Frame();
        Host.Frame("i");
        // After the crystal is picked up, walking right for 15 frames should trigger the save. The
        // save stores the level name, an x between 1 and 1.1 and YelloCube as 1.
        Host.Frames(15, "d");
        Assert.Equal("2", PlayerPrefs.GetString("GameLevel"));
        float x = PlayerPrefs.GetFloat("x_");
        Assert.InRange(x, 1f, 1.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("YelloCube"));
        // Host.Start is used here instead of Fresh. The asserts that follow expect the saved x and
        // YelloCube to be restored on the next build.
        Host.Start("2");
        playeritem2 pi = Hero();
        SavePoint();
        Host.Frame();
        Assert.Equal(x, P.transform.position.x);
        Assert.True(pi.YelloCube);
    }

    story2o1 Intro()
    {
        Hero();
        Make("carpoint");
        GameObject car = Make("CARa", 0, 3, collider: true);
        car.Add<Rigidbody>();
        return Make("o1", 5, 3, collider: true).Add<story2o1>(s =>
        {
            // ready starts the cutscene on the first frame. totime is set to 1 for this run.
            s.ready = true; s.totime = 1; s.player = P;
            s.CarMover = car.Add<CarMover>(m => m.speed = 5);
            s.black = Prefab("black"); s.CarVoice = car.Add<AudioSource>();
            s.camera0 = Make("camera0"); s.camera1 = Make("camera1");
            s.BackgroundMusic = s.camera0.Add<AudioSource>();
        });
    }

    [Fact]
    public void IntroCarCutscene()
    {
        Fresh("2");
        story2o1 s = Intro();
        Host.Frame();
        Assert.True(s.camera1.activeSelf);
        Assert.False(s.camera0.activeSelf);
        Assert.False(P.control);
        // Forty-five frames at 0.02 s is 0.9 s, which at speed 5 is at most 4.5 units; the car is
        // expected between 4 and 4.5.
        Host.Frames(45);
        Transform car = s.CarMover.transform;
        float x = car.position.x;
        Assert.InRange(x, 4f, 4.5f);
        Assert.True(s.black.activeSelf);
        Host.Frames(40);
        // During the black screen the car must not move, and control stays off.
        Assert.Equal(x, car.position.x);
        Assert.False(P.control);
        // About 100 frames (2 s) after the cutscene began, the cameras swap back and control
        // returns.
        Host.Frames(15);
        Assert.True(s.camera0.activeSelf);
        Assert.False(s.camera1.activeSelf);
        Assert.True(P.control);
        Fresh("2");
        // With o1 saved as 1 the cutscene is skipped. One frame leaves camera0 on, control back
        // and CARa gone.
        PlayerPrefs.SetInt("o1", 1);
        s = Intro();
        Host.Frame();
        Assert.False(s.camera1.activeSelf);
        Assert.True(s.camera0.activeSelf);
        Assert.Null(GameObject.Find("CARa"));
        Assert.True(P.control);
    }

    [Fact]
    public void CreatureAmbush()
    {
        Fresh("2");
        Hero();
        GameObject m = Make("npc1.1", collider: true);
        m.Add<Animator>();
        story2o2 s = m.Add<story2o2>(o =>
        {
            // The three timers at 0.5, 1.5 and 2.5 s are checked at about 0.82 s (41 frames), 1.82
            // s (91 frames) and 2.82 s (141 frames) at 0.02 s a frame.
            o.ready = true; o.timeto = 0.5f; o.timeto2 = 1.5f; o.timeto3 = 2.5f;
            o.player = P; o.plaan = P.GetComponent<Animator>();
            o.head = Prefab("head"); o.breathe = Make("breathe"); o.scream = Make("scream");
            o.TriggerObject = Make("wall");
        });
        Host.Frame();
        // The first frame takes control away and turns the player left, which shows as
        // localScale.x -1, while the breathing object appears.
        Assert.False(P.control);
        Assert.False(P.direction);
        Assert.Equal(-1, P.transform.localScale.x);
        Assert.True(s.breathe.activeSelf);
        Host.Frames(40);
        Assert.True(s.scream.activeSelf);
        Assert.True(s.head.activeSelf);
        Assert.False(P.control);
        // Past the first timer, the scream and head show while the creature is still at y 0.
        Assert.Equal(0, m.transform.position.y);
        Host.Frames(50);
        Assert.True(P.control);
        // Past the second timer, control comes back and the creature has sunk below y -1.
        Assert.True(m.transform.position.y < -1);
        Host.Frames(50);
        float y = m.transform.position.y;
        Host.Frames(5);
        // Past the third timer, five more frames leave y unchanged, and the scream and head are
        // hidden.
        Assert.Equal(y, m.transform.position.y);
        Assert.False(s.scream.activeSelf || s.head.activeSelf);
    }
}
