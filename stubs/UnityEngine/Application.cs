// Stand-in for the Unity engine's Application: level loading through the player loop's level table, quit and URLs.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11, WP8Player = 20 }

    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown, Hungarian = 18 }

    public static class Application
    {
        public static readonly List<string> OpenedURLs = new List<string>();

        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; } = -1;
        public static int levelCount { get { return PlayerLoop.LevelCount; } }
        public static bool isLoadingLevel { get { return PlayerLoop.IsLoadingLevel; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return true; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.WP8Player; } }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = 30;
        public static bool runInBackground { get; set; }
        public static string persistentDataPath { get { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "PetGame"); } }
        public static string dataPath { get { return Resources.Root; } }
        public static string unityVersion { get { return "4.2.2f1"; } }

        public static void LoadLevel(string name) { PlayerLoop.RequestLevel(name, false); }
        public static void LoadLevel(int index) { PlayerLoop.RequestLevel(PlayerLoop.LevelName(index), false); }
        public static void LoadLevelAdditive(string name) { PlayerLoop.RequestLevel(name, true); }
        public static void Quit() { PlayerLoop.QuitRequested = true; }
        public static void OpenURL(string url) { OpenedURLs.Add(url); }

        internal static void Reset()
        {
            loadedLevelName = "";
            loadedLevel = -1;
            OpenedURLs.Clear();
        }
    }
}
