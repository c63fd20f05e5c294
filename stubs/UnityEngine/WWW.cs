// Stand-in for the Unity engine: WWW, reading https://host/path from the file <WWW_ROOT>/host/path.
using System;
using System.IO;

namespace UnityEngine
{
    public class WWW
    {
        // The server folder when the WWW_ROOT environment variable is not set; the host sets it.
        public static string Root { get; set; }

        public string url { get; private set; }
        public string text { get; private set; } = "";
        public byte[] bytes { get; private set; } = new byte[0];
        public string error { get; private set; }
        public bool isDone { get { return true; } }

        // Done at once: the file is read here; no such file reads as a failed request (empty text, error set).
        public WWW(string url)
        {
            this.url = url;
            string root = Environment.GetEnvironmentVariable("WWW_ROOT");
            if (string.IsNullOrEmpty(root)) root = Root;
            string rest = url;
            int scheme = rest.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0) rest = rest.Substring(scheme + 3);
            int query = rest.IndexOfAny(new[] { '?', '#' });
            if (query >= 0) rest = rest.Substring(0, query);
            string file = root == null ? null : Path.Combine(root, rest.Replace('/', Path.DirectorySeparatorChar));
            if (file != null && File.Exists(file))
            {
                bytes = File.ReadAllBytes(file);
                text = File.ReadAllText(file);
            }
            else error = "404 Not Found";
        }
    }
}
