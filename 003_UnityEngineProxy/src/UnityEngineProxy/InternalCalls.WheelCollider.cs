/*
 * Provides 47 static getters that each return a float from a native function found through the
 * shared funcPointers table. Each getter reads one fixed 64-bit slot, numbered 1009 through 1055
 * in declaration order, turns it into a D_27_delegateType delegate on its first call, and caches
 * that delegate in its own static field. Every call then passes the argument's m_CachedPtr value,
 * or a zero pointer when the argument is null. funcPointers must already point to a filled table
 * before any getter runs. Because delegates are cached, a slot rewritten after a getter's first
 * call is not seen by that getter.
 */
namespace UnityEngineProxy {
public static partial class InternalCalls {
/// <summary>
/// Cached delegates, one per getter below and each used by that getter alone. Each field starts
/// null and is filled by its getter on first use. With no access modifier they are private to
/// InternalCalls, so only code in this partial class can read or reset them.
/// </summary>
static D_27_delegateType HingeJoint_Get_Custom_PropVelocityDelegate;
static D_27_delegateType HingeJoint_Get_Custom_PropAngleDelegate;
static D_27_delegateType SpringJoint_Get_Custom_PropSpringDelegate;
static D_27_delegateType SpringJoint_Get_Custom_PropDamperDelegate;
static D_27_delegateType SpringJoint_Get_Custom_PropMinDistanceDelegate;
static D_27_delegateType SpringJoint_Get_Custom_PropMaxDistanceDelegate;
static D_27_delegateType ConfigurableJoint_Get_Custom_PropProjectionDistanceDelegate;
static D_27_delegateType ConfigurableJoint_Get_Custom_PropProjectionAngleDelegate;
static D_27_delegateType SphereCollider_Get_Custom_PropRadiusDelegate;
static D_27_delegateType CapsuleCollider_Get_Custom_PropRadiusDelegate;
static D_27_delegateType CapsuleCollider_Get_Custom_PropHeightDelegate;
static D_27_delegateType RaycastCollider_Get_Custom_PropLengthDelegate;
/// <summary>
/// The seven wheel fields pair with slots 1021 through 1027, one field per slot. Nothing here fills
/// a field until its getter is called.
/// </summary>
static D_27_delegateType WheelCollider_Get_Custom_PropRadiusDelegate;
static D_27_delegateType WheelCollider_Get_Custom_PropSuspensionDistanceDelegate;
static D_27_delegateType WheelCollider_Get_Custom_PropMassDelegate;
static D_27_delegateType WheelCollider_Get_Custom_PropMotorTorqueDelegate;
static D_27_delegateType WheelCollider_Get_Custom_PropBrakeTorqueDelegate;
static D_27_delegateType WheelCollider_Get_Custom_PropSteerAngleDelegate;
static D_27_delegateType WheelCollider_Get_Custom_PropRpmDelegate;
/// <summary>
/// The two fields ending in Friction2Delegate are separate from the plain friction fields and are
/// filled from their own slots, 1031 and 1032, so no delegate is shared between them.
/// </summary>
static D_27_delegateType PhysicMaterial_Get_Custom_PropDynamicFrictionDelegate;
static D_27_delegateType PhysicMaterial_Get_Custom_PropStaticFrictionDelegate;
static D_27_delegateType PhysicMaterial_Get_Custom_PropBouncinessDelegate;
static D_27_delegateType PhysicMaterial_Get_Custom_PropDynamicFriction2Delegate;
static D_27_delegateType PhysicMaterial_Get_Custom_PropStaticFriction2Delegate;
static D_27_delegateType CharacterController_Get_Custom_PropRadiusDelegate;
static D_27_delegateType CharacterController_Get_Custom_PropHeightDelegate;
static D_27_delegateType CharacterController_Get_Custom_PropSlopeLimitDelegate;
static D_27_delegateType CharacterController_Get_Custom_PropStepOffsetDelegate;
static D_27_delegateType Cloth_Get_Custom_PropBendingStiffnessDelegate;
static D_27_delegateType Cloth_Get_Custom_PropStretchingStiffnessDelegate;
static D_27_delegateType Cloth_Get_Custom_PropDampingDelegate;
static D_27_delegateType Cloth_Get_Custom_PropThicknessDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropFrictionDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropDensityDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropPressureDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropCollisionResponseDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropTearFactorDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropAttachmentTearFactorDelegate;
static D_27_delegateType InteractiveCloth_Get_Custom_PropAttachmentResponseDelegate;
static D_27_delegateType SkinnedCloth_Get_Custom_PropWorldVelocityScaleDelegate;
static D_27_delegateType SkinnedCloth_Get_Custom_PropWorldAccelerationScaleDelegate;
static D_27_delegateType Rigidbody2D_Get_Custom_PropAngularVelocityDelegate;
static D_27_delegateType Rigidbody2D_Get_Custom_PropDragDelegate;
static D_27_delegateType Rigidbody2D_Get_Custom_PropAngularDragDelegate;
static D_27_delegateType Rigidbody2D_Get_Custom_PropGravityScaleDelegate;
static D_27_delegateType Rigidbody2D_Get_Custom_PropMassDelegate;
static D_27_delegateType CircleCollider2D_Get_Custom_PropRadiusDelegate;

/// <summary>
/// Returns the value from slot 1009, the lowest slot this file reads. Worked offset: 1009 entries
/// of 8 bytes each put the entry 8072 bytes past the start of funcPointers. The method is unsafe
/// only because of that pointer cast, so the project must allow unsafe code.
/// </summary>
public static unsafe float HingeJoint_Get_Custom_PropVelocity(object self) {
// A null field is the only sign that the delegate has not been built yet. Nothing in these getters
// sets a field back to null, so after the first build this branch is skipped on every later call.
if (HingeJoint_Get_Custom_PropVelocityDelegate == null) {
// The slot is read as a long and wrapped with the IntPtr(long) constructor, which throws
// OverflowException in a 32-bit process for values outside the int range. The cast to
// D_27_delegateType matches the type passed to GetDelegateForFunctionPointer, so it cannot fail on
// type grounds.
HingeJoint_Get_Custom_PropVelocityDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1009]), typeof(InternalCalls.D_27_delegateType));
}
// The conditional picks the argument. A null self becomes IntPtr zero and reaches the native
// function as that value. A non-null self must be a UnityEngine.Object, or the cast throws
// InvalidCastException before any native call. Only m_CachedPtr crosses to native code, never the
// managed object itself.
return HingeJoint_Get_Custom_PropVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1010 follows directly after the previous getter's 1009. Each index is a literal, so moving
/// a method or field to another position does not change which native function it reaches.
/// </summary>
public static unsafe float HingeJoint_Get_Custom_PropAngle(object self) {
if (HingeJoint_Get_Custom_PropAngleDelegate == null) {
// Worked offset for slot 1010: 1010 times 8 is 8080 bytes into the table, exactly one entry past
// the previous getter's read.
HingeJoint_Get_Custom_PropAngleDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1010]), typeof(InternalCalls.D_27_delegateType));
}
// Whatever the native function returns comes back unchanged. No range check, rounding or NaN
// filter sits between the delegate call and the caller.
return HingeJoint_Get_Custom_PropAngleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Four consecutive SpringJoint getters read slots 1011, 1012, 1013 and 1014, each through its own
/// cached field. Building one of these delegates does not build the other three.
/// </summary>
public static unsafe float SpringJoint_Get_Custom_PropSpring(object self) {
if (SpringJoint_Get_Custom_PropSpringDelegate == null) {
// Worked offset for slot 1011: 1011 times 8 is 8088 bytes.
SpringJoint_Get_Custom_PropSpringDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1011]), typeof(InternalCalls.D_27_delegateType));
}
return SpringJoint_Get_Custom_PropSpringDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float SpringJoint_Get_Custom_PropDamper(object self) {
if (SpringJoint_Get_Custom_PropDamperDelegate == null) {
SpringJoint_Get_Custom_PropDamperDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1012]), typeof(InternalCalls.D_27_delegateType));
}
return SpringJoint_Get_Custom_PropDamperDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// The only type check on self is the cast to UnityEngine.Object. Any subclass passes that cast,
/// and its m_CachedPtr goes to slot 1013's function whatever kind of object it is.
/// </summary>
public static unsafe float SpringJoint_Get_Custom_PropMinDistance(object self) {
if (SpringJoint_Get_Custom_PropMinDistanceDelegate == null) {
SpringJoint_Get_Custom_PropMinDistanceDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1013]), typeof(InternalCalls.D_27_delegateType));
}
return SpringJoint_Get_Custom_PropMinDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float SpringJoint_Get_Custom_PropMaxDistance(object self) {
if (SpringJoint_Get_Custom_PropMaxDistanceDelegate == null) {
SpringJoint_Get_Custom_PropMaxDistanceDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1014]), typeof(InternalCalls.D_27_delegateType));
}
return SpringJoint_Get_Custom_PropMaxDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// This getter uses slot 1015 and the next uses 1016. They are the only two ConfigurableJoint reads
/// here.
/// </summary>
public static unsafe float ConfigurableJoint_Get_Custom_PropProjectionDistance(object self) {
if (ConfigurableJoint_Get_Custom_PropProjectionDistanceDelegate == null) {
ConfigurableJoint_Get_Custom_PropProjectionDistanceDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1015]), typeof(InternalCalls.D_27_delegateType));
}
return ConfigurableJoint_Get_Custom_PropProjectionDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float ConfigurableJoint_Get_Custom_PropProjectionAngle(object self) {
if (ConfigurableJoint_Get_Custom_PropProjectionAngleDelegate == null) {
ConfigurableJoint_Get_Custom_PropProjectionAngleDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1016]), typeof(InternalCalls.D_27_delegateType));
}
return ConfigurableJoint_Get_Custom_PropProjectionAngleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// On a first call with an argument that is not a UnityEngine.Object, the delegate for slot 1017 is
/// still built and cached before the cast throws, because the null check and build come first. The
/// next call then goes straight to the cast.
/// </summary>
public static unsafe float SphereCollider_Get_Custom_PropRadius(object self) {
if (SphereCollider_Get_Custom_PropRadiusDelegate == null) {
SphereCollider_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1017]), typeof(InternalCalls.D_27_delegateType));
}
return SphereCollider_Get_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slots 1018 and 1019 give the capsule's two values. A caller that needs both makes two separate
/// native calls, one through each getter.
/// </summary>
public static unsafe float CapsuleCollider_Get_Custom_PropRadius(object self) {
if (CapsuleCollider_Get_Custom_PropRadiusDelegate == null) {
CapsuleCollider_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1018]), typeof(InternalCalls.D_27_delegateType));
}
return CapsuleCollider_Get_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1019, worked offset 8152 bytes.
/// </summary>
public static unsafe float CapsuleCollider_Get_Custom_PropHeight(object self) {
if (CapsuleCollider_Get_Custom_PropHeightDelegate == null) {
CapsuleCollider_Get_Custom_PropHeightDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1019]), typeof(InternalCalls.D_27_delegateType));
}
return CapsuleCollider_Get_Custom_PropHeightDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1020 sits between the capsule slots and the wheel slots, and this is the only getter in its
/// group.
/// </summary>
public static unsafe float RaycastCollider_Get_Custom_PropLength(object self) {
if (RaycastCollider_Get_Custom_PropLengthDelegate == null) {
RaycastCollider_Get_Custom_PropLengthDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1020]), typeof(InternalCalls.D_27_delegateType));
}
return RaycastCollider_Get_Custom_PropLengthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// First of seven wheel getters, slots 1021 through 1027. Worked offset for 1021: 1021 times 8
/// gives 8168 bytes.
/// </summary>
public static unsafe float WheelCollider_Get_Custom_PropRadius(object self) {
if (WheelCollider_Get_Custom_PropRadiusDelegate == null) {
WheelCollider_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1021]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1022 lies at byte 8176, 8 more than the previous getter's read. The table must use 8-byte
/// entries for this read to land on the intended function.
/// </summary>
public static unsafe float WheelCollider_Get_Custom_PropSuspensionDistance(object self) {
if (WheelCollider_Get_Custom_PropSuspensionDistanceDelegate == null) {
WheelCollider_Get_Custom_PropSuspensionDistanceDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1022]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropSuspensionDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float WheelCollider_Get_Custom_PropMass(object self) {
if (WheelCollider_Get_Custom_PropMassDelegate == null) {
WheelCollider_Get_Custom_PropMassDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1023]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropMassDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1024 lands at byte 8192, exactly 8 KiB into the table. The code treats that boundary like
/// any other offset.
/// </summary>
public static unsafe float WheelCollider_Get_Custom_PropMotorTorque(object self) {
if (WheelCollider_Get_Custom_PropMotorTorqueDelegate == null) {
WheelCollider_Get_Custom_PropMotorTorqueDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1024]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropMotorTorqueDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float WheelCollider_Get_Custom_PropBrakeTorque(object self) {
if (WheelCollider_Get_Custom_PropBrakeTorqueDelegate == null) {
WheelCollider_Get_Custom_PropBrakeTorqueDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1025]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropBrakeTorqueDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1026. The method returns exactly the delegate's result, so whatever unit the native side
/// uses for this value reaches the caller without conversion.
/// </summary>
public static unsafe float WheelCollider_Get_Custom_PropSteerAngle(object self) {
if (WheelCollider_Get_Custom_PropSteerAngleDelegate == null) {
WheelCollider_Get_Custom_PropSteerAngleDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1026]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropSteerAngleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1027 closes the wheel group. The next group begins at 1028 with no gap.
/// </summary>
public static unsafe float WheelCollider_Get_Custom_PropRpm(object self) {
if (WheelCollider_Get_Custom_PropRpmDelegate == null) {
WheelCollider_Get_Custom_PropRpmDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1027]), typeof(InternalCalls.D_27_delegateType));
}
return WheelCollider_Get_Custom_PropRpmDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// First of five PhysicMaterial getters, slots 1028 through 1032.
/// </summary>
public static unsafe float PhysicMaterial_Get_Custom_PropDynamicFriction(object self) {
if (PhysicMaterial_Get_Custom_PropDynamicFrictionDelegate == null) {
PhysicMaterial_Get_Custom_PropDynamicFrictionDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1028]), typeof(InternalCalls.D_27_delegateType));
}
return PhysicMaterial_Get_Custom_PropDynamicFrictionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float PhysicMaterial_Get_Custom_PropStaticFriction(object self) {
if (PhysicMaterial_Get_Custom_PropStaticFrictionDelegate == null) {
PhysicMaterial_Get_Custom_PropStaticFrictionDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1029]), typeof(InternalCalls.D_27_delegateType));
}
return PhysicMaterial_Get_Custom_PropStaticFrictionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float PhysicMaterial_Get_Custom_PropBounciness(object self) {
if (PhysicMaterial_Get_Custom_PropBouncinessDelegate == null) {
PhysicMaterial_Get_Custom_PropBouncinessDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1030]), typeof(InternalCalls.D_27_delegateType));
}
return PhysicMaterial_Get_Custom_PropBouncinessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// This getter and the next read slots 1031 and 1032, which differ from the 1028 and 1029 used by
/// the unnumbered friction getters. Each of these four delegates is built and cached on its own.
/// </summary>
public static unsafe float PhysicMaterial_Get_Custom_PropDynamicFriction2(object self) {
if (PhysicMaterial_Get_Custom_PropDynamicFriction2Delegate == null) {
PhysicMaterial_Get_Custom_PropDynamicFriction2Delegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1031]), typeof(InternalCalls.D_27_delegateType));
}
return PhysicMaterial_Get_Custom_PropDynamicFriction2Delegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float PhysicMaterial_Get_Custom_PropStaticFriction2(object self) {
if (PhysicMaterial_Get_Custom_PropStaticFriction2Delegate == null) {
PhysicMaterial_Get_Custom_PropStaticFriction2Delegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1032]), typeof(InternalCalls.D_27_delegateType));
}
return PhysicMaterial_Get_Custom_PropStaticFriction2Delegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// CharacterController getters take four slots in a row, 1033 through 1036.
/// </summary>
public static unsafe float CharacterController_Get_Custom_PropRadius(object self) {
if (CharacterController_Get_Custom_PropRadiusDelegate == null) {
CharacterController_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1033]), typeof(InternalCalls.D_27_delegateType));
}
return CharacterController_Get_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float CharacterController_Get_Custom_PropHeight(object self) {
if (CharacterController_Get_Custom_PropHeightDelegate == null) {
CharacterController_Get_Custom_PropHeightDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1034]), typeof(InternalCalls.D_27_delegateType));
}
return CharacterController_Get_Custom_PropHeightDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1035, worked offset 8280 bytes.
/// </summary>
public static unsafe float CharacterController_Get_Custom_PropSlopeLimit(object self) {
if (CharacterController_Get_Custom_PropSlopeLimitDelegate == null) {
CharacterController_Get_Custom_PropSlopeLimitDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1035]), typeof(InternalCalls.D_27_delegateType));
}
return CharacterController_Get_Custom_PropSlopeLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float CharacterController_Get_Custom_PropStepOffset(object self) {
if (CharacterController_Get_Custom_PropStepOffsetDelegate == null) {
CharacterController_Get_Custom_PropStepOffsetDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1036]), typeof(InternalCalls.D_27_delegateType));
}
return CharacterController_Get_Custom_PropStepOffsetDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Cloth getters use slots 1037 through 1040. The InteractiveCloth and SkinnedCloth getters after
/// them read their own slots and do not reuse these, even when they are passed the same object.
/// </summary>
public static unsafe float Cloth_Get_Custom_PropBendingStiffness(object self) {
if (Cloth_Get_Custom_PropBendingStiffnessDelegate == null) {
Cloth_Get_Custom_PropBendingStiffnessDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1037]), typeof(InternalCalls.D_27_delegateType));
}
return Cloth_Get_Custom_PropBendingStiffnessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float Cloth_Get_Custom_PropStretchingStiffness(object self) {
if (Cloth_Get_Custom_PropStretchingStiffnessDelegate == null) {
Cloth_Get_Custom_PropStretchingStiffnessDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1038]), typeof(InternalCalls.D_27_delegateType));
}
return Cloth_Get_Custom_PropStretchingStiffnessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float Cloth_Get_Custom_PropDamping(object self) {
if (Cloth_Get_Custom_PropDampingDelegate == null) {
Cloth_Get_Custom_PropDampingDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1039]), typeof(InternalCalls.D_27_delegateType));
}
return Cloth_Get_Custom_PropDampingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float Cloth_Get_Custom_PropThickness(object self) {
if (Cloth_Get_Custom_PropThicknessDelegate == null) {
Cloth_Get_Custom_PropThicknessDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1040]), typeof(InternalCalls.D_27_delegateType));
}
return Cloth_Get_Custom_PropThicknessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Seven InteractiveCloth getters follow, slots 1041 through 1047. With the wheel group, this is
/// one of the two longest runs in this file.
/// </summary>
public static unsafe float InteractiveCloth_Get_Custom_PropFriction(object self) {
if (InteractiveCloth_Get_Custom_PropFrictionDelegate == null) {
InteractiveCloth_Get_Custom_PropFrictionDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1041]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropFrictionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float InteractiveCloth_Get_Custom_PropDensity(object self) {
if (InteractiveCloth_Get_Custom_PropDensityDelegate == null) {
InteractiveCloth_Get_Custom_PropDensityDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1042]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropDensityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float InteractiveCloth_Get_Custom_PropPressure(object self) {
if (InteractiveCloth_Get_Custom_PropPressureDelegate == null) {
InteractiveCloth_Get_Custom_PropPressureDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1043]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropPressureDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float InteractiveCloth_Get_Custom_PropCollisionResponse(object self) {
if (InteractiveCloth_Get_Custom_PropCollisionResponseDelegate == null) {
InteractiveCloth_Get_Custom_PropCollisionResponseDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1044]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropCollisionResponseDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1045, worked offset 8360 bytes.
/// </summary>
public static unsafe float InteractiveCloth_Get_Custom_PropTearFactor(object self) {
if (InteractiveCloth_Get_Custom_PropTearFactorDelegate == null) {
InteractiveCloth_Get_Custom_PropTearFactorDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1045]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropTearFactorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float InteractiveCloth_Get_Custom_PropAttachmentTearFactor(object self) {
if (InteractiveCloth_Get_Custom_PropAttachmentTearFactorDelegate == null) {
InteractiveCloth_Get_Custom_PropAttachmentTearFactorDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1046]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropAttachmentTearFactorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float InteractiveCloth_Get_Custom_PropAttachmentResponse(object self) {
if (InteractiveCloth_Get_Custom_PropAttachmentResponseDelegate == null) {
InteractiveCloth_Get_Custom_PropAttachmentResponseDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1047]), typeof(InternalCalls.D_27_delegateType));
}
return InteractiveCloth_Get_Custom_PropAttachmentResponseDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Two SkinnedCloth getters, slots 1048 and 1049.
/// </summary>
public static unsafe float SkinnedCloth_Get_Custom_PropWorldVelocityScale(object self) {
if (SkinnedCloth_Get_Custom_PropWorldVelocityScaleDelegate == null) {
SkinnedCloth_Get_Custom_PropWorldVelocityScaleDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1048]), typeof(InternalCalls.D_27_delegateType));
}
return SkinnedCloth_Get_Custom_PropWorldVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float SkinnedCloth_Get_Custom_PropWorldAccelerationScale(object self) {
if (SkinnedCloth_Get_Custom_PropWorldAccelerationScaleDelegate == null) {
SkinnedCloth_Get_Custom_PropWorldAccelerationScaleDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1049]), typeof(InternalCalls.D_27_delegateType));
}
return SkinnedCloth_Get_Custom_PropWorldAccelerationScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Five Rigidbody2D getters use slots 1050 through 1054.
/// </summary>
public static unsafe float Rigidbody2D_Get_Custom_PropAngularVelocity(object self) {
if (Rigidbody2D_Get_Custom_PropAngularVelocityDelegate == null) {
Rigidbody2D_Get_Custom_PropAngularVelocityDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1050]), typeof(InternalCalls.D_27_delegateType));
}
return Rigidbody2D_Get_Custom_PropAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float Rigidbody2D_Get_Custom_PropDrag(object self) {
if (Rigidbody2D_Get_Custom_PropDragDelegate == null) {
Rigidbody2D_Get_Custom_PropDragDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1051]), typeof(InternalCalls.D_27_delegateType));
}
return Rigidbody2D_Get_Custom_PropDragDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1052. A null self reaches this native function as a zero argument, as it does for every
/// getter, and the managed side adds no extra handling for that case.
/// </summary>
public static unsafe float Rigidbody2D_Get_Custom_PropAngularDrag(object self) {
if (Rigidbody2D_Get_Custom_PropAngularDragDelegate == null) {
Rigidbody2D_Get_Custom_PropAngularDragDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1052]), typeof(InternalCalls.D_27_delegateType));
}
return Rigidbody2D_Get_Custom_PropAngularDragDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
public static unsafe float Rigidbody2D_Get_Custom_PropGravityScale(object self) {
if (Rigidbody2D_Get_Custom_PropGravityScaleDelegate == null) {
Rigidbody2D_Get_Custom_PropGravityScaleDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1053]), typeof(InternalCalls.D_27_delegateType));
}
return Rigidbody2D_Get_Custom_PropGravityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Slot 1054 serves this mass getter, while the WheelCollider mass getter reads 1023. The managed
/// side checks only that the argument is a UnityEngine.Object, not that it is the kind of object
/// the native function expects.
/// </summary>
public static unsafe float Rigidbody2D_Get_Custom_PropMass(object self) {
if (Rigidbody2D_Get_Custom_PropMassDelegate == null) {
Rigidbody2D_Get_Custom_PropMassDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1054]), typeof(InternalCalls.D_27_delegateType));
}
return Rigidbody2D_Get_Custom_PropMassDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
/// <summary>
/// Last getter and highest slot, 1055. The table behind funcPointers must hold at least 1056
/// entries, 8448 bytes, for this read to stay inside it.
/// </summary>
public static unsafe float CircleCollider2D_Get_Custom_PropRadius(object self) {
if (CircleCollider2D_Get_Custom_PropRadiusDelegate == null) {
// The delegate is created lazily, as in the other getters, so a wrong entry in slot 1055 shows up
// only when this getter is first called, not when the class loads.
CircleCollider2D_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(((long*)funcPointers)[1055]), typeof(InternalCalls.D_27_delegateType));
}
// The float itself is never cached. Each call goes to native code again, so a value changed on the
// native side is seen on the next call.
return CircleCollider2D_Get_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : (System.IntPtr)0);
}
}
}
