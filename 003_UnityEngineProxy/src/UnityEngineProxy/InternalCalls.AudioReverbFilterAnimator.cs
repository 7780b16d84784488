/*
 * Gives managed code float getters for audio filter, texture, animation clip, animator and
 * human-trait values by calling native functions whose addresses sit in the shared funcPointers
 * table. Each method has its own static delegate field. That field is built from a fixed table
 * slot the first time the method runs and is reused afterwards; the slots run from 1103 through
 * 1149, one per method in declaration order. Object-based getters pass the object's m_CachedPtr,
 * or 0 when the argument is null. The two HumanTrait getters pass their int argument straight
 * through. The table must be filled before any getter's first call, because each slot is read only
 * at that moment.
 */
using System;
using System.Runtime.InteropServices;
namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Holds the delegate for the native getter at funcPointers[1103]. It is null until the
		/// matching method first runs and then stays set. Every field here uses the same
		/// D_27_delegateType, so all these native entry points are called through one shared
		/// signature, and each result is returned as a float.
		/// </summary>
		static D_27_delegateType AudioHighPassFilter_Get_Custom_PropHighpassResonaceQDelegate;
		static D_27_delegateType AudioDistortionFilter_Get_Custom_PropDistortionLevelDelegate;
		static D_27_delegateType AudioEchoFilter_Get_Custom_PropDelayDelegate;
		static D_27_delegateType AudioEchoFilter_Get_Custom_PropDecayRatioDelegate;
		static D_27_delegateType AudioEchoFilter_Get_Custom_PropDryMixDelegate;
		static D_27_delegateType AudioEchoFilter_Get_Custom_PropWetMixDelegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropDryMixDelegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropWetMix1Delegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropWetMix2Delegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropWetMix3Delegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropDelayDelegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropRateDelegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropDepthDelegate;
		static D_27_delegateType AudioChorusFilter_Get_Custom_PropFeedbackDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropDryLevelDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropRoomDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropRoomHFDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropRoomRolloffDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropDecayTimeDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropDecayHFRatioDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropReflectionsLevelDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropReflectionsDelayDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropReverbLevelDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropReverbDelayDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropDiffusionDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropDensityDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropHfReferenceDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropRoomLFDelegate;
		static D_27_delegateType AudioReverbFilter_Get_Custom_PropLFReferenceDelegate;
		static D_27_delegateType MovieTexture_Get_Custom_PropDurationDelegate;
		static D_27_delegateType WebCamTexture_Get_Custom_PropRequestedFPSDelegate;
		static D_27_delegateType AnimationClip_Get_Custom_PropLengthDelegate;
		static D_27_delegateType AnimationClip_Get_Custom_PropStartTimeDelegate;
		static D_27_delegateType AnimationClip_Get_Custom_PropStopTimeDelegate;
		static D_27_delegateType AnimationClip_Get_Custom_PropFrameRateDelegate;
		static D_27_delegateType Animator_Get_Custom_PropHumanScaleDelegate;
		static D_27_delegateType Animator_Get_Custom_PropGravityWeightDelegate;
		static D_27_delegateType Animator_Get_Custom_PropFeetPivotActiveDelegate;
		static D_27_delegateType Animator_Get_Custom_PropPivotWeightDelegate;
		static D_27_delegateType Animator_Get_Custom_PropSpeedDelegate;
		static D_27_delegateType Animator_Get_Custom_PropPlaybackTimeDelegate;
		static D_27_delegateType Animator_Get_Custom_PropRecorderStartTimeDelegate;
		static D_27_delegateType Animator_Get_Custom_PropRecorderStopTimeDelegate;
		static D_27_delegateType Animator_Get_Custom_PropLeftFeetBottomHeightDelegate;
		static D_27_delegateType Animator_Get_Custom_PropRightFeetBottomHeightDelegate;
		/// <summary>
		/// The two HumanTrait fields share D_27_delegateType with the object getters, yet their
		/// methods pass an int index instead of an m_CachedPtr value. The delegate's parameter
		/// therefore accepts both forms.
		/// </summary>
		static D_27_delegateType HumanTrait_CUSTOM_GetMuscleDefaultMinDelegate;
		static D_27_delegateType HumanTrait_CUSTOM_GetMuscleDefaultMaxDelegate;

		/// <summary>
		/// Reads one float from the native object behind self. The delegate is resolved from slot
		/// 1103 on the first call only, and later calls go straight to the cached delegate.
		/// </summary>
		public static unsafe float AudioHighPassFilter_Get_Custom_PropHighpassResonaceQ(System.Object self)
		{
			// A null field means this slot has not been turned into a delegate yet. If
			// GetDelegateForFunctionPointer throws, for example on a zero table entry, the field
			// stays null. The next call then tries again with whatever the table entry holds at
			// that time.
			if (AudioHighPassFilter_Get_Custom_PropHighpassResonaceQDelegate == null)
			{
				// Wraps the raw address in an IntPtr and asks the marshaller for a callable
				// delegate of D_27_delegateType. The marshaller cannot check this against the
				// native function's real signature, so the delegate type must match it exactly or
				// the call will pass or read wrong values.
				AudioHighPassFilter_Get_Custom_PropHighpassResonaceQDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1103]), typeof(D_27_delegateType));
			}
			// A null self sends 0 in place of a pointer, so the native function receives an empty
			// handle instead of the code raising a managed NullReferenceException. A non-null self
			// that is not a UnityEngine.Object makes the cast throw InvalidCastException before
			// any native call. For example, a live filter passes its m_CachedPtr unchanged, and
			// the float result is returned as is.
			return AudioHighPassFilter_Get_Custom_PropHighpassResonaceQDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Uses the same lazy pattern as the getter above, bound to slot 1104. The result is
		/// exactly what the native function returns for the passed pointer; managed code does no
		/// clamping or conversion.
		/// </summary>
		public static unsafe float AudioDistortionFilter_Get_Custom_PropDistortionLevel(System.Object self)
		{
			if (AudioDistortionFilter_Get_Custom_PropDistortionLevelDelegate == null)
			{
				AudioDistortionFilter_Get_Custom_PropDistortionLevelDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1104]), typeof(D_27_delegateType));
			}
			return AudioDistortionFilter_Get_Custom_PropDistortionLevelDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The echo-filter getters occupy slots 1105 to 1108. Every slot is converted with the same
		/// delegate type, so changing an index here would silently bind this method to a different
		/// native getter with no error.
		/// </summary>
		public static unsafe float AudioEchoFilter_Get_Custom_PropDelay(System.Object self)
		{
			if (AudioEchoFilter_Get_Custom_PropDelayDelegate == null)
			{
				AudioEchoFilter_Get_Custom_PropDelayDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1105]), typeof(D_27_delegateType));
			}
			// After the first call this method never reads the table entry again. Replacing
			// funcPointers[1105] later therefore does not redirect it, and the cached delegate
			// keeps calling the old address.
			return AudioEchoFilter_Get_Custom_PropDelayDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioEchoFilter_Get_Custom_PropDecayRatio(System.Object self)
		{
			if (AudioEchoFilter_Get_Custom_PropDecayRatioDelegate == null)
			{
				AudioEchoFilter_Get_Custom_PropDecayRatioDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1106]), typeof(D_27_delegateType));
			}
			// Each getter builds and keeps its own delegate. If two methods shared one field, both
			// would call whichever native slot was converted first.
			return AudioEchoFilter_Get_Custom_PropDecayRatioDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioEchoFilter_Get_Custom_PropDryMix(System.Object self)
		{
			if (AudioEchoFilter_Get_Custom_PropDryMixDelegate == null)
			{
				AudioEchoFilter_Get_Custom_PropDryMixDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1107]), typeof(D_27_delegateType));
			}
			return AudioEchoFilter_Get_Custom_PropDryMixDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioEchoFilter_Get_Custom_PropWetMix(System.Object self)
		{
			if (AudioEchoFilter_Get_Custom_PropWetMixDelegate == null)
			{
				AudioEchoFilter_Get_Custom_PropWetMixDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1108]), typeof(D_27_delegateType));
			}
			return AudioEchoFilter_Get_Custom_PropWetMixDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The chorus-filter getters use slots 1109 to 1116 in declaration order: DryMix 1109,
		/// WetMix1 1110, WetMix2 1111, WetMix3 1112, Delay 1113, Rate 1114, Depth 1115, Feedback
		/// 1116.
		/// </summary>
		public static unsafe float AudioChorusFilter_Get_Custom_PropDryMix(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropDryMixDelegate == null)
			{
				AudioChorusFilter_Get_Custom_PropDryMixDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1109]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropDryMixDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropWetMix1(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropWetMix1Delegate == null)
			{
				AudioChorusFilter_Get_Custom_PropWetMix1Delegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1110]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropWetMix1Delegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropWetMix2(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropWetMix2Delegate == null)
			{
				AudioChorusFilter_Get_Custom_PropWetMix2Delegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1111]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropWetMix2Delegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropWetMix3(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropWetMix3Delegate == null)
			{
				AudioChorusFilter_Get_Custom_PropWetMix3Delegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1112]), typeof(D_27_delegateType));
			}
			// WetMix1, WetMix2 and WetMix3 each have their own slot and cached field. Reading one
			// therefore does not prepare the delegates for the others.
			return AudioChorusFilter_Get_Custom_PropWetMix3Delegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropDelay(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropDelayDelegate == null)
			{
				AudioChorusFilter_Get_Custom_PropDelayDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1113]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropDelayDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropRate(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropRateDelegate == null)
			{
				AudioChorusFilter_Get_Custom_PropRateDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1114]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropRateDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropDepth(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropDepthDelegate == null)
			{
				AudioChorusFilter_Get_Custom_PropDepthDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1115]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropDepthDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioChorusFilter_Get_Custom_PropFeedback(System.Object self)
		{
			if (AudioChorusFilter_Get_Custom_PropFeedbackDelegate == null)
			{
				AudioChorusFilter_Get_Custom_PropFeedbackDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1116]), typeof(D_27_delegateType));
			}
			return AudioChorusFilter_Get_Custom_PropFeedbackDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The reverb group spans 15 getters, from DryLevel at 1117 up to LFReference at 1131. Each
		/// index must match the position of its function in the native table, so inserting a getter
		/// in the middle shifts every later slot.
		/// </summary>
		public static unsafe float AudioReverbFilter_Get_Custom_PropDryLevel(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropDryLevelDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropDryLevelDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1117]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropDryLevelDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropRoom(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropRoomDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropRoomDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1118]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropRoomDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropRoomHF(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropRoomHFDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropRoomHFDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1119]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropRoomHFDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropRoomRolloff(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropRoomRolloffDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropRoomRolloffDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1120]), typeof(D_27_delegateType));
			}
			// If two threads make the first call at the same moment, each can build a delegate
			// from the same slot. Both delegates target the same native address, and the last
			// assignment to the field is the one kept.
			return AudioReverbFilter_Get_Custom_PropRoomRolloffDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropDecayTime(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropDecayTimeDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropDecayTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1121]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropDecayTimeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropDecayHFRatio(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropDecayHFRatioDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropDecayHFRatioDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1122]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropDecayHFRatioDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropReflectionsLevel(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropReflectionsLevelDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropReflectionsLevelDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1123]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropReflectionsLevelDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropReflectionsDelay(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropReflectionsDelayDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropReflectionsDelayDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1124]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropReflectionsDelayDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropReverbLevel(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropReverbLevelDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropReverbLevelDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1125]), typeof(D_27_delegateType));
			}
			// Exceptions from the cast or from building the delegate propagate to the caller.
			// Nothing here catches them or substitutes a default float.
			return AudioReverbFilter_Get_Custom_PropReverbLevelDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropReverbDelay(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropReverbDelayDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropReverbDelayDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1126]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropReverbDelayDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropDiffusion(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropDiffusionDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropDiffusionDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1127]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropDiffusionDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropDensity(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropDensityDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropDensityDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1128]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropDensityDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropHfReference(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropHfReferenceDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropHfReferenceDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1129]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropHfReferenceDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropRoomLF(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropRoomLFDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropRoomLFDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1130]), typeof(D_27_delegateType));
			}
			// RoomLF at 1130 sits between HfReference at 1129 and LFReference at 1131. The slot
			// numbers follow declaration order, not any grouping of related names.
			return AudioReverbFilter_Get_Custom_PropRoomLFDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AudioReverbFilter_Get_Custom_PropLFReference(System.Object self)
		{
			if (AudioReverbFilter_Get_Custom_PropLFReferenceDelegate == null)
			{
				AudioReverbFilter_Get_Custom_PropLFReferenceDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1131]), typeof(D_27_delegateType));
			}
			return AudioReverbFilter_Get_Custom_PropLFReferenceDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The MovieTexture and WebCamTexture getters use slots 1132 and 1133. They follow the same
		/// null-to-0 rule as the audio filters, so a null texture still reaches the native
		/// function.
		/// </summary>
		public static unsafe float MovieTexture_Get_Custom_PropDuration(System.Object self)
		{
			if (MovieTexture_Get_Custom_PropDurationDelegate == null)
			{
				MovieTexture_Get_Custom_PropDurationDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1132]), typeof(D_27_delegateType));
			}
			return MovieTexture_Get_Custom_PropDurationDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float WebCamTexture_Get_Custom_PropRequestedFPS(System.Object self)
		{
			if (WebCamTexture_Get_Custom_PropRequestedFPSDelegate == null)
			{
				WebCamTexture_Get_Custom_PropRequestedFPSDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1133]), typeof(D_27_delegateType));
			}
			return WebCamTexture_Get_Custom_PropRequestedFPSDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The AnimationClip getters take slots 1134 to 1137 in the order Length, StartTime,
		/// StopTime, FrameRate.
		/// </summary>
		public static unsafe float AnimationClip_Get_Custom_PropLength(System.Object self)
		{
			if (AnimationClip_Get_Custom_PropLengthDelegate == null)
			{
				AnimationClip_Get_Custom_PropLengthDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1134]), typeof(D_27_delegateType));
			}
			// StartTime and StopTime come from separate native calls. A caller that derives a span
			// therefore crosses into native code twice; for example, a stop of 2.5 and a start of
			// 0.5 give a span of 2.0.
			return AnimationClip_Get_Custom_PropLengthDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AnimationClip_Get_Custom_PropStartTime(System.Object self)
		{
			if (AnimationClip_Get_Custom_PropStartTimeDelegate == null)
			{
				AnimationClip_Get_Custom_PropStartTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1135]), typeof(D_27_delegateType));
			}
			return AnimationClip_Get_Custom_PropStartTimeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AnimationClip_Get_Custom_PropStopTime(System.Object self)
		{
			if (AnimationClip_Get_Custom_PropStopTimeDelegate == null)
			{
				AnimationClip_Get_Custom_PropStopTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1136]), typeof(D_27_delegateType));
			}
			return AnimationClip_Get_Custom_PropStopTimeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float AnimationClip_Get_Custom_PropFrameRate(System.Object self)
		{
			if (AnimationClip_Get_Custom_PropFrameRateDelegate == null)
			{
				AnimationClip_Get_Custom_PropFrameRateDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1137]), typeof(D_27_delegateType));
			}
			return AnimationClip_Get_Custom_PropFrameRateDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// The Animator getters take slots 1138 to 1147 in declaration order. Each one, including
		/// FeetPivotActive, returns its native result as a float like the rest.
		/// </summary>
		public static unsafe float Animator_Get_Custom_PropHumanScale(System.Object self)
		{
			if (Animator_Get_Custom_PropHumanScaleDelegate == null)
			{
				Animator_Get_Custom_PropHumanScaleDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1138]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropHumanScaleDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropGravityWeight(System.Object self)
		{
			if (Animator_Get_Custom_PropGravityWeightDelegate == null)
			{
				Animator_Get_Custom_PropGravityWeightDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1139]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropGravityWeightDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropFeetPivotActive(System.Object self)
		{
			if (Animator_Get_Custom_PropFeetPivotActiveDelegate == null)
			{
				Animator_Get_Custom_PropFeetPivotActiveDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1140]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropFeetPivotActiveDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropPivotWeight(System.Object self)
		{
			if (Animator_Get_Custom_PropPivotWeightDelegate == null)
			{
				Animator_Get_Custom_PropPivotWeightDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1141]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropPivotWeightDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropSpeed(System.Object self)
		{
			if (Animator_Get_Custom_PropSpeedDelegate == null)
			{
				Animator_Get_Custom_PropSpeedDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1142]), typeof(D_27_delegateType));
			}
			// Speed at 1142 is read fresh from native code on every call. Only the delegates are
			// cached; no returned value is stored.
			return Animator_Get_Custom_PropSpeedDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropPlaybackTime(System.Object self)
		{
			if (Animator_Get_Custom_PropPlaybackTimeDelegate == null)
			{
				Animator_Get_Custom_PropPlaybackTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1143]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropPlaybackTimeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropRecorderStartTime(System.Object self)
		{
			if (Animator_Get_Custom_PropRecorderStartTimeDelegate == null)
			{
				Animator_Get_Custom_PropRecorderStartTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1144]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropRecorderStartTimeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropRecorderStopTime(System.Object self)
		{
			if (Animator_Get_Custom_PropRecorderStopTimeDelegate == null)
			{
				Animator_Get_Custom_PropRecorderStopTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1145]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropRecorderStopTimeDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropLeftFeetBottomHeight(System.Object self)
		{
			if (Animator_Get_Custom_PropLeftFeetBottomHeightDelegate == null)
			{
				Animator_Get_Custom_PropLeftFeetBottomHeightDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1146]), typeof(D_27_delegateType));
			}
			// The left and right feet heights use the adjacent slots 1146 and 1147. These are the
			// last object-based getters before the index-based HumanTrait pair.
			return Animator_Get_Custom_PropLeftFeetBottomHeightDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		public static unsafe float Animator_Get_Custom_PropRightFeetBottomHeight(System.Object self)
		{
			if (Animator_Get_Custom_PropRightFeetBottomHeightDelegate == null)
			{
				Animator_Get_Custom_PropRightFeetBottomHeightDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1147]), typeof(D_27_delegateType));
			}
			return Animator_Get_Custom_PropRightFeetBottomHeightDelegate((self != null) ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}

		/// <summary>
		/// Unlike the getters above, this method takes no object. The int i goes to the native
		/// function as is, so there is no null check and no pointer lookup. Managed code places no
		/// bounds on i.
		/// </summary>
		public static unsafe float HumanTrait_CUSTOM_GetMuscleDefaultMin(int i)
		{
			if (HumanTrait_CUSTOM_GetMuscleDefaultMinDelegate == null)
			{
				HumanTrait_CUSTOM_GetMuscleDefaultMinDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1148]), typeof(D_27_delegateType));
			}
			// For example, GetMuscleDefaultMin(3) passes 3 straight to the native function at slot
			// 1148 and returns its float result unchanged.
			return HumanTrait_CUSTOM_GetMuscleDefaultMinDelegate(i);
		}

		/// <summary>
		/// Pairs with the Min getter above and uses the next slot, 1149. Reading the min and max
		/// for one muscle means passing the same i to both methods, and each call resolves its own
		/// delegate independently.
		/// </summary>
		public static unsafe float HumanTrait_CUSTOM_GetMuscleDefaultMax(int i)
		{
			if (HumanTrait_CUSTOM_GetMuscleDefaultMaxDelegate == null)
			{
				HumanTrait_CUSTOM_GetMuscleDefaultMaxDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(funcPointers[1149]), typeof(D_27_delegateType));
			}
			// The index goes through exactly as received, so any meaning or valid range for i is
			// decided entirely by the native function.
			return HumanTrait_CUSTOM_GetMuscleDefaultMaxDelegate(i);
		}
	}
}
