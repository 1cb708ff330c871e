/*
 * Drives scene c, where the truck moves without input and Speed reads its rate from one frame's z
 * change. The tests place cars from the AracOlusturma prefabs ahead of or behind the truck on its
 * x 0.17, or they watch cars spawned on the four lanes. They also check the kilometre text, coin
 * payouts in kacaltin, the camera objects and pause. Every Speed call steps the scene one frame,
 * so it is part of each test's frame count.
 */
using System.Collections.Generic;
using System.Linq;
using PreviewLabs;
using UnityEngine;
using Xunit;

// Scene c at 800 x 480: the brake zone at (740, 60), the horn zone at (57, 60), the camera icon
// at (735, 414), pause at (40, 440); the crash and pause screens' buttons at (400, 360) and below.
// The truck runs between the lanes at x 0.17; cars from the scene's own prefabs are put in its way.
public class RoadTests
{
    /// <summary>
    /// The z change over one frame is multiplied by 60 to give units per second. For example, a
    /// change of 0.25 reads as 15. The scene moves on a frame with every call.
    /// </summary>
    static float Speed(GameObject g)
    {
        float z = g.transform.position.z;
        Play.Do("run 1");
        return (g.transform.position.z - z) * 60;
    }

    static float Speed(string name) => Speed(GameObject.Find(name));

    /// <summary>
    /// Places araclar[0] on the truck's x 0.17 at y 1, facing +z.
    /// </summary>
    static GameObject Car(float z) =>
        (GameObject)Object.Instantiate(GameObject.Find("AracOlusturma").GetComponent<AracOlusturma>().araclar[0],
            new Vector3(0.17f, 1, z), Quaternion.identity);

    static string Km() => GameObject.Find("gidilenyol").GetComponent<GUIText>().text;

    [Fact]
    public void TheTruckSpeedsUpByItselfBrakesToItsFloorAndCountsKilometres()
    {
        Play.Start("c");
        Play.Do("run 1");
        Assert.Equal("0 km", Km());
        var engine = GameObject.Find("tirana").audio;
        float pitch = engine.pitch;
        Play.Do("run 400");
        // After 401 frames the truck has reached 35 by itself. The kilometre text is the integer
        // part of z divided by 100, and 1 km means z is between 100 and 200.
        Assert.Equal(35, Speed("tirana"), 1);
        Assert.True(engine.isPlaying && engine.pitch > pitch);
        Assert.Equal($"{(int)(Play.At("tirana").z / 100)} km", Km());
        Assert.Equal("1 km", Km());
        // sehirresmi stays 145 to 146 ahead of the truck, both before braking and after speeding
        // up again.
        Assert.InRange(Play.At("sehirresmi").z - Play.At("tirana").z, 145, 146);
        Play.Do("down 1 740 60", "run 200");
        // Holding the brake for 200 frames brings the truck down to 10, not to 0. After release it
        // climbs back to 35 within 300 frames.
        Assert.Equal(10, Speed("tirana"), 0);
        Play.Do("up 1", "run 300");
        Assert.Equal(35, Speed("tirana"), 1);
        Assert.InRange(Play.At("sehirresmi").z - Play.At("tirana").z, 145, 146);
    }

    [Fact]
    public void TiltSteersOnlyWhileTheTruckMoves()
    {
        Play.Start("c");
        var start = GameObject.Find("tirana").transform.rotation;
        // On the first frame the truck is still, so a tilt of -0.5 does not rotate it. Thirty
        // frames later it has turned and moved past x 0.17.
        Play.Do("tilt -0.5", "run 1");
        Assert.Equal(0, Quaternion.Angle(start, GameObject.Find("tirana").transform.rotation));
        Play.Do("run 30");
        Assert.True(Quaternion.Angle(start, GameObject.Find("tirana").transform.rotation) > 0.5f);
        Assert.True(Play.At("tirana").x > 0.17f);
    }

    [Fact]
    public void TheRoadIsLaidAheadAndRemovedBehind()
    {
        Play.Start("c");
        // The check runs every 20 frames for 600 frames. The farthest piece, plus 30, must reach
        // at least 190 ahead, and no piece may stay more than 61 behind.
        for (int i = 0; i < 30; i++)
        {
            Play.Do("run 20");
            var pieces = Engine.Objects.Where(g => g.name == "yol(Clone)").Select(g => g.transform.position.z - Play.At("tirana").z).ToList();
            Assert.True(pieces.Max() + 30 >= 190);
            Assert.True(pieces.Min() >= -61);
        }
    }

