/*
 * Starts levels 2 and 3 through Play, steps them frame by frame and reads back car positions, lamp
 * objects and cube states. A lamp counts as lit only when an object of that name is found, and
 * cube states come in the order Engine.Objects lists the objects named bos, so each expected array
 * depends on that order. Placed cars are cloned from the spawner's prefab at zemin, so they share
 * the spawned cars' height and lanes. Each test calls Play.Start first, which resets Engine and
 * the prefs folder, so no state carries from one test to the next.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Levels 2 and 3. Level 2's cars run at y 44.86402 on lanes x 100 (turn left), 120 (to lane 110
// and back), 140 (stop), through set 1's cubes at z 30; set 2's cubes guard lanes 110, 170 and 180.
public class JunctionTests
{
    /// <summary>
    /// The exact y that spawned cars are checked against. Placed cars use it too, so they ride at
    /// the same height.
    /// </summary>
    const float zemin = 44.86402f;

    // A car from the spawner's own prefab, placed where the test needs it.
    static GameObject Car(float x, float z, float yaw = 0) =>
        (GameObject)Object.Instantiate(GameObject.Find("a").GetComponent<a>().araba, new Vector3(x, zemin, z), Quaternion.Euler(0, yaw, 0));

    /// <summary>
    /// GameObject.Find returns only active objects, so a lamp that has been switched off reads as
    /// false here.
    /// </summary>
    static bool Green(string lamp) => GameObject.Find(lamp) != null;

    /// <summary>
    /// One isikrengi per object named bos. The tests read these values in runs of three, one run
    /// for each set or group.
    /// </summary>
    static bool[] Cubes() => Engine.Objects.Where(g => g.name == "bos")
        .Select(g => g.GetComponent<trafikisigikupu>().isikrengi).ToArray();

    /// <summary>
    /// After one frame, set 1's three cubes are false and set 2's are true. Each 600 frames, which
    /// the test name counts as ten seconds, the two sets swap, and after two swaps they are back
    /// where they started.
    /// </summary>
    [Fact]
    public void TheTwoSetsStartFromTheLampsAndSwapEveryTenSeconds()
    {
        Play.Start("2");
        Play.Do("run 1");
        Assert.Equal(new[] { false, false, false, true, true, true }, Cubes());
        Assert.True(Green("kirmizi1") && Green("kirmizi1d") && Green("yesil2") && !Green("yesil1") && !Green("kirmizi2"));
        Play.Do("run 600");
        Assert.Equal(new[] { true, true, true, false, false, false }, Cubes());
        Assert.True(Green("yesil1") && Green("yesil1d") && Green("kirmizi2") && Green("kirmizi2d") && !Green("kirmizi1") && !Green("yesil2d"));
        Play.Do("run 600");
        Assert.Equal(new[] { false, false, false, true, true, true }, Cubes());
    }

    [Fact]
    public void ACarStopsAtARedCubeAndBehindACarAndGoesOnGreen()
    {
        Play.Start("2");
        // Lane 170 is guarded by set 2, which is green for the first 600 frames, so this car is
        // expected to get past the cube at z 30 within 120 frames.
        var through = Car(170, 20);
        Play.Do("run 120");
        Assert.True(through.transform.position.z > 35);
        Play.Do("run 500");
        // By now 621 frames have run, so set 2 is red. Both cars should stop within 200 frames.
        var first = Car(180, 20);
        var second = Car(180, -10);
        Play.Do("run 200");
        float z1 = first.transform.position.z, z2 = second.transform.position.z;
        Assert.InRange(z1, 28, 31);
        // The second car waits 15 to 17 behind the first, which itself stands just before the cube
        // at z 30.
        Assert.InRange(z1 - z2, 15, 17);
        Play.Do("run 1");
        Assert.Equal(z1, first.transform.position.z);
        Assert.Equal(z2, second.transform.position.z);
        // At frame 1221 set 2 turns green again, and both waiting cars drive on.
        Play.Do("run 600");
        Assert.True(first.transform.position.z > 60 && second.transform.position.z > 40);
        // A car held behind one that another car runs into and removes drives on, its way clear.
        var ahead = Car(200, 0);
        var held = Car(200, -8);
        // This car faces yaw 90 and crosses lane 200 at z 1. It is expected to remove ahead, which
        // leaves held free to pass z 5.
        Car(200, 1, 90);
        Play.Do("run 120");
        Assert.DoesNotContain(ahead, Engine.Objects);
        Assert.True(held.transform.position.z > 5);
    }

    /// <summary>
    /// Checked on every frame: the count of distinct clones equals 1 + frame / 1200. That gives one
    /// car after the first frame, two from frame 1200 and three at frame 2400. Each new car must
    /// use one of the three prefab names and one of the three lanes, and start at z 0.
    /// </summary>
    [Fact]
    public void TheSpawnerSendsOneCarEveryTwentySecondsFromOneOfItsPoints()
    {
        Play.Start("2");
        var seen = new HashSet<GameObject>();
        for (int frame = 0; frame < 2401; frame++)
        {
            Play.Do("run 1");
            foreach (var car in Engine.Objects.Where(g => g.name.EndsWith("(Clone)")).Where(seen.Add))
            {
                Assert.Contains(car.name, new[] { "Cube(Clone)", "Cube2(Clone)", "Cube3(Clone)" });
                Assert.Contains(car.transform.position.x, new[] { 100f, 120f, 140f });
                Assert.Equal(zemin, car.transform.position.y);
                // The precision argument here counts decimal places, so 0 means z must round to 0.
                Assert.Equal(0, car.transform.position.z, 0);
            }
            Assert.Equal(1 + frame / 1200, seen.Count);
        }
    }

    /// <summary>
    /// A car on lane 100 is expected to face yaw 270 and be past x 60 within 500 frames, then be
    /// gone by 200 frames later.
    /// </summary>
    [Fact]
    public void TheTurnTriggerLeadsACarOffOnARightAngleToYoket()
    {
        Play.Start("2");
        var car = Car(100, 40);
        Play.Do("run 500");
        Assert.Equal(270, car.transform.eulerAngles.y, 1);
        Assert.True(car.transform.position.x < 60);
        Play.Do("run 200");
        Assert.DoesNotContain(car, Engine.Objects);
    }

    [Fact]
    public void ACarChangesLaneAndTurnsBackToYoketDurdurStopsOneAndACubeCloneRemovesWhatRunsIntoIt()
    {
        Play.Start("2");
        var back = Car(120, 40);
        var stop = Car(140, 40);
        Play.Do("run 300");
        // The lane-120 car should end up heading yaw 180 on about x 110, between 108 and 112.
        Assert.Equal(180, back.transform.eulerAngles.y, 1);
        Assert.InRange(back.transform.position.x, 108, 112);
        float z = stop.transform.position.z;
        Play.Do("run 60");
        // Staying at the same z for 60 frames shows that the lane-140 car has been stopped.
        Assert.Equal(z, stop.transform.position.z);
        // This car is placed 2.5 ahead of the stopped car, facing yaw 90. After 180 frames neither
        // car may be left.
        var side = Car(120, z + 2.5f, 90);
        Play.Do("run 180");
        Assert.DoesNotContain(side, Engine.Objects);
        Assert.DoesNotContain(stop, Engine.Objects);
        // Through set 2's cube on lane 110, beside the spawner's cars, to the yoket behind them.
        Play.Do("run 300");
        Assert.DoesNotContain(back, Engine.Objects);
        // A car that runs into a car of another kind, which has no waypoints, drives on.
        var other = Object.Instantiate(GameObject.Find("a").GetComponent<a>().araba2, new Vector3(200, zemin, 5), Quaternion.identity);
        var into = Car(197, 5, 90);
        Play.Do("run 120");
        Assert.DoesNotContain(other, Engine.Objects);
        Assert.True(into.transform.position.x > 215);
        Assert.DoesNotContain("error in", Play.printed.ToString());
    }

    /// <summary>
    /// Each loop pass checks one frame after a multiple of 600. Groups 2, 1, 2, 3 and 1 come in
    /// that order, and only the green group has three true cubes, both yesil lamps lit and no
    /// kirmizi lamps.
    /// </summary>
    [Fact]
    public void TheThreeGroupsTurnGreenInTurn()
    {
        Play.Start("3");
        foreach (int group in new[] { 2, 1, 2, 3, 1 })
        {
            Play.Do("run 1");
            var cubes = Cubes();
            for (int g = 1; g <= 3; g++)
            {
                bool green = g == group;
                Assert.True(cubes.Skip(3 * (g - 1)).Take(3).All(c => c == green));
                Assert.Equal(green, Green("yesil" + g) && Green("yesil" + g + "d"));
                Assert.Equal(!green, Green("kirmizi" + g) && Green("kirmizi" + g + "d"));
            }
            Play.Do("run 599");
        }
    }

    /// <summary>
    /// Given the schedule checked above, car 1 is held at frame 540 while group 2 is green, then
    /// passes by frame 660. Car 2 is held at 1140 and passes by 1260. Car 3 is held at 1740 and
    /// passes by 1860. After 180 more frames, none of the three may still be found.
    /// </summary>
    [Fact]
    public void EachGroupsRedHoldsItsCarInItsCubeUntilItsGreenSendsItOnToYoket()
    {
        Play.Start("3");
        for (int group = 1; group <= 3; group++)
        {
            Play.Do($"run {(group == 1 ? 540 : 480)}");
            Assert.InRange(Play.At("araba" + group).z, 28, 31);
            Play.Do("run 120");
            Assert.True(Play.At("araba" + group).z > 35);
        }
        Play.Do("run 180");
        Assert.Null(GameObject.Find("araba1") ?? GameObject.Find("araba2") ?? GameObject.Find("araba3"));
    }

    /// <summary>
    /// The car stops 15 to 17 behind the truck and keeps that gap for one frame. Then the gear tap
    /// and gas at the Parking layout's points back the truck away, and the car follows it to below
    /// z 18.
    /// </summary>
    [Fact]
    public void ACarWaitsBeforeTheTruckAndFollowsItWhenItBacksAway()
    {
        Play.Start("3");
        Play.Do("run 180");
        float gap = Play.At("araba").z - Play.At("Cubetirana").z;
        Assert.InRange(gap, 15, 17);
        Play.Do("run 1");
        Assert.Equal(gap, Play.At("araba").z - Play.At("Cubetirana").z, 3);
        Play.Do("tap 740 300", "down 1 740 60", "run 60");
        Assert.True(Play.At("araba").z < 18);
    }

    /// <summary>
    /// The nokta positions are read once at the start. An index is recorded only when it differs
    /// from the last one, so 20 entries of 0 to 15 followed by 0 to 3 show one full lap and the
    /// start of a second. Sixteen lines for sixteen spheres means the drawn path closes back on
    /// itself.
    /// </summary>
    [Fact]
    public void TheFollowerLoopsThePathWhoseSpheresAndLinesAreDrawn()
    {
        Play.Start("3");
        var points = Enumerable.Range(1, 16).Select(i => Play.At("nokta" + i)).ToArray();
        var reached = new List<int>();
        for (int frame = 0; frame < 2400; frame++)
        {
            Play.Do("run 1");
            var at = Play.At("follower");
            int near = System.Array.FindIndex(points, p => Vector3.Distance(p, at) <= 1.5f);
            if (near >= 0 && (reached.Count == 0 || reached[^1] != near)) reached.Add(near);
        }
        Assert.Equal(Enumerable.Range(0, 16).Concat(Enumerable.Range(0, 4)), reached.Take(20));
        Assert.Equal(16, Engine.gizmos.Count(g => g.StartsWith("sphere")));
        Assert.Equal(16, Engine.gizmos.Count(g => g.StartsWith("line")));
    }
}
