/*
 * Plays levels b1 and b2 through the Play helper and checks the game's behaviour from outside.
 * Each test starts a level with Play.Start, optionally with a saved PlayerPrefs pair, and feeds it
 * scripted steps through Play.Do: run a number of steps, tap, and numbered pointers pressed with
 * down, dragged with move and lifted with up. It then checks positions through Play.At, on-screen
 * text and buttons through Play.Shows, and other state through GameObject.Find, PlayerPrefs,
 * Application and Engine.
 */
using System.Linq;
using PreviewLabs;
using UnityEngine;
using Xunit;

// Levels b1 and b2 at 800 x 480: the bottom-right zone at (740, 60), the horn at (715, 210), the
// steering wheel square in the bottom-left 240 x 240, pause at (40, 440); the end screens'
// buttons at (400, 360), (400, 240) and (400, 120), the store button at (700, 100).
public class DrivingTests
{
    static float Step()
    {
        // Gives the z distance tirana covers over one run step, so the asserts compare per-step
        // speeds.
        float z = Play.At("tirana").z;
        Play.Do("run 1");
        return Play.At("tirana").z - z;
    }

    [Fact]
    public void TheTruckSpeedsUpByItselfAndFallsBackToHalfWhileTheZoneIsHeld()
    {
        Play.Start("b1");
        Play.Do("run 10");
        // Ten steps in, the truck is still below 0.2 per step, so it starts slow and gains speed
        // on its own.
        Assert.True(Step() < 0.2f);
        // As in the finish test, the horn is tapped in its zone 175 steps in, so the run goes on
        // past the car.
        Play.Do("run 165", "tap 715 210", "run 35");
        Assert.Equal(20 / 60f, Step(), 3);
        // Pointer 1 held on the zone for 150 steps halves the speed. It is checked to two
        // decimals, looser than the three used for full speed.
        Play.Do("down 1 740 60", "run 150");
        Assert.Equal(10 / 60f, Step(), 2);
        Play.Do("up 1", "run 110");
        Assert.Equal(20 / 60f, Step(), 3);
        Assert.True(GameObject.Find("Cubetirana").audio.isPlaying);
    }

    [Fact]
    public void TheWheelSquareSteersTheTruck()
    {
        Play.Start("b1");
        // Pointer 2 lands inside the wheel square and drags up and right. After 60 steps the truck
        // has turned 1 to 20 degrees, and lastik1 reads 6 rounded to one decimal.
        Play.Do("down 2 60 150", "run 1", "move 2 60 160", "run 1", "move 2 100 200", "run 60");
        Assert.InRange(GameObject.Find("tirana").transform.eulerAngles.y, 1, 20);
        Assert.Equal(6, GameObject.Find("lastik1").transform.localEulerAngles.z, 1);
    }

    [Fact]
    public void TheWheelLetsGoWhereverItsFingerLifts()
    {
        foreach (var level in new[] { "b1", "b2" })
        {
            Play.Start(level);
            // The finger leaves the square at (400, 300) before it lifts, and the wheel must still
            // recentre. Angles read 0..360, so near zero shows as below 1 or above 359.
            Play.Do("down 2 60 150", "run 1", "move 2 60 160", "run 1", "move 2 100 200", "run 1", "move 2 400 300", "run 1",
                "up 2", "run 30");
            float wheel = GameObject.Find("lastik1").transform.localEulerAngles.z;
            Assert.True(wheel < 1 || wheel > 359);
        }
    }

    [Fact]
    public void TheHornInItsZoneSendsTheCarOffTheRoadAndOutsideItOnlySounds()
    {
        Play.Start("b1");
        // The first tap, 60 steps in, is outside the horn's zone: only the sound plays and araba
        // keeps x 0. The second, after 175 run steps, is inside it and moves araba to x 5, where
        // it stays.
        Play.Do("run 60", "tap 715 210", "run 60");
        Assert.True(GameObject.Find("kornaobject").audio.isPlaying);
        Assert.Equal(0, Play.At("araba").x);
        Play.Do("run 55", "tap 715 210", "run 180");
        Assert.Equal(5, Play.At("araba").x, 1);
        Play.Do("run 60");
        Assert.Equal(5, Play.At("araba").x, 1);
    }

