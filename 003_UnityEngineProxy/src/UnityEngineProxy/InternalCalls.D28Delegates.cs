/*
 * Forwards single-float settings to native engine objects through function pointers held in a
 * shared table. Each public method reads one 64-bit entry at a fixed byte offset from funcPointers
 * and wraps it once with Marshal.GetDelegateForFunctionPointer as a D_28_delegateType. It stores
 * that delegate in its matching static field so later calls skip the lookup. Offsets climb by 8
 * from 10312 to 10664, one table slot per method in declaration order. Instance methods pass the
 * object's m_CachedPtr, or zero for a null object, then the float; the layer-cost method passes
 * its int and float directly. funcPointers must point at a filled table before any method first
 * runs.
 */
using System;

using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Each field caches the delegate for the method of the same name below; it stays null
		/// until that method's first call.
		/// </summary>
		static D_28_delegateType PhysicsMaterial2D_Set_Custom_PropBouncinessDelegate;
		static D_28_delegateType PhysicsMaterial2D_Set_Custom_PropFrictionDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropStoppingDistanceDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropBaseOffsetDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropSpeedDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropAngularSpeedDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropAccelerationDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType NavMeshAgent_Set_Custom_PropHeightDelegate;
		static D_28_delegateType NavMesh_CUSTOM_SetLayerCostDelegate;
		static D_28_delegateType OffMeshLink_Set_Custom_PropCostOverrideDelegate;
		static D_28_delegateType NavMeshObstacle_Set_Custom_PropHeightDelegate;
		static D_28_delegateType NavMeshObstacle_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType NavMeshObstacle_Set_Custom_PropCarvingMoveThresholdDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropVolumeDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropPitchDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropTimeDelegate;
		static D_28_delegateType AudioSource_CUSTOM_PlayDelayedDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropPanLevelDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropDopplerLevelDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropSpreadDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropMinDistanceDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropMaxDistanceDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropPanDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropMinVolumeDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropMaxVolumeDelegate;
		static D_28_delegateType AudioSource_Set_Custom_PropRolloffFactorDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropMinDistanceDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropMaxDistanceDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropDecayTimeDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropDecayHFRatioDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropReflectionsDelayDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropReverbDelayDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropHFReferenceDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropLFReferenceDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropRoomRolloffFactorDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropDiffusionDelegate;
		static D_28_delegateType AudioReverbZone_Set_Custom_PropDensityDelegate;
		static D_28_delegateType AudioLowPassFilter_Set_Custom_PropCutoffFrequencyDelegate;
		static D_28_delegateType AudioLowPassFilter_Set_Custom_PropLowpassResonaceQDelegate;
		static D_28_delegateType AudioHighPassFilter_Set_Custom_PropCutoffFrequencyDelegate;
		static D_28_delegateType AudioHighPassFilter_Set_Custom_PropHighpassResonaceQDelegate;
		static D_28_delegateType AudioDistortionFilter_Set_Custom_PropDistortionLevelDelegate;
		static D_28_delegateType AudioEchoFilter_Set_Custom_PropDelayDelegate;
		static D_28_delegateType AudioEchoFilter_Set_Custom_PropDecayRatioDelegate;

		/// <summary>
		/// Sets bounciness through the entry at byte 10312, which is slot 1289 when the table is
		/// read as 8-byte entries, since 10312 / 8 = 1289.
		/// </summary>
		public unsafe static void PhysicsMaterial2D_Set_Custom_PropBounciness(object self, float paramValue)
{
// The table is read only on this first call, so later changes to this slot do not reach the cached
// delegate.
if (PhysicsMaterial2D_Set_Custom_PropBouncinessDelegate == null)
{
// The long at funcPointers + 10312 becomes the delegate's target; a zero entry makes
// GetDelegateForFunctionPointer throw instead of caching.
PhysicsMaterial2D_Set_Custom_PropBouncinessDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10312)), typeof(D_28_delegateType));
}
// A non-null self that is not a UnityEngine.Object throws InvalidCastException on the cast; a null
// self sends zero as the handle.
PhysicsMaterial2D_Set_Custom_PropBouncinessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses byte 10320, slot 1290, the entry right after bounciness; it follows the same
		/// first-call caching and null-to-zero handle rule.
		/// </summary>
		public unsafe static void PhysicsMaterial2D_Set_Custom_PropFriction(object self, float paramValue)
{
if (PhysicsMaterial2D_Set_Custom_PropFrictionDelegate == null)
{
PhysicsMaterial2D_Set_Custom_PropFrictionDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10320)), typeof(D_28_delegateType));
}
PhysicsMaterial2D_Set_Custom_PropFrictionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Reads slot 1291 at byte 10328; this starts the run of nine NavMesh-related setters whose
		/// slots follow one another.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropStoppingDistance(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropStoppingDistanceDelegate == null)
{
NavMeshAgent_Set_Custom_PropStoppingDistanceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10328)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropStoppingDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1292 at byte 10336, which is 8 bytes past the stopping-distance entry.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropBaseOffset(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropBaseOffsetDelegate == null)
{
NavMeshAgent_Set_Custom_PropBaseOffsetDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10336)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropBaseOffsetDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1293 at byte 10344; the float goes through to the native call as given.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropSpeed(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropSpeedDelegate == null)
{
NavMeshAgent_Set_Custom_PropSpeedDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10344)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1294 at byte 10352; self must be null or a UnityEngine.Object, or the cast
		/// throws.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropAngularSpeed(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropAngularSpeedDelegate == null)
{
NavMeshAgent_Set_Custom_PropAngularSpeedDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10352)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropAngularSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1295 at byte 10360, cached in its own field on first call.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropAcceleration(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropAccelerationDelegate == null)
{
NavMeshAgent_Set_Custom_PropAccelerationDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10360)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropAccelerationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1296 at byte 10368; a null self still makes the native call, with zero as the
		/// handle.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropRadius(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropRadiusDelegate == null)
{
NavMeshAgent_Set_Custom_PropRadiusDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10368)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1297 at byte 10376, the last agent setter before the layer-cost entry.
		/// </summary>
		public unsafe static void NavMeshAgent_Set_Custom_PropHeight(object self, float paramValue)
{
if (NavMeshAgent_Set_Custom_PropHeightDelegate == null)
{
NavMeshAgent_Set_Custom_PropHeightDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10376)), typeof(D_28_delegateType));
}
NavMeshAgent_Set_Custom_PropHeightDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Reads slot 1298 at byte 10384 and, unlike its neighbours, takes no object, so there is
		/// no handle lookup or null check.
		/// </summary>
		public unsafe static void NavMesh_CUSTOM_SetLayerCost(int layer, float cost)
{
if (NavMesh_CUSTOM_SetLayerCostDelegate == null)
{
NavMesh_CUSTOM_SetLayerCostDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10384)), typeof(D_28_delegateType));
}
// layer goes in the first argument position, where the other methods put the object handle, and
// cost goes in the second.
NavMesh_CUSTOM_SetLayerCostDelegate(layer, cost);
}

		/// <summary>
		/// Uses slot 1299 at byte 10392 and returns to the object-handle form used by the other
		/// setters.
		/// </summary>
		public unsafe static void OffMeshLink_Set_Custom_PropCostOverride(object self, float paramValue)
{
if (OffMeshLink_Set_Custom_PropCostOverrideDelegate == null)
{
OffMeshLink_Set_Custom_PropCostOverrideDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10392)), typeof(D_28_delegateType));
}
OffMeshLink_Set_Custom_PropCostOverrideDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1300 at byte 10400, which is (10400 − 10312) / 8 = 11 slots after the first
		/// entry in this group.
		/// </summary>
		public unsafe static void NavMeshObstacle_Set_Custom_PropHeight(object self, float paramValue)
{
if (NavMeshObstacle_Set_Custom_PropHeightDelegate == null)
{
NavMeshObstacle_Set_Custom_PropHeightDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10400)), typeof(D_28_delegateType));
}
NavMeshObstacle_Set_Custom_PropHeightDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1301 at byte 10408; it shares its delegate type, and so its argument layout,
		/// with every other method here.
		/// </summary>
		public unsafe static void NavMeshObstacle_Set_Custom_PropRadius(object self, float paramValue)
{
if (NavMeshObstacle_Set_Custom_PropRadiusDelegate == null)
{
NavMeshObstacle_Set_Custom_PropRadiusDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10408)), typeof(D_28_delegateType));
}
NavMeshObstacle_Set_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1302 at byte 10416, the last of the navigation-related entries.
		/// </summary>
		public unsafe static void NavMeshObstacle_Set_Custom_PropCarvingMoveThreshold(object self, float paramValue)
{
if (NavMeshObstacle_Set_Custom_PropCarvingMoveThresholdDelegate == null)
{
NavMeshObstacle_Set_Custom_PropCarvingMoveThresholdDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10416)), typeof(D_28_delegateType));
}
NavMeshObstacle_Set_Custom_PropCarvingMoveThresholdDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1303 at byte 10424 and opens the thirteen audio-source entries, which run
		/// through byte 10520.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropVolume(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropVolumeDelegate == null)
{
AudioSource_Set_Custom_PropVolumeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10424)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropVolumeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1304 at byte 10432; it caches on first call like the rest.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropPitch(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropPitchDelegate == null)
{
AudioSource_Set_Custom_PropPitchDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10432)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropPitchDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1305 at byte 10440; the float goes through to the native call as given.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropTime(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropTimeDelegate == null)
{
AudioSource_Set_Custom_PropTimeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10440)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropTimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Reads slot 1306 at byte 10448; its float argument is named delay, but it travels exactly
		/// as the setters' paramValue does.
		/// </summary>
		public unsafe static void AudioSource_CUSTOM_PlayDelayed(object self, float delay)
{
if (AudioSource_CUSTOM_PlayDelayedDelegate == null)
{
AudioSource_CUSTOM_PlayDelayedDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10448)), typeof(D_28_delegateType));
}
AudioSource_CUSTOM_PlayDelayedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, delay);
}

		/// <summary>
		/// Uses slot 1307 at byte 10456; a null self maps to a zero handle.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropPanLevel(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropPanLevelDelegate == null)
{
AudioSource_Set_Custom_PropPanLevelDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10456)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropPanLevelDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1308 at byte 10464, within the audio-source run.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropDopplerLevel(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropDopplerLevelDelegate == null)
{
AudioSource_Set_Custom_PropDopplerLevelDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10464)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropDopplerLevelDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1309 at byte 10472; the delegate is built once and reused.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropSpread(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropSpreadDelegate == null)
{
AudioSource_Set_Custom_PropSpreadDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10472)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropSpreadDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1310 at byte 10480; the max-distance entry follows it directly at 10488.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropMinDistance(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropMinDistanceDelegate == null)
{
AudioSource_Set_Custom_PropMinDistanceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10480)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropMinDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1311 at byte 10488; self must be null or castable to UnityEngine.Object.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropMaxDistance(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropMaxDistanceDelegate == null)
{
AudioSource_Set_Custom_PropMaxDistanceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10488)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropMaxDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1312 at byte 10496, kept apart from the pan-level entry at 10456.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropPan(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropPanDelegate == null)
{
AudioSource_Set_Custom_PropPanDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10496)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropPanDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1313 at byte 10504; the max-volume entry sits 8 bytes later.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropMinVolume(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropMinVolumeDelegate == null)
{
AudioSource_Set_Custom_PropMinVolumeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10504)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropMinVolumeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1314 at byte 10512; it follows the same lazy-load pattern.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropMaxVolume(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropMaxVolumeDelegate == null)
{
AudioSource_Set_Custom_PropMaxVolumeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10512)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropMaxVolumeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1315 at byte 10520, the final audio-source entry.
		/// </summary>
		public unsafe static void AudioSource_Set_Custom_PropRolloffFactor(object self, float paramValue)
{
if (AudioSource_Set_Custom_PropRolloffFactorDelegate == null)
{
AudioSource_Set_Custom_PropRolloffFactorDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10520)), typeof(D_28_delegateType));
}
AudioSource_Set_Custom_PropRolloffFactorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1316 at byte 10528 and opens the eleven reverb-zone entries, which run through
		/// byte 10608.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropMinDistance(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropMinDistanceDelegate == null)
{
AudioReverbZone_Set_Custom_PropMinDistanceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10528)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropMinDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1317 at byte 10536; a null self passes a zero handle.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropMaxDistance(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropMaxDistanceDelegate == null)
{
AudioReverbZone_Set_Custom_PropMaxDistanceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10536)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropMaxDistanceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1318 at byte 10544; it caches its delegate on first use.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropDecayTime(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropDecayTimeDelegate == null)
{
AudioReverbZone_Set_Custom_PropDecayTimeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10544)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropDecayTimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1319 at byte 10552, one slot past decay time.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropDecayHFRatio(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropDecayHFRatioDelegate == null)
{
AudioReverbZone_Set_Custom_PropDecayHFRatioDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10552)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropDecayHFRatioDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1320 at byte 10560; the reverb-delay entry follows at 10568.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropReflectionsDelay(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropReflectionsDelayDelegate == null)
{
AudioReverbZone_Set_Custom_PropReflectionsDelayDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10560)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropReflectionsDelayDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1321 at byte 10568; the float goes through to the native call as given.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropReverbDelay(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropReverbDelayDelegate == null)
{
AudioReverbZone_Set_Custom_PropReverbDelayDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10568)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropReverbDelayDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1322 at byte 10576; the low-frequency counterpart is the next slot.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropHFReference(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropHFReferenceDelegate == null)
{
AudioReverbZone_Set_Custom_PropHFReferenceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10576)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropHFReferenceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1323 at byte 10584; self must be null or a UnityEngine.Object.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropLFReference(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropLFReferenceDelegate == null)
{
AudioReverbZone_Set_Custom_PropLFReferenceDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10584)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropLFReferenceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1324 at byte 10592; it is loaded once and then reused.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropRoomRolloffFactor(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropRoomRolloffFactorDelegate == null)
{
AudioReverbZone_Set_Custom_PropRoomRolloffFactorDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10592)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropRoomRolloffFactorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1325 at byte 10600, the second-to-last reverb-zone entry.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropDiffusion(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropDiffusionDelegate == null)
{
AudioReverbZone_Set_Custom_PropDiffusionDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10600)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropDiffusionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1326 at byte 10608, the last reverb-zone entry.
		/// </summary>
		public unsafe static void AudioReverbZone_Set_Custom_PropDensity(object self, float paramValue)
{
if (AudioReverbZone_Set_Custom_PropDensityDelegate == null)
{
AudioReverbZone_Set_Custom_PropDensityDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10608)), typeof(D_28_delegateType));
}
AudioReverbZone_Set_Custom_PropDensityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1327 at byte 10616 and begins the filter entries, which run through the echo
		/// decay ratio.
		/// </summary>
		public unsafe static void AudioLowPassFilter_Set_Custom_PropCutoffFrequency(object self, float paramValue)
{
if (AudioLowPassFilter_Set_Custom_PropCutoffFrequencyDelegate == null)
{
AudioLowPassFilter_Set_Custom_PropCutoffFrequencyDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10616)), typeof(D_28_delegateType));
}
AudioLowPassFilter_Set_Custom_PropCutoffFrequencyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1328 at byte 10624; a null self passes a zero handle.
		/// </summary>
		public unsafe static void AudioLowPassFilter_Set_Custom_PropLowpassResonaceQ(object self, float paramValue)
{
if (AudioLowPassFilter_Set_Custom_PropLowpassResonaceQDelegate == null)
{
AudioLowPassFilter_Set_Custom_PropLowpassResonaceQDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10624)), typeof(D_28_delegateType));
}
AudioLowPassFilter_Set_Custom_PropLowpassResonaceQDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1329 at byte 10632; it has a separate slot and field from the low-pass cutoff
		/// at 10616, despite the shared suffix.
		/// </summary>
		public unsafe static void AudioHighPassFilter_Set_Custom_PropCutoffFrequency(object self, float paramValue)
{
if (AudioHighPassFilter_Set_Custom_PropCutoffFrequencyDelegate == null)
{
AudioHighPassFilter_Set_Custom_PropCutoffFrequencyDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10632)), typeof(D_28_delegateType));
}
AudioHighPassFilter_Set_Custom_PropCutoffFrequencyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1330 at byte 10640; it caches on first call.
		/// </summary>
		public unsafe static void AudioHighPassFilter_Set_Custom_PropHighpassResonaceQ(object self, float paramValue)
{
if (AudioHighPassFilter_Set_Custom_PropHighpassResonaceQDelegate == null)
{
AudioHighPassFilter_Set_Custom_PropHighpassResonaceQDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10640)), typeof(D_28_delegateType));
}
AudioHighPassFilter_Set_Custom_PropHighpassResonaceQDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1331 at byte 10648; the float goes through to the native call as given.
		/// </summary>
		public unsafe static void AudioDistortionFilter_Set_Custom_PropDistortionLevel(object self, float paramValue)
{
if (AudioDistortionFilter_Set_Custom_PropDistortionLevelDelegate == null)
{
AudioDistortionFilter_Set_Custom_PropDistortionLevelDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10648)), typeof(D_28_delegateType));
}
AudioDistortionFilter_Set_Custom_PropDistortionLevelDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1332 at byte 10656; the decay-ratio entry is the following slot.
		/// </summary>
		public unsafe static void AudioEchoFilter_Set_Custom_PropDelay(object self, float paramValue)
{
if (AudioEchoFilter_Set_Custom_PropDelayDelegate == null)
{
AudioEchoFilter_Set_Custom_PropDelayDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10656)), typeof(D_28_delegateType));
}
AudioEchoFilter_Set_Custom_PropDelayDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

		/// <summary>
		/// Uses slot 1333 at byte 10664, the highest offset here, which is 44 slots past byte
		/// 10312.
		/// </summary>
		public unsafe static void AudioEchoFilter_Set_Custom_PropDecayRatio(object self, float paramValue)
{
if (AudioEchoFilter_Set_Custom_PropDecayRatioDelegate == null)
{
AudioEchoFilter_Set_Custom_PropDecayRatioDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((Int64)funcPointers + 10664)), typeof(D_28_delegateType));
}
AudioEchoFilter_Set_Custom_PropDecayRatioDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
}

	}
}
