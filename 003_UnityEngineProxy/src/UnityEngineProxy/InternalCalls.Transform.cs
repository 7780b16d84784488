/*
 * Exposes native engine calls for Camera, MonoBehaviour, Object, Component, Light, Transform,
 * Rigidbody and Joint as static methods that take managed objects. Each method reads one fixed
 * slot of funcPointers (964 through 1008, one slot per method), turns that address into a delegate
 * on first use with Marshal.GetDelegateForFunctionPointer, and keeps it in its own static field so
 * later calls reuse it. Engine-object arguments become their m_CachedPtr value cast to Int32, or 0
 * when null. Strings are pinned and their character address is passed, while other Int32 arguments
 * pass through unchanged. funcPointers must hold the right addresses before each method's first
 * call, because the delegate built then is never rebuilt.
 */
using System;

using UnityEngineDelegates;

namespace UnityEngineProxy
{
  public static partial class InternalCalls 
  {
    /// <summary>
    /// Cached delegates for the two-argument entry points, one per wrapper below. Each stays null
    /// until its wrapper first runs, then holds the converted function pointer from then on, so
    /// changing funcPointers later has no effect on a wrapper already used.
    /// </summary>
    static D_26_delegateType Camera_CUSTOM_INTERNAL_get_worldToCameraMatrixDelegate;
    static D_26_delegateType Camera_CUSTOM_INTERNAL_set_worldToCameraMatrixDelegate;
    static D_26_delegateType Camera_CUSTOM_INTERNAL_get_projectionMatrixDelegate;
    static D_26_delegateType Camera_CUSTOM_INTERNAL_set_projectionMatrixDelegate;
    static D_26_delegateType Camera_CUSTOM_INTERNAL_get_velocityDelegate;
    static D_26_delegateType Camera_Set_Custom_PropClearFlagsDelegate;
    static D_26_delegateType Camera_CUSTOM_CopyFromDelegate;
    static D_26_delegateType Camera_Set_Custom_PropDepthTextureModeDelegate;
    static D_26_delegateType MonoBehaviour_CUSTOM_CancelInvokeDelegate;
    static D_26_delegateType MonoBehaviour_CUSTOM_StopCoroutineDelegate;
    static D_26_delegateType Object_Set_Custom_PropNameDelegate;
    static D_26_delegateType Object_Set_Custom_PropHideFlagsDelegate;
    static D_26_delegateType Component_Set_Custom_PropTagDelegate;
    static D_26_delegateType Light_Set_Custom_PropTypeDelegate;
    static D_26_delegateType Light_CUSTOM_INTERNAL_get_colorDelegate;
    static D_26_delegateType Light_CUSTOM_INTERNAL_set_colorDelegate;
    static D_26_delegateType Light_Set_Custom_PropShadowsDelegate;
    static D_26_delegateType Light_Set_Custom_PropCookieDelegate;
    static D_26_delegateType Light_Set_Custom_PropFlareDelegate;
    static D_26_delegateType Light_Set_Custom_PropRenderModeDelegate;
    static D_26_delegateType Light_Set_Custom_PropCullingMaskDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_positionDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_set_positionDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_localPositionDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_set_localPositionDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_localEulerAnglesDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_set_localEulerAnglesDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_rotationDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_set_rotationDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_localRotationDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_set_localRotationDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_localScaleDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_set_localScaleDelegate;
    static D_26_delegateType Transform_Set_Custom_PropParentDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate;
    static D_26_delegateType Transform_CUSTOM_INTERNAL_get_lossyScaleDelegate;
    /// <summary>
    /// Cached delegates for the single-argument entry points whose result the wrappers return as
    /// float. They are filled lazily in the same way as the fields above, from slots 1001 through
    /// 1008.
    /// </summary>
    static D_27_delegateType Rigidbody_Get_Custom_PropDragDelegate;
    static D_27_delegateType Rigidbody_Get_Custom_PropAngularDragDelegate;
    static D_27_delegateType Rigidbody_Get_Custom_PropMassDelegate;
    static D_27_delegateType Rigidbody_Get_Custom_PropSleepVelocityDelegate;
    static D_27_delegateType Rigidbody_Get_Custom_PropSleepAngularVelocityDelegate;
    static D_27_delegateType Rigidbody_Get_Custom_PropMaxAngularVelocityDelegate;
    static D_27_delegateType Joint_Get_Custom_PropBreakForceDelegate;
    static D_27_delegateType Joint_Get_Custom_PropBreakTorqueDelegate;
            
