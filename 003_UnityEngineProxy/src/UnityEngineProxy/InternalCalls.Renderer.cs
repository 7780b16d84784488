/*
 * Forwards renderer, lens-flare, projector, skybox, text-mesh and particle calls from managed code
 * to native functions whose addresses sit in a shared pointer table, funcPointers. Each public
 * method turns one 8-byte table entry into a D_26_delegateType delegate the first time it runs. It
 * caches that delegate in a matching static field and calls it directly on later calls, without
 * reading the table again. Arguments are lowered before the call: an object becomes its
 * UnityEngine.Object m_CachedPtr, or 0 when null; an int is passed unchanged; and a string is
 * pinned and passed as the address of its characters. The table must be filled before any method
 * here runs. Offsets climb by 8 from 6648 to 6984, one distinct entry per method.
 */
using System;
using System.Runtime.InteropServices;

using Windows.Storage;

using UnityEngine;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Cached delegates, one per method below, each written only by the method whose name it
        /// carries, on that method's first run. Null means the entry has not been resolved yet. No
        /// code here clears a field once it is set, so later changes to the table entry are not
        /// picked up.
        /// </summary>
        static D_26_delegateType SkinnedMeshRenderer_Set_Custom_PropQualityDelegate;
        static D_26_delegateType SkinnedMeshRenderer_Set_Custom_PropSharedMeshDelegate;
        static D_26_delegateType SkinnedMeshRenderer_CUSTOM_INTERNAL_get_localBoundsDelegate;
        static D_26_delegateType SkinnedMeshRenderer_CUSTOM_INTERNAL_set_localBoundsDelegate;
        static D_26_delegateType SkinnedMeshRenderer_CUSTOM_BakeMeshDelegate;
        /// <summary>
        /// The lens-flare fields follow the same lazy scheme. The field order matches the ascending
        /// table offsets used by the methods.
        /// </summary>
        static D_26_delegateType LensFlare_Set_Custom_PropFlareDelegate;
        static D_26_delegateType LensFlare_CUSTOM_INTERNAL_get_colorDelegate;
        static D_26_delegateType LensFlare_CUSTOM_INTERNAL_set_colorDelegate;
        /// <summary>
        /// Renderer fields cover offsets 6712 through 6808, in the same order as their methods.
        /// </summary>
        static D_26_delegateType Renderer_Set_Custom_PropStaticBatchRootTransformDelegate;
        static D_26_delegateType Renderer_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate;
        static D_26_delegateType Renderer_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropMaterialDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropSharedMaterialDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropLightmapIndexDelegate;
        static D_26_delegateType Renderer_CUSTOM_INTERNAL_get_lightmapTilingOffsetDelegate;
        static D_26_delegateType Renderer_CUSTOM_INTERNAL_set_lightmapTilingOffsetDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropLightProbeAnchorDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropSortingLayerNameDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropSortingLayerIDDelegate;
        static D_26_delegateType Renderer_Set_Custom_PropSortingOrderDelegate;
        static D_26_delegateType Renderer_CUSTOM_RenderDelegate;
        /// <summary>
        /// Projector and skybox fields; the two material fields are separate even though their
        /// methods have identical bodies.
        /// </summary>
        static D_26_delegateType Projector_Set_Custom_PropIgnoreLayersDelegate;
        static D_26_delegateType Projector_Set_Custom_PropMaterialDelegate;
        static D_26_delegateType Skybox_Set_Custom_PropMaterialDelegate;
        /// <summary>
        /// Text-mesh fields, bound to offsets 6840 through 6896.
        /// </summary>
        static D_26_delegateType TextMesh_Set_Custom_PropTextDelegate;
        static D_26_delegateType TextMesh_Set_Custom_PropFontDelegate;
        static D_26_delegateType TextMesh_Set_Custom_PropFontSizeDelegate;
        static D_26_delegateType TextMesh_Set_Custom_PropFontStyleDelegate;
        static D_26_delegateType TextMesh_Set_Custom_PropAlignmentDelegate;
        static D_26_delegateType TextMesh_Set_Custom_PropAnchorDelegate;
        static D_26_delegateType TextMesh_CUSTOM_INTERNAL_get_colorDelegate;
        static D_26_delegateType TextMesh_CUSTOM_INTERNAL_set_colorDelegate;
        /// <summary>
        /// Particle emitter fields: three get/set velocity pairs, then two emit entries.
        /// </summary>
        static D_26_delegateType ParticleEmitter_CUSTOM_INTERNAL_get_worldVelocityDelegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_INTERNAL_set_worldVelocityDelegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_INTERNAL_get_localVelocityDelegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_INTERNAL_set_localVelocityDelegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_INTERNAL_get_rndVelocityDelegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_INTERNAL_set_rndVelocityDelegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_Emit2Delegate;
        static D_26_delegateType ParticleEmitter_CUSTOM_Emit3Delegate;
        /// <summary>
        /// Particle animator fields, the last three entries in this file's run of offsets.
        /// </summary>
        static D_26_delegateType ParticleAnimator_CUSTOM_INTERNAL_get_worldRotationAxisDelegate;
        static D_26_delegateType ParticleAnimator_CUSTOM_INTERNAL_set_worldRotationAxisDelegate;
        static D_26_delegateType ParticleAnimator_CUSTOM_INTERNAL_get_localRotationAxisDelegate;

        /// <summary>
        /// Binds and calls table entry 6648, the lowest offset in this file. paramValue is
        /// forwarded as an int with no range check here.
        /// </summary>
        public static unsafe void SkinnedMeshRenderer_Set_Custom_PropQuality(object self, int paramValue)
        {
            // Resolution is lazy and unlocked. Concurrent first calls may each build a delegate
            // from the same entry, and the last assignment to the field is the one kept.
            if (null == InternalCalls.SkinnedMeshRenderer_Set_Custom_PropQualityDelegate)
            {
                // Reads the 64-bit value stored 6648 bytes past funcPointers, wraps it as an
                // IntPtr and asks the marshaler for a delegate of D_26_delegateType. If that entry
                // is still zero, GetDelegateForFunctionPointer throws here, on the first call.
                InternalCalls.SkinnedMeshRenderer_Set_Custom_PropQualityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6648)), typeof(InternalCalls.D_26_delegateType));
            }
            // Because self is typed object, the null test is a plain reference comparison and
            // UnityEngine.Object's overloaded equality is not used. A null self becomes 0. A
            // non-null self that is not a UnityEngine.Object makes the as cast yield null, and
            // reading m_CachedPtr then throws NullReferenceException.
            InternalCalls.SkinnedMeshRenderer_Set_Custom_PropQualityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6656, the slot directly after the 6648 one. Both self and the mesh argument
        /// are reduced to m_CachedPtr, so a null mesh sends 0 rather than throwing.
        /// </summary>
        public static unsafe void SkinnedMeshRenderer_Set_Custom_PropSharedMesh(object self, object paramValue)
        {
            if (null == InternalCalls.SkinnedMeshRenderer_Set_Custom_PropSharedMeshDelegate)
            {
                InternalCalls.SkinnedMeshRenderer_Set_Custom_PropSharedMeshDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6656)), typeof(InternalCalls.D_26_delegateType));
            }
            // C# evaluates arguments left to right, so a wrong-typed self throws before paramValue
            // is inspected.
            InternalCalls.SkinnedMeshRenderer_Set_Custom_PropSharedMeshDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6664. The int is handed over unchanged and the method returns nothing, so no
        /// bounds value is produced in managed code by this method.
        /// </summary>
        public static unsafe void SkinnedMeshRenderer_CUSTOM_INTERNAL_get_localBounds(object self, int paramValue)
        {
            if (null == InternalCalls.SkinnedMeshRenderer_CUSTOM_INTERNAL_get_localBoundsDelegate)
            {
                InternalCalls.SkinnedMeshRenderer_CUSTOM_INTERNAL_get_localBoundsDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6664)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.SkinnedMeshRenderer_CUSTOM_INTERNAL_get_localBoundsDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6672, eight bytes after the get_localBounds entry. Both take the same
        /// (handle, int) shape, so swapping the two offsets would still compile but would bind the
        /// other native function.
        /// </summary>
        public static unsafe void SkinnedMeshRenderer_CUSTOM_INTERNAL_set_localBounds(object self, int paramValue)
        {
            if (null == InternalCalls.SkinnedMeshRenderer_CUSTOM_INTERNAL_set_localBoundsDelegate)
            {
                InternalCalls.SkinnedMeshRenderer_CUSTOM_INTERNAL_set_localBoundsDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6672)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.SkinnedMeshRenderer_CUSTOM_INTERNAL_set_localBoundsDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6680. self and mesh are each sent as m_CachedPtr, or 0 when null. The only
        /// type check on mesh is that a non-null value must be a UnityEngine.Object.
        /// </summary>
        public static unsafe void SkinnedMeshRenderer_CUSTOM_BakeMesh(object self, object mesh)
        {
            if (null == InternalCalls.SkinnedMeshRenderer_CUSTOM_BakeMeshDelegate)
            {
                InternalCalls.SkinnedMeshRenderer_CUSTOM_BakeMeshDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6680)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.SkinnedMeshRenderer_CUSTOM_BakeMeshDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (mesh) == (null) ? (int)0 : (mesh as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6688. The flare object is sent as its m_CachedPtr, and passing null sends 0.
        /// </summary>
        public static unsafe void LensFlare_Set_Custom_PropFlare(object self, object paramValue)
        {
            if (null == InternalCalls.LensFlare_Set_Custom_PropFlareDelegate)
            {
                InternalCalls.LensFlare_Set_Custom_PropFlareDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6688)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.LensFlare_Set_Custom_PropFlareDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6696 and forwards the int argument unchanged, with no managed return value.
        /// </summary>
        public static unsafe void LensFlare_CUSTOM_INTERNAL_get_color(object self, int paramValue)
        {
            if (null == InternalCalls.LensFlare_CUSTOM_INTERNAL_get_colorDelegate)
            {
                InternalCalls.LensFlare_CUSTOM_INTERNAL_get_colorDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6696)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.LensFlare_CUSTOM_INTERNAL_get_colorDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6704, the slot after the get_color entry above. The argument shape is
        /// identical, so the offset alone decides which native function runs.
        /// </summary>
        public static unsafe void LensFlare_CUSTOM_INTERNAL_set_color(object self, int paramValue)
        {
            if (null == InternalCalls.LensFlare_CUSTOM_INTERNAL_set_colorDelegate)
            {
                InternalCalls.LensFlare_CUSTOM_INTERNAL_set_colorDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6704)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.LensFlare_CUSTOM_INTERNAL_set_colorDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6712. The transform argument is lowered to its m_CachedPtr, with null
        /// becoming 0, the same encoding used for self.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropStaticBatchRootTransform(object self, object paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropStaticBatchRootTransformDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropStaticBatchRootTransformDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6712)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropStaticBatchRootTransformDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6720. Only self is translated; the int is forwarded untouched and no matrix
        /// value is produced in managed code.
        /// </summary>
        public static unsafe void Renderer_CUSTOM_INTERNAL_get_worldToLocalMatrix(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate)
            {
                InternalCalls.Renderer_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6720)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_CUSTOM_INTERNAL_get_worldToLocalMatrixDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6728, next to the worldToLocal entry. The two bodies differ only in cached
        /// field and offset, so both must be updated together if the table layout changes.
        /// </summary>
        public static unsafe void Renderer_CUSTOM_INTERNAL_get_localToWorldMatrix(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate)
            {
                InternalCalls.Renderer_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6728)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_CUSTOM_INTERNAL_get_localToWorldMatrixDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6736. self and the material both go through m_CachedPtr lowering, so any
        /// UnityEngine.Object subtype is accepted without a further type check here.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropMaterial(object self, object paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropMaterialDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropMaterialDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6736)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropMaterialDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6744, the slot after the material setter. Apart from field and offset the
        /// body is identical, so the native target depends solely on the offset.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropSharedMaterial(object self, object paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropSharedMaterialDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropSharedMaterialDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6744)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropSharedMaterialDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6752. The int is passed as given, negative values included, since nothing
        /// here clamps it.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropLightmapIndex(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropLightmapIndexDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropLightmapIndexDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6752)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropLightmapIndexDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6760 and forwards the int argument without interpreting it.
        /// </summary>
        public static unsafe void Renderer_CUSTOM_INTERNAL_get_lightmapTilingOffset(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_CUSTOM_INTERNAL_get_lightmapTilingOffsetDelegate)
            {
                InternalCalls.Renderer_CUSTOM_INTERNAL_get_lightmapTilingOffsetDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6760)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_CUSTOM_INTERNAL_get_lightmapTilingOffsetDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6768, eight bytes past the get_lightmapTilingOffset entry, with the same
        /// argument shape.
        /// </summary>
        public static unsafe void Renderer_CUSTOM_INTERNAL_set_lightmapTilingOffset(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_CUSTOM_INTERNAL_set_lightmapTilingOffsetDelegate)
            {
                InternalCalls.Renderer_CUSTOM_INTERNAL_set_lightmapTilingOffsetDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6768)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_CUSTOM_INTERNAL_set_lightmapTilingOffsetDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6776. The anchor object is lowered to m_CachedPtr, and null is sent as 0.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropLightProbeAnchor(object self, object paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropLightProbeAnchorDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropLightProbeAnchorDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6776)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropLightProbeAnchorDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6784. The string is not lowered through m_CachedPtr like the object setters;
        /// it is pinned so the native function can read its UTF-16 characters in place.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropSortingLayerName(object self, String paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropSortingLayerNameDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropSortingLayerNameDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6784)), typeof(InternalCalls.D_26_delegateType));
            }
            // fixed pins paramValue only for the duration of the block. The native side may read
            // the characters during the call but must not keep the address afterwards. A null
            // string yields a null pointer, so 0 is sent.
            fixed (Char* __pinned_paramValue = paramValue)
            {
                // The return sits inside the fixed block, so the string stays pinned until the
                // native call has come back.
                InternalCalls.Renderer_Set_Custom_PropSortingLayerNameDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (int)__pinned_paramValue);
                return;
            }
        }

        /// <summary>
        /// Uses entry 6792. The int is forwarded as is, unlike the name setter above, which pins a
        /// string.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropSortingLayerID(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropSortingLayerIDDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropSortingLayerIDDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6792)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropSortingLayerIDDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6800. The int is forwarded with no clamping here.
        /// </summary>
        public static unsafe void Renderer_Set_Custom_PropSortingOrder(object self, int paramValue)
        {
            if (null == InternalCalls.Renderer_Set_Custom_PropSortingOrderDelegate)
            {
                InternalCalls.Renderer_Set_Custom_PropSortingOrderDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6800)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_Set_Custom_PropSortingOrderDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6808. Despite its name, material is an int and is passed through unchanged
        /// rather than lowered from an object.
        /// </summary>
        public static unsafe void Renderer_CUSTOM_Render(object self, int material)
        {
            if (null == InternalCalls.Renderer_CUSTOM_RenderDelegate)
            {
                InternalCalls.Renderer_CUSTOM_RenderDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6808)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Renderer_CUSTOM_RenderDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, material);
            return;
        }

        /// <summary>
        /// Uses entry 6816. Any int value the caller supplies reaches the native function
        /// unchanged.
        /// </summary>
        public static unsafe void Projector_Set_Custom_PropIgnoreLayers(object self, int paramValue)
        {
            if (null == InternalCalls.Projector_Set_Custom_PropIgnoreLayersDelegate)
            {
                InternalCalls.Projector_Set_Custom_PropIgnoreLayersDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6816)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Projector_Set_Custom_PropIgnoreLayersDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6824. The projector and its material are both sent as m_CachedPtr, with null
        /// mapped to 0.
        /// </summary>
        public static unsafe void Projector_Set_Custom_PropMaterial(object self, object paramValue)
        {
            if (null == InternalCalls.Projector_Set_Custom_PropMaterialDelegate)
            {
                InternalCalls.Projector_Set_Custom_PropMaterialDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6824)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Projector_Set_Custom_PropMaterialDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6832. Same object-to-handle lowering as the projector material setter, but
        /// bound through its own field and offset.
        /// </summary>
        public static unsafe void Skybox_Set_Custom_PropMaterial(object self, object paramValue)
        {
            if (null == InternalCalls.Skybox_Set_Custom_PropMaterialDelegate)
            {
                InternalCalls.Skybox_Set_Custom_PropMaterialDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6832)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.Skybox_Set_Custom_PropMaterialDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6840. It follows the same pinning path as the sorting layer name, with the
        /// character address cast to int for the second argument.
        /// </summary>
        public static unsafe void TextMesh_Set_Custom_PropText(object self, String paramValue)
        {
            if (null == InternalCalls.TextMesh_Set_Custom_PropTextDelegate)
            {
                InternalCalls.TextMesh_Set_Custom_PropTextDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6840)), typeof(InternalCalls.D_26_delegateType));
            }
            // The pin ends when the block exits, which here is right after the delegate returns. A
            // null text sends 0.
            fixed (Char* __pinned_paramValue = paramValue)
            {
                InternalCalls.TextMesh_Set_Custom_PropTextDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (int)__pinned_paramValue);
                return;
            }
        }

        /// <summary>
        /// Uses entry 6848. The font object is lowered to m_CachedPtr, or 0 for null.
        /// </summary>
        public static unsafe void TextMesh_Set_Custom_PropFont(object self, object paramValue)
        {
            if (null == InternalCalls.TextMesh_Set_Custom_PropFontDelegate)
            {
                InternalCalls.TextMesh_Set_Custom_PropFontDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6848)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_Set_Custom_PropFontDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, (paramValue) == (null) ? (int)0 : (paramValue as UnityEngine.Object).m_CachedPtr);
            return;
        }

        /// <summary>
        /// Uses entry 6856. The int is passed through without bounds checks here.
        /// </summary>
        public static unsafe void TextMesh_Set_Custom_PropFontSize(object self, int paramValue)
        {
            if (null == InternalCalls.TextMesh_Set_Custom_PropFontSizeDelegate)
            {
                InternalCalls.TextMesh_Set_Custom_PropFontSizeDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6856)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_Set_Custom_PropFontSizeDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6864. The value arrives already as an int, so any enum conversion happens in
        /// the caller.
        /// </summary>
        public static unsafe void TextMesh_Set_Custom_PropFontStyle(object self, int paramValue)
        {
            if (null == InternalCalls.TextMesh_Set_Custom_PropFontStyleDelegate)
            {
                InternalCalls.TextMesh_Set_Custom_PropFontStyleDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6864)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_Set_Custom_PropFontStyleDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6872. The value is forwarded as a raw int, with the same caller-side
        /// conversion as the font style setter.
        /// </summary>
        public static unsafe void TextMesh_Set_Custom_PropAlignment(object self, int paramValue)
        {
            if (null == InternalCalls.TextMesh_Set_Custom_PropAlignmentDelegate)
            {
                InternalCalls.TextMesh_Set_Custom_PropAlignmentDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6872)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_Set_Custom_PropAlignmentDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6880. The value is forwarded as a raw int, like alignment.
        /// </summary>
        public static unsafe void TextMesh_Set_Custom_PropAnchor(object self, int paramValue)
        {
            if (null == InternalCalls.TextMesh_Set_Custom_PropAnchorDelegate)
            {
                InternalCalls.TextMesh_Set_Custom_PropAnchorDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6880)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_Set_Custom_PropAnchorDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6888. It is separate from the lens-flare color entries at 6696 and 6704,
        /// although the bodies match apart from field and offset.
        /// </summary>
        public static unsafe void TextMesh_CUSTOM_INTERNAL_get_color(object self, int paramValue)
        {
            if (null == InternalCalls.TextMesh_CUSTOM_INTERNAL_get_colorDelegate)
            {
                InternalCalls.TextMesh_CUSTOM_INTERNAL_get_colorDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6888)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_CUSTOM_INTERNAL_get_colorDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6896, the slot after the text-mesh get_color entry, with the same argument
        /// shape.
        /// </summary>
        public static unsafe void TextMesh_CUSTOM_INTERNAL_set_color(object self, int paramValue)
        {
            if (null == InternalCalls.TextMesh_CUSTOM_INTERNAL_set_colorDelegate)
            {
                InternalCalls.TextMesh_CUSTOM_INTERNAL_set_colorDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6896)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.TextMesh_CUSTOM_INTERNAL_set_colorDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6904, the first of six emitter velocity entries laid out as get/set pairs,
        /// from 6904 to 6944.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_INTERNAL_get_worldVelocity(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_worldVelocityDelegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_worldVelocityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6904)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_worldVelocityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6912 and forwards the int unchanged.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_INTERNAL_set_worldVelocity(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_worldVelocityDelegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_worldVelocityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6912)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_worldVelocityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6920 and forwards the int unchanged.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_INTERNAL_get_localVelocity(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_localVelocityDelegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_localVelocityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6920)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_localVelocityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6928, the slot after get_localVelocity.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_INTERNAL_set_localVelocity(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_localVelocityDelegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_localVelocityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6928)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_localVelocityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6936 and forwards the int unchanged.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_INTERNAL_get_rndVelocity(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_rndVelocityDelegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_rndVelocityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6936)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_get_rndVelocityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6944, closing the run of six velocity entries.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_INTERNAL_set_rndVelocity(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_rndVelocityDelegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_rndVelocityDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6944)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_INTERNAL_set_rndVelocityDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6952. count is forwarded unchanged, so zero or negative values reach the
        /// native side without any check here.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_Emit2(object self, int count)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_Emit2Delegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_Emit2Delegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6952)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_Emit2Delegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, count);
            return;
        }

        /// <summary>
        /// Uses entry 6960. args is a single int, forwarded like count in Emit2 but bound to a
        /// different native entry.
        /// </summary>
        public static unsafe void ParticleEmitter_CUSTOM_Emit3(object self, int args)
        {
            if (null == InternalCalls.ParticleEmitter_CUSTOM_Emit3Delegate)
            {
                InternalCalls.ParticleEmitter_CUSTOM_Emit3Delegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6960)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleEmitter_CUSTOM_Emit3Delegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, args);
            return;
        }

        /// <summary>
        /// Uses entry 6968. The particle animator entries start here, with the same (handle, int)
        /// call shape as the emitter ones.
        /// </summary>
        public static unsafe void ParticleAnimator_CUSTOM_INTERNAL_get_worldRotationAxis(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_get_worldRotationAxisDelegate)
            {
                InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_get_worldRotationAxisDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6968)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_get_worldRotationAxisDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6976, the slot after get_worldRotationAxis, with the same argument shape.
        /// </summary>
        public static unsafe void ParticleAnimator_CUSTOM_INTERNAL_set_worldRotationAxis(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_set_worldRotationAxisDelegate)
            {
                InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_set_worldRotationAxisDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6976)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_set_worldRotationAxisDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }

        /// <summary>
        /// Uses entry 6984, the highest offset in this file, bound the same way as its neighbours.
        /// </summary>
        public static unsafe void ParticleAnimator_CUSTOM_INTERNAL_get_localRotationAxis(object self, int paramValue)
        {
            if (null == InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_get_localRotationAxisDelegate)
            {
                InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_get_localRotationAxisDelegate = (InternalCalls.D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 6984)), typeof(InternalCalls.D_26_delegateType));
            }
            InternalCalls.ParticleAnimator_CUSTOM_INTERNAL_get_localRotationAxisDelegate((self) == (null) ? (int)0 : (self as UnityEngine.Object).m_CachedPtr, paramValue);
            return;
        }
    }


}
