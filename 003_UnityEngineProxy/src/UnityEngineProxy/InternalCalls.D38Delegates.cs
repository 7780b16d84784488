/*
 * Wraps native engine functions as static methods that return managed objects. Each method reads a
 * 64-bit function address from a fixed byte offset past funcPointers, turns it into a
 * D_38_delegateType on first use, and keeps that delegate in its own static field for later calls.
 * The argument passed across is one of three things: the caller's m_CachedPtr (0 when the caller
 * is null), a plain int, or the pinned address of a string. The native result is turned back into
 * an object by one of two GCHandledObjects helpers, chosen per method. Fields, methods and table
 * slots appear in the same order, 8 bytes apart.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using WinRTBridge;

namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Each field starts null and is filled by its wrapper the first time that wrapper runs,
		/// then reused. Every field has the same delegate type, so one native signature serves
		/// every wrapper in this file. Only the byte offset read on first call tells the slots
		/// apart.
		/// </summary>
		static D_38_delegateType Renderer_Get_Custom_PropMaterialDelegate;
		static D_38_delegateType Renderer_Get_Custom_PropSharedMaterialDelegate;
		static D_38_delegateType Renderer_Get_Custom_PropSharedMaterialsDelegate;
		static D_38_delegateType Renderer_Get_Custom_PropMaterialsDelegate;
		static D_38_delegateType Renderer_Get_Custom_PropLightProbeAnchorDelegate;
		static D_38_delegateType Projector_Get_Custom_PropMaterialDelegate;
		static D_38_delegateType Skybox_Get_Custom_PropMaterialDelegate;
		static D_38_delegateType TextMesh_Get_Custom_PropFontDelegate;
		static D_38_delegateType ParticleEmitter_Get_Custom_PropParticlesDelegate;
		static D_38_delegateType ParticleAnimator_Get_Custom_PropColorAnimationDelegate;
		static D_38_delegateType ParticleRenderer_Get_Custom_PropUvTilesDelegate;
		static D_38_delegateType LightProbes_Get_Custom_PropPositionsDelegate;
		static D_38_delegateType LightProbes_Get_Custom_PropCoefficientsDelegate;
		static D_38_delegateType GUITexture_Get_Custom_PropTextureDelegate;
		static D_38_delegateType GUITexture_Get_Custom_PropBorderDelegate;
		static D_38_delegateType GUIText_Get_Custom_PropMaterialDelegate;
		static D_38_delegateType GUIText_Get_Custom_PropFontDelegate;
		static D_38_delegateType Font_Get_Custom_PropMaterialDelegate;
		static D_38_delegateType Font_Get_Custom_PropFontNamesDelegate;
		static D_38_delegateType Font_Get_Custom_PropCharacterInfoDelegate;
		static D_38_delegateType Texture2D_CUSTOM_EncodeToPNGDelegate;
		static D_38_delegateType GUIUtility_CUSTOM_Internal_GetDefaultSkinDelegate;
		static D_38_delegateType GUIUtility_CUSTOM_Internal_GetBuiltinSkinDelegate;
		static D_38_delegateType LightProbeGroup_Get_Custom_PropProbePositionsDelegate;
		static D_38_delegateType ParticleSystem_CUSTOM_InstanceIDToColliderDelegate;
		static D_38_delegateType ParticleSystemRenderer_Get_Custom_PropMeshDelegate;
		static D_38_delegateType TextAsset_Get_Custom_PropBytesDelegate;
		static D_38_delegateType Shader_CUSTOM_FindDelegate;
		static D_38_delegateType Shader_CUSTOM_FindBuiltinDelegate;
		static D_38_delegateType Material_Get_Custom_PropShaderDelegate;
		static D_38_delegateType Material_Get_Custom_PropShaderKeywordsDelegate;
		static D_38_delegateType Sprite_Get_Custom_PropTextureDelegate;
		static D_38_delegateType SpriteRenderer_CUSTOM_GetSprite_INTERNALDelegate;
		static D_38_delegateType Application_CUSTOM_RequestUserAuthorizationDelegate;
		static D_38_delegateType Camera_Get_Custom_PropTargetTextureDelegate;
		static D_38_delegateType Camera_Get_Custom_PropLayerCullDistancesDelegate;
		static D_38_delegateType Touch_CUSTOM_Internal_GetPtrDelegate;
		static D_38_delegateType Object_CUSTOM_Internal_CloneSingleDelegate;
		static D_38_delegateType Component_CUSTOM_InternalGetTransformDelegate;
		static D_38_delegateType Component_Get_Custom_PropRigidbodyDelegate;
		static D_38_delegateType Component_Get_Custom_PropRigidbody2DDelegate;
		static D_38_delegateType Component_Get_Custom_PropCameraDelegate;
		static D_38_delegateType Component_Get_Custom_PropLightDelegate;
		static D_38_delegateType Component_Get_Custom_PropAnimationDelegate;
		static D_38_delegateType Component_Get_Custom_PropConstantForceDelegate;

		/// <summary>
		/// Builds the delegate lazily. Marshal.GetDelegateForFunctionPointer runs only while the
		/// cache field is still null. The slot sits 16120 bytes past funcPointers, and the long
		/// stored there is used as the native function's address. It is the first of the slots used
		/// here.
		/// </summary>
		public unsafe static object Renderer_Get_Custom_PropMaterial(object self)
		{
			if (Renderer_Get_Custom_PropMaterialDelegate == null) {
				Renderer_Get_Custom_PropMaterialDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16120)), typeof(InternalCalls.D_38_delegateType));
			}
			// A null self sends 0 in place of a cached pointer. A non-null self that is not a
			// UnityEngine.Object makes the cast throw InvalidCastException before any native call.
			// The native return value goes to GCHandleToObject, whose result is returned as is.
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Renderer_Get_Custom_PropMaterialDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Same steps as the material getter, one slot later: 16128 = 16120 + 8. Every slot is read
		/// as an 8-byte long, so neighbouring slots differ by 8.
		/// </summary>
		public unsafe static object Renderer_Get_Custom_PropSharedMaterial(object self)
		{
			if (Renderer_Get_Custom_PropSharedMaterialDelegate == null) {
				Renderer_Get_Custom_PropSharedMaterialDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16128)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Renderer_Get_Custom_PropSharedMaterialDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16136, the third slot: (16136 - 16120) / 8 = 2.
		/// </summary>
		public unsafe static object Renderer_Get_Custom_PropSharedMaterials(object self)
		{
			if (Renderer_Get_Custom_PropSharedMaterialsDelegate == null) {
				Renderer_Get_Custom_PropSharedMaterialsDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16136)), typeof(InternalCalls.D_38_delegateType));
			}
			// Unlike the two getters above, this result goes through GCHandleToPinnedArrayObject.
			// Callers receive what that helper builds, not the GCHandleToObject form.
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Renderer_Get_Custom_PropSharedMaterialsDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16144 directly follows the shared-materials slot. Both wrappers share one delegate
		/// type and one argument form, so exchanging the two offsets would compile and still route
		/// each getter to the other's native function.
		/// </summary>
		public unsafe static object Renderer_Get_Custom_PropMaterials(object self)
		{
			if (Renderer_Get_Custom_PropMaterialsDelegate == null) {
				Renderer_Get_Custom_PropMaterialsDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16144)), typeof(InternalCalls.D_38_delegateType));
			}
			// Returns through GCHandleToPinnedArrayObject, like the shared-materials getter.
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Renderer_Get_Custom_PropMaterialsDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16152, read once and cached. The result comes back through GCHandleToObject, so
		/// this getter follows the single-object path.
		/// </summary>
		public unsafe static object Renderer_Get_Custom_PropLightProbeAnchor(object self)
		{
			if (Renderer_Get_Custom_PropLightProbeAnchorDelegate == null) {
				Renderer_Get_Custom_PropLightProbeAnchorDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16152)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Renderer_Get_Custom_PropLightProbeAnchorDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16160. The argument rule is the same as the renderer getters: the cached pointer of
		/// self, or 0 when self is null.
		/// </summary>
		public unsafe static object Projector_Get_Custom_PropMaterial(object self)
		{
			if (Projector_Get_Custom_PropMaterialDelegate == null) {
				Projector_Get_Custom_PropMaterialDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16160)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Projector_Get_Custom_PropMaterialDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16168. The same D_38_delegateType signature is reused here, so the native function
		/// at this slot must accept the same argument and return kind as every other slot in this
		/// file.
		/// </summary>
		public unsafe static object Skybox_Get_Custom_PropMaterial(object self)
		{
			if (Skybox_Get_Custom_PropMaterialDelegate == null) {
				Skybox_Get_Custom_PropMaterialDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16168)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Skybox_Get_Custom_PropMaterialDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16176, the eighth slot: (16176 - 16120) / 8 = 7.
		/// </summary>
		public unsafe static object TextMesh_Get_Custom_PropFont(object self)
		{
			if (TextMesh_Get_Custom_PropFontDelegate == null) {
				TextMesh_Get_Custom_PropFontDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16176)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(TextMesh_Get_Custom_PropFontDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16184. The delegate is cached after the first call, so later calls go straight to
		/// the native function without reading the table again.
		/// </summary>
		public unsafe static object ParticleEmitter_Get_Custom_PropParticles(object self)
		{
			if (ParticleEmitter_Get_Custom_PropParticlesDelegate == null) {
				ParticleEmitter_Get_Custom_PropParticlesDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16184)), typeof(InternalCalls.D_38_delegateType));
			}
			// The native result is unwrapped by GCHandleToPinnedArrayObject rather than
			// GCHandleToObject.
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(ParticleEmitter_Get_Custom_PropParticlesDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16192. It takes the array path, like the particles getter before it.
		/// </summary>
		public unsafe static object ParticleAnimator_Get_Custom_PropColorAnimation(object self)
		{
			if (ParticleAnimator_Get_Custom_PropColorAnimationDelegate == null) {
				ParticleAnimator_Get_Custom_PropColorAnimationDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16192)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(ParticleAnimator_Get_Custom_PropColorAnimationDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16200. It also returns through GCHandleToPinnedArrayObject.
		/// </summary>
		public unsafe static object ParticleRenderer_Get_Custom_PropUvTiles(object self)
		{
			if (ParticleRenderer_Get_Custom_PropUvTilesDelegate == null) {
				ParticleRenderer_Get_Custom_PropUvTilesDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16200)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(ParticleRenderer_Get_Custom_PropUvTilesDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16208. self is cast to UnityEngine.Object only when it is non-null. A null self
		/// reaches the native side as 0 instead of throwing here.
		/// </summary>
		public unsafe static object LightProbes_Get_Custom_PropPositions(object self)
		{
			if (LightProbes_Get_Custom_PropPositionsDelegate == null) {
				LightProbes_Get_Custom_PropPositionsDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16208)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(LightProbes_Get_Custom_PropPositionsDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16216, directly after the positions slot. Both results take the pinned-array path.
		/// </summary>
		public unsafe static object LightProbes_Get_Custom_PropCoefficients(object self)
		{
			if (LightProbes_Get_Custom_PropCoefficientsDelegate == null) {
				LightProbes_Get_Custom_PropCoefficientsDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16216)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(LightProbes_Get_Custom_PropCoefficientsDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16224. The result is a single object, returned through GCHandleToObject.
		/// </summary>
		public unsafe static object GUITexture_Get_Custom_PropTexture(object self)
		{
			if (GUITexture_Get_Custom_PropTextureDelegate == null) {
				GUITexture_Get_Custom_PropTextureDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16224)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(GUITexture_Get_Custom_PropTextureDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16232. Although its neighbours in this file mix both helpers, this one uses
		/// GCHandleToObject, not the pinned-array helper.
		/// </summary>
		public unsafe static object GUITexture_Get_Custom_PropBorder(object self)
		{
			if (GUITexture_Get_Custom_PropBorderDelegate == null) {
				GUITexture_Get_Custom_PropBorderDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16232)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(GUITexture_Get_Custom_PropBorderDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16240. Same null-to-0 argument rule and single-object return as the other material
		/// getters.
		/// </summary>
		public unsafe static object GUIText_Get_Custom_PropMaterial(object self)
		{
			if (GUIText_Get_Custom_PropMaterialDelegate == null) {
				GUIText_Get_Custom_PropMaterialDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16240)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(GUIText_Get_Custom_PropMaterialDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16248: (16248 - 16120) / 8 = 16, the seventeenth slot.
		/// </summary>
		public unsafe static object GUIText_Get_Custom_PropFont(object self)
		{
			if (GUIText_Get_Custom_PropFontDelegate == null) {
				GUIText_Get_Custom_PropFontDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16248)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(GUIText_Get_Custom_PropFontDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16256. The delegate field is separate from every other material getter's field, so
		/// each getter converts its own slot.
		/// </summary>
		public unsafe static object Font_Get_Custom_PropMaterial(object self)
		{
			if (Font_Get_Custom_PropMaterialDelegate == null) {
				Font_Get_Custom_PropMaterialDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16256)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Font_Get_Custom_PropMaterialDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16264. The result goes through GCHandleToPinnedArrayObject.
		/// </summary>
		public unsafe static object Font_Get_Custom_PropFontNames(object self)
		{
			if (Font_Get_Custom_PropFontNamesDelegate == null) {
				Font_Get_Custom_PropFontNamesDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16264)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Font_Get_Custom_PropFontNamesDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16272, the next 8 bytes after the font-names slot, also returned through the
		/// pinned-array helper.
		/// </summary>
		public unsafe static object Font_Get_Custom_PropCharacterInfo(object self)
		{
			if (Font_Get_Custom_PropCharacterInfoDelegate == null) {
				Font_Get_Custom_PropCharacterInfoDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16272)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Font_Get_Custom_PropCharacterInfoDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16280. The method only forwards self's cached pointer and converts the result; any
		/// work is done by the native function. The output is unwrapped by
		/// GCHandleToPinnedArrayObject.
		/// </summary>
		public unsafe static object Texture2D_CUSTOM_EncodeToPNG(object self)
		{
			if (Texture2D_CUSTOM_EncodeToPNGDelegate == null) {
				Texture2D_CUSTOM_EncodeToPNGDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16280)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Texture2D_CUSTOM_EncodeToPNGDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Takes an int, not an object, so skinMode is passed straight to the native function.
		/// There is no null check or cast, and any int value goes across unchanged. Slot 16288.
		/// </summary>
		public unsafe static object GUIUtility_CUSTOM_Internal_GetDefaultSkin(int skinMode)
		{
			if (GUIUtility_CUSTOM_Internal_GetDefaultSkinDelegate == null) {
				GUIUtility_CUSTOM_Internal_GetDefaultSkinDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16288)), typeof(InternalCalls.D_38_delegateType));
			}
			// The result still goes through GCHandleToObject, the same as the getters that take
			// self.
			return WinRTBridge.GCHandledObjects.GCHandleToObject(GUIUtility_CUSTOM_Internal_GetDefaultSkinDelegate(skinMode));
		}
		
		/// <summary>
		/// Slot 16296. Like the default-skin wrapper, it forwards its int argument unchanged.
		/// </summary>
		public unsafe static object GUIUtility_CUSTOM_Internal_GetBuiltinSkin(int skin)
		{
			if (GUIUtility_CUSTOM_Internal_GetBuiltinSkinDelegate == null) {
				GUIUtility_CUSTOM_Internal_GetBuiltinSkinDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16296)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(GUIUtility_CUSTOM_Internal_GetBuiltinSkinDelegate(skin));
		}
		
		/// <summary>
		/// Slot 16304. The result takes the pinned-array path.
		/// </summary>
		public unsafe static object LightProbeGroup_Get_Custom_PropProbePositions(object self)
		{
			if (LightProbeGroup_Get_Custom_PropProbePositionsDelegate == null) {
				LightProbeGroup_Get_Custom_PropProbePositionsDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16304)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(LightProbeGroup_Get_Custom_PropProbePositionsDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16312. instanceID is an int handed over as is, with no lookup on the managed side.
		/// Whatever object the native side resolves comes back through GCHandleToObject.
		/// </summary>
		public unsafe static object ParticleSystem_CUSTOM_InstanceIDToCollider(int instanceID)
		{
			if (ParticleSystem_CUSTOM_InstanceIDToColliderDelegate == null) {
				ParticleSystem_CUSTOM_InstanceIDToColliderDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16312)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(ParticleSystem_CUSTOM_InstanceIDToColliderDelegate(instanceID));
		}
		
		/// <summary>
		/// Slot 16320. self follows the usual rule: its m_CachedPtr, or 0 when it is null.
		/// </summary>
		public unsafe static object ParticleSystemRenderer_Get_Custom_PropMesh(object self)
		{
			if (ParticleSystemRenderer_Get_Custom_PropMeshDelegate == null) {
				ParticleSystemRenderer_Get_Custom_PropMeshDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16320)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(ParticleSystemRenderer_Get_Custom_PropMeshDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16328, the twenty-seventh slot: (16328 - 16120) / 8 = 26.
		/// </summary>
		public unsafe static object TextAsset_Get_Custom_PropBytes(object self)
		{
			if (TextAsset_Get_Custom_PropBytesDelegate == null) {
				TextAsset_Get_Custom_PropBytesDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16328)), typeof(InternalCalls.D_38_delegateType));
			}
			// The result is unwrapped by GCHandleToPinnedArrayObject.
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(TextAsset_Get_Custom_PropBytesDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16336. The only argument is a string, so the name's characters are pinned instead
		/// of reading an m_CachedPtr.
		/// </summary>
		public unsafe static object Shader_CUSTOM_Find(string name)
		{
			if (Shader_CUSTOM_FindDelegate == null) {
				Shader_CUSTOM_FindDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16336)), typeof(InternalCalls.D_38_delegateType));
			}
			// fixed pins name so the garbage collector cannot move its characters while the native
			// side reads them. For a null string the pointer is null, so 0 is passed. The return
			// sits inside the block, so the pin lasts until both the native call and the
			// conversion have finished.
			fixed ( char* ptr = name )
			{
				// The pinned character address is cast to int to match the delegate's argument.
				return WinRTBridge.GCHandledObjects.GCHandleToObject(Shader_CUSTOM_FindDelegate((int)ptr));
			}
		}
		
		/// <summary>
		/// Slot 16344, directly after Find. It takes the same string argument and converts the
		/// result the same way.
		/// </summary>
		public unsafe static object Shader_CUSTOM_FindBuiltin(string name)
		{
			if (Shader_CUSTOM_FindBuiltinDelegate == null) {
				Shader_CUSTOM_FindBuiltinDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16344)), typeof(InternalCalls.D_38_delegateType));
			}
			// Pins name for the native call only. The pointer must not be kept once the block
			// ends, because the string may move after that.
			fixed ( char* ptr = name )
			{
				return WinRTBridge.GCHandledObjects.GCHandleToObject(Shader_CUSTOM_FindBuiltinDelegate((int)ptr));
			}
		}
		
		/// <summary>
		/// Slot 16352. The result is a single object returned through GCHandleToObject.
		/// </summary>
		public unsafe static object Material_Get_Custom_PropShader(object self)
		{
			if (Material_Get_Custom_PropShaderDelegate == null) {
				Material_Get_Custom_PropShaderDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16352)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Material_Get_Custom_PropShaderDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16360. The result goes through GCHandleToPinnedArrayObject.
		/// </summary>
		public unsafe static object Material_Get_Custom_PropShaderKeywords(object self)
		{
			if (Material_Get_Custom_PropShaderKeywordsDelegate == null) {
				Material_Get_Custom_PropShaderKeywordsDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16360)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Material_Get_Custom_PropShaderKeywordsDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16368. The same lazy build applies: the table is read only while the field is null.
		/// </summary>
		public unsafe static object Sprite_Get_Custom_PropTexture(object self)
		{
			if (Sprite_Get_Custom_PropTextureDelegate == null) {
				Sprite_Get_Custom_PropTextureDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16368)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Sprite_Get_Custom_PropTextureDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16376. Only the renderer's cached pointer is sent; the result comes back through
		/// GCHandleToObject.
		/// </summary>
		public unsafe static object SpriteRenderer_CUSTOM_GetSprite_INTERNAL(object self)
		{
			if (SpriteRenderer_CUSTOM_GetSprite_INTERNALDelegate == null) {
				SpriteRenderer_CUSTOM_GetSprite_INTERNALDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16376)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(SpriteRenderer_CUSTOM_GetSprite_INTERNALDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16384: (16384 - 16120) / 8 = 33. mode is an int forwarded unchanged, and the native
		/// result is turned into an object by GCHandleToObject.
		/// </summary>
		public unsafe static object Application_CUSTOM_RequestUserAuthorization(int mode)
		{
			if (Application_CUSTOM_RequestUserAuthorizationDelegate == null) {
				Application_CUSTOM_RequestUserAuthorizationDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16384)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Application_CUSTOM_RequestUserAuthorizationDelegate(mode));
		}
		
		/// <summary>
		/// Slot 16392. A null camera argument becomes 0, the same as every self-taking wrapper
		/// here.
		/// </summary>
		public unsafe static object Camera_Get_Custom_PropTargetTexture(object self)
		{
			if (Camera_Get_Custom_PropTargetTextureDelegate == null) {
				Camera_Get_Custom_PropTargetTextureDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16392)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Camera_Get_Custom_PropTargetTextureDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16400. The result goes through GCHandleToPinnedArrayObject.
		/// </summary>
		public unsafe static object Camera_Get_Custom_PropLayerCullDistances(object self)
		{
			if (Camera_Get_Custom_PropLayerCullDistancesDelegate == null) {
				Camera_Get_Custom_PropLayerCullDistancesDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16400)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Camera_Get_Custom_PropLayerCullDistancesDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16408. Despite its name, ptr is an ordinary int passed straight to the native
		/// function, with no pinning or cast.
		/// </summary>
		public unsafe static object Touch_CUSTOM_Internal_GetPtr(int ptr)
		{
			if (Touch_CUSTOM_Internal_GetPtrDelegate == null) {
				Touch_CUSTOM_Internal_GetPtrDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16408)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Touch_CUSTOM_Internal_GetPtrDelegate(ptr));
		}
		
		/// <summary>
		/// Slot 16416. The argument is named data rather than self but follows the same rule: its
		/// m_CachedPtr, or 0 when null. The native result is wrapped by GCHandleToObject.
		/// </summary>
		public unsafe static object Object_CUSTOM_Internal_CloneSingle(object data)
		{
			if (Object_CUSTOM_Internal_CloneSingleDelegate == null) {
				Object_CUSTOM_Internal_CloneSingleDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16416)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Object_CUSTOM_Internal_CloneSingleDelegate(((data != null) ? ((UnityEngine.Object)data).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16424. It sends self's cached pointer and returns the single object the native side
		/// gives back.
		/// </summary>
		public unsafe static object Component_CUSTOM_InternalGetTransform(object self)
		{
			if (Component_CUSTOM_InternalGetTransformDelegate == null) {
				Component_CUSTOM_InternalGetTransformDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16424)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_CUSTOM_InternalGetTransformDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16432. From here on, each Component getter passes the component's cached pointer
		/// and returns through GCHandleToObject.
		/// </summary>
		public unsafe static object Component_Get_Custom_PropRigidbody(object self)
		{
			if (Component_Get_Custom_PropRigidbodyDelegate == null) {
				Component_Get_Custom_PropRigidbodyDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16432)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_Get_Custom_PropRigidbodyDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16440, one slot after the Rigidbody getter. Its delegate is cached in a separate
		/// field, so the two never share a native function.
		/// </summary>
		public unsafe static object Component_Get_Custom_PropRigidbody2D(object self)
		{
			if (Component_Get_Custom_PropRigidbody2DDelegate == null) {
				Component_Get_Custom_PropRigidbody2DDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16440)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_Get_Custom_PropRigidbody2DDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16448: (16448 - 16120) / 8 = 41.
		/// </summary>
		public unsafe static object Component_Get_Custom_PropCamera(object self)
		{
			if (Component_Get_Custom_PropCameraDelegate == null) {
				Component_Get_Custom_PropCameraDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16448)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_Get_Custom_PropCameraDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16456. A self that is not a UnityEngine.Object throws on the cast before the native
		/// function runs.
		/// </summary>
		public unsafe static object Component_Get_Custom_PropLight(object self)
		{
			if (Component_Get_Custom_PropLightDelegate == null) {
				Component_Get_Custom_PropLightDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16456)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_Get_Custom_PropLightDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16464, the second-to-last slot used here.
		/// </summary>
		public unsafe static object Component_Get_Custom_PropAnimation(object self)
		{
			if (Component_Get_Custom_PropAnimationDelegate == null) {
				Component_Get_Custom_PropAnimationDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16464)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_Get_Custom_PropAnimationDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
		
		/// <summary>
		/// Slot 16472: (16472 - 16120) / 8 = 44. That makes it the forty-fifth and last slot,
		/// matching the forty-five cache fields above.
		/// </summary>
		public unsafe static object Component_Get_Custom_PropConstantForce(object self)
		{
			if (Component_Get_Custom_PropConstantForceDelegate == null) {
				Component_Get_Custom_PropConstantForceDelegate = (InternalCalls.D_38_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)funcPointers + 16472)), typeof(InternalCalls.D_38_delegateType));
			}
			return WinRTBridge.GCHandledObjects.GCHandleToObject(Component_Get_Custom_PropConstantForceDelegate(((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0)));
		}
	}
}
