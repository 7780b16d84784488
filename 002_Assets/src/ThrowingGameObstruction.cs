using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Serialization;

public class ThrowingGameObstruction : MonoBehaviour, IUnitySerializable
{
    /// <summary>
    /// Every live obstruction registers itself here in Awake and leaves in OnDestroy. The static
    /// queries scan only this list.
    /// </summary>
    private static List<ThrowingGameObstruction> s_allObstructions = new List<ThrowingGameObstruction>();
    private float m_radiusSqd;
    public float m_diameter = 100.0f;

    public void Awake()
    {
        // The squared radius is cached once, so changing m_diameter after Awake has no effect. For
        // example, a diameter of 100 gives a radius of 50, and 2500 is stored.
        float radius = m_diameter * 0.5f;
        m_radiusSqd = radius * radius;
        s_allObstructions.Add(this);
    }

    public void OnDestroy()
    {
        s_allObstructions.Remove(this);
    }

    static public bool IsPointInside(Vector3 _pos)
    {
        foreach (ThrowingGameObstruction obstruction in s_allObstructions)
        {
            Vector3 offset = obstruction.transform.position - _pos;

            // The comparison is strict, so a point exactly on the rim counts as outside.
            if (offset.sqrMagnitude < obstruction.m_radiusSqd)
            {
                return true;
            }
        }

        return false;
    }

    // return true if there is an intersection with the end point inside an obstruction
    static public bool FindIntersection(Vector3 _start, Vector3 _end, ref Vector3 _point)
    {
        Vector3 offset = _end - _start;
        float length = offset.magnitude;

        // Segments shorter than 0.01 are treated as a single point test at the start.
        if (length < 0.01f)
        {
            // if there's no appreciable motion we simply check the position
            if (IsPointInside(_start))
            {
                _point = _start;
                return true;
            }

            return false;
        }

        bool result = false;

        Vector3 dirn = offset.normalized;

        foreach (ThrowingGameObstruction obstruction in s_allObstructions)
        {
            // This uses |= rather than ||, so every obstruction is tested. Length shrinks with
            // each hit, so _point ends at the nearest entry along the segment.
            result |= obstruction.Intersects(_start, dirn, ref length, ref _point);
        }

        return result;
    }

    bool Intersects(Vector3 _start, Vector3 _dirn, ref float _length, ref Vector3 _point)
    {
        // first, is the start point inside the obstruction
        Vector3 offset = transform.position - _start;

        if (offset.sqrMagnitude < m_radiusSqd)
        {
            // A zero length means no later obstruction can report a nearer hit.
            _length = 0.0f;
            _point = _start;
            return true;
        }

        // next find the closest point on the ray to the centre of the obstruction
        // we'll end up with a point and a parameter along
        float alpha = Vector3.Dot(offset, _dirn);
        Vector3 nearPoint = _start + alpha * _dirn;

        // if this distance is within the radius then there might be an intersection
        float distSqd = (nearPoint - transform.position).sqrMagnitude;
        // delta is the squared half-chord. For example, a squared radius of 2500 and a squared
        // distance of 1600 give a delta of 900, so the ray enters 30 units before alpha.
        float delta = m_radiusSqd - distSqd;

        // if delta is < 0 there's no intersection but otherwise we can work back to the actual intersection point
        if (delta > 0.0f)
        {
            float otherDist = (float)Math.Sqrt(delta);

            // Only the entry point counts. It must lie ahead of the start and nearer than any
            // earlier hit, so hits past the end are ignored.
            if (alpha - otherDist >= 0.0f && alpha - otherDist < _length)
            {
                _length = alpha - otherDist;
                _point = _start + _length * _dirn;
                return true;
            }
        }

        return false;
    }

    #region IUnitySerializable implementation
    public override void Unity_Serialize() {
      UnityEngine.Serialization.SerializedStateWriter.Instance.WriteSingle(m_diameter);
    }

    public override void Unity_Deserialize() {
      m_diameter = UnityEngine.Serialization.SerializedStateReader.Instance.ReadSingle();
    }
    public override void Unity_RemapPPtrs() {}
    #endregion
}
