/*
 * Adds a shorthand that converts a world-space point into a transform's local space.
 */
using UnityEngine;

public static class TransformExtensionMethods
{
    public static Vector3 ToLocalPos(this Transform _transform, Vector3 _pos)
    {
        return _transform.InverseTransformPoint(_pos);
    }
}
