// Stand-in for PreviewLabs.PlayerPrefs, outside code that no registry serves. The values are kept
// in memory; they are read from a text file in Application.persistentDataPath on first use (and
// again when that folder changes), and Flush writes them there.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace PreviewLabs
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (loadedFrom == FilePath) return values;
                loadedFrom = FilePath;
                values.Clear();
                if (File.Exists(loadedFrom))
                    foreach (var parts in File.ReadAllLines(loadedFrom).Select(l => l.Split('\t', 3)))
                        values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;

        public static void Flush() =>
            File.WriteAllLines(FilePath, Values.Select(p => $"{p.Key}\t{(p.Value is int ? "int" : "string")}\t{p.Value}"));
    }
}
