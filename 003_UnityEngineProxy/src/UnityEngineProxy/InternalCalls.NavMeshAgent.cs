/*
 * Answers yes/no questions about engine objects by calling native functions through a shared table
 * of function pointers. Each public method reads one 8-byte entry at a fixed byte offset from
 * funcPointers and wraps it with Marshal.GetDelegateForFunctionPointer as a D_29_delegateType. It
 * caches that wrapper in its own static field, so only the first call pays for the lookup. All
 * methods but one pass the object's m_CachedPtr, or 0 for a null object, and return the native
 * bool unchanged. Microphone_CUSTOM_IsRecording instead pins a string and passes its character
 * address. funcPointers must already point at a filled table before any method here runs, because
 * the offsets are read with raw pointer arithmetic.
 */
using System;
using System.Runtime.InteropServices;

namespace UnityEngineProxy
{

	public static partial class InternalCalls
	{
		/// <summary>
		/// Lazily filled delegate caches, one per method below in the same order. Each stays null
		/// until its method's first call, and null is the only sign that its native slot has not
		/// been wrapped yet. All of them use D_29_delegateType, so every slot they wrap must match
		/// that one signature: a single numeric argument in and a bool out.
		/// </summary>
		static D_29_delegateType HingeJoint2D_Get_Custom_PropUseLimitsDelegate;
		static D_29_delegateType SliderJoint2D_Get_Custom_PropUseMotorDelegate;
		static D_29_delegateType SliderJoint2D_Get_Custom_PropUseLimitsDelegate;
		/// <summary>
		/// The NavMeshAgent caches map to consecutive slots from byte offset 11792 to 11856, eight
		/// bytes apart, in the order the fields are declared.
		/// </summary>
		static D_29_delegateType NavMeshAgent_Get_Custom_PropIsOnOffMeshLinkDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropAutoTraverseOffMeshLinkDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropAutoBrakingDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropAutoRepathDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropHasPathDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropPathPendingDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropIsPathStaleDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropUpdatePositionDelegate;
		static D_29_delegateType NavMeshAgent_Get_Custom_PropUpdateRotationDelegate;
		/// <summary>
		/// The OffMeshLink and NavMeshObstacle caches continue the run at offsets 11864 through
		/// 11896. No field shares a slot with another.
		/// </summary>
		static D_29_delegateType OffMeshLink_Get_Custom_PropActivatedDelegate;
		static D_29_delegateType OffMeshLink_Get_Custom_PropOccupiedDelegate;
		static D_29_delegateType OffMeshLink_Get_Custom_PropBiDirectionalDelegate;
		static D_29_delegateType OffMeshLink_Get_Custom_PropAutoUpdatePositionsDelegate;
		static D_29_delegateType NavMeshObstacle_Get_Custom_PropCarvingDelegate;
		/// <summary>
		/// The audio caches take offsets 11904 through 11976, and the Microphone cache follows at
		/// 11984.
		/// </summary>
		static D_29_delegateType AudioClip_Get_Custom_PropIsReadyToPlayDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropIsPlayingDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropLoopDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropIgnoreListenerVolumeDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropPlayOnAwakeDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropIgnoreListenerPauseDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropBypassEffectsDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropBypassListenerEffectsDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropBypassReverbZonesDelegate;
		static D_29_delegateType AudioSource_Get_Custom_PropMuteDelegate;
		static D_29_delegateType Microphone_CUSTOM_IsRecordingDelegate;
		/// <summary>
		/// The texture, animation, GameObject and Animator caches fill the rest of the run, ending
		/// at offset 12128. Across the whole file that makes 46 fields covering 46 consecutive
		/// 8-byte slots.
		/// </summary>
		static D_29_delegateType MovieTexture_Get_Custom_PropLoopDelegate;
		static D_29_delegateType MovieTexture_Get_Custom_PropIsPlayingDelegate;
		static D_29_delegateType MovieTexture_Get_Custom_PropIsReadyToPlayDelegate;
		static D_29_delegateType WebCamTexture_Get_Custom_PropIsPlayingDelegate;
		static D_29_delegateType WebCamTexture_Get_Custom_PropVideoVerticallyMirroredDelegate;
		static D_29_delegateType WebCamTexture_Get_Custom_PropDidUpdateThisFrameDelegate;
		static D_29_delegateType Animation_Get_Custom_PropPlayAutomaticallyDelegate;
		static D_29_delegateType Animation_Get_Custom_PropIsPlayingDelegate;
		static D_29_delegateType Animation_Get_Custom_PropAnimatePhysicsDelegate;
		static D_29_delegateType Animation_Get_Custom_PropAnimateOnlyIfVisibleDelegate;
		static D_29_delegateType GameObject_Get_Custom_PropIsStaticDelegate;
		static D_29_delegateType GameObject_Get_Custom_PropIsStaticBatchableDelegate;
		static D_29_delegateType GameObject_Get_Custom_PropActiveDelegate;
		static D_29_delegateType GameObject_Get_Custom_PropActiveSelfDelegate;
		static D_29_delegateType GameObject_Get_Custom_PropActiveInHierarchyDelegate;
		static D_29_delegateType Animator_Get_Custom_PropIsOptimizableDelegate;
		static D_29_delegateType Animator_Get_Custom_PropIsHumanDelegate;
		static D_29_delegateType Animator_Get_Custom_PropHasRootMotionDelegate;

