// Stand-in for the Unity engine: the player, which builds scenes, runs the frame loop, feeds input and shows the text screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Player
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static Vector2? click;

        // Host-provided text for the line above the screen; by default the scene's name.
        public static Func<string> StatusLine;

        public static bool Quitting { get { return Application.quitRequested; } }

        public static void RegisterScene(string sceneName, Action build) { scenes[sceneName] = build; }

        internal static bool HasScene(string name) { return name != null && scenes.ContainsKey(name); }

        // Destroys everything (kept objects too) and clears the engine's state; registered scenes stay.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.live.ToArray()) if (go.transform.parent == null) go.DestroyNow();
            foreach (GameObject go in GameObject.live) go.destroyed = true;   // made by an OnDestroy just now
            GameObject.live.Clear();
            Coroutine.Clear();
            Object.ResetPending();
            Time.Reset();
            Input.Clear();
            Input.mouse = default(Vector3);
            Input.multiTouchEnabled = true;
            UnityEngine.Screen.sleepTimeout = SleepTimeout.SystemSetting;
            Resources.Clear();
            PlayerPrefs.Reload();
            Application.pendingLevel = null;
            Application.loadedLevelName = "";
            Application.quitRequested = false;
            click = null;
        }

        public static void Start(string firstScene)
        {
            if (!HasScene(firstScene)) throw new ArgumentException("No scene registered as " + firstScene);
            LoadScene(firstScene);
            Frame();
        }

        // Every root not kept by DontDestroyOnLoad goes, then the scene's builder makes the new roots.
        static void LoadScene(string name)
        {
            foreach (GameObject go in GameObject.live.ToArray())
                if (go.transform.parent == null && !go.keepOnLoad && !go.destroyed) go.DestroyNow();
            Application.pendingLevel = null;
            Application.loadedLevelName = name;
            scenes[name]();
            Object.DestroyDue();   // what the new scene's Awake destroyed (a second singleton) is gone before its first frame
        }

        public static void Frame()
        {
            Time.Advance();
            Coroutine.RunDue();
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.live.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb) behaviours.Add(mb);
            foreach (MonoBehaviour mb in behaviours)
                if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed) { mb.started = true; MonoBehaviour.Send(mb, "Start"); }
            Each(behaviours, "Update");
            Each(behaviours, "LateUpdate");
            GUIRecord.BeginPass(click);
            Each(behaviours, "OnGUI");
            GUIRecord.EndPass();
            click = null;
            Input.Clear();
            Object.DestroyDue();
            if (Application.pendingLevel != null) LoadScene(Application.pendingLevel);
        }

        static void Each(List<MonoBehaviour> behaviours, string message)
        {
            foreach (MonoBehaviour mb in behaviours)
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed && MonoBehaviour.Message(mb.GetType(), message) != null)
                {
                    if (message == "OnGUI") GUIRecord.BeginOnGUI();
                    MonoBehaviour.Send(mb, message);
                }
        }

        // Frames until that much unscaled time has passed, at least one.
        public static void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / Time.Step - 1e-6));
            for (int i = 0; i < frames && !Quitting; i++) Frame();
        }

        // "NAME" or "NAME#2": an IMGUI button of the last GUI pass (tapped at its centre), else a uGUI button.
        public static bool Click(string name)
        {
            int nth = 1, hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out int n)) { nth = n; name = name.Substring(0, hash); }
            Vector2? centre = GUIRecord.FindButton(name, nth);
            if (centre.HasValue) { Tap(centre.Value.x, centre.Value.y); return true; }
            if (!GUIRecord.ClickUI(name, nth)) return false;
            Frame();
            return true;
        }

        // A tap in GUI coordinates (top-left origin): a frame with the press (the GUI pass sees the click,
        // the mouse button goes down, a touch begins), then a frame with the release.
        public static void Tap(float x, float y)
        {
            Vector2 p = ToScreen(x, y);
            Input.Set(new[] { Finger(p, default(Vector2), TouchPhase.Began) }, true, true, false, false);
            click = new Vector2(x, y);
            Frame();
            Input.Set(new[] { Finger(p, default(Vector2), TouchPhase.Ended) }, false, false, true, false);
            Frame();
        }

        // A swipe from (x1,y1) to (x2,y2) in GUI coordinates: a touch begins, moves over six frames and ends.
        public static void Drag(float x1, float y1, float x2, float y2)
        {
            const int steps = 6;
            Vector2 from = ToScreen(x1, y1), to = ToScreen(x2, y2);
            Vector2 step = new Vector2((to.x - from.x) / steps, (to.y - from.y) / steps);
            Input.Set(new[] { Finger(from, default(Vector2), TouchPhase.Began) }, true, true, false, false);
            Frame();
            for (int i = 1; i <= steps; i++)
            {
                Input.Set(new[] { Finger(new Vector2(from.x + step.x * i, from.y + step.y * i), step, TouchPhase.Moved) }, false, true, false, false);
                Frame();
            }
            Input.Set(new[] { Finger(to, default(Vector2), TouchPhase.Ended) }, false, false, true, false);
            Frame();
        }

        // A frame with the key down, then one more so the screen shows where the key led, as after a tap.
        public static void Back()
        {
            Input.Set(null, false, false, false, true);
            Frame();
            Frame();
        }

        static Vector2 ToScreen(float x, float y) { return new Vector2(x, UnityEngine.Screen.height - y); }

        static Touch Finger(Vector2 p, Vector2 delta, TouchPhase phase)
        {
            return new Touch { fingerId = 0, position = p, deltaPosition = delta, deltaTime = (float)(Time.Step * Time.timeScale), tapCount = 1, phase = phase };
        }

        // The status line, the last GUI pass, the active uGUI texts and buttons, then the active 3D labels.
        public static string Screen()
        {
            var lines = new List<string> { StatusLine != null ? StatusLine() : "scene " + Application.loadedLevelName };
            lines.AddRange(GUIRecord.ScreenLines());
            lines.AddRange(GUIRecord.UILines());
            foreach (GameObject go in GameObject.live.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                {
                    if (c is TextMesh tm && !string.IsNullOrEmpty(tm.text)) lines.Add("textmesh " + go.name + " \"" + tm.text + "\"");
                    if (c is Renderer r && r.enabled && r.sharedMaterial != null && r.sharedMaterial.mainTexture != null)
                        lines.Add("renderer " + go.name + " " + r.sharedMaterial.mainTexture.name);
                }
            }
            return string.Join("\n", lines);
        }

        // Reads commands one a line (click NAME, tap X Y, drag X1 Y1 X2 Y2, back, wait SECONDS, show, quit)
        // and prints the screen after each; ends on quit, end of input or Application.Quit.
        public static int Run(string firstScene, TextReader input, TextWriter output)
        {
            Start(firstScene);
            output.WriteLine(Screen());
            string line;
            while (!Quitting && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                string cmd = w[0].ToLowerInvariant();
                if (cmd == "quit") break;
                try
                {
                    if (cmd == "click" && w.Length > 1)
                    {
                        string name = line.Substring(line.IndexOf(' ') + 1).Trim();
                        if (!Click(name)) Console.Error.WriteLine("no button " + name);
                    }
                    else if (cmd == "tap" && w.Length == 3) Tap(Num(w[1]), Num(w[2]));
                    else if (cmd == "drag" && w.Length == 5) Drag(Num(w[1]), Num(w[2]), Num(w[3]), Num(w[4]));
                    else if (cmd == "back") Back();
                    else if (cmd == "wait" && w.Length == 2) Wait(Num(w[1]));
                    else if (cmd != "show") { Console.Error.WriteLine("unknown command: " + line); continue; }
                }
                catch (FormatException) { Console.Error.WriteLine("bad number in: " + line); continue; }
                output.WriteLine();
                output.WriteLine(Screen());
            }
            foreach (GameObject go in GameObject.live.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb) MonoBehaviour.Send(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
            return 0;
        }

        static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
    }
}
