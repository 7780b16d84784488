// Stand-in for the Unity engine's GameObject: name, tag, active state, components, found by name and tag.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_keepOnLoad;
        internal bool m_isAsset;
        Transform m_transform;

        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_isAsset = asset;
            tag = "Untagged";
            m_transform = (Transform)AddComponent(typeof(Transform));
            if (!asset) PlayerLoop.Register(this);
        }

        /// <summary>
        /// Any string is kept here. Unity throws when the tag is set to a name not defined in its
        /// tag manager.
        /// </summary>
        public string tag { get; set; }
        /// <summary>
        /// Any int is kept here, though Unity allows only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }
        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (!m_activeSelf) return false;
                Transform p = m_transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            PlayerLoop.ActiveChanged(this);
        }
        public Component AddComponent(Type type) { return PlayerLoop.AddComponent(this, type); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(string className) { return AddComponent(PlayerLoop.FindType(className)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T[] GetComponents<T>() { return m_components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray(); }
        public Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform t in m_transform)
            {
                c = t.gameObject.GetComponentInChildren(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
        internal void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy) return;
            list.AddRange(m_components.FindAll(type.IsInstanceOfType));
            foreach (Transform t in m_transform) t.gameObject.CollectInChildren(type, includeInactive, list);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        public static GameObject Find(string name) { return PlayerLoop.FindGameObject(name); }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined matches nothing here, so the result is an empty array and
            // FindGameObjectWithTag returns null. Unity throws for such a tag instead.
            return PlayerLoop.SceneObjects().FindAll(g => g.activeInHierarchy && g.tag == tag).ToArray();
        }
    }
}
