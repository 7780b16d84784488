// Stand-in for the Unity engine's Object: identity, destruction (seen as null once destroyed), Instantiate, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { DontSaveInEditor = 4, DontSave = 52 }

    public class Object
    {
        static int s_nextId = 1;
        public int m_CachedPtr;
        public int m_InstanceID;
        internal bool m_destroyed;
        string m_name;

        public Object()
        {
            m_InstanceID = s_nextId++;
            m_CachedPtr = m_InstanceID;
        }

        public virtual string name { get { return m_name; } set { m_name = value; } }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() { return m_InstanceID; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override int GetHashCode() { return m_InstanceID; }
        public override bool Equals(object other) { return (other == null || other is Object) && CompareBaseObjects(this, other as Object); }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }
        static bool CompareBaseObjects(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object a, Object b) { return CompareBaseObjects(a, b); }
        public static bool operator !=(Object a, Object b) { return !CompareBaseObjects(a, b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t > 0f) { PlayerLoop.DestroyLater(obj, Time.time + t); return; }
            PlayerLoop.DestroyAtEndOfFrame(obj);
        }
        public static void DestroyObject(Object obj) { Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Marks the root of the whole hierarchy as kept across non-additive level loads, even
            // when given a child; Unity keeps only root objects and, for a child, just logs a
            // warning.
            if (go != null) go.transform.root.gameObject.m_keepOnLoad = true;
        }

        public static Object Instantiate(Object original) { return PlayerLoop.Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return PlayerLoop.Clone(original, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)PlayerLoop.Clone(original, null, null); }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object o in PlayerLoop.FindObjects(type)) return o;
            return null;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = PlayerLoop.FindObjects(type);
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }
    }
}