    /// <summary>
    /// Forwards the camera's native handle and paramValue to the entry at slot 964. The return type
    /// is void, so nothing comes back through this method itself.
    /// </summary>
    public static unsafe void Camera_CUSTOM_INTERNAL_get_worldToCameraMatrix (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      // This null test makes the address-to-delegate conversion happen once per wrapper. Every
      // later call skips straight to the cached delegate.
      if (Camera_CUSTOM_INTERNAL_get_worldToCameraMatrixDelegate == null)
      {
        // Builds a delegate with the D_26_delegateType signature for the address in slot 964. An
        // empty (zero) slot makes GetDelegateForFunctionPointer throw instead of producing a
        // delegate.
        Camera_CUSTOM_INTERNAL_get_worldToCameraMatrixDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[964]), typeof(D_26_delegateType));
      }

      // A null self becomes handle 0. Any other self must be a UnityEngine.Object, or the cast
      // throws InvalidCastException before the native call. For example, self null and paramValue
      // 7 sends (0, 7).
      Camera_CUSTOM_INTERNAL_get_worldToCameraMatrixDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Same shape as the getter above but bound to slot 965. The handle goes first and paramValue
    /// second, unchanged.
    /// </summary>
    public static unsafe void Camera_CUSTOM_INTERNAL_set_worldToCameraMatrix (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      if (Camera_CUSTOM_INTERNAL_set_worldToCameraMatrixDelegate == null)
      {
        Camera_CUSTOM_INTERNAL_set_worldToCameraMatrixDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[965]), typeof(D_26_delegateType));
      }

      // The handle is read from m_CachedPtr at call time, so it reflects whatever value that field
      // holds at the moment of the call.
      Camera_CUSTOM_INTERNAL_set_worldToCameraMatrixDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 966, and the arguments are converted exactly as in the other camera wrappers.
    /// </summary>
    public static unsafe void Camera_CUSTOM_INTERNAL_get_projectionMatrix (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      if (Camera_CUSTOM_INTERNAL_get_projectionMatrixDelegate == null)
      {
        Camera_CUSTOM_INTERNAL_get_projectionMatrixDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[966]), typeof(D_26_delegateType));
      }

      // Passing 0 for a null camera leaves the handling of a missing object to the native side,
      // because no managed check stops the call.
      Camera_CUSTOM_INTERNAL_get_projectionMatrixDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 967, and paramValue is forwarded untouched.
    /// </summary>
    public static unsafe void Camera_CUSTOM_INTERNAL_set_projectionMatrix (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      if (Camera_CUSTOM_INTERNAL_set_projectionMatrixDelegate == null)
      {
        Camera_CUSTOM_INTERNAL_set_projectionMatrixDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[967]), typeof(D_26_delegateType));
      }

      // Only the first argument is converted. The Int32 paramValue needs no marshalling and goes
      // through as given.
      Camera_CUSTOM_INTERNAL_set_projectionMatrixDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 968, and it follows the same lazy-bind then forward pattern.
    /// </summary>
    public static unsafe void Camera_CUSTOM_INTERNAL_get_velocity (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      if (Camera_CUSTOM_INTERNAL_get_velocityDelegate == null)
      {
        Camera_CUSTOM_INTERNAL_get_velocityDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[968]), typeof(D_26_delegateType));
      }

      // Example: a camera whose m_CachedPtr is 4096 and paramValue 12 reach the native side as
      // (4096, 12).
      Camera_CUSTOM_INTERNAL_get_velocityDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 969, and the flag value arrives as a plain Int32 and is passed through without
    /// range checks.
    /// </summary>
    public static unsafe void Camera_Set_Custom_PropClearFlags (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      if (Camera_Set_Custom_PropClearFlagsDelegate == null)
      {
        Camera_Set_Custom_PropClearFlagsDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[969]), typeof(D_26_delegateType));
      }

      // No validation of paramValue happens here. Any Int32, including negative values, reaches
      // the native call.
      Camera_Set_Custom_PropClearFlagsDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Takes two engine objects and passes both as handles to slot 970. This is the only Camera
    /// wrapper whose second argument is an object rather than an Int32.
    /// </summary>
    public static unsafe void Camera_CUSTOM_CopyFrom (/* UnityEngine.Camera  */ System.Object self, /* UnityEngine.Camera  */ System.Object other)
    {
      if (Camera_CUSTOM_CopyFromDelegate == null)
      {
        // The conversion uses the same D_26_delegateType as the Int32 wrappers, because both
        // arguments are sent as Int32 values.
        Camera_CUSTOM_CopyFromDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[970]), typeof(D_26_delegateType));
      }

      // Each object is converted on its own: CopyFrom(cam, null) sends (cam handle, 0), and
      // CopyFrom(null, cam) sends (0, cam handle). Either argument that is not a
      // UnityEngine.Object throws on the cast.
      Camera_CUSTOM_CopyFromDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (other == null) ? 0 : (Int32)((UnityEngine.Object)other).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 971, and the mode value is forwarded as an unchecked Int32.
    /// </summary>
    public static unsafe void Camera_Set_Custom_PropDepthTextureMode (/* UnityEngine.Camera  */ System.Object self, Int32 paramValue)
    {
      if (Camera_Set_Custom_PropDepthTextureModeDelegate == null)
      {
        Camera_Set_Custom_PropDepthTextureModeDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[971]), typeof(D_26_delegateType));
      }

      // Same handle conversion as the other wrappers, so a null camera still reaches native code
      // as 0.
      Camera_Set_Custom_PropDepthTextureModeDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Passes the behaviour's handle and the address of the method-name characters to slot 972.
    /// </summary>
    public static unsafe void MonoBehaviour_CUSTOM_CancelInvoke (/* UnityEngine.MonoBehaviour  */ System.Object self, String methodName)
    {
      // Binding happens before the string is pinned, so a failed conversion throws without ever
      // pinning methodName.
      if (MonoBehaviour_CUSTOM_CancelInvokeDelegate == null)
      {
        MonoBehaviour_CUSTOM_CancelInvokeDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[972]), typeof(D_26_delegateType));
      }

      // fixed pins methodName so the garbage collector cannot move it while native code reads it.
      // A null string yields a null pointer, so 0 is sent.
      fixed (char *stringPointer_methodName = methodName)
      {
        // The call must stay inside the fixed block, because the pointer is only guaranteed valid
        // while the string is pinned.
        MonoBehaviour_CUSTOM_CancelInvokeDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (Int32)stringPointer_methodName);
      }

    }
    
            
    /// <summary>
    /// Same string-passing pattern as CancelInvoke, bound to slot 973.
    /// </summary>
    public static unsafe void MonoBehaviour_CUSTOM_StopCoroutine (/* UnityEngine.MonoBehaviour  */ System.Object self, String methodName)
    {
      if (MonoBehaviour_CUSTOM_StopCoroutineDelegate == null)
      {
        MonoBehaviour_CUSTOM_StopCoroutineDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[973]), typeof(D_26_delegateType));
      }

      // Pinning lasts only for this block. Native code should not keep the address once the call
      // returns, because the string may move afterwards.
      fixed (char *stringPointer_methodName = methodName)
      {
        // Example: a null methodName with a live behaviour sends (handle, 0), so the native side
        // sees no name address.
        MonoBehaviour_CUSTOM_StopCoroutineDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (Int32)stringPointer_methodName);
      }

    }
    
            
    /// <summary>
    /// Passes the new name of an engine object to slot 974 as a pinned character address.
    /// </summary>
    public static unsafe void Object_Set_Custom_PropName (/* UnityEngine.Object  */ System.Object self, String paramValue)
    {
      // Binding is per wrapper, so the name setter's delegate is independent of the other string
      // wrappers even though the delegate type is shared.
      if (Object_Set_Custom_PropNameDelegate == null)
      {
        Object_Set_Custom_PropNameDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[974]), typeof(D_26_delegateType));
      }

      // The string is pinned rather than copied here, so the native side reads the managed
      // string's own characters.
      fixed (char *stringPointer_paramValue = paramValue)
      {
        // An empty string still pins to a non-zero address, while a null string sends 0. The two
        // cases therefore differ on the native side.
        Object_Set_Custom_PropNameDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (Int32)stringPointer_paramValue);
      }

    }
    
            
    /// <summary>
    /// Forwards an Int32 flags value for any engine object to slot 975.
    /// </summary>
    public static unsafe void Object_Set_Custom_PropHideFlags (/* UnityEngine.Object  */ System.Object self, Int32 paramValue)
    {
      if (Object_Set_Custom_PropHideFlagsDelegate == null)
      {
        Object_Set_Custom_PropHideFlagsDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[975]), typeof(D_26_delegateType));
      }

      // self is typed as UnityEngine.Object here, so any engine object works. Non-engine objects
      // fail at the cast.
      Object_Set_Custom_PropHideFlagsDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Passes a component's tag string to slot 976 by pinned address.
    /// </summary>
    public static unsafe void Component_Set_Custom_PropTag (/* UnityEngine.Component  */ System.Object self, String paramValue)
    {
      // The first call on any thread creates the delegate. Later calls read the cached field
      // without converting again.
      if (Component_Set_Custom_PropTagDelegate == null)
      {
        Component_Set_Custom_PropTagDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[976]), typeof(D_26_delegateType));
      }

      // Same pinning rule as the other string wrappers: the address is valid only inside this
      // block.
      fixed (char *stringPointer_paramValue = paramValue)
      {
        // The component handle comes from the UnityEngine.Object base field m_CachedPtr, so the
        // cast succeeds for any component.
        Component_Set_Custom_PropTagDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (Int32)stringPointer_paramValue);
      }

    }
    
            
    /// <summary>
    /// Forwards a light's type value to slot 977 as an unchecked Int32.
    /// </summary>
    public static unsafe void Light_Set_Custom_PropType (/* UnityEngine.Light  */ System.Object self, Int32 paramValue)
    {
      if (Light_Set_Custom_PropTypeDelegate == null)
      {
        Light_Set_Custom_PropTypeDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[977]), typeof(D_26_delegateType));
      }

      // A null light sends 0 as the handle. Nothing on the managed side reports the missing
      // object.
      Light_Set_Custom_PropTypeDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 978. It is a getter by name, but like every D_26 wrapper it returns void, so
    /// only the arguments are passed.
    /// </summary>
    public static unsafe void Light_CUSTOM_INTERNAL_get_color (/* UnityEngine.Light  */ System.Object self, Int32 paramValue)
    {
      if (Light_CUSTOM_INTERNAL_get_colorDelegate == null)
      {
        Light_CUSTOM_INTERNAL_get_colorDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[978]), typeof(D_26_delegateType));
      }

      // paramValue is passed through without interpretation. Its meaning is decided entirely by
      // the native entry.
      Light_CUSTOM_INTERNAL_get_colorDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 979, the counterpart of the colour getter above, with identical argument
    /// handling.
    /// </summary>
    public static unsafe void Light_CUSTOM_INTERNAL_set_color (/* UnityEngine.Light  */ System.Object self, Int32 paramValue)
    {
      if (Light_CUSTOM_INTERNAL_set_colorDelegate == null)
      {
        Light_CUSTOM_INTERNAL_set_colorDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[979]), typeof(D_26_delegateType));
      }

      // The handle and value are sent in the same order as in every other setter: object first,
      // value second.
      Light_CUSTOM_INTERNAL_set_colorDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Forwards a shadow setting to slot 980 as an Int32.
    /// </summary>
    public static unsafe void Light_Set_Custom_PropShadows (/* UnityEngine.Light  */ System.Object self, Int32 paramValue)
    {
      if (Light_Set_Custom_PropShadowsDelegate == null)
      {
        Light_Set_Custom_PropShadowsDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[980]), typeof(D_26_delegateType));
      }

      // As in the other Light wrappers, self must be a UnityEngine.Object, or InvalidCastException
      // is thrown before the native call runs.
      Light_Set_Custom_PropShadowsDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Passes two engine objects, a light and a texture, to slot 981 as handles.
    /// </summary>
    public static unsafe void Light_Set_Custom_PropCookie (/* UnityEngine.Light  */ System.Object self, /* UnityEngine.Texture  */ System.Object paramValue)
    {
      if (Light_Set_Custom_PropCookieDelegate == null)
      {
        Light_Set_Custom_PropCookieDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[981]), typeof(D_26_delegateType));
      }

      // A null texture becomes 0 in the second argument. Example: (light, null) sends (light
      // handle, 0), so clearing the value needs no special path.
      Light_Set_Custom_PropCookieDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (paramValue == null) ? 0 : (Int32)((UnityEngine.Object)paramValue).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Same two-handle pattern as the cookie setter, bound to slot 982 with a flare object as the
    /// value.
    /// </summary>
    public static unsafe void Light_Set_Custom_PropFlare (/* UnityEngine.Light  */ System.Object self, /* UnityEngine.Flare  */ System.Object paramValue)
    {
      if (Light_Set_Custom_PropFlareDelegate == null)
      {
        Light_Set_Custom_PropFlareDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[982]), typeof(D_26_delegateType));
      }

      // Both casts run before the call, so a wrong type in either argument throws and the native
      // entry is never reached.
      Light_Set_Custom_PropFlareDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (paramValue == null) ? 0 : (Int32)((UnityEngine.Object)paramValue).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Forwards a render mode value to slot 983 unchanged.
    /// </summary>
    public static unsafe void Light_Set_Custom_PropRenderMode (/* UnityEngine.Light  */ System.Object self, Int32 paramValue)
    {
      if (Light_Set_Custom_PropRenderModeDelegate == null)
      {
        Light_Set_Custom_PropRenderModeDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[983]), typeof(D_26_delegateType));
      }

      // There is no range check on the mode value. Any Int32 reaches the native side.
      Light_Set_Custom_PropRenderModeDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Forwards a culling mask to slot 984. The Int32 is passed bit for bit, so masks with the high
    /// bit set arrive as given.
    /// </summary>
    public static unsafe void Light_Set_Custom_PropCullingMask (/* UnityEngine.Light  */ System.Object self, Int32 paramValue)
    {
      if (Light_Set_Custom_PropCullingMaskDelegate == null)
      {
        Light_Set_Custom_PropCullingMaskDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[984]), typeof(D_26_delegateType));
      }

      // Example: paramValue -1, with all bits set, is sent unchanged alongside the light's handle.
      Light_Set_Custom_PropCullingMaskDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// First of the Transform wrappers, bound to slot 985. The getters and setters of each property
    /// use adjacent slots.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_position (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_positionDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_positionDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[985]), typeof(D_26_delegateType));
      }

      // The transform handle is converted exactly as for cameras and lights, because the field
      // comes from UnityEngine.Object.
      Transform_CUSTOM_INTERNAL_get_positionDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 986, the partner of the position getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_set_position (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_set_positionDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_set_positionDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[986]), typeof(D_26_delegateType));
      }

      // paramValue is forwarded as is. This wrapper does no conversion or copying of its own.
      Transform_CUSTOM_INTERNAL_set_positionDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 987 for the local-position getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_localPosition (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_localPositionDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_localPositionDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[987]), typeof(D_26_delegateType));
      }

      // A null transform still triggers the native call with handle 0.
      Transform_CUSTOM_INTERNAL_get_localPositionDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 988, and the argument handling is the same as for the world-position setter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_set_localPosition (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_set_localPositionDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_set_localPositionDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[988]), typeof(D_26_delegateType));
      }

      // Same order as every setter: handle first, then value.
      Transform_CUSTOM_INTERNAL_set_localPositionDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 989, the local Euler angles getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_localEulerAngles (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_localEulerAnglesDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_localEulerAnglesDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[989]), typeof(D_26_delegateType));
      }

      // The delegate is created on the first call only, so slot 989 is read once per process run
      // of this class.
      Transform_CUSTOM_INTERNAL_get_localEulerAnglesDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 990, paired with the getter above.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_set_localEulerAngles (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_set_localEulerAnglesDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_set_localEulerAnglesDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[990]), typeof(D_26_delegateType));
      }

      // paramValue passes unchanged, exactly as in the other Transform setters.
      Transform_CUSTOM_INTERNAL_set_localEulerAnglesDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 991 for the rotation getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_rotation (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_rotationDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_rotationDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[991]), typeof(D_26_delegateType));
      }

      // The native entry receives the handle and paramValue. No value is returned to the caller.
      Transform_CUSTOM_INTERNAL_get_rotationDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 992, the rotation setter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_set_rotation (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_set_rotationDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_set_rotationDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[992]), typeof(D_26_delegateType));
      }

      // A wrong-typed self throws InvalidCastException before any native code runs.
      Transform_CUSTOM_INTERNAL_set_rotationDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 993, the local rotation getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_localRotation (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_localRotationDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_localRotationDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[993]), typeof(D_26_delegateType));
      }

      // Same conversion pattern, with the handle or 0 first and paramValue second.
      Transform_CUSTOM_INTERNAL_get_localRotationDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 994, paired with the local rotation getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_set_localRotation (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_set_localRotationDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_set_localRotationDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[994]), typeof(D_26_delegateType));
      }

      // Forwards the handle and paramValue with no checks on either.
      Transform_CUSTOM_INTERNAL_set_localRotationDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 995 for the local scale getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_localScale (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_localScaleDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_localScaleDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[995]), typeof(D_26_delegateType));
      }

      // As with every getter here, the method returns void and passes its arguments through.
      Transform_CUSTOM_INTERNAL_get_localScaleDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 996, the local scale setter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_set_localScale (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_set_localScaleDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_set_localScaleDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[996]), typeof(D_26_delegateType));
      }

      // paramValue reaches the native side unchanged.
      Transform_CUSTOM_INTERNAL_set_localScaleDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Sets a transform's parent by passing two transform handles to slot 997.
    /// </summary>
    public static unsafe void Transform_Set_Custom_PropParent (/* UnityEngine.Transform  */ System.Object self, /* UnityEngine.Transform  */ System.Object paramValue)
    {
      if (Transform_Set_Custom_PropParentDelegate == null)
      {
        Transform_Set_Custom_PropParentDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[997]), typeof(D_26_delegateType));
      }

      // A null parent sends 0 as the second argument. Example: (child, null) sends (child handle,
      // 0), and that is the only way this wrapper expresses no parent.
      Transform_Set_Custom_PropParentDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, (paramValue == null) ? 0 : (Int32)((UnityEngine.Object)paramValue).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 998 for the world-to-local matrix getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_worldToLocalMatrix (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[998]), typeof(D_26_delegateType));
      }

      // Handle conversion is the same as for the other matrix getters.
      Transform_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 999 for the local-to-world matrix getter.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_localToWorldMatrix (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[999]), typeof(D_26_delegateType));
      }

      // The handle and paramValue are forwarded without change.
      Transform_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Bound to slot 1000, the last of the D_26 wrappers.
    /// </summary>
    public static unsafe void Transform_CUSTOM_INTERNAL_get_lossyScale (/* UnityEngine.Transform  */ System.Object self, Int32 paramValue)
    {
      if (Transform_CUSTOM_INTERNAL_get_lossyScaleDelegate == null)
      {
        Transform_CUSTOM_INTERNAL_get_lossyScaleDelegate = (D_26_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1000]), typeof(D_26_delegateType));
      }

      // Same forwarding as the other Transform getters.
      Transform_CUSTOM_INTERNAL_get_lossyScaleDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr, paramValue);

    }
    
            
    /// <summary>
    /// Returns the float produced by the native entry at slot 1001, given only the rigidbody's
    /// handle.
    /// </summary>
    public static unsafe float Rigidbody_Get_Custom_PropDrag (/* UnityEngine.Rigidbody  */ System.Object self)
    {
      // These single-argument wrappers cache D_27_delegateType delegates, separate from the
      // two-argument ones above.
      if (Rigidbody_Get_Custom_PropDragDelegate == null)
      {
        Rigidbody_Get_Custom_PropDragDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1001]), typeof(D_27_delegateType));
      }

      // The native result is returned directly, with no check. A null self sends 0, so the
      // returned value is whatever the native side gives for handle 0.
      return Rigidbody_Get_Custom_PropDragDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 1002, and the float result passes straight back to the caller.
    /// </summary>
    public static unsafe float Rigidbody_Get_Custom_PropAngularDrag (/* UnityEngine.Rigidbody  */ System.Object self)
    {
      if (Rigidbody_Get_Custom_PropAngularDragDelegate == null)
      {
        Rigidbody_Get_Custom_PropAngularDragDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1002]), typeof(D_27_delegateType));
      }

      // The only conversion is the handle, and the result is not adjusted.
      return Rigidbody_Get_Custom_PropAngularDragDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 1003, and it returns the native float as given.
    /// </summary>
    public static unsafe float Rigidbody_Get_Custom_PropMass (/* UnityEngine.Rigidbody  */ System.Object self)
    {
      if (Rigidbody_Get_Custom_PropMassDelegate == null)
      {
        Rigidbody_Get_Custom_PropMassDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1003]), typeof(D_27_delegateType));
      }

      // Same pattern: handle or 0 in, float out.
      return Rigidbody_Get_Custom_PropMassDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 1004, with a single handle argument.
    /// </summary>
    public static unsafe float Rigidbody_Get_Custom_PropSleepVelocity (/* UnityEngine.Rigidbody  */ System.Object self)
    {
      if (Rigidbody_Get_Custom_PropSleepVelocityDelegate == null)
      {
        Rigidbody_Get_Custom_PropSleepVelocityDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1004]), typeof(D_27_delegateType));
      }

      // A wrong-typed self throws on the cast before the native call, so no value is returned in
      // that case.
      return Rigidbody_Get_Custom_PropSleepVelocityDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 1005, and the float comes back unmodified.
    /// </summary>
    public static unsafe float Rigidbody_Get_Custom_PropSleepAngularVelocity (/* UnityEngine.Rigidbody  */ System.Object self)
    {
      if (Rigidbody_Get_Custom_PropSleepAngularVelocityDelegate == null)
      {
        Rigidbody_Get_Custom_PropSleepAngularVelocityDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1005]), typeof(D_27_delegateType));
      }

      // The handle is read at call time from m_CachedPtr.
      return Rigidbody_Get_Custom_PropSleepAngularVelocityDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 1006, and the result is returned without clamping.
    /// </summary>
    public static unsafe float Rigidbody_Get_Custom_PropMaxAngularVelocity (/* UnityEngine.Rigidbody  */ System.Object self)
    {
      if (Rigidbody_Get_Custom_PropMaxAngularVelocityDelegate == null)
      {
        Rigidbody_Get_Custom_PropMaxAngularVelocityDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1006]), typeof(D_27_delegateType));
      }

      // Same single-argument conversion as the other Rigidbody getters.
      return Rigidbody_Get_Custom_PropMaxAngularVelocityDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Returns the float from slot 1007 for a joint's handle.
    /// </summary>
    public static unsafe float Joint_Get_Custom_PropBreakForce (/* UnityEngine.Joint  */ System.Object self)
    {
      if (Joint_Get_Custom_PropBreakForceDelegate == null)
      {
        Joint_Get_Custom_PropBreakForceDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1007]), typeof(D_27_delegateType));
      }

      // A null joint sends 0, and whatever float the native side returns for that is passed back.
      return Joint_Get_Custom_PropBreakForceDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
            
    /// <summary>
    /// Bound to slot 1008, the last slot this class reads.
    /// </summary>
    public static unsafe float Joint_Get_Custom_PropBreakTorque (/* UnityEngine.Joint  */ System.Object self)
    {
      if (Joint_Get_Custom_PropBreakTorqueDelegate == null)
      {
        Joint_Get_Custom_PropBreakTorqueDelegate = (D_27_delegateType)
          System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1008]), typeof(D_27_delegateType));
      }

      // The native float is returned directly, completing the same lazy-bind, convert and forward
      // pattern used throughout.
      return Joint_Get_Custom_PropBreakTorqueDelegate((self == null) ? 0 : (Int32)((UnityEngine.Object)self).m_CachedPtr);

    }
    
  }
}
