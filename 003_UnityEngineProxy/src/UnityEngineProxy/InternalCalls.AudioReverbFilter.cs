/*
 * Forwards a float, paired with an engine object's native handle, to native functions whose raw
 * addresses sit in the shared funcPointers table, for audio filters, animation, terrain, wind,
 * lens flare and projector objects. Each public method turns its own slot, 1334 through 1378 in
 * declaration order, into a D_28_delegateType on first use and keeps it in a matching static
 * field, so later calls skip the marshalling lookup. Every call passes the object's m_CachedPtr,
 * or IntPtr.Zero when self is null, plus the float unchanged. No method returns a value or
 * range-checks its float.
 */
namespace UnityEngineProxy {
	public static partial class InternalCalls {
		/// <summary>
		/// One cache field per public method below, all of the one delegate type that is invoked
		/// with an IntPtr and a float. Each stays null until its method first runs, and in the
		/// shown code only that method assigns it, so field, method and table slot pair up one to
		/// one.
		/// </summary>
		static D_28_delegateType AudioEchoFilter_Set_Custom_PropDryMixDelegate;
		static D_28_delegateType AudioEchoFilter_Set_Custom_PropWetMixDelegate;
		/// <summary>
		/// The chorus fields map to slots 1336 through 1343, eight fields for eight consecutive
		/// slots.
		/// </summary>
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropDryMixDelegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropWetMix1Delegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropWetMix2Delegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropWetMix3Delegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropDelayDelegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropRateDelegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropDepthDelegate;
		static D_28_delegateType AudioChorusFilter_Set_Custom_PropFeedbackDelegate;
		/// <summary>
		/// The reverb fields run fifteen deep, matching slots 1344 through 1358 in the same order
		/// as their methods.
		/// </summary>
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropDryLevelDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropRoomDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropRoomHFDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropRoomRolloffDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropDecayTimeDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropDecayHFRatioDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropReflectionsLevelDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropReflectionsDelayDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropReverbLevelDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropReverbDelayDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropDiffusionDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropDensityDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropHfReferenceDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropRoomLFDelegate;
		static D_28_delegateType AudioReverbFilter_Set_Custom_PropLFReferenceDelegate;
		/// <summary>
		/// The webcam texture and animation clip entries take the single slots 1359 and 1360.
		/// </summary>
		static D_28_delegateType WebCamTexture_Set_Custom_PropRequestedFPSDelegate;
		static D_28_delegateType AnimationClip_Set_Custom_PropFrameRateDelegate;
		/// <summary>
		/// The animator fields, including the one behind the update step, take slots 1361 through
		/// 1366.
		/// </summary>
		static D_28_delegateType Animator_Set_Custom_PropFeetPivotActiveDelegate;
		static D_28_delegateType Animator_Set_Custom_PropSpeedDelegate;
		static D_28_delegateType Animator_Set_Custom_PropPlaybackTimeDelegate;
		static D_28_delegateType Animator_Set_Custom_PropRecorderStartTimeDelegate;
		static D_28_delegateType Animator_Set_Custom_PropRecorderStopTimeDelegate;
		static D_28_delegateType Animator_CUSTOM_UpdateDelegate;
		/// <summary>
		/// The terrain data fields take slots 1367 through 1369.
		/// </summary>
		static D_28_delegateType TerrainData_Set_Custom_PropWavingGrassStrengthDelegate;
		static D_28_delegateType TerrainData_Set_Custom_PropWavingGrassAmountDelegate;
		static D_28_delegateType TerrainData_Set_Custom_PropWavingGrassSpeedDelegate;
		/// <summary>
		/// The wind zone fields take slots 1370 through 1374.
		/// </summary>
		static D_28_delegateType WindZone_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType WindZone_Set_Custom_PropWindMainDelegate;
		static D_28_delegateType WindZone_Set_Custom_PropWindTurbulenceDelegate;
		static D_28_delegateType WindZone_Set_Custom_PropWindPulseMagnitudeDelegate;
		static D_28_delegateType WindZone_Set_Custom_PropWindPulseFrequencyDelegate;
		/// <summary>
		/// The lens flare and projector fields close the range at slots 1375 through 1378.
		/// </summary>
		static D_28_delegateType LensFlare_Set_Custom_PropBrightnessDelegate;
		static D_28_delegateType LensFlare_Set_Custom_PropFadeSpeedDelegate;
		static D_28_delegateType Projector_Set_Custom_PropNearClipPlaneDelegate;
		static D_28_delegateType Projector_Set_Custom_PropFarClipPlaneDelegate;

