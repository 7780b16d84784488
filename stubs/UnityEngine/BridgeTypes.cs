// Part of the Unity stand-in: types that only the player's bridge (001) names. Its serialization reader and writer hand
// a RectOffset's, AnimationCurve's or Gradient's data to the native player by their native pointer (m_Ptr; nothing
// native exists here, so it is zero) and leave ScriptableObject and RaycastHit out by type; Utils hands a GUIContent's
// text, tooltip and image to the player. AnimationCurve also holds the keys of a clip's curve (AnimationClip.SetCurve).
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

        // The keys the curve passes through, evaluated as Unity does: a cubic Hermite between two keys, clamped outside.
        public Keyframe[] keys = new Keyframe[0];

        public AnimationCurve(params Keyframe[] _keys) { keys = _keys; }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, slope, slope), new Keyframe(timeEnd, valueEnd, slope, slope));
        }

        public float Evaluate(float time)
        {
            if (keys.Length == 0) return 0f;
            if (time <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (time < keys[i].time)
                {
                    Keyframe a = keys[i - 1], b = keys[i];
                    float dt = b.time - a.time, t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                    return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
                        + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
                }
            return keys[keys.Length - 1].value;
        }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
        }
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
