/*
 * Tests points and segments against oriented boxes taken from the transforms of every enabled
 * instance. Each instance registers itself in a shared static list in Awake and leaves it in
 * OnDestroy, so the static FindIntersection only sees live boxes. For each box it first checks
 * whether the start point is inside and, if not, runs a slab test on the segment to find where it
 * enters. It returns on the first box in list order that reports a hit.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Serialization;

public class ThrowingGameObstructionBox : MonoBehaviour, IUnitySerializable
{
    /// <summary>
    /// Shared by every instance, and it holds only objects between their Awake and OnDestroy calls.
    /// </summary>
    private static List<ThrowingGameObstructionBox> s_allObstructions = new List<ThrowingGameObstructionBox>();

    public void Awake()
    {
        s_allObstructions.Add(this);
    }

    public void OnDestroy()
    {
        s_allObstructions.Remove(this);
    }

    /// <summary>
    /// On a hit, _point is set to the start point or to the entry point, and the method returns
    /// true; otherwise _point is left unchanged.
    /// </summary>
    static public bool FindIntersection(Vector3 _start, Vector3 _end, ref Vector3 _point)
    {
        foreach (ThrowingGameObstructionBox obstructionBox in s_allObstructions)
        {
            if (obstructionBox.Intersects( _start, obstructionBox.transform.position,
                                           obstructionBox.transform.localEulerAngles,
                                           obstructionBox.transform.localScale))
            {
                _point = _start;
                return true;
            }
            float t;
            if (obstructionBox.SegmentEntry(_start, _end, out t))
            {
                _point = Vector3.Lerp(_start, _end, t);
                return true;
            }
        }

        return false;
    }

    private bool Intersects(Vector3 _start, Vector3 centre, Vector3 rotation, Vector3 scale)
    {
        // Undoes the box rotation so the point can be compared against axis-aligned half extents,
        // with localScale taken as the full side lengths.
        Vector3 redo = Quaternion.Inverse(Quaternion.Euler(rotation)) * (_start - centre);

        // Strict comparisons, so a point lying exactly on a face does not count as inside.
        if(redo.x < scale.x / 2.0f && redo.x > -(scale.x / 2.0f) && redo.y < scale.y / 2.0f && redo.y > -(scale.y / 2.0f) && redo.z < scale.z / 2.0f && redo.z > -(scale.z / 2.0f))
        {
            return true;
        }
        return false;

    }

    /// <summary>
    /// Slab test on the segment in box space, where _t runs from 0 at _start to 1 at _end. Example:
    /// half.x 1, a.x -3 and d.x 4 give t1 0.5 and t2 1.0, so tMin becomes 0.5.
    /// </summary>
    private bool SegmentEntry(Vector3 _start, Vector3 _end, out float _t)
    {
        Quaternion inverse = Quaternion.Inverse(Quaternion.Euler(transform.localEulerAngles));
        Vector3 a = inverse * (_start - transform.position);
        Vector3 d = inverse * (_end - _start);
        Vector3 half = transform.localScale / 2.0f;
        float tMin = 0.0f;
        float tMax = 1.0f;
        _t = 0.0f;
        for (int i = 0; i < 3; i++)
        {
            // The segment is parallel to this slab, so it can only hit if it already lies strictly
            // between the two faces.
            if (Mathf.Abs(d[i]) < Mathf.Epsilon)
            {
                if (a[i] <= -half[i] || a[i] >= half[i])
                {
                    return false;
                }
                continue;
            }
            float t1 = (-half[i] - a[i]) / d[i];
            float t2 = (half[i] - a[i]) / d[i];
            tMin = Mathf.Max(tMin, Mathf.Min(t1, t2));
            tMax = Mathf.Min(tMax, Mathf.Max(t1, t2));
        }
        // tMin is the entry parameter, clamped to 0 when the segment starts inside; tMin greater
        // than tMax means the slabs do not overlap.
        _t = tMin;
        return tMin <= tMax;
    }

    #region IUnitySerializable implementation
    public override void Unity_Serialize() {}
    public override void Unity_Deserialize() {}
    public override void Unity_RemapPPtrs() {}
    #endregion
}