		/// <summary>
		/// Sends a float for an echo filter through native slot 1334. Trace: the first call finds
		/// the field null, builds a delegate from funcPointers[1334], stores it, then invokes it; a
		/// second call finds the field set and goes straight to the invoke. It returns nothing and
		/// reports no failure of its own.
		/// </summary>
		public static unsafe void AudioEchoFilter_Set_Custom_PropDryMix (object self, float paramValue) {
			// Null here means not yet resolved, so the marshalling lookup runs only on the first
			// call.
			if (AudioEchoFilter_Set_Custom_PropDryMixDelegate == null)
				AudioEchoFilter_Set_Custom_PropDryMixDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1334]), typeof (D_28_delegateType));
			// A null self becomes IntPtr.Zero rather than failing here. A non-null self that is
			// not a UnityEngine.Object throws InvalidCastException at the cast, before native code
			// runs. m_CachedPtr is read fresh on each call and is not stored with the delegate.
			AudioEchoFilter_Set_Custom_PropDryMixDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Same shape on slot 1335; the two echo methods differ only in slot index and cache field.
		/// </summary>
		public static unsafe void AudioEchoFilter_Set_Custom_PropWetMix (object self, float paramValue) {
			if (AudioEchoFilter_Set_Custom_PropWetMixDelegate == null)
				AudioEchoFilter_Set_Custom_PropWetMixDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1335]), typeof (D_28_delegateType));
			// paramValue goes through untouched, so NaN, infinity or a negative number reaches the
			// native call as given.
			AudioEchoFilter_Set_Custom_PropWetMixDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// First of the chorus group, on slot 1336; calling it does not resolve any other chorus
		/// slot, because each field is filled only by its own method.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropDryMix (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropDryMixDelegate == null)
				AudioChorusFilter_Set_Custom_PropDryMixDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1336]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropDryMixDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// The three wet-mix methods sit in adjacent slots 1337, 1338 and 1339. Swapping an index
		/// or a field between them would send the value to another native entry with no error
		/// raised.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropWetMix1 (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropWetMix1Delegate == null)
				AudioChorusFilter_Set_Custom_PropWetMix1Delegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1337]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropWetMix1Delegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// The middle wet-mix entry, slot 1338.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropWetMix2 (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropWetMix2Delegate == null)
				AudioChorusFilter_Set_Custom_PropWetMix2Delegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1338]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropWetMix2Delegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// The last wet-mix entry, slot 1339.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropWetMix3 (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropWetMix3Delegate == null)
				AudioChorusFilter_Set_Custom_PropWetMix3Delegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1339]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropWetMix3Delegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1340; the float is handed over in whatever unit the caller uses, with no conversion
		/// in this method.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropDelay (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropDelayDelegate == null)
				AudioChorusFilter_Set_Custom_PropDelayDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1340]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropDelayDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1341; a zero or negative float is forwarded like any other value.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropRate (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropRateDelegate == null)
				AudioChorusFilter_Set_Custom_PropRateDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1341]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropRateDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1342, resolved lazily and independently of its neighbours.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropDepth (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropDepthDelegate == null)
				AudioChorusFilter_Set_Custom_PropDepthDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1342]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropDepthDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1343, the last of the chorus group.
		/// </summary>
		public static unsafe void AudioChorusFilter_Set_Custom_PropFeedback (object self, float paramValue) {
			if (AudioChorusFilter_Set_Custom_PropFeedbackDelegate == null)
				AudioChorusFilter_Set_Custom_PropFeedbackDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1343]), typeof (D_28_delegateType));
			AudioChorusFilter_Set_Custom_PropFeedbackDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Opens the reverb group on slot 1344. The group's fifteen methods all follow the one
		/// lookup-then-invoke pattern, and only the index and field change from one to the next.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropDryLevel (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropDryLevelDelegate == null)
				AudioReverbFilter_Set_Custom_PropDryLevelDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1344]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropDryLevelDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1345; if self is destroyed but not null, its current m_CachedPtr is what gets
		/// passed.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropRoom (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropRoomDelegate == null)
				AudioReverbFilter_Set_Custom_PropRoomDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1345]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropRoomDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1346.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropRoomHF (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropRoomHFDelegate == null)
				AudioReverbFilter_Set_Custom_PropRoomHFDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1346]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropRoomHFDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1347; the method adds no argument besides the handle and the float.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropRoomRolloff (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropRoomRolloffDelegate == null)
				AudioReverbFilter_Set_Custom_PropRoomRolloffDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1347]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropRoomRolloffDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1348; a failed lookup throws here and leaves the cache field null for the next
		/// attempt.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropDecayTime (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropDecayTimeDelegate == null)
				AudioReverbFilter_Set_Custom_PropDecayTimeDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1348]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropDecayTimeDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1349.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropDecayHFRatio (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropDecayHFRatioDelegate == null)
				AudioReverbFilter_Set_Custom_PropDecayHFRatioDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1349]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropDecayHFRatioDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1350; like the rest, it passes the float straight through with no unit conversion.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropReflectionsLevel (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropReflectionsLevelDelegate == null)
				AudioReverbFilter_Set_Custom_PropReflectionsLevelDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1350]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropReflectionsLevelDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1351.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropReflectionsDelay (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropReflectionsDelayDelegate == null)
				AudioReverbFilter_Set_Custom_PropReflectionsDelayDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1351]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropReflectionsDelayDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1352.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropReverbLevel (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropReverbLevelDelegate == null)
				AudioReverbFilter_Set_Custom_PropReverbLevelDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1352]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropReverbLevelDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1353; the handle expression is evaluated after the delegate is ensured, so a failed
		/// lookup throws before self is cast.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropReverbDelay (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropReverbDelayDelegate == null)
				AudioReverbFilter_Set_Custom_PropReverbDelayDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1353]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropReverbDelayDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1354.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropDiffusion (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropDiffusionDelegate == null)
				AudioReverbFilter_Set_Custom_PropDiffusionDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1354]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropDiffusionDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1355.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropDensity (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropDensityDelegate == null)
				AudioReverbFilter_Set_Custom_PropDensityDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1355]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropDensityDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1356.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropHfReference (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropHfReferenceDelegate == null)
				AudioReverbFilter_Set_Custom_PropHfReferenceDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1356]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropHfReferenceDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1357.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropRoomLF (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropRoomLFDelegate == null)
				AudioReverbFilter_Set_Custom_PropRoomLFDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1357]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropRoomLFDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1358, the last reverb entry.
		/// </summary>
		public static unsafe void AudioReverbFilter_Set_Custom_PropLFReference (object self, float paramValue) {
			if (AudioReverbFilter_Set_Custom_PropLFReferenceDelegate == null)
				AudioReverbFilter_Set_Custom_PropLFReferenceDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1358]), typeof (D_28_delegateType));
			AudioReverbFilter_Set_Custom_PropLFReferenceDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1359 for a webcam texture; self is still cast to UnityEngine.Object, like every
		/// other target in this group.
		/// </summary>
		public static unsafe void WebCamTexture_Set_Custom_PropRequestedFPS (object self, float paramValue) {
			if (WebCamTexture_Set_Custom_PropRequestedFPSDelegate == null)
				WebCamTexture_Set_Custom_PropRequestedFPSDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1359]), typeof (D_28_delegateType));
			WebCamTexture_Set_Custom_PropRequestedFPSDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1360 for an animation clip, the only clip entry in the group.
		/// </summary>
		public static unsafe void AnimationClip_Set_Custom_PropFrameRate (object self, float paramValue) {
			if (AnimationClip_Set_Custom_PropFrameRateDelegate == null)
				AnimationClip_Set_Custom_PropFrameRateDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1360]), typeof (D_28_delegateType));
			AnimationClip_Set_Custom_PropFrameRateDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1361; the value is declared and forwarded as a float, with no conversion to any
		/// other type in this method.
		/// </summary>
		public static unsafe void Animator_Set_Custom_PropFeetPivotActive (object self, float paramValue) {
			if (Animator_Set_Custom_PropFeetPivotActiveDelegate == null)
				Animator_Set_Custom_PropFeetPivotActiveDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1361]), typeof (D_28_delegateType));
			Animator_Set_Custom_PropFeetPivotActiveDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1362; zero and negative values are forwarded unchanged.
		/// </summary>
		public static unsafe void Animator_Set_Custom_PropSpeed (object self, float paramValue) {
			if (Animator_Set_Custom_PropSpeedDelegate == null)
				Animator_Set_Custom_PropSpeedDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1362]), typeof (D_28_delegateType));
			Animator_Set_Custom_PropSpeedDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1363.
		/// </summary>
		public static unsafe void Animator_Set_Custom_PropPlaybackTime (object self, float paramValue) {
			if (Animator_Set_Custom_PropPlaybackTimeDelegate == null)
				Animator_Set_Custom_PropPlaybackTimeDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1363]), typeof (D_28_delegateType));
			Animator_Set_Custom_PropPlaybackTimeDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1364; this value and the next travel through separate slots, so calling one does
		/// not call the other.
		/// </summary>
		public static unsafe void Animator_Set_Custom_PropRecorderStartTime (object self, float paramValue) {
			if (Animator_Set_Custom_PropRecorderStartTimeDelegate == null)
				Animator_Set_Custom_PropRecorderStartTimeDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1364]), typeof (D_28_delegateType));
			Animator_Set_Custom_PropRecorderStartTimeDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1365.
		/// </summary>
		public static unsafe void Animator_Set_Custom_PropRecorderStopTime (object self, float paramValue) {
			if (Animator_Set_Custom_PropRecorderStopTimeDelegate == null)
				Animator_Set_Custom_PropRecorderStopTimeDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1365]), typeof (D_28_delegateType));
			Animator_Set_Custom_PropRecorderStopTimeDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Takes deltaTime where the other methods take paramValue, yet uses the same delegate type
		/// and call shape on slot 1366. deltaTime is forwarded as given, so a zero or negative step
		/// reaches native code unchanged.
		/// </summary>
		public static unsafe void Animator_CUSTOM_Update (object self, float deltaTime) {
			if (Animator_CUSTOM_UpdateDelegate == null)
				Animator_CUSTOM_UpdateDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1366]), typeof (D_28_delegateType));
			// The one invoke in the group whose float is named deltaTime; the handle rule is the
			// same as above.
			Animator_CUSTOM_UpdateDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, deltaTime);
		}
		/// <summary>
		/// Slot 1367, first of three terrain data entries.
		/// </summary>
		public static unsafe void TerrainData_Set_Custom_PropWavingGrassStrength (object self, float paramValue) {
			if (TerrainData_Set_Custom_PropWavingGrassStrengthDelegate == null)
				TerrainData_Set_Custom_PropWavingGrassStrengthDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1367]), typeof (D_28_delegateType));
			TerrainData_Set_Custom_PropWavingGrassStrengthDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1368.
		/// </summary>
		public static unsafe void TerrainData_Set_Custom_PropWavingGrassAmount (object self, float paramValue) {
			if (TerrainData_Set_Custom_PropWavingGrassAmountDelegate == null)
				TerrainData_Set_Custom_PropWavingGrassAmountDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1368]), typeof (D_28_delegateType));
			TerrainData_Set_Custom_PropWavingGrassAmountDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1369.
		/// </summary>
		public static unsafe void TerrainData_Set_Custom_PropWavingGrassSpeed (object self, float paramValue) {
			if (TerrainData_Set_Custom_PropWavingGrassSpeedDelegate == null)
				TerrainData_Set_Custom_PropWavingGrassSpeedDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1369]), typeof (D_28_delegateType));
			TerrainData_Set_Custom_PropWavingGrassSpeedDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1370, first wind zone entry.
		/// </summary>
		public static unsafe void WindZone_Set_Custom_PropRadius (object self, float paramValue) {
			if (WindZone_Set_Custom_PropRadiusDelegate == null)
				WindZone_Set_Custom_PropRadiusDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1370]), typeof (D_28_delegateType));
			WindZone_Set_Custom_PropRadiusDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1371.
		/// </summary>
		public static unsafe void WindZone_Set_Custom_PropWindMain (object self, float paramValue) {
			if (WindZone_Set_Custom_PropWindMainDelegate == null)
				WindZone_Set_Custom_PropWindMainDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1371]), typeof (D_28_delegateType));
			WindZone_Set_Custom_PropWindMainDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1372.
		/// </summary>
		public static unsafe void WindZone_Set_Custom_PropWindTurbulence (object self, float paramValue) {
			if (WindZone_Set_Custom_PropWindTurbulenceDelegate == null)
				WindZone_Set_Custom_PropWindTurbulenceDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1372]), typeof (D_28_delegateType));
			WindZone_Set_Custom_PropWindTurbulenceDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1373.
		/// </summary>
		public static unsafe void WindZone_Set_Custom_PropWindPulseMagnitude (object self, float paramValue) {
			if (WindZone_Set_Custom_PropWindPulseMagnitudeDelegate == null)
				WindZone_Set_Custom_PropWindPulseMagnitudeDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1373]), typeof (D_28_delegateType));
			WindZone_Set_Custom_PropWindPulseMagnitudeDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1374, last wind zone entry.
		/// </summary>
		public static unsafe void WindZone_Set_Custom_PropWindPulseFrequency (object self, float paramValue) {
			if (WindZone_Set_Custom_PropWindPulseFrequencyDelegate == null)
				WindZone_Set_Custom_PropWindPulseFrequencyDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1374]), typeof (D_28_delegateType));
			WindZone_Set_Custom_PropWindPulseFrequencyDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1375 for a lens flare.
		/// </summary>
		public static unsafe void LensFlare_Set_Custom_PropBrightness (object self, float paramValue) {
			if (LensFlare_Set_Custom_PropBrightnessDelegate == null)
				LensFlare_Set_Custom_PropBrightnessDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1375]), typeof (D_28_delegateType));
			LensFlare_Set_Custom_PropBrightnessDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1376.
		/// </summary>
		public static unsafe void LensFlare_Set_Custom_PropFadeSpeed (object self, float paramValue) {
			if (LensFlare_Set_Custom_PropFadeSpeedDelegate == null)
				LensFlare_Set_Custom_PropFadeSpeedDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1376]), typeof (D_28_delegateType));
			LensFlare_Set_Custom_PropFadeSpeedDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1377; the near and far values go through separate slots, and this method does not
		/// check how one value relates to the other.
		/// </summary>
		public static unsafe void Projector_Set_Custom_PropNearClipPlane (object self, float paramValue) {
			if (Projector_Set_Custom_PropNearClipPlaneDelegate == null)
				Projector_Set_Custom_PropNearClipPlaneDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1377]), typeof (D_28_delegateType));
			Projector_Set_Custom_PropNearClipPlaneDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
		/// <summary>
		/// Slot 1378, the highest index used here; its field is resolved only when this method is
		/// first called.
		/// </summary>
		public static unsafe void Projector_Set_Custom_PropFarClipPlane (object self, float paramValue) {
			if (Projector_Set_Custom_PropFarClipPlaneDelegate == null)
				Projector_Set_Custom_PropFarClipPlaneDelegate = (D_28_delegateType)global::System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer (new global::System.IntPtr (funcPointers [1378]), typeof (D_28_delegateType));
			Projector_Set_Custom_PropFarClipPlaneDelegate (self != null ? ((global::UnityEngine.Object)self).m_CachedPtr : global::System.IntPtr.Zero, paramValue);
		}
	}
}
