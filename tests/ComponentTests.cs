/*
 * Drives the src/ components by hand in the engine's place: each test builds its own objects,
 * calls Awake, Update and OnGUI itself and checks the results against the stubs' shared state,
 * with helpers for a player, a frame of keys or of a click, and the high-score table as text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test resets the static state; the tests, in one class, run one at a time.
public class ComponentTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before each one; calling NextFrame
    /// twice empties both the held keys and the last frame's keys, so no GetKeyUp leaks across
    /// tests.
    /// </summary>
    public ComponentTests()
    {
        Input.NextFrame();
        Input.NextFrame();
        Input.axes.Clear();
        Time.timeScale = 1;
        PlayerPrefs.DeleteAll();
        Application.requestedLevel = -1;
        score.kill = 0;
    }

    static script Player(out Animator anim)
    {
        GameObject player = new GameObject();
        anim = player.AddComponent<Animator>();
        script walker = player.AddComponent<script>();
        walker.Awake();
        return walker;
    }

    /// <summary>
    /// Keys left out count as released, so a key held last frame gives GetKeyUp this frame.
    /// </summary>
    static void Frame(script walker, params string[] keys)
    {
        Input.NextFrame(keys);
        walker.Update();
    }

    /// <summary>
    /// Update runs before the click, so the click's effect on time shows at the next Update; drawn
    /// is cleared to hold only this OnGUI's captions.
    /// </summary>
    static void Frame(pause menu, float clickX, float clickY)
    {
        menu.Update();
        GUI.click = (clickX, clickY);
        GUI.drawn.Clear();
        menu.OnGUI();
    }

    /// <summary>
    /// Each slot reads as name then score with no space; an empty slot reads 0.
    /// </summary>
    static string Table()
    {
        return string.Join(" ", Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetString(i + "HScoreName") + PlayerPrefs.GetInt(i + "HScore")));
    }

    [Fact]
    public void PlayerWalksRightThenIdlesThenFeeds()
    {
        script walker = Player(out Animator anim);
        Frame(walker, "right");
        Frame(walker, "right");
        // At timeScale 1 and 0.02 s a frame, two frames right are expected to move 2 × moveSpeed ×
        // 0.02.
        Assert.Equal(2 * walker.moveSpeed * Time.deltaTime, walker.transform.position.x, 4);
        Assert.False(anim.GetBool("idle"));
        Frame(walker);
        Assert.True(anim.GetBool("idle"));
        Frame(walker, "space");
        Assert.True(anim.GetBool("feed"));
    }

    [Fact]
    public void PlayerFeedsOnlyWhileIdleAndDoesNotWalkWhileFeeding()
    {
        script walker = Player(out Animator anim);
        Frame(walker, "right", "space");
        Assert.False(anim.GetBool("feed"));
        Frame(walker);
        Frame(walker, "space");
        // While feeding from the last frame, left is expected not to move the player, so x stays
        // one step right.
        Frame(walker, "space", "left");
        Assert.Equal(walker.moveSpeed * Time.deltaTime, walker.transform.position.x, 4);
        Frame(walker, "left");
        Assert.False(anim.GetBool("feed"));
        Frame(walker, "left");
        Assert.Equal(0, walker.transform.position.x, 4);
        Assert.Equal(180, walker.transform.rotation.y);
    }

    [Fact]
    public void CameraTurnsThenFliesForward()
    {
        cameraMove look = new GameObject().AddComponent<cameraMove>();
        Input.axes["Mouse X"] = 30;
        look.Update();
        // Mouse X of 30 is expected to give X of 90.
        Assert.Equal(90, look.X);
        Input.axes["Mouse X"] = 0;
        Input.axes["Vertical"] = 1;
        look.Update();
        // Turned 90° about up, forward (0, 0, 1) becomes world x, so Vertical moves along x.
        Assert.Equal(look.mSpeed * Time.deltaTime, look.transform.position.x, 4);
    }

    [Fact]
    public void CameraPitchesAndFliesAlongItsOwnRight()
    {
        cameraMove look = new GameObject().AddComponent<cameraMove>();
        Input.axes["Mouse X"] = 30;
        Input.axes["Mouse Y"] = 10;
        look.Update();
        Assert.Equal(30, look.Y);
        Input.axes.Clear();
        Input.axes["Horizontal"] = 1;
        look.Update();
        // Turned 90 about up, the camera's right is the world's back.
        Assert.Equal(-look.mSpeed * Time.deltaTime, look.transform.position.z, 4);
    }

    [Fact]
    public void PauseButtonStopsTime()
    {
        pause menu = new GameObject().AddComponent<pause>();
        Frame(menu, 40, 40);
        // A click at (40, 40) is expected to hit the pause button, switching its caption to
        // Resume.
        Assert.True(menu.paused);
        Assert.Equal("Resume", menu.a);
        menu.Update();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, Time.deltaTime);
    }

    [Fact]
    public void PausedButtonsLoadLevelsMuteAndResume()
    {
        pause menu = new GameObject().AddComponent<pause>();
        Frame(menu, 350, 200);
        Assert.Equal(-1, Application.requestedLevel);
        Frame(menu, 40, 40);
        Frame(menu, 350, 200);
        Assert.Equal(0, Application.requestedLevel);
        Assert.Equal(1, Time.timeScale);
        Frame(menu, 350, 320);
        Assert.Equal(1, Application.requestedLevel);
        Assert.Equal(1, Time.timeScale);
        Frame(menu, 350, 440);
        Frame(menu, 350, 440);
        // Two clicks at (350, 440) are expected to leave the volume at 0, and the resume click
        // then sets it to 0.5.
        Assert.Equal(0, AudioListener.volume);
        Frame(menu, 40, 40);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.False(menu.paused);
        menu.Update();
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void KillIsWrittenToText()
    {
        GameObject counter = new GameObject();
        score kills = counter.AddComponent<score>();
        kills.theTextComponent = counter.AddComponent<Text>();
        new GameObject().AddComponent<score>().OnDestroy();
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

    [Fact]
    public void HighScoresFillEmptySlotsLeaveOutLowScoresAndPlaceTiesBelow()
    {
        HighScore table = new GameObject().AddComponent<HighScore>();
        table.AddScore("A", 50);
        // One score is expected to fill all ten slots.
        Assert.True(PlayerPrefs.HasKey("9HScore"));
        table.AddScore("B", 50);
        table.AddScore("C", 0);
        // B ties A and is placed below it, and C's 0 is expected to stay out.
        Assert.Equal("A50 B50 0 0 0 0 0 0 0 0", Table());
    }
}