		/// <summary>
		/// Lazily binds the native entry at byte offset 11768, which is slot 1471 of the table
		/// (11768 / 8 = 1471), then invokes it with the object's native pointer. Each method below
		/// follows this same three-step pattern: check the cache, fill it if empty, call.
		/// </summary>
		public static unsafe bool HingeJoint2D_Get_Custom_PropUseLimits(object self)
		{
			// A null check is the whole caching rule, so the lookup runs once per field for the
			// life of the process. After that, every call reuses the stored delegate.
			if (HingeJoint2D_Get_Custom_PropUseLimitsDelegate == null)
			{
				// The table pointer is cast to byte* so that the offset counts bytes rather than
				// entries, then read as a 64-bit value. The offset is a literal, so reordering the
				// methods never changes which slot each one reads.
				HingeJoint2D_Get_Custom_PropUseLimitsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11768)), typeof(D_29_delegateType));
			}
			// When self is null, the native side receives 0. Otherwise self must be a
			// UnityEngine.Object, or the cast throws InvalidCastException before any native code
			// runs. m_CachedPtr is read fresh on every call, not cached alongside the delegate.
			return HingeJoint2D_Get_Custom_PropUseLimitsDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Same pattern as the method above, reading offset 11776, which is slot 1472, the next
		/// 8-byte entry after 11768.
		/// </summary>
		public static unsafe bool SliderJoint2D_Get_Custom_PropUseMotor(object self)
		{
			if (SliderJoint2D_Get_Custom_PropUseMotorDelegate == null)
			{
				SliderJoint2D_Get_Custom_PropUseMotorDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11776)), typeof(D_29_delegateType));
			}
			// A null self becomes argument 0, exactly as in the other object-based methods.
			return SliderJoint2D_Get_Custom_PropUseMotorDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11784 (slot 1473). It is a separate native entry from the 11776 slot above,
		/// even though both take the same kind of object.
		/// </summary>
		public static unsafe bool SliderJoint2D_Get_Custom_PropUseLimits(object self)
		{
			if (SliderJoint2D_Get_Custom_PropUseLimitsDelegate == null)
			{
				SliderJoint2D_Get_Custom_PropUseLimitsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11784)), typeof(D_29_delegateType));
			}
			return SliderJoint2D_Get_Custom_PropUseLimitsDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11792 (slot 1474), the first of the NavMeshAgent slots.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropIsOnOffMeshLink(object self)
		{
			if (NavMeshAgent_Get_Custom_PropIsOnOffMeshLinkDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropIsOnOffMeshLinkDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11792)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropIsOnOffMeshLinkDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11800 (slot 1475). The delegate is cast to D_29_delegateType, so the native
		/// function at this slot must accept one numeric argument and return a bool.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropAutoTraverseOffMeshLink(object self)
		{
			if (NavMeshAgent_Get_Custom_PropAutoTraverseOffMeshLinkDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropAutoTraverseOffMeshLinkDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11800)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropAutoTraverseOffMeshLinkDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11808 (slot 1476), then passes m_CachedPtr, or 0 for a null object.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropAutoBraking(object self)
		{
			if (NavMeshAgent_Get_Custom_PropAutoBrakingDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropAutoBrakingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11808)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropAutoBrakingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11816 (slot 1477). The first call stores the delegate in its own field,
		/// which later calls reuse.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropAutoRepath(object self)
		{
			if (NavMeshAgent_Get_Custom_PropAutoRepathDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropAutoRepathDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11816)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropAutoRepathDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11824 (slot 1478), eight bytes past the previous method's slot.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropHasPath(object self)
		{
			if (NavMeshAgent_Get_Custom_PropHasPathDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropHasPathDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11824)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropHasPathDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11832 (slot 1479).
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropPathPending(object self)
		{
			if (NavMeshAgent_Get_Custom_PropPathPendingDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropPathPendingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11832)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropPathPendingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11840 (slot 1480). The returned bool comes straight from the native call
		/// with no further processing.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropIsPathStale(object self)
		{
			if (NavMeshAgent_Get_Custom_PropIsPathStaleDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropIsPathStaleDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11840)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropIsPathStaleDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11848 (slot 1481).
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropUpdatePosition(object self)
		{
			if (NavMeshAgent_Get_Custom_PropUpdatePositionDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropUpdatePositionDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11848)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropUpdatePositionDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11856 (slot 1482), the last NavMeshAgent slot before the OffMeshLink run
		/// begins.
		/// </summary>
		public static unsafe bool NavMeshAgent_Get_Custom_PropUpdateRotation(object self)
		{
			if (NavMeshAgent_Get_Custom_PropUpdateRotationDelegate == null)
			{
				NavMeshAgent_Get_Custom_PropUpdateRotationDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11856)), typeof(D_29_delegateType));
			}
			return NavMeshAgent_Get_Custom_PropUpdateRotationDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11864 (slot 1483), the first OffMeshLink slot.
		/// </summary>
		public static unsafe bool OffMeshLink_Get_Custom_PropActivated(object self)
		{
			if (OffMeshLink_Get_Custom_PropActivatedDelegate == null)
			{
				OffMeshLink_Get_Custom_PropActivatedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11864)), typeof(D_29_delegateType));
			}
			return OffMeshLink_Get_Custom_PropActivatedDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11872 (slot 1484).
		/// </summary>
		public static unsafe bool OffMeshLink_Get_Custom_PropOccupied(object self)
		{
			if (OffMeshLink_Get_Custom_PropOccupiedDelegate == null)
			{
				OffMeshLink_Get_Custom_PropOccupiedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11872)), typeof(D_29_delegateType));
			}
			return OffMeshLink_Get_Custom_PropOccupiedDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11880 (slot 1485). If the table entry here is zero, the delegate conversion
		/// fails on first use rather than when the class loads.
		/// </summary>
		public static unsafe bool OffMeshLink_Get_Custom_PropBiDirectional(object self)
		{
			if (OffMeshLink_Get_Custom_PropBiDirectionalDelegate == null)
			{
				OffMeshLink_Get_Custom_PropBiDirectionalDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11880)), typeof(D_29_delegateType));
			}
			return OffMeshLink_Get_Custom_PropBiDirectionalDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11888 (slot 1486).
		/// </summary>
		public static unsafe bool OffMeshLink_Get_Custom_PropAutoUpdatePositions(object self)
		{
			if (OffMeshLink_Get_Custom_PropAutoUpdatePositionsDelegate == null)
			{
				OffMeshLink_Get_Custom_PropAutoUpdatePositionsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11888)), typeof(D_29_delegateType));
			}
			return OffMeshLink_Get_Custom_PropAutoUpdatePositionsDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11896 (slot 1487), the single NavMeshObstacle entry.
		/// </summary>
		public static unsafe bool NavMeshObstacle_Get_Custom_PropCarving(object self)
		{
			if (NavMeshObstacle_Get_Custom_PropCarvingDelegate == null)
			{
				NavMeshObstacle_Get_Custom_PropCarvingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11896)), typeof(D_29_delegateType));
			}
			return NavMeshObstacle_Get_Custom_PropCarvingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11904 (slot 1488).
		/// </summary>
		public static unsafe bool AudioClip_Get_Custom_PropIsReadyToPlay(object self)
		{
			if (AudioClip_Get_Custom_PropIsReadyToPlayDelegate == null)
			{
				AudioClip_Get_Custom_PropIsReadyToPlayDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11904)), typeof(D_29_delegateType));
			}
			return AudioClip_Get_Custom_PropIsReadyToPlayDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11912 (slot 1489), the first of the nine AudioSource slots, which run
		/// through 11976.
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropIsPlaying(object self)
		{
			if (AudioSource_Get_Custom_PropIsPlayingDelegate == null)
			{
				AudioSource_Get_Custom_PropIsPlayingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11912)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropIsPlayingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11920 (slot 1490).
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropLoop(object self)
		{
			if (AudioSource_Get_Custom_PropLoopDelegate == null)
			{
				AudioSource_Get_Custom_PropLoopDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11920)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropLoopDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11928 (slot 1491).
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropIgnoreListenerVolume(object self)
		{
			if (AudioSource_Get_Custom_PropIgnoreListenerVolumeDelegate == null)
			{
				AudioSource_Get_Custom_PropIgnoreListenerVolumeDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11928)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropIgnoreListenerVolumeDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11936 (slot 1492).
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropPlayOnAwake(object self)
		{
			if (AudioSource_Get_Custom_PropPlayOnAwakeDelegate == null)
			{
				AudioSource_Get_Custom_PropPlayOnAwakeDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11936)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropPlayOnAwakeDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11944 (slot 1493).
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropIgnoreListenerPause(object self)
		{
			if (AudioSource_Get_Custom_PropIgnoreListenerPauseDelegate == null)
			{
				AudioSource_Get_Custom_PropIgnoreListenerPauseDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11944)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropIgnoreListenerPauseDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11952 (slot 1494).
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropBypassEffects(object self)
		{
			if (AudioSource_Get_Custom_PropBypassEffectsDelegate == null)
			{
				AudioSource_Get_Custom_PropBypassEffectsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11952)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropBypassEffectsDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11960 (slot 1495). This slot is distinct from the 11952 slot above, so the
		/// two calls may return different values for the same object.
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropBypassListenerEffects(object self)
		{
			if (AudioSource_Get_Custom_PropBypassListenerEffectsDelegate == null)
			{
				AudioSource_Get_Custom_PropBypassListenerEffectsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11960)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropBypassListenerEffectsDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11968 (slot 1496).
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropBypassReverbZones(object self)
		{
			if (AudioSource_Get_Custom_PropBypassReverbZonesDelegate == null)
			{
				AudioSource_Get_Custom_PropBypassReverbZonesDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11968)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropBypassReverbZonesDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 11976 (slot 1497), the last AudioSource slot.
		/// </summary>
		public static unsafe bool AudioSource_Get_Custom_PropMute(object self)
		{
			if (AudioSource_Get_Custom_PropMuteDelegate == null)
			{
				AudioSource_Get_Custom_PropMuteDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11976)), typeof(D_29_delegateType));
			}
			return AudioSource_Get_Custom_PropMuteDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// The only method here that takes a string rather than an object. It reads offset 11984
		/// (slot 1498) and passes the address of the string's UTF-16 characters instead of
		/// m_CachedPtr.
		/// </summary>
		public static unsafe bool Microphone_CUSTOM_IsRecording(string deviceName)
		{
			if (Microphone_CUSTOM_IsRecordingDelegate == null)
			{
				Microphone_CUSTOM_IsRecordingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11984)), typeof(D_29_delegateType));
			}
			// fixed pins deviceName so the garbage collector cannot move it while native code
			// reads it. A null deviceName gives a null pointer, so the native side receives 0,
			// just like a null object in the other methods.
			fixed (char* text = deviceName)
			{
				// The pointer is valid only while inside the fixed block. The native function must
				// not keep the address after it returns, because the string can move once the
				// block exits.
				return Microphone_CUSTOM_IsRecordingDelegate((int)text);
			}
		}

		/// <summary>
		/// Reads offset 11992 (slot 1499) and returns to the object-pointer pattern.
		/// </summary>
		public static unsafe bool MovieTexture_Get_Custom_PropLoop(object self)
		{
			if (MovieTexture_Get_Custom_PropLoopDelegate == null)
			{
				MovieTexture_Get_Custom_PropLoopDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 11992)), typeof(D_29_delegateType));
			}
			return MovieTexture_Get_Custom_PropLoopDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12000 (slot 1500).
		/// </summary>
		public static unsafe bool MovieTexture_Get_Custom_PropIsPlaying(object self)
		{
			if (MovieTexture_Get_Custom_PropIsPlayingDelegate == null)
			{
				MovieTexture_Get_Custom_PropIsPlayingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12000)), typeof(D_29_delegateType));
			}
			return MovieTexture_Get_Custom_PropIsPlayingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12008 (slot 1501).
		/// </summary>
		public static unsafe bool MovieTexture_Get_Custom_PropIsReadyToPlay(object self)
		{
			if (MovieTexture_Get_Custom_PropIsReadyToPlayDelegate == null)
			{
				MovieTexture_Get_Custom_PropIsReadyToPlayDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12008)), typeof(D_29_delegateType));
			}
			return MovieTexture_Get_Custom_PropIsReadyToPlayDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12016 (slot 1502), the first of three consecutive WebCamTexture slots.
		/// </summary>
		public static unsafe bool WebCamTexture_Get_Custom_PropIsPlaying(object self)
		{
			if (WebCamTexture_Get_Custom_PropIsPlayingDelegate == null)
			{
				WebCamTexture_Get_Custom_PropIsPlayingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12016)), typeof(D_29_delegateType));
			}
			return WebCamTexture_Get_Custom_PropIsPlayingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12024 (slot 1503).
		/// </summary>
		public static unsafe bool WebCamTexture_Get_Custom_PropVideoVerticallyMirrored(object self)
		{
			if (WebCamTexture_Get_Custom_PropVideoVerticallyMirroredDelegate == null)
			{
				WebCamTexture_Get_Custom_PropVideoVerticallyMirroredDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12024)), typeof(D_29_delegateType));
			}
			return WebCamTexture_Get_Custom_PropVideoVerticallyMirroredDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12032 (slot 1504). Each call goes to native code again, so consecutive
		/// calls can return different values.
		/// </summary>
		public static unsafe bool WebCamTexture_Get_Custom_PropDidUpdateThisFrame(object self)
		{
			if (WebCamTexture_Get_Custom_PropDidUpdateThisFrameDelegate == null)
			{
				WebCamTexture_Get_Custom_PropDidUpdateThisFrameDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12032)), typeof(D_29_delegateType));
			}
			return WebCamTexture_Get_Custom_PropDidUpdateThisFrameDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12040 (slot 1505), the first of four Animation slots.
		/// </summary>
		public static unsafe bool Animation_Get_Custom_PropPlayAutomatically(object self)
		{
			if (Animation_Get_Custom_PropPlayAutomaticallyDelegate == null)
			{
				Animation_Get_Custom_PropPlayAutomaticallyDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12040)), typeof(D_29_delegateType));
			}
			return Animation_Get_Custom_PropPlayAutomaticallyDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12048 (slot 1506).
		/// </summary>
		public static unsafe bool Animation_Get_Custom_PropIsPlaying(object self)
		{
			if (Animation_Get_Custom_PropIsPlayingDelegate == null)
			{
				Animation_Get_Custom_PropIsPlayingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12048)), typeof(D_29_delegateType));
			}
			return Animation_Get_Custom_PropIsPlayingDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12056 (slot 1507).
		/// </summary>
		public static unsafe bool Animation_Get_Custom_PropAnimatePhysics(object self)
		{
			if (Animation_Get_Custom_PropAnimatePhysicsDelegate == null)
			{
				Animation_Get_Custom_PropAnimatePhysicsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12056)), typeof(D_29_delegateType));
			}
			return Animation_Get_Custom_PropAnimatePhysicsDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12064 (slot 1508).
		/// </summary>
		public static unsafe bool Animation_Get_Custom_PropAnimateOnlyIfVisible(object self)
		{
			if (Animation_Get_Custom_PropAnimateOnlyIfVisibleDelegate == null)
			{
				Animation_Get_Custom_PropAnimateOnlyIfVisibleDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12064)), typeof(D_29_delegateType));
			}
			return Animation_Get_Custom_PropAnimateOnlyIfVisibleDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12072 (slot 1509), the first of five GameObject slots.
		/// </summary>
		public static unsafe bool GameObject_Get_Custom_PropIsStatic(object self)
		{
			if (GameObject_Get_Custom_PropIsStaticDelegate == null)
			{
				GameObject_Get_Custom_PropIsStaticDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12072)), typeof(D_29_delegateType));
			}
			return GameObject_Get_Custom_PropIsStaticDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12080 (slot 1510).
		/// </summary>
		public static unsafe bool GameObject_Get_Custom_PropIsStaticBatchable(object self)
		{
			if (GameObject_Get_Custom_PropIsStaticBatchableDelegate == null)
			{
				GameObject_Get_Custom_PropIsStaticBatchableDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12080)), typeof(D_29_delegateType));
			}
			return GameObject_Get_Custom_PropIsStaticBatchableDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12088 (slot 1511). This slot is separate from the ActiveSelf (12096) and
		/// ActiveInHierarchy (12104) slots, so callers should not assume the three return the same
		/// value.
		/// </summary>
		public static unsafe bool GameObject_Get_Custom_PropActive(object self)
		{
			if (GameObject_Get_Custom_PropActiveDelegate == null)
			{
				GameObject_Get_Custom_PropActiveDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12088)), typeof(D_29_delegateType));
			}
			return GameObject_Get_Custom_PropActiveDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12096 (slot 1512).
		/// </summary>
		public static unsafe bool GameObject_Get_Custom_PropActiveSelf(object self)
		{
			if (GameObject_Get_Custom_PropActiveSelfDelegate == null)
			{
				GameObject_Get_Custom_PropActiveSelfDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12096)), typeof(D_29_delegateType));
			}
			return GameObject_Get_Custom_PropActiveSelfDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12104 (slot 1513).
		/// </summary>
		public static unsafe bool GameObject_Get_Custom_PropActiveInHierarchy(object self)
		{
			if (GameObject_Get_Custom_PropActiveInHierarchyDelegate == null)
			{
				GameObject_Get_Custom_PropActiveInHierarchyDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12104)), typeof(D_29_delegateType));
			}
			return GameObject_Get_Custom_PropActiveInHierarchyDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12112 (slot 1514), the first of the three Animator slots.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropIsOptimizable(object self)
		{
			if (Animator_Get_Custom_PropIsOptimizableDelegate == null)
			{
				Animator_Get_Custom_PropIsOptimizableDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12112)), typeof(D_29_delegateType));
			}
			return Animator_Get_Custom_PropIsOptimizableDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12120 (slot 1515).
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropIsHuman(object self)
		{
			if (Animator_Get_Custom_PropIsHumanDelegate == null)
			{
				Animator_Get_Custom_PropIsHumanDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12120)), typeof(D_29_delegateType));
			}
			return Animator_Get_Custom_PropIsHumanDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}

		/// <summary>
		/// Reads offset 12128 (slot 1516), the last slot this file uses. From 11768 to 12128 at 8
		/// bytes each gives (12128 - 11768) / 8 + 1 = 46 slots, one for each method.
		/// </summary>
		public static unsafe bool Animator_Get_Custom_PropHasRootMotion(object self)
		{
			if (Animator_Get_Custom_PropHasRootMotionDelegate == null)
			{
				Animator_Get_Custom_PropHasRootMotionDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)funcPointers + 12128)), typeof(D_29_delegateType));
			}
			// As in every object-based method here, a null self passes 0 and a non-null self
			// passes its m_CachedPtr.
			return Animator_Get_Custom_PropHasRootMotionDelegate((self == null) ? 0 : ((UnityEngine.Object) self).m_CachedPtr);
		}
	}
}
