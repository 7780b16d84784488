/*
 * Exposes bool-returning wrappers over native entry points read from a shared table of 8-byte
 * function addresses that starts at funcPointers. On its first call each wrapper turns its table
 * entry into a D_29_delegateType delegate, keeps it in its matching static field, and reuses it on
 * every later call. Most wrappers cast a managed object to UnityEngine.Object and forward its
 * m_CachedPtr, or 0 for a null reference. Two forward an int unchanged, and one pins a string and
 * forwards the address of its characters. funcPointers must point at a filled table before any
 * wrapper first runs, because each entry is read only once.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Delegate cache with one field per wrapper below. A field stays null until its wrapper's
		/// first call and then holds the delegate built from that wrapper's table entry, so later
		/// writes to that entry are not seen. All 47 fields share D_29_delegateType, so every entry
		/// they wrap is invoked with one argument and yields a bool.
		/// </summary>
		static D_29_delegateType Animator_Get_Custom_PropApplyRootMotionDelegate;
		static D_29_delegateType Animator_Get_Custom_PropAnimatePhysicsDelegate;
		static D_29_delegateType Animator_Get_Custom_PropHasTransformHierarchyDelegate;
		static D_29_delegateType Animator_Get_Custom_PropStabilizeFeetDelegate;
		static D_29_delegateType Animator_Get_Custom_PropIsMatchingTargetDelegate;
		static D_29_delegateType Animator_Get_Custom_PropLayersAffectMassCenterDelegate;
		static D_29_delegateType Animator_Get_Custom_PropIsInManagerListDelegate;
		static D_29_delegateType Animator_Get_Custom_PropLogWarningsDelegate;
		static D_29_delegateType Animator_Get_Custom_PropFireEventsDelegate;
		static D_29_delegateType Avatar_Get_Custom_PropIsValidDelegate;
		static D_29_delegateType Avatar_Get_Custom_PropIsHumanDelegate;
		/// <summary>
		/// Unlike the object-based fields around it, the delegate stored here is called with a
		/// plain int index supplied by the caller instead of an object handle.
		/// </summary>
		static D_29_delegateType HumanTrait_CUSTOM_RequiredBoneDelegate;
		static D_29_delegateType TerrainData_CUSTOM_HasTreeInstancesDelegate;
		/// <summary>
		/// Also called with a caller-supplied int instead of an object handle.
		/// </summary>
		static D_29_delegateType SystemInfo_CUSTOM_SupportsRenderTextureFormatDelegate;
		/// <summary>
		/// The delegate stored here receives the address of a pinned string, converted to the
		/// delegate's argument type, instead of an object handle.
		/// </summary>
		static D_29_delegateType CrashReport_CUSTOM_RemoveReportDelegate;
		static D_29_delegateType OcclusionPortal_Get_Custom_PropOpenDelegate;
		static D_29_delegateType Mesh_Get_Custom_PropIsReadableDelegate;
		static D_29_delegateType Mesh_Get_Custom_PropCanAccessDelegate;
		static D_29_delegateType SkinnedMeshRenderer_Get_Custom_PropUpdateWhenOffscreenDelegate;
		static D_29_delegateType Renderer_Get_Custom_PropIsPartOfStaticBatchDelegate;
		static D_29_delegateType Renderer_Get_Custom_PropEnabledDelegate;
		static D_29_delegateType Renderer_Get_Custom_PropCastShadowsDelegate;
		static D_29_delegateType Renderer_Get_Custom_PropReceiveShadowsDelegate;
		static D_29_delegateType Renderer_Get_Custom_PropIsVisibleDelegate;
		static D_29_delegateType Renderer_Get_Custom_PropUseLightProbesDelegate;
		static D_29_delegateType Projector_Get_Custom_PropOrthographicDelegate;
		static D_29_delegateType TextMesh_Get_Custom_PropRichTextDelegate;
		static D_29_delegateType ParticleEmitter_Get_Custom_PropEmitDelegate;
		static D_29_delegateType ParticleEmitter_Get_Custom_PropUseWorldSpaceDelegate;
		static D_29_delegateType ParticleEmitter_Get_Custom_PropRndRotationDelegate;
		static D_29_delegateType ParticleEmitter_Get_Custom_PropEnabledDelegate;
		static D_29_delegateType ParticleAnimator_Get_Custom_PropDoesAnimateColorDelegate;
		static D_29_delegateType ParticleAnimator_Get_Custom_PropAutodestructDelegate;
		static D_29_delegateType TrailRenderer_Get_Custom_PropAutodestructDelegate;
		static D_29_delegateType LineRenderer_Get_Custom_PropUseWorldSpaceDelegate;
		static D_29_delegateType GUIText_Get_Custom_PropRichTextDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropIsPowerOfTwoDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropSRGBDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropUseMipMapDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropGenerateMipsDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropIsCubemapDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropIsVolumeDelegate;
		static D_29_delegateType RenderTexture_Get_Custom_PropEnableRandomWriteDelegate;
		/// <summary>
		/// Cached like the property getters even though its wrapper performs an action; a single
		/// delegate instance is reused for every call.
		/// </summary>
		static D_29_delegateType RenderTexture_CUSTOM_INTERNAL_CALL_CreateDelegate;
		static D_29_delegateType RenderTexture_CUSTOM_INTERNAL_CALL_IsCreatedDelegate;
		static D_29_delegateType RenderTexture_CUSTOM_SupportsStencilDelegate;
		static D_29_delegateType LODGroup_Get_Custom_PropEnabledDelegate;

		/// <summary>
		/// Reads the table entry at funcPointers + 0x2F68, the lowest offset in this file. Each
		/// following wrapper uses the next 8-byte slot, rising to 0x30D8 for the last one: 0x30D8 -
		/// 0x2F68 = 0x170 = 368 bytes, and 368 / 8 + 1 = 47 slots, one per field. Adding or
		/// reordering a wrapper means keeping its offset on that 8-byte grid.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropApplyRootMotion(object self)
		{
			// The test is not locked. If two threads reach it before the field is set, both build
			// a delegate from the same entry and the last write is kept; either delegate targets
			// the same address.
			if (InternalCalls.Animator_Get_Custom_PropApplyRootMotionDelegate == null)
			{
				// The base pointer is widened to ulong and the offset is added in bytes, not
				// elements. The sum is then dereferenced as a long, so the whole 8-byte slot is
				// read, and the IntPtr carries that value into the marshaller.
				InternalCalls.Animator_Get_Custom_PropApplyRootMotionDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F68UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// self is typed object, so != is a reference test, not UnityEngine.Object's overloaded
			// equality. A destroyed Unity object is still non-null here and forwards its
			// m_CachedPtr; only a true null reference sends 0.
			return InternalCalls.Animator_Get_Custom_PropApplyRootMotionDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Same lazy pattern as the wrapper above, using the slot 8 bytes further on (0x2F70).
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropAnimatePhysics(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropAnimatePhysicsDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropAnimatePhysicsDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F70UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// The cast runs only for a non-null self and throws InvalidCastException when self is
			// some other managed type, before any native code is reached.
			return InternalCalls.Animator_Get_Custom_PropAnimatePhysicsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The static type is object, so the compiler does not limit callers to Animator instances;
		/// any UnityEngine.Object passes the cast and has its handle forwarded.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropHasTransformHierarchy(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropHasTransformHierarchyDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropHasTransformHierarchyDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F78UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// The bool comes straight from the native call with no caching of the value itself.
			// Every call crosses into native code again, so a changed property is seen at once.
			return InternalCalls.Animator_Get_Custom_PropHasTransformHierarchyDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2F80 is the fourth slot in this run (0x2F68 + 3 × 8).
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropStabilizeFeet(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropStabilizeFeetDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropStabilizeFeetDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F80UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// As in every object-based wrapper here, the conditional guards only the m_CachedPtr
			// read; the delegate is still invoked when self is null.
			return InternalCalls.Animator_Get_Custom_PropStabilizeFeetDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Reads its entry from offset 0x2F88; the field assignment is the only state the method
		/// changes.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropIsMatchingTarget(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropIsMatchingTargetDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropIsMatchingTargetDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F88UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Animator_Get_Custom_PropIsMatchingTargetDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 0x2F90. Sharing D_29_delegateType with its neighbours means the native entry
		/// must accept the same single argument and return the same bool shape.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropLayersAffectMassCenter(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropLayersAffectMassCenterDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropLayersAffectMassCenterDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F90UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Animator_Get_Custom_PropLayersAffectMassCenterDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2F98. A wrong offset would bind this name to a different native entry without
		/// any managed-side error, because every slot is read as the same delegate type.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropIsInManagerList(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropIsInManagerListDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropIsInManagerListDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2F98UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Animator_Get_Custom_PropIsInManagerListDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FA0, eighth slot from the base of this run.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropLogWarnings(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropLogWarningsDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropLogWarningsDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FA0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Animator_Get_Custom_PropLogWarningsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FA8, the last of the run of wrappers that forward an Animator-named handle.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropFireEvents(object self)
		{
			if (InternalCalls.Animator_Get_Custom_PropFireEventsDelegate == null)
			{
				InternalCalls.Animator_Get_Custom_PropFireEventsDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FA8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Animator_Get_Custom_PropFireEventsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FB0. It starts the wrappers for a different engine type but keeps the same
		/// slot spacing, so the table continues without a gap.
		/// </summary>
		public static unsafe bool Avatar_Get_Custom_PropIsValid(object self)
		{
			if (InternalCalls.Avatar_Get_Custom_PropIsValidDelegate == null)
			{
				InternalCalls.Avatar_Get_Custom_PropIsValidDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FB0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// The value returned is exactly what the native entry reports for the handle, or for 0
			// when self is null; the wrapper adds no validity check of its own.
			return InternalCalls.Avatar_Get_Custom_PropIsValidDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FB8; the structure matches IsValid above, only the slot and cache field
		/// differ.
		/// </summary>
		public static unsafe bool Avatar_Get_Custom_PropIsHuman(object self)
		{
			if (InternalCalls.Avatar_Get_Custom_PropIsHumanDelegate == null)
			{
				InternalCalls.Avatar_Get_Custom_PropIsHumanDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FB8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Avatar_Get_Custom_PropIsHumanDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Takes an int instead of an object, so there is no cast and no null test. The value i
		/// reaches the native entry unchanged, with no range check on the managed side.
		/// </summary>
		public static unsafe bool HumanTrait_CUSTOM_RequiredBone(int i)
		{
			if (InternalCalls.HumanTrait_CUSTOM_RequiredBoneDelegate == null)
			{
				InternalCalls.HumanTrait_CUSTOM_RequiredBoneDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FC0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// The native entry receives the caller's int directly, so any bounds rule on i is left
			// to the native side.
			return InternalCalls.HumanTrait_CUSTOM_RequiredBoneDelegate(i);
		}

		/// <summary>
		/// Offset 0x2FC8; forwards the TerrainData handle the same way as the property getters.
		/// </summary>
		public static unsafe bool TerrainData_CUSTOM_HasTreeInstances(object self)
		{
			if (InternalCalls.TerrainData_CUSTOM_HasTreeInstancesDelegate == null)
			{
				InternalCalls.TerrainData_CUSTOM_HasTreeInstancesDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FC8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.TerrainData_CUSTOM_HasTreeInstancesDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// format is also passed as a plain int, so a caller holding an enum value must convert it
		/// first; nothing here checks that the value names a defined format.
		/// </summary>
		public static unsafe bool SystemInfo_CUSTOM_SupportsRenderTextureFormat(int format)
		{
			if (InternalCalls.SystemInfo_CUSTOM_SupportsRenderTextureFormatDelegate == null)
			{
				InternalCalls.SystemInfo_CUSTOM_SupportsRenderTextureFormatDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FD0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.SystemInfo_CUSTOM_SupportsRenderTextureFormatDelegate(format);
		}

		/// <summary>
		/// The only wrapper here that takes a string. The string is pinned for the duration of the
		/// call instead of being copied into a native buffer.
		/// </summary>
		public static unsafe bool CrashReport_CUSTOM_RemoveReport(string id)
		{
			if (InternalCalls.CrashReport_CUSTOM_RemoveReportDelegate == null)
			{
				InternalCalls.CrashReport_CUSTOM_RemoveReportDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FD8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// fixed pins id so the garbage collector cannot move its characters while native code
			// runs. A null id gives a null pointer, so 0 is forwarded. The pin ends when the block
			// exits, so the native entry must not keep the address after it returns.
			fixed (char* ptr = id)
			{
				// The call is made inside the fixed block, which keeps id pinned for its whole
				// duration; (int)ptr converts the pinned char address into the delegate's argument
				// type.
				bool result = InternalCalls.CrashReport_CUSTOM_RemoveReportDelegate((int)ptr);
				return result;
			}
		}

		/// <summary>
		/// Offset 0x2FE0; reads a portal-named property through the same handle-forwarding pattern.
		/// </summary>
		public static unsafe bool OcclusionPortal_Get_Custom_PropOpen(object self)
		{
			if (InternalCalls.OcclusionPortal_Get_Custom_PropOpenDelegate == null)
			{
				InternalCalls.OcclusionPortal_Get_Custom_PropOpenDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FE0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.OcclusionPortal_Get_Custom_PropOpenDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FE8. The next wrapper uses 0x2FF0, so this one and CanAccess are adjacent
		/// slots and easy to swap by mistake.
		/// </summary>
		public static unsafe bool Mesh_Get_Custom_PropIsReadable(object self)
		{
			if (InternalCalls.Mesh_Get_Custom_PropIsReadableDelegate == null)
			{
				InternalCalls.Mesh_Get_Custom_PropIsReadableDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FE8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Mesh_Get_Custom_PropIsReadableDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FF0, the slot right after IsReadable's.
		/// </summary>
		public static unsafe bool Mesh_Get_Custom_PropCanAccess(object self)
		{
			if (InternalCalls.Mesh_Get_Custom_PropCanAccessDelegate == null)
			{
				InternalCalls.Mesh_Get_Custom_PropCanAccessDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FF0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Mesh_Get_Custom_PropCanAccessDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x2FF8, the last slot before the 0x3000 boundary that the Renderer wrappers start
		/// on.
		/// </summary>
		public static unsafe bool SkinnedMeshRenderer_Get_Custom_PropUpdateWhenOffscreen(object self)
		{
			if (InternalCalls.SkinnedMeshRenderer_Get_Custom_PropUpdateWhenOffscreenDelegate == null)
			{
				InternalCalls.SkinnedMeshRenderer_Get_Custom_PropUpdateWhenOffscreenDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x2FF8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.SkinnedMeshRenderer_Get_Custom_PropUpdateWhenOffscreenDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3000 opens a run of six Renderer-named wrappers in consecutive slots up to
		/// 0x3028.
		/// </summary>
		public static unsafe bool Renderer_Get_Custom_PropIsPartOfStaticBatch(object self)
		{
			if (InternalCalls.Renderer_Get_Custom_PropIsPartOfStaticBatchDelegate == null)
			{
				InternalCalls.Renderer_Get_Custom_PropIsPartOfStaticBatchDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3000UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Renderer_Get_Custom_PropIsPartOfStaticBatchDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3008. The object is read only for its m_CachedPtr, so enabling or disabling
		/// through other code is visible on the next call.
		/// </summary>
		public static unsafe bool Renderer_Get_Custom_PropEnabled(object self)
		{
			if (InternalCalls.Renderer_Get_Custom_PropEnabledDelegate == null)
			{
				InternalCalls.Renderer_Get_Custom_PropEnabledDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3008UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Renderer_Get_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3010; third in the Renderer run.
		/// </summary>
		public static unsafe bool Renderer_Get_Custom_PropCastShadows(object self)
		{
			if (InternalCalls.Renderer_Get_Custom_PropCastShadowsDelegate == null)
			{
				InternalCalls.Renderer_Get_Custom_PropCastShadowsDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3010UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Renderer_Get_Custom_PropCastShadowsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3018; the result is passed through with no conversion beyond the delegate's own
		/// marshalling.
		/// </summary>
		public static unsafe bool Renderer_Get_Custom_PropReceiveShadows(object self)
		{
			if (InternalCalls.Renderer_Get_Custom_PropReceiveShadowsDelegate == null)
			{
				InternalCalls.Renderer_Get_Custom_PropReceiveShadowsDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3018UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Renderer_Get_Custom_PropReceiveShadowsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3020. Because the bool is fetched fresh on each call, repeated polling repeats
		/// the native transition every time.
		/// </summary>
		public static unsafe bool Renderer_Get_Custom_PropIsVisible(object self)
		{
			if (InternalCalls.Renderer_Get_Custom_PropIsVisibleDelegate == null)
			{
				InternalCalls.Renderer_Get_Custom_PropIsVisibleDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3020UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Renderer_Get_Custom_PropIsVisibleDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3028, the last of the six Renderer wrappers.
		/// </summary>
		public static unsafe bool Renderer_Get_Custom_PropUseLightProbes(object self)
		{
			if (InternalCalls.Renderer_Get_Custom_PropUseLightProbesDelegate == null)
			{
				InternalCalls.Renderer_Get_Custom_PropUseLightProbesDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3028UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Renderer_Get_Custom_PropUseLightProbesDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3030; forwards a Projector-named handle.
		/// </summary>
		public static unsafe bool Projector_Get_Custom_PropOrthographic(object self)
		{
			if (InternalCalls.Projector_Get_Custom_PropOrthographicDelegate == null)
			{
				InternalCalls.Projector_Get_Custom_PropOrthographicDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3030UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.Projector_Get_Custom_PropOrthographicDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3038. The wrapper for a similarly named property on another type, GUIText at
		/// 0x3080, uses a different slot and a different cache field.
		/// </summary>
		public static unsafe bool TextMesh_Get_Custom_PropRichText(object self)
		{
			if (InternalCalls.TextMesh_Get_Custom_PropRichTextDelegate == null)
			{
				InternalCalls.TextMesh_Get_Custom_PropRichTextDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3038UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.TextMesh_Get_Custom_PropRichTextDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3040 opens four ParticleEmitter-named wrappers in consecutive slots through
		/// 0x3058.
		/// </summary>
		public static unsafe bool ParticleEmitter_Get_Custom_PropEmit(object self)
		{
			if (InternalCalls.ParticleEmitter_Get_Custom_PropEmitDelegate == null)
			{
				InternalCalls.ParticleEmitter_Get_Custom_PropEmitDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3040UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.ParticleEmitter_Get_Custom_PropEmitDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3048. A LineRenderer wrapper with the same property name sits at 0x3078, with
		/// its own slot and field.
		/// </summary>
		public static unsafe bool ParticleEmitter_Get_Custom_PropUseWorldSpace(object self)
		{
			if (InternalCalls.ParticleEmitter_Get_Custom_PropUseWorldSpaceDelegate == null)
			{
				InternalCalls.ParticleEmitter_Get_Custom_PropUseWorldSpaceDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3048UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.ParticleEmitter_Get_Custom_PropUseWorldSpaceDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3050; third in the ParticleEmitter run.
		/// </summary>
		public static unsafe bool ParticleEmitter_Get_Custom_PropRndRotation(object self)
		{
			if (InternalCalls.ParticleEmitter_Get_Custom_PropRndRotationDelegate == null)
			{
				InternalCalls.ParticleEmitter_Get_Custom_PropRndRotationDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3050UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.ParticleEmitter_Get_Custom_PropRndRotationDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3058, the last ParticleEmitter-named slot.
		/// </summary>
		public static unsafe bool ParticleEmitter_Get_Custom_PropEnabled(object self)
		{
			if (InternalCalls.ParticleEmitter_Get_Custom_PropEnabledDelegate == null)
			{
				InternalCalls.ParticleEmitter_Get_Custom_PropEnabledDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3058UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.ParticleEmitter_Get_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3060; the first of two ParticleAnimator-named wrappers.
		/// </summary>
		public static unsafe bool ParticleAnimator_Get_Custom_PropDoesAnimateColor(object self)
		{
			if (InternalCalls.ParticleAnimator_Get_Custom_PropDoesAnimateColorDelegate == null)
			{
				InternalCalls.ParticleAnimator_Get_Custom_PropDoesAnimateColorDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3060UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.ParticleAnimator_Get_Custom_PropDoesAnimateColorDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3068. A TrailRenderer wrapper with the same property name follows at 0x3070;
		/// the two do not share a delegate.
		/// </summary>
		public static unsafe bool ParticleAnimator_Get_Custom_PropAutodestruct(object self)
		{
			if (InternalCalls.ParticleAnimator_Get_Custom_PropAutodestructDelegate == null)
			{
				InternalCalls.ParticleAnimator_Get_Custom_PropAutodestructDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3068UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.ParticleAnimator_Get_Custom_PropAutodestructDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3070; forwards the TrailRenderer handle.
		/// </summary>
		public static unsafe bool TrailRenderer_Get_Custom_PropAutodestruct(object self)
		{
			if (InternalCalls.TrailRenderer_Get_Custom_PropAutodestructDelegate == null)
			{
				InternalCalls.TrailRenderer_Get_Custom_PropAutodestructDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3070UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.TrailRenderer_Get_Custom_PropAutodestructDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3078; uses its own cache field, separate from the ParticleEmitter wrapper with
		/// the same property name.
		/// </summary>
		public static unsafe bool LineRenderer_Get_Custom_PropUseWorldSpace(object self)
		{
			if (InternalCalls.LineRenderer_Get_Custom_PropUseWorldSpaceDelegate == null)
			{
				InternalCalls.LineRenderer_Get_Custom_PropUseWorldSpaceDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3078UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.LineRenderer_Get_Custom_PropUseWorldSpaceDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3080; the last wrapper before the RenderTexture-named run.
		/// </summary>
		public static unsafe bool GUIText_Get_Custom_PropRichText(object self)
		{
			if (InternalCalls.GUIText_Get_Custom_PropRichTextDelegate == null)
			{
				InternalCalls.GUIText_Get_Custom_PropRichTextDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3080UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.GUIText_Get_Custom_PropRichTextDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3088 opens the RenderTexture-named wrappers, which run in consecutive slots
		/// through 0x30D0.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropIsPowerOfTwo(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropIsPowerOfTwoDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropIsPowerOfTwoDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3088UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropIsPowerOfTwoDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3090; second RenderTexture-named slot.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropSRGB(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropSRGBDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropSRGBDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3090UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropSRGBDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x3098. Mip-related wrappers sit in adjacent slots, so an off-by-one offset would
		/// silently read the neighbouring property.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropUseMipMap(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropUseMipMapDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropUseMipMapDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x3098UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropUseMipMapDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30A0, directly after UseMipMap's slot.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropGenerateMips(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropGenerateMipsDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropGenerateMipsDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30A0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropGenerateMipsDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30A8; this one and IsVolume are neighbours at 8 bytes apart.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropIsCubemap(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropIsCubemapDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropIsCubemapDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30A8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropIsCubemapDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30B0.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropIsVolume(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropIsVolumeDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropIsVolumeDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30B0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropIsVolumeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30B8, the last of the RenderTexture property getters before the two
		/// action-style wrappers.
		/// </summary>
		public static unsafe bool RenderTexture_Get_Custom_PropEnableRandomWrite(object self)
		{
			if (InternalCalls.RenderTexture_Get_Custom_PropEnableRandomWriteDelegate == null)
			{
				InternalCalls.RenderTexture_Get_Custom_PropEnableRandomWriteDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30B8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_Get_Custom_PropEnableRandomWriteDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30C0. The native entry runs on every call. The wrapper returns its bool without
		/// checking it and throws nothing on false, so callers must inspect the result.
		/// </summary>
		public static unsafe bool RenderTexture_CUSTOM_INTERNAL_CALL_Create(object self)
		{
			if (InternalCalls.RenderTexture_CUSTOM_INTERNAL_CALL_CreateDelegate == null)
			{
				InternalCalls.RenderTexture_CUSTOM_INTERNAL_CALL_CreateDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30C0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			// When self is null, 0 is still forwarded to this entry and whatever it returns is
			// passed back.
			return InternalCalls.RenderTexture_CUSTOM_INTERNAL_CALL_CreateDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30C8, the slot right after Create's; the two must not be swapped, since both
		/// have the same delegate type.
		/// </summary>
		public static unsafe bool RenderTexture_CUSTOM_INTERNAL_CALL_IsCreated(object self)
		{
			if (InternalCalls.RenderTexture_CUSTOM_INTERNAL_CALL_IsCreatedDelegate == null)
			{
				InternalCalls.RenderTexture_CUSTOM_INTERNAL_CALL_IsCreatedDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30C8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_CUSTOM_INTERNAL_CALL_IsCreatedDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The parameter is named rt instead of self, but it is handled the same way: a null
		/// reference forwards 0, otherwise the cached handle is forwarded. Offset 0x30D0.
		/// </summary>
		public static unsafe bool RenderTexture_CUSTOM_SupportsStencil(object rt)
		{
			if (InternalCalls.RenderTexture_CUSTOM_SupportsStencilDelegate == null)
			{
				InternalCalls.RenderTexture_CUSTOM_SupportsStencilDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30D0UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.RenderTexture_CUSTOM_SupportsStencilDelegate((rt != null) ? ((UnityEngine.Object)rt).m_CachedPtr : 0);
		}

		/// <summary>
		/// Offset 0x30D8, the highest slot this file reads; a wrapper added after it would continue
		/// at 0x30E0.
		/// </summary>
		public static unsafe bool LODGroup_Get_Custom_PropEnabled(object self)
		{
			if (InternalCalls.LODGroup_Get_Custom_PropEnabledDelegate == null)
			{
				InternalCalls.LODGroup_Get_Custom_PropEnabledDelegate = (InternalCalls.D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((ulong)InternalCalls.funcPointers + 0x30D8UL)), typeof(InternalCalls.D_29_delegateType));
			}
			return InternalCalls.LODGroup_Get_Custom_PropEnabledDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
	}
}
