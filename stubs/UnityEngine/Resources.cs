// Stand-in for the Unity engine's Resources: a TextAsset is read from 002_Assets/Resources/<path>.<any extension>;
// missing art (textures, sounds, fonts, materials, shaders, meshes, prefabs) is a blank placeholder of that type and name.
// A prefab whose scripts the code reads is described by <path>.prefab: one line per object, "[child/path:] Component, ...";
// an AudioSource may name its clip after it ("AudioSource clip").
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        public TextAsset() : this(new byte[0]) { }
        public TextAsset(byte[] bytes) { m_bytes = bytes; }
        public byte[] bytes { get { return (byte[])m_bytes.Clone(); } }
        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(m_bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
    }

    public static class Resources
    {
        static string s_root;
        static readonly Dictionary<string, Object> s_placeholders = new Dictionary<string, Object>();

        // The folder that holds the game's data files; found above the running program unless set.
        public static string Root
        {
            get
            {
                if (s_root != null) return s_root;
                for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                {
                    string candidate = Path.Combine(d.FullName, "002_Assets", "Resources");
                    if (Directory.Exists(candidate)) return s_root = candidate;
                }
                return s_root = Path.Combine(AppContext.BaseDirectory, "Resources");
            }
            set { s_root = value; }
        }

        internal static void Reset() { s_placeholders.Clear(); }

        static string FindFile(string path) { return FindFile(path, false); }
        static string FindFile(string path, bool prefab)
        {
            string full = Path.Combine(Root, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string stem = Path.GetFileName(full);
            foreach (string f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == stem && (Path.GetExtension(f) == ".prefab") == prefab) return f;
            return null;
        }

        public static Object Load(string path) { return Load(path, null); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                string file = FindFile(path);
                if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
                if (systemTypeInstance == typeof(TextAsset)) return null;
            }
            Type type = systemTypeInstance == null || systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance;
            string key = type.FullName + ":" + path;
            Object asset;
            if (s_placeholders.TryGetValue(key, out asset) && asset) return asset;
            string name = Path.GetFileName(path);
            if (type == typeof(GameObject)) asset = Prefab(name, FindFile(path, true));
            else if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            else
            {
                // A type with no matching file still gives a blank object named after the path,
                // where Unity's Load returns null for a missing asset.
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
            }
            s_placeholders[key] = asset;
            return asset;
        }

        static GameObject Prefab(string name, string file)
        {
            // A prefab with no description file still gives an empty root object; Unity returns
            // null.
            GameObject root = new GameObject(name, true);
            if (file == null) return root;
            foreach (string line in File.ReadAllLines(file))
            {
                int colon = line.IndexOf(':');
                GameObject target = root;
                if (colon >= 0)
                    foreach (string part in line.Substring(0, colon).Trim().Split('/'))
                    {
                        Transform child = target.transform.Find(part);
                        if (child == null)
                        {
                            child = new GameObject(part, true).transform;
                            child.SetParent(target.transform, false);
                        }
                        target = child.gameObject;
                    }
                foreach (string component in line.Substring(colon + 1).Split(','))
                {
                    // "AudioSource clip": the audio source with the clip the editor set on it (a blank placeholder).
                    string[] words = component.Trim().Split(' ');
                    if (words[0].Length == 0) continue;
                    Component added = target.AddComponent(PlayerLoop.FindType(words[0]));
                    if (words.Length > 1 && added is AudioSource) ((AudioSource)added).clip = (AudioClip)Load(words[1], typeof(AudioClip));
                }
            }
            return root;
        }

        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(TextAsset)); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            string dir = Path.Combine(Root, path);
            // Only files read as TextAssets are listed, so any other type gives an empty array,
            // whereas Unity's LoadAll returns every asset of that type in the folder.
            if (Directory.Exists(dir) && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
            {
                string[] files = Directory.GetFiles(dir);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string f in files)
                    list.Add(new TextAsset(File.ReadAllBytes(f)) { name = Path.GetFileNameWithoutExtension(f) });
            }
            return list.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
        /// <summary>
        /// Empty body: nothing is unloaded, unlike Unity, which unloads the asset from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }
    }
}
