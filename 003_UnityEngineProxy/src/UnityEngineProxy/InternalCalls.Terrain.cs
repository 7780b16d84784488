/*
 * Forwards a fixed set of calls to native functions whose addresses sit in a table reached through
 * funcPointers. There is one 8-byte slot per function, starting at byte offset 14760 and rising by
 * 8 for each method down to 15096, which gives 43 slots for 43 methods. Each method turns its slot
 * into a delegate on first use, keeps it in its own static field, and reuses it on every later
 * call, so the table must be filled before any of these methods runs. Before each call,
 * UnityEngine.Object arguments become their m_CachedPtr value, or 0 for a null reference. Strings
 * are pinned and passed as the int value of their character pointer.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

using Object = UnityEngine.Object;
#pragma warning disable 169
#pragma warning disable 649
#pragma warning disable 1591

namespace UnityEngineProxy
{
    public static partial class InternalCalls {
        /// <summary>
        /// Cache for the fifteen entry points that take one int and return an int. Each field stays
        /// null until its method's first call resolves it, and nothing in these methods resets it.
        /// A slot rewritten after that first call is therefore not picked up.
        /// </summary>
        static D_31_delegateType Application_CUSTOM_GetNumericUnityVersionDelegate;
        static D_31_delegateType Camera_Get_Custom_PropRenderingPathDelegate;
        static D_31_delegateType Camera_Get_Custom_PropActualRenderingPathDelegate;
        static D_31_delegateType Camera_Get_Custom_PropTransparencySortModeDelegate;
        static D_31_delegateType Camera_Get_Custom_PropCullingMaskDelegate;
        static D_31_delegateType Camera_Get_Custom_PropEventMaskDelegate;
        static D_31_delegateType Camera_Get_Custom_PropClearFlagsDelegate;
        static D_31_delegateType Camera_Get_Custom_PropDepthTextureModeDelegate;
        static D_31_delegateType Object_Get_Custom_PropHideFlagsDelegate;
        static D_31_delegateType Light_Get_Custom_PropTypeDelegate;
        static D_31_delegateType Light_Get_Custom_PropShadowsDelegate;
        static D_31_delegateType Light_Get_Custom_PropRenderModeDelegate;
        static D_31_delegateType Light_Get_Custom_PropCullingMaskDelegate;
        static D_31_delegateType Transform_Get_Custom_PropChildCountDelegate;
        static D_31_delegateType Transform_CUSTOM_GetChildCountDelegate;
        /// <summary>
        /// Cache for the twenty-eight entry points called with three arguments, starting at offset
        /// 14880 right after the last single-argument slot. The methods ignore any result, so these
        /// are used as plain commands.
        /// </summary>
        static D_32_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_AddForceDelegate;
        static D_32_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeForceDelegate;
        static D_32_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_AddTorqueDelegate;
        static D_32_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeTorqueDelegate;
        static D_32_delegateType Rigidbody2D_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate;
        static D_32_delegateType Microphone_CUSTOM_GetDeviceCapsDelegate;
        static D_32_delegateType AnimatorOverrideController_CUSTOM_Internal_SetClipByNameDelegate;
        static D_32_delegateType AnimatorOverrideController_CUSTOM_Internal_SetClipDelegate;
        static D_32_delegateType Animator_CUSTOM_INTERNAL_CALL_SetIKPositionDelegate;
        static D_32_delegateType Animator_CUSTOM_INTERNAL_CALL_SetIKRotationDelegate;
        static D_32_delegateType Animator_CUSTOM_SetIntegerStringDelegate;
        static D_32_delegateType Animator_CUSTOM_SetIntegerIDDelegate;
        static D_32_delegateType TerrainData_CUSTOM_SetDetailResolutionDelegate;
        static D_32_delegateType Terrain_CUSTOM_SetEditorRenderFlagsDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_SetTerrainDataDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_SetTreeMaximumFullLODCountDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_SetHeightmapMaximumLODDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_SetLightmapIndexDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_SetLightmapSizeDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_SetMaterialTemplateDelegate;
        static D_32_delegateType Terrain_CUSTOM_INTERNAL_CALL_Internal_AddTreeInstanceDelegate;
        static D_32_delegateType Terrain_CUSTOM_Internal_OnTerrainChangedDelegate;
        static D_32_delegateType Cursor_CUSTOM_INTERNAL_CALL_SetCursorDelegate;
        static D_32_delegateType Renderer_CUSTOM_SetSubsetIndexDelegate;
        static D_32_delegateType LineRenderer_CUSTOM_INTERNAL_CALL_SetColorsDelegate;
        static D_32_delegateType LineRenderer_CUSTOM_INTERNAL_CALL_SetPositionDelegate;
        static D_32_delegateType Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow2Delegate;
        static D_32_delegateType Graphics_CUSTOM_DrawProceduralDelegate;

        /// <summary>
        /// Returns the native function's int result for the given version string. The string is
        /// handed over as a pinned pointer, not as a managed object.
        /// </summary>
        public static unsafe int Application_CUSTOM_GetNumericUnityVersion (string version) {
            // The same lazy pattern appears in every method. Offset 14760 divided by the 8-byte
            // slot size is slot 1845 of the table. Eight bytes are read there as a long, wrapped
            // in an IntPtr and converted to a delegate. A zero slot makes
            // GetDelegateForFunctionPointer throw instead of caching anything.
            if (Application_CUSTOM_GetNumericUnityVersionDelegate == null)
                Application_CUSTOM_GetNumericUnityVersionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14760)), typeof(D_31_delegateType));

            // The fixed statement keeps the string from being moved by the garbage collector while
            // native code reads it. The pointer is only valid inside this statement, so the callee
            // must not keep it. A null string yields a null pointer, and 0 is passed.
            fixed (char* vp_version = version)
                return Application_CUSTOM_GetNumericUnityVersionDelegate((int)vp_version);
        }
        
        /// <summary>
        /// Reads the slot at 14768, one past the version entry, and returns the result for self's
        /// cached handle.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropRenderingPath (object self) {
            if (Camera_Get_Custom_PropRenderingPathDelegate == null)
                Camera_Get_Custom_PropRenderingPathDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14768)), typeof(D_31_delegateType));

            // Because self is typed object, the null test is a plain reference check and not
            // Unity's overloaded equality. A destroyed but still referenced object therefore still
            // passes its m_CachedPtr. An argument that is not a UnityEngine.Object throws
            // InvalidCastException at the cast.
            return Camera_Get_Custom_PropRenderingPathDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Same shape as the rendering-path getter, but bound to the next slot at 14776. Swapping
        /// the offsets of neighbouring getters would silently return the other property's value.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropActualRenderingPath (object self) {
            if (Camera_Get_Custom_PropActualRenderingPathDelegate == null)
                Camera_Get_Custom_PropActualRenderingPathDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14776)), typeof(D_31_delegateType));

            return Camera_Get_Custom_PropActualRenderingPathDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14784. A null self sends 0, and what the native side returns for that is
        /// up to it.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropTransparencySortMode (object self) {
            if (Camera_Get_Custom_PropTransparencySortModeDelegate == null)
                Camera_Get_Custom_PropTransparencySortModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14784)), typeof(D_31_delegateType));

            return Camera_Get_Custom_PropTransparencySortModeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Returns the int from slot 14792 for self's handle. The int is returned exactly as the
        /// native side produces it, with no masking or conversion.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropCullingMask (object self) {
            if (Camera_Get_Custom_PropCullingMaskDelegate == null)
                Camera_Get_Custom_PropCullingMaskDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14792)), typeof(D_31_delegateType));

            return Camera_Get_Custom_PropCullingMaskDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14800, the slot after the camera culling mask. Only self is converted
        /// before the call.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropEventMask (object self) {
            if (Camera_Get_Custom_PropEventMaskDelegate == null)
                Camera_Get_Custom_PropEventMaskDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14800)), typeof(D_31_delegateType));

            return Camera_Get_Custom_PropEventMaskDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14808. The int returned is whatever the native function yields, with no
        /// check here.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropClearFlags (object self) {
            if (Camera_Get_Custom_PropClearFlagsDelegate == null)
                Camera_Get_Custom_PropClearFlagsDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14808)), typeof(D_31_delegateType));

            return Camera_Get_Custom_PropClearFlagsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14816, the last of the seven consecutive camera slots starting at 14768.
        /// </summary>
        public static unsafe int Camera_Get_Custom_PropDepthTextureMode (object self) {
            if (Camera_Get_Custom_PropDepthTextureModeDelegate == null)
                Camera_Get_Custom_PropDepthTextureModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14816)), typeof(D_31_delegateType));

            return Camera_Get_Custom_PropDepthTextureModeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14824. The argument is cast to UnityEngine.Object directly, so any Unity
        /// object type is accepted, not just cameras.
        /// </summary>
        public static unsafe int Object_Get_Custom_PropHideFlags (object self) {
            if (Object_Get_Custom_PropHideFlagsDelegate == null)
                Object_Get_Custom_PropHideFlagsDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14824)), typeof(D_31_delegateType));

            return Object_Get_Custom_PropHideFlagsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14832, the first of four consecutive light slots that run up to 14856.
        /// </summary>
        public static unsafe int Light_Get_Custom_PropType (object self) {
            if (Light_Get_Custom_PropTypeDelegate == null)
                Light_Get_Custom_PropTypeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14832)), typeof(D_31_delegateType));

            return Light_Get_Custom_PropTypeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14840. A null self sends 0 exactly as the other getters do.
        /// </summary>
        public static unsafe int Light_Get_Custom_PropShadows (object self) {
            if (Light_Get_Custom_PropShadowsDelegate == null)
                Light_Get_Custom_PropShadowsDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14840)), typeof(D_31_delegateType));

            return Light_Get_Custom_PropShadowsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14848. The result is returned unchanged as an int.
        /// </summary>
        public static unsafe int Light_Get_Custom_PropRenderMode (object self) {
            if (Light_Get_Custom_PropRenderModeDelegate == null)
                Light_Get_Custom_PropRenderModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14848)), typeof(D_31_delegateType));

            return Light_Get_Custom_PropRenderModeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14856. Its shape matches the camera culling-mask getter, but it reads a
        /// separate slot, so the two are not interchangeable.
        /// </summary>
        public static unsafe int Light_Get_Custom_PropCullingMask (object self) {
            if (Light_Get_Custom_PropCullingMaskDelegate == null)
                Light_Get_Custom_PropCullingMaskDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14856)), typeof(D_31_delegateType));

            return Light_Get_Custom_PropCullingMaskDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14864. The child count comes straight from the native result, so a null
        /// self returns whatever the callee yields for handle 0.
        /// </summary>
        public static unsafe int Transform_Get_Custom_PropChildCount (object self) {
            if (Transform_Get_Custom_PropChildCountDelegate == null)
                Transform_Get_Custom_PropChildCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14864)), typeof(D_31_delegateType));

            return Transform_Get_Custom_PropChildCountDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14872, the last single-argument slot. Its body matches the getter above,
        /// apart from the slot it reads.
        /// </summary>
        public static unsafe int Transform_CUSTOM_GetChildCount (object self) {
            if (Transform_CUSTOM_GetChildCountDelegate == null)
                Transform_CUSTOM_GetChildCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14872)), typeof(D_31_delegateType));

            return Transform_CUSTOM_GetChildCountDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// First method using the three-argument delegate, at offset 14880. force and mode are ints
        /// forwarded unchanged, and only self is converted to a handle.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_AddForce (object self, int force, int mode) {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_AddForceDelegate == null)
                Rigidbody_CUSTOM_INTERNAL_CALL_AddForceDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14880)), typeof(D_32_delegateType));

            Rigidbody_CUSTOM_INTERNAL_CALL_AddForceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, force, mode);
        }
        
        /// <summary>
        /// Bound to offset 14888. The argument layout is the same as AddForce: handle, then two
        /// ints passed through.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeForce (object self, int force, int mode) {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeForceDelegate == null)
                Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeForceDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14888)), typeof(D_32_delegateType));

            Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeForceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, force, mode);
        }
        
        /// <summary>
        /// Bound to offset 14896. torque and mode travel unchanged after self's handle.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_AddTorque (object self, int torque, int mode) {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_AddTorqueDelegate == null)
                Rigidbody_CUSTOM_INTERNAL_CALL_AddTorqueDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14896)), typeof(D_32_delegateType));

            Rigidbody_CUSTOM_INTERNAL_CALL_AddTorqueDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, torque, mode);
        }
        
        /// <summary>
        /// Bound to offset 14904, the last of four consecutive rigidbody slots.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeTorque (object self, int torque, int mode) {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeTorqueDelegate == null)
                Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeTorqueDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14904)), typeof(D_32_delegateType));

            Rigidbody_CUSTOM_INTERNAL_CALL_AddRelativeTorqueDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, torque, mode);
        }
        
        /// <summary>
        /// Bound to offset 14912. The second and third arguments are passed raw after self's
        /// handle, in the order given.
        /// </summary>
        public static unsafe void Rigidbody2D_CUSTOM_INTERNAL_CALL_AddForceAtPosition (object self, int force, int position) {
            if (Rigidbody2D_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate == null)
                Rigidbody2D_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14912)), typeof(D_32_delegateType));

            Rigidbody2D_CUSTOM_INTERNAL_CALL_AddForceAtPositionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, force, position);
        }
        
        /// <summary>
        /// Bound to offset 14920. This method has no object argument: the first delegate argument
        /// is the pinned device-name pointer, not a handle.
        /// </summary>
        public static unsafe void Microphone_CUSTOM_GetDeviceCaps (string deviceName, int minFreq, int maxFreq) {
            if (Microphone_CUSTOM_GetDeviceCapsDelegate == null)
                Microphone_CUSTOM_GetDeviceCapsDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14920)), typeof(D_32_delegateType));

            // The name stays pinned only while this block runs. A null name passes 0 as the first
            // argument.
            fixed (char* vp_deviceName = deviceName) {
                // minFreq and maxFreq go out by value, exactly as the caller supplied them.
                Microphone_CUSTOM_GetDeviceCapsDelegate((int)vp_deviceName, minFreq, maxFreq);
            }
        }
        
        /// <summary>
        /// Bound to offset 14928. The three arguments are built independently: self's handle, the
        /// pinned name pointer and clip's handle. Either object may be null and becomes 0 on its
        /// own.
        /// </summary>
        public static unsafe void AnimatorOverrideController_CUSTOM_Internal_SetClipByName (object self, string name, object clip) {
            if (AnimatorOverrideController_CUSTOM_Internal_SetClipByNameDelegate == null)
                AnimatorOverrideController_CUSTOM_Internal_SetClipByNameDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14928)), typeof(D_32_delegateType));

            // The name pointer is taken inside the pinned block so it stays valid for the whole
            // native call.
            fixed (char* vp_name = name) {
                AnimatorOverrideController_CUSTOM_Internal_SetClipByNameDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, (int)vp_name, clip != null ? ((UnityEngine.Object)clip).m_CachedPtr : 0);
            }
        }
        
        /// <summary>
        /// Bound to offset 14936. All three delegate arguments are handles, each 0 when its own
        /// reference is null, so a null override clip can be sent alongside a valid original.
        /// </summary>
        public static unsafe void AnimatorOverrideController_CUSTOM_Internal_SetClip (object self, object originalClip, object overrideClip) {
            if (AnimatorOverrideController_CUSTOM_Internal_SetClipDelegate == null)
                AnimatorOverrideController_CUSTOM_Internal_SetClipDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14936)), typeof(D_32_delegateType));

            AnimatorOverrideController_CUSTOM_Internal_SetClipDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, originalClip != null ? ((UnityEngine.Object)originalClip).m_CachedPtr : 0, overrideClip != null ? ((UnityEngine.Object)overrideClip).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 14944. goal and goalPosition are forwarded as plain ints after self's
        /// handle.
        /// </summary>
        public static unsafe void Animator_CUSTOM_INTERNAL_CALL_SetIKPosition (object self, int goal, int goalPosition) {
            if (Animator_CUSTOM_INTERNAL_CALL_SetIKPositionDelegate == null)
                Animator_CUSTOM_INTERNAL_CALL_SetIKPositionDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14944)), typeof(D_32_delegateType));

            Animator_CUSTOM_INTERNAL_CALL_SetIKPositionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, goal, goalPosition);
        }
        
        /// <summary>
        /// Bound to offset 14952, the slot right after SetIKPosition. The argument layout matches,
        /// with goalRotation as the third argument.
        /// </summary>
        public static unsafe void Animator_CUSTOM_INTERNAL_CALL_SetIKRotation (object self, int goal, int goalRotation) {
            if (Animator_CUSTOM_INTERNAL_CALL_SetIKRotationDelegate == null)
                Animator_CUSTOM_INTERNAL_CALL_SetIKRotationDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14952)), typeof(D_32_delegateType));

            Animator_CUSTOM_INTERNAL_CALL_SetIKRotationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, goal, goalRotation);
        }
        
        /// <summary>
        /// Bound to offset 14960. The parameter is chosen by name: the name is pinned and its
        /// pointer passed between self's handle and the value.
        /// </summary>
        public static unsafe void Animator_CUSTOM_SetIntegerString (object self, string name, int paramValue) {
            if (Animator_CUSTOM_SetIntegerStringDelegate == null)
                Animator_CUSTOM_SetIntegerStringDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14960)), typeof(D_32_delegateType));

            fixed (char* vp_name = name) {
                Animator_CUSTOM_SetIntegerStringDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, (int)vp_name, paramValue);
            }
        }
        
        /// <summary>
        /// Bound to offset 14968. This is the same operation as the string variant, but the
        /// parameter is chosen by an int id passed by value, so no pinning is needed.
        /// </summary>
        public static unsafe void Animator_CUSTOM_SetIntegerID (object self, int id, int paramValue) {
            if (Animator_CUSTOM_SetIntegerIDDelegate == null)
                Animator_CUSTOM_SetIntegerIDDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14968)), typeof(D_32_delegateType));

            Animator_CUSTOM_SetIntegerIDDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, id, paramValue);
        }
        
        /// <summary>
        /// Bound to offset 14976. detailResolution and resolutionPerPatch go through unchanged,
        /// with no range check on this side.
        /// </summary>
        public static unsafe void TerrainData_CUSTOM_SetDetailResolution (object self, int detailResolution, int resolutionPerPatch) {
            if (TerrainData_CUSTOM_SetDetailResolutionDelegate == null)
                TerrainData_CUSTOM_SetDetailResolutionDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14976)), typeof(D_32_delegateType));

            TerrainData_CUSTOM_SetDetailResolutionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, detailResolution, resolutionPerPatch);
        }
        
        /// <summary>
        /// Bound to offset 14984, the first of eight consecutive terrain slots running up to 15048.
        /// Each of them passes terrainInstance as a plain int right after self's handle.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_SetEditorRenderFlags (object self, int terrainInstance, int flags) {
            if (Terrain_CUSTOM_SetEditorRenderFlagsDelegate == null)
                Terrain_CUSTOM_SetEditorRenderFlagsDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14984)), typeof(D_32_delegateType));

            Terrain_CUSTOM_SetEditorRenderFlagsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, flags);
        }
        
        /// <summary>
        /// Bound to offset 14992. Unlike most terrain setters, the value is an object and is
        /// converted to its handle, or to 0 when null.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_SetTerrainData (object self, int terrainInstance, object paramValue) {
            if (Terrain_CUSTOM_Internal_SetTerrainDataDelegate == null)
                Terrain_CUSTOM_Internal_SetTerrainDataDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 14992)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_SetTerrainDataDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 15000. paramValue is forwarded as an int with no conversion.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_SetTreeMaximumFullLODCount (object self, int terrainInstance, int paramValue) {
            if (Terrain_CUSTOM_Internal_SetTreeMaximumFullLODCountDelegate == null)
                Terrain_CUSTOM_Internal_SetTreeMaximumFullLODCountDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15000)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_SetTreeMaximumFullLODCountDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, paramValue);
        }
        
        /// <summary>
        /// Bound to offset 15008. Its layout matches the tree LOD setter: handle, instance, value.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_SetHeightmapMaximumLOD (object self, int terrainInstance, int paramValue) {
            if (Terrain_CUSTOM_Internal_SetHeightmapMaximumLODDelegate == null)
                Terrain_CUSTOM_Internal_SetHeightmapMaximumLODDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15008)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_SetHeightmapMaximumLODDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, paramValue);
        }
        
        /// <summary>
        /// Bound to offset 15016. The lightmap index is passed through as given, including negative
        /// values.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_SetLightmapIndex (object self, int terrainInstance, int paramValue) {
            if (Terrain_CUSTOM_Internal_SetLightmapIndexDelegate == null)
                Terrain_CUSTOM_Internal_SetLightmapIndexDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15016)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_SetLightmapIndexDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, paramValue);
        }
        
        /// <summary>
        /// Bound to offset 15024, the slot after the lightmap index. The arguments are the same
        /// three.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_SetLightmapSize (object self, int terrainInstance, int paramValue) {
            if (Terrain_CUSTOM_Internal_SetLightmapSizeDelegate == null)
                Terrain_CUSTOM_Internal_SetLightmapSizeDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15024)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_SetLightmapSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, paramValue);
        }
        
        /// <summary>
        /// Bound to offset 15032. Like SetTerrainData, the third argument is an object reduced to
        /// its handle, with 0 standing for a null material.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_SetMaterialTemplate (object self, int terrainInstance, object paramValue) {
            if (Terrain_CUSTOM_Internal_SetMaterialTemplateDelegate == null)
                Terrain_CUSTOM_Internal_SetMaterialTemplateDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15032)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_SetMaterialTemplateDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, paramValue != null ? ((UnityEngine.Object)paramValue).m_CachedPtr : 0);
        }
        
        /// <summary>
        /// Bound to offset 15040. instance is an int here, not an object, so it is forwarded
        /// without any handle conversion.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_INTERNAL_CALL_Internal_AddTreeInstance (object self, int terrainInstance, int instance) {
            if (Terrain_CUSTOM_INTERNAL_CALL_Internal_AddTreeInstanceDelegate == null)
                Terrain_CUSTOM_INTERNAL_CALL_Internal_AddTreeInstanceDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15040)), typeof(D_32_delegateType));

            Terrain_CUSTOM_INTERNAL_CALL_Internal_AddTreeInstanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, instance);
        }
        
        /// <summary>
        /// Bound to offset 15048, the last terrain slot. flags is passed unchanged after self's
        /// handle and terrainInstance.
        /// </summary>
        public static unsafe void Terrain_CUSTOM_Internal_OnTerrainChanged (object self, int terrainInstance, int flags) {
            if (Terrain_CUSTOM_Internal_OnTerrainChangedDelegate == null)
                Terrain_CUSTOM_Internal_OnTerrainChangedDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15048)), typeof(D_32_delegateType));

            Terrain_CUSTOM_Internal_OnTerrainChangedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, terrainInstance, flags);
        }
        
        /// <summary>
        /// Bound to offset 15056. There is no self: the texture's handle is the first argument, so
        /// a null texture sends 0, followed by hotspot and cursorMode as ints.
        /// </summary>
        public static unsafe void Cursor_CUSTOM_INTERNAL_CALL_SetCursor (object texture, int hotspot, int cursorMode) {
            if (Cursor_CUSTOM_INTERNAL_CALL_SetCursorDelegate == null)
                Cursor_CUSTOM_INTERNAL_CALL_SetCursorDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15056)), typeof(D_32_delegateType));

            Cursor_CUSTOM_INTERNAL_CALL_SetCursorDelegate(texture != null ? ((UnityEngine.Object)texture).m_CachedPtr : 0, hotspot, cursorMode);
        }
        
        /// <summary>
        /// Bound to offset 15064. index and subSetIndexForMaterial are forwarded in that order
        /// after self's handle.
        /// </summary>
        public static unsafe void Renderer_CUSTOM_SetSubsetIndex (object self, int index, int subSetIndexForMaterial) {
            if (Renderer_CUSTOM_SetSubsetIndexDelegate == null)
                Renderer_CUSTOM_SetSubsetIndexDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15064)), typeof(D_32_delegateType));

            Renderer_CUSTOM_SetSubsetIndexDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, index, subSetIndexForMaterial);
        }
        
        /// <summary>
        /// Bound to offset 15072. start and end are ints passed unchanged, in the order given.
        /// </summary>
        public static unsafe void LineRenderer_CUSTOM_INTERNAL_CALL_SetColors (object self, int start, int end) {
            if (LineRenderer_CUSTOM_INTERNAL_CALL_SetColorsDelegate == null)
                LineRenderer_CUSTOM_INTERNAL_CALL_SetColorsDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15072)), typeof(D_32_delegateType));

            LineRenderer_CUSTOM_INTERNAL_CALL_SetColorsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, start, end);
        }
        
        /// <summary>
        /// Bound to offset 15080. index and position follow self's handle, and the index is not
        /// checked here.
        /// </summary>
        public static unsafe void LineRenderer_CUSTOM_INTERNAL_CALL_SetPosition (object self, int index, int position) {
            if (LineRenderer_CUSTOM_INTERNAL_CALL_SetPositionDelegate == null)
                LineRenderer_CUSTOM_INTERNAL_CALL_SetPositionDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15080)), typeof(D_32_delegateType));

            LineRenderer_CUSTOM_INTERNAL_CALL_SetPositionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, index, position);
        }
        
        /// <summary>
        /// Bound to offset 15088. The mesh's handle leads, and matrix and materialIndex follow as
        /// ints. A null mesh sends 0.
        /// </summary>
        public static unsafe void Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow2 (object mesh, int matrix, int materialIndex) {
            if (Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow2Delegate == null)
                Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow2Delegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15088)), typeof(D_32_delegateType));

            Graphics_CUSTOM_INTERNAL_CALL_Internal_DrawMeshNow2Delegate(mesh != null ? ((UnityEngine.Object)mesh).m_CachedPtr : 0, matrix, materialIndex);
        }
        
        /// <summary>
        /// Bound to offset 15096, the last slot: (15096 - 14760) / 8 = 42, making it the 43rd. No
        /// object is involved, so all three ints go to the native function exactly as received.
        /// </summary>
        public static unsafe void Graphics_CUSTOM_DrawProcedural (int topology, int vertexCount, int instanceCount) {
            if (Graphics_CUSTOM_DrawProceduralDelegate == null)
                Graphics_CUSTOM_DrawProceduralDelegate = (D_32_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(long)funcPointers + 15096)), typeof(D_32_delegateType));

            Graphics_CUSTOM_DrawProceduralDelegate(topology, vertexCount, instanceCount);
        }
    }
}
