/*
 * Forwards calls for Component, Light, Transform, Collider, Animator, Terrain, Mesh and several
 * other engine types to native functions whose addresses sit in the shared funcPointers table,
 * slots 2060 through 2102. Each method has its own static delegate field, which stays null until
 * the method is first called. On that first call, Marshal.GetDelegateForFunctionPointer wraps the
 * method's slot, and every later call reuses the stored delegate. Arguments cross as Int32 values:
 * engine objects as m_CachedPtr (0 for null) or as a handle from
 * GCHandledObjects.ObjectToGCHandle, strings as pointers pinned by fixed, and struct results
 * through the address of a stack local. Object results come back as Int32 values that
 * GCHandledObjects turns into managed objects.
 */
using System;
using System.Runtime.InteropServices;
using WinRTBridge;

namespace UnityEngineProxy {
    public static partial class InternalCalls {

        /// <summary>
        /// Cached wrapper for slot 2060. It stays null until the method below first runs, and every
        /// later call reuses it.
        /// </summary>
        static D_38_delegateType Component_Get_Custom_PropRendererDelegate = null;
        /// <summary>
        /// Hands the native side self's m_CachedPtr and passes the Int32 it returns to
        /// GCHandledObjects.GCHandleToObject to get the object result. The cast on self requires a
        /// UnityEngine.Object; any other non-null type throws InvalidCastException before the
        /// native call is made.
        /// </summary>
        public static unsafe object Component_Get_Custom_PropRenderer (object self)
        {
            // The check keeps Marshal.GetDelegateForFunctionPointer off every call after the
            // first. funcPointers must already hold slot 2060 by the time this method first runs.
            if (Component_Get_Custom_PropRendererDelegate == null)
            {
                // The slot number alone picks the native function. Nothing here checks that the
                // pointer matches the delegate's signature, so a wrong index silently binds a
                // different function.
                Component_Get_Custom_PropRendererDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2060], typeof(D_38_delegateType));
            }
            // A null self becomes 0 instead of being dereferenced. The native function receives 0
            // for a missing object, and its result for that case is converted like any other.
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropRendererDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropAudioDelegate = null;
        /// <summary>
        /// Same shape as the Renderer getter, bound to slot 2061. Only the slot index and the cache
        /// field differ. The getters through the Transform root use consecutive slots, 2060 to
        /// 2074.
        /// </summary>
        public static unsafe object Component_Get_Custom_PropAudio (object self)
        {
            if (Component_Get_Custom_PropAudioDelegate == null)
            {
                Component_Get_Custom_PropAudioDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2061], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropAudioDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropGuiTextDelegate = null;
        /// <summary>
        /// GuiText getter on slot 2062. A self that is not a UnityEngine.Object throws at the cast,
        /// as in the other getters.
        /// </summary>
        public static unsafe object Component_Get_Custom_PropGuiText (object self)
        {
            if (Component_Get_Custom_PropGuiTextDelegate == null)
            {
                Component_Get_Custom_PropGuiTextDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2062], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropGuiTextDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropGuiElementDelegate = null;
        public static unsafe object Component_Get_Custom_PropGuiElement (object self)
        {
            if (Component_Get_Custom_PropGuiElementDelegate == null)
            {
                Component_Get_Custom_PropGuiElementDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2063], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropGuiElementDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropGuiTextureDelegate = null;
        public static unsafe object Component_Get_Custom_PropGuiTexture (object self)
        {
            if (Component_Get_Custom_PropGuiTextureDelegate == null)
            {
                Component_Get_Custom_PropGuiTextureDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2064], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropGuiTextureDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropColliderDelegate = null;
        /// <summary>
        /// Collider getter on slot 2065. The 2D variant below uses slot 2066 with its own cache
        /// field, so the two never share a delegate.
        /// </summary>
        public static unsafe object Component_Get_Custom_PropCollider (object self)
        {
            if (Component_Get_Custom_PropColliderDelegate == null)
            {
                Component_Get_Custom_PropColliderDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2065], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropColliderDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropCollider2DDelegate = null;
        public static unsafe object Component_Get_Custom_PropCollider2D (object self)
        {
            if (Component_Get_Custom_PropCollider2DDelegate == null)
            {
                Component_Get_Custom_PropCollider2DDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2066], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropCollider2DDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropHingeJointDelegate = null;
        public static unsafe object Component_Get_Custom_PropHingeJoint (object self)
        {
            if (Component_Get_Custom_PropHingeJointDelegate == null)
            {
                Component_Get_Custom_PropHingeJointDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2067], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropHingeJointDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropParticleEmitterDelegate = null;
        public static unsafe object Component_Get_Custom_PropParticleEmitter (object self)
        {
            if (Component_Get_Custom_PropParticleEmitterDelegate == null)
            {
                Component_Get_Custom_PropParticleEmitterDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2068], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropParticleEmitterDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_Get_Custom_PropParticleSystemDelegate = null;
        /// <summary>
        /// ParticleSystem getter on slot 2069, following the same lazy-bind, pointer-or-zero and
        /// handle-conversion steps as the getters above.
        /// </summary>
        public static unsafe object Component_Get_Custom_PropParticleSystem (object self)
        {
            if (Component_Get_Custom_PropParticleSystemDelegate == null)
            {
                Component_Get_Custom_PropParticleSystemDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2069], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_Get_Custom_PropParticleSystemDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Component_CUSTOM_InternalGetGameObjectDelegate = null;
        /// <summary>
        /// Returns whatever object slot 2070 reports for self's native pointer. It passes
        /// m_CachedPtr like the property getters, so a null self also sends 0.
        /// </summary>
        public static unsafe object Component_CUSTOM_InternalGetGameObject (object self)
        {
            if (Component_CUSTOM_InternalGetGameObjectDelegate == null)
            {
                Component_CUSTOM_InternalGetGameObjectDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2070], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Component_CUSTOM_InternalGetGameObjectDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Light_Get_Custom_PropCookieDelegate = null;
        /// <summary>
        /// The Light getters use slots 2071 and 2072 with the same pattern. self is still cast to
        /// UnityEngine.Object, so the argument must be one or null.
        /// </summary>
        public static unsafe object Light_Get_Custom_PropCookie (object self)
        {
            if (Light_Get_Custom_PropCookieDelegate == null)
            {
                Light_Get_Custom_PropCookieDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2071], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Light_Get_Custom_PropCookieDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Light_Get_Custom_PropFlareDelegate = null;
        public static unsafe object Light_Get_Custom_PropFlare (object self)
        {
            if (Light_Get_Custom_PropFlareDelegate == null)
            {
                Light_Get_Custom_PropFlareDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2072], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Light_Get_Custom_PropFlareDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Transform_Get_Custom_PropParentDelegate = null;
        /// <summary>
        /// The parent getter and the root getter below read slots 2073 and 2074. Their Int32
        /// results go through GCHandleToObject like every other object result in this group.
        /// </summary>
        public static unsafe object Transform_Get_Custom_PropParent (object self)
        {
            if (Transform_Get_Custom_PropParentDelegate == null)
            {
                Transform_Get_Custom_PropParentDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2073], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Transform_Get_Custom_PropParentDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType Transform_Get_Custom_PropRootDelegate = null;
        public static unsafe object Transform_Get_Custom_PropRoot (object self)
        {
            if (Transform_Get_Custom_PropRootDelegate == null)
            {
                Transform_Get_Custom_PropRootDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2074], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)Transform_Get_Custom_PropRootDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_38_delegateType PPtrRemapper_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate = null;
        /// <summary>
        /// Takes a plain instance id instead of an object, so there is no m_CachedPtr lookup and no
        /// null check. instance_id goes straight to slot 2075, and the result is converted like the
        /// getters' results.
        /// </summary>
        public static unsafe object PPtrRemapper_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstance (int instance_id)
        {
            if (PPtrRemapper_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate == null)
            {
                PPtrRemapper_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2075], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)PPtrRemapper_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate (instance_id));
        }

