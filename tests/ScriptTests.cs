/*
 * Tests standalone scripts, each on a few hand-made objects created after Host.Reset, and drives
 * them with Host.Frame, Host.Run, Host.Press, Host.Tilt and clicks. Most checks read per-frame
 * movement back from transforms within a tolerance, because the result builds up over frame times.
 * Menufree and Menufull run through the same LevelSelect scenario, so both must behave the same
 * way.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The general scripts, each on the few objects it needs.</summary>
public class ScriptTests
{
    [Fact]
    public void PauseMenuStopsAndResumesTimeRestartsTheSceneAndQuitRestoresTime()
    {
        Host.Reset();
        // The build has one scene, and its builder makes a Pause object with Menu each time the
        // scene loads, so RESTART rebuilds it.
        Host.Build(new[] { "Paused" }, i => Play.Make("Pause", Vector3.zero).AddComponent<Menu>());
        Host.LoadLevel(0);
        Host.Frame();
        Play.Click("MENU");
        Assert.Equal(0, Time.timeScale);
        Play.Click("CONTINUE");
        Assert.Equal(1, Time.timeScale);
        Play.Click("MENU");
        Play.Click("RESTART");
        // The first load plus the RESTART reload give two identical load lines for scene 0.
        Assert.Equal(2, Host.Log.FindAll(line => line == "load: 0 Paused").Count);
        // RESTART sets the time scale back to 1, even though the menu had set it to 0.
        Assert.Equal(1, Time.timeScale);
        Play.Click("MENU");
        Play.Click("QUIT");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("quit", Host.Log);
        Host.Frame();
        // After QUIT, the next frame draws only the MENU button, so the pause panel is closed.
        Assert.True(Play.Shows("MENU"));
        Assert.False(Play.Shows("QUIT"));
    }

    [Fact]
    public void MenufreeMarksProgressAndOpensTheLevelAfterIt()
    {
        LevelSelect<Menufree>();
    }

    [Fact]
    public void MenufullMarksProgressAndOpensTheLevelAfterIt()
    {
        LevelSelect<Menufull>();
    }

    static void LevelSelect<T>() where T : MonoBehaviour
    {
        Host.Reset();
        Host.Build(new[] { "Menu" }.Concat(Enumerable.Range(1, 18).Select(i => "Level " + i)).ToArray(), i =>
        {
            // Scene 0 is the menu and scenes 1 to 18 are Level 1 to Level 18, so only scene 0 gets
            // a menu object.
            if (i > 0) return;
            GameObject menu = Play.Make("Menu", Vector3.zero);
            menu.AddComponent<AudioSource>().clip = new AudioClip("click", 1);
            menu.AddComponent<T>();
        });
        PlayerPrefs.SetInt("Levelnumber", 3);
        PlayerPrefs.SetInt("Level", 5);
        PlayerPrefs.SetInt("MyInt", 9);
        Host.LoadLevel(0);
        Host.Frame();
        // The saved Level 5 replaces Levelnumber 3 at start, so progress is copied from Level.
        Assert.Equal(5, PlayerPrefs.GetInt("Levelnumber"));
        Assert.True(Play.Shows("ITURRET"));
        Play.Click("PLAY");
        Play.Click("SECURITY LINE");
        // With level 5 reached, level5 is marked PASSED and level6 is offered as the next open
        // entry.
        Assert.True(Play.Shows("level5 PASSED"));
        Assert.True(Play.Shows("level6"));
        Play.Click("level6");
        Assert.True(Play.Shows("Lasergun"));
        Play.Click("Back");
        Play.Click("DEFENSE LINE");
        Play.Click("level7");
        // level6 shows Lasergun, but after Back and a switch to the other line, level7 shows no
        // such text.
        Assert.False(Play.Shows("Lasergun"));
        Play.Click("SECURITY LINE");
        Play.Click("level6");
        Play.Click("Play");
        // Play loads the scene named Level 6.
        Assert.Equal("Level 6", Application.loadedLevelName);
        Assert.Contains("sound: click", Host.Log);

        PlayerPrefs.SetString("reload", "true");
        Application.LoadLevel(0);
        Host.Frame();
        Host.Frame();
        Assert.True(Play.Shows("SECURITY LINE"));
        // With reload saved as true, returning to the menu opens on the level list instead of the
        // title.
        Assert.False(Play.Shows("PLAY"));
        Host.Quit();
        // Quitting resets the saved MyInt from 9 to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("MyInt"));
        Play.Click("SECURITY LINE");
        Play.Click("level1 PASSED");
        // Passed entries stay clickable: level1 PASSED loads Level 1.
        Assert.Equal("Level 1", Application.loadedLevelName);

        Application.LoadLevel(0);
        Host.Frame();
        Host.Frame();
        // The second return shows PLAY again, so the reload flag skips the title only once.
        Assert.True(Play.Shows("PLAY"));
    }

    [Fact]
    public void LogicShowsTheFirstSkyAndCyclesOnFire1OrJump()
    {
        Host.Reset();
        Logic logic = Play.Make("Sky", Vector3.zero).AddComponent<Logic>();
        logic.skies = new[] { new Material("Dawn"), new Material("Noon"), new Material("Night") };
        logic.skyNameGuiText = Play.Make("Sky name", Vector3.zero).AddComponent<GUIText>();
        Host.Frame();
        Assert.Equal("Dawn", RenderSettings.skybox.name);
        Assert.Equal("Dawn", logic.skyNameGuiText.text);
        Assert.False(Screen.showCursor);
        // At start the cursor is hidden and locked.
        Assert.True(Screen.lockCursor);
        Host.Press("Fire1");
        Host.Frame();
        Host.Frame();
        // Fire1 steps from the first sky to the second.
        Assert.Equal("Noon", logic.skyNameGuiText.text);
        Host.Press("Jump");
        Host.Frame();
        Host.Press("Fire1");
        Host.Frame();
        // Jump and then Fire1 step twice more, Noon to Night to Dawn, so the order wraps back to
        // the first sky after the last.
        Assert.Equal("Dawn", RenderSettings.skybox.name);
        Host.Press("escape");
        Host.Frame();
        // escape shows and unlocks the cursor again.
        Assert.True(Screen.showCursor);
        Assert.False(Screen.lockCursor);
    }

    [Fact]
    public void ObliqueNearPutsTheNearPlaneAlongThePlane()
    {
        Host.Reset();
        GameObject eye = Play.Make("Camera", Vector3.zero);
        Camera camera = eye.AddComponent<Camera>();
        eye.AddComponent<ObliqueNear>().plane = Play.Make("Water", new Vector3(0, -1, 0)).transform;
        Host.Frame();
        foreach (Vector3 onPlane in new[] { new Vector3(0, -1, 5), new Vector3(2, -1, 20) })
        {
            Vector3 inCamera = camera.worldToCameraMatrix.MultiplyPoint(onPlane);
            Vector4 clip = camera.projectionMatrix * new Vector4(inCamera.x, inCamera.y, inCamera.z, 1);
            // The water plane sits at y = -1. Points on it at depths 5 and 20 reach a normalized
            // depth of -1 within 0.001, which puts them on the near clip plane, so the script made
            // that plane the near plane.
            Assert.InRange(clip.z / clip.w, -1.001f, -0.999f);
        }
    }

    [Fact]
    public void TiltedBallRollsAndTurnsByTheDistanceOverItsCircumference()
    {
        Host.Reset();
        GameObject ball = Play.Make("Ball", Vector3.zero);
        ball.AddComponent<Collider>();
        ball.AddComponent<RollABall>().speed = 300;
        Host.Tilt(new Vector3(1, 0, 0));
        Host.Run(0.4f);
        float rolled = ball.transform.position.z;
        // A tilt along x moves the ball along z and leaves x at 0.
        Assert.InRange(rolled, 0.3f, 1.5f);
        Assert.Equal(0, ball.transform.position.x);
        // A ball one unit across has a circumference of π, so rolling d turns it d / π · 360
        // degrees; for example, d = 0.5 gives about 57.3°, ± 0.5.
        Assert.InRange(ball.transform.eulerAngles.x, rolled / Mathf.PI * 360 - 0.5f, rolled / Mathf.PI * 360 + 0.5f);
    }

    [Fact]
    public void SmoothFollow2DDampsXAndZAndKeepsItsHeight()
    {
        Host.Reset();
        SmoothFollow2D follower = Play.Make("Follower", new Vector3(0, 2, 0)).AddComponent<SmoothFollow2D>();
        follower.target = Play.Make("Target", new Vector3(10, 7, -10)).transform;
        Host.Run(0.3f);
        // After 0.3 s, x is 4 to 7 of the way to 10, so the follower is damped and does not snap
        // to the target.
        Assert.InRange(follower.transform.position.x, 4, 7);
        Host.Run(1.2f);
        Assert.InRange(follower.transform.position.x, 9.9f, 10);
        Assert.InRange(follower.transform.position.z, -10, -9.9f);
        // By 1.5 s, x and z are within 0.1 of the target, while y stays at the follower's own 2
        // instead of the target's 7.
        Assert.Equal(2, follower.transform.position.y);
    }

    [Fact]
    public void FollowTransformCopiesPositionAndForwardWhenAsked()
    {
        Host.Reset();
        GameObject target = Play.Make("Target", new Vector3(3, 4, 5));
        target.transform.rotation = Quaternion.Euler(0, 90, 0);
        FollowTransform follower = Play.Make("Follower", Vector3.zero).AddComponent<FollowTransform>();
        follower.targetTransform = target.transform;
        Host.Frame();
        Assert.Equal(target.transform.position, follower.transform.position);
        // The target is turned 90° so its forward is +x; without faceForward only the position is
        // copied and forward stays +z.
        Assert.Equal(Vector3.forward, follower.transform.forward);
        follower.faceForward = true;
        Host.Frame();
        Assert.Equal(new Vector3(1, 0, 0), follower.transform.forward);
    }

    [Fact]
    public void NewBehaviourScriptCopiesXAndZAndKeepsItsHeight()
    {
        Host.Reset();
        NewBehaviourScript follower = Play.Make("Follower", new Vector3(0, 2, 0)).AddComponent<NewBehaviourScript>();
        follower.target = Play.Make("Target", new Vector3(3, 4, 5)).transform;
        Host.Frame();
        // x and z come from the target (3, 5), and y stays 2.
        Assert.Equal(new Vector3(3, 2, 5), follower.transform.position);
    }

    [Fact]
    public void FirstPersonControlDriftsAlongZAndYawsTowardTheTiltPlusADegreeAFrame()
    {
        Host.Reset();
        FirstPersonControl control = Play.Make("Player", Vector3.zero).AddComponent<FirstPersonControl>();
        Host.Run(1);
        Assert.True(control.transform.localPosition.z > 0.5f);
        float untilted = control.transform.eulerAngles.y;
        // With no tilt, the player still drifts along z and yaws by 1 to 20 degrees in a second.
        Assert.InRange(untilted, 1, 20);
        Host.Tilt(new Vector3(60, 0, 0));
        Host.Run(2);
        // A tilt of 60 on x pulls the yaw into 60 to 80 degrees after two more seconds.
        Assert.InRange(control.transform.eulerAngles.y, 60, 80);
    }

    [Fact]
    public void SpinnerTurnsThirtyDegreesASecondAboutY()
    {
        Host.Reset();
        Spinner spinner = Play.Make("Spinner", Vector3.zero).AddComponent<Spinner>();
        Host.Run(1);
        Assert.InRange(spinner.transform.eulerAngles.y, 29.9f, 30.1f);
        // One second at 30 degrees a second gives y ≈ 30, and x is untouched.
        Assert.Equal(0, spinner.transform.eulerAngles.x);
    }

    [Fact]
    public void PatrolTurnsEveryFiveSecondsAndGrowsThenShrinksItsTarget()
    {
        Host.Reset();
        PatrolMover mover = Play.Make("Patrol", Vector3.zero).AddComponent<PatrolMover>();
        mover.target = Play.Make("Target", Vector3.zero);
        Host.Run(5);
        // About 200 along x after 5 s is roughly 40 units a second.
        Assert.InRange(mover.transform.position.x, 199, 201);
        Host.Run(0.1f);
        // Just past five seconds the mover has turned 180 degrees.
        Assert.InRange(mover.transform.localEulerAngles.y, 179.9f, 180.1f);
        Host.Run(5);
        Assert.Equal(new Vector3(4, 4, 4), mover.target.transform.localScale);
        // Five seconds later the target is scaled to 4 and placed at x = -10.
        Assert.Equal(-10, mover.target.transform.position.x);
        Host.Run(10.1f);
        Assert.Equal(new Vector3(1, 1, 1), mover.target.transform.localScale);
        // Ten seconds after that, the target shrinks back to 1 and sits at x = -20.
        Assert.Equal(-20, mover.target.transform.position.x);
    }

    [Fact]
    public void SummonSwitchesOnTheNextSectionAndDestroysTheOneTwoBackAStageAFrame()
    {
        Host.Reset();
        Summon summon = Play.Make("Summoner", Vector3.zero).AddComponent<Summon>();
        summon.Player = Play.Make("Player", new Vector3(0, 0, -400)).transform;
        GameObject[] parts = new GameObject[11];
        for (int i = 1; i <= 10; i++)
        {
            parts[i] = Play.Make("part" + i, Vector3.zero);
            parts[i].active = i == 1;
            // part1 to part10 are public fields, set here by reflection, and only part1 starts
            // active.
            typeof(Summon).GetField("part" + i).SetValue(summon, parts[i]);
        }
        Host.Frame();
        // With the player at z = -400, no section is switched on yet.
        Assert.False(parts[2].active);
        summon.Player.position = new Vector3(0, 0, -350);
        Host.Frame();
        // At z = -350, part2 turns on and part1 still exists.
        Assert.True(parts[2].active);
        Assert.True(parts[1]);
        summon.Player.position = new Vector3(0, 0, 0);
        Host.Frame();
        Assert.True(parts[3].active);
        Assert.False(parts[1]);
        // At z = 0, part3 turns on and part1 is destroyed (a destroyed object converts to false),
        // while part4 is still off, so one stage advances per frame.
        Assert.False(parts[4].active);
        Host.Run(0.1f);
        Assert.True(parts[7].active);
        Assert.False(parts[5]);
        Assert.True(parts[6]);
        // Host.Run(0.1) runs several frames, one stage each, so part7 is on, part5 is destroyed,
        // part6 is kept and part8 is still off.
        Assert.False(parts[8].active);
    }
}
