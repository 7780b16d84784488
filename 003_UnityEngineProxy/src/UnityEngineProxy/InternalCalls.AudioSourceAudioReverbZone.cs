/*
 * Returns float values from native functions, one per public getter, named after engine types such
 * as 2D joints, 2D physics materials, navigation agents, links and obstacles, audio clips, audio
 * sources, reverb zones and audio filters. Each getter uses one 8-byte entry of the shared
 * funcPointers table. On its first call, a getter turns that entry into a D_27_delegateType
 * delegate and keeps it in its own static field; later calls invoke the cached delegate directly.
 * Most getters pass the object's m_CachedPtr, or 0 for a null argument, while
 * NavMesh_CUSTOM_GetLayerCost passes an int layer instead. Byte offsets rise by 8 from 8448 to
 * 8816 in field order, so no two getters share an entry.
 */
using System;
using System.Runtime.InteropServices;
namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Each field caches the delegate for the getter with the same name minus the Delegate
		/// suffix. It stays null until that getter's first call and is never reset here. Because
		/// every field has the same delegate type, wiring a getter to the wrong field would still
		/// compile but would call the wrong native entry.
		/// </summary>
		static D_27_delegateType SpringJoint2D_Get_Custom_PropDistanceDelegate;
		static D_27_delegateType SpringJoint2D_Get_Custom_PropDampingRatioDelegate;
		static D_27_delegateType SpringJoint2D_Get_Custom_PropFrequencyDelegate;
		static D_27_delegateType DistanceJoint2D_Get_Custom_PropDistanceDelegate;
		static D_27_delegateType SliderJoint2D_Get_Custom_PropAngleDelegate;
		static D_27_delegateType PhysicsMaterial2D_Get_Custom_PropBouncinessDelegate;
		static D_27_delegateType PhysicsMaterial2D_Get_Custom_PropFrictionDelegate;
		/// <summary>
		/// The eight NavMeshAgent fields map to consecutive table entries from byte offset 8504 to
		/// 8560, in the same order as their getters below.
		/// </summary>
		static D_27_delegateType NavMeshAgent_Get_Custom_PropStoppingDistanceDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropRemainingDistanceDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropBaseOffsetDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropSpeedDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropAngularSpeedDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropAccelerationDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropRadiusDelegate;
		static D_27_delegateType NavMeshAgent_Get_Custom_PropHeightDelegate;
		/// <summary>
		/// This field belongs to the one getter in the file that takes an int argument instead of
		/// an object. Its delegate type is still the same as the others.
		/// </summary>
		static D_27_delegateType NavMesh_CUSTOM_GetLayerCostDelegate;
		static D_27_delegateType OffMeshLink_Get_Custom_PropCostOverrideDelegate;
		static D_27_delegateType NavMeshObstacle_Get_Custom_PropHeightDelegate;
		static D_27_delegateType NavMeshObstacle_Get_Custom_PropRadiusDelegate;
		static D_27_delegateType NavMeshObstacle_Get_Custom_PropCarvingMoveThresholdDelegate;
		/// <summary>
		/// From here, the fields cover the audio getters, whose table offsets run from 8608 to
		/// 8816.
		/// </summary>
		static D_27_delegateType AudioClip_Get_Custom_PropLengthDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropVolumeDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropPitchDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropTimeDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropPanLevelDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropDopplerLevelDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropSpreadDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropMinDistanceDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropMaxDistanceDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropPanDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropMinVolumeDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropMaxVolumeDelegate;
		static D_27_delegateType AudioSource_Get_Custom_PropRolloffFactorDelegate;
		/// <summary>
		/// The eleven AudioReverbZone fields take consecutive entries from offset 8712 to 8792.
		/// </summary>
		static D_27_delegateType AudioReverbZone_Get_Custom_PropMinDistanceDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropMaxDistanceDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropDecayTimeDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropDecayHFRatioDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropReflectionsDelayDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropReverbDelayDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropHFReferenceDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropLFReferenceDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropRoomRolloffFactorDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropDiffusionDelegate;
		static D_27_delegateType AudioReverbZone_Get_Custom_PropDensityDelegate;
		/// <summary>
		/// The last three fields belong to the filter getters. They use the final offsets in this
		/// file: 8800, 8808 and 8816.
		/// </summary>
		static D_27_delegateType AudioLowPassFilter_Get_Custom_PropCutoffFrequencyDelegate;
		static D_27_delegateType AudioLowPassFilter_Get_Custom_PropLowpassResonaceQDelegate;
		static D_27_delegateType AudioHighPassFilter_Get_Custom_PropCutoffFrequencyDelegate;

		/// <summary>
		/// Uses the entry at byte offset 8448 from funcPointers, which is entry 1056 when counted
		/// in 8-byte steps from zero. The getter returns the float the native function gives back,
		/// unchanged and unclamped.
		/// </summary>
		public static unsafe float SpringJoint2D_Get_Custom_PropDistance(object self)
		{
			// Resolution happens only when the cache is null, so after the first call any later
			// change to the table entry at 8448 has no effect on this getter.
			if (SpringJoint2D_Get_Custom_PropDistanceDelegate == null)
			{
				// Casting through nuint to nint allows byte arithmetic on the table address. The
				// *(long*) read takes 64 bits, which matches the 8-byte step between neighbouring
				// getters. Marshal.GetDelegateForFunctionPointer throws ArgumentNullException if
				// the entry read is zero, and the field then stays null.
				SpringJoint2D_Get_Custom_PropDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8448)), typeof(InternalCalls.D_27_delegateType));
			}
			// Because self is typed as object, != here is a plain reference test, not
			// UnityEngine.Object's overloaded equality. A destroyed but still referenced object
			// passes the test, and its m_CachedPtr is sent as it is. A non-null argument that is
			// not a UnityEngine.Object throws InvalidCastException before the native call.
			return SpringJoint2D_Get_Custom_PropDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Same pattern as the getter above, on the next slot: offset 8456, entry 1057.
		/// </summary>
		public static unsafe float SpringJoint2D_Get_Custom_PropDampingRatio(object self)
		{
			if (SpringJoint2D_Get_Custom_PropDampingRatioDelegate == null)
			{
				SpringJoint2D_Get_Custom_PropDampingRatioDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8456)), typeof(InternalCalls.D_27_delegateType));
			}
			return SpringJoint2D_Get_Custom_PropDampingRatioDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8464, entry 1058. A null argument sends 0, and whatever the native side does
		/// with 0 decides the result.
		/// </summary>
		public static unsafe float SpringJoint2D_Get_Custom_PropFrequency(object self)
		{
			if (SpringJoint2D_Get_Custom_PropFrequencyDelegate == null)
			{
				SpringJoint2D_Get_Custom_PropFrequencyDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8464)), typeof(InternalCalls.D_27_delegateType));
			}
			return SpringJoint2D_Get_Custom_PropFrequencyDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8472, entry 1059. It keeps its own cache even though the SpringJoint2D
		/// getter at 8448 has a similar name, so the two entries are never confused.
		/// </summary>
		public static unsafe float DistanceJoint2D_Get_Custom_PropDistance(object self)
		{
			if (DistanceJoint2D_Get_Custom_PropDistanceDelegate == null)
			{
				DistanceJoint2D_Get_Custom_PropDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8472)), typeof(InternalCalls.D_27_delegateType));
			}
			return DistanceJoint2D_Get_Custom_PropDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8480, entry 1060. The returned float is passed straight through, with no
		/// unit conversion or range check in managed code.
		/// </summary>
		public static unsafe float SliderJoint2D_Get_Custom_PropAngle(object self)
		{
			if (SliderJoint2D_Get_Custom_PropAngleDelegate == null)
			{
				SliderJoint2D_Get_Custom_PropAngleDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8480)), typeof(InternalCalls.D_27_delegateType));
			}
			return SliderJoint2D_Get_Custom_PropAngleDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8488, entry 1061. It is the first of two PhysicsMaterial2D getters that sit
		/// in adjacent slots.
		/// </summary>
		public static unsafe float PhysicsMaterial2D_Get_Custom_PropBounciness(object self)
		{
			if (PhysicsMaterial2D_Get_Custom_PropBouncinessDelegate == null)
			{
				PhysicsMaterial2D_Get_Custom_PropBouncinessDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8488)), typeof(InternalCalls.D_27_delegateType));
			}
			return PhysicsMaterial2D_Get_Custom_PropBouncinessDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8496, entry 1062. It is the slot just after the bounciness getter: 8488 + 8
		/// = 8496.
		/// </summary>
		public static unsafe float PhysicsMaterial2D_Get_Custom_PropFriction(object self)
		{
			if (PhysicsMaterial2D_Get_Custom_PropFrictionDelegate == null)
			{
				PhysicsMaterial2D_Get_Custom_PropFrictionDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8496)), typeof(InternalCalls.D_27_delegateType));
			}
			return PhysicsMaterial2D_Get_Custom_PropFrictionDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8504, entry 1063. It opens the run of eight NavMeshAgent getters, which ends
		/// at 8560.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropStoppingDistance(object self)
		{
			if (NavMeshAgent_Get_Custom_PropStoppingDistanceDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropStoppingDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8504)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropStoppingDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8512, entry 1064. Like every instance getter here, it reads a value and
		/// never writes to the object.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropRemainingDistance(object self)
		{
			if (NavMeshAgent_Get_Custom_PropRemainingDistanceDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropRemainingDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8512)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropRemainingDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8520, entry 1065. The first call pays for delegate creation, and each later
		/// call is one null check plus one native invoke.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropBaseOffset(object self)
		{
			if (NavMeshAgent_Get_Custom_PropBaseOffsetDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropBaseOffsetDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8520)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropBaseOffsetDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8528, entry 1066.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropSpeed(object self)
		{
			if (NavMeshAgent_Get_Custom_PropSpeedDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropSpeedDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8528)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropSpeedDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8536, entry 1067. The float from native code is returned as is, so any
		/// scaling or units are decided on the native side.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropAngularSpeed(object self)
		{
			if (NavMeshAgent_Get_Custom_PropAngularSpeedDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropAngularSpeedDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8536)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropAngularSpeedDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8544, entry 1068.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropAcceleration(object self)
		{
			if (NavMeshAgent_Get_Custom_PropAccelerationDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropAccelerationDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8544)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropAccelerationDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8552, entry 1069. This is a separate slot from the NavMeshObstacle radius
		/// getter at 8592, despite the shared property name.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropRadius(object self)
		{
			if (NavMeshAgent_Get_Custom_PropRadiusDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8552)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropRadiusDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8560, entry 1070, the last NavMeshAgent slot. Its Height name also appears
		/// on the obstacle getter at 8584, which has its own entry.
		/// </summary>
		public static unsafe float NavMeshAgent_Get_Custom_PropHeight(object self)
		{
			if (NavMeshAgent_Get_Custom_PropHeightDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropHeightDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8560)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropHeightDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8568, entry 1071. It is the only getter here that takes no object. The layer
		/// is forwarded with no range check, so negative or out-of-range values reach the native
		/// function unchanged. It goes through the same delegate parameter that the other getters
		/// fill with m_CachedPtr.
		/// </summary>
		public static unsafe float NavMesh_CUSTOM_GetLayerCost(int layer)
		{
			if (NavMesh_CUSTOM_GetLayerCostDelegate == null)
			{
				NavMesh_CUSTOM_GetLayerCostDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8568)), typeof(InternalCalls.D_27_delegateType));
			}
			// There is no null handling here: the int is passed directly. For example, layer 3
			// invokes the entry at 8568 with argument 3.
			return NavMesh_CUSTOM_GetLayerCostDelegate.Invoke(layer);
		}

		/// <summary>
		/// Uses offset 8576, entry 1072. It returns to the object-argument pattern after the layer
		/// getter.
		/// </summary>
		public static unsafe float OffMeshLink_Get_Custom_PropCostOverride(object self)
		{
			if (OffMeshLink_Get_Custom_PropCostOverrideDelegate == null)
			{
				OffMeshLink_Get_Custom_PropCostOverrideDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8576)), typeof(InternalCalls.D_27_delegateType));
			}
			return OffMeshLink_Get_Custom_PropCostOverrideDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8584, entry 1073. It begins three NavMeshObstacle getters in consecutive
		/// slots.
		/// </summary>
		public static unsafe float NavMeshObstacle_Get_Custom_PropHeight(object self)
		{
			if (NavMeshObstacle_Get_Custom_PropHeightDelegate == null)
			{
				NavMeshObstacle_Get_Custom_PropHeightDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8584)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshObstacle_Get_Custom_PropHeightDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8592, entry 1074.
		/// </summary>
		public static unsafe float NavMeshObstacle_Get_Custom_PropRadius(object self)
		{
			if (NavMeshObstacle_Get_Custom_PropRadiusDelegate == null)
			{
				NavMeshObstacle_Get_Custom_PropRadiusDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8592)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshObstacle_Get_Custom_PropRadiusDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8600, entry 1075, the last slot before the audio getters start.
		/// </summary>
		public static unsafe float NavMeshObstacle_Get_Custom_PropCarvingMoveThreshold(object self)
		{
			if (NavMeshObstacle_Get_Custom_PropCarvingMoveThresholdDelegate == null)
			{
				NavMeshObstacle_Get_Custom_PropCarvingMoveThresholdDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8600)), typeof(InternalCalls.D_27_delegateType));
			}
			return NavMeshObstacle_Get_Custom_PropCarvingMoveThresholdDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8608, entry 1076. It is the only AudioClip getter in this file.
		/// </summary>
		public static unsafe float AudioClip_Get_Custom_PropLength(object self)
		{
			if (AudioClip_Get_Custom_PropLengthDelegate == null)
			{
				AudioClip_Get_Custom_PropLengthDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8608)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioClip_Get_Custom_PropLengthDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8616, entry 1077. It begins twelve AudioSource getters that run through 8704
		/// in field order.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropVolume(object self)
		{
			if (AudioSource_Get_Custom_PropVolumeDelegate == null)
			{
				AudioSource_Get_Custom_PropVolumeDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8616)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropVolumeDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8624, entry 1078.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropPitch(object self)
		{
			if (AudioSource_Get_Custom_PropPitchDelegate == null)
			{
				AudioSource_Get_Custom_PropPitchDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8624)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropPitchDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8632, entry 1079. Each call re-invokes native code, so repeated reads can
		/// return different values if the native side changes between calls.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropTime(object self)
		{
			if (AudioSource_Get_Custom_PropTimeDelegate == null)
			{
				AudioSource_Get_Custom_PropTimeDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8632)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropTimeDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8640, entry 1080.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropPanLevel(object self)
		{
			if (AudioSource_Get_Custom_PropPanLevelDelegate == null)
			{
				AudioSource_Get_Custom_PropPanLevelDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8640)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropPanLevelDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8648, entry 1081.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropDopplerLevel(object self)
		{
			if (AudioSource_Get_Custom_PropDopplerLevelDelegate == null)
			{
				AudioSource_Get_Custom_PropDopplerLevelDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8648)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropDopplerLevelDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8656, entry 1082.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropSpread(object self)
		{
			if (AudioSource_Get_Custom_PropSpreadDelegate == null)
			{
				AudioSource_Get_Custom_PropSpreadDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8656)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropSpreadDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8664, entry 1083. This is distinct from the AudioReverbZone min-distance
		/// getter at 8712.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropMinDistance(object self)
		{
			if (AudioSource_Get_Custom_PropMinDistanceDelegate == null)
			{
				AudioSource_Get_Custom_PropMinDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8664)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropMinDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8672, entry 1084. This is distinct from the AudioReverbZone max-distance
		/// getter at 8720.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropMaxDistance(object self)
		{
			if (AudioSource_Get_Custom_PropMaxDistanceDelegate == null)
			{
				AudioSource_Get_Custom_PropMaxDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8672)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropMaxDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8680, entry 1085. It is a separate slot from the pan-level getter at 8640.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropPan(object self)
		{
			if (AudioSource_Get_Custom_PropPanDelegate == null)
			{
				AudioSource_Get_Custom_PropPanDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8680)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropPanDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8688, entry 1086.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropMinVolume(object self)
		{
			if (AudioSource_Get_Custom_PropMinVolumeDelegate == null)
			{
				AudioSource_Get_Custom_PropMinVolumeDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8688)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropMinVolumeDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8696, entry 1087, the slot right after the min-volume getter.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropMaxVolume(object self)
		{
			if (AudioSource_Get_Custom_PropMaxVolumeDelegate == null)
			{
				AudioSource_Get_Custom_PropMaxVolumeDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8696)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropMaxVolumeDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8704, entry 1088, the last AudioSource slot.
		/// </summary>
		public static unsafe float AudioSource_Get_Custom_PropRolloffFactor(object self)
		{
			if (AudioSource_Get_Custom_PropRolloffFactorDelegate == null)
			{
				AudioSource_Get_Custom_PropRolloffFactorDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8704)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioSource_Get_Custom_PropRolloffFactorDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8712, entry 1089. It opens eleven AudioReverbZone getters that end at 8792.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropMinDistance(object self)
		{
			if (AudioReverbZone_Get_Custom_PropMinDistanceDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropMinDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8712)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropMinDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8720, entry 1090.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropMaxDistance(object self)
		{
			if (AudioReverbZone_Get_Custom_PropMaxDistanceDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropMaxDistanceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8720)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropMaxDistanceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8728, entry 1091.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropDecayTime(object self)
		{
			if (AudioReverbZone_Get_Custom_PropDecayTimeDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropDecayTimeDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8728)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropDecayTimeDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8736, entry 1092.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropDecayHFRatio(object self)
		{
			if (AudioReverbZone_Get_Custom_PropDecayHFRatioDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropDecayHFRatioDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8736)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropDecayHFRatioDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8744, entry 1093.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropReflectionsDelay(object self)
		{
			if (AudioReverbZone_Get_Custom_PropReflectionsDelayDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropReflectionsDelayDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8744)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropReflectionsDelayDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8752, entry 1094. It is the slot after the reflections-delay getter: 8744 +
		/// 8.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropReverbDelay(object self)
		{
			if (AudioReverbZone_Get_Custom_PropReverbDelayDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropReverbDelayDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8752)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropReverbDelayDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8760, entry 1095.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropHFReference(object self)
		{
			if (AudioReverbZone_Get_Custom_PropHFReferenceDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropHFReferenceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8760)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropHFReferenceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8768, entry 1096.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropLFReference(object self)
		{
			if (AudioReverbZone_Get_Custom_PropLFReferenceDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropLFReferenceDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8768)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropLFReferenceDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8776, entry 1097.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropRoomRolloffFactor(object self)
		{
			if (AudioReverbZone_Get_Custom_PropRoomRolloffFactorDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropRoomRolloffFactorDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8776)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropRoomRolloffFactorDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8784, entry 1098.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropDiffusion(object self)
		{
			if (AudioReverbZone_Get_Custom_PropDiffusionDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropDiffusionDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8784)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropDiffusionDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8792, entry 1099, the last AudioReverbZone slot.
		/// </summary>
		public static unsafe float AudioReverbZone_Get_Custom_PropDensity(object self)
		{
			if (AudioReverbZone_Get_Custom_PropDensityDelegate == null)
			{
				AudioReverbZone_Get_Custom_PropDensityDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8792)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioReverbZone_Get_Custom_PropDensityDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8800, entry 1100. This is separate from the high-pass cutoff getter at 8816,
		/// despite the same property name.
		/// </summary>
		public static unsafe float AudioLowPassFilter_Get_Custom_PropCutoffFrequency(object self)
		{
			if (AudioLowPassFilter_Get_Custom_PropCutoffFrequencyDelegate == null)
			{
				AudioLowPassFilter_Get_Custom_PropCutoffFrequencyDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8800)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioLowPassFilter_Get_Custom_PropCutoffFrequencyDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8808, entry 1101. The property name is used as written in both the method
		/// and its cache field.
		/// </summary>
		public static unsafe float AudioLowPassFilter_Get_Custom_PropLowpassResonaceQ(object self)
		{
			if (AudioLowPassFilter_Get_Custom_PropLowpassResonaceQDelegate == null)
			{
				AudioLowPassFilter_Get_Custom_PropLowpassResonaceQDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8808)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioLowPassFilter_Get_Custom_PropLowpassResonaceQDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses offset 8816, entry 1102, the highest offset read in this file. (8816 − 8448) / 8 +
		/// 1 = 47, which matches the number of cache fields.
		/// </summary>
		public static unsafe float AudioHighPassFilter_Get_Custom_PropCutoffFrequency(object self)
		{
			if (AudioHighPassFilter_Get_Custom_PropCutoffFrequencyDelegate == null)
			{
				AudioHighPassFilter_Get_Custom_PropCutoffFrequencyDelegate = (InternalCalls.D_27_delegateType)(object)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((nint)(nuint)InternalCalls.funcPointers + 8816)), typeof(InternalCalls.D_27_delegateType));
			}
			return AudioHighPassFilter_Get_Custom_PropCutoffFrequencyDelegate.Invoke((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
	}
}
