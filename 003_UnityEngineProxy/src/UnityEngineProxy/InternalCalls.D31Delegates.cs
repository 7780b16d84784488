/*
 * Wraps native entry points as lazily created delegates that each return an int. Each public
 * method reads its own slot of the funcPointers table and turns that raw address into a
 * D_31_delegateType delegate on its first call. It caches the delegate in a matching static field
 * and reuses it on every later call. Most methods pass the handle stored in a UnityEngine.Object's
 * m_CachedPtr, or 0 when the object is null. Three pin a string and pass its character address,
 * and one forwards an int unchanged. funcPointers must already hold usable entries at indices 1749
 * through 1796 before any of these methods first runs.
 */
namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Each field starts null and caches one delegate. Its matching method fills it on the
		/// first call and reuses it afterwards, so the pointer-to-delegate conversion happens once
		/// per entry point rather than once per call.
		/// </summary>
		static D_31_delegateType AudioSource_Get_Custom_PropRolloffModeDelegate;
		/// <summary>
		/// This field and the next six back methods reading slots 1750 to 1756, one slot higher per
		/// field in declaration order.
		/// </summary>
		static D_31_delegateType AudioReverbZone_Get_Custom_PropReverbPresetDelegate;
		static D_31_delegateType AudioReverbZone_Get_Custom_PropRoomDelegate;
		static D_31_delegateType AudioReverbZone_Get_Custom_PropRoomHFDelegate;
		static D_31_delegateType AudioReverbZone_Get_Custom_PropRoomLFDelegate;
		static D_31_delegateType AudioReverbZone_Get_Custom_PropReflectionsDelegate;
		static D_31_delegateType AudioReverbZone_Get_Custom_PropReverbDelegate;
		static D_31_delegateType AudioReverbFilter_Get_Custom_PropReverbPresetDelegate;
		/// <summary>
		/// Backs a method that passes a pinned string address instead of an object handle, so the
		/// same delegate type carries a different kind of argument.
		/// </summary>
		static D_31_delegateType Microphone_CUSTOM_GetPositionDelegate;
		static D_31_delegateType WebCamTexture_Get_Custom_PropRequestedWidthDelegate;
		static D_31_delegateType WebCamTexture_Get_Custom_PropRequestedHeightDelegate;
		static D_31_delegateType WebCamTexture_Get_Custom_PropVideoRotationAngleDelegate;
		/// <summary>
		/// AnimationClip and Animation each keep a separate cache here, because their methods read
		/// different slots, 1761 and 1762.
		/// </summary>
		static D_31_delegateType AnimationClip_Get_Custom_PropWrapModeDelegate;
		static D_31_delegateType Animation_Get_Custom_PropWrapModeDelegate;
		static D_31_delegateType Animation_CUSTOM_GetClipCountDelegate;
		static D_31_delegateType Animation_CUSTOM_GetStateCountDelegate;
		static D_31_delegateType Animation_Get_Custom_PropCullingTypeDelegate;
		/// <summary>
		/// Backs a getter that, like most here, passes the object's m_CachedPtr or 0, using slot
		/// 1766.
		/// </summary>
		static D_31_delegateType GameObject_Get_Custom_PropLayerDelegate;
		static D_31_delegateType Animator_Get_Custom_PropLayerCountDelegate;
		static D_31_delegateType Animator_Get_Custom_PropCullingModeDelegate;
		/// <summary>
		/// Backs the second of the three string-taking methods; that method pins its name argument
		/// for the length of the native call.
		/// </summary>
		static D_31_delegateType Animator_CUSTOM_StringToHashDelegate;
		/// <summary>
		/// Backs the only method in this group whose argument is a plain int rather than a handle
		/// or an address.
		/// </summary>
		static D_31_delegateType HumanTrait_CUSTOM_BoneFromMuscleDelegate;
		/// <summary>
		/// The eleven TerrainData fields from here on map in order to slots 1771 through 1783.
		/// </summary>
		static D_31_delegateType TerrainData_Get_Custom_PropHeightmapWidthDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropHeightmapHeightDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropHeightmapResolutionDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropDetailWidthDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropDetailHeightDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropDetailResolutionDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropDetailResolutionPerPatchDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropAlphamapLayersDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropAlphamapResolutionDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropAlphamapWidthDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropAlphamapHeightDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropBaseMapResolutionDelegate;
		static D_31_delegateType TerrainData_Get_Custom_PropAlphamapTextureCountDelegate;
		/// <summary>
		/// Backs Terrain_CUSTOM_Construct, which uses the same handle-or-0 call shape as the
		/// getters around it.
		/// </summary>
		static D_31_delegateType Terrain_CUSTOM_ConstructDelegate;
		static D_31_delegateType WindZone_Get_Custom_PropModeDelegate;
		/// <summary>
		/// Backs the third string-taking method, which reads slot 1786.
		/// </summary>
		static D_31_delegateType LayerMask_CUSTOM_NameToLayerDelegate;
		/// <summary>
		/// Backs the one method whose parameter is named o instead of self; the handle is extracted
		/// the same way.
		/// </summary>
		static D_31_delegateType Profiler_CUSTOM_GetRuntimeMemorySizeDelegate;
		/// <summary>
		/// The three Mesh fields map to consecutive slots 1788, 1789 and 1790.
		/// </summary>
		static D_31_delegateType Mesh_Get_Custom_PropVertexCountDelegate;
		static D_31_delegateType Mesh_Get_Custom_PropSubMeshCountDelegate;
		static D_31_delegateType Mesh_Get_Custom_PropBlendShapeCountDelegate;
		static D_31_delegateType SkinnedMeshRenderer_Get_Custom_PropQualityDelegate;
		static D_31_delegateType Renderer_Get_Custom_PropStaticBatchIndexDelegate;
		static D_31_delegateType Renderer_Get_Custom_PropLightmapIndexDelegate;
		static D_31_delegateType Renderer_Get_Custom_PropSortingLayerIDDelegate;
		static D_31_delegateType Renderer_Get_Custom_PropSortingOrderDelegate;
		/// <summary>
		/// Backs the method that reads slot 1796, the highest index used by this group.
		/// </summary>
		static D_31_delegateType Projector_Get_Custom_PropIgnoreLayersDelegate;

		/// <summary>
		/// Returns whatever the native function at slot 1749 returns for this object's handle. The
		/// slot is read only while the cache is null, so a later change to funcPointers[1749] has
		/// no effect once a delegate exists.
		/// </summary>
		public unsafe static int AudioSource_Get_Custom_PropRolloffMode(object self)
		{
			// This null test is the only guard on creation. Without it, every call would build a
			// new delegate from the same pointer.
			if (AudioSource_Get_Custom_PropRolloffModeDelegate == null)
			{
				// GetDelegateForFunctionPointer gives the raw address the signature of
				// D_31_delegateType. A zero entry in the table makes this call throw
				// ArgumentNullException, and nothing is cached.
				AudioSource_Get_Custom_PropRolloffModeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1749]), typeof(D_31_delegateType));
			}
			// A null self sends 0 as the handle rather than throwing here. A non-null self must be
			// a UnityEngine.Object, or the cast throws InvalidCastException before any native code
			// runs.
			return AudioSource_Get_Custom_PropRolloffModeDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Same shape as AudioSource_Get_Custom_PropRolloffMode, but reads slot 1750 and uses its
		/// own cache field.
		/// </summary>
		public unsafe static int AudioReverbZone_Get_Custom_PropReverbPreset(object self)
		{
			// Each method tests only its own field, so creating one delegate never creates or
			// affects another.
			if (AudioReverbZone_Get_Custom_PropReverbPresetDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropReverbPresetDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1750]), typeof(D_31_delegateType));
			}
			// When self is null, the native function receives 0, so what comes back in that case
			// is decided entirely on the native side.
			return AudioReverbZone_Get_Custom_PropReverbPresetDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Passes the handle to the function at slot 1751 and returns its int result unchanged.
		/// </summary>
		public unsafe static int AudioReverbZone_Get_Custom_PropRoom(object self)
		{
			if (AudioReverbZone_Get_Custom_PropRoomDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropRoomDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1751]), typeof(D_31_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropRoomDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1752; same lazy creation and the same handle-or-0 argument as the getters above.
		/// </summary>
		public unsafe static int AudioReverbZone_Get_Custom_PropRoomHF(object self)
		{
			if (AudioReverbZone_Get_Custom_PropRoomHFDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropRoomHFDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1752]), typeof(D_31_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropRoomHFDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1753; the returned int is passed through without any conversion or range check.
		/// </summary>
		public unsafe static int AudioReverbZone_Get_Custom_PropRoomLF(object self)
		{
			if (AudioReverbZone_Get_Custom_PropRoomLFDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropRoomLFDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1753]), typeof(D_31_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropRoomLFDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1754; a non-null self of any type other than UnityEngine.Object fails at the cast,
		/// not in native code.
		/// </summary>
		public unsafe static int AudioReverbZone_Get_Custom_PropReflections(object self)
		{
			if (AudioReverbZone_Get_Custom_PropReflectionsDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropReflectionsDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1754]), typeof(D_31_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropReflectionsDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1755, the last of the six AudioReverbZone getters in this group.
		/// </summary>
		public unsafe static int AudioReverbZone_Get_Custom_PropReverb(object self)
		{
			if (AudioReverbZone_Get_Custom_PropReverbDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropReverbDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1755]), typeof(D_31_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropReverbDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1756; it has its own cache even though the call shape matches the AudioReverbZone
		/// getter at slot 1750.
		/// </summary>
		public unsafe static int AudioReverbFilter_Get_Custom_PropReverbPreset(object self)
		{
			if (AudioReverbFilter_Get_Custom_PropReverbPresetDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropReverbPresetDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1756]), typeof(D_31_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropReverbPresetDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Sends the address of deviceName's characters to the function at slot 1757 instead of an
		/// object handle. The string stays pinned only while the native call runs.
		/// </summary>
		public unsafe static int Microphone_CUSTOM_GetPosition(string deviceName)
		{
			// The delegate is created before the string is pinned, so a failing conversion throws
			// without pinning anything.
			if (Microphone_CUSTOM_GetPositionDelegate == null)
			{
				Microphone_CUSTOM_GetPositionDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1757]), typeof(D_31_delegateType));
			}
			// fixed pins the string so the garbage collector cannot move it during the call. A
			// null deviceName gives a null pointer, and the native side receives 0. For "Mic", the
			// pointer addresses the UTF-16 'M', followed by 'i' and 'c'.
			fixed (char* deviceNamePtr = deviceName)
			{
				// The char pointer is cast to int to fit the delegate's argument. The address is
				// meaningful only inside this block, so the native function must not keep it after
				// returning.
				int __ret = (int)Microphone_CUSTOM_GetPositionDelegate ((int)deviceNamePtr);
				// Returning from inside fixed releases the pin as control leaves the block.
				return __ret;
			}
		}
		/// <summary>
		/// Slot 1758; the object handle is passed the same way as in the audio getters.
		/// </summary>
		public unsafe static int WebCamTexture_Get_Custom_PropRequestedWidth(object self)
		{
			if (WebCamTexture_Get_Custom_PropRequestedWidthDelegate == null)
			{
				WebCamTexture_Get_Custom_PropRequestedWidthDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1758]), typeof(D_31_delegateType));
			}
			return WebCamTexture_Get_Custom_PropRequestedWidthDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1759; it shares the call shape of the method above but has a separate cache and
		/// table entry.
		/// </summary>
		public unsafe static int WebCamTexture_Get_Custom_PropRequestedHeight(object self)
		{
			if (WebCamTexture_Get_Custom_PropRequestedHeightDelegate == null)
			{
				WebCamTexture_Get_Custom_PropRequestedHeightDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1759]), typeof(D_31_delegateType));
			}
			return WebCamTexture_Get_Custom_PropRequestedHeightDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1760, the last of the three WebCamTexture methods.
		/// </summary>
		public unsafe static int WebCamTexture_Get_Custom_PropVideoRotationAngle(object self)
		{
			if (WebCamTexture_Get_Custom_PropVideoRotationAngleDelegate == null)
			{
				WebCamTexture_Get_Custom_PropVideoRotationAngleDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1760]), typeof(D_31_delegateType));
			}
			return WebCamTexture_Get_Custom_PropVideoRotationAngleDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1761; the native result is returned as a raw int with no mapping on this side.
		/// </summary>
		public unsafe static int AnimationClip_Get_Custom_PropWrapMode(object self)
		{
			if (AnimationClip_Get_Custom_PropWrapModeDelegate == null)
			{
				AnimationClip_Get_Custom_PropWrapModeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1761]), typeof(D_31_delegateType));
			}
			return AnimationClip_Get_Custom_PropWrapModeDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1762; it is separate from the AnimationClip method above even though the code is
		/// identical apart from the slot and cache.
		/// </summary>
		public unsafe static int Animation_Get_Custom_PropWrapMode(object self)
		{
			if (Animation_Get_Custom_PropWrapModeDelegate == null)
			{
				Animation_Get_Custom_PropWrapModeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1762]), typeof(D_31_delegateType));
			}
			return Animation_Get_Custom_PropWrapModeDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1763; any count comes straight from native code, and no check for a negative value
		/// is made here.
		/// </summary>
		public unsafe static int Animation_CUSTOM_GetClipCount(object self)
		{
			if (Animation_CUSTOM_GetClipCountDelegate == null)
			{
				Animation_CUSTOM_GetClipCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1763]), typeof(D_31_delegateType));
			}
			return Animation_CUSTOM_GetClipCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1764; the handle is computed fresh on each call, so a different object gives a
		/// different handle through the same cached delegate.
		/// </summary>
		public unsafe static int Animation_CUSTOM_GetStateCount(object self)
		{
			if (Animation_CUSTOM_GetStateCountDelegate == null)
			{
				Animation_CUSTOM_GetStateCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1764]), typeof(D_31_delegateType));
			}
			return Animation_CUSTOM_GetStateCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1765; the same handle-or-0 argument as the other Animation methods.
		/// </summary>
		public unsafe static int Animation_Get_Custom_PropCullingType(object self)
		{
			if (Animation_Get_Custom_PropCullingTypeDelegate == null)
			{
				Animation_Get_Custom_PropCullingTypeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1765]), typeof(D_31_delegateType));
			}
			return Animation_Get_Custom_PropCullingTypeDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1766; a null self still reaches native code, with handle 0.
		/// </summary>
		public unsafe static int GameObject_Get_Custom_PropLayer(object self)
		{
			if (GameObject_Get_Custom_PropLayerDelegate == null)
			{
				GameObject_Get_Custom_PropLayerDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1766]), typeof(D_31_delegateType));
			}
			return GameObject_Get_Custom_PropLayerDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1767; the result is returned exactly as the native function produces it.
		/// </summary>
		public unsafe static int Animator_Get_Custom_PropLayerCount(object self)
		{
			if (Animator_Get_Custom_PropLayerCountDelegate == null)
			{
				Animator_Get_Custom_PropLayerCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1767]), typeof(D_31_delegateType));
			}
			return Animator_Get_Custom_PropLayerCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1768, the last Animator getter that takes an object.
		/// </summary>
		public unsafe static int Animator_Get_Custom_PropCullingMode(object self)
		{
			if (Animator_Get_Custom_PropCullingModeDelegate == null)
			{
				Animator_Get_Custom_PropCullingModeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1768]), typeof(D_31_delegateType));
			}
			return Animator_Get_Custom_PropCullingModeDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Pins name and passes its character address to the function at slot 1769. Any hashing
		/// happens entirely on the native side, from the characters at namePtr.
		/// </summary>
		public unsafe static int Animator_CUSTOM_StringToHash(string name)
		{
			if (Animator_CUSTOM_StringToHashDelegate == null)
			{
				Animator_CUSTOM_StringToHashDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1769]), typeof(D_31_delegateType));
			}
			// As in Microphone_CUSTOM_GetPosition, a null name becomes pointer 0, and the pin
			// lasts only for the call.
			fixed (char* namePtr = name)
			{
				// The int cast on the result has no effect on a value that is already int; the
				// value comes back unchanged.
				int __ret = (int)Animator_CUSTOM_StringToHashDelegate ((int)namePtr);
				return __ret;
			}
		}
		/// <summary>
		/// The only method here that forwards the caller's own int. i goes unchanged to slot 1770,
		/// so any range check is left to the native function.
		/// </summary>
		public unsafe static int HumanTrait_CUSTOM_BoneFromMuscle(int i)
		{
			// Lazy creation follows the same rule as every other method: it is built on the first
			// call only.
			if (HumanTrait_CUSTOM_BoneFromMuscleDelegate == null)
			{
				HumanTrait_CUSTOM_BoneFromMuscleDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1770]), typeof(D_31_delegateType));
			}
			// No handle or pointer is involved, so this call needs neither a null test nor a fixed
			// block.
			int __ret = (int)HumanTrait_CUSTOM_BoneFromMuscleDelegate ((int)i);
			return __ret;
		}
		/// <summary>
		/// Slot 1771, the first of the TerrainData getters, each of which passes the object's
		/// handle or 0.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropHeightmapWidth(object self)
		{
			if (TerrainData_Get_Custom_PropHeightmapWidthDelegate == null)
			{
				TerrainData_Get_Custom_PropHeightmapWidthDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1771]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropHeightmapWidthDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1772; the same pattern, with a separate cached delegate.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropHeightmapHeight(object self)
		{
			if (TerrainData_Get_Custom_PropHeightmapHeightDelegate == null)
			{
				TerrainData_Get_Custom_PropHeightmapHeightDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1772]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropHeightmapHeightDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1773; the result is returned without any conversion.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropHeightmapResolution(object self)
		{
			if (TerrainData_Get_Custom_PropHeightmapResolutionDelegate == null)
			{
				TerrainData_Get_Custom_PropHeightmapResolutionDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1773]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropHeightmapResolutionDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1774; a null self gives 0 to the native function.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropDetailWidth(object self)
		{
			if (TerrainData_Get_Custom_PropDetailWidthDelegate == null)
			{
				TerrainData_Get_Custom_PropDetailWidthDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1774]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropDetailWidthDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1775; the cast to UnityEngine.Object is the only type check on self.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropDetailHeight(object self)
		{
			if (TerrainData_Get_Custom_PropDetailHeightDelegate == null)
			{
				TerrainData_Get_Custom_PropDetailHeightDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1775]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropDetailHeightDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1776; the result is passed through unchanged.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropDetailResolution(object self)
		{
			if (TerrainData_Get_Custom_PropDetailResolutionDelegate == null)
			{
				TerrainData_Get_Custom_PropDetailResolutionDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1776]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropDetailResolutionDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1777; it has its own cache, so its first call converts only this entry.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropDetailResolutionPerPatch(object self)
		{
			if (TerrainData_Get_Custom_PropDetailResolutionPerPatchDelegate == null)
			{
				TerrainData_Get_Custom_PropDetailResolutionPerPatchDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1777]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropDetailResolutionPerPatchDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1778; the same handle-or-0 argument.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropAlphamapLayers(object self)
		{
			if (TerrainData_Get_Custom_PropAlphamapLayersDelegate == null)
			{
				TerrainData_Get_Custom_PropAlphamapLayersDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1778]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropAlphamapLayersDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1779; the native int comes back exactly as returned.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropAlphamapResolution(object self)
		{
			if (TerrainData_Get_Custom_PropAlphamapResolutionDelegate == null)
			{
				TerrainData_Get_Custom_PropAlphamapResolutionDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1779]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropAlphamapResolutionDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1780; a null self sends 0 rather than throwing here.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropAlphamapWidth(object self)
		{
			if (TerrainData_Get_Custom_PropAlphamapWidthDelegate == null)
			{
				TerrainData_Get_Custom_PropAlphamapWidthDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1780]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropAlphamapWidthDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1781; the same lazy creation and call.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropAlphamapHeight(object self)
		{
			if (TerrainData_Get_Custom_PropAlphamapHeightDelegate == null)
			{
				TerrainData_Get_Custom_PropAlphamapHeightDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1781]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropAlphamapHeightDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1782; the result is passed through.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropBaseMapResolution(object self)
		{
			if (TerrainData_Get_Custom_PropBaseMapResolutionDelegate == null)
			{
				TerrainData_Get_Custom_PropBaseMapResolutionDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1782]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropBaseMapResolutionDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1783, the last TerrainData getter in this group.
		/// </summary>
		public unsafe static int TerrainData_Get_Custom_PropAlphamapTextureCount(object self)
		{
			if (TerrainData_Get_Custom_PropAlphamapTextureCountDelegate == null)
			{
				TerrainData_Get_Custom_PropAlphamapTextureCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1783]), typeof(D_31_delegateType));
			}
			return TerrainData_Get_Custom_PropAlphamapTextureCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Passes self's handle, or 0, to slot 1784 and returns the int result. The code does
		/// nothing beyond the getters' call shape and creates no managed object.
		/// </summary>
		public unsafe static int Terrain_CUSTOM_Construct(object self)
		{
			if (Terrain_CUSTOM_ConstructDelegate == null)
			{
				Terrain_CUSTOM_ConstructDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1784]), typeof(D_31_delegateType));
			}
			return Terrain_CUSTOM_ConstructDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1785; the same handle-or-0 argument and unchanged int result.
		/// </summary>
		public unsafe static int WindZone_Get_Custom_PropMode(object self)
		{
			if (WindZone_Get_Custom_PropModeDelegate == null)
			{
				WindZone_Get_Custom_PropModeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1785]), typeof(D_31_delegateType));
			}
			return WindZone_Get_Custom_PropModeDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// The third string method. It pins layerName and sends its character address to the
		/// function at slot 1786.
		/// </summary>
		public unsafe static int LayerMask_CUSTOM_NameToLayer(string layerName)
		{
			if (LayerMask_CUSTOM_NameToLayerDelegate == null)
			{
				LayerMask_CUSTOM_NameToLayerDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1786]), typeof(D_31_delegateType));
			}
			// A null layerName gives a null pointer, so the native side sees 0, just as a null
			// self does elsewhere.
			fixed (char* layerNamePtr = layerName)
			{
				// The address is valid only while this block runs, and the result is returned
				// before the pin is released.
				int __ret = (int)LayerMask_CUSTOM_NameToLayerDelegate ((int)layerNamePtr);
				return __ret;
			}
		}
		/// <summary>
		/// Same call shape as the getters, with parameter o. Slot 1787 receives o's handle, or 0
		/// when o is null.
		/// </summary>
		public unsafe static int Profiler_CUSTOM_GetRuntimeMemorySize(object o)
		{
			if (Profiler_CUSTOM_GetRuntimeMemorySizeDelegate == null)
			{
				Profiler_CUSTOM_GetRuntimeMemorySizeDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1787]), typeof(D_31_delegateType));
			}
			// A non-null o that is not a UnityEngine.Object throws InvalidCastException here,
			// before native code runs.
			return Profiler_CUSTOM_GetRuntimeMemorySizeDelegate ((o != null) ? ((UnityEngine.Object)(o)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1788, the first of three Mesh getters that pass the handle unchanged.
		/// </summary>
		public unsafe static int Mesh_Get_Custom_PropVertexCount(object self)
		{
			if (Mesh_Get_Custom_PropVertexCountDelegate == null)
			{
				Mesh_Get_Custom_PropVertexCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1788]), typeof(D_31_delegateType));
			}
			return Mesh_Get_Custom_PropVertexCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1789; the result is returned with no range check on this side.
		/// </summary>
		public unsafe static int Mesh_Get_Custom_PropSubMeshCount(object self)
		{
			if (Mesh_Get_Custom_PropSubMeshCountDelegate == null)
			{
				Mesh_Get_Custom_PropSubMeshCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1789]), typeof(D_31_delegateType));
			}
			return Mesh_Get_Custom_PropSubMeshCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1790; it has its own cache, separate from the other Mesh getters.
		/// </summary>
		public unsafe static int Mesh_Get_Custom_PropBlendShapeCount(object self)
		{
			if (Mesh_Get_Custom_PropBlendShapeCountDelegate == null)
			{
				Mesh_Get_Custom_PropBlendShapeCountDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1790]), typeof(D_31_delegateType));
			}
			return Mesh_Get_Custom_PropBlendShapeCountDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1791; the same handle-or-0 argument.
		/// </summary>
		public unsafe static int SkinnedMeshRenderer_Get_Custom_PropQuality(object self)
		{
			if (SkinnedMeshRenderer_Get_Custom_PropQualityDelegate == null)
			{
				SkinnedMeshRenderer_Get_Custom_PropQualityDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1791]), typeof(D_31_delegateType));
			}
			return SkinnedMeshRenderer_Get_Custom_PropQualityDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1792, the first of four Renderer getters in this group.
		/// </summary>
		public unsafe static int Renderer_Get_Custom_PropStaticBatchIndex(object self)
		{
			if (Renderer_Get_Custom_PropStaticBatchIndexDelegate == null)
			{
				Renderer_Get_Custom_PropStaticBatchIndexDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1792]), typeof(D_31_delegateType));
			}
			return Renderer_Get_Custom_PropStaticBatchIndexDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1793; the native int is passed through unchanged, including any negative value.
		/// </summary>
		public unsafe static int Renderer_Get_Custom_PropLightmapIndex(object self)
		{
			if (Renderer_Get_Custom_PropLightmapIndexDelegate == null)
			{
				Renderer_Get_Custom_PropLightmapIndexDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1793]), typeof(D_31_delegateType));
			}
			return Renderer_Get_Custom_PropLightmapIndexDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1794; it has a separate delegate, even though the call is identical to its
		/// neighbours.
		/// </summary>
		public unsafe static int Renderer_Get_Custom_PropSortingLayerID(object self)
		{
			if (Renderer_Get_Custom_PropSortingLayerIDDelegate == null)
			{
				Renderer_Get_Custom_PropSortingLayerIDDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1794]), typeof(D_31_delegateType));
			}
			return Renderer_Get_Custom_PropSortingLayerIDDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1795; a null self still reaches native code as handle 0.
		/// </summary>
		public unsafe static int Renderer_Get_Custom_PropSortingOrder(object self)
		{
			if (Renderer_Get_Custom_PropSortingOrderDelegate == null)
			{
				Renderer_Get_Custom_PropSortingOrderDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1795]), typeof(D_31_delegateType));
			}
			return Renderer_Get_Custom_PropSortingOrderDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
		/// <summary>
		/// Slot 1796, the highest table index in this group. It uses the same lazy creation and
		/// handle-or-0 call.
		/// </summary>
		public unsafe static int Projector_Get_Custom_PropIgnoreLayers(object self)
		{
			if (Projector_Get_Custom_PropIgnoreLayersDelegate == null)
			{
				Projector_Get_Custom_PropIgnoreLayersDelegate = (D_31_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new System.IntPtr (funcPointers [1796]), typeof(D_31_delegateType));
			}
			// The handle is read from m_CachedPtr on every call, so the cached delegate can serve
			// any object.
			return Projector_Get_Custom_PropIgnoreLayersDelegate ((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
		}
	}
}
