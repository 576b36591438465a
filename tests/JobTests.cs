/*
 * Runs each job of the game by loading a scene and driving frames through Program.Step, exactly as
 * typed input would, then checking Engine's objects, their texts and the static Time, Cursor and
 * Application values. Engine's state is static and shared between tests. Each test therefore
 * starts by loading a scene, which kills the previous objects and coroutines and resets
 * timeSinceLevelLoad. Values a scene load leaves alone, such as Time.unscaledTime and
 * Application.hasQuit, are reset by the tests that depend on them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, each from a freshly loaded scene, through the example's scenes and frames.
public class JobTests
{
    public JobTests()
    {
        // Registering again just overwrites the dictionary entries, so running it in every test's
        // constructor is harmless.
        Scenes.Register();
        // A test that pauses can leave timeScale at 0, which would make deltaTime 0 and stop all
        // fixed steps in the next test.
        Time.timeScale = 1;
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        // One empty frame loads the scene: Frame sees the pending name, Load builds the objects,
        // and their Awake and Start then run.
        Program.Step("");
    }

    /// <summary>
    /// Single throws when no object or several objects have the name, so each lookup also checks
    /// that the name is unique.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.Single(o => o.name == name);
    static Vector3 At(string name) => Find(name).transform.position;
    static float Distance(string a, string b) => (At(a) - At(b)).magnitude;

    [Fact]
    public void StartButtonLoadsTheMaze()
    {
        Load("Menu");
        Program.Step("click loadScene");
        Assert.Equal("Maze", Engine.scene);
    }

    [Fact]
    public void QuitButtonsQuitFromMenuAndEndScreen()
    {
        foreach (var scene in new[] { "Menu", "Koniec" })
        {
            Application.hasQuit = false;
            Load(scene);
            Program.Step("click koniec");
            Assert.True(Application.hasQuit);
        }
    }

    [Fact]
    public void BackButtonLoadsTheMenu()
    {
        Load("Koniec");
        Program.Step("click navrat");
        Assert.Equal("Menu", Engine.scene);
    }

    [Fact]
    public void MenuAndEndScreenShowTheCursor()
    {
        foreach (var scene in new[] { "Menu", "Koniec" })
        {
            Cursor.visible = false;
            Load(scene);
            Assert.True(Cursor.visible);
        }
    }

    [Fact]
    public void HorizontalRollsAlongXAndVerticalAlongZ()
    {
        Load("Maze");
        Program.Step("30 Horizontal=1 Vertical=-1");
        Assert.True(At("Player").x > 0.5f && At("Player").z < -0.5f);
    }

    [Fact]
    public void CameraFollowsAtItsOffsetAndTurnsWithTheMouse()
    {
        Load("Maze");
        Program.Step("60 Horizontal=1");
        var offset = At("Main Camera") - At("Player");
        // The comparison is exact, so the camera must sit at precisely (0, 5, -8) from the ball,
        // not just near it.
        Assert.Equal((0f, 5f, -8f), (offset.x, offset.y, offset.z));
        Program.Step("Mouse_X=5");
        Assert.True(Find("Main Camera").transform.forward.x > 0.1f);
    }

    [Fact]
    public void CoinsSpinAndScore()
    {
        Load("Maze");
        // 60 frames give 50 fixed steps, which is one second of motion: enough to pass Coin 10 at
        // x 2 but not yet reach Coin 20 at x 5. The further 30 frames then reach Coin 20.
        Program.Step("60 Horizontal=1");
        Assert.Equal("Skore: 10", Find("Score").GetComponent<Text>().text);
        Assert.DoesNotContain(Engine.objects, o => o.name == "Coin 10");
        Assert.True(Find("Coin 20").transform.forward.z < 0.9f);
        Program.Step("30");
        Assert.Equal("Skore: 30", Find("Score").GetComponent<Text>().text);
    }

    [Fact]
    public void GemIsHiddenOnContact()
    {
        Load("Maze");
        var gem = Find("Gem");
        Program.Step("60 Vertical=1");
        Assert.False(gem.activeSelf);
    }

    [Fact]
    public void ClockCountsDownFiveMinutesThenEnds()
    {
        Load("Maze");
        Program.Step("4500");
        // After the load, 4500 frames of 1/60 s are 75 s, and 300 − 75 = 225 s shows as 3:45.00.
        Assert.Equal("3:45.00", Find("Timer").GetComponent<Text>().text);
        // 13440 more frames bring the total to 17940 frames, which is 299 s, so the game is still
        // running. The final 70 frames pass 300 s, and the end scene loads at the start of a later
        // frame within them.
        Program.Step("13440");
        Assert.Equal("Maze", Engine.scene);
        Program.Step("70");
        Assert.Equal("Koniec", Engine.scene);
    }

    [Fact]
    public void HoldingPStopsTheBallAndTheClock()
    {
        Load("Maze");
        Program.Step("60 p Horizontal=1");
        var x = At("Player").x;
        var clock = Find("Timer").GetComponent<Text>().text;
        Program.Step("60 p Horizontal=1");
        // With timeScale at 0, deltaTime is 0 and no fixed step runs, so the ball's position
        // cannot change. The equality checks below rely on that.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(x, At("Player").x);
        Assert.Equal(clock, Find("Timer").GetComponent<Text>().text);
        Program.Step("60 Horizontal=1");
        Assert.True(At("Player").x > x);
    }

    [Fact]
    public void XSwitchesWallCollidersOffAndOn()
    {
        Load("Maze");
        foreach (var enabled in new[] { false, true })
        {
            // A single frame with x just pressed, so each pass toggles the walls once: off on the
            // first pass, back on on the second.
            Program.Step("x");
            Assert.Equal(enabled, Find("Wall 1").GetComponent<Collider>().enabled);
            Assert.Equal(enabled, Find("Wall 2").GetComponent<Collider>().enabled);
        }
    }

    [Fact]
    public void YSwitchesRenderersOffAndOn()
    {
        Load("Maze");
        foreach (var enabled in new[] { false, true })
        {
            Program.Step("y");
            Assert.Equal(enabled, Find("Player").GetComponent<Renderer>().enabled);
            Assert.Equal(enabled, Find("Ghost").GetComponent<Renderer>().enabled);
        }
    }

    [Fact]
    public void ChaserClosesIn()
    {
        Load("Maze");
        var before = Distance("Chaser", "Player");
        Program.Step("60");
        Assert.True(Distance("Chaser", "Player") < before - 2);
    }

    [Fact]
    public void WatcherTurnsToTheBallWithoutMoving()
    {
        Load("Maze");
        Program.Step("60 Horizontal=1");
        var toBall = (At("Player") - At("Watcher")) / Distance("Player", "Watcher");
        var facing = Find("Watcher").transform.forward;
        Assert.True(facing.x * toBall.x + facing.z * toBall.z > 0.95f);
        Assert.Equal(10f, At("Watcher").x);
        Assert.Equal(10f, At("Watcher").z);
    }

    [Fact]
    public void WandererKeepsMovingWithinItsBounds()
    {
        Load("Maze");
        var wanderer = Find("Wanderer").transform;
        // The wanderer starts at the top of the range checked below, so any step that carried it
        // further along +x would fail.
        wanderer.position = new Vector3(126, 0, 0);
        var moved = false;
        for (int i = 0; i < 20; i++)
        {
            var before = wanderer.position;
            Program.Step("");
            moved |= (wanderer.position - before).magnitude > 0;
            Assert.InRange(wanderer.position.x, -101, 126);
        }
        Assert.True(moved);
    }

    [Fact]
    public void PatrollerGoesForwardThenBackInThirtySecondLegs()
    {
        // unscaledTime is not reset by a scene load, so it is zeroed to make the frame counts
        // below start from a known time. 1860 menu frames are 31 s, then 1740 maze frames add 29 s
        // more.
        Time.unscaledTime = 0;
        Load("Menu");
        Program.Step("1860");
        Program.Step("click loadScene");
        Program.Step("1740");
        var z = At("Patroller").z;
        Assert.InRange(z, 38.5f, 39.5f);
        Program.Step("1800");
        Assert.InRange(At("Patroller").z, z - 28, z - 26);
    }

    [Fact]
    public void ObstacleMovesOnlyWhileTheBallIsNearItsStart()
    {
        Load("Maze");
        var z = At("Obstacle").z;
        Program.Step("30");
        Assert.True(At("Obstacle").z > z + 0.4f);
        // 60 frames of rolling toward +z carry the ball away from the obstacle's start, after
        // which the obstacle must hold its z.
        Program.Step("60 Vertical=1");
        z = At("Obstacle").z;
        Program.Step("30");
        Assert.Equal(z, At("Obstacle").z);
    }

    [Fact]
    public void TrapDestroysTheBallAndEndsTheGame()
    {
        Load("Maze");
        var ball = Find("Player");
        Program.Step("60 Vertical=-1");
        // The overloaded == treats a destroyed object as null even though the reference still
        // exists, so this checks destruction rather than the reference.
        Assert.True(ball == null);
        Assert.Equal("Koniec", Engine.scene);
    }
}
