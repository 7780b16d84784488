// Part of the stand-in for the Unity engine, written from what the game calls: a collider is a box that gives its bounds (no physics).
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal Vector3 m_center;
        internal Vector3 m_size = Vector3.one;


        // The world-space box round the collider's box in the object's space.
        public Bounds bounds
        {
            get
            {
                Transform t = transform;
                Vector3 e = m_size * 0.5f;
                Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 p = t.TransformPoint(m_center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z));
                    min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                    max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }
    }

    public sealed class BoxCollider : Collider
    {
    }
}