        static D_38_delegateType ManagedLivenessAnalysis_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate = null;
        /// <summary>
        /// Same shape as the PPtrRemapper method, but bound to slot 2076 with its own cache field,
        /// so the two calls reach separate native functions.
        /// </summary>
        public static unsafe object ManagedLivenessAnalysis_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstance (int instance_id)
        {
            if (ManagedLivenessAnalysis_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate == null)
            {
                ManagedLivenessAnalysis_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2076], typeof(D_38_delegateType));
            }
            return GCHandledObjects.GCHandleToObject((Int32)ManagedLivenessAnalysis_CUSTOM_INTERNAL_GetNewInstanceToReplaceOldInstanceDelegate (instance_id));
        }

        static D_38_delegateType File_CUSTOM_ReadAllBytesDelegate = null;
        /// <summary>
        /// Pins path and passes the address of its first UTF-16 character, as an Int32, to slot
        /// 2077. The Int32 result is converted with GCHandleToPinnedArrayObject rather than
        /// GCHandleToObject.
        /// </summary>
        public static unsafe object File_CUSTOM_ReadAllBytes (string path)
        {
            if (File_CUSTOM_ReadAllBytesDelegate == null)
            {
                File_CUSTOM_ReadAllBytesDelegate = (D_38_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2077], typeof(D_38_delegateType));
            }
            // fixed pins the string so the pointer stays valid while native code runs. For a null
            // path the pointer is null, so 0 is passed. The call must stay inside this block,
            // because the pin ends when the block exits.
            fixed (char *_path_from_lpstr_interop = path)
            {
                return GCHandledObjects.GCHandleToPinnedArrayObject((Int32) File_CUSTOM_ReadAllBytesDelegate ((Int32)_path_from_lpstr_interop));
            }
        }

