// Parking levels 2 and 3: the shared truck, trailer and spot, with traffic-light junctions.
using UnityEngine;

public static partial class Scenes
{
    // The traffic of level 2 runs on ground at the spawner's height, well above the truck.
    const float zemin = 44.86402f;

    static GameObject Car(string name, float x, float y, float z)
    {
        var car = Box(name, null, x, y, z, 2, 1, 4, true);
        car.AddComponent<hareket>();
        return car;
    }

    static trafikisigikupu Kup(float x, float y, float z)
    {
        return Box("bos", null, x, y, z, 4, 2, 2, true).AddComponent<trafikisigikupu>();
    }

    // A trigger at x, z whose four children, at the x, z pairs given, are the waypoints of a turn.
    static void Donus(string name, float x, float z, params float[] points)
    {
        var donus = Box(name, null, x, zemin, z, 4, 2, 2, true);
        for (int i = 0; i < 4; i++)
            Obj("nokta" + (i + 1), null, points[2 * i], zemin, points[2 * i + 1]).transform.parent = donus.transform;
    }

    static GameObject Lamp(string name, bool on)
    {
        var lamp = Obj(name, null, 0, 10, 0);
        lamp.active = on;
        return lamp;
    }

    // Cars from a head +z on lanes x 100, 120 and 140: through the set-1 cubes at z 30, then
    // lane 100 turns left at z 60 towards yoket, lane 120 changes to lane 110 at z 45 and turns
    // back at geridon, through set 2's cube there to a yoket behind the spawn line, and lane 140
    // stops at durdur. Set 2 guards lanes x 110, 170 and 180.
    static void Level2()
    {
        Parking();
        var spawner = Obj("a", null, 120, zemin, 0).AddComponent<a>();
        spawner.nerde1 = Obj("nerde1", null, 100, zemin, 0);
        spawner.nerde2 = Obj("nerde2", null, 120, zemin, 0);
        spawner.nerde3 = Obj("nerde3", null, 140, zemin, 0);
        spawner.araba = Car("Cube", 0, 0, 0);
        spawner.araba2 = Car("Cube2", 0, 0, 0);
        spawner.araba3 = Car("Cube3", 0, 0, 0);
        foreach (var prefab in new[] { spawner.araba, spawner.araba2, spawner.araba3 }) Engine.KeepOut(prefab);

        var t = Obj("trafik", null, 0, 0, 0).AddComponent<trafik>();
        (t.trafikkupu1a, t.trafikkupu1b, t.trafikkupu1c) = (Kup(100, zemin, 30).gameObject, Kup(120, zemin, 30).gameObject, Kup(140, zemin, 30).gameObject);
        (t.trafikkupu2a, t.trafikkupu2b, t.trafikkupu2c) = (Kup(110, zemin, 30).gameObject, Kup(170, zemin, 30).gameObject, Kup(180, zemin, 30).gameObject);
        (t.kirmizi1, t.kirmizi1d, t.yesil1, t.yesil1d) = (Lamp("kirmizi1", true), Lamp("kirmizi1d", true), Lamp("yesil1", false), Lamp("yesil1d", false));
        (t.kirmizi2, t.kirmizi2d, t.yesil2, t.yesil2d) = (Lamp("kirmizi2", false), Lamp("kirmizi2d", false), Lamp("yesil2", true), Lamp("yesil2d", true));

        Donus("donus", 100, 60, 100, 70, 96, 80, 84, 89, 60, 89);
        Box("yoket", null, 30, zemin, 89, 2, 2, 8, true);
        Donus("solaseritdeistir", 120, 45, 119, 52, 115, 58, 112, 64, 110, 72);
        Box("geridon", null, 110, zemin, 85, 4, 2, 2, true);
        Box("yoket", null, 110, zemin, -10, 4, 2, 2, true);
        Box("durdur", null, 140, zemin, 70, 4, 2, 2, true);
    }

    // Three groups of cubes and lamps, each with a car driving through its cubes to yoket, timed
    // to meet its group's red; a car that comes down the truck's lane towards it; a follower
    // looping a path of sixteen points on a circle beside the junction.
    static void Level3()
    {
        Parking();
        var t = Obj("trafik3", null, 0, 0, 0).AddComponent<trafik3>();
        (t.trafikkupu1a, t.trafikkupu1b, t.trafikkupu1c) = (Kup(-60, 0, 30).gameObject, Kup(-60, 0, 40).gameObject, Kup(-60, 0, 50).gameObject);
        (t.trafikkupu2a, t.trafikkupu2b, t.trafikkupu2c) = (Kup(-70, 0, 30).gameObject, Kup(-70, 0, 40).gameObject, Kup(-70, 0, 50).gameObject);
        (t.trafikkupu3a, t.trafikkupu3b, t.trafikkupu3c) = (Kup(-80, 0, 30).gameObject, Kup(-80, 0, 40).gameObject, Kup(-80, 0, 50).gameObject);
        (t.kirmizi1, t.kirmizi1d, t.yesil1, t.yesil1d) = (Lamp("kirmizi1", true), Lamp("kirmizi1d", true), Lamp("yesil1", false), Lamp("yesil1d", false));
        (t.kirmizi2, t.kirmizi2d, t.yesil2, t.yesil2d) = (Lamp("kirmizi2", false), Lamp("kirmizi2d", false), Lamp("yesil2", true), Lamp("yesil2d", true));
        (t.kirmizi3, t.kirmizi3d, t.yesil3, t.yesil3d) = (Lamp("kirmizi3", true), Lamp("kirmizi3d", true), Lamp("yesil3", false), Lamp("yesil3d", false));

        Car("araba1", -60, 0.5f, 0);
        Car("araba2", -70, 0.5f, -100);
        Car("araba3", -80, 0.5f, 0);
        Box("yoket", null, -70, 0.5f, 65, 30, 2, 2, true);
        Car("araba", 0, 0.5f, 25).transform.eulerAngles = new Vector3(0, 180, 0);

        var yol = Obj("wayPointManager", null, 0, 0, 0);
        yol.AddComponent<wayPointManager>();
        for (int i = 0; i < 16; i++)
        {
            float aci = i * Mathf.Deg2Rad * 22.5f;
            Obj("nokta" + (i + 1), yol, 100 + 60 * System.MathF.Cos(aci), 0.5f, 60 * System.MathF.Sin(aci));
        }
        var follower = Box("follower", null, 160, 0.5f, -20, 2, 1, 4, true).AddComponent<follower>();
        follower.spawnPoints = yol.transform;
    }
}
