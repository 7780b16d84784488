/*
 * Exposes a set of native getters as static managed methods, each returning an Int32. Each method,
 * on its first call, turns one 8-byte slot of the funcPointers table into a D_31_delegateType,
 * stores it in its own static field, and reuses it on every later call. Object getters pass the
 * target's m_CachedPtr, or 0 when the target is null. The two Mathf methods pass their integer
 * through unchanged. The two string methods pin the string and pass the address of its first
 * character. The table must be filled before a method's first call, because each method reads its
 * slot only once.
 */
using System;
using System.Runtime.InteropServices;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Each method below has its own cached delegate field, and every field has the same
        /// D_31_delegateType shape. A field stays null until its method first runs. After that, the
        /// method never reads its funcPointers slot again, so a later change to the table does not
        /// reach a method that has already been bound.
        /// </summary>
        static D_31_delegateType TextMesh_Get_Custom_PropFontSizeDelegate;
        static D_31_delegateType TextMesh_Get_Custom_PropFontStyleDelegate;
        static D_31_delegateType TextMesh_Get_Custom_PropAlignmentDelegate;
        static D_31_delegateType TextMesh_Get_Custom_PropAnchorDelegate;
        static D_31_delegateType ParticleEmitter_Get_Custom_PropParticleCountDelegate;
        static D_31_delegateType ParticleRenderer_Get_Custom_PropParticleRenderModeDelegate;
        static D_31_delegateType ParticleRenderer_Get_Custom_PropUvAnimationXTileDelegate;
        static D_31_delegateType ParticleRenderer_Get_Custom_PropUvAnimationYTileDelegate;
        static D_31_delegateType LightProbes_Get_Custom_PropCountDelegate;
        static D_31_delegateType LightProbes_Get_Custom_PropCellCountDelegate;
        static D_31_delegateType GUIText_Get_Custom_PropAlignmentDelegate;
        static D_31_delegateType GUIText_Get_Custom_PropAnchorDelegate;
        static D_31_delegateType GUIText_Get_Custom_PropFontSizeDelegate;
        static D_31_delegateType GUIText_Get_Custom_PropFontStyleDelegate;
        static D_31_delegateType Texture_CUSTOM_Internal_GetWidthDelegate;
        static D_31_delegateType Texture_CUSTOM_Internal_GetHeightDelegate;
        static D_31_delegateType Texture_Get_Custom_PropFilterModeDelegate;
        static D_31_delegateType Texture_Get_Custom_PropAnisoLevelDelegate;
        static D_31_delegateType Texture_Get_Custom_PropWrapModeDelegate;
        static D_31_delegateType Texture_CUSTOM_GetNativeTexturePtrDelegate;
        static D_31_delegateType Texture_CUSTOM_GetNativeTextureIDDelegate;
        static D_31_delegateType Texture2D_Get_Custom_PropMipmapCountDelegate;
        static D_31_delegateType Texture2D_Get_Custom_PropFormatDelegate;
        static D_31_delegateType Cubemap_Get_Custom_PropFormatDelegate;
        static D_31_delegateType Texture3D_Get_Custom_PropDepthDelegate;
        static D_31_delegateType Texture3D_Get_Custom_PropFormatDelegate;
        static D_31_delegateType RenderTexture_CUSTOM_Internal_GetWidthDelegate;
        static D_31_delegateType RenderTexture_CUSTOM_Internal_GetHeightDelegate;
        static D_31_delegateType RenderTexture_Get_Custom_PropDepthDelegate;
        static D_31_delegateType RenderTexture_Get_Custom_PropFormatDelegate;
        static D_31_delegateType RenderTexture_Get_Custom_PropVolumeDepthDelegate;
        static D_31_delegateType RenderTexture_Get_Custom_PropAntiAliasingDelegate;
        static D_31_delegateType LODGroup_Get_Custom_PropLodCountDelegate;
        static D_31_delegateType Mathf_CUSTOM_ClosestPowerOfTwoDelegate;
        static D_31_delegateType Mathf_CUSTOM_NextPowerOfTwoDelegate;
        static D_31_delegateType ParticleSystem_Get_Custom_PropParticleCountDelegate;
        static D_31_delegateType ParticleSystem_Get_Custom_PropSafeCollisionEventSizeDelegate;
        static D_31_delegateType ParticleSystem_Get_Custom_PropMaxParticlesDelegate;
        static D_31_delegateType ParticleSystem_Get_Custom_PropSimulationSpaceDelegate;
        static D_31_delegateType ParticleSystemRenderer_Get_Custom_PropRenderModeDelegate;
        static D_31_delegateType Shader_Get_Custom_PropMaximumLODDelegate;
        static D_31_delegateType Shader_Get_Custom_PropRenderQueueDelegate;
        static D_31_delegateType Shader_CUSTOM_PropertyToIDDelegate;
        static D_31_delegateType Material_Get_Custom_PropPassCountDelegate;
        static D_31_delegateType Material_Get_Custom_PropRenderQueueDelegate;
        static D_31_delegateType Sprite_Get_Custom_PropPackingModeDelegate;
        static D_31_delegateType Sprite_Get_Custom_PropPackingRotationDelegate;
        static D_31_delegateType Caching_CUSTOM_GetVersionFromCacheDelegate;

        //Cache the delegates
        public static unsafe int TextMesh_Get_Custom_PropFontSize(object self)
        {
            // The slots lie 8 bytes apart, starting at byte offset 14376. This method reads the
            // long at funcPointers + 14376, the next method reads 14384, and so on up to 14752.
            // That gives (14752 - 14376) / 8 + 1 = 48 slots, one for each of the 48 fields above.
            // The offsets are literal constants, so each one alone decides which native function
            // its method binds to.
            if (TextMesh_Get_Custom_PropFontSizeDelegate == null)
                TextMesh_Get_Custom_PropFontSizeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14376)), typeof(D_31_delegateType));

            // A null target becomes 0 rather than a pointer, so the native function receives 0 and
            // decides the result itself. A non-null target that is not a UnityEngine.Object throws
            // InvalidCastException before any native call is made.
            return TextMesh_Get_Custom_PropFontSizeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Follows the same bind-once-then-call steps as the font size getter, one slot further on
        /// at 14384 (index 1). The Int32 comes straight from the native function and is not
        /// converted to an enum here.
        /// </summary>
        public static unsafe Int32 TextMesh_Get_Custom_PropFontStyle(object self)
        {
            if (TextMesh_Get_Custom_PropFontStyleDelegate == null)
                TextMesh_Get_Custom_PropFontStyleDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14384)), typeof(D_31_delegateType));

            return TextMesh_Get_Custom_PropFontStyleDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14392 is index (14392 - 14376) / 8 = 2. The target handling is the same as the
        /// other TextMesh getters.
        /// </summary>
        public static unsafe Int32 TextMesh_Get_Custom_PropAlignment(object self)
        {
            if (TextMesh_Get_Custom_PropAlignmentDelegate == null)
                TextMesh_Get_Custom_PropAlignmentDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14392)), typeof(D_31_delegateType));

            return TextMesh_Get_Custom_PropAlignmentDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14400 (index 3), the last of the four TextMesh getters. Like them, it
        /// returns the raw native Int32.
        /// </summary>
        public static unsafe Int32 TextMesh_Get_Custom_PropAnchor(object self)
        {
            if (TextMesh_Get_Custom_PropAnchorDelegate == null)
                TextMesh_Get_Custom_PropAnchorDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14400)), typeof(D_31_delegateType));

            return TextMesh_Get_Custom_PropAnchorDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14408 is index 4. A null emitter passes 0, so any count returned for null comes
        /// from the native side, not from this method.
        /// </summary>
        public static unsafe Int32 ParticleEmitter_Get_Custom_PropParticleCount(object self)
        {
            if (ParticleEmitter_Get_Custom_PropParticleCountDelegate == null)
                ParticleEmitter_Get_Custom_PropParticleCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14408)), typeof(D_31_delegateType));

            return ParticleEmitter_Get_Custom_PropParticleCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14416 (index 5). The render mode comes back as a plain Int32, and any
        /// mapping to a named mode is left to the caller.
        /// </summary>
        public static unsafe Int32 ParticleRenderer_Get_Custom_PropParticleRenderMode(object self)
        {
            if (ParticleRenderer_Get_Custom_PropParticleRenderModeDelegate == null)
                ParticleRenderer_Get_Custom_PropParticleRenderModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14416)), typeof(D_31_delegateType));

            return ParticleRenderer_Get_Custom_PropParticleRenderModeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// The X tile getter uses slot 14424 (index 6), and the Y tile getter below uses the next
        /// slot, 14432. Swapping either offset would swap the two values without any error.
        /// </summary>
        public static unsafe Int32 ParticleRenderer_Get_Custom_PropUvAnimationXTile(object self)
        {
            if (ParticleRenderer_Get_Custom_PropUvAnimationXTileDelegate == null)
                ParticleRenderer_Get_Custom_PropUvAnimationXTileDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14424)), typeof(D_31_delegateType));

            return ParticleRenderer_Get_Custom_PropUvAnimationXTileDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14432 (index 7). The null-to-0 handling and the single-bind caching are the same as
        /// for the X tile.
        /// </summary>
        public static unsafe Int32 ParticleRenderer_Get_Custom_PropUvAnimationYTile(object self)
        {
            if (ParticleRenderer_Get_Custom_PropUvAnimationYTileDelegate == null)
                ParticleRenderer_Get_Custom_PropUvAnimationYTileDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14432)), typeof(D_31_delegateType));

            return ParticleRenderer_Get_Custom_PropUvAnimationYTileDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14440 (index 8). The probe count is whatever the native function returns
        /// for the target's m_CachedPtr, or for 0 when the target is null.
        /// </summary>
        public static unsafe Int32 LightProbes_Get_Custom_PropCount(object self)
        {
            if (LightProbes_Get_Custom_PropCountDelegate == null)
                LightProbes_Get_Custom_PropCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14440)), typeof(D_31_delegateType));

            return LightProbes_Get_Custom_PropCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14448 (index 9). The cell count is read independently of the probe count, so the
        /// two calls may observe different native states if something changes between them.
        /// </summary>
        public static unsafe Int32 LightProbes_Get_Custom_PropCellCount(object self)
        {
            if (LightProbes_Get_Custom_PropCellCountDelegate == null)
                LightProbes_Get_Custom_PropCellCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14448)), typeof(D_31_delegateType));

            return LightProbes_Get_Custom_PropCellCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// The four GUIText getters occupy slots 14456 to 14480 (indices 10 to 13). Each one casts
        /// its target to UnityEngine.Object before the call.
        /// </summary>
        public static unsafe Int32 GUIText_Get_Custom_PropAlignment(object self)
        {
            if (GUIText_Get_Custom_PropAlignmentDelegate == null)
                GUIText_Get_Custom_PropAlignmentDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14456)), typeof(D_31_delegateType));

            return GUIText_Get_Custom_PropAlignmentDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14464 (index 11). Anchor values return as raw Int32, with no range check in managed
        /// code.
        /// </summary>
        public static unsafe Int32 GUIText_Get_Custom_PropAnchor(object self)
        {
            if (GUIText_Get_Custom_PropAnchorDelegate == null)
                GUIText_Get_Custom_PropAnchorDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14464)), typeof(D_31_delegateType));

            return GUIText_Get_Custom_PropAnchorDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14472 (index 12). A font size of 0 cannot be told apart here from a result produced
        /// for a null target.
        /// </summary>
        public static unsafe Int32 GUIText_Get_Custom_PropFontSize(object self)
        {
            if (GUIText_Get_Custom_PropFontSizeDelegate == null)
                GUIText_Get_Custom_PropFontSizeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14472)), typeof(D_31_delegateType));

            return GUIText_Get_Custom_PropFontSizeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14480 (index 13), the last of the GUIText group.
        /// </summary>
        public static unsafe Int32 GUIText_Get_Custom_PropFontStyle(object self)
        {
            if (GUIText_Get_Custom_PropFontStyleDelegate == null)
                GUIText_Get_Custom_PropFontStyleDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14480)), typeof(D_31_delegateType));

            return GUIText_Get_Custom_PropFontStyleDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// The target is named mono rather than self but is handled the same way: null becomes 0,
        /// and anything else is cast to UnityEngine.Object so its m_CachedPtr is passed on. This
        /// getter uses slot 14488 (index 14).
        /// </summary>
        public static unsafe Int32 Texture_CUSTOM_Internal_GetWidth(object mono)
        {
            if (Texture_CUSTOM_Internal_GetWidthDelegate == null)
                Texture_CUSTOM_Internal_GetWidthDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14488)), typeof(D_31_delegateType));

            return Texture_CUSTOM_Internal_GetWidthDelegate((mono == null) ? 0 : ((UnityEngine.Object)mono).m_CachedPtr);
        }

        /// <summary>
        /// The height counterpart of the width getter above, at the next slot, 14496 (index 15).
        /// Both use the same null-to-0 rule, so a null texture's width and height both come from
        /// native calls that receive 0.
        /// </summary>
        public static unsafe Int32 Texture_CUSTOM_Internal_GetHeight(object mono)
        {
            if (Texture_CUSTOM_Internal_GetHeightDelegate == null)
                Texture_CUSTOM_Internal_GetHeightDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14496)), typeof(D_31_delegateType));

            return Texture_CUSTOM_Internal_GetHeightDelegate((mono == null) ? 0 : ((UnityEngine.Object)mono).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14504 (index 16). The filter mode returns as an Int32 code for the caller to
        /// interpret.
        /// </summary>
        public static unsafe Int32 Texture_Get_Custom_PropFilterMode(object self)
        {
            if (Texture_Get_Custom_PropFilterModeDelegate == null)
                Texture_Get_Custom_PropFilterModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14504)), typeof(D_31_delegateType));

            return Texture_Get_Custom_PropFilterModeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14512 (index 17). The anisotropic level is passed back unchanged.
        /// </summary>
        public static unsafe Int32 Texture_Get_Custom_PropAnisoLevel(object self)
        {
            if (Texture_Get_Custom_PropAnisoLevelDelegate == null)
                Texture_Get_Custom_PropAnisoLevelDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14512)), typeof(D_31_delegateType));

            return Texture_Get_Custom_PropAnisoLevelDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14520 (index 18). Wrap mode is returned as a raw Int32, like the other mode
        /// getters.
        /// </summary>
        public static unsafe Int32 Texture_Get_Custom_PropWrapMode(object self)
        {
            if (Texture_Get_Custom_PropWrapModeDelegate == null)
                Texture_Get_Custom_PropWrapModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14520)), typeof(D_31_delegateType));

            return Texture_Get_Custom_PropWrapModeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14528 (index 19). The method's declared result is whatever Int32 the
        /// D_31_delegateType call yields.
        /// </summary>
        public static unsafe Int32 Texture_CUSTOM_GetNativeTexturePtr(object self)
        {
            if (Texture_CUSTOM_GetNativeTexturePtrDelegate == null)
                Texture_CUSTOM_GetNativeTexturePtrDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14528)), typeof(D_31_delegateType));

            return Texture_CUSTOM_GetNativeTexturePtrDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14536 (index 20), directly after the native pointer getter. The two bind to
        /// different slots and cache in different fields.
        /// </summary>
        public static unsafe Int32 Texture_CUSTOM_GetNativeTextureID(object self)
        {
            if (Texture_CUSTOM_GetNativeTextureIDDelegate == null)
                Texture_CUSTOM_GetNativeTextureIDDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14536)), typeof(D_31_delegateType));

            return Texture_CUSTOM_GetNativeTextureIDDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14544 (index 21). The mipmap count is returned as reported natively, with no
        /// minimum enforced here.
        /// </summary>
        public static unsafe Int32 Texture2D_Get_Custom_PropMipmapCount(object self)
        {
            if (Texture2D_Get_Custom_PropMipmapCountDelegate == null)
                Texture2D_Get_Custom_PropMipmapCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14544)), typeof(D_31_delegateType));

            return Texture2D_Get_Custom_PropMipmapCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14552 (index 22). Texture2D, Cubemap and Texture3D each have a format getter in its
        /// own slot, even though the method bodies are alike.
        /// </summary>
        public static unsafe Int32 Texture2D_Get_Custom_PropFormat(object self)
        {
            if (Texture2D_Get_Custom_PropFormatDelegate == null)
                Texture2D_Get_Custom_PropFormatDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14552)), typeof(D_31_delegateType));

            return Texture2D_Get_Custom_PropFormatDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14560 (index 23). The cubemap format is read with the same target handling
        /// as the Texture2D format.
        /// </summary>
        public static unsafe Int32 Cubemap_Get_Custom_PropFormat(object self)
        {
            if (Cubemap_Get_Custom_PropFormatDelegate == null)
                Cubemap_Get_Custom_PropFormatDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14560)), typeof(D_31_delegateType));

            return Cubemap_Get_Custom_PropFormatDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14568 (index 24). Depth comes back as the native Int32 for the target, or for 0
        /// when the target is null.
        /// </summary>
        public static unsafe Int32 Texture3D_Get_Custom_PropDepth(object self)
        {
            if (Texture3D_Get_Custom_PropDepthDelegate == null)
                Texture3D_Get_Custom_PropDepthDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14568)), typeof(D_31_delegateType));

            return Texture3D_Get_Custom_PropDepthDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14576 (index 25), the Texture3D format getter. It is kept in a field separate from
        /// the Texture2D and Cubemap format getters.
        /// </summary>
        public static unsafe Int32 Texture3D_Get_Custom_PropFormat(object self)
        {
            if (Texture3D_Get_Custom_PropFormatDelegate == null)
                Texture3D_Get_Custom_PropFormatDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14576)), typeof(D_31_delegateType));

            return Texture3D_Get_Custom_PropFormatDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// The render texture width uses slot 14584 (index 26), not the Texture width slot at
        /// 14488, so the two widths are resolved through different native functions.
        /// </summary>
        public static unsafe Int32 RenderTexture_CUSTOM_Internal_GetWidth(object mono)
        {
            if (RenderTexture_CUSTOM_Internal_GetWidthDelegate == null)
                RenderTexture_CUSTOM_Internal_GetWidthDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14584)), typeof(D_31_delegateType));

            return RenderTexture_CUSTOM_Internal_GetWidthDelegate((mono == null) ? 0 : ((UnityEngine.Object)mono).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14592 (index 27). The target is named mono and handled like the Texture height
        /// getter.
        /// </summary>
        public static unsafe Int32 RenderTexture_CUSTOM_Internal_GetHeight(object mono)
        {
            if (RenderTexture_CUSTOM_Internal_GetHeightDelegate == null)
                RenderTexture_CUSTOM_Internal_GetHeightDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14592)), typeof(D_31_delegateType));

            return RenderTexture_CUSTOM_Internal_GetHeightDelegate((mono == null) ? 0 : ((UnityEngine.Object)mono).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14600 (index 28). This depth getter is separate from the volume depth getter at
        /// 14616.
        /// </summary>
        public static unsafe Int32 RenderTexture_Get_Custom_PropDepth(object self)
        {
            if (RenderTexture_Get_Custom_PropDepthDelegate == null)
                RenderTexture_Get_Custom_PropDepthDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14600)), typeof(D_31_delegateType));

            return RenderTexture_Get_Custom_PropDepthDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14608 (index 29). The format is passed back as a raw Int32.
        /// </summary>
        public static unsafe Int32 RenderTexture_Get_Custom_PropFormat(object self)
        {
            if (RenderTexture_Get_Custom_PropFormatDelegate == null)
                RenderTexture_Get_Custom_PropFormatDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14608)), typeof(D_31_delegateType));

            return RenderTexture_Get_Custom_PropFormatDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14616 (index 30). Null targets pass 0, so the native function decides the result
        /// for them.
        /// </summary>
        public static unsafe Int32 RenderTexture_Get_Custom_PropVolumeDepth(object self)
        {
            if (RenderTexture_Get_Custom_PropVolumeDepthDelegate == null)
                RenderTexture_Get_Custom_PropVolumeDepthDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14616)), typeof(D_31_delegateType));

            return RenderTexture_Get_Custom_PropVolumeDepthDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14624 (index 31). The anti-aliasing value is returned unchanged from the native
        /// call.
        /// </summary>
        public static unsafe Int32 RenderTexture_Get_Custom_PropAntiAliasing(object self)
        {
            if (RenderTexture_Get_Custom_PropAntiAliasingDelegate == null)
                RenderTexture_Get_Custom_PropAntiAliasingDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14624)), typeof(D_31_delegateType));

            return RenderTexture_Get_Custom_PropAntiAliasingDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14632 (index 32). The LOD count is whatever the native function reports
        /// for the group.
        /// </summary>
        public static unsafe Int32 LODGroup_Get_Custom_PropLodCount(object self)
        {
            if (LODGroup_Get_Custom_PropLodCountDelegate == null)
                LODGroup_Get_Custom_PropLodCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14632)), typeof(D_31_delegateType));

            return LODGroup_Get_Custom_PropLodCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// No UnityEngine.Object is involved here. paramValue goes straight to the native function
        /// at slot 14640 (index 33), so there is no null-to-0 mapping, and any Int32, including 0
        /// and negatives, is passed unchanged.
        /// </summary>
        public static unsafe Int32 Mathf_CUSTOM_ClosestPowerOfTwo(Int32 paramValue)
        {
            if (Mathf_CUSTOM_ClosestPowerOfTwoDelegate == null)
                Mathf_CUSTOM_ClosestPowerOfTwoDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14640)), typeof(D_31_delegateType));


            // The result is exactly what the native function returns. No rounding or power-of-two
            // check is done on the managed side.
            return Mathf_CUSTOM_ClosestPowerOfTwoDelegate(paramValue);
        }

        /// <summary>
        /// Uses the same pass-through shape as the closest power of two above, at the next slot,
        /// 14648 (index 34). Large inputs are not clamped before the call, so the native function
        /// alone decides what happens near Int32.MaxValue.
        /// </summary>
        public static unsafe Int32 Mathf_CUSTOM_NextPowerOfTwo(Int32 paramValue)
        {
            if (Mathf_CUSTOM_NextPowerOfTwoDelegate == null)
                Mathf_CUSTOM_NextPowerOfTwoDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14648)), typeof(D_31_delegateType));


            return Mathf_CUSTOM_NextPowerOfTwoDelegate(paramValue);
        }

        /// <summary>
        /// The ParticleSystem getters use slots 14656 to 14680 (indices 35 to 38). Each has its own
        /// field, so binding one does not bind the others.
        /// </summary>
        public static unsafe Int32 ParticleSystem_Get_Custom_PropParticleCount(object self)
        {
            if (ParticleSystem_Get_Custom_PropParticleCountDelegate == null)
                ParticleSystem_Get_Custom_PropParticleCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14656)), typeof(D_31_delegateType));

            return ParticleSystem_Get_Custom_PropParticleCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14664 (index 36). The returned size is the native Int32, used as-is.
        /// </summary>
        public static unsafe Int32 ParticleSystem_Get_Custom_PropSafeCollisionEventSize(object self)
        {
            if (ParticleSystem_Get_Custom_PropSafeCollisionEventSizeDelegate == null)
                ParticleSystem_Get_Custom_PropSafeCollisionEventSizeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14664)), typeof(D_31_delegateType));

            return ParticleSystem_Get_Custom_PropSafeCollisionEventSizeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14672 (index 37). The maximum particle count is separate from the live
        /// count read through slot 14656.
        /// </summary>
        public static unsafe Int32 ParticleSystem_Get_Custom_PropMaxParticles(object self)
        {
            if (ParticleSystem_Get_Custom_PropMaxParticlesDelegate == null)
                ParticleSystem_Get_Custom_PropMaxParticlesDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14672)), typeof(D_31_delegateType));

            return ParticleSystem_Get_Custom_PropMaxParticlesDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14680 (index 38). The simulation space is returned as an Int32 code.
        /// </summary>
        public static unsafe Int32 ParticleSystem_Get_Custom_PropSimulationSpace(object self)
        {
            if (ParticleSystem_Get_Custom_PropSimulationSpaceDelegate == null)
                ParticleSystem_Get_Custom_PropSimulationSpaceDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14680)), typeof(D_31_delegateType));

            return ParticleSystem_Get_Custom_PropSimulationSpaceDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14688 (index 39). This is a different getter from ParticleRenderer's render mode at
        /// 14416, even though both return a mode as Int32.
        /// </summary>
        public static unsafe Int32 ParticleSystemRenderer_Get_Custom_PropRenderMode(object self)
        {
            if (ParticleSystemRenderer_Get_Custom_PropRenderModeDelegate == null)
                ParticleSystemRenderer_Get_Custom_PropRenderModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14688)), typeof(D_31_delegateType));

            return ParticleSystemRenderer_Get_Custom_PropRenderModeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14696 (index 40). The shader's maximum LOD is read per target, using
        /// m_CachedPtr.
        /// </summary>
        public static unsafe Int32 Shader_Get_Custom_PropMaximumLOD(object self)
        {
            if (Shader_Get_Custom_PropMaximumLODDelegate == null)
                Shader_Get_Custom_PropMaximumLODDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14696)), typeof(D_31_delegateType));

            return Shader_Get_Custom_PropMaximumLODDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14704 (index 41). The shader render queue is resolved separately from the material
        /// render queue at 14728.
        /// </summary>
        public static unsafe Int32 Shader_Get_Custom_PropRenderQueue(object self)
        {
            if (Shader_Get_Custom_PropRenderQueueDelegate == null)
                Shader_Get_Custom_PropRenderQueueDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14704)), typeof(D_31_delegateType));

            return Shader_Get_Custom_PropRenderQueueDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Takes a string instead of an object, and binds to slot 14712 (index 42). Only the
        /// address of the string's characters reaches the native function, not a UnityEngine.Object
        /// pointer.
        /// </summary>
        public static unsafe Int32 Shader_CUSTOM_PropertyToID(String name)
        {
            if (Shader_CUSTOM_PropertyToIDDelegate == null)
                Shader_CUSTOM_PropertyToIDDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14712)), typeof(D_31_delegateType));

            // fixed pins name so the garbage collector cannot move its characters while the native
            // call reads them. The address is valid only inside this block, so the call must stay
            // in it. If name is null, C# yields a null pointer here and 0 is passed.
            fixed (char* param_name = name)
            {
                // The char pointer is converted to Int32 to match the delegate's parameter. The
                // characters are the UTF-16 code units that .NET strings store.
                return Shader_CUSTOM_PropertyToIDDelegate((Int32)param_name);

            }


        }

        /// <summary>
        /// Slot 14720 (index 43). The pass count is returned exactly as the native function reports
        /// it.
        /// </summary>
        public static unsafe Int32 Material_Get_Custom_PropPassCount(object self)
        {
            if (Material_Get_Custom_PropPassCountDelegate == null)
                Material_Get_Custom_PropPassCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14720)), typeof(D_31_delegateType));

            return Material_Get_Custom_PropPassCountDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to slot 14728 (index 44). The material render queue comes back as a raw Int32.
        /// </summary>
        public static unsafe Int32 Material_Get_Custom_PropRenderQueue(object self)
        {
            if (Material_Get_Custom_PropRenderQueueDelegate == null)
                Material_Get_Custom_PropRenderQueueDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14728)), typeof(D_31_delegateType));

            return Material_Get_Custom_PropRenderQueueDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14736 (index 45). The packing mode is an Int32 code for the caller to interpret.
        /// </summary>
        public static unsafe Int32 Sprite_Get_Custom_PropPackingMode(object self)
        {
            if (Sprite_Get_Custom_PropPackingModeDelegate == null)
                Sprite_Get_Custom_PropPackingModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14736)), typeof(D_31_delegateType));

            return Sprite_Get_Custom_PropPackingModeDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Slot 14744 (index 46). The sprite's packing rotation is read independently of its
        /// packing mode.
        /// </summary>
        public static unsafe Int32 Sprite_Get_Custom_PropPackingRotation(object self)
        {
            if (Sprite_Get_Custom_PropPackingRotationDelegate == null)
                Sprite_Get_Custom_PropPackingRotationDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14744)), typeof(D_31_delegateType));

            return Sprite_Get_Custom_PropPackingRotationDelegate((self == null) ? 0 : ((UnityEngine.Object)self).m_CachedPtr);
        }

        /// <summary>
        /// Binds to the last slot, 14752 (index 47). Like the shader property lookup, it passes a
        /// pinned string address rather than an object pointer.
        /// </summary>
        public static unsafe Int32 Caching_CUSTOM_GetVersionFromCache(String url)
        {
            if (Caching_CUSTOM_GetVersionFromCacheDelegate == null)
                Caching_CUSTOM_GetVersionFromCacheDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)(funcPointers + 14752)), typeof(D_31_delegateType));

            // The string stays pinned only for the duration of this block, which covers the native
            // call and nothing after it. A null url gives a null pointer, so 0 is passed.
            fixed (char* param_url = url)
            {
                // The pointer is converted to int for the delegate call, and the returned Int32
                // goes straight back to the caller.
                return Caching_CUSTOM_GetVersionFromCacheDelegate((int)param_url);
                
            }

        }
    }
}