    [Fact]
    public void WithoutTheHornTheTruckRunsIntoTheCar()
    {
        Play.Start("b1");
        // Left alone for 400 steps, the truck crashes between z 50 and 60.
        Play.Do("run 400");
        Assert.True(Play.Shows("CRASHED") && Play.Shows("button Restart Level") && Play.Shows("button Main Menu"));
        Assert.InRange(Play.At("tirana").z, 50, 60);
    }

    [Fact]
    public void TheFinishSavesTheNextLevelWithoutLoweringALaterOne()
    {
        Play.Start("b1");
        Play.Do("run 175", "tap 715 210", "run 300");
        Assert.True(Play.Shows("button Next Level") && Play.Shows("button Restart Level") && Play.Shows("button Main Menu"));
        // Finishing b1 saves b2 under kacacik2. The end-screen button at (400, 360) loads it.
        Assert.Equal("b2", PlayerPrefs.GetString("kacacik2"));
        Play.Do("tap 400 360");
        Assert.Equal("b2", Application.loadedLevelName);

        // With b3 already saved, finishing b1 leaves b3 in place.
        Play.Start("b1", ("kacacik2", "b3"));
        Play.Do("run 175", "tap 715 210", "run 300");
        Assert.True(Play.Shows("button Next Level"));
        Assert.Equal("b3", PlayerPrefs.GetString("kacacik2"));
    }

    [Fact]
    public void PauseShowsItsMenuAndResumes()
    {
        Play.Start("b1");
        Play.Do("run 30", "tap 40 440", "run 1");
        Assert.True(Play.Shows("button Resume Game") && Play.Shows("button Restart Game") && Play.Shows("button Main Menu"));
        // While paused, a run step moves the truck exactly zero. Tapping (400, 360) resumes the
        // game.
        Assert.Equal(0, Step());
        Play.Do("tap 400 360", "run 1");
        Assert.True(Step() > 0);
    }

    [Fact]
    public void TheSecondLevelLaysItsRoadAheadAndEndsAtTheFinish()
    {
        Play.Start("b2");
        var engine = GameObject.Find("Cubetirana").audio;
        Play.Do("run 1");
        float pitch = engine.pitch;
        for (int i = 0; i < 50; i++)
        {
            Play.Do("run 20");
            // Every 20 steps over 1000, the farthest yol(Clone) lies 70 to 100 ahead of tirana
            // along z.
            float ahead = Engine.Objects.Where(g => g.name == "yol(Clone)").Max(g => g.transform.position.z) - Play.At("tirana").z;
            Assert.InRange(ahead, 70, 100);
        }
        // The engine sound plays from the start, its pitch rising with the speed.
        Assert.True(engine.isPlaying && engine.pitch > pitch);
        Play.Do("run 100");
        Assert.True(Play.Shows("button Next Level") && Play.Shows("button [yenioyun]"));
        Assert.Equal("b3", PlayerPrefs.GetString("kacacik2"));
        // The store button records one opened link in Engine.opened.
        Play.Do("tap 700 100");
        Assert.Equal(new[] { "market://details?id=com.example.speeddriving3d" }, Engine.opened);
    }

    [Fact]
    public void SteeringIntoTheWallCrashesAndEveryMenuHasTheStoreButton()
    {
        Play.Start("b2");
        // Dragging to (119, 239), on the square's top edge, ends in a crash with x between 3 and
        // 6.
        Play.Do("down 2 60 150", "run 1", "move 2 60 160", "run 1", "move 2 119 239", "run 300");
        Assert.True(Play.Shows("CRASHED") && Play.Shows("button [yenioyun]"));
        Assert.InRange(Play.At("tirana").x, 3, 6);

        Play.Start("b2");
        Play.Do("run 30", "tap 40 440", "run 1");
        Assert.True(Play.Shows("button Resume Game") && Play.Shows("button [yenioyun]"));
        Play.Do("tap 700 100");
        // The store button on the pause menu also opens exactly one link.
        Assert.Single(Engine.opened);
    }
}
