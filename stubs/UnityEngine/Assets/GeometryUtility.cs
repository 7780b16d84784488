// Part of the stand-in for the Unity engine, written from what the game calls: planes and the camera's view frustum.
using System;

namespace UnityEngine
{
    public struct Plane
    {
        Vector3 m_normal;
        float m_distance;

        public Vector3 normal { get { return m_normal; } set { m_normal = value; } }
        public float distance { get { return m_distance; } set { m_distance = value; } }

        public float GetDistanceToPoint(Vector3 inPt) { return Vector3.Dot(m_normal, inPt) + m_distance; }
        public bool GetSide(Vector3 inPt) { return GetDistanceToPoint(inPt) > 0f; }
    }

    public static class GeometryUtility
    {
        // Left, right, bottom, top, near, far; each normal points into the view.
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            return CalculateFrustumPlanes(camera.projectionMatrix * camera.worldToCameraMatrix);
        }

        public static Plane[] CalculateFrustumPlanes(Matrix4x4 worldToProjectionMatrix)
        {
            Matrix4x4 m = worldToProjectionMatrix;
            Vector4 r0 = new Vector4(m.m00, m.m01, m.m02, m.m03), r1 = new Vector4(m.m10, m.m11, m.m12, m.m13);
            Vector4 r2 = new Vector4(m.m20, m.m21, m.m22, m.m23), r3 = new Vector4(m.m30, m.m31, m.m32, m.m33);
            return new Plane[]
            {
                FromRow(r3.x + r0.x, r3.y + r0.y, r3.z + r0.z, r3.w + r0.w),
                FromRow(r3.x - r0.x, r3.y - r0.y, r3.z - r0.z, r3.w - r0.w),
                FromRow(r3.x + r1.x, r3.y + r1.y, r3.z + r1.z, r3.w + r1.w),
                FromRow(r3.x - r1.x, r3.y - r1.y, r3.z - r1.z, r3.w - r1.w),
                FromRow(r3.x + r2.x, r3.y + r2.y, r3.z + r2.z, r3.w + r2.w),
                FromRow(r3.x - r2.x, r3.y - r2.y, r3.z - r2.z, r3.w - r2.w),
            };
        }

        static Plane FromRow(float a, float b, float c, float d)
        {
            float length = (float)Math.Sqrt(a * a + b * b + c * c);
            Plane p = new Plane();
            p.normal = new Vector3(a / length, b / length, c / length);
            p.distance = d / length;
            return p;
        }
    }
}
