// The driving levels b1 (b, with the horn) and b2 (hareketbolum2): the truck drives on by itself
// along +z; the finish is ahead.
using UnityEngine;

public static partial class Scenes
{
    // The truck of both levels: the root tirana, its body Cubetirana (collider, engine sound),
    // the steered front wheels, the pivot and the hitch, and a camera behind it.
    static GameObject Surucu(out GameObject tirana)
    {
        tirana = Obj("tirana", null, 0, 0, 0);
        var cube = Box("Cubetirana", tirana, 0, 1, 0.5f, 2, 2, 5);
        cube.AddComponent<AudioSource>();
        Obj("lastik1", tirana, -1.2f, 0.5f, 2);
        Obj("lastik3", tirana, 1.2f, 0.5f, 2);
        Obj("silindir", tirana, 0, 0, -1);
        Obj("tirkiliti", tirana, 0, 1, -3);
        Cam("kamera", tirana, 0, 5, -15);
        return cube;
    }

    // The car stands across the road at z 60; the korna zone before it; kenar, off the road, stops
    // the car once the horn has sent it out of the way.
    static void LevelB1()
    {
        var b = Surucu(out var tirana).AddComponent<b>();
        (b.tirana, b.lastik1, b.lastik3) = (tirana, GameObject.Find("lastik1"), GameObject.Find("lastik3"));
        (b.silindir, b.tirkiliti) = (GameObject.Find("silindir"), GameObject.Find("tirkiliti"));
        (b.frenTexture, b.korna, b.direksiyon, b.pause) = (Art("fren"), Art("korna"), Art("direksiyon"), Art("pause"));
        b.kornaobject = Obj("kornaobject", tirana, 0, 2, 2);
        b.kornaobject.AddComponent<AudioSource>();
        b.araba = Box("araba", null, 0, 0.5f, 60, 2, 1, 4, true);
        b.araba.transform.eulerAngles = new Vector3(0, 90, 0);
        b.araba.AddComponent<hizlan>();
        Box("korna", null, 0, 1, 35, 8, 2, 20, true);
        Box("kenar", null, 8, 0.5f, 60, 2, 2, 6, true);
        Box("finish", null, 0, 1, 120, 10, 2, 2, true);
    }

    // The road is laid ahead of the truck from a 30-unit piece; a wall runs along its right side.
    static void LevelB2()
    {
        var h = Surucu(out var tirana).AddComponent<hareketbolum2>();
        // The engine sound plays from the start; the script only sets its pitch.
        h.audio.Play();
        (h.tirana, h.lastik1, h.lastik3) = (tirana, GameObject.Find("lastik1"), GameObject.Find("lastik3"));
        (h.silindir, h.tirkiliti) = (GameObject.Find("silindir"), GameObject.Find("tirkiliti"));
        (h.frenTexture, h.yenioyun, h.direksiyon, h.pause) = (Art("fren"), Art("yenioyun"), Art("direksiyon"), Art("pause"));
        var yol = Obj("YolOlusturma", null, 0, 0, 0).AddComponent<YolOlusturma>();
        yol.surucu = tirana;
        yol.yol = Obj("yol", null, 0, 0, 0, 10, 0.1f, 30);
        Engine.KeepOut(yol.yol);
        Box("duvar", null, 6, 1, 150, 1, 2, 300, true);
        Box("finish", null, 0, 1, 300, 10, 2, 2, true);
    }
}
