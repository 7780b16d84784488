// Stand-in for the Unity engine's Debug: messages go to a log writer (standard error unless set); drawing does nothing.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        public static TextWriter Writer { get; set; } = Console.Error;
        /// <summary>
        /// Always false here, whereas Unity returns true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild { get { return false; } }

        static void Write(LogType type, object message)
        {
            if (Writer != null) Writer.WriteLine(type + ": " + message);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
