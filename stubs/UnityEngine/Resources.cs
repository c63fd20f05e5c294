// Stand-in for the Unity engine: Resources.Load (prefab files next to the game; blank placeholders for art, which is not shipped).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, null); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        // A GameObject comes from Resources/<path>.prefab beside the running assembly, as a template outside the scene.
        // Any other asset is a blank placeholder of the asked type named after the path's last segment; with no type
        // asked, a path under a font folder gives a Font, any other a Texture2D. The same path gives the same object.
        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type;
            if (loaded.TryGetValue(key, out Object o) && o != null) return o;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if ((type == null || type == typeof(Object) || type == typeof(GameObject)) && File.Exists(file)) o = Prefab.Load(file);
            else if (type == typeof(GameObject)) { Debug.LogWarning("Resources.Load: no prefab " + file); return null; }
            else
            {
                if (type == null || type == typeof(Object)) type = InFontFolder(path) ? typeof(Font) : typeof(Texture2D);
                else if (type == typeof(Texture)) type = typeof(Texture2D);
                if (type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null) return null;
                o = (Object)Activator.CreateInstance(type);
                o.name = path.Substring(path.LastIndexOf('/') + 1);
            }
            return loaded[key] = o;
        }

        static bool InFontFolder(string path)
        {
            string[] parts = path.ToLowerInvariant().Split('/');
            for (int i = 0; i < parts.Length - 1; i++) if (parts[i].Contains("font")) return true;
            return false;
        }

        internal static void Clear() { loaded.Clear(); }
    }
}
