/*
 * Wraps native entry points that each take a target and one bool, reading every function address
 * from the shared funcPointers table. Each wrapper follows the same path. On its first call it
 * reads a 64-bit entry at a fixed byte offset from funcPointers, turns it into a D_30_delegateType
 * with Marshal.GetDelegateForFunctionPointer and stores it in its own static field. Later calls
 * reuse that field. The target is the m_CachedPtr of the given UnityEngine.Object, or 0 for null,
 * except in the quality-level wrapper, which passes an int index. Offsets run from 13256 to 13616
 * in steps of 8, one slot per wrapper in declaration order, so funcPointers must address a filled
 * table before any wrapper runs.
 */
using System;
using System.Runtime.InteropServices;
namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Each field below caches one native entry point as a D_30_delegateType for exactly one
		/// wrapper of matching name; it stays null until that wrapper's first call fills it and is
		/// never reset here.
		/// </summary>
		static D_30_delegateType GameObject_CUSTOM_SetActiveDelegate;
		static D_30_delegateType GameObject_CUSTOM_SetActiveRecursivelyDelegate;
		static D_30_delegateType Animator_Set_Custom_PropApplyRootMotionDelegate;
		static D_30_delegateType Animator_Set_Custom_PropAnimatePhysicsDelegate;
		static D_30_delegateType Animator_Set_Custom_PropStabilizeFeetDelegate;
		static D_30_delegateType Animator_CUSTOM_InterruptMatchTargetDelegate;
		static D_30_delegateType Animator_Set_Custom_PropLayersAffectMassCenterDelegate;
		static D_30_delegateType Animator_Set_Custom_PropLogWarningsDelegate;
		static D_30_delegateType Animator_Set_Custom_PropFireEventsDelegate;
		static D_30_delegateType TerrainData_CUSTOM_SetBasemapDirtyDelegate;
		static D_30_delegateType AssetBundle_CUSTOM_UnloadDelegate;
		static D_30_delegateType OcclusionPortal_Set_Custom_PropOpenDelegate;
		static D_30_delegateType QualitySettings_CUSTOM_SetQualityLevelDelegate;
		static D_30_delegateType Mesh_CUSTOM_ClearDelegate;
		static D_30_delegateType Mesh_CUSTOM_UploadMeshDataDelegate;
		static D_30_delegateType SkinnedMeshRenderer_Set_Custom_PropUpdateWhenOffscreenDelegate;
		static D_30_delegateType Renderer_Set_Custom_PropEnabledDelegate;
		static D_30_delegateType Renderer_Set_Custom_PropCastShadowsDelegate;
		static D_30_delegateType Renderer_Set_Custom_PropReceiveShadowsDelegate;
		static D_30_delegateType Renderer_Set_Custom_PropUseLightProbesDelegate;
		static D_30_delegateType Projector_Set_Custom_PropOrthographicDelegate;
		static D_30_delegateType TextMesh_Set_Custom_PropRichTextDelegate;
		static D_30_delegateType ParticleEmitter_Set_Custom_PropEmitDelegate;
		static D_30_delegateType ParticleEmitter_Set_Custom_PropUseWorldSpaceDelegate;
		static D_30_delegateType ParticleEmitter_Set_Custom_PropRndRotationDelegate;
		static D_30_delegateType ParticleEmitter_Set_Custom_PropEnabledDelegate;
		static D_30_delegateType ParticleAnimator_Set_Custom_PropDoesAnimateColorDelegate;
		static D_30_delegateType ParticleAnimator_Set_Custom_PropAutodestructDelegate;
		static D_30_delegateType TrailRenderer_Set_Custom_PropAutodestructDelegate;
		static D_30_delegateType LineRenderer_Set_Custom_PropUseWorldSpaceDelegate;
		static D_30_delegateType GUIText_Set_Custom_PropRichTextDelegate;
		static D_30_delegateType Texture2D_CUSTOM_INTERNAL_CALL_CompressDelegate;
		static D_30_delegateType Texture3D_CUSTOM_ApplyDelegate;
		static D_30_delegateType RenderTexture_CUSTOM_Internal_SetSRGBReadWriteDelegate;
		static D_30_delegateType RenderTexture_Set_Custom_PropIsPowerOfTwoDelegate;
		static D_30_delegateType RenderTexture_Set_Custom_PropUseMipMapDelegate;
		static D_30_delegateType RenderTexture_Set_Custom_PropGenerateMipsDelegate;
		static D_30_delegateType RenderTexture_Set_Custom_PropIsCubemapDelegate;
		static D_30_delegateType RenderTexture_Set_Custom_PropIsVolumeDelegate;
		static D_30_delegateType RenderTexture_Set_Custom_PropEnableRandomWriteDelegate;
		static D_30_delegateType LODGroup_Set_Custom_PropEnabledDelegate;
		static D_30_delegateType ParticleSystem_Set_Custom_PropLoopDelegate;
		static D_30_delegateType ParticleSystem_Set_Custom_PropPlayOnAwakeDelegate;
		static D_30_delegateType ParticleSystem_Set_Custom_PropEnableEmissionDelegate;
		static D_30_delegateType Behaviour_Set_Custom_PropEnabledDelegate;
		/// <summary>
		/// The last cached entry, filled from offset 13616, which is the highest slot this file
		/// reads.
		/// </summary>
		static D_30_delegateType Camera_Set_Custom_PropHdrDelegate;

		/// <summary>
		/// Forwards paramValue to the GameObject SetActive slot at offset 13256, the first slot
		/// this file uses; self must be null or a UnityEngine.Object, or the cast throws
		/// InvalidCastException before any native call.
		/// </summary>
		public unsafe static void GameObject_CUSTOM_SetActive(object self, bool paramValue)
		{
			// The null test is the lazy-load signal: the table entry is read once per wrapper, and
			// a later change to funcPointers is not seen by a wrapper that has already loaded.
			bool flag = GameObject_CUSTOM_SetActiveDelegate == null;
			// Inside this block, converting the table address from ulong to long and adding the
			// offset throw OverflowException instead of wrapping; for any address below
			// long.MaxValue minus 13256 neither case occurs.
			checked
			{
				if (flag)
				{
					// Reads the 8-byte entry at funcPointers + 13256 as a long, wraps it in an
					// IntPtr and builds the delegate around it; each following wrapper reads the
					// next 8 bytes, so 13256 + 8 = 13264 is SetActiveRecursively's slot.
					GameObject_CUSTOM_SetActiveDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13256L)), typeof(InternalCalls.D_30_delegateType));
				}
				// A null self is sent as 0 instead of throwing, so the native side gets a zero
				// handle; otherwise the object's m_CachedPtr goes first and the bool is passed
				// unchanged second.
				GameObject_CUSTOM_SetActiveDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Same pattern for GameObject SetActiveRecursively, reading the entry 8 bytes past
		/// SetActive at offset 13264 and forwarding state as the bool.
		/// </summary>
		public unsafe static void GameObject_CUSTOM_SetActiveRecursively(object self, bool state)
		{
			bool flag = GameObject_CUSTOM_SetActiveRecursivelyDelegate == null;
			checked
			{
				if (flag)
				{
					GameObject_CUSTOM_SetActiveRecursivelyDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13264L)), typeof(InternalCalls.D_30_delegateType));
				}
				GameObject_CUSTOM_SetActiveRecursivelyDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, state);
			}
		}

		/// <summary>
		/// Animator ApplyRootMotion setter wrapper on slot 13272, the first of seven contiguous
		/// Animator slots ending at 13320; a null self yields 0 as the first argument.
		/// </summary>
		public unsafe static void Animator_Set_Custom_PropApplyRootMotion(object self, bool paramValue)
		{
			bool flag = Animator_Set_Custom_PropApplyRootMotionDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_Set_Custom_PropApplyRootMotionDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13272L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_Set_Custom_PropApplyRootMotionDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// AnimatePhysics setter on slot 13280; its cached field belongs to no other method, so
		/// loading it here leaves the other Animator wrappers unloaded.
		/// </summary>
		public unsafe static void Animator_Set_Custom_PropAnimatePhysics(object self, bool paramValue)
		{
			bool flag = Animator_Set_Custom_PropAnimatePhysicsDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_Set_Custom_PropAnimatePhysicsDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13280L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_Set_Custom_PropAnimatePhysicsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// StabilizeFeet setter on slot 13288; the first call pays for the table read and delegate
		/// creation, and later calls go straight to the cached delegate.
		/// </summary>
		public unsafe static void Animator_Set_Custom_PropStabilizeFeet(object self, bool paramValue)
		{
			bool flag = Animator_Set_Custom_PropStabilizeFeetDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_Set_Custom_PropStabilizeFeetDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13288L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_Set_Custom_PropStabilizeFeetDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// InterruptMatchTarget on slot 13296, forwarding completeMatch in the same second position
		/// every wrapper here uses for its bool.
		/// </summary>
		public unsafe static void Animator_CUSTOM_InterruptMatchTarget(object self, bool completeMatch)
		{
			bool flag = Animator_CUSTOM_InterruptMatchTargetDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_CUSTOM_InterruptMatchTargetDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13296L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_CUSTOM_InterruptMatchTargetDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, completeMatch);
			}
		}

		/// <summary>
		/// LayersAffectMassCenter setter on slot 13304, reached as 13296 + 8 from the previous
		/// wrapper.
		/// </summary>
		public unsafe static void Animator_Set_Custom_PropLayersAffectMassCenter(object self, bool paramValue)
		{
			bool flag = Animator_Set_Custom_PropLayersAffectMassCenterDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_Set_Custom_PropLayersAffectMassCenterDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13304L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_Set_Custom_PropLayersAffectMassCenterDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// LogWarnings setter on slot 13312; a non-null self that is not a UnityEngine.Object fails
		/// at the cast, after the delegate may already have been cached.
		/// </summary>
		public unsafe static void Animator_Set_Custom_PropLogWarnings(object self, bool paramValue)
		{
			bool flag = Animator_Set_Custom_PropLogWarningsDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_Set_Custom_PropLogWarningsDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13312L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_Set_Custom_PropLogWarningsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// FireEvents setter on slot 13320, the last Animator slot; the next wrapper starts a
		/// different target type at 13328.
		/// </summary>
		public unsafe static void Animator_Set_Custom_PropFireEvents(object self, bool paramValue)
		{
			bool flag = Animator_Set_Custom_PropFireEventsDelegate == null;
			checked
			{
				if (flag)
				{
					Animator_Set_Custom_PropFireEventsDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13320L)), typeof(InternalCalls.D_30_delegateType));
				}
				Animator_Set_Custom_PropFireEventsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// TerrainData SetBasemapDirty on slot 13328, forwarding dirty as the bool.
		/// </summary>
		public unsafe static void TerrainData_CUSTOM_SetBasemapDirty(object self, bool dirty)
		{
			bool flag = TerrainData_CUSTOM_SetBasemapDirtyDelegate == null;
			checked
			{
				if (flag)
				{
					TerrainData_CUSTOM_SetBasemapDirtyDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13328L)), typeof(InternalCalls.D_30_delegateType));
				}
				TerrainData_CUSTOM_SetBasemapDirtyDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, dirty);
			}
		}

		/// <summary>
		/// AssetBundle Unload on slot 13336, forwarding unloadAllLoadedObjects; this wrapper does
		/// not clear or change m_CachedPtr on the managed object after the call.
		/// </summary>
		public unsafe static void AssetBundle_CUSTOM_Unload(object self, bool unloadAllLoadedObjects)
		{
			bool flag = AssetBundle_CUSTOM_UnloadDelegate == null;
			checked
			{
				if (flag)
				{
					AssetBundle_CUSTOM_UnloadDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13336L)), typeof(InternalCalls.D_30_delegateType));
				}
				AssetBundle_CUSTOM_UnloadDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, unloadAllLoadedObjects);
			}
		}

		/// <summary>
		/// OcclusionPortal Open setter on slot 13344.
		/// </summary>
		public unsafe static void OcclusionPortal_Set_Custom_PropOpen(object self, bool paramValue)
		{
			bool flag = OcclusionPortal_Set_Custom_PropOpenDelegate == null;
			checked
			{
				if (flag)
				{
					OcclusionPortal_Set_Custom_PropOpenDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13344L)), typeof(InternalCalls.D_30_delegateType));
				}
				OcclusionPortal_Set_Custom_PropOpenDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// QualitySettings SetQualityLevel on slot 13352; this is the only wrapper here with no
		/// target object, so there is no cast and no null-to-0 case.
		/// </summary>
		public unsafe static void QualitySettings_CUSTOM_SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			bool flag = QualitySettings_CUSTOM_SetQualityLevelDelegate == null;
			checked
			{
				if (flag)
				{
					QualitySettings_CUSTOM_SetQualityLevelDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13352L)), typeof(InternalCalls.D_30_delegateType));
				}
				// The index is forwarded as given, with no range check in this method; for
				// example, -1 reaches the native call unchanged alongside applyExpensiveChanges.
				QualitySettings_CUSTOM_SetQualityLevelDelegate(index, applyExpensiveChanges);
			}
		}

		/// <summary>
		/// Mesh Clear on slot 13360, forwarding keepVertexLayout.
		/// </summary>
		public unsafe static void Mesh_CUSTOM_Clear(object self, bool keepVertexLayout)
		{
			bool flag = Mesh_CUSTOM_ClearDelegate == null;
			checked
			{
				if (flag)
				{
					Mesh_CUSTOM_ClearDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13360L)), typeof(InternalCalls.D_30_delegateType));
				}
				Mesh_CUSTOM_ClearDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, keepVertexLayout);
			}
		}

		/// <summary>
		/// Mesh UploadMeshData on slot 13368, forwarding markNoLogerReadable under that parameter
		/// name.
		/// </summary>
		public unsafe static void Mesh_CUSTOM_UploadMeshData(object self, bool markNoLogerReadable)
		{
			bool flag = Mesh_CUSTOM_UploadMeshDataDelegate == null;
			checked
			{
				if (flag)
				{
					Mesh_CUSTOM_UploadMeshDataDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13368L)), typeof(InternalCalls.D_30_delegateType));
				}
				Mesh_CUSTOM_UploadMeshDataDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, markNoLogerReadable);
			}
		}

		/// <summary>
		/// SkinnedMeshRenderer UpdateWhenOffscreen setter on slot 13376.
		/// </summary>
		public unsafe static void SkinnedMeshRenderer_Set_Custom_PropUpdateWhenOffscreen(object self, bool paramValue)
		{
			bool flag = SkinnedMeshRenderer_Set_Custom_PropUpdateWhenOffscreenDelegate == null;
			checked
			{
				if (flag)
				{
					SkinnedMeshRenderer_Set_Custom_PropUpdateWhenOffscreenDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13376L)), typeof(InternalCalls.D_30_delegateType));
				}
				SkinnedMeshRenderer_Set_Custom_PropUpdateWhenOffscreenDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Renderer Enabled setter on slot 13384, the first of four contiguous Renderer slots
		/// running through 13408.
		/// </summary>
		public unsafe static void Renderer_Set_Custom_PropEnabled(object self, bool paramValue)
		{
			bool flag = Renderer_Set_Custom_PropEnabledDelegate == null;
			checked
			{
				if (flag)
				{
					Renderer_Set_Custom_PropEnabledDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13384L)), typeof(InternalCalls.D_30_delegateType));
				}
				Renderer_Set_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Renderer CastShadows setter on slot 13392; the value crosses as a plain bool, the same
		/// as every other wrapper here.
		/// </summary>
		public unsafe static void Renderer_Set_Custom_PropCastShadows(object self, bool paramValue)
		{
			bool flag = Renderer_Set_Custom_PropCastShadowsDelegate == null;
			checked
			{
				if (flag)
				{
					Renderer_Set_Custom_PropCastShadowsDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13392L)), typeof(InternalCalls.D_30_delegateType));
				}
				Renderer_Set_Custom_PropCastShadowsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Renderer ReceiveShadows setter on slot 13400.
		/// </summary>
		public unsafe static void Renderer_Set_Custom_PropReceiveShadows(object self, bool paramValue)
		{
			bool flag = Renderer_Set_Custom_PropReceiveShadowsDelegate == null;
			checked
			{
				if (flag)
				{
					Renderer_Set_Custom_PropReceiveShadowsDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13400L)), typeof(InternalCalls.D_30_delegateType));
				}
				Renderer_Set_Custom_PropReceiveShadowsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Renderer UseLightProbes setter on slot 13408, the last Renderer slot before Projector at
		/// 13416.
		/// </summary>
		public unsafe static void Renderer_Set_Custom_PropUseLightProbes(object self, bool paramValue)
		{
			bool flag = Renderer_Set_Custom_PropUseLightProbesDelegate == null;
			checked
			{
				if (flag)
				{
					Renderer_Set_Custom_PropUseLightProbesDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13408L)), typeof(InternalCalls.D_30_delegateType));
				}
				Renderer_Set_Custom_PropUseLightProbesDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Projector Orthographic setter on slot 13416.
		/// </summary>
		public unsafe static void Projector_Set_Custom_PropOrthographic(object self, bool paramValue)
		{
			bool flag = Projector_Set_Custom_PropOrthographicDelegate == null;
			checked
			{
				if (flag)
				{
					Projector_Set_Custom_PropOrthographicDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13416L)), typeof(InternalCalls.D_30_delegateType));
				}
				Projector_Set_Custom_PropOrthographicDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// TextMesh RichText setter on slot 13424; it is a separate slot and field from GUIText's
		/// RichText at 13496.
		/// </summary>
		public unsafe static void TextMesh_Set_Custom_PropRichText(object self, bool paramValue)
		{
			bool flag = TextMesh_Set_Custom_PropRichTextDelegate == null;
			checked
			{
				if (flag)
				{
					TextMesh_Set_Custom_PropRichTextDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13424L)), typeof(InternalCalls.D_30_delegateType));
				}
				TextMesh_Set_Custom_PropRichTextDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleEmitter Emit setter on slot 13432, the first of four ParticleEmitter slots
		/// ending at 13456.
		/// </summary>
		public unsafe static void ParticleEmitter_Set_Custom_PropEmit(object self, bool paramValue)
		{
			bool flag = ParticleEmitter_Set_Custom_PropEmitDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleEmitter_Set_Custom_PropEmitDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13432L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleEmitter_Set_Custom_PropEmitDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleEmitter UseWorldSpace setter on slot 13440; it is distinct from LineRenderer's
		/// UseWorldSpace at 13488.
		/// </summary>
		public unsafe static void ParticleEmitter_Set_Custom_PropUseWorldSpace(object self, bool paramValue)
		{
			bool flag = ParticleEmitter_Set_Custom_PropUseWorldSpaceDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleEmitter_Set_Custom_PropUseWorldSpaceDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13440L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleEmitter_Set_Custom_PropUseWorldSpaceDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleEmitter RndRotation setter on slot 13448.
		/// </summary>
		public unsafe static void ParticleEmitter_Set_Custom_PropRndRotation(object self, bool paramValue)
		{
			bool flag = ParticleEmitter_Set_Custom_PropRndRotationDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleEmitter_Set_Custom_PropRndRotationDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13448L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleEmitter_Set_Custom_PropRndRotationDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleEmitter Enabled setter on slot 13456; other Enabled wrappers in this file each
		/// read their own slot.
		/// </summary>
		public unsafe static void ParticleEmitter_Set_Custom_PropEnabled(object self, bool paramValue)
		{
			bool flag = ParticleEmitter_Set_Custom_PropEnabledDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleEmitter_Set_Custom_PropEnabledDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13456L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleEmitter_Set_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleAnimator DoesAnimateColor setter on slot 13464.
		/// </summary>
		public unsafe static void ParticleAnimator_Set_Custom_PropDoesAnimateColor(object self, bool paramValue)
		{
			bool flag = ParticleAnimator_Set_Custom_PropDoesAnimateColorDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleAnimator_Set_Custom_PropDoesAnimateColorDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13464L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleAnimator_Set_Custom_PropDoesAnimateColorDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleAnimator Autodestruct setter on slot 13472.
		/// </summary>
		public unsafe static void ParticleAnimator_Set_Custom_PropAutodestruct(object self, bool paramValue)
		{
			bool flag = ParticleAnimator_Set_Custom_PropAutodestructDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleAnimator_Set_Custom_PropAutodestructDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13472L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleAnimator_Set_Custom_PropAutodestructDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// TrailRenderer Autodestruct setter on slot 13480, one slot past ParticleAnimator's
		/// Autodestruct despite sharing the label.
		/// </summary>
		public unsafe static void TrailRenderer_Set_Custom_PropAutodestruct(object self, bool paramValue)
		{
			bool flag = TrailRenderer_Set_Custom_PropAutodestructDelegate == null;
			checked
			{
				if (flag)
				{
					TrailRenderer_Set_Custom_PropAutodestructDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13480L)), typeof(InternalCalls.D_30_delegateType));
				}
				TrailRenderer_Set_Custom_PropAutodestructDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// LineRenderer UseWorldSpace setter on slot 13488.
		/// </summary>
		public unsafe static void LineRenderer_Set_Custom_PropUseWorldSpace(object self, bool paramValue)
		{
			bool flag = LineRenderer_Set_Custom_PropUseWorldSpaceDelegate == null;
			checked
			{
				if (flag)
				{
					LineRenderer_Set_Custom_PropUseWorldSpaceDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13488L)), typeof(InternalCalls.D_30_delegateType));
				}
				LineRenderer_Set_Custom_PropUseWorldSpaceDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// GUIText RichText setter on slot 13496.
		/// </summary>
		public unsafe static void GUIText_Set_Custom_PropRichText(object self, bool paramValue)
		{
			bool flag = GUIText_Set_Custom_PropRichTextDelegate == null;
			checked
			{
				if (flag)
				{
					GUIText_Set_Custom_PropRichTextDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13496L)), typeof(InternalCalls.D_30_delegateType));
				}
				GUIText_Set_Custom_PropRichTextDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Texture2D Compress call on slot 13504, forwarding highQuality.
		/// </summary>
		public unsafe static void Texture2D_CUSTOM_INTERNAL_CALL_Compress(object self, bool highQuality)
		{
			bool flag = Texture2D_CUSTOM_INTERNAL_CALL_CompressDelegate == null;
			checked
			{
				if (flag)
				{
					Texture2D_CUSTOM_INTERNAL_CALL_CompressDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13504L)), typeof(InternalCalls.D_30_delegateType));
				}
				Texture2D_CUSTOM_INTERNAL_CALL_CompressDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, highQuality);
			}
		}

		/// <summary>
		/// Texture3D Apply on slot 13512, forwarding updateMipmaps.
		/// </summary>
		public unsafe static void Texture3D_CUSTOM_Apply(object self, bool updateMipmaps)
		{
			bool flag = Texture3D_CUSTOM_ApplyDelegate == null;
			checked
			{
				if (flag)
				{
					Texture3D_CUSTOM_ApplyDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13512L)), typeof(InternalCalls.D_30_delegateType));
				}
				Texture3D_CUSTOM_ApplyDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, updateMipmaps);
			}
		}

		/// <summary>
		/// RenderTexture SetSRGBReadWrite on slot 13520; its target parameter is named mono but
		/// takes the same null-or-UnityEngine.Object path as self elsewhere.
		/// </summary>
		public unsafe static void RenderTexture_CUSTOM_Internal_SetSRGBReadWrite(object mono, bool sRGB)
		{
			bool flag = RenderTexture_CUSTOM_Internal_SetSRGBReadWriteDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_CUSTOM_Internal_SetSRGBReadWriteDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13520L)), typeof(InternalCalls.D_30_delegateType));
				}
				// mono is cast and reduced to m_CachedPtr, or 0 when null, exactly as the
				// self-based wrappers do.
				RenderTexture_CUSTOM_Internal_SetSRGBReadWriteDelegate((mono != null) ? ((UnityEngine.Object)mono).m_CachedPtr : 0, sRGB);
			}
		}

		/// <summary>
		/// RenderTexture IsPowerOfTwo setter on slot 13528, the first of six contiguous
		/// RenderTexture property slots ending at 13568.
		/// </summary>
		public unsafe static void RenderTexture_Set_Custom_PropIsPowerOfTwo(object self, bool paramValue)
		{
			bool flag = RenderTexture_Set_Custom_PropIsPowerOfTwoDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_Set_Custom_PropIsPowerOfTwoDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13528L)), typeof(InternalCalls.D_30_delegateType));
				}
				RenderTexture_Set_Custom_PropIsPowerOfTwoDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// RenderTexture UseMipMap setter on slot 13536.
		/// </summary>
		public unsafe static void RenderTexture_Set_Custom_PropUseMipMap(object self, bool paramValue)
		{
			bool flag = RenderTexture_Set_Custom_PropUseMipMapDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_Set_Custom_PropUseMipMapDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13536L)), typeof(InternalCalls.D_30_delegateType));
				}
				RenderTexture_Set_Custom_PropUseMipMapDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// RenderTexture GenerateMips setter on slot 13544.
		/// </summary>
		public unsafe static void RenderTexture_Set_Custom_PropGenerateMips(object self, bool paramValue)
		{
			bool flag = RenderTexture_Set_Custom_PropGenerateMipsDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_Set_Custom_PropGenerateMipsDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13544L)), typeof(InternalCalls.D_30_delegateType));
				}
				RenderTexture_Set_Custom_PropGenerateMipsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// RenderTexture IsCubemap setter on slot 13552.
		/// </summary>
		public unsafe static void RenderTexture_Set_Custom_PropIsCubemap(object self, bool paramValue)
		{
			bool flag = RenderTexture_Set_Custom_PropIsCubemapDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_Set_Custom_PropIsCubemapDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13552L)), typeof(InternalCalls.D_30_delegateType));
				}
				RenderTexture_Set_Custom_PropIsCubemapDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// RenderTexture IsVolume setter on slot 13560.
		/// </summary>
		public unsafe static void RenderTexture_Set_Custom_PropIsVolume(object self, bool paramValue)
		{
			bool flag = RenderTexture_Set_Custom_PropIsVolumeDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_Set_Custom_PropIsVolumeDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13560L)), typeof(InternalCalls.D_30_delegateType));
				}
				RenderTexture_Set_Custom_PropIsVolumeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// RenderTexture EnableRandomWrite setter on slot 13568, the last RenderTexture slot.
		/// </summary>
		public unsafe static void RenderTexture_Set_Custom_PropEnableRandomWrite(object self, bool paramValue)
		{
			bool flag = RenderTexture_Set_Custom_PropEnableRandomWriteDelegate == null;
			checked
			{
				if (flag)
				{
					RenderTexture_Set_Custom_PropEnableRandomWriteDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13568L)), typeof(InternalCalls.D_30_delegateType));
				}
				RenderTexture_Set_Custom_PropEnableRandomWriteDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// LODGroup Enabled setter on slot 13576.
		/// </summary>
		public unsafe static void LODGroup_Set_Custom_PropEnabled(object self, bool paramValue)
		{
			bool flag = LODGroup_Set_Custom_PropEnabledDelegate == null;
			checked
			{
				if (flag)
				{
					LODGroup_Set_Custom_PropEnabledDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13576L)), typeof(InternalCalls.D_30_delegateType));
				}
				LODGroup_Set_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleSystem Loop setter on slot 13584, the first of three ParticleSystem slots ending
		/// at 13600.
		/// </summary>
		public unsafe static void ParticleSystem_Set_Custom_PropLoop(object self, bool paramValue)
		{
			bool flag = ParticleSystem_Set_Custom_PropLoopDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleSystem_Set_Custom_PropLoopDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13584L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleSystem_Set_Custom_PropLoopDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleSystem PlayOnAwake setter on slot 13592.
		/// </summary>
		public unsafe static void ParticleSystem_Set_Custom_PropPlayOnAwake(object self, bool paramValue)
		{
			bool flag = ParticleSystem_Set_Custom_PropPlayOnAwakeDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleSystem_Set_Custom_PropPlayOnAwakeDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13592L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleSystem_Set_Custom_PropPlayOnAwakeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// ParticleSystem EnableEmission setter on slot 13600.
		/// </summary>
		public unsafe static void ParticleSystem_Set_Custom_PropEnableEmission(object self, bool paramValue)
		{
			bool flag = ParticleSystem_Set_Custom_PropEnableEmissionDelegate == null;
			checked
			{
				if (flag)
				{
					ParticleSystem_Set_Custom_PropEnableEmissionDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13600L)), typeof(InternalCalls.D_30_delegateType));
				}
				ParticleSystem_Set_Custom_PropEnableEmissionDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Behaviour Enabled setter on slot 13608; it is a separate slot from the Renderer,
		/// ParticleEmitter and LODGroup Enabled wrappers.
		/// </summary>
		public unsafe static void Behaviour_Set_Custom_PropEnabled(object self, bool paramValue)
		{
			bool flag = Behaviour_Set_Custom_PropEnabledDelegate == null;
			checked
			{
				if (flag)
				{
					Behaviour_Set_Custom_PropEnabledDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13608L)), typeof(InternalCalls.D_30_delegateType));
				}
				Behaviour_Set_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}

		/// <summary>
		/// Camera Hdr setter on slot 13616, the final entry: 13256 + 45 × 8 = 13616, making 46
		/// wrappers in all.
		/// </summary>
		public unsafe static void Camera_Set_Custom_PropHdr(object self, bool paramValue)
		{
			bool flag = Camera_Set_Custom_PropHdrDelegate == null;
			checked
			{
				if (flag)
				{
					Camera_Set_Custom_PropHdrDelegate = (InternalCalls.D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((long)(ulong)(UIntPtr)funcPointers + 13616L)), typeof(InternalCalls.D_30_delegateType));
				}
				Camera_Set_Custom_PropHdrDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
			}
		}
	}
}
