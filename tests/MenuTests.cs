/*
 * Drives the start-up scene, the main menu scene (index 7) and the congratulations scene (index
 * 8), then checks loaded level indices, saved PlayerPrefs values, drawn GUI text and the Host log.
 * Each test starts from Host.Reset, either directly or through Play.Scene, which also seeds saved
 * ints before it builds and loads a scene, so no state carries over between tests. Play.Click runs
 * one frame after each click, so a button's handler has acted before the next assertion.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Start-up and the portal login, the main menu, its chick and the congratulations scene.</summary>
public class MenuTests
{
    [Fact]
    public void StartUpAsksThePortalAndLoadsTheMenuAfterTwoSeconds()
    {
        Host.Reset();
        Scenes.Start();
        // One frame is enough for the start-up script to send the portal init call, which is
        // logged as a web eval line.
        Host.Frame();
        Assert.Contains("web: eval if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}", Host.Log);
        // 1.9 s stays on scene 0, and the extra 0.2 s crosses two seconds, so the menu load
        // happens at two seconds, give or take a frame.
        Host.Run(1.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(7, Application.loadedLevel);
        Load login = GameObject.Find("KongregateAPI").GetComponent<Load>();
        // Until the portal answers, the static username holds the guest name.
        Assert.Equal("Guest", Load.username);
        // The answer is split on '|' into id, name and token, so 42, anna and token7 end up in
        // userId, the static username and gameAuthToken.
        login.OnKongregateAPILoaded("42|anna|token7");
        Assert.True(login.isKongregate);
        Assert.Equal(42, login.userId);
        Assert.Equal("anna", Load.username);
        Assert.Equal("token7", login.gameAuthToken);
    }

    [Fact]
    public void KongobjKeepsItselfAsksThePortalAndParsesItsAnswer()
    {
        Host.Reset();
        Host.Build(new[] { "A", "B" }, i => { });
        Kongobj portal = Play.Make("KongregateAPI", Vector3.zero).AddComponent<Kongobj>();
        Host.Frame();
        Assert.Contains(Host.Log, line => line.Contains("initAPI('KongregateAPI', 'OnKongregateAPILoaded')"));
        Application.LoadLevel(1);
        Host.Frame();
        // A Unity object that is still true after a level load was not destroyed by that load.
        Assert.True(portal);
        portal.OnKongregateAPILoaded("7|bob|t");
        Assert.Equal(7, portal.userId);
        Assert.Equal("bob", Kongobj.username);
        Assert.Contains("debug: ON KONG", Host.Log);
        // A non-numeric id makes the int parse throw FormatException instead of being skipped.
        Assert.Throws<FormatException>(() => portal.OnKongregateAPILoaded("x|bob|t"));
    }

    [Fact]
    public void PlayShowsABadgePerSavedStarAndCatch1LoadsLevel1()
    {
        // L1 = 2 should light the first two Catch 1 badges, and H1 = 3 should light DreamBadge3,
        // while nothing shows for Catch 2.
        Play.Scene(7, ("L1", 2), ("H1", 3));
        Host.Frame();
        Ichickenmenu menu = GameObject.Find("Menu").GetComponent<Ichickenmenu>();
        Assert.True(Play.Shows("Chicken Run"));
        Play.Click("PLAY");
        Assert.True(menu.Level1Badge1.guiTexture.enabled && menu.Level1Badge2.guiTexture.enabled);
        Assert.False(menu.Level1Badge3.guiTexture.enabled);
        Assert.True(menu.DreamBadge3.guiTexture.enabled);
        Assert.False(menu.Level2Badge1.guiTexture.enabled);
        Play.Click("BACK");
        // BACK hides the badges again, so they show only on the level page.
        Assert.False(menu.Level1Badge1.guiTexture.enabled);
        Play.Click("PLAY");
        Play.Click("CATCH 1");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("sound: click", Host.Log);
    }

    [Theory]
    [InlineData("CATCH 2", "L1", 2, "REQUIRES CATCH 1")]
    [InlineData("DREAM", "speed", 3, "REQUIRES SPEED: 2")]
    [InlineData("CATCH 3", "L2", 4, "REQUIRES DREAM")]
    [InlineData("CATCH 4", "H1", 5, "REQUIRES CATCH 4")]
    public void LockedLevelsWarnForTwoSecondsAndOpenOnceTheirValueIsSaved(string button, string key, int scene, string warning)
    {
        // speed must reach 2 and the other keys only 1, so saving needed - 1 keeps the level
        // locked the first time, for example speed 1 gives the REQUIRES SPEED: 2 warning.
        int needed = key == "speed" ? 2 : 1;
        Play.Scene(7, (key, needed - 1));
        Host.Frame();
        Play.Click("PLAY");
        Play.Click(button);
        Host.Frame();
        Assert.True(Play.Shows(warning));
        Assert.Equal(7, Application.loadedLevel);
        // The warning goes away after two seconds with no click.
        Host.Run(2);
        Assert.False(Play.Shows(warning));

        // Play.Scene resets everything, so this second run starts fresh with the key exactly at
        // its threshold.
        Play.Scene(7, (key, needed));
        Host.Frame();
        Play.Click("PLAY");
        Play.Click(button);
        Assert.Equal(scene, Application.loadedLevel);
    }

    [Fact]
    public void MarathonNeedsBothSpeedAndTurnAndAWarningIsClearedByBack()
    {
        // speed 2 meets its condition, but turn 1 is one short, so the warning names turn.
        Play.Scene(7, ("speed", 2), ("turn", 1));
        Host.Frame();
        Play.Click("PLAY");
        Play.Click("MARATHON");
        Host.Frame();
        Assert.True(Play.Shows("REQUIRES TURN: 2"));
        Play.Click("BACK");
        Play.Click("PLAY");
        Host.Frame();
        // BACK clears the warning at once instead of waiting for its timer.
        Assert.False(Play.Shows("REQUIRES TURN: 2"));

        Play.Scene(7, ("speed", 2), ("turn", 2));
        Host.Frame();
        Play.Click("PLAY");
        Play.Click("MARATHON");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void HelpTurnsTheCameraShowsOnePreviewOrPictureAndBackUndoesIt()
    {
        Play.Scene(7);
        Host.Frame();
        GameObject camera = GameObject.Find("Main Camera");
        Vector3 startForward = camera.transform.forward;
        Vector3 toBoard = (GameObject.Find("Help board").transform.position - camera.transform.position).normalized;
        Play.Click("HELP");
        Host.Run(1.5f);
        // A dot product above 0.99 means the camera faces the help board within about 8 degrees.
        Assert.True(Vector3.Dot(camera.transform.forward, toBoard) > 0.99f);

        Play.Click("ROOSTER");
        Play.Click("ROOSTER");
        Assert.True(Play.Shows("FOLLOWS FARMER DIMINISHES TIME AND SLEEPS A BIT SECOND ADDON: -5"));
        // Clicking the same preview twice still leaves one rooster clone, so a repeat click does
        // not spawn another copy.
        Assert.Single(Array.FindAll(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "Rooster(Clone)"));
        Ichickenmenu menu = GameObject.Find("Menu").GetComponent<Ichickenmenu>();

        Play.Click("LEVEL DREAM");
        // Choosing a picture entry removes the preview model and turns on help7, so only one of
        // them shows at a time.
        Assert.Null(GameObject.Find("Rooster(Clone)"));
        Assert.True(menu.help7.active);

        Play.Click("BACK");
        Host.Run(1.5f);
        Assert.False(menu.help7.active);
        // The static camtar converts to false, meaning BACK cleared it.
        Assert.False(smoothlookat.camtar);
        Assert.True(Vector3.Dot(camera.transform.forward, startForward) > 0.99f);
        Assert.True(Play.Shows("PLAY"));
    }

    [Fact]
    public void CreditsShowTheCreditsPictureUntilBack()
    {
        Play.Scene(7);
        Host.Frame();
        Ichickenmenu menu = GameObject.Find("Menu").GetComponent<Ichickenmenu>();
        Play.Click("CREDITS");
        Assert.True(menu.target.guiTexture.enabled);
        Play.Click("BACK");
        Assert.False(menu.target.guiTexture.enabled);
    }

    [Fact]
    public void MenuChickRunsAndCallsEveryTwoToFiveSeconds()
    {
        Play.Scene(7);
        Host.Run(1.9f);
        Animation chick = GameObject.Find("Chick").GetComponent<Animation>();
        Assert.Equal(4, chick["run"].speed);
        Assert.Equal(WrapMode.Loop, chick["run"].wrapMode);
        // No call sounds before two seconds.
        Assert.DoesNotContain(Host.Log, line => line.StartsWith("sound: chick call"));
        Host.Run(18.2f);
        int calls = Host.Log.FindAll(line => line.StartsWith("sound: chick call")).Count;
        // Over the whole 20.1 s, gaps of 2 to 5 s allow from about 4 calls (20.1 / 5) to about 10
        // (20.1 / 2), which is the asserted range.
        Assert.InRange(calls, 4, 10);
    }

    [Theory]
    [InlineData(0, " CONGRATULATIONS! \n YOU UNLOCKED THE PIG BY PASSING LEVEL CATCH 2!", 1)]
    [InlineData(2, " CONGRATULATIONS! \n YOU UNLOCKED THE WHITE CHICKEN \n BY PASSING LEVEL CATCH 4!", 2)]
    public void CongratulationsFollowSavedH1AndBackLoadsTheMenu(int h1, string message, int cong)
    {
        // H1 = 0 gives the pig message and cong 1, and H1 = 2 gives the white chicken message and
        // cong 2, so the scene writes cong while it draws.
        Play.Scene(8, ("H1", h1));
        Host.Frame();
        Assert.Contains(Host.Drawn, d => d.kind == "label" && d.text == message);
        Assert.Equal(cong, PlayerPrefs.GetInt("cong"));
        Play.Click("BACK");
        Assert.Equal(7, Application.loadedLevel);
    }
}
