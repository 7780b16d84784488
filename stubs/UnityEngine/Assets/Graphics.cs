// Part of the stand-in for the Unity engine, written from what the game calls: drawing calls that draw nothing.
namespace UnityEngine
{
    public static class Graphics
    {
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
    }

    public static class Gizmos
    {
        public static void DrawIcon(Vector3 center, string name) { }
    }
}
