/*
 * Wraps native engine functions that read or write one float on an engine object, plus a few that
 * take a string or an index instead. Each public method builds a managed delegate from an 8-byte
 * slot of the shared funcPointers table on its first call, caches it in its own static field, and
 * then calls it. Objects are passed as their m_CachedPtr value, or 0 when null, and strings are
 * pinned and passed by character address. Getters use D_27_delegateType and setters use
 * D_28_delegateType. Slot offsets climb by 8 in method order from 9576 to 9944, so funcPointers
 * must be filled before any method's first call.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
namespace UnityEngineProxy
{
  public static partial class InternalCalls
  {
    /// <summary>
    /// Delegate cache with one field per method below. Each field stays null until that method's
    /// first call and afterwards holds the wrapper built from its funcPointers slot. Every
    /// D_27_delegateType field is called with a single argument and its result is returned as a
    /// float. That argument is an object's cached pointer, a plain index, or a pinned string
    /// address cast to int.
    /// </summary>
    static D_27_delegateType ParticleSystem_Get_Custom_PropEmissionRateDelegate;
    static D_27_delegateType ParticleSystem_Get_Custom_PropStartSpeedDelegate;
    static D_27_delegateType ParticleSystem_Get_Custom_PropStartSizeDelegate;
    static D_27_delegateType ParticleSystem_Get_Custom_PropStartRotationDelegate;
    static D_27_delegateType ParticleSystem_Get_Custom_PropStartLifetimeDelegate;
    static D_27_delegateType ParticleSystem_Get_Custom_PropGravityModifierDelegate;
    static D_27_delegateType ParticleSystemRenderer_Get_Custom_PropLengthScaleDelegate;
    static D_27_delegateType ParticleSystemRenderer_Get_Custom_PropVelocityScaleDelegate;
    static D_27_delegateType ParticleSystemRenderer_Get_Custom_PropCameraVelocityScaleDelegate;
    static D_27_delegateType ParticleSystemRenderer_Get_Custom_PropMaxParticleSizeDelegate;
    /// <summary>
    /// These two share the getter delegate type but are not given an object pointer. The first
    /// receives a pinned level-name address and the second a plain level index.
    /// </summary>
    static D_27_delegateType Application_CUSTOM_GetStreamProgressForLevelByNameDelegate;
    static D_27_delegateType Application_CUSTOM_GetStreamProgressForLevelDelegate;
    static D_27_delegateType Camera_Get_Custom_PropFieldOfViewDelegate;
    static D_27_delegateType Camera_Get_Custom_PropNearClipPlaneDelegate;
    static D_27_delegateType Camera_Get_Custom_PropFarClipPlaneDelegate;
    static D_27_delegateType Camera_Get_Custom_PropOrthographicSizeDelegate;
    static D_27_delegateType Camera_Get_Custom_PropDepthDelegate;
    static D_27_delegateType Camera_Get_Custom_PropAspectDelegate;
    static D_27_delegateType Camera_Get_Custom_PropPixelWidthDelegate;
    static D_27_delegateType Camera_Get_Custom_PropPixelHeightDelegate;
    static D_27_delegateType Camera_CUSTOM_GetScreenWidthDelegate;
    static D_27_delegateType Camera_CUSTOM_GetScreenHeightDelegate;
    /// <summary>
    /// Called with the caller's int index rather than with an object's cached pointer.
    /// </summary>
    static D_27_delegateType Gyroscope_CUSTOM_getUpdateInterval_InternalDelegate;
    /// <summary>
    /// Both axis entries receive a pinned string address as their only argument, the same way as
    /// the level-name lookup above.
    /// </summary>
    static D_27_delegateType Input_CUSTOM_GetAxisDelegate;
    static D_27_delegateType Input_CUSTOM_GetAxisRawDelegate;
    static D_27_delegateType Light_Get_Custom_PropIntensityDelegate;
    static D_27_delegateType Light_Get_Custom_PropShadowStrengthDelegate;
    static D_27_delegateType Light_Get_Custom_PropShadowBiasDelegate;
    static D_27_delegateType Light_Get_Custom_PropShadowSoftnessDelegate;
    static D_27_delegateType Light_Get_Custom_PropShadowSoftnessFadeDelegate;
    static D_27_delegateType Light_Get_Custom_PropRangeDelegate;
    static D_27_delegateType Light_Get_Custom_PropSpotAngleDelegate;
    static D_27_delegateType Light_Get_Custom_PropCookieSizeDelegate;
    /// <summary>
    /// Setter delegate cache, filled on first use just like the getter fields. Each
    /// D_28_delegateType field is called with an object's cached pointer (0 for null) and a float,
    /// and nothing is returned to the caller.
    /// </summary>
    static D_28_delegateType Rigidbody_Set_Custom_PropDragDelegate;
    static D_28_delegateType Rigidbody_Set_Custom_PropAngularDragDelegate;
    static D_28_delegateType Rigidbody_Set_Custom_PropMassDelegate;
    /// <summary>
    /// Sits among the property setters and uses the same delegate type. Its float argument is the
    /// caller's density value instead of a paramValue.
    /// </summary>
    static D_28_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_SetDensityDelegate;
    static D_28_delegateType Rigidbody_Set_Custom_PropSleepVelocityDelegate;
    static D_28_delegateType Rigidbody_Set_Custom_PropSleepAngularVelocityDelegate;
    static D_28_delegateType Rigidbody_Set_Custom_PropMaxAngularVelocityDelegate;
    static D_28_delegateType Joint_Set_Custom_PropBreakForceDelegate;
    static D_28_delegateType Joint_Set_Custom_PropBreakTorqueDelegate;
    static D_28_delegateType SpringJoint_Set_Custom_PropSpringDelegate;
    static D_28_delegateType SpringJoint_Set_Custom_PropDamperDelegate;
    static D_28_delegateType SpringJoint_Set_Custom_PropMinDistanceDelegate;
    static D_28_delegateType SpringJoint_Set_Custom_PropMaxDistanceDelegate;
    static D_28_delegateType ConfigurableJoint_Set_Custom_PropProjectionDistanceDelegate;

    /// <summary>
    /// Reads slot 9576, the lowest offset in this file, and each later method reads the slot 8
    /// bytes higher in declaration order. Once the delegate is cached, later calls go straight to
    /// native code and never look at the table again.
    /// </summary>
    public static unsafe float ParticleSystem_Get_Custom_PropEmissionRate(object self)
    {
      // On first call the long stored at funcPointers + 9576 is taken as a native address and
      // wrapped by Marshal.GetDelegateForFunctionPointer. If that address is zero, the call throws
      // ArgumentNullException before the field is assigned, so the next call tries again. Two
      // threads may both build a delegate at once; both wrap the same address, so whichever write
      // lands last behaves the same.
      if (InternalCalls.ParticleSystem_Get_Custom_PropEmissionRateDelegate == null)
        InternalCalls.ParticleSystem_Get_Custom_PropEmissionRateDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9576)), typeof (InternalCalls.D_27_delegateType));
      // A null self is sent as 0 rather than dereferenced. A non-null self that is not a
      // UnityEngine.Object throws InvalidCastException at the cast, before any native code runs.
      return InternalCalls.ParticleSystem_Get_Custom_PropEmissionRateDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9584 (9576 + 8). The slot is read only once, so changing funcPointers after the first
    /// call does not affect this method.
    /// </summary>
    public static unsafe float ParticleSystem_Get_Custom_PropStartSpeed(object self)
    {
      if (InternalCalls.ParticleSystem_Get_Custom_PropStartSpeedDelegate == null)
        InternalCalls.ParticleSystem_Get_Custom_PropStartSpeedDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9584)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystem_Get_Custom_PropStartSpeedDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9592. Returns whatever float the native entry gives for self's cached pointer; no range
    /// check or conversion is done on the managed side.
    /// </summary>
    public static unsafe float ParticleSystem_Get_Custom_PropStartSize(object self)
    {
      if (InternalCalls.ParticleSystem_Get_Custom_PropStartSizeDelegate == null)
        InternalCalls.ParticleSystem_Get_Custom_PropStartSizeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9592)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystem_Get_Custom_PropStartSizeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9600. It has the same shape as the getters above, so a null self again reaches native
    /// code as pointer 0.
    /// </summary>
    public static unsafe float ParticleSystem_Get_Custom_PropStartRotation(object self)
    {
      if (InternalCalls.ParticleSystem_Get_Custom_PropStartRotationDelegate == null)
        InternalCalls.ParticleSystem_Get_Custom_PropStartRotationDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9600)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystem_Get_Custom_PropStartRotationDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9608. The only managed state it touches is its own delegate field; no other field of
    /// the class changes.
    /// </summary>
    public static unsafe float ParticleSystem_Get_Custom_PropStartLifetime(object self)
    {
      if (InternalCalls.ParticleSystem_Get_Custom_PropStartLifetimeDelegate == null)
        InternalCalls.ParticleSystem_Get_Custom_PropStartLifetimeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9608)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystem_Get_Custom_PropStartLifetimeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9616, the last getter in the ParticleSystem group; the renderer group continues
    /// directly at 9624.
    /// </summary>
    public static unsafe float ParticleSystem_Get_Custom_PropGravityModifier(object self)
    {
      if (InternalCalls.ParticleSystem_Get_Custom_PropGravityModifierDelegate == null)
        InternalCalls.ParticleSystem_Get_Custom_PropGravityModifierDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9616)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystem_Get_Custom_PropGravityModifierDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9624, the first of four renderer getters, which sit at 9624, 9632, 9640 and 9648.
    /// </summary>
    public static unsafe float ParticleSystemRenderer_Get_Custom_PropLengthScale(object self)
    {
      if (InternalCalls.ParticleSystemRenderer_Get_Custom_PropLengthScaleDelegate == null)
        InternalCalls.ParticleSystemRenderer_Get_Custom_PropLengthScaleDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9624)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystemRenderer_Get_Custom_PropLengthScaleDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9632. Like every getter here, self is typed as object, so a wrong argument type shows
    /// up only at run time, at the UnityEngine.Object cast.
    /// </summary>
    public static unsafe float ParticleSystemRenderer_Get_Custom_PropVelocityScale(object self)
    {
      if (InternalCalls.ParticleSystemRenderer_Get_Custom_PropVelocityScaleDelegate == null)
        InternalCalls.ParticleSystemRenderer_Get_Custom_PropVelocityScaleDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9632)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystemRenderer_Get_Custom_PropVelocityScaleDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9640. It follows the same sequence of lazy build, cache and call with self's cached
    /// pointer.
    /// </summary>
    public static unsafe float ParticleSystemRenderer_Get_Custom_PropCameraVelocityScale(object self)
    {
      if (InternalCalls.ParticleSystemRenderer_Get_Custom_PropCameraVelocityScaleDelegate == null)
        InternalCalls.ParticleSystemRenderer_Get_Custom_PropCameraVelocityScaleDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9640)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystemRenderer_Get_Custom_PropCameraVelocityScaleDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9648, the last renderer getter. The next slot, 9656, belongs to the level-name lookup.
    /// </summary>
    public static unsafe float ParticleSystemRenderer_Get_Custom_PropMaxParticleSize(object self)
    {
      if (InternalCalls.ParticleSystemRenderer_Get_Custom_PropMaxParticleSizeDelegate == null)
        InternalCalls.ParticleSystemRenderer_Get_Custom_PropMaxParticleSizeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9648)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.ParticleSystemRenderer_Get_Custom_PropMaxParticleSizeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9656. Unlike the object getters, its only argument is the address of the string's first
    /// character, so the string must not move while native code reads it.
    /// </summary>
    public static unsafe float Application_CUSTOM_GetStreamProgressForLevelByName(string levelName)
    {
      if (InternalCalls.Application_CUSTOM_GetStreamProgressForLevelByNameDelegate == null)
        InternalCalls.Application_CUSTOM_GetStreamProgressForLevelByNameDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9656)), typeof (InternalCalls.D_27_delegateType));
      // fixed pins levelName so the garbage collector cannot move it. The pin lasts until the
      // block exits, which happens only after the native call has returned. A null levelName
      // yields a null pointer instead of an exception, so native code receives 0.
      fixed (char* levelName_1 = levelName)
      {
        float num = InternalCalls.Application_CUSTOM_GetStreamProgressForLevelByNameDelegate((int) levelName_1);
        return num;
      }
    }

    /// <summary>
    /// Slot 9664. levelIndex is passed straight through with no bounds check, so negative or
    /// out-of-range values reach the native side unchanged.
    /// </summary>
    public static unsafe float Application_CUSTOM_GetStreamProgressForLevel(int levelIndex)
    {
      if (InternalCalls.Application_CUSTOM_GetStreamProgressForLevelDelegate == null)
        InternalCalls.Application_CUSTOM_GetStreamProgressForLevelDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9664)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Application_CUSTOM_GetStreamProgressForLevelDelegate(levelIndex);
    }

    /// <summary>
    /// Slot 9672, the first of ten camera entries at 9672 through 9744 in steps of 8.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropFieldOfView(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropFieldOfViewDelegate == null)
        InternalCalls.Camera_Get_Custom_PropFieldOfViewDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9672)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropFieldOfViewDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9680. It uses the shared getter path: build once, cache, then pass self's cached
    /// pointer or 0.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropNearClipPlane(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropNearClipPlaneDelegate == null)
        InternalCalls.Camera_Get_Custom_PropNearClipPlaneDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9680)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropNearClipPlaneDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9688. Each getter has its own cache field, so a failure to build this one leaves the
    /// other camera getters unaffected.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropFarClipPlane(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropFarClipPlaneDelegate == null)
        InternalCalls.Camera_Get_Custom_PropFarClipPlaneDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9688)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropFarClipPlaneDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9696. The value comes back as the native float without any adjustment.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropOrthographicSize(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropOrthographicSizeDelegate == null)
        InternalCalls.Camera_Get_Custom_PropOrthographicSizeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9696)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropOrthographicSizeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9704. It has the same null-to-0 mapping and the same single-argument call as the
    /// neighbouring camera getters.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropDepth(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropDepthDelegate == null)
        InternalCalls.Camera_Get_Custom_PropDepthDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9704)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropDepthDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9712. Nothing is stored between calls except the delegate, so every call asks native
    /// code again.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropAspect(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropAspectDelegate == null)
        InternalCalls.Camera_Get_Custom_PropAspectDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9712)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropAspectDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9720. Like every getter here it returns a float, and any conversion to an integer is
    /// left to callers.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropPixelWidth(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropPixelWidthDelegate == null)
        InternalCalls.Camera_Get_Custom_PropPixelWidthDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9720)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropPixelWidthDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9728. It repeats the pattern of the pixel-width entry one slot higher.
    /// </summary>
    public static unsafe float Camera_Get_Custom_PropPixelHeight(object self)
    {
      if (InternalCalls.Camera_Get_Custom_PropPixelHeightDelegate == null)
        InternalCalls.Camera_Get_Custom_PropPixelHeightDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9728)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_Get_Custom_PropPixelHeightDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9736. Despite the CUSTOM naming, it takes self like the property getters and goes
    /// through the same null-to-0 mapping.
    /// </summary>
    public static unsafe float Camera_CUSTOM_GetScreenWidth(object self)
    {
      if (InternalCalls.Camera_CUSTOM_GetScreenWidthDelegate == null)
        InternalCalls.Camera_CUSTOM_GetScreenWidthDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9736)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_CUSTOM_GetScreenWidthDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9744, the last camera entry; the index-based entry follows at 9752.
    /// </summary>
    public static unsafe float Camera_CUSTOM_GetScreenHeight(object self)
    {
      if (InternalCalls.Camera_CUSTOM_GetScreenHeightDelegate == null)
        InternalCalls.Camera_CUSTOM_GetScreenHeightDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9744)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Camera_CUSTOM_GetScreenHeightDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9752. As with the level-index lookup, idx is forwarded unchanged and no object pointer
    /// is involved.
    /// </summary>
    public static unsafe float Gyroscope_CUSTOM_getUpdateInterval_Internal(int idx)
    {
      if (InternalCalls.Gyroscope_CUSTOM_getUpdateInterval_InternalDelegate == null)
        InternalCalls.Gyroscope_CUSTOM_getUpdateInterval_InternalDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9752)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Gyroscope_CUSTOM_getUpdateInterval_InternalDelegate(idx);
    }

    /// <summary>
    /// Slot 9760. It pins axisName and passes its character address, and a null name arrives as 0,
    /// matching the level-name lookup.
    /// </summary>
    public static unsafe float Input_CUSTOM_GetAxis(string axisName)
    {
      if (InternalCalls.Input_CUSTOM_GetAxisDelegate == null)
        InternalCalls.Input_CUSTOM_GetAxisDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9760)), typeof (InternalCalls.D_27_delegateType));
      // The return sits inside the fixed block, so axisName stays pinned for the whole native
      // call.
      fixed (char* axisName_1 = axisName)
      {
        float num = InternalCalls.Input_CUSTOM_GetAxisDelegate((int) axisName_1);
        return num;
      }
    }

    /// <summary>
    /// Slot 9768, directly after GetAxis. It uses the same pinning steps but caches its delegate
    /// separately, so each of the two can fail or succeed on its own.
    /// </summary>
    public static unsafe float Input_CUSTOM_GetAxisRaw(string axisName)
    {
      if (InternalCalls.Input_CUSTOM_GetAxisRawDelegate == null)
        InternalCalls.Input_CUSTOM_GetAxisRawDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9768)), typeof (InternalCalls.D_27_delegateType));
      fixed (char* axisName_1 = axisName)
      {
        float num = InternalCalls.Input_CUSTOM_GetAxisRawDelegate((int) axisName_1);
        return num;
      }
    }

    /// <summary>
    /// Slot 9776, the first of eight light getters at 9776 through 9832.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropIntensity(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropIntensityDelegate == null)
        InternalCalls.Light_Get_Custom_PropIntensityDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9776)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropIntensityDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9784. Self's cached pointer is its only argument, and the float result is returned as
    /// is.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropShadowStrength(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropShadowStrengthDelegate == null)
        InternalCalls.Light_Get_Custom_PropShadowStrengthDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9784)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropShadowStrengthDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9792. It has the same lazy build and call as the other light getters.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropShadowBias(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropShadowBiasDelegate == null)
        InternalCalls.Light_Get_Custom_PropShadowBiasDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9792)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropShadowBiasDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9800. A zero in this slot makes the first call throw, and the call is retried on the
    /// next use.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropShadowSoftness(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropShadowSoftnessDelegate == null)
        InternalCalls.Light_Get_Custom_PropShadowSoftnessDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9800)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropShadowSoftnessDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9808, directly after the softness getter; the two read adjacent slots but keep separate
    /// cache fields.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropShadowSoftnessFade(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropShadowSoftnessFadeDelegate == null)
        InternalCalls.Light_Get_Custom_PropShadowSoftnessFadeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9808)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropShadowSoftnessFadeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9816. It does no clamping or validation of the returned float.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropRange(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropRangeDelegate == null)
        InternalCalls.Light_Get_Custom_PropRangeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9816)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropRangeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9824. It follows the same pattern as the neighbouring light getters.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropSpotAngle(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropSpotAngleDelegate == null)
        InternalCalls.Light_Get_Custom_PropSpotAngleDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9824)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropSpotAngleDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9832, the last getter in this file; the setters start at the next slot, 9840.
    /// </summary>
    public static unsafe float Light_Get_Custom_PropCookieSize(object self)
    {
      if (InternalCalls.Light_Get_Custom_PropCookieSizeDelegate == null)
        InternalCalls.Light_Get_Custom_PropCookieSizeDelegate = (InternalCalls.D_27_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9832)), typeof (InternalCalls.D_27_delegateType));
      return InternalCalls.Light_Get_Custom_PropCookieSizeDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0);
    }

    /// <summary>
    /// Slot 9840, the first setter. The D_28 delegate receives self's cached pointer (0 when null)
    /// and paramValue unchanged; there is no validation or clamping, and no result is returned.
    /// </summary>
    public static unsafe void Rigidbody_Set_Custom_PropDrag(object self, float paramValue)
    {
      // Built on first call exactly like the getters. A zero slot throws here and leaves the field
      // null, so the write never happens on that call.
      if (InternalCalls.Rigidbody_Set_Custom_PropDragDelegate == null)
        InternalCalls.Rigidbody_Set_Custom_PropDragDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9840)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_Set_Custom_PropDragDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9848. It has the same two-argument call as the drag setter one slot below.
    /// </summary>
    public static unsafe void Rigidbody_Set_Custom_PropAngularDrag(object self, float paramValue)
    {
      if (InternalCalls.Rigidbody_Set_Custom_PropAngularDragDelegate == null)
        InternalCalls.Rigidbody_Set_Custom_PropAngularDragDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9848)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_Set_Custom_PropAngularDragDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9856. The float is forwarded as given, so zero or negative values are left to native
    /// code.
    /// </summary>
    public static unsafe void Rigidbody_Set_Custom_PropMass(object self, float paramValue)
    {
      if (InternalCalls.Rigidbody_Set_Custom_PropMassDelegate == null)
        InternalCalls.Rigidbody_Set_Custom_PropMassDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9856)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_Set_Custom_PropMassDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9864. The parameter is named density but travels in the same float position that
    /// paramValue takes in the setters around it.
    /// </summary>
    public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_SetDensity(object self, float density)
    {
      if (InternalCalls.Rigidbody_CUSTOM_INTERNAL_CALL_SetDensityDelegate == null)
        InternalCalls.Rigidbody_CUSTOM_INTERNAL_CALL_SetDensityDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9864)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_CUSTOM_INTERNAL_CALL_SetDensityDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, density);
    }

    /// <summary>
    /// Slot 9872. It uses the same null-to-0 mapping for self as every other method here.
    /// </summary>
    public static unsafe void Rigidbody_Set_Custom_PropSleepVelocity(object self, float paramValue)
    {
      if (InternalCalls.Rigidbody_Set_Custom_PropSleepVelocityDelegate == null)
        InternalCalls.Rigidbody_Set_Custom_PropSleepVelocityDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9872)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_Set_Custom_PropSleepVelocityDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9880. Its delegate is cached independently of the linear sleep-velocity setter in the
    /// slot before it.
    /// </summary>
    public static unsafe void Rigidbody_Set_Custom_PropSleepAngularVelocity(object self, float paramValue)
    {
      if (InternalCalls.Rigidbody_Set_Custom_PropSleepAngularVelocityDelegate == null)
        InternalCalls.Rigidbody_Set_Custom_PropSleepAngularVelocityDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9880)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_Set_Custom_PropSleepAngularVelocityDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9888, the last Rigidbody setter; the joint setters begin at 9896.
    /// </summary>
    public static unsafe void Rigidbody_Set_Custom_PropMaxAngularVelocity(object self, float paramValue)
    {
      if (InternalCalls.Rigidbody_Set_Custom_PropMaxAngularVelocityDelegate == null)
        InternalCalls.Rigidbody_Set_Custom_PropMaxAngularVelocityDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9888)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Rigidbody_Set_Custom_PropMaxAngularVelocityDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9896. Self is cast to UnityEngine.Object only when non-null; any other type throws
    /// before the native write.
    /// </summary>
    public static unsafe void Joint_Set_Custom_PropBreakForce(object self, float paramValue)
    {
      if (InternalCalls.Joint_Set_Custom_PropBreakForceDelegate == null)
        InternalCalls.Joint_Set_Custom_PropBreakForceDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9896)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Joint_Set_Custom_PropBreakForceDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9904. It follows the same pattern as the break-force setter one slot lower.
    /// </summary>
    public static unsafe void Joint_Set_Custom_PropBreakTorque(object self, float paramValue)
    {
      if (InternalCalls.Joint_Set_Custom_PropBreakTorqueDelegate == null)
        InternalCalls.Joint_Set_Custom_PropBreakTorqueDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9904)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.Joint_Set_Custom_PropBreakTorqueDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9912, the first of four SpringJoint setters at 9912, 9920, 9928 and 9936.
    /// </summary>
    public static unsafe void SpringJoint_Set_Custom_PropSpring(object self, float paramValue)
    {
      if (InternalCalls.SpringJoint_Set_Custom_PropSpringDelegate == null)
        InternalCalls.SpringJoint_Set_Custom_PropSpringDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9912)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.SpringJoint_Set_Custom_PropSpringDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9920. The value is passed unchanged and nothing is read back afterwards.
    /// </summary>
    public static unsafe void SpringJoint_Set_Custom_PropDamper(object self, float paramValue)
    {
      if (InternalCalls.SpringJoint_Set_Custom_PropDamperDelegate == null)
        InternalCalls.SpringJoint_Set_Custom_PropDamperDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9920)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.SpringJoint_Set_Custom_PropDamperDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9928. No ordering against the max-distance setter is enforced here; each write goes
    /// through independently.
    /// </summary>
    public static unsafe void SpringJoint_Set_Custom_PropMinDistance(object self, float paramValue)
    {
      if (InternalCalls.SpringJoint_Set_Custom_PropMinDistanceDelegate == null)
        InternalCalls.SpringJoint_Set_Custom_PropMinDistanceDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9928)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.SpringJoint_Set_Custom_PropMinDistanceDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9936. Like the min-distance setter, it passes the float through with no comparison to
    /// any other value.
    /// </summary>
    public static unsafe void SpringJoint_Set_Custom_PropMaxDistance(object self, float paramValue)
    {
      if (InternalCalls.SpringJoint_Set_Custom_PropMaxDistanceDelegate == null)
        InternalCalls.SpringJoint_Set_Custom_PropMaxDistanceDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9936)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.SpringJoint_Set_Custom_PropMaxDistanceDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }

    /// <summary>
    /// Slot 9944, the highest offset in this file. The methods here cover 47 consecutive 8-byte
    /// slots: (9944 - 9576) / 8 + 1 = 47.
    /// </summary>
    public static unsafe void ConfigurableJoint_Set_Custom_PropProjectionDistance(object self, float paramValue)
    {
      if (InternalCalls.ConfigurableJoint_Set_Custom_PropProjectionDistanceDelegate == null)
        InternalCalls.ConfigurableJoint_Set_Custom_PropProjectionDistanceDelegate = (InternalCalls.D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new IntPtr((void*) *(long*) ((IntPtr) InternalCalls.funcPointers + 9944)), typeof (InternalCalls.D_28_delegateType));
      InternalCalls.ConfigurableJoint_Set_Custom_PropProjectionDistanceDelegate(self != null ? ((UnityEngine.Object) self).m_CachedPtr : 0, paramValue);
    }
  }
}
