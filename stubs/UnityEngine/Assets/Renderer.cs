// Part of the stand-in for the Unity engine, written from what the game calls: renderers and meshes (kept, never drawn).
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        bool m_enabled = true;
        Material[] m_materials = new Material[0];
        // The renderer the array was made for: a copy made by Instantiate takes its own array on first use.
        Renderer m_materialsOf;

        public Renderer() { m_materialsOf = this; }

        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

        Material[] Slots
        {
            get
            {
                if (!ReferenceEquals(m_materialsOf, this)) { m_materials = (Material[])m_materials.Clone(); m_materialsOf = this; }
                return m_materials;
            }
        }

        public Material sharedMaterial
        {
            get { Material[] s = Slots; return s.Length > 0 ? s[0] : null; }
            set { Material[] s = Slots; if (s.Length == 0) m_materials = s = new Material[1]; s[0] = value; }
        }

        // As in Unity, `material` hands out this renderer's own copy of the shared material (made on first use).
        public Material material
        {
            get
            {
                Material[] s = Slots;
                if (s.Length == 0) m_materials = s = new Material[1];
                return s[0] = Instance(s[0]);
            }
            set { sharedMaterial = value; }
        }
        public Material[] materials
        {
            get
            {
                Material[] s = Slots;
                for (int i = 0; i < s.Length; i++) s[i] = Instance(s[i]);
                return (Material[])s.Clone();
            }
            set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); m_materialsOf = this; }
        }

        Material Instance(Material shared)
        {
            if (shared == null)
            {
                shared = new Material((Shader)null);
                shared.name = "Default-Diffuse";
            }
            else if (ReferenceEquals(shared.m_owner, this) && shared.m_ownedAs == shared.m_InstanceID) return shared;
            Material copy = new Material(shared);
            copy.name = shared.name + " (Instance)";
            copy.m_owner = this;
            copy.m_ownedAs = copy.m_InstanceID;
            return copy;
        }

        // World-space box: the mesh's vertices, or the text's extent, or a point at the object.
        public Bounds bounds
        {
            get
            {
                Transform t = transform;
                MeshFilter filter = GetComponent<MeshFilter>();
                Mesh mesh = filter == null ? null : filter.sharedMeshOrNull;
                if (mesh != null && mesh.vertexCount > 0) return WorldBox(t, mesh.bounds);
                TextMesh text = GetComponent<TextMesh>();
                if (text != null) return WorldBox(t, text.LocalBounds());
                return new Bounds(t.position, Vector3.zero);
            }
        }

        static Bounds WorldBox(Transform t, Bounds local)
        {
            Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
            Vector3 c = local.center, e = local.extents;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = t.TransformPoint(c + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z));
                min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_mesh;

        internal Mesh sharedMeshOrNull { get { return m_mesh; } }
        public Mesh mesh
        {
            get
            {
                if (m_mesh == null) m_mesh = new Mesh();
                return m_mesh;
            }
            set { m_mesh = value; }
        }
    }

    public sealed class Mesh : Object
    {
        static readonly int[] s_none = new int[0];
        Vector3[] m_vertices = new Vector3[0];
        Vector2[] m_uv = new Vector2[0];
        Color[] m_colors = new Color[0];
        int[][] m_subMeshes = { s_none };

        public Mesh() { name = ""; }

        internal int vertexCount { get { return m_vertices.Length; } }
        public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = value == null ? new Vector3[0] : (Vector3[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = value == null ? new Vector2[0] : (Vector2[])value.Clone(); } }
        public Color[] colors { get { return (Color[])m_colors.Clone(); } set { m_colors = value == null ? new Color[0] : (Color[])value.Clone(); } }

        public int subMeshCount
        {
            get { return m_subMeshes.Length; }
            set
            {
                int[][] subMeshes = new int[Math.Max(value, 1)][];
                for (int i = 0; i < subMeshes.Length; i++) subMeshes[i] = i < m_subMeshes.Length ? m_subMeshes[i] : s_none;
                m_subMeshes = subMeshes;
            }
        }

        public int[] triangles
        {
            get
            {
                int n = 0;
                foreach (int[] t in m_subMeshes) n += t.Length;
                int[] all = new int[n];
                n = 0;
                foreach (int[] t in m_subMeshes) { t.CopyTo(all, n); n += t.Length; }
                return all;
            }
            // Neither this setter nor SetTriangles checks the indices against the vertex count.
            // Unity differs: it logs an error and refuses a triangle list that refers to vertices
            // out of range.
            set { m_subMeshes = new int[][] { value == null ? s_none : (int[])value.Clone() }; }
        }

        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh < 0 || submesh >= m_subMeshes.Length) throw new ArgumentException("Mesh.SetTriangles: no submesh " + submesh);
            int[][] subMeshes = (int[][])m_subMeshes.Clone();
            subMeshes[submesh] = triangles == null ? s_none : (int[])triangles.Clone();
            m_subMeshes = subMeshes;
        }

        // A strip a b c d ... is the triangles (a b c), (c b d), ... with every other one turned round.
        public void SetTriangleStrip(int[] triangles, int submesh)
        {
            int n = triangles == null ? 0 : Math.Max(triangles.Length - 2, 0);
            int[] list = new int[n * 3];
            for (int i = 0; i < n; i++)
            {
                bool odd = (i & 1) != 0;
                list[i * 3] = triangles[odd ? i + 1 : i];
                list[i * 3 + 1] = triangles[odd ? i : i + 1];
                list[i * 3 + 2] = triangles[i + 2];
            }
            SetTriangles(list, submesh);
        }

        public void Clear()
        {
            m_vertices = new Vector3[0];
            m_uv = new Vector2[0];
            m_colors = new Color[0];
            int[][] subMeshes = new int[m_subMeshes.Length][];
            for (int i = 0; i < subMeshes.Length; i++) subMeshes[i] = s_none;
            m_subMeshes = subMeshes;
        }

        public Bounds bounds
        {
            get
            {
                if (m_vertices.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
                Vector3 min = m_vertices[0], max = m_vertices[0];
                foreach (Vector3 v in m_vertices)
                {
                    min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
                    max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }
    }
}
