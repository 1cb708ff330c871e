// Scene c, the endless road: the truck drives on along +z between the car lanes, the road is
// laid ahead of it and cars are sent down the four lanes.
using UnityEngine;

public static partial class Scenes
{
    // The truck stands between lanes x -1.52 and 1.86, so only steering takes it into traffic.
    const float serit = 0.17f;

    // A child of the turned truck (its local down is world +z, its scale 2 x 2 x 5 in world
    // axes), placed by its offset and size in world axes.
    static GameObject Ek(string name, GameObject parent, float x, float y, float z, float sx = 2, float sy = 2, float sz = 5)
    {
        return Obj(name, parent, x / 2, -z / 5, y / 2, sx / 2, sz / 5, sy / 2);
    }

    static void LevelC()
    {
        var tirana = Obj("tirana", null, serit, 1, 0, 1.2f, 5, 2);
        tirana.transform.eulerAngles = new Vector3(270, 0, 0);
        tirana.AddComponent<Collider>();
        // The engine sound plays from the start; the script only sets its pitch.
        tirana.AddComponent<AudioSource>().Play();
        var t = tirana.AddComponent<tirhareketbolumc>();
        (t.pause, t.korna, t.frenTexture, t.cameraresmi) = (Art("pause"), Art("korna"), Art("fren"), Art("kamera"));
        t.ondekiaracasinyal = Ek("ondekiaracasinyal", tirana, 0, 0, 3);
        t.ondekiaracasinyal.transform.rotation = Quaternion.identity;
        t.silindir = Ek("silindir", tirana, 0, -1, -1.5f);
        t.lastik1 = Ek("lastik1", tirana, -0.7f, -0.5f, 2);
        t.lastik3 = Ek("lastik3", tirana, 0.7f, -0.5f, 2);
        var tekerler = new GameObject[10];
        for (int i = 0; i < 10; i++)
            tekerler[i] = Ek("lastik" + (i + 1) + "a", tirana, i % 2 == 0 ? -0.7f : 0.7f, -0.5f, 1 - i / 2 * 2.5f);
        (t.lastik1a, t.lastik2a, t.lastik3a, t.lastik4a, t.lastik5a) = (tekerler[0], tekerler[1], tekerler[2], tekerler[3], tekerler[4]);
        (t.lastik6a, t.lastik7a, t.lastik8a, t.lastik9a, t.lastik10a) = (tekerler[5], tekerler[6], tekerler[7], tekerler[8], tekerler[9]);
        for (int i = 0; i < 6; i++)
        {
            t.kameralar[i] = Ek("kamera" + (i + 1), tirana, 0, 3 + i, -10 - 2 * i).AddComponent<Camera>();
            t.kameralar[i].active = i == 0;
        }
        t.kornaobject = Ek("kornaobject", tirana, 0, 1, 2);
        t.kornaobject.AddComponent<AudioSource>();
        t.kafakiliti = Ek("kafakiliti", tirana, 0, 0, -2.5f);
        t.tirkasasikiliti = Ek("tirkasasikiliti", tirana, 0, 0, -2.5f);
        var kasa = Ek("kasa", t.tirkasasikiliti, 0, 0, -4, 1.2f, 2, 8);
        kasa.AddComponent<Collider>().isTrigger = true;
        kasa.AddComponent<Bolumcckasakaza>().tirana = tirana;
        t.gidilenyol = Obj("gidilenyol", null, 0, 0, 0).AddComponent<GUIText>();
        t.sehirresmi = Obj("sehirresmi", null, 0, 20, 146);

        var yol = Obj("yololusturmabolumc", null, 0, 0, 0).AddComponent<yololusturmabolumc>();
        yol.surucu = tirana;
        yol.yol = Obj("yol", null, 0, 0, 0, 12, 0.1f, 30);
        yol.yol.AddComponent<silme>();
        Engine.KeepOut(yol.yol);

        var arac = Obj("AracOlusturma", null, 0, 0, 0).AddComponent<AracOlusturma>();
        arac.arac = tirana;
        for (int i = 0; i < 8; i++)
        {
            arac.araclar[i] = Box("araba" + (i + 1), null, 0, 0, 0, 2, 1.5f, 4, true);
            arac.araclar[i].AddComponent<BolumccKendiHareket>();
            Engine.KeepOut(arac.araclar[i]);
        }

        Obj("hareketduzb2", null, -8, 1, 20, 2, 1.5f, 4).AddComponent<hareketduzb2>().anlikhiz = 12;
    }
}
