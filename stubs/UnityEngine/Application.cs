// Stand-in for the Unity engine's Application: level loading through the player loop's level table, quit and URLs.

namespace UnityEngine
{
    public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23, Portuguese = 28, Spanish = 34, Unknown = 42 }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isEditor { get { return false; } }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = 30;
        public static string persistentDataPath { get { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PetGame"); } }

        public static void LoadLevel(string name) { PlayerLoop.RequestLevel(name, false); }
        public static void LoadLevelAdditive(string name) { PlayerLoop.RequestLevel(name, true); }
        public static void Quit() { PlayerLoop.QuitRequested = true; }
        /// <summary>
        /// OpenURL only logs the address in this stub, unlike Unity, which opens it in the device's
        /// browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

        internal static void Reset()
        {
            loadedLevelName = "";
        }
    }
}