    [Fact]
    public void CarsComeOnFourLanesAheadMoreOftenAsTimeGoesOnAndGoOnceLeftBehind()
    {
        Play.Start("c");
        var lanes = new[] { -4.714729f, -1.521326f, 1.859887f, 4.886665f };
        var seen = new HashSet<GameObject>();
        int early = 0, late = 0;
        // Over 310 seconds of frames, each new araba clone must appear on one of the four lane x
        // values, 79 to 100 ahead of the truck. No clone may trail the truck by more than 15.6.
        // Clones from the first 60 seconds count as early and those after 250 seconds count as
        // late, so the two windows are the same length.
        for (int frame = 1; frame <= 60 * 310; frame++)
        {
            Play.Do("run 1");
            float truck = Play.At("tirana").z;
            foreach (var car in Engine.Objects.Where(g => g.name.StartsWith("araba")))
            {
                Assert.True(truck - car.transform.position.z <= 15.6f);
                if (!seen.Add(car)) continue;
                Assert.Matches("^araba[1-8]\\(Clone\\)$", car.name);
                Assert.Contains(car.transform.position.x, lanes);
                Assert.InRange(car.transform.position.z - truck, 79, 100);
                if (frame <= 60 * 60) early++;
                if (frame > 60 * 250) late++;
            }
        }
        Assert.InRange(early, 40, 80);
        Assert.True(late > early + 5);
    }

    [Fact]
    public void TheHornSpeedsUpTheCarJustAheadUntilSomethingIsCloseBeforeIt()
    {
        Play.Start("c");
        Play.Do("run 1");
        var car = Car(10);
        Play.Do("run 1");
        // The car runs at 15 until the horn tap raises it to 20.
        Assert.Equal(15, Speed(car), 0);
        Play.Do("tap 57 60");
        Assert.True(GameObject.Find("kornaobject").audio.isPlaying);
        Assert.Equal(20, Speed(car), 0);
        // A second car is placed 12 ahead. For 50 frames the first car keeps 20, and by 40 frames
        // later it is back to 15.
        var ahead = Car(car.transform.position.z + 12);
        Play.Do("run 50");
        Assert.Equal(20, Speed(car), 0);
        Play.Do("run 40");
        Assert.Equal(15, Speed(car), 0);
        // Within 5 of its front after it moved in this frame, before the one ahead moved on.
        Assert.InRange(ahead.transform.position.z - car.transform.position.z, 6.9f, 7.3f);
    }

    [Fact]
    public void TheCameraIconCyclesThroughTheSixCameras()
    {
        Play.Start("c");
        // Each tap on the icon leaves exactly one kamera object active, going 2, 3, 4, 5, 6 and
        // then back to 1.
        foreach (int next in new[] { 2, 3, 4, 5, 6, 1 })
        {
            Play.Do("run 1", "tap 735 414");
            var active = Enumerable.Range(1, 6).Where(i => GameObject.Find("kamera" + i) != null);
            Assert.Equal(new[] { next }, active);
        }
    }

    [Fact]
    public void ACrashPaysTheKilometresAsCoinsOnce()
    {
        Play.Start("c", ("kacaltin", 5));
        // After 401 frames the truck is at 1 km. A car placed 6 ahead causes a crash that shows 1
        // coins, and 30 frames later the saved 5 has become 6.
        Play.Do("run 400");
        Car(Play.At("tirana").z + 6);
        Play.Do("run 10");
        Assert.True(Play.Shows("1 coins") && Play.Shows("button Restart Level") && Play.Shows("button Main Menu"));
        Assert.Equal(0, Time.timeScale);
        Play.Do("run 30");
        Assert.Equal(6, PlayerPrefs.GetInt("kacaltin"));

        Play.Start("c");
        // Braking slows the truck to let a car placed 14 behind it catch up. A crash at 0 km pays
        // 0 coins, but kacaltin is still written.
        Play.Do("down 1 740 60", "run 60");
        Car(Play.At("tirana").z - 14);
        Play.Do("run 60");
        Assert.True(Play.Shows("0 coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("kacaltin"));
        Assert.True(PlayerPrefs.HasKey("kacaltin"));
    }

    [Fact]
    public void PauseStopsTheRoadUntilResumed()
    {
        Play.Start("c");
        Play.Do("run 30", "tap 40 440", "run 1");
        Assert.True(Play.Shows("button Resume Game") && Play.Shows("button Restart Game") && Play.Shows("button Main Menu"));
        // Speed reads 0 while paused, and it is above 0 again one frame after Resume.
        Assert.Equal(0, Speed("tirana"));
        Play.Do("tap 400 360", "run 1");
        Assert.True(Speed("tirana") > 0);
    }

    [Fact]
    public void TheStraightCarDrivesOnAtItsSpeed()
    {
        Play.Start("c");
        Play.Do("run 1");
        // hareketduzb2 moves at 12 units per second from its first frames.
        Assert.Equal(12, Speed("hareketduzb2"), 1);
    }
}