        /// <summary>
        /// Delegates of this type take an output address first. The methods using it get a struct
        /// back by letting native code write into a local, not through a return value.
        /// </summary>
        static D_39_delegateType Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate = null;
        /// <summary>
        /// Returns the Vector3 from slot 2078, boxed as object. Unlike the getters above, self
        /// crosses as a handle from GCHandledObjects.ObjectToGCHandle rather than as m_CachedPtr.
        /// position is an Int32 passed through as is.
        /// </summary>
        public static unsafe object Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBounds (object self, Int32 position)
        {
            if (Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate == null)
            {
                Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate = (D_39_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2078], typeof(D_39_delegateType));
            }
            // _ret lives on the stack, so its address cannot move during the call and needs no
            // fixed statement. C# never assigns it here, so its contents come entirely from the
            // native write.
            UnityEngine.Vector3 _ret;
            // Arguments go in this order: output address, handle for self, then position. The
            // call's own result is not used.
            Collider_CUSTOM_INTERNAL_CALL_ClosestPointOnBoundsDelegate ((Int32)(&_ret), GCHandledObjects.ObjectToGCHandle(self), position);
            // Returning the struct as object boxes a copy, and the caller receives that box.
            return _ret;
        }

        static D_39_delegateType AnimationCurve_CUSTOM_GetKey_InternalDelegate = null;
        /// <summary>
        /// Same output-address pattern, using a Keyframe local and slot 2079. index is forwarded
        /// with no range check on this side.
        /// </summary>
        public static unsafe object AnimationCurve_CUSTOM_GetKey_Internal (object self, Int32 index)
        {
            if (AnimationCurve_CUSTOM_GetKey_InternalDelegate == null)
            {
                AnimationCurve_CUSTOM_GetKey_InternalDelegate = (D_39_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2079], typeof(D_39_delegateType));
            }
            UnityEngine.Keyframe _ret;
            AnimationCurve_CUSTOM_GetKey_InternalDelegate ((Int32)(&_ret), GCHandledObjects.ObjectToGCHandle(self), index);
            return _ret;
        }

