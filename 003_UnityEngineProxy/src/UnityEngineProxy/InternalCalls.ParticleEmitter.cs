/*
 * Forwards float values from managed callers to native functions whose addresses sit in a pointer
 * table at funcPointers. Each public method, on its first call, reads one 8-byte entry from that
 * table, wraps it in a D_28_delegateType and stores it in its own static field; later calls reuse
 * the stored delegate. The table offsets rise by 8 from one method to the next, from 11032 through
 * 11384. Object-based methods pass the object's m_CachedPtr, or 0 for a null object, followed by
 * the float. The two Gizmos methods pass their int argument straight through.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy
{
public static partial class InternalCalls
{
/// <summary>
/// Each static field holds the delegate for one wrapper method and stays null until that method
/// first runs. After that it is never reassigned, because the null check in the method only builds
/// a delegate while the field is still empty.
/// </summary>
static D_28_delegateType Projector_Set_Custom_PropFieldOfViewDelegate;
static D_28_delegateType Projector_Set_Custom_PropAspectRatioDelegate;
static D_28_delegateType Projector_Set_Custom_PropOrthographicSizeDelegate;
static D_28_delegateType TextMesh_Set_Custom_PropOffsetZDelegate;
static D_28_delegateType TextMesh_Set_Custom_PropCharacterSizeDelegate;
static D_28_delegateType TextMesh_Set_Custom_PropLineSpacingDelegate;
static D_28_delegateType TextMesh_Set_Custom_PropTabSizeDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropMinSizeDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropMaxSizeDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropMinEnergyDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropMaxEnergyDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropMinEmissionDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropMaxEmissionDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropEmitterVelocityScaleDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropAngularVelocityDelegate;
static D_28_delegateType ParticleEmitter_Set_Custom_PropRndAngularVelocityDelegate;
/// <summary>
/// This field backs the Simulate wrapper. That wrapper sends a deltaTime instead of a property
/// value, but through the same delegate type and the same kind of handle as the setters.
/// </summary>
static D_28_delegateType ParticleEmitter_CUSTOM_SimulateDelegate;
static D_28_delegateType ParticleAnimator_Set_Custom_PropSizeGrowDelegate;
static D_28_delegateType ParticleAnimator_Set_Custom_PropDampingDelegate;
static D_28_delegateType TrailRenderer_Set_Custom_PropTimeDelegate;
static D_28_delegateType TrailRenderer_Set_Custom_PropStartWidthDelegate;
static D_28_delegateType TrailRenderer_Set_Custom_PropEndWidthDelegate;
static D_28_delegateType ParticleRenderer_Set_Custom_PropLengthScaleDelegate;
static D_28_delegateType ParticleRenderer_Set_Custom_PropVelocityScaleDelegate;
static D_28_delegateType ParticleRenderer_Set_Custom_PropCameraVelocityScaleDelegate;
static D_28_delegateType ParticleRenderer_Set_Custom_PropMaxParticleSizeDelegate;
static D_28_delegateType ParticleRenderer_Set_Custom_PropUvAnimationCyclesDelegate;
static D_28_delegateType GUIText_Set_Custom_PropLineSpacingDelegate;
static D_28_delegateType GUIText_Set_Custom_PropTabSizeDelegate;
static D_28_delegateType Texture_Set_Custom_PropMipMapBiasDelegate;
static D_28_delegateType LODGroup_Set_Custom_PropSizeDelegate;
/// <summary>
/// The two Gizmos delegates are invoked with a caller-supplied int rather than a pointer taken from
/// a UnityEngine.Object, so no null-to-0 substitution applies to them.
/// </summary>
static D_28_delegateType Gizmos_CUSTOM_INTERNAL_CALL_DrawWireSphereDelegate;
static D_28_delegateType Gizmos_CUSTOM_INTERNAL_CALL_DrawSphereDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropStartDelayDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropTimeDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropPlaybackSpeedDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropEmissionRateDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropStartSpeedDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropStartSizeDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropStartRotationDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropStartLifetimeDelegate;
static D_28_delegateType ParticleSystem_Set_Custom_PropGravityModifierDelegate;
static D_28_delegateType ParticleSystemRenderer_Set_Custom_PropLengthScaleDelegate;
static D_28_delegateType ParticleSystemRenderer_Set_Custom_PropVelocityScaleDelegate;
static D_28_delegateType ParticleSystemRenderer_Set_Custom_PropCameraVelocityScaleDelegate;

/// <summary>
/// Sends paramValue to the native entry at table offset 11032. The two steps always run in this
/// order: resolve the delegate if it is missing, then invoke it with the object's handle.
/// </summary>
public static unsafe void Projector_Set_Custom_PropFieldOfView(object self, float paramValue)
{
// The delegate is built lazily, so the table entry is not read until the first call. If two
// threads make that first call together, each may build a delegate from the same address, and
// whichever assignment lands last is kept.
if (Projector_Set_Custom_PropFieldOfViewDelegate == null) {
    // Reads 8 bytes at funcPointers plus 11032, treats them as an unmanaged function address, and
    // lets Marshal.GetDelegateForFunctionPointer wrap it in the given delegate type.
    Projector_Set_Custom_PropFieldOfViewDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11032)), typeof(D_28_delegateType));
}
// A null self is sent as 0. A non-null self must be a UnityEngine.Object, otherwise the cast
// throws InvalidCastException and the native function is never called.
Projector_Set_Custom_PropFieldOfViewDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void Projector_Set_Custom_PropAspectRatio(object self, float paramValue)
{
if (Projector_Set_Custom_PropAspectRatioDelegate == null) {
    // Offset 11040 is 11032 + 8, the table entry right after the one used by the field-of-view
    // wrapper.
    Projector_Set_Custom_PropAspectRatioDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11040)), typeof(D_28_delegateType));
}
// The handle comes from m_CachedPtr exactly as in the other setters, so a null projector reaches
// native code as 0.
Projector_Set_Custom_PropAspectRatioDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void Projector_Set_Custom_PropOrthographicSize(object self, float paramValue)
{
if (Projector_Set_Custom_PropOrthographicSizeDelegate == null) {
    // Table offset 11048 continues the 8-byte stride: 11040 + 8.
    Projector_Set_Custom_PropOrthographicSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11048)), typeof(D_28_delegateType));
}
Projector_Set_Custom_PropOrthographicSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TextMesh_Set_Custom_PropOffsetZ(object self, float paramValue)
{
if (TextMesh_Set_Custom_PropOffsetZDelegate == null) {
    // Uses offset 11056. A wrong offset here would bind this wrapper to a neighbouring native
    // function with no error at bind time, because the address is not checked.
    TextMesh_Set_Custom_PropOffsetZDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11056)), typeof(D_28_delegateType));
}
// paramValue is passed unchanged. Range checks, if any, happen only on the native side.
TextMesh_Set_Custom_PropOffsetZDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TextMesh_Set_Custom_PropCharacterSize(object self, float paramValue)
{
if (TextMesh_Set_Custom_PropCharacterSizeDelegate == null) {
    // Offset 11064. The delegate is cached in TextMesh_Set_Custom_PropCharacterSizeDelegate and is
    // never rebuilt once set.
    TextMesh_Set_Custom_PropCharacterSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11064)), typeof(D_28_delegateType));
}
TextMesh_Set_Custom_PropCharacterSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TextMesh_Set_Custom_PropLineSpacing(object self, float paramValue)
{
if (TextMesh_Set_Custom_PropLineSpacingDelegate == null) {
    // Offset 11072, 8 bytes past the character-size entry.
    TextMesh_Set_Custom_PropLineSpacingDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11072)), typeof(D_28_delegateType));
}
TextMesh_Set_Custom_PropLineSpacingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TextMesh_Set_Custom_PropTabSize(object self, float paramValue)
{
if (TextMesh_Set_Custom_PropTabSizeDelegate == null) {
    // Offset 11080. Like its neighbours, it reads a full 64-bit value through a long pointer, so
    // the table is laid out as 8-byte entries.
    TextMesh_Set_Custom_PropTabSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11080)), typeof(D_28_delegateType));
}
// A null self gives 0 here as well; what the native side does with a 0 handle is not decided in
// this method.
TextMesh_Set_Custom_PropTabSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropMinSize(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropMinSizeDelegate == null) {
    // Offset 11088 begins a run of entries used by the ParticleEmitter wrappers, which continues
    // through 11160.
    ParticleEmitter_Set_Custom_PropMinSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11088)), typeof(D_28_delegateType));
}
// The min-size value goes out as a plain float. Nothing here compares it with the max-size setter
// at offset 11096.
ParticleEmitter_Set_Custom_PropMinSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropMaxSize(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropMaxSizeDelegate == null) {
    // Offset 11096 = 11088 + 8.
    ParticleEmitter_Set_Custom_PropMaxSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11096)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropMaxSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropMinEnergy(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropMinEnergyDelegate == null) {
    // Offset 11104. Each wrapper keeps its own field, so resolving this delegate does not resolve
    // any other entry.
    ParticleEmitter_Set_Custom_PropMinEnergyDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11104)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropMinEnergyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropMaxEnergy(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropMaxEnergyDelegate == null) {
    // Offset 11112, the entry after the min-energy one.
    ParticleEmitter_Set_Custom_PropMaxEnergyDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11112)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropMaxEnergyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropMinEmission(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropMinEmissionDelegate == null) {
    // Offset 11120.
    ParticleEmitter_Set_Custom_PropMinEmissionDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11120)), typeof(D_28_delegateType));
}
// The float is forwarded with no conversion or rounding, so fractional rates reach native code as
// given.
ParticleEmitter_Set_Custom_PropMinEmissionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropMaxEmission(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropMaxEmissionDelegate == null) {
    // Offset 11128 = 11120 + 8.
    ParticleEmitter_Set_Custom_PropMaxEmissionDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11128)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropMaxEmissionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropEmitterVelocityScale(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropEmitterVelocityScaleDelegate == null) {
    // Offset 11136.
    ParticleEmitter_Set_Custom_PropEmitterVelocityScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11136)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropEmitterVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropAngularVelocity(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropAngularVelocityDelegate == null) {
    // Offset 11144. For this wrapper and the random variant at 11152, the first call pays the
    // table read and marshal cost, and later calls go straight to the stored delegate.
    ParticleEmitter_Set_Custom_PropAngularVelocityDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11144)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleEmitter_Set_Custom_PropRndAngularVelocity(object self, float paramValue)
{
if (ParticleEmitter_Set_Custom_PropRndAngularVelocityDelegate == null) {
    // Offset 11152.
    ParticleEmitter_Set_Custom_PropRndAngularVelocityDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11152)), typeof(D_28_delegateType));
}
ParticleEmitter_Set_Custom_PropRndAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

/// <summary>
/// Unlike the property setters, this method passes a time step. It uses the same
/// lazy-bind-then-call sequence, so a null self still sends 0 together with deltaTime.
/// </summary>
public static unsafe void ParticleEmitter_CUSTOM_Simulate(object self, float deltaTime)
{
if (ParticleEmitter_CUSTOM_SimulateDelegate == null) {
    // Offset 11160, the last ParticleEmitter entry in this run.
    ParticleEmitter_CUSTOM_SimulateDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11160)), typeof(D_28_delegateType));
}
// deltaTime is passed unchanged. For example, a call with 0.016 forwards 0.016, with no scaling by
// any clock.
ParticleEmitter_CUSTOM_SimulateDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, deltaTime);
}

public static unsafe void ParticleAnimator_Set_Custom_PropSizeGrow(object self, float paramValue)
{
if (ParticleAnimator_Set_Custom_PropSizeGrowDelegate == null) {
    // Offset 11168 starts two ParticleAnimator entries; the second sits at 11176.
    ParticleAnimator_Set_Custom_PropSizeGrowDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11168)), typeof(D_28_delegateType));
}
ParticleAnimator_Set_Custom_PropSizeGrowDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleAnimator_Set_Custom_PropDamping(object self, float paramValue)
{
if (ParticleAnimator_Set_Custom_PropDampingDelegate == null) {
    // Offset 11176.
    ParticleAnimator_Set_Custom_PropDampingDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11176)), typeof(D_28_delegateType));
}
ParticleAnimator_Set_Custom_PropDampingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TrailRenderer_Set_Custom_PropTime(object self, float paramValue)
{
if (TrailRenderer_Set_Custom_PropTimeDelegate == null) {
    // Offset 11184 begins three TrailRenderer entries, ending at 11200.
    TrailRenderer_Set_Custom_PropTimeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11184)), typeof(D_28_delegateType));
}
TrailRenderer_Set_Custom_PropTimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TrailRenderer_Set_Custom_PropStartWidth(object self, float paramValue)
{
if (TrailRenderer_Set_Custom_PropStartWidthDelegate == null) {
    // Offset 11192 = 11184 + 8.
    TrailRenderer_Set_Custom_PropStartWidthDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11192)), typeof(D_28_delegateType));
}
TrailRenderer_Set_Custom_PropStartWidthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void TrailRenderer_Set_Custom_PropEndWidth(object self, float paramValue)
{
if (TrailRenderer_Set_Custom_PropEndWidthDelegate == null) {
    // Offset 11200.
    TrailRenderer_Set_Custom_PropEndWidthDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11200)), typeof(D_28_delegateType));
}
// The end width is sent independently of the start width. No relation between the two is enforced
// here.
TrailRenderer_Set_Custom_PropEndWidthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleRenderer_Set_Custom_PropLengthScale(object self, float paramValue)
{
if (ParticleRenderer_Set_Custom_PropLengthScaleDelegate == null) {
    // Offset 11208 begins the ParticleRenderer entries, which run through 11240.
    ParticleRenderer_Set_Custom_PropLengthScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11208)), typeof(D_28_delegateType));
}
ParticleRenderer_Set_Custom_PropLengthScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleRenderer_Set_Custom_PropVelocityScale(object self, float paramValue)
{
if (ParticleRenderer_Set_Custom_PropVelocityScaleDelegate == null) {
    // Offset 11216.
    ParticleRenderer_Set_Custom_PropVelocityScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11216)), typeof(D_28_delegateType));
}
ParticleRenderer_Set_Custom_PropVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleRenderer_Set_Custom_PropCameraVelocityScale(object self, float paramValue)
{
if (ParticleRenderer_Set_Custom_PropCameraVelocityScaleDelegate == null) {
    // Offset 11224.
    ParticleRenderer_Set_Custom_PropCameraVelocityScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11224)), typeof(D_28_delegateType));
}
ParticleRenderer_Set_Custom_PropCameraVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleRenderer_Set_Custom_PropMaxParticleSize(object self, float paramValue)
{
if (ParticleRenderer_Set_Custom_PropMaxParticleSizeDelegate == null) {
    // Offset 11232.
    ParticleRenderer_Set_Custom_PropMaxParticleSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11232)), typeof(D_28_delegateType));
}
ParticleRenderer_Set_Custom_PropMaxParticleSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleRenderer_Set_Custom_PropUvAnimationCycles(object self, float paramValue)
{
if (ParticleRenderer_Set_Custom_PropUvAnimationCyclesDelegate == null) {
    // Offset 11240. The cycle count arrives as a float, not an int, because every method here uses
    // the same delegate type.
    ParticleRenderer_Set_Custom_PropUvAnimationCyclesDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11240)), typeof(D_28_delegateType));
}
ParticleRenderer_Set_Custom_PropUvAnimationCyclesDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void GUIText_Set_Custom_PropLineSpacing(object self, float paramValue)
{
if (GUIText_Set_Custom_PropLineSpacingDelegate == null) {
    // Offset 11248 begins two GUIText entries; the tab-size entry follows at 11256.
    GUIText_Set_Custom_PropLineSpacingDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11248)), typeof(D_28_delegateType));
}
GUIText_Set_Custom_PropLineSpacingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void GUIText_Set_Custom_PropTabSize(object self, float paramValue)
{
if (GUIText_Set_Custom_PropTabSizeDelegate == null) {
    // Offset 11256.
    GUIText_Set_Custom_PropTabSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11256)), typeof(D_28_delegateType));
}
GUIText_Set_Custom_PropTabSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void Texture_Set_Custom_PropMipMapBias(object self, float paramValue)
{
if (Texture_Set_Custom_PropMipMapBiasDelegate == null) {
    // Offset 11264. The bias is passed as given, whether negative, zero or positive.
    Texture_Set_Custom_PropMipMapBiasDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11264)), typeof(D_28_delegateType));
}
Texture_Set_Custom_PropMipMapBiasDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void LODGroup_Set_Custom_PropSize(object self, float paramValue)
{
if (LODGroup_Set_Custom_PropSizeDelegate == null) {
    // Offset 11272.
    LODGroup_Set_Custom_PropSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11272)), typeof(D_28_delegateType));
}
// A null LODGroup is sent as 0, so any failure for a missing object happens in native code rather
// than here.
LODGroup_Set_Custom_PropSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

/// <summary>
/// The int center is forwarded without any handle lookup, so there is no null check and no cast
/// that could throw before the native call.
/// </summary>
public static unsafe void Gizmos_CUSTOM_INTERNAL_CALL_DrawWireSphere(int center, float radius)
{
if (Gizmos_CUSTOM_INTERNAL_CALL_DrawWireSphereDelegate == null) {
    // Offset 11280.
    Gizmos_CUSTOM_INTERNAL_CALL_DrawWireSphereDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11280)), typeof(D_28_delegateType));
}
// Both arguments go to the delegate in the order received: center first, then radius.
Gizmos_CUSTOM_INTERNAL_CALL_DrawWireSphereDelegate(center, radius);
}

/// <summary>
/// Mirrors the wire-sphere wrapper one entry later, with the same int-then-float argument order.
/// </summary>
public static unsafe void Gizmos_CUSTOM_INTERNAL_CALL_DrawSphere(int center, float radius)
{
if (Gizmos_CUSTOM_INTERNAL_CALL_DrawSphereDelegate == null) {
    // Offset 11288 = 11280 + 8.
    Gizmos_CUSTOM_INTERNAL_CALL_DrawSphereDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11288)), typeof(D_28_delegateType));
}
Gizmos_CUSTOM_INTERNAL_CALL_DrawSphereDelegate(center, radius);
}

public static unsafe void ParticleSystem_Set_Custom_PropStartDelay(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropStartDelayDelegate == null) {
    // Offset 11296 begins the ParticleSystem entries, which run through 11360.
    ParticleSystem_Set_Custom_PropStartDelayDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11296)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropStartDelayDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropTime(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropTimeDelegate == null) {
    // Offset 11304.
    ParticleSystem_Set_Custom_PropTimeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11304)), typeof(D_28_delegateType));
}
// The time value is forwarded as it is. Any clamping to the system's duration is left to the
// native side.
ParticleSystem_Set_Custom_PropTimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropPlaybackSpeed(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropPlaybackSpeedDelegate == null) {
    // Offset 11312.
    ParticleSystem_Set_Custom_PropPlaybackSpeedDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11312)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropPlaybackSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropEmissionRate(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropEmissionRateDelegate == null) {
    // Offset 11320.
    ParticleSystem_Set_Custom_PropEmissionRateDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11320)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropEmissionRateDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropStartSpeed(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropStartSpeedDelegate == null) {
    // Offset 11328.
    ParticleSystem_Set_Custom_PropStartSpeedDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11328)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropStartSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropStartSize(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropStartSizeDelegate == null) {
    // Offset 11336.
    ParticleSystem_Set_Custom_PropStartSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11336)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropStartSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropStartRotation(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropStartRotationDelegate == null) {
    // Offset 11344. The rotation value goes out exactly as passed, and no unit conversion happens
    // in this method.
    ParticleSystem_Set_Custom_PropStartRotationDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11344)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropStartRotationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropStartLifetime(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropStartLifetimeDelegate == null) {
    // Offset 11352.
    ParticleSystem_Set_Custom_PropStartLifetimeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11352)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropStartLifetimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystem_Set_Custom_PropGravityModifier(object self, float paramValue)
{
if (ParticleSystem_Set_Custom_PropGravityModifierDelegate == null) {
    // Offset 11360, the last ParticleSystem entry.
    ParticleSystem_Set_Custom_PropGravityModifierDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11360)), typeof(D_28_delegateType));
}
ParticleSystem_Set_Custom_PropGravityModifierDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystemRenderer_Set_Custom_PropLengthScale(object self, float paramValue)
{
if (ParticleSystemRenderer_Set_Custom_PropLengthScaleDelegate == null) {
    // Offset 11368 begins the ParticleSystemRenderer entries, which mirror the three
    // ParticleRenderer scale wrappers at 11208 to 11224.
    ParticleSystemRenderer_Set_Custom_PropLengthScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11368)), typeof(D_28_delegateType));
}
ParticleSystemRenderer_Set_Custom_PropLengthScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystemRenderer_Set_Custom_PropVelocityScale(object self, float paramValue)
{
if (ParticleSystemRenderer_Set_Custom_PropVelocityScaleDelegate == null) {
    // Offset 11376.
    ParticleSystemRenderer_Set_Custom_PropVelocityScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11376)), typeof(D_28_delegateType));
}
ParticleSystemRenderer_Set_Custom_PropVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

public static unsafe void ParticleSystemRenderer_Set_Custom_PropCameraVelocityScale(object self, float paramValue)
{
if (ParticleSystemRenderer_Set_Custom_PropCameraVelocityScaleDelegate == null) {
    // Offset 11384, the highest offset read here: (11384 - 11032) / 8 = 44 entries past the first.
    ParticleSystemRenderer_Set_Custom_PropCameraVelocityScaleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*(long*)((nint)(long)funcPointers + 11384)), typeof(D_28_delegateType));
}
// As in every object-based wrapper, the handle is resolved again on each call from self, so it
// reflects the current value of m_CachedPtr.
ParticleSystemRenderer_Set_Custom_PropCameraVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr :0, paramValue);
}

}
}
