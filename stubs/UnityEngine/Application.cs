// Stand-in for the Unity engine: Application (level loading, URLs, quitting) and SceneManagement.SceneManager.
namespace UnityEngine
{
    public static class Application
    {
        internal static string pendingLevel;
        internal static bool quitRequested;

        public static string loadedLevelName { get; internal set; } = "";
        public static bool isLoadingLevel { get { return pendingLevel != null; } }
        public static bool isEditor { get { return false; } }
        public static string version { get { return "1.0"; } }

        // The switch happens at the end of the frame: the roots not kept by DontDestroyOnLoad go, the scene is built.
        public static void LoadLevel(string name)
        {
            if (!Player.HasScene(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
            pendingLevel = name;
        }

        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        public static void Quit() { quitRequested = true; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}
