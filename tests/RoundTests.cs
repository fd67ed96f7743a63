using UnityEngine;
using Xunit;

/// <summary>The timed rounds: clock, scoring, badges, the end and its upgrades, pause, and the round's actors.</summary>
public class RoundTests
{
    [Fact]
    public void CatchRoundCountsDownRunsTheClockAndEndsWithTheScore()
    {
        // The countdown reads "2" at 1 s while the round object is still inactive. By 3.2 s the
        // round is live and the clock shows 60.
        Play.Scene(1);
        Host.Run(1);
        Assert.True(Play.Shows("2"));
        Assert.False(Play.Round.obj.active);
        Host.Run(2.2f);
        Assert.True(Play.Round.obj.active && Play.Round.GoSignObject.active);
        Assert.True(Play.Shows("60"));
        Ileri farmer = Play.StillFarmer();
        // Putting the farmer on the hen is enough to catch it.
        farmer.transform.position = GameObject.Find("Hen").transform.position;
        Host.Frame();
        Assert.Equal(1, Play.Round.count);
        Assert.Contains("sound: hen", Host.Log);
        // The finish sign shows when the clock runs out. "GAME OVER" follows within the next 2 s,
        // not at once.
        Host.Run(59);
        Assert.True(Play.Round.FinishSignObject.active);
        Assert.False(Play.Shows("GAME OVER"));
        Host.Run(2);
        Assert.True(Play.Shows("GAME OVER"));
        // With 1 exp the next level is 19 away, which puts the first threshold at 20.
        Assert.True(Play.Shows("NEXT LEVEL : 19"));
        Assert.True(Play.Shows("LEVEL 1"));
        Assert.Equal(1, PlayerPrefs.GetInt("exp"));
        Assert.Contains("web: kongregate.stats.submit('count', 1)", Host.Log);
        // The end screen freezes time.
        Assert.Equal(0, Time.timeScale);
    }

    /// <summary>
    /// Each scene saves stars under its own key: 1 to L1, 2 to L2, 4 to L3, 5 to L4 and 3 to H1.
    /// Catch levels use 15/25/40 hens, and the dream uses 20/30/40.
    /// </summary>
    [Theory]
    [InlineData(1, "L1", 15, 25, 40)]
    [InlineData(2, "L2", 15, 25, 40)]
    [InlineData(4, "L3", 15, 25, 40)]
    [InlineData(5, "L4", 15, 25, 40)]
    [InlineData(3, "H1", 20, 30, 40)]
    public void BadgesPastTheirHenCountsAreSavedUnderTheScenesKey(int scene, string key, int first, int second, int third)
    {
        Play.Scene(scene);
        Host.Frame();
        PigChaseGame round = Play.Round;
        int[] counts = { first, second, third };
        GameObject[] badges = { round.EggBadge1, round.EggBadge2, round.EggBadge3 };
        for (int star = 1; star <= 3; star++)
        {
            // One hen below a threshold must not save the star, while reaching the threshold saves
            // it and lights its badge.
            round.count = counts[star - 1] - 1;
            Host.Frame();
            Assert.Equal(star - 1, PlayerPrefs.GetInt(key));
            round.count++;
            Host.Frame();
            Assert.Equal(star, PlayerPrefs.GetInt(key));
            Assert.True(badges[star - 1].active);
        }
        // The badge sound plays once per star earned, so three in total.
        Assert.Equal(3, Host.Log.FindAll(line => line == "sound: badge").Count);
    }

