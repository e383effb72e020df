/*
 * Each test boots through Play, which points Console at a fresh StringWriter before Host.Boot so
 * that load messages, logs and "(sound)" lines can be searched, then sends lines through
 * Program.Run. Assertions read objects found by name, their components and alphas, and the active
 * build index. A second Play inside one test boots afresh, which lets a test cover two starts.
 * Times below are scaled seconds since boot, and each wait adds whole 0.02 s frames.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job: each starts the game at one of the start's own scenes and plays typed lines
/// through it, as the start does. The engine's state is global, so they run one at a time.
/// </summary>
public class JobTests {
    /// <summary>
    /// Replaced on each Play, so it holds only what was printed since the latest boot.
    /// </summary>
    static StringWriter output;

    static void Play(int scene, params string[] lines)
    {
        output = new StringWriter();
        Console.SetOut(output);
        Host.Boot(Scenes.Build, scene);
        Run(lines);
    }

    static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    /// <summary>
    /// A name that is not in the scene makes this throw.
    /// </summary>
    static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static float Alpha(string name)
    {
        return Get<Graphic>(name).canvasRenderer.GetAlpha();
    }

    static int Scene()
    {
        return SceneManager.GetActiveScene().buildIndex;
    }

    [Fact]
    public void LogoIntroFadesInThenLoadsTheNextSceneAfterItsWaits()
    {
        // After one frame Start has run, with both alphas at 0. The stub's CrossFadeAlpha sets the
        // alpha at once, so no fade lies between the readings.
        Play(0, "wait 0.02");
        Assert.Equal(0, Alpha("Logo"));
        Assert.Equal(0, Alpha("Text"));
        Run("wait 4");
        Assert.Equal(1.5f, Alpha("Logo"));
        Assert.Equal(1.5f, Alpha("Text"));
        // At 12.82 s the logo scene is still loaded and by 13.12 s index 1 is, so the load falls
        // between them.
        Run("wait 8.8");
        Assert.Equal(0, Scene());
        Run("wait 0.3");
        Assert.Equal(1, Scene());
    }

    [Fact]
    public void InstructionsShowSevenBeforeSixWithTheSoundThenLoadTheMenu()
    {
        // At 0.02 s Text1 shows. By 27.02 s Text7 shows without the sound, by 30.02 s Text6 has
        // replaced it and "(sound) gulat" has printed, and the menu loads between 35.32 and 35.82
        // s.
        Play(1, "wait 0.02");
        Assert.Equal(1.5f, Alpha("Text1"));
        Assert.Equal(0, Alpha("Text2"));
        Run("wait 27");
        Assert.Equal(1.5f, Alpha("Text7"));
        Assert.Equal(0, Alpha("Text6"));
        Assert.DoesNotContain("gulat", output.ToString());
        Run("wait 3");
        Assert.Equal(1.5f, Alpha("Text6"));
        Assert.Equal(0, Alpha("Text7"));
        Assert.Contains("gulat", output.ToString());
        Run("wait 5.3");
        Assert.Equal(1, Scene());
        Run("wait 0.5");
        Assert.Equal(2, Scene());
    }

    [Fact]
    public void MenuStartLoadsTheLevelAndQuitQuits()
    {
        // No wait is needed: Application.LoadLevel builds the next scene inside the press itself.
        Play(2, "press Start");
        Assert.Equal(3, Scene());
        Assert.NotNull(GameObject.Find("jack"));
        Play(2, "press Quit");
        Assert.True(Host.quit);
    }

    [Fact]
    public void PauseHoldsThePendingReloadUntilResumed()
    {
        // Pause sets timeScale to 0, and Host.Frame adds seconds times that scale, so wait 7 moves
        // no time and the pending reload cannot resume. After the second press, wait 6.1 takes
        // time from 0.02 to 6.12 s.
        Play(3, "wait 0.02", "hit jack, Spikes", "press Pause");
        GameObject jack = GameObject.Find("jack");
        Assert.Equal(0, Time.timeScale);
        Run("wait 7");
        Assert.Same(jack, GameObject.Find("jack"));
        Run("press Pause");
        Assert.Equal(1, Time.timeScale);
        Run("wait 6.1");
        Assert.NotSame(jack, GameObject.Find("jack"));
    }

    [Fact]
    public void KeysRunFlipAndJumpOnlyWhenGroundedAndNotOnceDead()
    {
        // Each wait 0.04 is two frames, enough for a key change to reach Input and then a script's
        // Update.
        Play(3, "wait 0.02", "down D", "wait 0.04");
        Rigidbody2D body = Get<Rigidbody2D>("jack");
        Animator animator = Get<Animator>("jack");
        Assert.Equal(25, body.velocity.x);
        Assert.Equal(1, animator.GetInteger("state"));
        Run("up D", "wait 0.04");
        Assert.Equal(0, body.velocity.x);
        Assert.Equal(0, animator.GetInteger("state"));
        Run("down A", "wait 0.04");
        Assert.Equal(-25, body.velocity.x);
        Assert.Equal(-1, GameObject.Find("jack").transform.localScale.x);
        // Space without a ground hit leaves y at 0. The next line shows that leaving the ground
        // also blocks the jump, and only hit, a frame, then Space gives 10.
        Run("up A", "down Space", "wait 0.04");
        Assert.Equal(0, body.velocity.x);
        Assert.Equal(0, body.velocity.y);
        Run("up Space", "hit jack, ground", "leave jack, ground", "down Space", "wait 0.04");
        Assert.Equal(0, body.velocity.y);
        Run("up Space", "hit jack, ground", "wait 0.02", "down Space", "wait 0.04");
        Assert.Equal(10, body.velocity.y);
        Assert.Equal(2, animator.GetInteger("state"));
        Run("hit jack, horizontal boundary", "down D", "wait 0.04");
        Assert.Equal(0, body.velocity.x);
        Assert.Equal(3, animator.GetInteger("state"));
    }

    [Fact]
    public void OnScreenButtonsMoveJumpAndSlide()
    {
        Play(3, "wait 0.02", "press Left", "wait 0.04");
        Rigidbody2D body = Get<Rigidbody2D>("jack");
        Animator animator = Get<Animator>("jack");
        Assert.Equal(-25, body.velocity.x);
        Assert.Equal(-1, GameObject.Find("jack").transform.localScale.x);
        Run("release Left", "press Right", "wait 0.04");
        Assert.Equal(25, body.velocity.x);
        Run("release Right", "wait 0.02");
        Assert.Equal(0, body.velocity.x);
        Assert.Equal(0, animator.GetInteger("state"));
        Run("press Jump", "wait 0.02");
        Assert.Equal(0, body.velocity.y);
        // The button call runs the jump at once, so no wait sits between the ground hit and the
        // velocity check.
        Run("hit jack, ground", "press Jump");
        Assert.Equal(10, body.velocity.y);
        Run("press Slide", "wait 0.02");
        Assert.True(animator.GetBool("slide"));
        Run("wait 0.02", "press Slide", "release Slide", "wait 0.02");
        Assert.False(animator.GetBool("slide"));
    }

    [Theory]
    [InlineData("horizontal boundary")]
    [InlineData("Skeleton1")]
    [InlineData("Falling Trap")]
    public void EachDeathShowsTheDeathSprite(string killer)
    {
        Play(3, "wait 0.02", "hit jack, " + killer);
        Assert.True(Get<jackControl>("jack").isDead);
        Assert.Equal(3, Get<Animator>("jack").GetInteger("state"));
        Assert.True(Get<SpriteRenderer>("Death Sprite").enabled);
    }

    [Fact]
    public void TileThirtyTwoDropsTheFloorsAndGroundRemovesThem()
    {
        // Tile (32) is hit at 0.02 s. Floors 1 and 2 are still kinematic at 0.22 s and fall by
        // 0.42 s, with floor 2 frozen against rotation.
        Play(3, "wait 0.02", "hit jack, Tile (32)");
        Assert.False(Get<Rigidbody2D>("Falling Floor 3").isKinematic);
        Run("wait 0.2");
        Assert.True(Get<Rigidbody2D>("Falling Floor 1").isKinematic);
        Assert.True(Get<Rigidbody2D>("Falling Floor 2").isKinematic);
        Run("wait 0.2");
        Assert.False(Get<Rigidbody2D>("Falling Floor 1").isKinematic);
        Assert.False(Get<Rigidbody2D>("Falling Floor 2").isKinematic);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, Get<Rigidbody2D>("Falling Floor 2").constraints);
        // Destroy takes effect only at the end of a frame, so the floor is gone only after the
        // wait.
        Run("hit Falling Floor 1, ground", "wait 0.02");
        Assert.Null(GameObject.Find("Falling Floor 1"));
    }

    [Fact]
    public void TileEighteenTurnsOnTheFiveHiddenColliders()
    {
        Play(3, "wait 0.02", "hit jack, Tile (18)");
        for (int i = 0; i < 5; i++)
        {
            Assert.True(Get<BoxCollider2D>("Hidden Collider " + i).enabled);
        }
    }

    [Fact]
    public void KillPlayerReloadsTheLevelAfterSixSecondsWithOneMusicObject()
    {
        // The spikes are hit at 0.02 s. Jack is the same object at 5.92 s and a new one, in a
        // rebuilt level 3, at 6.12 s.
        Play(3, "wait 0.02", "hit jack, Spikes", "wait 5.9");
        GameObject jack = GameObject.Find("jack");
        Run("wait 0.2");
        Assert.NotSame(jack, GameObject.Find("jack"));
        Assert.Equal(3, Scene());
        Assert.Single(GameObject.FindGameObjectsWithTag("BIG BRO SAM"));
    }

    [Fact]
    public void ExitLoadsTheNextIndex()
    {
        // Scenes.Build has no index 4, so the level unloads and only the build index moves.
        Play(3, "wait 0.02", "enter jack, Exit");
        Assert.Equal(4, Scene());
    }

    [Fact]
    public void CameraFollowsJackAndKeepsItsDepth()
    {
        Play(3, "wait 0.02");
        GameObject.Find("jack").transform.position = new Vector3(3, 4, 0);
        Run("wait 0.02");
        Vector3 camera = GameObject.Find("Main Camera").transform.position;
        Assert.Equal((3f, 4f, -10f), (camera.x, camera.y, camera.z));
    }

    [Fact]
    public void OneWayPlatformLetsJackThroughOnlyWhileInsideItsTrigger()
    {
        // While jack is inside the trigger, the hit reaches no script and nothing prints "Hit".
        // After the exit it does, and the platform's solid box and jack's box are no longer
        // ignored.
        Play(3, "wait 0.02", "enter jack, Platform", "hit jack, Platform");
        Assert.DoesNotContain("Hit", output.ToString());
        Run("exit jack, Platform", "hit jack, Platform");
        Assert.Contains("Hit", output.ToString());
        Assert.False(Physics2D.GetIgnoreCollision(Get<BoxCollider2D>("Platform"), Get<BoxCollider2D>("jack")));
    }

    [Fact]
    public void FallingTrapFallsOnTouchAndGoesAtTheBoundary()
    {
        Play(3, "wait 0.02", "hit jack, Falling Trap");
        Rigidbody2D body = Get<Rigidbody2D>("Falling Trap");
        Assert.False(body.isKinematic);
        Assert.Equal(5, body.gravityScale);
        Run("hit Falling Trap, horizontal boundary", "wait 0.02");
        Assert.Null(GameObject.Find("Falling Trap"));
    }

    [Fact]
    public void HiddenBlockShowsAfterAHit()
    {
        Play(3, "wait 0.02", "hit jack, Hidden Block");
        Assert.True(Get<SpriteRenderer>("Hidden Block").enabled);
    }

    [Fact]
    public void FinalTrapAndJacksTouchPushTheBoxLeft()
    {
        Play(3, "wait 0.02", "enter jack, Final Trap");
        Assert.Equal(-10, Get<Rigidbody2D>("Box").velocity.x);
        Play(3, "wait 0.02", "hit jack, Box");
        Assert.Equal(-10, Get<Rigidbody2D>("Box").velocity.x);
    }
}
