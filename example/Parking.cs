// The parking levels 1, 2 and 3: one truck, the trailer behind it to back onto, and behind that
// the spot, four sensors where the trailer's corner wheels come to rest when it is backed in.
using UnityEngine;

public static partial class Scenes
{
    // The truck faces +z at the origin; its hitch meets the trailer's after about 8 units of
    // reversing, and the trailer stands in the spot once the hitch is back at z -32.
    static hareket1 Parking()
    {
        var tirana = Obj("tirana", null, 0, 0, 0);
        var cube = Box("Cubetirana", tirana, 0, 1, 0.5f, 2, 2, 5);
        cube.AddComponent<AudioSource>();
        var h = cube.AddComponent<hareket1>();
        h.tirana = tirana;
        h.lastik1 = Obj("lastik1", tirana, -1.2f, 0.5f, 2);
        h.lastik3 = Obj("lastik3", tirana, 1.2f, 0.5f, 2);
        h.solonteker = Obj("solonteker", h.lastik1, 0, 0, 0);
        h.sagonteker = Obj("sagonteker", h.lastik3, 0, 0, 0);
        h.solarkateker = Obj("solarkateker", tirana, -1.2f, 0.5f, -1);
        h.sagarkateker = Obj("sagarkateker", tirana, 1.2f, 0.5f, -1);
        h.silindir = Obj("silindir", tirana, 0, 0, -1);
        h.tirkiliti = Box("tirkiliti", tirana, 0, 1, -3, 0.5f, 0.5f, 0.5f);
        h.kamerakuresi = Obj("kamerakuresi", tirana, 0, 2, 0);
        h.sphere = Obj("sphere", h.kamerakuresi, 0, 0, 0);
        h.camera1 = Cam("camera1", h.sphere, 0, 3, -15);
        h.reverseObject = Obj("geri", tirana, 0, 1, -2);
        h.reverseObject.AddComponent<AudioSource>();
        var sayac = Obj("countdown", null, 0, 0, 0);
        sayac.tag = "Finish";
        sayac.AddComponent<GUIText>().text = "60";
        (h.yenioyun, h.frenTexture, h.gazTexture, h.direksiyon) = (Art("yenioyun"), Art("fren"), Art("gaz"), Art("direksiyon"));
        (h.pause, h.vites1, h.vites2) = (Art("pause"), Art("vites1"), Art("vites2"));

        var kasakiliti = Box("kasakiliti", null, 0, 1, -12, 1, 1, 1, true);
        kasakiliti.AddComponent<tirkasası>().tir = cube;
        h.kasakiliti = kasakiliti;
        h.kasa = Box("kasa", kasakiliti, 0, 0.5f, -7, 2.4f, 2.4f, 12, true);
        h.kasa.AddComponent<tirkasasikaza>().tir = cube;
        h.kasasilindir = Obj("kasasilindir", kasakiliti, 0, -0.5f, -10);
        h.arkalastik1 = Box("arkalastik1", kasakiliti, -1.5f, -0.5f, -12, 0.8f, 1, 1);
        h.arkalastik2 = Box("arkalastik2", kasakiliti, 1.5f, -0.5f, -12, 0.8f, 1, 1);
        h.arkalastik3 = Box("arkalastik3", kasakiliti, -1.5f, -0.5f, -8, 0.8f, 1, 1);
        h.arkalastik4 = Box("arkalastik4", kasakiliti, 1.5f, -0.5f, -8, 0.8f, 1, 1);
        h.arkalastik5 = Obj("arkalastik5", kasakiliti, -1.5f, -0.5f, -10);
        h.arkalastik6 = Obj("arkalastik6", kasakiliti, 1.5f, -0.5f, -10);
        h.kamerakuresi2 = Obj("kamerakuresi2", kasakiliti, 0, 2, -6);
        h.sphere2 = Obj("sphere2", h.kamerakuresi2, 0, 0, 0);
        h.camera2 = Cam("camera2", h.sphere2, 0, 3, -20);
        h.camera2.active = false;

        Box("parkcubuklari1", null, -1.5f, 0.5f, -44, 0.4f, 2, 1, true).AddComponent<parkcubuklari1>().araba = cube;
        Box("parkcubuklari2", null, 1.5f, 0.5f, -44, 0.4f, 2, 1, true).AddComponent<parkcubuklari2>().araba = cube;
        Box("parkcubuklari3", null, -1.5f, 0.5f, -40, 0.4f, 2, 1, true).AddComponent<parkcubuklari3>().araba = cube;
        Box("parkcubuklari4", null, 1.5f, 0.5f, -40, 0.4f, 2, 1, true).AddComponent<parkcubuklari4>().araba = cube;
        Box("duvar", null, 0, 1, 30, 20, 2, 1, true);
        return h;
    }

    // Level 1: obstacles beside the path, one going straight on, two swaying.
    static void Level1()
    {
        Parking();
        Box("hareketduz", null, 15, 0.5f, -60, 2, 1, 4, true).AddComponent<hareketduz>();
        Box("ilerigeri", null, -8, 0.5f, -10, 2, 1, 2, true).AddComponent<ilerigeri>().nekadarilerigeri = 0.5;
        Box("sagasola", null, 8, 0.5f, 10, 2, 1, 2, true).AddComponent<sagasola>().nekadarsagasola = 2;
    }
}
