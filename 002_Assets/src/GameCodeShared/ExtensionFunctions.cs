/*
 * Adds a Y-axis rotation for Vector3 and a show/hide switch for a GameObject's mesh renderer.
 */
using System;
using UnityEngine;

namespace GameCodeShared
{
    public static class ExtensionFunctions    
    {
        public static Vector3 RotatedAroundY(this Vector3 _self, float _radians)
        {
            // Rotating (1,0,0) by π/2 gives (0,0,-1); y is left unchanged.
            float dX = _self.z * (float)Math.Sin(_radians) + _self.x * (float)Math.Cos(_radians);
            float dY = _self.y;
            float dZ = _self.z * (float)Math.Cos(_radians) - _self.x * (float)Math.Sin(_radians);
            return new Vector3(dX, dY, dZ);
        }

        public static void EnableRender(this GameObject _gobj, bool _enabled)
        {
            // Only the first mesh renderer found on the object or its children is toggled; if none
            // is found, nothing happens.
            MeshRenderer renderer = _gobj.GetComponentInChildren<MeshRenderer>();
            if (renderer != null)
                renderer.enabled = _enabled;
        }
    }
}
