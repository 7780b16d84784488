// Part of the Unity stand-in: types that only the player's bridge (001) names. Its serialization reader and writer hand
// a RectOffset's, AnimationCurve's or Gradient's data to the native player by their native pointer (m_Ptr; nothing
// native exists here, so it is zero) and leave ScriptableObject and RaycastHit out by type; Utils hands a GUIContent's
// text, tooltip and image to the player.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object { }

    public struct RaycastHit { }

    public sealed class RectOffset
    {
        public IntPtr m_Ptr;
    }

    public sealed class AnimationCurve
    {
        public IntPtr m_Ptr;

        public AnimationCurve() { }

        public AnimationCurve(IntPtr ptr) { m_Ptr = ptr; }
    }

    public sealed class Gradient
    {
        public IntPtr m_Ptr;
    }

    public class GUIContent
    {
        public string text;
        public string tooltip;
        public Texture image;
    }
}
