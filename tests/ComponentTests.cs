using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static: each test resets it, and no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its objects as the engine does, then calls Awake, Update or OnGUI as it would.
public class ComponentTests
{
    public ComponentTests()
    {
        Input.NextFrame();
        Input.NextFrame();
        Input.axes.Clear();
        Time.timeScale = 1;
        Time.unscaledDeltaTime = 0.02f;
        PlayerPrefs.DeleteAll();
        Application.requestedLevel = -1;
    }

    static void Frame(script player, params string[] keys)
    {
        Input.NextFrame(keys);
        player.Update();
    }

    static void Click(pause menu, float x, float y)
    {
        GUI.click = (x, y);
        GUI.drawn.Clear();
        menu.OnGUI();
        GUI.click = null;
    }

    static string Table()
    {
        return string.Join(" ", Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetString(i + "HScoreName") + PlayerPrefs.GetInt(i + "HScore")));
    }

    [Fact]
    public void PlayerWalksRightThenIdlesThenFeeds()
    {
        GameObject player = new GameObject();
        Animator anim = player.AddComponent<Animator>();
        script walker = player.AddComponent<script>();
        walker.Awake();
        Frame(walker, "right");
        Frame(walker, "right");
        Assert.Equal(2 * walker.moveSpeed * Time.deltaTime, player.transform.position.x, 4);
        Assert.False(anim.GetBool("idle"));
        Frame(walker);
        Assert.True(anim.GetBool("idle"));
        Frame(walker, "space");
        Assert.True(anim.GetBool("feed"));
    }

    [Fact]
    public void CameraTurnsThenFliesForward()
    {
        cameraMove look = new GameObject().AddComponent<cameraMove>();
        Input.axes["Mouse X"] = 30;
        look.Update();
        Assert.Equal(90, look.X);
        Input.axes["Mouse X"] = 0;
        Input.axes["Vertical"] = 1;
        look.Update();
        Assert.Equal(look.mSpeed * Time.deltaTime, look.transform.position.x, 4);
    }

    [Fact]
    public void PauseButtonStopsTime()
    {
        pause menu = new GameObject().AddComponent<pause>();
        Click(menu, 40, 40);
        Assert.True(menu.paused);
        Assert.Equal("Resume", menu.a);
        menu.Update();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, Time.deltaTime);
    }

    [Fact]
    public void KillIsWrittenToText()
    {
        GameObject counter = new GameObject();
        score kills = counter.AddComponent<score>();
        kills.theTextComponent = counter.AddComponent<Text>();
        kills.OnDestroy();
        kills.WriteToTextComponentTextField();
        Assert.Equal("People Kill :1", kills.theTextComponent.text);
    }

    [Fact]
    public void HighScoresKeepHighestFirst()
    {
        HighScore table = new GameObject().AddComponent<HighScore>();
        table.AddScore("A", 50);
        table.AddScore("B", 70);
        table.AddScore("C", 60);
        Assert.Equal("B70 C60 A50 0 0 0 0 0 0 0", Table());
    }
}