        static D_39_delegateType MaterialPropertyBlock_CUSTOM_GetVectorDelegate = null;
        /// <summary>
        /// Vector4 variant reading slot 2080, with nameID forwarded unchanged. The Matrix4x4
        /// variant below uses slot 2081 and differs only in the struct type of the local the native
        /// code fills.
        /// </summary>
        public static unsafe object MaterialPropertyBlock_CUSTOM_GetVector (object self, Int32 nameID)
        {
            if (MaterialPropertyBlock_CUSTOM_GetVectorDelegate == null)
            {
                MaterialPropertyBlock_CUSTOM_GetVectorDelegate = (D_39_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2080], typeof(D_39_delegateType));
            }
            UnityEngine.Vector4 _ret;
            MaterialPropertyBlock_CUSTOM_GetVectorDelegate ((Int32)(&_ret), GCHandledObjects.ObjectToGCHandle(self), nameID);
            return _ret;
        }

        static D_39_delegateType MaterialPropertyBlock_CUSTOM_GetMatrixDelegate = null;
        /// <summary>
        /// Matrix4x4 local filled by slot 2081. The self handle and nameID are passed exactly as in
        /// the Vector4 variant.
        /// </summary>
        public static unsafe object MaterialPropertyBlock_CUSTOM_GetMatrix (object self, Int32 nameID)
        {
            if (MaterialPropertyBlock_CUSTOM_GetMatrixDelegate == null)
            {
                MaterialPropertyBlock_CUSTOM_GetMatrixDelegate = (D_39_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2081], typeof(D_39_delegateType));
            }
            UnityEngine.Matrix4x4 _ret;
            MaterialPropertyBlock_CUSTOM_GetMatrixDelegate ((Int32)(&_ret), GCHandledObjects.ObjectToGCHandle(self), nameID);
            return _ret;
        }

        static D_39_delegateType RectOffset_CUSTOM_INTERNAL_CALL_AddDelegate = null;
        /// <summary>
        /// Writes a Rect into _ret through slot 2082. rect arrives as an Int32 and is passed
        /// through untouched. The Remove method below uses slot 2083 with the same argument order.
        /// </summary>
        public static unsafe object RectOffset_CUSTOM_INTERNAL_CALL_Add (object self, Int32 rect)
        {
            if (RectOffset_CUSTOM_INTERNAL_CALL_AddDelegate == null)
            {
                RectOffset_CUSTOM_INTERNAL_CALL_AddDelegate = (D_39_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2082], typeof(D_39_delegateType));
            }
            UnityEngine.Rect _ret;
            RectOffset_CUSTOM_INTERNAL_CALL_AddDelegate ((Int32)(&_ret), GCHandledObjects.ObjectToGCHandle(self), rect);
            return _ret;
        }

        static D_39_delegateType RectOffset_CUSTOM_INTERNAL_CALL_RemoveDelegate = null;
        public static unsafe object RectOffset_CUSTOM_INTERNAL_CALL_Remove (object self, Int32 rect)
        {
            if (RectOffset_CUSTOM_INTERNAL_CALL_RemoveDelegate == null)
            {
                RectOffset_CUSTOM_INTERNAL_CALL_RemoveDelegate = (D_39_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2083], typeof(D_39_delegateType));
            }
            UnityEngine.Rect _ret;
            RectOffset_CUSTOM_INTERNAL_CALL_RemoveDelegate ((Int32)(&_ret), GCHandledObjects.ObjectToGCHandle(self), rect);
            return _ret;
        }

        static D_40_delegateType Collider_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate = null;
        /// <summary>
        /// Returns the native bool unchanged. col travels as an ObjectToGCHandle handle, ray and
        /// hitInfo are Int32 values passed through, and distance crosses as a float.
        /// </summary>
        public static unsafe bool Collider_CUSTOM_INTERNAL_CALL_Internal_Raycast (object col, Int32 ray, Int32 hitInfo, float distance)
        {
            if (Collider_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate == null)
            {
                Collider_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate = (D_40_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2084], typeof(D_40_delegateType));
            }
            return Collider_CUSTOM_INTERNAL_CALL_Internal_RaycastDelegate (GCHandledObjects.ObjectToGCHandle(col), ray, hitInfo, distance);
        }

