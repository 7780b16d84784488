// Stand-in for the Unity player's loop: object registry, Awake/OnEnable/Start/Update/coroutines/LateUpdate/OnDestroy
// in Unity's order (methods found by reflection), Invoke, Destroy at the end of the frame, Instantiate, and level loading
// through builders that the start registers for each level name (the scenes themselves are not written).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        [ThreadStatic] internal static GameObject s_constructingOwner;
        static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> s_awake = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> s_started = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> s_enabledSent = new HashSet<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        static readonly List<Object> s_toDestroy = new List<Object>();
        static readonly List<KeyValuePair<Object, float>> s_destroyLater = new List<KeyValuePair<Object, float>>();
        static readonly List<string> s_levelNames = new List<string>();
        static readonly Dictionary<string, Action> s_levels = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
        static string s_pendingLevel;
        static bool s_pendingAdditive;

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float time;
        }

        // Exceptions thrown by game scripts: logged and kept, as the player goes on after them.
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static bool QuitRequested { get; set; }
        public static int FrameCount { get; private set; }

        public static void RegisterLevel(string name, Action build)
        {
            if (name == null || !s_levels.ContainsKey(name)) s_levelNames.Add(name);
            s_levels[name] = build;
        }


        internal static void RequestLevel(string name, bool additive)
        {
            if (name == null || !s_levels.ContainsKey(name))
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            s_pendingLevel = name;
            s_pendingAdditive = additive;
        }

        // Back to an empty world: every object destroyed, levels, time, input and exceptions cleared.
        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            s_objects.Clear(); s_behaviours.Clear(); s_awake.Clear(); s_started.Clear(); s_enabledSent.Clear();
            s_coroutines.Clear(); s_invokes.Clear(); s_toDestroy.Clear(); s_destroyLater.Clear();
            s_levels.Clear(); s_levelNames.Clear(); s_pendingLevel = null;
            Exceptions.Clear();
            QuitRequested = false;
            FrameCount = 0;
            Time.Reset();
            Input.Reset();
            Application.Reset();
            Resources.Reset();
        }

        // One frame of the player.
        public static void Step()
        {
            if (s_pendingLevel != null) LoadPendingLevel();
            FrameCount++;
            Time.Advance();
            Input.NextFrame();
            foreach (MonoBehaviour b in s_behaviours.ToArray())
                if (Live(b) && b.isActiveAndEnabled && !s_started.Contains(b) && s_awake.Contains(b))
                {
                    s_started.Add(b);
                    CallMessage(b, "Start", null);
                }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
            // times per frame to keep a fixed time step.
            Broadcast("FixedUpdate");
            Broadcast("Update");
            RunInvokes();
            RunCoroutines(false);
            Animation.SampleAll();
            Broadcast("LateUpdate");
            RunCoroutines(true);
            for (int i = s_destroyLater.Count - 1; i >= 0; i--)
                if (Time.time >= s_destroyLater[i].Value)
                {
                    s_toDestroy.Add(s_destroyLater[i].Key);
                    s_destroyLater.RemoveAt(i);
                }
            while (s_toDestroy.Count > 0)
            {
                Object o = s_toDestroy[0];
                s_toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        static bool Live(MonoBehaviour b) { return !b.m_destroyed && b.m_gameObject != null && !b.m_gameObject.m_isAsset; }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in s_behaviours.ToArray())
                if (Live(b) && b.isActiveAndEnabled && s_started.Contains(b)) CallMessage(b, message, null);
        }

        static void LoadPendingLevel()
        {
            string name = s_pendingLevel;
            bool additive = s_pendingAdditive;
            s_pendingLevel = null;
            if (!additive)
            {
                foreach (GameObject go in s_objects.ToArray())
                    if (!go.m_destroyed && go.transform.parent == null && !go.m_keepOnLoad) DestroyNow(go);
                Application.loadedLevelName = name;
                Time.LevelLoaded();
            }
            s_levels[name]();
            int index = s_levelNames.IndexOf(name);
            foreach (MonoBehaviour b in s_behaviours.ToArray())
                if (Live(b) && s_awake.Contains(b) && b.isActiveAndEnabled) CallMessage(b, "OnLevelWasLoaded", index);
        }

        internal static void Register(GameObject go) { s_objects.Add(go); }
        internal static List<GameObject> SceneObjects() { return s_objects.FindAll(g => !g.m_destroyed); }

        internal static GameObject FindGameObject(string name)
        {
            if (name == null) return null; // as the engine: no object is found by no name
            if (name.StartsWith("/")) name = name.Substring(1);
            int slash = name.IndexOf('/');
            if (slash >= 0)
            {
                string rootName = name.Substring(0, slash);
                foreach (GameObject go in s_objects)
                    if (!go.m_destroyed && go.transform.parent == null && go.name == rootName && go.activeInHierarchy)
                    {
                        Transform t = go.transform.Find(name.Substring(slash + 1));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (GameObject go in s_objects)
                if (!go.m_destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal static List<Object> FindObjects(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in s_objects)
            {
                if (go.m_destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && !(c is Behaviour && !((Behaviour)c).enabled)) list.Add(c);
            }
            return list;
        }

        internal static Type FindType(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == className && typeof(Component).IsAssignableFrom(t)) return t;
            }
            throw new ArgumentException("No component class named " + className);
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            GameObject previous = s_constructingOwner;
            s_constructingOwner = go;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            finally { s_constructingOwner = previous; }
            c.m_gameObject = go;
            go.m_components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                s_behaviours.Add(mb);
                if (!go.m_isAsset && go.activeInHierarchy) Awake(mb);
            }
            return c;
        }

        static void Awake(MonoBehaviour mb)
        {
            s_awake.Add(mb);
            CallMessage(mb, "Awake", null);
            if (!mb.m_destroyed && mb.enabled && mb.m_gameObject.activeInHierarchy && s_enabledSent.Add(mb)) CallMessage(mb, "OnEnable", null);
        }

        internal static void ActiveChanged(GameObject go)
        {
            if (go.m_isAsset) return;
            List<Component> all = new List<Component>();
            go.CollectInChildren(typeof(MonoBehaviour), true, all);
            foreach (Component c in all) EnabledChanged((Behaviour)c);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || !Live(mb)) return;
            bool active = mb.m_gameObject.activeInHierarchy;
            if (active && !s_awake.Contains(mb)) { Awake(mb); return; }
            if (!s_awake.Contains(mb)) return;
            if (active && mb.enabled && s_enabledSent.Add(mb)) CallMessage(mb, "OnEnable", null);
            else if (!(active && mb.enabled) && s_enabledSent.Remove(mb))
            {
                CallMessage(mb, "OnDisable", null);
                if (!active) s_coroutines.RemoveAll(co => co.m_owner == mb);
            }
        }

        static MethodInfo FindMethod(Type type, string name, int args)
        {
            string key = type.FullName + "::" + name + "/" + args;
            MethodInfo m;
            if (s_methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour); t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == args && !mi.IsGenericMethodDefinition) { m = mi; break; }
                if (m != null) break;
            }
            s_methods[key] = m;
            return m;
        }

        // Calls a message on a script, private methods too; an IEnumerator result runs as a coroutine.
        internal static bool CallMessage(Component c, string name, object value)
        {
            MethodInfo m = null;
            object[] args = null;
            if (value != null && (m = FindMethod(c.GetType(), name, 1)) != null) args = new object[] { value };
            if (m == null) m = FindMethod(c.GetType(), name, 0);
            if (m == null) return false;
            IEnumerator routine = Call(c, m, args) as IEnumerator;
            if (routine != null && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, routine, name);
            return true;
        }

        static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(m.IsStatic ? null : target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine co = new Coroutine { m_owner = owner, m_routine = routine, m_methodName = methodName };
            if (routine == null) { co.m_done = true; return co; }
            s_coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            co.m_lastFrame = FrameCount;
            bool more;
            try { more = co.m_routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { Finish(co); return; }
            object y = co.m_routine.Current;
            IEnumerator nested = y as IEnumerator;
            if (nested != null) y = StartCoroutine(co.m_owner, nested, null);
            WaitForSeconds w = y as WaitForSeconds;
            if (w != null) co.m_resumeTime = Time.time + w.m_seconds;
            co.m_waitingOn = y;
        }

        static void Finish(Coroutine co)
        {
            co.m_done = true;
            s_coroutines.Remove(co);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_coroutines.ToArray())
            {
                if (co.m_done || co.m_lastFrame == FrameCount) continue;
                if (co.m_owner.m_destroyed || co.m_owner.m_gameObject == null || !co.m_owner.m_gameObject.activeInHierarchy) { Finish(co); continue; }
                object y = co.m_waitingOn;
                if ((y is WaitForEndOfFrame) != endOfFrame) continue;
                if (y is WaitForSeconds && Time.time < co.m_resumeTime) continue;
                Coroutine nested = y as Coroutine;
                if (nested != null && !nested.m_done) continue;
                Advance(co);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            s_invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (e.owner.m_destroyed) { s_invokes.Remove(e); continue; }
                if (Time.time < e.time || !s_invokes.Contains(e)) continue;
                s_invokes.Remove(e);
                CallMessage(e.owner, e.method, null);
            }
        }

        internal static void DestroyAtEndOfFrame(Object obj) { if (!s_toDestroy.Contains(obj)) s_toDestroy.Add(obj); }
        internal static void DestroyLater(Object obj, float time) { s_destroyLater.Add(new KeyValuePair<Object, float>(obj, time)); }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.m_children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.m_components.ToArray()) if (!(c is Transform)) DestroyComponent(c);
                go.m_destroyed = true;
                go.transform.m_destroyed = true;
                if (go.transform.parent != null) go.transform.parent.m_children.Remove(go.transform);
                s_objects.Remove(go);
                return;
            }
            Component comp = obj as Component;
            // A Transform is silently left in place here; Unity also refuses to destroy a
            // Transform, but logs an error when asked to.
            if (comp != null) { if (!(comp is Transform)) DestroyComponent(comp); return; }
            obj.m_destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (s_enabledSent.Remove(mb)) CallMessage(mb, "OnDisable", null);
                if (s_awake.Contains(mb)) CallMessage(mb, "OnDestroy", null);
                s_behaviours.Remove(mb); s_awake.Remove(mb); s_started.Remove(mb);
                s_coroutines.RemoveAll(co => co.m_owner == mb);
                s_invokes.RemoveAll(e => e.owner == mb);
            }
            c.m_destroyed = true;
            if (c.m_gameObject != null) c.m_gameObject.m_components.Remove(c);
        }

        // Instantiate: a copy of a game object with its components and children (fields copied, references
        // into the copied hierarchy remapped), then Awake on the copies; an asset is copied member by member.
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject ?? (original as Component)?.gameObject;
            if (go == null)
            {
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.m_InstanceID = new Object().m_InstanceID;
                copy.m_CachedPtr = copy.m_InstanceID;
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<MonoBehaviour> created = new List<MonoBehaviour>();
            GameObject clone = CloneTree(go, null, map, created);
            clone.name = go.name + "(Clone)";
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component && !(pair.Value is Transform)) Remap(pair.Value, map);
            foreach (MonoBehaviour mb in created)
                if (!mb.m_destroyed && mb.m_gameObject.activeInHierarchy && !s_awake.Contains(mb)) Awake(mb);
            return original is GameObject ? clone : map[original];
        }

        static GameObject CloneTree(GameObject go, Transform parent, Dictionary<Object, Object> map, List<MonoBehaviour> created)
        {
            GameObject clone = new GameObject(go.name, false);
            clone.tag = go.tag;
            clone.layer = go.layer;
            clone.m_activeSelf = go.m_activeSelf;
            map[go] = clone;
            map[go.transform] = clone.transform;
            if (parent != null) clone.transform.SetParent(parent, false);
            clone.transform.localPosition = go.transform.localPosition;
            clone.transform.localRotation = go.transform.localRotation;
            clone.transform.localScale = go.transform.localScale;
            foreach (Component c in go.m_components)
            {
                if (c is Transform) continue;
                GameObject previous = s_constructingOwner;
                s_constructingOwner = clone;
                Component copy;
                try { copy = (Component)Activator.CreateInstance(c.GetType(), true); }
                finally { s_constructingOwner = previous; }
                // Every instance field is copied, private and non-serialized ones too, while
                // Unity's Instantiate copies only serialized fields and leaves the rest at their
                // constructor values.
                for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, f.GetValue(c));
                copy.m_gameObject = clone;
                clone.m_components.Add(copy);
                map[c] = copy;
                MonoBehaviour mb = copy as MonoBehaviour;
                if (mb != null) { s_behaviours.Add(mb); created.Add(mb); }
            }
            foreach (Transform child in go.transform.m_children) CloneTree(child.gameObject, clone.transform, map, created);
            return clone;
        }

        static void Remap(Object copy, Dictionary<Object, Object> map)
        {
            for (Type t = copy.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Object value = f.GetValue(copy) as Object;
                    Object mapped;
                    if (!ReferenceEquals(value, null) && map.TryGetValue(value, out mapped)) f.SetValue(copy, mapped);
                }
        }
    }
}
