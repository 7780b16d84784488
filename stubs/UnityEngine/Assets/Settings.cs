// Part of the stand-in for the Unity engine, written from what the game calls: quality settings and the device's description.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum QualityLevel { Fastest = 0, Fast = 1, Simple = 2, Good = 3, Beautiful = 4, Fantastic = 5 }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; set; } = QualityLevel.Good;
    }

    public static class SystemInfo
    {
        static string s_id;

        // The same on every run on this machine: a hash of its machine id (or of its name).
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_id == null)
                {
                    string seed = Environment.MachineName;
                    try { if (File.Exists("/etc/machine-id")) seed = File.ReadAllText("/etc/machine-id").Trim(); } catch (IOException) { } catch (UnauthorizedAccessException) { }
                    s_id = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes("UnityEngine.SystemInfo " + seed))).ToLowerInvariant();
                }
                return s_id;
            }
        }

        public static string deviceModel { get { return "Linux PC"; } }
    }
}
