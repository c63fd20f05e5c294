// Stand-in for the Unity engine: PlayerPrefs, kept in one JSON file named by PLAYERPREFS_FILE (default ~/.cricket/playerprefs.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string file;

        // Loaded on first use from the file the environment names at that moment.
        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                if (string.IsNullOrEmpty(file))
                    file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cricket", "playerprefs.json");
                prefs = new Dictionary<string, object>();
                if (!File.Exists(file)) return prefs;
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    JsonElement r = doc.RootElement, g;
                    if (r.TryGetProperty("int", out g)) foreach (JsonProperty p in g.EnumerateObject()) prefs[p.Name] = p.Value.GetInt32();
                    if (r.TryGetProperty("float", out g)) foreach (JsonProperty p in g.EnumerateObject()) prefs[p.Name] = p.Value.GetSingle();
                    if (r.TryGetProperty("string", out g)) foreach (JsonProperty p in g.EnumerateObject()) prefs[p.Name] = p.Value.GetString();
                }
                return prefs;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void SetFloat(string key, float value) { Prefs[key] = value; }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { Prefs.Remove(key); }
        public static void DeleteAll() { Prefs.Clear(); }

        public static void Save()
        {
            var groups = new Dictionary<string, SortedDictionary<string, object>>
            { ["int"] = new SortedDictionary<string, object>(), ["float"] = new SortedDictionary<string, object>(), ["string"] = new SortedDictionary<string, object>() };
            foreach (var p in Prefs) groups[p.Value is int ? "int" : p.Value is float ? "float" : "string"][p.Key] = p.Value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllText(file, JsonSerializer.Serialize(groups, new JsonSerializerOptions { WriteIndented = true }));
        }

        // Forgets the values in memory; the next use reads the file again (the player's Reset).
        public static void Reload() { prefs = null; }
    }
}
