// Part of the Unity stand-in: types and members that only the engine's call table (003 UnityEngineProxy.InternalCalls) names.
// The call table takes the address of a local of each of these structs ((int)&ret) for the native player to fill and
// hands it back boxed; it reads no member. So each one is a blittable struct with no fields (Keyframe, which it names
// too, is with AnimationCurve in BridgeTypes.cs).
namespace UnityEngine
{
    public struct AccelerationEvent { }

    public struct AnimatorStateInfo { }

    public struct AnimatorTransitionInfo { }

    public struct JointAngleLimits2D { }

    public struct JointMotor2D { }

    public struct JointTranslationLimits2D { }

    public struct OffMeshLinkData { }
}
