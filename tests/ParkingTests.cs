/*
 * Drives level 1's truck by pressing, moving and lifting numbered fingers at the screen points
 * listed above. It then reads positions, audio state, drawn text, Time and PlayerPrefs. Hitch is
 * the shared setup for every test that needs the trailer attached, and it leaves finger 1 down on
 * the gas with reverse selected.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

// Level 1 at 800 x 480: gas at (740, 60), brake at (580, 60), gear at (740, 300), the steering
// wheel square in the bottom-left 240 x 240, pause at (40, 440); the end screens' buttons at
// (400, 360), (400, 240) and (400, 120).
public class ParkingTests
{
    static float Z(string name) => Play.At(name).z;

    /// <summary>
    /// Reverse is selected, then gas is held for 100 frames, which backs the truck onto the
    /// trailer. Callers lift finger 1 or keep using it.
    /// </summary>
    static void Hitch() => Play.Do("tap 740 300", "down 1 740 60", "run 100");

    [Fact]
    public void TheGasMovesTheTruckAndTheBrakeStopsIt()
    {
        Play.Start("1");
        // Sixty frames of gas move the truck to z 2 to 4. Twenty frames of brake then hold it
        // still for the next ten.
        Play.Do("down 1 740 60", "run 60");
        Assert.InRange(Z("tirana"), 2, 4);
        Play.Do("up 1", "down 2 580 60", "run 20");
        float stopped = Z("tirana");
        Play.Do("run 10");
        Assert.Equal(stopped, Z("tirana"));
        // Each pedal lets go when its finger lifts, even off the pedal: the truck then coasts to a stop.
        Play.Do("move 2 400 300", "run 1", "up 2", "down 1 740 60", "run 60", "move 1 400 300", "run 1", "up 1", "run 20");
        float coasting = Z("tirana");
        Play.Do("run 1");
        // The truck still gains z for one frame after both fingers lift, so it is coasting rather
        // than stopping at once.
        Assert.True(Z("tirana") > coasting);
        Play.Do("run 60");
        stopped = Z("tirana");
        Play.Do("run 10");
        Assert.Equal(stopped, Z("tirana"));
    }

    [Fact]
    public void TheGearButtonTogglesReverseAndItsTextureWithTheReverseSound()
    {
        Play.Start("1");
        // The gear tap shows the vites2 texture. Gas then backs the truck below z 0 and plays
        // geri's audio. A second tap shows vites1, and forward gas leaves geri silent.
        Play.Do("tap 740 300");
        Assert.True(Play.Shows("button [vites2]"));
        Play.Do("down 1 740 60", "run 30");
        Assert.True(Z("tirana") < 0);
        Assert.True(GameObject.Find("geri").audio.isPlaying);
        Play.Do("up 1", "run 1", "tap 740 300", "run 1");
        Assert.True(Play.Shows("button [vites1]"));
        Play.Do("down 1 740 60", "run 60");
        Assert.False(GameObject.Find("geri").audio.isPlaying);
    }

    [Fact]
    public void DraggingOnTheWheelSteersAndADragElsewhereTurnsTheCamera()
    {
        Play.Start("1");
        Play.Do("down 2 60 150", "run 1", "move 2 60 160", "run 1", "move 2 100 200", "run 2");
        // 40 pixels right and 40 up of 480 make 60 degrees, a tenth of it on the wheels.
        Assert.Equal(6, GameObject.Find("lastik1").transform.localEulerAngles.z, 1);
        // Steering alone does not turn the truck. Its yaw changes only once the gas moves it.
        Assert.Equal(0, GameObject.Find("tirana").transform.eulerAngles.y, 1);
        Play.Do("down 1 740 60", "run 60");
        Assert.InRange(GameObject.Find("tirana").transform.eulerAngles.y, 1, 90);

        // Finger 3 starts outside the wheel square and drags 100 pixels right, which turns
        // kamerakuresi to 50 degrees.
        Play.Do("move 2 400 300", "run 1", "up 1", "up 2", "down 3 400 300", "run 1", "move 3 500 300", "run 1");
        Assert.Equal(50, GameObject.Find("kamerakuresi").transform.localEulerAngles.z, 1);
        // The wheel, let go off its square, springs back.
        Play.Do("run 20");
        float wheel = GameObject.Find("lastik1").transform.localEulerAngles.z;
        Assert.True(wheel < 1 || wheel > 359);
    }

    [Fact]
    public void TheEngineSoundStartsAfterThreeSecondsWithAPitchThatFollowsTheSpeed()
    {
        Play.Start("1");
        // The engine audio is off at 170 frames and on by 190, so it starts somewhere between
        // those two frames.
        Play.Do("run 170");
        var engine = GameObject.Find("Cubetirana").audio;
        Assert.False(engine.isPlaying);
        Play.Do("run 20");
        Assert.True(engine.isPlaying);
        Assert.Equal(0.2f, engine.pitch, 3);
        Play.Do("down 1 740 60", "run 100");
        // Pitch is 0.2 at rest and reaches 0.3 after 100 frames of gas.
        Assert.Equal(0.3f, engine.pitch, 2);
    }

    [Fact]
    public void BackingOntoTheTrailerHitchesItAndItFollows()
    {
        Play.Start("1");
        Hitch();
        // Hitching swaps camera1 for camera2 and leaves the reverse gear on.
        Assert.Null(GameObject.Find("camera1"));
        Assert.NotNull(GameObject.Find("camera2"));
        float z = Z("kasakiliti");
        Play.Do("up 1", "run 1");
        // With the gas lifted, pitch falls back to the resting 0.2.
        Assert.Equal(0.2f, GameObject.Find("Cubetirana").audio.pitch, 3);
        // Still in reverse, so the gas backs the truck further. The trailer lock moves back more
        // than 1 and stays level with the truck's lock.
        Play.Do("down 1 740 60", "run 60");
        Assert.Equal(Z("tirkiliti"), Z("kasakiliti"), 0);
        Assert.True(Z("kasakiliti") < z - 1);
    }

    [Fact]
    public void BackingTheTrailerIntoTheSpotCompletesTheLevelAndSavesTheNextOne()
    {
        Play.Start("1");
        Hitch();
        Play.Do("run 300");
        // A time scale of 0 freezes the scene once the trailer reaches the spot.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Play.Shows("COMPLETED IN 4 SECONDS"));
        Assert.True(Play.Shows("button Next Level") && Play.Shows("button Restart Level") && Play.Shows("button Main Menu"));
        // Completing level 1 saves kacacik 2.
        Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
        // The gas finger lifted where the store button now stands opens nothing; a tap on it does.
        Play.Do("up 1", "run 1");
        Assert.Empty(Engine.opened);
        Play.Do("tap 740 60");
        Assert.Single(Engine.opened);
        Play.Do("tap 400 360");
        Assert.Equal("2", Application.loadedLevelName);

        // With kacacik already at 3, completing level 1 leaves it at 3, and Main Menu at 400 120
        // loads the menu.
        Play.Start("1", ("kacacik", 3));
        Hitch();
        Play.Do("run 300", "up 1", "run 1", "tap 400 120");
        Assert.Equal(3, PlayerPrefs.GetInt("kacacik"));
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void TheWallOrTheTrailerBodyTouchingAnythingCrashes()
    {
        Play.Start("1");
        // Six hundred frames of forward gas are expected to end in a crash. Time.time then stays
        // the same over ten frames because the time scale is 0.
        Play.Do("down 1 740 60", "run 600");
        Assert.True(Play.Shows("CRASHED") && Play.Shows("button Restart Level") && Play.Shows("button Main Menu"));
        Assert.Equal(0, Time.timeScale);
        float time = Time.time;
        Play.Do("run 10");
        Assert.Equal(time, Time.time);

        Play.Start("1");
        Hitch();
        // Hitched and still reversing, a hard steer to the right swings the trailer round until
        // the crash.
        Play.Do("down 2 10 130", "run 1", "move 2 10 140", "run 1", "move 2 110 235", "run 1", "move 2 130 235", "run 1",
            "move 2 230 130", "run 160");
        Assert.True(Play.Shows("CRASHED"));
        // Only once truck and trailer are near a right angle.
        float angle = GameObject.Find("kasa").transform.eulerAngles.y - GameObject.Find("tirana").transform.eulerAngles.y;
        Assert.InRange((angle + 360) % 360, 80, 100);
        Play.Do("up 1", "up 2", "run 1", "tap 400 360", "run 1");
        // Restart reloads level 1 without the crash text.
        Assert.Equal("1", Application.loadedLevelName);
        Assert.False(Play.Shows("CRASHED"));
    }

    [Fact]
    public void AHitchedTurnWithTheTrailerSomeDegreesBehindRunsOn()
    {
        Play.Start("1");
        Hitch();
        // The gear tap puts the truck back in forward, and it then steers left with the trailer
        // attached. After 240 frames there is no crash and the truck's yaw is between 290 and 320.
        Play.Do("up 1", "run 1", "tap 740 300", "down 1 740 60", "down 2 100 230", "run 1", "move 2 100 229", "run 1",
            "move 2 40 150", "run 240");
        Assert.False(Play.Shows("CRASHED"));
        Assert.InRange(GameObject.Find("tirana").transform.eulerAngles.y, 290, 320);
    }

    [Fact]
    public void TheCountdownTicksOnceASecondUntilTimeIsOver()
    {
        Play.Start("1");
        var countdown = GameObject.Find("countdown").GetComponent<GUIText>();
        // After 61 frames the countdown reads 59. After 3601 frames it is blank and Time is Over
        // is shown.
        Play.Do("run 61");
        Assert.Equal("59", countdown.text);
        Play.Do("run 3540");
        Assert.Equal("", countdown.text);
        Assert.True(Play.Shows("Time is Over") && Play.Shows("button Restart Level"));
    }

    [Fact]
    public void PauseStopsTimeUntilResumed()
    {
        Play.Start("1");
        // The truck moves for 30 frames before the pause, so an unchanged z afterwards shows the
        // pause is holding it. Resume sets the time scale back to 1.
        Play.Do("down 1 740 60", "run 30", "up 1", "tap 40 440", "run 1");
        Assert.True(Play.Shows("button Resume Game") && Play.Shows("button Restart Game") && Play.Shows("button Main Menu"));
        float z = Z("tirana");
        Play.Do("run 30");
        Assert.Equal(z, Z("tirana"));
        Play.Do("tap 400 360", "run 10");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Z("tirana") > z);
    }

    [Fact]
    public void TheObstaclesGoStraightOnAndSway()
    {
        Play.Start("1");
        Play.Do("run 1");
        float z = Z("hareketduz");
        Play.Do("run 60");
        // hareketduz gains 10 in z over 60 frames.
        Assert.Equal(z + 10, Z("hareketduz"), 1);
        float front = -10, side = 8;
        // Over 120 frames, ilerigeri's z stays between about -11 and -9 and sagasola's x between
        // about 7 and 9. Each must also come within 0.1 of -9 and 7, so both move across their
        // whole range.
        for (int i = 0; i < 120; i++)
        {
            Play.Do("run 1");
            Assert.InRange(Z("ilerigeri"), -11.01f, -8.99f);
            Assert.InRange(Play.At("sagasola").x, 6.99f, 9.01f);
            front = System.Math.Max(front, Z("ilerigeri"));
            side = System.Math.Min(side, Play.At("sagasola").x);
        }
        Assert.True(front > -9.1f && side < 7.1f);
    }
}