    [Fact]
    public void SavedStarsNeverGoDown()
    {
        // A saved 3 is kept when the round only reaches the first threshold, and the first badge
        // still shows.
        Play.Scene(1, ("L1", 3));
        Host.Frame();
        Play.Round.count = 15;
        Host.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("L1"));
        Assert.True(Play.Round.EggBadge1.active);
    }

    /// <summary>
    /// nextlevel is the exp still needed. 100+39=139 is one short of the level 4 mark at 140, so it
    /// is 1. 140 reaches level 4 with 60 to go. 10+10=20 stays at level 1 with 30 to go.
    /// </summary>
    [Theory]
    [InlineData(10, 10, 1, 30)]
    [InlineData(100, 39, 3, 1)]
    [InlineData(140, 0, 4, 60)]
    [InlineData(800, 100, 14, 100)]
    public void EndAddsExpAndReadsTheFarmerLevelTable(int savedExp, int count, int level, int next)
    {
        Play.Scene(1, ("exp", savedExp));
        Host.Frame();
        Play.Round.count = count;
        Play.Round.EndGame();
        Assert.Equal(savedExp + count, PlayerPrefs.GetInt("exp"));
        Assert.Equal(level, PlayerPrefs.GetInt("farmerl"));
        Assert.Equal(next, Play.Round.nextlevel);
    }

    [Fact]
    public void UpgradePanelSpendsOnePointAPlusAndStopsEachStatAtFour()
    {
        // Here 540 exp gives level 10, speed 3 can be raised once, and turn 4 is already shown as
        // MAX.
        Play.Scene(1, ("exp", 540), ("speed", 3), ("turn", 4));
        Host.Frame();
        Play.Round.EndGame();
        Host.Frame();
        Assert.True(Play.Shows("YOU ARE NOW LEVEL 10!"));
        Assert.True(Play.Shows("SPEED: 3"));
        Assert.True(Play.Shows("TURN MAX"));
        // Each plus spends one point, and a stat at 4 shows MAX instead of a plus.
        Play.Click(480, 190);
        Host.Frame();
        Assert.Equal(4, PlayerPrefs.GetInt("speed"));
        Assert.True(Play.Shows("SPEED MAX"));
        // The next-level line stays hidden while points are left to spend and shows once the last
        // one is spent.
        Assert.False(Play.Shows("NEXT LEVEL : 110"));
        Play.Click(480, 290);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("boost"));
        Assert.False(Play.Shows("BOOST: 1"));
        Assert.True(Play.Shows("NEXT LEVEL : 110"));

        // 950 exp is past the top of the table.
        Play.Scene(1, ("exp", 950));
        Host.Frame();
        Play.Round.EndGame();
        Host.Frame();
        Assert.True(Play.Shows("YOU ARE THE ULTIMATE FARMER!"));
    }

    [Fact]
    public void PauseStopsTimeContinueResumesRestartReloadsAndMenuLeaves()
    {
        Play.Scene(1);
        Host.Run(5);
        Play.Click("MENU");
        Assert.Equal(0, Time.timeScale);
        // Pausing sets timeScale to 0, so fixedTime must not advance while paused.
        float frozen = Time.fixedTime;
        Host.Run(2);
        Assert.Equal(frozen, Time.fixedTime);
        Assert.True(Play.Shows("CONTINUE"));
        Play.Click("CONTINUE");
        Assert.Equal(1, Time.timeScale);
        Play.Click("MENU");
        Play.Click("RESTART");
        // The load line appears once for the first load and once for RESTART.
        Assert.Equal(2, Host.Log.FindAll(line => line == "load: 1 CATCH 1").Count);
        // RESTART and leaving for the menu must both reset timeScale to 1, or the next scene would
        // start frozen.
        Assert.Equal(1, Time.timeScale);
        Host.Run(1);
        Play.Click("MENU");
        Play.Click(320, 380);
        Assert.Equal(7, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// The milestone scene 8 is shown only while cong matches the step. L1 needs cong 0 and H1
    /// needs cong 1, and any other value goes straight to the menu (7).
    /// </summary>
    [Theory]
    [InlineData(1, "L1", 0, 8)]
    [InlineData(1, "L1", 1, 7)]
    [InlineData(3, "H1", 1, 8)]
    [InlineData(3, "H1", 0, 7)]
    public void PauseMenuShowsTheMilestoneSceneOnce(int scene, string key, int cong, int loads)
    {
        Play.Scene(scene, (key, 1), ("cong", cong));
        Host.Frame();
        Play.Click("MENU");
        Play.Click(320, 380);
        Assert.Equal(loads, Application.loadedLevel);
    }

    [Fact]
    public void NeighboursPigIsReleasedEvery15To19SecondsWithABanner()
    {
        Play.Scene(5);
        while (!Play.Round.PigObject.active) Host.Frame();
        // The pig is released between 15 and 19 s after load. The extra 0.05 allows for the frame
        // that crosses the mark.
        Assert.InRange(Time.timeSinceLevelLoad, 15, 19.05f);
        Host.Frame();
        Assert.True(Play.Shows("Neighbour's Pig!"));
        Host.Run(3.1f);
        Assert.False(Play.Shows("Neighbour's Pig!"));

        // Scene 1 has no neighbour's pig, even after 20 s.
        Play.Scene(1);
        Host.Run(20);
        Assert.False(Play.Round.neighborpig);
    }

    [Fact]
    public void CountJumpsPlayTheHenOrThePigSound()
    {
        Play.Scene(1);
        Host.Frame();
        // A jump of 3 in count plays the pig sound, and a jump of 5 (3 to 8) plays the hen. create
        // follows count.
        Play.Round.count = 3;
        Host.Frame();
        Assert.Equal(new[] { "sound: pig" }, Host.Log.FindAll(line => line.StartsWith("sound: p") || line == "sound: hen").ToArray());
        Play.Round.count = 8;
        Host.Frame();
        Assert.Equal("sound: hen", Host.Log.FindLast(line => line.StartsWith("sound: p") || line == "sound: hen"));
        Assert.Equal(8, Play.Round.create);
    }

    [Fact]
    public void FarmerSteersRunsAndBoostsOnceTheCooldownHasPassed()
    {
        // speed 2 gives a top speed of 12. Turn 2 at full axis turns about 45 degrees in 0.2 s.
        Play.Scene(1, ("speed", 2), ("turn", 2), ("boost", 2));
        Host.Run(5.1f);
        Ileri farmer = Play.Round.target;
        Assert.InRange(farmer.speed, 11.9f, 12);
        Assert.InRange(farmer.transform.position.z, 15, 25);
        Host.SetAxis("Horizontal", 1);
        Host.Run(0.2f);
        Assert.InRange(farmer.transform.eulerAngles.y, 44, 46);
        Host.SetAxis("Horizontal", 0);
        Host.SetAxis("Vertical", 1);
        // With boost 2 the boost is still refused at 18.7 s after load and is granted by 19.0 s,
        // lifting the target from 12 to 22.
        Host.Run(13.6f);
        Assert.Equal(12, farmer.targetSpeed);
        Host.Run(0.3f);
        Assert.Equal(22, farmer.targetSpeed);
        Assert.Contains("sound: yiha", Host.Log);
        Host.SetAxis("Vertical", 0);
        // Three seconds later the boost has ended and the actual speed is still easing down
        // towards 12.
        Host.Run(3);
        Assert.Equal(12, farmer.targetSpeed);
        Assert.InRange(farmer.speed, 11, 11.5f);
    }

    [Fact]
    public void BoostCooldownFillsTheMeterAndPlaysTheReadySoundOnce()
    {
        Play.Scene(1);
        Host.Run(3.1f);
        Ileri farmer = Play.Round.target;
        Host.Run(18.1f);
        Assert.DoesNotContain("sound: yiha", Host.Log);
        Host.SetAxis("Vertical", 1);
        Host.Frame();
        Host.SetAxis("Vertical", 0);
        Assert.Contains("sound: yiha", Host.Log);
        // The meter restarts at 5 after a boost and climbs about one unit per second, reaching
        // about 15 ten seconds later. The ready sound plays once and only after more time has
        // passed.
        Assert.Equal(5, Play.Round.lengthy);
        Host.Run(10);
        Assert.InRange(Play.Round.lengthy, 14.9f, 15.1f);
        Assert.DoesNotContain("sound: ready", Host.Log);
        Host.Run(8);
        Assert.Single(Host.Log.FindAll(line => line == "sound: ready"));
        Host.SetAxis("Vertical", 1);
        Host.Frame();
        Assert.Equal(20, farmer.targetSpeed);
    }

    [Fact]
    public void HenIdlesFarAwayFleesWithinTwentyAndIsCaughtWithinTwo()
    {
        Play.Scene(1);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        GameObject hen = GameObject.Find("Hen");
        hen.transform.position = new Vector3(0, 0, 0);
        farmer.transform.position = new Vector3(0, 0, 25);
        // At distance 25 the hen stays put and idles. At 8 it runs and opens the gap past 9.
        Host.Run(1);
        Assert.Equal(Vector3.zero, hen.transform.position);
        Assert.True(hen.animation.IsPlaying("idle"));
        farmer.transform.position = new Vector3(0, 0, 8);
        Host.Run(1);
        Assert.True(Play.Distance(hen, farmer.gameObject) > 9);
        Assert.True(hen.animation.IsPlaying("run"));
        farmer.transform.position = hen.transform.position + new Vector3(0, 0, 15.5f);
        Host.Frame();
        // At a distance of 15.5 the run animation plays at 10/15 speed.
        Assert.Equal(10f / 15, hen.animation["run"].speed, 3);
        // A hen 1.5 away is caught. That scores 1, adds a second, plays boxing and moves the hen
        // back inside the pen, -32 to 31 on both axes.
        farmer.transform.position = hen.transform.position + new Vector3(1.5f, 0, 0);
        Host.Frame();
        Assert.Equal(1, Play.Round.count);
        Assert.Equal(1, Play.Round.uptime);
        Assert.True(farmer.animation.IsPlaying("boxing"));
        Assert.InRange(hen.transform.position.x, -32, 31);
        Assert.InRange(hen.transform.position.z, -32, 31);
    }

    [Theory]
    [InlineData(2, false, 5, 5)]
    [InlineData(1, true, 1, 0)]
    [InlineData(2, true, 5, 0)]
    public void CatchScoresByAnimalAndFullverKeepsTheSeconds(int animal, bool fullver, int count, int seconds)
    {
        Play.Scene(2);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        Chickscript hen = GameObject.Find("Hen").GetComponent<Chickscript>();
        // Animal 2 scores 5 and animal 1 scores 1. fullver suppresses the time bonus.
        hen.animal = animal;
        hen.fullver = fullver;
        farmer.transform.position = hen.transform.position;
        Host.Frame();
        Assert.Equal(count, Play.Round.count);
        Assert.Equal(seconds, Play.Round.uptime);
    }

    [Fact]
    public void HenOutsideThePenIsPutBackOnlyWithResetplace()
    {
        Play.Scene(1);
        Host.Run(3.1f);
        Play.StillFarmer().transform.position = new Vector3(0, 0, -200);
        Chickscript hen = GameObject.Find("Hen").GetComponent<Chickscript>();
        hen.transform.position = new Vector3(50, 0, 0);
        Host.Frame();
        Assert.InRange(hen.transform.position.x, -32, 31);
        // With resetplace off, a hen outside the pen is left where it is.
        hen.resetplace = false;
        hen.transform.position = new Vector3(50, 0, 0);
        Host.Frame();
        Assert.Equal(50, hen.transform.position.x);
    }

    [Fact]
    public void RoosterChasesTheFarmerAndNapsFiveSecondsWithTheZzzEffect()
    {
        Play.Scene(4);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        GameObject rooster = GameObject.Find("Rooster");
        GameObject zzz = GameObject.Find("zzz");
        // Starting 10 away, the rooster must close in to under 9.5 within 0.5 s.
        farmer.transform.position = rooster.transform.position + new Vector3(10, 0, 0);
        Host.Run(0.5f);
        float near = Play.Distance(rooster, farmer.gameObject);
        Assert.True(near < 9.5f);
        rooster.transform.position = farmer.transform.position + new Vector3(1, 0, 0);
        Host.Frame();
        // Contact costs 5 seconds and starts the nap with the zzz effect shown.
        Assert.Equal(-5, Play.Round.uptime);
        Assert.True(zzz.GetComponent<Renderer>().enabled);
        Host.Run(2.5f);
        Assert.True(zzz.GetComponent<Renderer>().enabled);
        // Halfway through the nap, zzz has grown to 0.016 to 0.017, floats at about 1.1 high and
        // turns only around y to face the camera.
        Assert.InRange(zzz.transform.localScale.x, 0.016f, 0.017f);
        Assert.InRange(zzz.transform.position.y, 1.05f, 1.15f);
        Vector3 toCamera = GameObject.Find("Main Camera").transform.position - zzz.transform.position;
        toCamera.y = 0;
        Assert.True(Vector3.Dot(zzz.transform.forward, toCamera.normalized) > 0.99f);
        farmer.transform.position = new Vector3(0, 0, -200);
        // After 5.1 s the nap is over, so zzz is hidden and its scale is reset to 0.01.
        Host.Run(2.6f);
        Assert.False(zzz.GetComponent<Renderer>().enabled);
        Assert.Equal(0.01f, zzz.transform.localScale.x);
        Assert.DoesNotContain(Host.Log, line => line.StartsWith("error"));
    }

    [Fact]
    public void RoosterTakesTimeOnceANapAndWandersWhenTheFarmerIsFar()
    {
        Play.Scene(4);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        Rooster rooster = GameObject.Find("Rooster").GetComponent<Rooster>();
        farmer.transform.position = new Vector3(0, 0, -300);
        Vector3 before = rooster.transform.position;
        Host.Run(1);
        Assert.True(Vector3.Distance(before, rooster.transform.position) > 1);
        Assert.Equal(0, Play.Round.uptime);
        // Constant contact takes 5 seconds only once per nap. After the nap ends, contact takes
        // another 5.
        for (int i = 0; i < 200; i++)
        {
            rooster.transform.position = farmer.transform.position;
            Host.Frame();
        }
        Assert.Equal(-5, Play.Round.uptime);
        for (int i = 0; i < 60; i++)
        {
            rooster.transform.position = farmer.transform.position;
            Host.Frame();
        }
        Assert.Equal(-10, Play.Round.uptime);
    }

    [Fact]
    public void NeighboursPigCrossesThePenAndScoresThreeWhenItMeetsTheFarmer()
    {
        Play.Scene(5);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        farmer.transform.position = new Vector3(0, 0, 200);
        GameObject pig = Play.Round.PigObject;
        pig.SetActiveRecursively(true);
        Host.Frame();
        // The pig enters at about x -37. If no one meets it, it leaves past -36 within 6 s without
        // scoring.
        Assert.InRange(pig.transform.position.x, -37, -36);
        Host.Run(6);
        Assert.False(pig.active);
        Assert.Equal(0, Play.Round.count);
        Assert.True(pig.transform.position.x < -36);

        pig.SetActiveRecursively(true);
        // Meeting the farmer scores 3, hides the pig and puts it back at -37.
        farmer.transform.position = pig.transform.position + new Vector3(1, 0, 0);
        Host.Frame();
        Assert.Equal(3, Play.Round.count);
        Assert.False(pig.active);
        Assert.Equal(-37, pig.transform.position.x);
    }

    [Fact]
    public void DreamChicksAreCaughtAndReachingTheLapPointWins()
    {
        Play.Scene(3, ("speed", 2));
        Host.Run(4.2f);
        Assert.Equal(1, Play.Round.count);
        Ileri farmer = Play.StillFarmer();
        // Reaching the lap point at z 395 wins the dream and submits the hen count.
        farmer.transform.position = new Vector3(0, 0, 395);
        Host.Run(0.1f);
        Assert.True(Play.Shows("YOU MADE IT!"));
        Assert.True(Play.Shows("HEN : 1"));
        Assert.Contains("web: kongregate.stats.submit('horozcount', 1)", Host.Log);
        Assert.Contains("sound: yiha", Host.Log);
    }

    [Fact]
    public void DreamChickFleesThroughItsControllerAndCallsWhileTheFarmerIsNear()
    {
        Play.Scene(3);
        Host.Run(4.2f);
        // The giant rooster is removed so that it cannot end the round during the chase.
        Object.Destroy(GameObject.Find("Giant rooster"));
        Ileri farmer = Play.StillFarmer();
        GameObject chick = GameObject.Find("Chick");
        farmer.transform.position = chick.transform.position + new Vector3(0, 0, -8);
        Host.Run(10);
        Assert.True(Play.Distance(chick, farmer.gameObject) > 15);
        Assert.InRange(chick.animation["run"].speed, 0.5f, 0.7f);
        Assert.Contains("sound: chick", Host.Log);
        chick.GetComponent<ibnekenan>().animal = 2;
        farmer.transform.position = chick.transform.position;
        Host.Frame();
        Assert.Equal(6, Play.Round.count);
        // Animal 2 adds 5 to count and 1000 to uptime, and the chick is destroyed on the following
        // frame.
        Assert.Equal(1006, Play.Round.uptime);
        Host.Frame();
        Assert.False(chick);
    }

    [Fact]
    public void GiantRoosterWalksItsWaypointsChasesAndEndsTheRound()
    {
        Play.Scene(3);
        Host.Run(5);
        Hugerooster giant = GameObject.Find("Giant rooster").GetComponent<Hugerooster>();
        // The giant starts on its waypoints. By 9 s it has switched to chasing the farmer at run
        // 13.5, and by 24 s the round is lost.
        Assert.Equal("Waypoint2", giant.targetw.name);
        Host.Run(4);
        Assert.Same(Play.Round.target.gameObject, giant.targetw);
        Assert.Equal(13.5f, giant.run);
        Host.Run(15);
        Assert.True(Play.Shows("GAME OVER"));
        Assert.False(Play.Round.gamewon);

        Play.Scene(3);
        Host.Run(3.1f);
        Play.StillFarmer();
        // Reaching z 421 ends the round at once.
        GameObject.Find("Giant rooster").transform.position = new Vector3(0, 0, 421);
        Host.Frame();
        Assert.True(Play.Round.gameover);
    }

    [Fact]
    public void MarathonFarmerGrabsThePigPassesTheCheckpointsAndWinsAtTheLapPoint()
    {
        Play.Scene(6);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        GameObject.Find("Opponent").GetComponent<WaypointChaser>().run = 1e9f;
        farmer.transform.position = GameObject.Find("pig").transform.position;
        Host.Frame();
        // Picking the pig up takes two frames, after which the carried pig shows and the loose one
        // is gone.
        Host.Frame();
        Assert.True(farmer.piggy.active);
        Assert.Null(GameObject.Find("pig"));
        foreach (GameObject checkpoint in new[] { farmer.point1, farmer.point2, farmer.point3, farmer.point4 })
        {
            farmer.transform.position = checkpoint.transform.position;
            Host.Run(0.1f);
        }
        Assert.True(farmer.point22);
        farmer.transform.position = farmer.lappoint.transform.position;
        // The win is declared between 4.9 and 5.2 s after reaching the lap point.
        Host.Run(4.9f);
        Assert.False(Play.Round.gamewon);
        Host.Run(0.3f);
        Assert.True(Play.Shows("PIG WON!"));
        Assert.Equal(3, PlayerPrefs.GetInt("M1"));
        Assert.Contains(Host.Log, line => line.StartsWith("web: kongregate.stats.submit('marattiming', "));
        Assert.Equal(60, Play.Round.count);
    }

    [Fact]
    public void OpponentStealsThePigAfterTheGraceAndTheFarmerTakesItBack()
    {
        Play.Scene(6);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        GameObject opponent = GameObject.Find("Opponent");
        opponent.GetComponent<WaypointChaser>().run = 1e9f;
        farmer.transform.position = GameObject.Find("pig").transform.position;
        Host.Frame();
        opponent.transform.position = farmer.transform.position + new Vector3(1, 0, 0);
        // The opponent steals the pig only after about 3 s of contact (2.8 s not yet, 3.2 s done),
        // and the farmer takes it back after the same grace.
        Host.Run(2.8f);
        Assert.True(farmer.piggy.active);
        Host.Run(0.4f);
        Assert.False(farmer.piggy.active);
        Assert.True(farmer.opppig.active);
        Host.Run(2.8f);
        Assert.True(farmer.opppig.active);
        Host.Run(0.4f);
        Assert.True(farmer.piggy.active);
        Assert.False(farmer.opppig.active);
    }

    [Fact]
    public void OpponentThatTakesThePigAndEndsTwoLapsEndsTheRound()
    {
        Play.Scene(6);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        farmer.transform.position = new Vector3(100, 0, 100);
        // With the farmer away, the opponent has the pig within 20 s and ends the round by 70 s.
        Host.Run(20);
        Assert.True(farmer.opppig.active);
        Assert.False(Play.Round.gameover);
        Host.Run(50);
        Assert.True(Play.Round.gameover);
        Assert.False(Play.Round.gamewon);
    }

    [Fact]
    public void MarathonBadgesFallAt43_46_48SecondsAndTheFirstLeftPays()
    {
        Play.Scene(6);
        Host.Run(3.1f);
        Play.StillFarmer().transform.position = new Vector3(100, 0, 100);
        GameObject.Find("Opponent").GetComponent<WaypointChaser>().run = 1e9f;
        PigChaseGame round = Play.Round;
        // Counted from load, badge 1 falls between 46.3 and 46.8 s, and badge 2 falls within the
        // following 3 s, dropping M1 to 2.
        Host.Run(43.2f);
        Assert.True(round.EggBadge1.active);
        Host.Run(0.5f);
        Assert.False(round.EggBadge1.active);
        Assert.True(round.EggBadge2.active);
        Assert.Equal(2, PlayerPrefs.GetInt("M1"));
        Host.Run(3);
        Assert.False(round.EggBadge2.active);
        // With only the third badge left, ending pays 20 to count and to exp.
        round.EndGame();
        Assert.Equal(20, round.count);
        Assert.Equal(20, PlayerPrefs.GetInt("exp"));
    }

    [Fact]
    public void CameraTrailsTheFarmerAtDistanceAndHeightAndRestartsItsSound()
    {
        Play.Scene(1);
        Host.Run(3.1f);
        Ileri farmer = Play.StillFarmer();
        Host.Run(3);
        Transform camera = GameObject.Find("Main Camera").transform;
        Vector3 offset = camera.position - farmer.transform.position;
        // The camera trails 10 units back horizontally (squared 100) and 5 up, looking at the
        // farmer.
        Assert.InRange(new Vector3(offset.x, 0, offset.z).sqrMagnitude, 99.9f, 100.1f);
        Assert.InRange(offset.y, 4.9f, 5.01f);
        Assert.True(Vector3.Dot(camera.forward, (farmer.transform.position - camera.position).normalized) > 0.999f);
        Assert.Single(Host.Log.FindAll(line => line == "sound: farm"));
        // The farm sound plays once at start and again by 31.1 s after load.
        Host.Run(25);
        Assert.Equal(2, Host.Log.FindAll(line => line == "sound: farm").Count);
    }
}
