/*
 * Tests the title screen: a use opens door1, and "w" starts a new game only while the "Player"
 * object stands at the door.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class TitleTests
{
    [Fact]
    public void Door1OpensWithUseAndUpStartsANewGame()
    {
        Fresh("title");
        // o1 is saved as 1 here and is expected to be 0 once the new game starts.
        PlayerPrefs.SetInt("o1", 1);
        GameObject hero = Make("playerother", tag: "Player");
        hero.Add<playerdead>(p => p.adpic = Make("adpic"));
        GameObject door = Make("door1", collider: true);
        stratdoor d = door.Add<stratdoor>(s => { s.close = Make("close"); s.open = Make("open"); });
        Host.Frame();
        Host.Frame("u");
        Assert.True(d.open.activeSelf);
        Assert.False(d.close.activeSelf);
        hero.transform.position = new Vector3(10, 0, 0);
        // A crate with a Rigidbody stays on the door while the hero is at x=10, and the scene does
        // not change.
        Make("crate", collider: true).AddComponent<Rigidbody>();
        Host.Frame();
        Host.Frame("w");
        Assert.Equal("title", SceneManager.GetActiveScene().name);
        hero.transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        Host.Frame("w");
        Assert.Equal("loading", SceneManager.GetActiveScene().name);
        Assert.Equal("1", Globe.loadName);
        Assert.Equal(0, PlayerPrefs.GetInt("o1"));
    }
}
