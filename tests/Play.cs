using System.IO;
using PreviewLabs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene of the example the way its host does, with the saved prefs in a fresh folder,
// and drives it with the host's own commands.
static class Play
{
    public static StringWriter printed;

    public static void Start(string scene, params (string key, object value)[] saved)
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        foreach (var (key, value) in saved)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else PlayerPrefs.SetString(key, (string)value);
        }
        PlayerPrefs.Flush();
        Store.AnswerPaidInTest(false);
        Engine.Reset();
        Engine.SetScreen(800, 480);
        Engine.Tilt(0);
        Engine.output = printed = new StringWriter();
        Scenes.Register();
        Engine.Load(scene);
    }

    public static void Do(params string[] commands)
    {
        foreach (var c in commands) Program.Do(c);
    }

    public static bool Shows(string what) => Engine.drawn.Contains(what);

    public static Vector3 At(string name) => GameObject.Find(name).transform.position;
}