        static D_41_delegateType RaycastHit_CUSTOM_INTERNAL_CALL_CalculateRaycastTexCoordDelegate = null;
        /// <summary>
        /// Void call to slot 2085. output is an Int32 supplied by the caller rather than the
        /// address of a local here, so whatever it refers to has to remain usable until this call
        /// returns.
        /// </summary>
        public static unsafe void RaycastHit_CUSTOM_INTERNAL_CALL_CalculateRaycastTexCoord (Int32 output, object col, Int32 uv, Int32 point, Int32 face, Int32 index)
        {
            if (RaycastHit_CUSTOM_INTERNAL_CALL_CalculateRaycastTexCoordDelegate == null)
            {
                RaycastHit_CUSTOM_INTERNAL_CALL_CalculateRaycastTexCoordDelegate = (D_41_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2085], typeof(D_41_delegateType));
            }
            RaycastHit_CUSTOM_INTERNAL_CALL_CalculateRaycastTexCoordDelegate (output, GCHandledObjects.ObjectToGCHandle(col), uv, point, face, index);
        }

        static D_42_delegateType CharacterController_CUSTOM_INTERNAL_CALL_MoveDelegate = null;
        /// <summary>
        /// Sends self as m_CachedPtr (0 when null) together with motion to slot 2086 and returns
        /// the native int as is. The int-returning methods that follow share this delegate type.
        /// </summary>
        public static unsafe int CharacterController_CUSTOM_INTERNAL_CALL_Move (object self, Int32 motion)
        {
            if (CharacterController_CUSTOM_INTERNAL_CALL_MoveDelegate == null)
            {
                CharacterController_CUSTOM_INTERNAL_CALL_MoveDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2086], typeof(D_42_delegateType));
            }
            return CharacterController_CUSTOM_INTERNAL_CALL_MoveDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, motion);
        }

        static D_42_delegateType Animator_CUSTOM_GetIntegerStringDelegate = null;
        /// <summary>
        /// Pins name and passes the address of its first character after self's m_CachedPtr to slot
        /// 2087. The call runs inside fixed, so the pointer is valid for the whole call. A null
        /// name sends 0.
        /// </summary>
        public static unsafe int Animator_CUSTOM_GetIntegerString (object self, string name)
        {
            if (Animator_CUSTOM_GetIntegerStringDelegate == null)
            {
                Animator_CUSTOM_GetIntegerStringDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2087], typeof(D_42_delegateType));
            }
            fixed (char *_name_from_lpstr_interop = name)
            {
                return (Int32)Animator_CUSTOM_GetIntegerStringDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, (Int32)_name_from_lpstr_interop);
            }
        }

        static D_42_delegateType Animator_CUSTOM_GetIntegerIDDelegate = null;
        /// <summary>
        /// Integer-id counterpart of the string lookup above, bound to slot 2088. id is forwarded
        /// as is, so no pinning is needed.
        /// </summary>
        public static unsafe int Animator_CUSTOM_GetIntegerID (object self, Int32 id)
        {
            if (Animator_CUSTOM_GetIntegerIDDelegate == null)
            {
                Animator_CUSTOM_GetIntegerIDDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2088], typeof(D_42_delegateType));
            }
            return Animator_CUSTOM_GetIntegerIDDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, id);
        }

        static D_42_delegateType HumanTrait_CUSTOM_MuscleFromBoneDelegate = null;
        /// <summary>
        /// Takes no object: both Int32 arguments go straight to slot 2089, and its int result is
        /// returned unchanged.
        /// </summary>
        public static unsafe int HumanTrait_CUSTOM_MuscleFromBone (Int32 i, Int32 dofIndex)
        {
            if (HumanTrait_CUSTOM_MuscleFromBoneDelegate == null)
            {
                HumanTrait_CUSTOM_MuscleFromBoneDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2089], typeof(D_42_delegateType));
            }
            return HumanTrait_CUSTOM_MuscleFromBoneDelegate (i, dofIndex);
        }

        static D_42_delegateType TerrainData_CUSTOM_GetAdjustedSizeDelegate = null;
        /// <summary>
        /// Forwards self's m_CachedPtr and size to slot 2090 and returns the native int unchanged.
        /// </summary>
        public static unsafe int TerrainData_CUSTOM_GetAdjustedSize (object self, Int32 size)
        {
            if (TerrainData_CUSTOM_GetAdjustedSizeDelegate == null)
            {
                TerrainData_CUSTOM_GetAdjustedSizeDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2090], typeof(D_42_delegateType));
            }
            return TerrainData_CUSTOM_GetAdjustedSizeDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, size);
        }

        static D_42_delegateType Terrain_CUSTOM_GetEditorRenderFlagsDelegate = null;
        /// <summary>
        /// The Terrain methods in slots 2091 through 2095 all take self plus terrainInstance, an
        /// Int32 forwarded unchanged next to self's m_CachedPtr.
        /// </summary>
        public static unsafe int Terrain_CUSTOM_GetEditorRenderFlags (object self, Int32 terrainInstance)
        {
            if (Terrain_CUSTOM_GetEditorRenderFlagsDelegate == null)
            {
                Terrain_CUSTOM_GetEditorRenderFlagsDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2091], typeof(D_42_delegateType));
            }
            return Terrain_CUSTOM_GetEditorRenderFlagsDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance);
        }

        static D_42_delegateType Terrain_CUSTOM_Internal_GetTreeMaximumFullLODCountDelegate = null;
        public static unsafe int Terrain_CUSTOM_Internal_GetTreeMaximumFullLODCount (object self, Int32 terrainInstance)
        {
            if (Terrain_CUSTOM_Internal_GetTreeMaximumFullLODCountDelegate == null)
            {
                Terrain_CUSTOM_Internal_GetTreeMaximumFullLODCountDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2092], typeof(D_42_delegateType));
            }
            return Terrain_CUSTOM_Internal_GetTreeMaximumFullLODCountDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance);
        }

        static D_42_delegateType Terrain_CUSTOM_Internal_GetHeightmapMaximumLODDelegate = null;
        public static unsafe int Terrain_CUSTOM_Internal_GetHeightmapMaximumLOD (object self, Int32 terrainInstance)
        {
            if (Terrain_CUSTOM_Internal_GetHeightmapMaximumLODDelegate == null)
            {
                Terrain_CUSTOM_Internal_GetHeightmapMaximumLODDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2093], typeof(D_42_delegateType));
            }
            return Terrain_CUSTOM_Internal_GetHeightmapMaximumLODDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance);
        }

        static D_42_delegateType Terrain_CUSTOM_Internal_GetLightmapIndexDelegate = null;
        public static unsafe int Terrain_CUSTOM_Internal_GetLightmapIndex (object self, Int32 terrainInstance)
        {
            if (Terrain_CUSTOM_Internal_GetLightmapIndexDelegate == null)
            {
                Terrain_CUSTOM_Internal_GetLightmapIndexDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2094], typeof(D_42_delegateType));
            }
            return Terrain_CUSTOM_Internal_GetLightmapIndexDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance);
        }

        static D_42_delegateType Terrain_CUSTOM_Internal_GetLightmapSizeDelegate = null;
        public static unsafe int Terrain_CUSTOM_Internal_GetLightmapSize (object self, Int32 terrainInstance)
        {
            if (Terrain_CUSTOM_Internal_GetLightmapSizeDelegate == null)
            {
                Terrain_CUSTOM_Internal_GetLightmapSizeDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2095], typeof(D_42_delegateType));
            }
            return Terrain_CUSTOM_Internal_GetLightmapSizeDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance);
        }

        static D_42_delegateType Mesh_CUSTOM_GetTopologyDelegate = null;
        /// <summary>
        /// Bound to slot 2096. submesh is forwarded without a bounds check here.
        /// </summary>
        public static unsafe int Mesh_CUSTOM_GetTopology (object self, Int32 submesh)
        {
            if (Mesh_CUSTOM_GetTopologyDelegate == null)
            {
                Mesh_CUSTOM_GetTopologyDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2096], typeof(D_42_delegateType));
            }
            return Mesh_CUSTOM_GetTopologyDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, submesh);
        }

        static D_42_delegateType Mesh_CUSTOM_GetBlendShapeIndexDelegate = null;
        /// <summary>
        /// Same pinned-string pattern as the Animator name lookup, on slot 2097. A null
        /// blendShapeName yields a null pointer, so 0 is sent.
        /// </summary>
        public static unsafe int Mesh_CUSTOM_GetBlendShapeIndex (object self, string blendShapeName)
        {
            if (Mesh_CUSTOM_GetBlendShapeIndexDelegate == null)
            {
                Mesh_CUSTOM_GetBlendShapeIndexDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2097], typeof(D_42_delegateType));
            }
            fixed (char *_blendShapeName_from_lpstr_interop = blendShapeName)
            {
                return (Int32)Mesh_CUSTOM_GetBlendShapeIndexDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, (Int32)_blendShapeName_from_lpstr_interop);
            }
        }

        static D_42_delegateType GUIUtility_CUSTOM_GetControlIDDelegate = null;
        /// <summary>
        /// Object-free call on slot 2098: hint and focus reach the native function in that order.
        /// </summary>
        public static unsafe int GUIUtility_CUSTOM_GetControlID (Int32 hint, Int32 focus)
        {
            if (GUIUtility_CUSTOM_GetControlIDDelegate == null)
            {
                GUIUtility_CUSTOM_GetControlIDDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2098], typeof(D_42_delegateType));
            }
            return GUIUtility_CUSTOM_GetControlIDDelegate (hint, focus);
        }

        static D_42_delegateType ComputeShader_CUSTOM_FindKernelDelegate = null;
        /// <summary>
        /// Pins name and pairs it with self's m_CachedPtr for slot 2099. The returned int is passed
        /// back without interpretation.
        /// </summary>
        public static unsafe int ComputeShader_CUSTOM_FindKernel (object self, string name)
        {
            if (ComputeShader_CUSTOM_FindKernelDelegate == null)
            {
                ComputeShader_CUSTOM_FindKernelDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2099], typeof(D_42_delegateType));
            }
            fixed (char *_name_from_lpstr_interop = name)
            {
                return (Int32)ComputeShader_CUSTOM_FindKernelDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, (Int32)_name_from_lpstr_interop);
            }
        }

        static D_42_delegateType Random_CUSTOM_RandomRangeIntDelegate = null;
        /// <summary>
        /// min and max reach slot 2100 unchanged. Nothing here checks how they relate, so any
        /// ordering rule is left to the native function.
        /// </summary>
        public static unsafe int Random_CUSTOM_RandomRangeInt (Int32 min, Int32 max)
        {
            if (Random_CUSTOM_RandomRangeIntDelegate == null)
            {
                Random_CUSTOM_RandomRangeIntDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2100], typeof(D_42_delegateType));
            }
            return Random_CUSTOM_RandomRangeIntDelegate (min, max);
        }

        static D_42_delegateType PlayerPrefs_CUSTOM_GetIntDelegate = null;
        /// <summary>
        /// key is pinned as in the other string methods, but there is no object argument. The
        /// pointer goes first and defaultValue second to slot 2101.
        /// </summary>
        public static unsafe int PlayerPrefs_CUSTOM_GetInt (string key, Int32 defaultValue)
        {
            if (PlayerPrefs_CUSTOM_GetIntDelegate == null)
            {
                PlayerPrefs_CUSTOM_GetIntDelegate = (D_42_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2101], typeof(D_42_delegateType));
            }
            fixed (char *_key_from_lpstr_interop = key)
            {
                return (Int32)PlayerPrefs_CUSTOM_GetIntDelegate ((Int32)_key_from_lpstr_interop, defaultValue);
            }
        }

        static D_43_delegateType InteractiveCloth_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate = null;
        /// <summary>
        /// Void call to slot 2102 with five arguments in order: self's m_CachedPtr (0 for null),
        /// force, position, radius as a float, and mode. force and position are Int32 values passed
        /// through as is.
        /// </summary>
        public static unsafe void InteractiveCloth_CUSTOM_INTERNAL_CALL_AddForceAtPosition (object self, Int32 force, Int32 position, float radius, Int32 mode)
        {
            if (InteractiveCloth_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate == null)
            {
                InteractiveCloth_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate = (D_43_delegateType) Marshal.GetDelegateForFunctionPointer((System.IntPtr)funcPointers [2102], typeof(D_43_delegateType));
            }
            InteractiveCloth_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate ((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, force, position, radius, mode);
        }
    }
}
