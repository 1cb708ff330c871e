/*
 * Taps points on the menu, using the 800 x 480 screen that Play.Start sets, and then checks what
 * Engine drew, which scene is loaded, which pages Engine.opened recorded and what PlayerPrefs
 * holds. Store.AnswerPaidInTest decides whether a purchase counts as paid. Play.Start sets it back
 * to unpaid each time.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// A tap at 750 50 closes the promo and opens nothing. A tap at 400 400 hides it and opens
    /// exactly one store page.
    /// </summary>
    [Fact]
    public void ThePromoIsShownOnEntryAndGoesOnCloseOrOnATapThatOpensItsStorePage()
    {
        Play.Start("Menu");
        Play.Do("run 1");
        Assert.True(Play.Shows("button [reklam]") && Play.Shows("button [carpi]"));
        Play.Do("tap 750 50", "run 1");
        Assert.False(Play.Shows("button [reklam]") || Play.Shows("button [carpi]"));
        Assert.Empty(Engine.opened);

        Play.Start("Menu");
        Play.Do("tap 400 400", "run 1");
        Assert.False(Play.Shows("button [reklam]"));
        Assert.Equal(new[] { "market://details?id=com.example.ctr" }, Engine.opened);
    }

    /// <summary>
    /// Tapping the right box eases the camera to x 15 to 20 within 120 frames, and the left box
    /// eases it to -20 to -15. From the left spot, a tap at the right box's first point lands the
    /// camera back near the centre.
    /// </summary>
    [Fact]
    public void TheSideBoxesEaseTheCameraToTheirSpotsAndBackToTheCentre()
    {
        Play.Start("Menu");
        Play.Do("tap 462 365", "run 120");
        float right = Play.At("Main Camera").x;
        Assert.InRange(right, 15, 20);
        Play.Start("Menu");
        Play.Do("tap 337 365", "run 120");
        Assert.InRange(Play.At("Main Camera").x, -20, -15);
        // From the left spot, box 40 stands where box 43 stood, and 41 where 44 stood.
        Play.Do("tap 462 365", "run 120");
        Assert.InRange(Play.At("Main Camera").x, -3, 0);
    }

    [Fact]
    public void TheWheelsTurnEveryFrame()
    {
        Play.Start("Menu");
        Play.Do("run 1");
        var before = GameObject.Find("lastik5b").transform.rotation;
        Play.Do("run 1");
        // The precision is two decimal places, so the wheel must turn 20 degrees each frame.
        Assert.Equal(20, Quaternion.Angle(before, GameObject.Find("lastik5b").transform.rotation), 2);
    }

    /// <summary>
    /// A tap at 400 240 neither loads a scene nor moves the camera. The loop then starts a fresh
    /// menu for each box, and the box at x 587 sits at y 365 while the other two sit at y 115.
    /// </summary>
    [Fact]
    public void BoxesOpenTheStoreAndLoadScenesAndAMissChangesNothing()
    {
        Play.Start("Menu");
        Play.Do("tap 400 240", "run 60");
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(0, Play.At("Main Camera").x, 3);
        Play.Do("tap 712 365");
        Assert.Contains("market://details?id=com.example.speeddriving3d", Engine.opened);
        foreach (var (x, scene) in new[] { (587, "c"), (150, "1"), (525, "b1") })
        {
            Play.Start("Menu");
            Play.Do($"tap {x} {(scene == "c" ? 365 : 115)}");
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    /// <summary>
    /// With no saved progress, all five locks exist and the three level boxes do nothing.
    /// </summary>
    [Fact]
    public void ALockBlocksItsLevelUntilTheSavedProgressHidesIt()
    {
        Play.Start("Menu");
        foreach (var name in new[] { "k4", "k5", "kb3", "kb4", "kb5" })
            Assert.NotNull(GameObject.Find(name));
        foreach (var (x, scene) in new[] { (275, "2"), (400, "3"), (649, "b2") })
        {
            Play.Start("Menu");
            Play.Do($"tap {x} 115");
            Assert.Equal("Menu", Application.loadedLevelName);
            // What finishing levels 3 and b2 saves.
            Play.Start("Menu", ("kacacik", 4), ("kacacik2", "b3"));
            Play.Do($"tap {x} 115");
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    /// <summary>
    /// The tap at 88 saves neyetik 2 and the tap at 213 saves 1. Unpaid, neither sets kacacik, and
    /// each prints its unpaid message.
    /// </summary>
    [Fact]
    public void PurchaseTapsSaveTheirKindAndUnpaidUnlockNothing()
    {
        Play.Start("Menu");
        Play.Do("tap 88 240");
        Assert.Equal(2, PlayerPrefs.GetInt("neyetik"));
        Play.Do("run 1", "tap 213 240");
        Assert.Equal(1, PlayerPrefs.GetInt("neyetik"));
        Assert.False(PlayerPrefs.HasKey("kacacik"));
        Assert.Contains("removeads: unpaid", Play.printed.ToString());
        Assert.Contains("unlocklevel: unpaid", Play.printed.ToString());
    }

    /// <summary>
    /// Starting from kacacik 2, the 88 purchase leaves the value at 2 and the 213 purchase raises
    /// it to 3. With no key saved, a paid 213 gives 2, and a reloaded menu then no longer has lock
    /// k2.
    /// </summary>
    [Fact]
    public void APaidUnlockOpensOneMoreLevel()
    {
        Play.Start("Menu", ("kacacik", 2));
        Store.AnswerPaidInTest(true);
        Play.Do("tap 88 240");
        Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
        Play.Do("run 1", "tap 213 240");
        Assert.Equal(3, PlayerPrefs.GetInt("kacacik"));
        Play.Start("Menu");
        Store.AnswerPaidInTest(true);
        Play.Do("run 1", "tap 213 240");
        Assert.Equal(2, PlayerPrefs.GetInt("kacacik"));
        Play.Do("load Menu");
        Assert.Null(GameObject.Find("k2"));
        Store.AnswerPaidInTest(false);
    }
}
