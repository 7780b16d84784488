/*
 * Binds native functions on demand and forwards calls to them, with one static wrapper per
 * function. Each wrapper reads a 64-bit function address from a table at funcPointers plus its own
 * byte offset. On first use it turns that address into a D_26_delegateType with
 * Marshal.GetDelegateForFunctionPointer and stores the delegate in its matching static field;
 * later calls reuse the stored delegate. Every call passes exactly two values: engine objects
 * become their m_CachedPtr (0 for null), strings are pinned and passed as a char pointer cast to
 * int, and ints pass through unchanged. funcPointers must already point at a readable table before
 * any wrapper's first call, since that call dereferences it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy {
    public static partial class InternalCalls {
        /// <summary>
        /// Holds the delegate for the entry at byte offset 7352 and stays null until
        /// RenderTexture_CUSTOM_SetGlobalShaderProperty first runs. Every field in this list works
        /// the same way, one per wrapper. Because all of them share the single type
        /// D_26_delegateType, every call site passes exactly two arguments.
        /// </summary>
        static D_26_delegateType RenderTexture_CUSTOM_SetGlobalShaderPropertyDelegate;
        static D_26_delegateType RenderTexture_CUSTOM_Internal_GetTexelOffsetDelegate;
        static D_26_delegateType LODGroup_CUSTOM_INTERNAL_get_localReferencePointDelegate;
        static D_26_delegateType LODGroup_CUSTOM_INTERNAL_set_localReferencePointDelegate;
        static D_26_delegateType LODGroup_CUSTOM_ForceLODDelegate;
        static D_26_delegateType GUILayoutUtility_CUSTOM_INTERNAL_CALL_Internal_MoveWindowDelegate;
        static D_26_delegateType Gizmos_CUSTOM_INTERNAL_CALL_DrawLineDelegate;
        static D_26_delegateType Gizmos_CUSTOM_INTERNAL_CALL_DrawWireCubeDelegate;
        static D_26_delegateType Gizmos_CUSTOM_INTERNAL_CALL_DrawCubeDelegate;
        static D_26_delegateType Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize2Delegate;
        static D_26_delegateType ParticleSystem_CUSTOM_INTERNAL_get_startColorDelegate;
        static D_26_delegateType ParticleSystem_CUSTOM_INTERNAL_set_startColorDelegate;
        static D_26_delegateType ParticleSystem_Set_Custom_PropMaxParticlesDelegate;
        static D_26_delegateType ParticleSystem_Set_Custom_PropSimulationSpaceDelegate;
        static D_26_delegateType ParticleSystem_CUSTOM_INTERNAL_CALL_EmitDelegate;
        static D_26_delegateType ParticleSystem_CUSTOM_Internal_EmitDelegate;
        static D_26_delegateType ParticleSystemRenderer_Set_Custom_PropRenderModeDelegate;
        static D_26_delegateType ParticleSystemRenderer_Set_Custom_PropMeshDelegate;
        static D_26_delegateType Shader_Set_Custom_PropMaximumLODDelegate;
        static D_26_delegateType Shader_CUSTOM_INTERNAL_CALL_SetGlobalColorDelegate;
        static D_26_delegateType Shader_CUSTOM_SetGlobalTextureDelegate;
        static D_26_delegateType Shader_CUSTOM_INTERNAL_CALL_SetGlobalMatrixDelegate;
        static D_26_delegateType Shader_CUSTOM_SetGlobalTexGenModeDelegate;
        static D_26_delegateType Material_Set_Custom_PropShaderDelegate;
        static D_26_delegateType Material_Set_Custom_PropRenderQueueDelegate;
        static D_26_delegateType Material_CUSTOM_CopyPropertiesFromMaterialDelegate;
        static D_26_delegateType Material_CUSTOM_EnableKeywordDelegate;
        static D_26_delegateType Material_CUSTOM_DisableKeywordDelegate;
        static D_26_delegateType SpriteRenderer_CUSTOM_SetSprite_INTERNALDelegate;
        static D_26_delegateType SpriteRenderer_CUSTOM_INTERNAL_get_colorDelegate;
        static D_26_delegateType SpriteRenderer_CUSTOM_INTERNAL_set_colorDelegate;
        static D_26_delegateType Application_CUSTOM_CaptureScreenshotDelegate;
        static D_26_delegateType Camera_Set_Custom_PropRenderingPathDelegate;
        static D_26_delegateType Camera_Set_Custom_PropTransparencySortModeDelegate;
        static D_26_delegateType Camera_Set_Custom_PropCullingMaskDelegate;
        static D_26_delegateType Camera_Set_Custom_PropEventMaskDelegate;
        static D_26_delegateType Camera_CUSTOM_INTERNAL_get_backgroundColorDelegate;
        static D_26_delegateType Camera_CUSTOM_INTERNAL_set_backgroundColorDelegate;
        static D_26_delegateType Camera_CUSTOM_INTERNAL_get_rectDelegate;
        static D_26_delegateType Camera_CUSTOM_INTERNAL_set_rectDelegate;
        static D_26_delegateType Camera_CUSTOM_INTERNAL_get_pixelRectDelegate;
        static D_26_delegateType Camera_CUSTOM_INTERNAL_set_pixelRectDelegate;
        static D_26_delegateType Camera_Set_Custom_PropTargetTextureDelegate;
        /// <summary>
        /// The last cached delegate, bound from offset 7704. Binding any one field leaves all the
        /// others null, so each wrapper pays the lookup cost only on its own first call.
        /// </summary>
        static D_26_delegateType Camera_CUSTOM_INTERNAL_get_cameraToWorldMatrixDelegate;

        /// <summary>
        /// Sends the texture's native pointer and a pointer to the pinned property name, in that
        /// order.
        /// </summary>
        public static unsafe void RenderTexture_CUSTOM_SetGlobalShaderProperty(object self, string propertyName) {
            // The null check makes the lookup lazy. The table entry is read only once, so a change
            // to that entry after the first call is never seen by this wrapper.
            if(RenderTexture_CUSTOM_SetGlobalShaderPropertyDelegate==null) {
                // funcPointers is treated as an unsigned 64-bit address. Adding 7352 gives a byte
                // offset, and the 8 bytes there are read as the function address. If the entry is
                // zero, GetDelegateForFunctionPointer throws instead of returning a delegate, and
                // the field stays null.
                RenderTexture_CUSTOM_SetGlobalShaderPropertyDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7352UL)), typeof(D_26_delegateType));
            }
            // fixed pins propertyName so the garbage collector cannot move its characters while
            // native code reads them. The pointer is valid only inside this block, so the native
            // side must not keep it after returning. A null string gives a null pointer, so 0 is
            // sent.
            fixed(char* param2 = propertyName) {
                // self is cast to UnityEngine.Object before m_CachedPtr is read. A non-null
                // argument of any other type therefore throws InvalidCastException before the
                // native function is reached, while null skips the cast and sends 0.
                RenderTexture_CUSTOM_SetGlobalShaderPropertyDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)param2);
            }
        }

        /// <summary>
        /// Forwards the texture pointer together with the int named output. The wrapper returns
        /// void, so nothing the native function produces comes back through this method's return
        /// value.
        /// </summary>
        public static unsafe void RenderTexture_CUSTOM_Internal_GetTexelOffset(object tex, int output) {
            if(RenderTexture_CUSTOM_Internal_GetTexelOffsetDelegate==null) {
                // Table entries sit 8 bytes apart, matching the Int64 read. This entry at 7360 is
                // the one directly after 7352, and the rest of the file keeps stepping by 8 up to
                // 7704.
                RenderTexture_CUSTOM_Internal_GetTexelOffsetDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7360UL)), typeof(D_26_delegateType));
            }
            RenderTexture_CUSTOM_Internal_GetTexelOffsetDelegate((tex==null) ? 0 : ((UnityEngine.Object)tex).m_CachedPtr, (int)output);
        }

        /// <summary>
        /// Getter half of a pair with the setter below. Both send the LODGroup pointer and an int,
        /// but they use separate offsets (7368 and 7376) and separate cached delegates.
        /// </summary>
        public static unsafe void LODGroup_CUSTOM_INTERNAL_get_localReferencePoint(object self, int paramValue) {
            if(LODGroup_CUSTOM_INTERNAL_get_localReferencePointDelegate==null) {
                LODGroup_CUSTOM_INTERNAL_get_localReferencePointDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7368UL)), typeof(D_26_delegateType));
            }
            LODGroup_CUSTOM_INTERNAL_get_localReferencePointDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Same two arguments as the getter above but bound from 7376. Giving it the getter's
        /// offset would call the other function with no error, because both share one delegate
        /// type.
        /// </summary>
        public static unsafe void LODGroup_CUSTOM_INTERNAL_set_localReferencePoint(object self, int paramValue) {
            if(LODGroup_CUSTOM_INTERNAL_set_localReferencePointDelegate==null) {
                LODGroup_CUSTOM_INTERNAL_set_localReferencePointDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7376UL)), typeof(D_26_delegateType));
            }
            LODGroup_CUSTOM_INTERNAL_set_localReferencePointDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// index is forwarded without a range check. Any int, including a negative one, reaches
        /// native code unchanged.
        /// </summary>
        public static unsafe void LODGroup_CUSTOM_ForceLOD(object self, int index) {
            if(LODGroup_CUSTOM_ForceLODDelegate==null) {
                LODGroup_CUSTOM_ForceLODDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7384UL)), typeof(D_26_delegateType));
            }
            LODGroup_CUSTOM_ForceLODDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)index);
        }

        /// <summary>
        /// A static call with no engine object, so there is no null test or cast. Both ints go
        /// through as given, windowID first.
        /// </summary>
        public static unsafe void GUILayoutUtility_CUSTOM_INTERNAL_CALL_Internal_MoveWindow(int windowID, int r) {
            if(GUILayoutUtility_CUSTOM_INTERNAL_CALL_Internal_MoveWindowDelegate==null) {
                GUILayoutUtility_CUSTOM_INTERNAL_CALL_Internal_MoveWindowDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7392UL)), typeof(D_26_delegateType));
            }
            // The (int) casts on values that are already int change nothing. They only keep every
            // call in the file in the same two-int shape.
            GUILayoutUtility_CUSTOM_INTERNAL_CALL_Internal_MoveWindowDelegate((int)windowID, (int)r);
        }

        /// <summary>
        /// Like the other static wrappers, the two ints are passed in parameter order: from first,
        /// then to.
        /// </summary>
        public static unsafe void Gizmos_CUSTOM_INTERNAL_CALL_DrawLine(int from, int to) {
            if(Gizmos_CUSTOM_INTERNAL_CALL_DrawLineDelegate==null) {
                Gizmos_CUSTOM_INTERNAL_CALL_DrawLineDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7400UL)), typeof(D_26_delegateType));
            }
            Gizmos_CUSTOM_INTERNAL_CALL_DrawLineDelegate((int)from, (int)to);
        }

        /// <summary>
        /// DrawWireCube and DrawCube below have identical parameters and differ only in their
        /// offsets, 7408 and 7416. These offsets are the only thing that selects which native
        /// function runs.
        /// </summary>
        public static unsafe void Gizmos_CUSTOM_INTERNAL_CALL_DrawWireCube(int center, int size) {
            if(Gizmos_CUSTOM_INTERNAL_CALL_DrawWireCubeDelegate==null) {
                Gizmos_CUSTOM_INTERNAL_CALL_DrawWireCubeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7408UL)), typeof(D_26_delegateType));
            }
            Gizmos_CUSTOM_INTERNAL_CALL_DrawWireCubeDelegate((int)center, (int)size);
        }

        /// <summary>
        /// Bound from 7416, the slot right after the wire-cube call. center comes first, then size.
        /// </summary>
        public static unsafe void Gizmos_CUSTOM_INTERNAL_CALL_DrawCube(int center, int size) {
            if(Gizmos_CUSTOM_INTERNAL_CALL_DrawCubeDelegate==null) {
                Gizmos_CUSTOM_INTERNAL_CALL_DrawCubeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7416UL)), typeof(D_26_delegateType));
            }
            Gizmos_CUSTOM_INTERNAL_CALL_DrawCubeDelegate((int)center, (int)size);
        }

        /// <summary>
        /// Two plain ints are passed with no object lookup. The method is void, so a caller sees
        /// only whatever effect the native call has on the values it was given.
        /// </summary>
        public static unsafe void Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize2(int a, int b) {
            if(Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize2Delegate==null) {
                Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize2Delegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7424UL)), typeof(D_26_delegateType));
            }
            Vector3_CUSTOM_INTERNAL_CALL_Internal_OrthoNormalize2Delegate((int)a, (int)b);
        }

        /// <summary>
        /// Sends the particle system pointer and paramValue. A null system sends 0 rather than
        /// throwing here, so a null-instance check would have to happen in native code.
        /// </summary>
        public static unsafe void ParticleSystem_CUSTOM_INTERNAL_get_startColor(object self, int paramValue) {
            if(ParticleSystem_CUSTOM_INTERNAL_get_startColorDelegate==null) {
                ParticleSystem_CUSTOM_INTERNAL_get_startColorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7432UL)), typeof(D_26_delegateType));
            }
            ParticleSystem_CUSTOM_INTERNAL_get_startColorDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Setter counterpart bound from 7440. Apart from the offset and its own cached field, its
        /// body matches the getter.
        /// </summary>
        public static unsafe void ParticleSystem_CUSTOM_INTERNAL_set_startColor(object self, int paramValue) {
            if(ParticleSystem_CUSTOM_INTERNAL_set_startColorDelegate==null) {
                ParticleSystem_CUSTOM_INTERNAL_set_startColorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7440UL)), typeof(D_26_delegateType));
            }
            ParticleSystem_CUSTOM_INTERNAL_set_startColorDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// The maximum is forwarded exactly as received. This wrapper does no clamping, so 0 or a
        /// negative count is passed straight through.
        /// </summary>
        public static unsafe void ParticleSystem_Set_Custom_PropMaxParticles(object self, int paramValue) {
            if(ParticleSystem_Set_Custom_PropMaxParticlesDelegate==null) {
                ParticleSystem_Set_Custom_PropMaxParticlesDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7448UL)), typeof(D_26_delegateType));
            }
            ParticleSystem_Set_Custom_PropMaxParticlesDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// paramValue goes through as a raw int. Any enum value the caller holds must already be
        /// converted to int before this call.
        /// </summary>
        public static unsafe void ParticleSystem_Set_Custom_PropSimulationSpace(object self, int paramValue) {
            if(ParticleSystem_Set_Custom_PropSimulationSpaceDelegate==null) {
                ParticleSystem_Set_Custom_PropSimulationSpaceDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7456UL)), typeof(D_26_delegateType));
            }
            ParticleSystem_Set_Custom_PropSimulationSpaceDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// count is passed unchanged after the system pointer. With a count of 0, the native call
        /// is still made; nothing here short-circuits it.
        /// </summary>
        public static unsafe void ParticleSystem_CUSTOM_INTERNAL_CALL_Emit(object self, int count) {
            if(ParticleSystem_CUSTOM_INTERNAL_CALL_EmitDelegate==null) {
                ParticleSystem_CUSTOM_INTERNAL_CALL_EmitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7464UL)), typeof(D_26_delegateType));
            }
            ParticleSystem_CUSTOM_INTERNAL_CALL_EmitDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)count);
        }

        /// <summary>
        /// The second argument is the int named particle, forwarded as is. It uses offset 7472 and
        /// a different delegate from the Emit wrapper above.
        /// </summary>
        public static unsafe void ParticleSystem_CUSTOM_Internal_Emit(object self, int particle) {
            if(ParticleSystem_CUSTOM_Internal_EmitDelegate==null) {
                ParticleSystem_CUSTOM_Internal_EmitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7472UL)), typeof(D_26_delegateType));
            }
            ParticleSystem_CUSTOM_Internal_EmitDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)particle);
        }

        /// <summary>
        /// Sets the renderer's mode through the entry at 7480. The mode travels as a plain int.
        /// </summary>
        public static unsafe void ParticleSystemRenderer_Set_Custom_PropRenderMode(object self, int paramValue) {
            if(ParticleSystemRenderer_Set_Custom_PropRenderModeDelegate==null) {
                ParticleSystemRenderer_Set_Custom_PropRenderModeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7480UL)), typeof(D_26_delegateType));
            }
            ParticleSystemRenderer_Set_Custom_PropRenderModeDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Both arguments are engine objects, and each is null-checked on its own. A null mesh
        /// sends 0 as the second argument while the renderer still resolves to its pointer.
        /// </summary>
        public static unsafe void ParticleSystemRenderer_Set_Custom_PropMesh(object self, object paramValue) {
            if(ParticleSystemRenderer_Set_Custom_PropMeshDelegate==null) {
                ParticleSystemRenderer_Set_Custom_PropMeshDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7488UL)), typeof(D_26_delegateType));
            }
            // Both casts run only on non-null values. If either argument is of the wrong type, the
            // call throws before any native code executes.
            ParticleSystemRenderer_Set_Custom_PropMeshDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (paramValue==null) ? 0 : ((UnityEngine.Object)paramValue).m_CachedPtr);
        }

        /// <summary>
        /// Passes the shader pointer followed by the LOD value as an int, bound from 7496.
        /// </summary>
        public static unsafe void Shader_Set_Custom_PropMaximumLOD(object self, int paramValue) {
            if(Shader_Set_Custom_PropMaximumLODDelegate==null) {
                Shader_Set_Custom_PropMaximumLODDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7496UL)), typeof(D_26_delegateType));
            }
            Shader_Set_Custom_PropMaximumLODDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// A global setter with no instance. nameID and color are both passed as ints, in that
        /// order.
        /// </summary>
        public static unsafe void Shader_CUSTOM_INTERNAL_CALL_SetGlobalColor(int nameID, int color) {
            if(Shader_CUSTOM_INTERNAL_CALL_SetGlobalColorDelegate==null) {
                Shader_CUSTOM_INTERNAL_CALL_SetGlobalColorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7504UL)), typeof(D_26_delegateType));
            }
            Shader_CUSTOM_INTERNAL_CALL_SetGlobalColorDelegate((int)nameID, (int)color);
        }

        /// <summary>
        /// Argument order is reversed compared with the instance wrappers: the int nameID comes
        /// first and the texture pointer second. A null texture sends 0 in the second position.
        /// </summary>
        public static unsafe void Shader_CUSTOM_SetGlobalTexture(int nameID, object tex) {
            if(Shader_CUSTOM_SetGlobalTextureDelegate==null) {
                Shader_CUSTOM_SetGlobalTextureDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7512UL)), typeof(D_26_delegateType));
            }
            Shader_CUSTOM_SetGlobalTextureDelegate((int)nameID, (tex==null) ? 0 : ((UnityEngine.Object)tex).m_CachedPtr);
        }

        /// <summary>
        /// Same shape as SetGlobalColor: two ints, nameID first, bound from 7520.
        /// </summary>
        public static unsafe void Shader_CUSTOM_INTERNAL_CALL_SetGlobalMatrix(int nameID, int mat) {
            if(Shader_CUSTOM_INTERNAL_CALL_SetGlobalMatrixDelegate==null) {
                Shader_CUSTOM_INTERNAL_CALL_SetGlobalMatrixDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7520UL)), typeof(D_26_delegateType));
            }
            Shader_CUSTOM_INTERNAL_CALL_SetGlobalMatrixDelegate((int)nameID, (int)mat);
        }

        /// <summary>
        /// The string is the first argument here, not the second. After pinning, its pointer goes
        /// first and mode second.
        /// </summary>
        public static unsafe void Shader_CUSTOM_SetGlobalTexGenMode(string propertyName, int mode) {
            if(Shader_CUSTOM_SetGlobalTexGenModeDelegate==null) {
                Shader_CUSTOM_SetGlobalTexGenModeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7528UL)), typeof(D_26_delegateType));
            }
            // The pin covers only the delegate call. Once the block exits, the characters may
            // move, so the native function must finish using the pointer before it returns.
            fixed(char* param2 = propertyName) {
                Shader_CUSTOM_SetGlobalTexGenModeDelegate((int)param2, (int)mode);
            }
        }

        /// <summary>
        /// Offsets continue past SetGlobalTexGenMode's 7528 at 7544. Like every other wrapper, this
        /// entry is read as its own fixed slot.
        /// </summary>
        public static unsafe void Material_Set_Custom_PropShader(object self, object paramValue) {
            if(Material_Set_Custom_PropShaderDelegate==null) {
                Material_Set_Custom_PropShaderDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7544UL)), typeof(D_26_delegateType));
            }
            // A null shader sends 0 as the second value while the material pointer is still
            // resolved. The two null checks are independent.
            Material_Set_Custom_PropShaderDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (paramValue==null) ? 0 : ((UnityEngine.Object)paramValue).m_CachedPtr);
        }

        /// <summary>
        /// The queue value is forwarded unchanged, with no bounds applied in this wrapper.
        /// </summary>
        public static unsafe void Material_Set_Custom_PropRenderQueue(object self, int paramValue) {
            if(Material_Set_Custom_PropRenderQueueDelegate==null) {
                Material_Set_Custom_PropRenderQueueDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7552UL)), typeof(D_26_delegateType));
            }
            Material_Set_Custom_PropRenderQueueDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Sends the target material first and the source second. Passing the same material for
        /// both sends the same pointer twice; this wrapper does not check for that.
        /// </summary>
        public static unsafe void Material_CUSTOM_CopyPropertiesFromMaterial(object self, object mat) {
            if(Material_CUSTOM_CopyPropertiesFromMaterialDelegate==null) {
                Material_CUSTOM_CopyPropertiesFromMaterialDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7560UL)), typeof(D_26_delegateType));
            }
            Material_CUSTOM_CopyPropertiesFromMaterialDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (mat==null) ? 0 : ((UnityEngine.Object)mat).m_CachedPtr);
        }

        /// <summary>
        /// Pins keyword and passes the material pointer first and the string pointer second. A null
        /// keyword becomes a 0 pointer rather than an exception here.
        /// </summary>
        public static unsafe void Material_CUSTOM_EnableKeyword(object self, string keyword) {
            if(Material_CUSTOM_EnableKeywordDelegate==null) {
                Material_CUSTOM_EnableKeywordDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7568UL)), typeof(D_26_delegateType));
            }
            fixed(char* param2 = keyword) {
                Material_CUSTOM_EnableKeywordDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)param2);
            }
        }

        /// <summary>
        /// Mirrors EnableKeyword but is bound from 7576. The only difference between the two
        /// wrappers is which table entry supplies the function.
        /// </summary>
        public static unsafe void Material_CUSTOM_DisableKeyword(object self, string keyword) {
            if(Material_CUSTOM_DisableKeywordDelegate==null) {
                Material_CUSTOM_DisableKeywordDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7576UL)), typeof(D_26_delegateType));
            }
            fixed(char* param2 = keyword) {
                Material_CUSTOM_DisableKeywordDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)param2);
            }
        }

        /// <summary>
        /// Both the renderer and the sprite are resolved through m_CachedPtr. Passing null for
        /// sprite sends 0 in the second slot.
        /// </summary>
        public static unsafe void SpriteRenderer_CUSTOM_SetSprite_INTERNAL(object self, object sprite) {
            if(SpriteRenderer_CUSTOM_SetSprite_INTERNALDelegate==null) {
                SpriteRenderer_CUSTOM_SetSprite_INTERNALDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7584UL)), typeof(D_26_delegateType));
            }
            SpriteRenderer_CUSTOM_SetSprite_INTERNALDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (sprite==null) ? 0 : ((UnityEngine.Object)sprite).m_CachedPtr);
        }

        /// <summary>
        /// Getter bound from 7592, paired with the setter at 7600. Each keeps its own cached
        /// delegate.
        /// </summary>
        public static unsafe void SpriteRenderer_CUSTOM_INTERNAL_get_color(object self, int paramValue) {
            if(SpriteRenderer_CUSTOM_INTERNAL_get_colorDelegate==null) {
                SpriteRenderer_CUSTOM_INTERNAL_get_colorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7592UL)), typeof(D_26_delegateType));
            }
            SpriteRenderer_CUSTOM_INTERNAL_get_colorDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// paramValue is passed through untouched. How it is read on the native side is not decided
        /// by this wrapper.
        /// </summary>
        public static unsafe void SpriteRenderer_CUSTOM_INTERNAL_set_color(object self, int paramValue) {
            if(SpriteRenderer_CUSTOM_INTERNAL_set_colorDelegate==null) {
                SpriteRenderer_CUSTOM_INTERNAL_set_colorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7600UL)), typeof(D_26_delegateType));
            }
            SpriteRenderer_CUSTOM_INTERNAL_set_colorDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// The filename is pinned for the duration of the call and sent first; superSize follows as
        /// an int. A null filename becomes a 0 pointer.
        /// </summary>
        public static unsafe void Application_CUSTOM_CaptureScreenshot(string filename, int superSize) {
            if(Application_CUSTOM_CaptureScreenshotDelegate==null) {
                Application_CUSTOM_CaptureScreenshotDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7608UL)), typeof(D_26_delegateType));
            }
            // Without fixed, the string's address could change during the native call. The pin
            // holds only until this block ends.
            fixed(char* param2 = filename) {
                Application_CUSTOM_CaptureScreenshotDelegate((int)param2, (int)superSize);
            }
        }

        /// <summary>
        /// Camera property setters from here on share one shape: the camera pointer, or 0 for null,
        /// followed by an int value.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropRenderingPath(object self, int paramValue) {
            if(Camera_Set_Custom_PropRenderingPathDelegate==null) {
                Camera_Set_Custom_PropRenderingPathDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7616UL)), typeof(D_26_delegateType));
            }
            Camera_Set_Custom_PropRenderingPathDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Bound from 7624; the sort mode reaches native code as a bare int.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropTransparencySortMode(object self, int paramValue) {
            if(Camera_Set_Custom_PropTransparencySortModeDelegate==null) {
                Camera_Set_Custom_PropTransparencySortModeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7624UL)), typeof(D_26_delegateType));
            }
            Camera_Set_Custom_PropTransparencySortModeDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// The mask is passed as a full int. The wrapper does not interpret any of its bits.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropCullingMask(object self, int paramValue) {
            if(Camera_Set_Custom_PropCullingMaskDelegate==null) {
                Camera_Set_Custom_PropCullingMaskDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7632UL)), typeof(D_26_delegateType));
            }
            Camera_Set_Custom_PropCullingMaskDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// The event mask uses the entry at 7640 and otherwise matches the culling-mask wrapper
        /// above.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropEventMask(object self, int paramValue) {
            if(Camera_Set_Custom_PropEventMaskDelegate==null) {
                Camera_Set_Custom_PropEventMaskDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7640UL)), typeof(D_26_delegateType));
            }
            Camera_Set_Custom_PropEventMaskDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// First of three get/set pairs for camera values. Each pair's getter uses the lower offset
        /// and its setter the next 8 bytes up.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_get_backgroundColor(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_get_backgroundColorDelegate==null) {
                Camera_CUSTOM_INTERNAL_get_backgroundColorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7648UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_get_backgroundColorDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Bound from 7656, directly after the background-color getter at 7648.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_set_backgroundColor(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_set_backgroundColorDelegate==null) {
                Camera_CUSTOM_INTERNAL_set_backgroundColorDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7656UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_set_backgroundColorDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Gets the camera rect through 7664. Like every wrapper here it returns void.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_get_rect(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_get_rectDelegate==null) {
                Camera_CUSTOM_INTERNAL_get_rectDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7664UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_get_rectDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Setter for the rect pair, bound from 7672.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_set_rect(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_set_rectDelegate==null) {
                Camera_CUSTOM_INTERNAL_set_rectDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7672UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_set_rectDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// The pixel-rect getter at 7680 is separate from the rect getter. The two do not share a
        /// cached delegate.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_get_pixelRect(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_get_pixelRectDelegate==null) {
                Camera_CUSTOM_INTERNAL_get_pixelRectDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7680UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_get_pixelRectDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Pixel-rect setter, bound from 7688.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_set_pixelRect(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_set_pixelRectDelegate==null) {
                Camera_CUSTOM_INTERNAL_set_pixelRectDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7688UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_set_pixelRectDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

        /// <summary>
        /// Both arguments are objects. Passing null for the texture sends 0 as the second value,
        /// while the camera is still resolved to its pointer.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropTargetTexture(object self, object paramValue) {
            if(Camera_Set_Custom_PropTargetTextureDelegate==null) {
                Camera_Set_Custom_PropTargetTextureDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7696UL)), typeof(D_26_delegateType));
            }
            Camera_Set_Custom_PropTargetTextureDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (paramValue==null) ? 0 : ((UnityEngine.Object)paramValue).m_CachedPtr);
        }

        /// <summary>
        /// The highest offset in the file, 7704. It follows the same lazy binding and null-to-0
        /// pointer rule as every other wrapper.
        /// </summary>
        public static unsafe void Camera_CUSTOM_INTERNAL_get_cameraToWorldMatrix(object self, int paramValue) {
            if(Camera_CUSTOM_INTERNAL_get_cameraToWorldMatrixDelegate==null) {
                Camera_CUSTOM_INTERNAL_get_cameraToWorldMatrixDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((UInt64)funcPointers + 7704UL)), typeof(D_26_delegateType));
            }
            Camera_CUSTOM_INTERNAL_get_cameraToWorldMatrixDelegate((self==null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr, (int)paramValue);
        }

    }

}
