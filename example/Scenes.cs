// The scenes, built in code since engine scenes are not written: only the objects that their
// scripts reference, with boxes for colliders and blank placeholders for art.
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        Engine.Scene("Menu", Menu);
        Engine.Scene("1", Level1);
        Engine.Scene("2", Level2);
        Engine.Scene("3", Level3);
        Engine.Scene("b1", LevelB1);
        Engine.Scene("b2", LevelB2);
        Engine.Scene("c", LevelC);
    }

    static GameObject Obj(string name, GameObject parent, float x, float y, float z, float sx = 1, float sy = 1, float sz = 1)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localRotation = Quaternion.identity;
        g.transform.localPosition = new Vector3(x, y, z);
        g.transform.localScale = new Vector3(sx, sy, sz);
        return g;
    }

    static GameObject Box(string name, GameObject parent, float x, float y, float z, float sx, float sy, float sz, bool trigger = false)
    {
        var g = Obj(name, parent, x, y, z, sx, sy, sz);
        g.AddComponent<Collider>().isTrigger = trigger;
        return g;
    }

    static Camera Cam(string name, GameObject parent, float x, float y, float z)
    {
        return Obj(name, parent, x, y, z).AddComponent<Camera>();
    }

    static Texture Art(string name) => new Texture(name);

    // The menu: the camera 20 units before a wall of boxes. At 800 x 480 a box at x, y shows at
    // about (400 + 20.8 x, 240 + 20.8 (y - 5)).
    static void Menu()
    {
        var kamera = Cam("Main Camera", null, 0, 5, -20);
        var m = Obj("menu", null, 0, 0, 0).AddComponent<menuhareket>();
        m.kamera = kamera;
        m.anakamerayeri = Obj("anakamerayeri", null, 0, 5, -20);
        m.solkamerayeri = Obj("solkamerayeri", null, -20, 5, -20);
        m.sagkamerayeri = Obj("sagkamerayeri", null, 20, 5, -20);
        m.reklam = Art("reklam");
        m.carpi = Art("carpi");
        m.removeObject = Obj("removeads", null, 0, 0, 0);
        m.removeObject.AddComponent<removeads>();
        var lastik = new GameObject[15];
        for (int i = 0; i < 15; i++)
            lastik[i] = Obj("lastik" + (i % 5 + 1) + new[] { "", "a", "b" }[i / 5], null, i - 7, -8, 5);
        (m.lastik1, m.lastik2, m.lastik3, m.lastik4, m.lastik5) = (lastik[0], lastik[1], lastik[2], lastik[3], lastik[4]);
        (m.lastik1a, m.lastik2a, m.lastik3a, m.lastik4a, m.lastik5a) = (lastik[5], lastik[6], lastik[7], lastik[8], lastik[9]);
        (m.lastik1b, m.lastik2b, m.lastik3b, m.lastik4b, m.lastik5b) = (lastik[10], lastik[11], lastik[12], lastik[13], lastik[14]);
        int x = -15;
        foreach (var name in new[] { "40", "41", "42", "43", "44", "47" })
        {
            Box(name, null, x, 11, 0, 2, 2, 1);
            x += 6;
        }
        Box("45", null, -15, 5, 0, 2, 2, 1);
        Box("46", null, -9, 5, 0, 2, 2, 1);
        var combine = Obj("combineobject", null, 0, 0, 0);
        combine.active = false;
        x = -12;
        foreach (var name in new[] { "1", "2", "3", "b1", "b2" })
        {
            Box(name, combine, x, -1, 0, 2, 2, 1);
            x += 6;
        }
        // Each lock stands before the box of the level that it locks, so a tap hits the lock; the
        // levels that this build has no scene for are locked off to the right.
        foreach (var (name, at) in new[] { ("k2", -6), ("k3", 0), ("kb2", 12), ("k4", 18), ("k5", 24), ("kb3", 30), ("kb4", 36), ("kb5", 42) })
            Box(name, null, at, -1, -1, 2, 2, 1);
        Obj("kilitayari", null, 0, 0, 0).AddComponent<kilitayari>().combineobject = combine;
    }
}
