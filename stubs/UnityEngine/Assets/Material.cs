// Part of the stand-in for the Unity engine, written from what the game calls: materials keep the properties set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Shader m_shader;
        int m_renderQueue = -1;
        Dictionary<string, float> m_floats = new Dictionary<string, float>();
        Dictionary<string, Vector4> m_vectors = new Dictionary<string, Vector4>();
        Dictionary<string, Matrix4x4> m_matrices = new Dictionary<string, Matrix4x4>();
        Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
        // The instance the tables were made for: an Instantiate copy (member by member) takes its own tables on first use.
        int m_tablesOf;
        // The renderer whose `material` made this instance.
        internal Renderer m_owner;
        internal int m_ownedAs;

        public Material() : this((Shader)null) { }
        public Material(Shader shader)
        {
            m_shader = shader;
            name = "";
            m_tablesOf = m_InstanceID;
            SetColor("_Color", Color.white);
        }
        public Material(Material source)
        {
            m_shader = source.m_shader;
            m_renderQueue = source.m_renderQueue;
            name = source.name;
            m_tablesOf = m_InstanceID;
            source.Own();
            m_floats = new Dictionary<string, float>(source.m_floats);
            m_vectors = new Dictionary<string, Vector4>(source.m_vectors);
            m_matrices = new Dictionary<string, Matrix4x4>(source.m_matrices);
            m_textures = new Dictionary<string, Texture>(source.m_textures);
        }

        void Own()
        {
            if (m_tablesOf == m_InstanceID) return;
            m_tablesOf = m_InstanceID;
            m_owner = null;
            m_floats = new Dictionary<string, float>(m_floats);
            m_vectors = new Dictionary<string, Vector4>(m_vectors);
            m_matrices = new Dictionary<string, Matrix4x4>(m_matrices);
            m_textures = new Dictionary<string, Texture>(m_textures);
        }

        public Shader shader { get { return m_shader; } set { m_shader = value; } }
        /// <summary>
        /// An unset queue (any negative value) reads as a fixed 2000 whatever the shader is. Unity
        /// differs: a material whose queue is -1 reports the render queue of its shader.
        /// </summary>
        public int renderQueue { get { return m_renderQueue >= 0 ? m_renderQueue : 2000; } set { m_renderQueue = value; } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public void SetFloat(string propertyName, float value) { Own(); m_floats[propertyName] = value; }
        public void SetColor(string propertyName, Color value) { Own(); m_vectors[propertyName] = new Vector4(value.r, value.g, value.b, value.a); }
        public Color GetColor(string propertyName) { Own(); Vector4 v; return m_vectors.TryGetValue(propertyName, out v) ? new Color(v.x, v.y, v.z, v.w) : new Color(0f, 0f, 0f, 0f); }
        public void SetVector(string propertyName, Vector4 value) { Own(); m_vectors[propertyName] = value; }
        public void SetMatrix(string propertyName, Matrix4x4 value) { Own(); m_matrices[propertyName] = value; }
        public void SetTexture(string propertyName, Texture value) { Own(); m_textures[propertyName] = value; }
        public Texture GetTexture(string propertyName) { Own(); Texture t; return m_textures.TryGetValue(propertyName, out t) ? t : null; }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        static readonly Dictionary<string, float> s_floats = new Dictionary<string, float>();
        static readonly Dictionary<string, Vector4> s_vectors = new Dictionary<string, Vector4>();

        public Shader() { }

        // The shaders are not shipped: each name finds a blank shader, the same one each time.
        public static Shader Find(string name)
        {
            Shader s;
            // A name that no shader has still gets a new blank shader here, unlike Unity, where
            // Shader.Find returns null for a shader it cannot find.
            if (!s_shaders.TryGetValue(name, out s) || s == null)
            {
                s = new Shader();
                s.name = name;
                s_shaders[name] = s;
            }
            return s;
        }

        public static void SetGlobalFloat(string propertyName, float value) { s_floats[propertyName] = value; }
        public static void SetGlobalVector(string propertyName, Vector4 value) { s_vectors[propertyName] = value; }
    }
}
