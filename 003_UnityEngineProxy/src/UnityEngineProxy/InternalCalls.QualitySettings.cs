/*
 * Exposes one static wrapper per native entry point. Each wrapper turns a raw function pointer
 * from the shared funcPointers table into a managed delegate on its first call, stores it in its
 * own field, and calls it. Later calls reuse the stored delegate instead of wrapping the pointer
 * again. Wrappers of the D_14_delegateType shape take one float and return nothing, and use slots
 * 429 to 435. Wrappers of the D_15_delegateType shape take nothing and return an int, and use
 * slots 436 to 481. A slot is read only on the first call of its wrapper, so it must hold the
 * right address by then.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace UnityEngineProxy
{
	static public partial class InternalCalls
	{
		/// <summary>
		/// Delegate caches, one per wrapper, each starting null. Nothing here resets them, so each
		/// slot is read and wrapped at most once unless that first wrap throws. Field order follows
		/// slot order, beginning with the float setters at 429 to 435.
		/// </summary>
		static D_14_delegateType RenderSettings_Set_Custom_PropFlareFadeSpeedDelegate;
		static D_14_delegateType QualitySettings_Set_Custom_PropShadowDistanceDelegate;
		static D_14_delegateType QualitySettings_Set_Custom_PropLodBiasDelegate;
		static D_14_delegateType Time_Set_Custom_PropFixedDeltaTimeDelegate;
		static D_14_delegateType Time_Set_Custom_PropMaximumDeltaTimeDelegate;
		static D_14_delegateType Time_Set_Custom_PropTimeScaleDelegate;
		/// <summary>
		/// This field is the only one in the float group that is not named as a property setter. It
		/// is still filled and used exactly like the others, from slot 435.
		/// </summary>
		static D_14_delegateType SerializedStateWriter_CUSTOM_INTERNAL_WriteSingleDelegate;
		/// <summary>
		/// From here on, the fields hold D_15_delegateType delegates, which are called with no
		/// arguments and read back as int. Their slots run consecutively from 436 to 481 in the
		/// same order as the fields.
		/// </summary>
		static D_15_delegateType Physics_Get_Custom_PropSolverIterationCountDelegate;
		static D_15_delegateType Physics2D_Get_Custom_PropVelocityIterationsDelegate;
		static D_15_delegateType Physics2D_Get_Custom_PropPositionIterationsDelegate;
		static D_15_delegateType AudioSettings_Get_Custom_PropDriverCapsDelegate;
		static D_15_delegateType AudioSettings_Get_Custom_PropSpeakerModeDelegate;
		static D_15_delegateType AudioSettings_Get_Custom_PropOutputSampleRateDelegate;
		static D_15_delegateType HumanTrait_Get_Custom_PropMuscleCountDelegate;
		static D_15_delegateType HumanTrait_Get_Custom_PropBoneCountDelegate;
		static D_15_delegateType HumanTrait_Get_Custom_PropRequiredBoneCountDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropProcessorCountDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropSystemMemorySizeDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropGraphicsMemorySizeDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropGraphicsDeviceIDDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropGraphicsDeviceVendorIDDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropGraphicsShaderLevelDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropGraphicsPixelFillrateDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropSupportedRenderTargetCountDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropSupportsStencilDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropNpotSupportDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropDeviceTypeDelegate;
		static D_15_delegateType SystemInfo_Get_Custom_PropMaxTextureSizeDelegate;
		static D_15_delegateType RenderSettings_Get_Custom_PropFogModeDelegate;
		static D_15_delegateType QualitySettings_CUSTOM_GetQualityLevelDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropCurrentLevelDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropPixelLightCountDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropShadowProjectionDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropShadowCascadesDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropMasterTextureLimitDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropAnisotropicFilteringDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropMaximumLODLevelDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropParticleRaycastBudgetDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropMaxQueuedFramesDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropVSyncCountDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropAntiAliasingDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropDesiredColorSpaceDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropActiveColorSpaceDelegate;
		static D_15_delegateType QualitySettings_Get_Custom_PropBlendWeightsDelegate;
		static D_15_delegateType LightmapSettings_Get_Custom_PropLightmapsModeDelegate;
		static D_15_delegateType LightmapSettings_Get_Custom_PropBakedColorSpaceDelegate;
		static D_15_delegateType Screen_Get_Custom_PropWidthDelegate;
		static D_15_delegateType Screen_Get_Custom_PropHeightDelegate;
		static D_15_delegateType Screen_Get_Custom_PropOrientationDelegate;
		static D_15_delegateType Screen_Get_Custom_PropSleepTimeoutDelegate;
		static D_15_delegateType Texture_Get_Custom_PropMasterTextureLimitDelegate;
		static D_15_delegateType Texture_Get_Custom_PropAnisotropicFilteringDelegate;
		static D_15_delegateType GUI_Get_Custom_PropDepthDelegate;

		#region UnityEngine.RenderSettings
		/// <summary>
		/// On the first call, say with 0.5f, the field is null, so slot 429 is read, wrapped as a
		/// D_14_delegateType and stored, and then 0.5f is passed through. A second call skips
		/// straight to the invocation.
		/// </summary>
		public static unsafe void RenderSettings_Set_Custom_PropFlareFadeSpeed(float paramValue)
		{
			// The null check is the only guard. If GetDelegateForFunctionPointer throws, for
			// example on a zero pointer, the field stays null, so every later call repeats the
			// lookup and fails the same way.
			if (RenderSettings_Set_Custom_PropFlareFadeSpeedDelegate == null)
			{
				// Slot 429 must point at a function whose signature matches D_14_delegateType,
				// which is one float in and nothing out. Nothing here checks that the signatures
				// agree.
				RenderSettings_Set_Custom_PropFlareFadeSpeedDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[429]), typeof(D_14_delegateType));
			}
			// The float is forwarded exactly as received, with no range, sign or NaN check on this
			// side.
			RenderSettings_Set_Custom_PropFlareFadeSpeedDelegate(paramValue);
		}
		#endregion // UnityEngine.RenderSettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Follows the same lazy bind-then-call pattern, bound to slot 430, and uses its own cache
		/// field, so binding the flare setter does not bind this one.
		/// </summary>
		public static unsafe void QualitySettings_Set_Custom_PropShadowDistance(float paramValue)
		{
			if (QualitySettings_Set_Custom_PropShadowDistanceDelegate == null)
			{
				// Only the index picks the native target. Changing 430 reroutes the call without
				// any compile-time or run-time error.
				QualitySettings_Set_Custom_PropShadowDistanceDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[430]), typeof(D_14_delegateType));
			}
			QualitySettings_Set_Custom_PropShadowDistanceDelegate(paramValue);
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 431 and cached in its own field. The argument goes through unchanged, so
		/// any clamping of the value has to happen on the native side or in the caller.
		/// </summary>
		public static unsafe void QualitySettings_Set_Custom_PropLodBias(float paramValue)
		{
			if (QualitySettings_Set_Custom_PropLodBiasDelegate == null)
			{
				QualitySettings_Set_Custom_PropLodBiasDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[431]), typeof(D_14_delegateType));
			}
			QualitySettings_Set_Custom_PropLodBiasDelegate(paramValue);
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.Time
		/// <summary>
		/// The three time setters use consecutive slots 432, 433 and 434. Moving these methods
		/// around in the file changes nothing; changing the indices changes which native function
		/// runs.
		/// </summary>
		public static unsafe void Time_Set_Custom_PropFixedDeltaTime(float paramValue)
		{
			if (Time_Set_Custom_PropFixedDeltaTimeDelegate == null)
			{
				Time_Set_Custom_PropFixedDeltaTimeDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[432]), typeof(D_14_delegateType));
			}
			Time_Set_Custom_PropFixedDeltaTimeDelegate(paramValue);
		}
		#endregion // UnityEngine.Time
		#region UnityEngine.Time
		/// <summary>
		/// Bound to slot 433. As with the other setters, the native call gives nothing back, so the
		/// caller gets no sign of whether the value was accepted.
		/// </summary>
		public static unsafe void Time_Set_Custom_PropMaximumDeltaTime(float paramValue)
		{
			if (Time_Set_Custom_PropMaximumDeltaTimeDelegate == null)
			{
				Time_Set_Custom_PropMaximumDeltaTimeDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[433]), typeof(D_14_delegateType));
			}
			Time_Set_Custom_PropMaximumDeltaTimeDelegate(paramValue);
		}
		#endregion // UnityEngine.Time
		#region UnityEngine.Time
		/// <summary>
		/// Bound to slot 434 and cached separately from the other two time setters. Passing 0f or a
		/// negative value is forwarded just like any other float.
		/// </summary>
		public static unsafe void Time_Set_Custom_PropTimeScale(float paramValue)
		{
			if (Time_Set_Custom_PropTimeScaleDelegate == null)
			{
				Time_Set_Custom_PropTimeScaleDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[434]), typeof(D_14_delegateType));
			}
			Time_Set_Custom_PropTimeScaleDelegate(paramValue);
		}
		#endregion // UnityEngine.Time
		#region UnityEngine.SerializedStateWriter
		/// <summary>
		/// Wired the same way as the property setters despite the different naming: slot 435, one
		/// float in, nothing back. It is the last D_14_delegateType wrapper in this file.
		/// </summary>
		public static unsafe void SerializedStateWriter_CUSTOM_INTERNAL_WriteSingle(float paramValue)
		{
			if (SerializedStateWriter_CUSTOM_INTERNAL_WriteSingleDelegate == null)
			{
				SerializedStateWriter_CUSTOM_INTERNAL_WriteSingleDelegate = (D_14_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[435]), typeof(D_14_delegateType));
			}
			SerializedStateWriter_CUSTOM_INTERNAL_WriteSingleDelegate(paramValue);
		}
		#endregion // UnityEngine.SerializedStateWriter
		#region UnityEngine.Physics
		/// <summary>
		/// This is the first int getter. It binds slot 436 on its first call and then returns
		/// whatever the native function reports. Only the delegate is cached, never the result, so
		/// each call asks the native side again.
		/// </summary>
		public static unsafe int Physics_Get_Custom_PropSolverIterationCount()
		{
			if (Physics_Get_Custom_PropSolverIterationCountDelegate == null)
			{
				Physics_Get_Custom_PropSolverIterationCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[436]), typeof(D_15_delegateType));
			}
			// The native result is copied into ret and returned unchanged; no conversion or
			// validation happens on this side.
			int ret = Physics_Get_Custom_PropSolverIterationCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.Physics
		#region UnityEngine.Physics2D
		/// <summary>
		/// Bound to slot 437 and kept separate from the position-iterations getter at 438. Binding
		/// one of them leaves the other field null until it is called itself.
		/// </summary>
		public static unsafe int Physics2D_Get_Custom_PropVelocityIterations()
		{
			if (Physics2D_Get_Custom_PropVelocityIterationsDelegate == null)
			{
				Physics2D_Get_Custom_PropVelocityIterationsDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[437]), typeof(D_15_delegateType));
			}
			int ret = Physics2D_Get_Custom_PropVelocityIterationsDelegate();
			return ret;
		}
		#endregion // UnityEngine.Physics2D
		#region UnityEngine.Physics2D
		/// <summary>
		/// Bound to slot 438. The returned int is passed through as is, so a zero or negative count
		/// would reach the caller unaltered.
		/// </summary>
		public static unsafe int Physics2D_Get_Custom_PropPositionIterations()
		{
			if (Physics2D_Get_Custom_PropPositionIterationsDelegate == null)
			{
				Physics2D_Get_Custom_PropPositionIterationsDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[438]), typeof(D_15_delegateType));
			}
			int ret = Physics2D_Get_Custom_PropPositionIterationsDelegate();
			return ret;
		}
		#endregion // UnityEngine.Physics2D
		#region UnityEngine.AudioSettings
		/// <summary>
		/// Bound to slot 439. The raw int is returned; if it carries flags or an enumeration,
		/// decoding that is left to the caller.
		/// </summary>
		public static unsafe int AudioSettings_Get_Custom_PropDriverCaps()
		{
			if (AudioSettings_Get_Custom_PropDriverCapsDelegate == null)
			{
				AudioSettings_Get_Custom_PropDriverCapsDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[439]), typeof(D_15_delegateType));
			}
			int ret = AudioSettings_Get_Custom_PropDriverCapsDelegate();
			return ret;
		}
		#endregion // UnityEngine.AudioSettings
		#region UnityEngine.AudioSettings
		/// <summary>
		/// Bound to slot 440 with its own cache field. As with the driver-caps getter, any
		/// enumeration meaning of the int is left to the caller.
		/// </summary>
		public static unsafe int AudioSettings_Get_Custom_PropSpeakerMode()
		{
			if (AudioSettings_Get_Custom_PropSpeakerModeDelegate == null)
			{
				AudioSettings_Get_Custom_PropSpeakerModeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[440]), typeof(D_15_delegateType));
			}
			int ret = AudioSettings_Get_Custom_PropSpeakerModeDelegate();
			return ret;
		}
		#endregion // UnityEngine.AudioSettings
		#region UnityEngine.AudioSettings
		/// <summary>
		/// Bound to slot 441. The value comes straight from the native call each time, so a change
		/// on the native side shows up on the next call.
		/// </summary>
		public static unsafe int AudioSettings_Get_Custom_PropOutputSampleRate()
		{
			if (AudioSettings_Get_Custom_PropOutputSampleRateDelegate == null)
			{
				AudioSettings_Get_Custom_PropOutputSampleRateDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[441]), typeof(D_15_delegateType));
			}
			int ret = AudioSettings_Get_Custom_PropOutputSampleRateDelegate();
			return ret;
		}
		#endregion // UnityEngine.AudioSettings
		#region UnityEngine.HumanTrait
		/// <summary>
		/// The three HumanTrait getters use consecutive slots 442, 443 and 444, each with its own
		/// field. This one reads slot 442.
		/// </summary>
		public static unsafe int HumanTrait_Get_Custom_PropMuscleCount()
		{
			if (HumanTrait_Get_Custom_PropMuscleCountDelegate == null)
			{
				HumanTrait_Get_Custom_PropMuscleCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[442]), typeof(D_15_delegateType));
			}
			int ret = HumanTrait_Get_Custom_PropMuscleCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.HumanTrait
		#region UnityEngine.HumanTrait
		/// <summary>
		/// Bound to slot 443. Its result is independent of the required-bone getter; neither
		/// derives its value from the other.
		/// </summary>
		public static unsafe int HumanTrait_Get_Custom_PropBoneCount()
		{
			if (HumanTrait_Get_Custom_PropBoneCountDelegate == null)
			{
				HumanTrait_Get_Custom_PropBoneCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[443]), typeof(D_15_delegateType));
			}
			int ret = HumanTrait_Get_Custom_PropBoneCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.HumanTrait
		#region UnityEngine.HumanTrait
		/// <summary>
		/// Bound to slot 444. It is the last of the HumanTrait group and follows the same
		/// bind-once, call-each-time pattern.
		/// </summary>
		public static unsafe int HumanTrait_Get_Custom_PropRequiredBoneCount()
		{
			if (HumanTrait_Get_Custom_PropRequiredBoneCountDelegate == null)
			{
				HumanTrait_Get_Custom_PropRequiredBoneCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[444]), typeof(D_15_delegateType));
			}
			int ret = HumanTrait_Get_Custom_PropRequiredBoneCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.HumanTrait
		#region UnityEngine.SystemInfo
		/// <summary>
		/// SystemInfo getters occupy slots 445 to 456 in field order. This one, the processor
		/// count, reads slot 445.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropProcessorCount()
		{
			if (SystemInfo_Get_Custom_PropProcessorCountDelegate == null)
			{
				SystemInfo_Get_Custom_PropProcessorCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[445]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropProcessorCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 446. The int is returned as the native side reports it; no unit conversion
		/// is applied here.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropSystemMemorySize()
		{
			if (SystemInfo_Get_Custom_PropSystemMemorySizeDelegate == null)
			{
				SystemInfo_Get_Custom_PropSystemMemorySizeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[446]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropSystemMemorySizeDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 447 and cached separately from the system memory getter at 446, although
		/// both report sizes as plain ints.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropGraphicsMemorySize()
		{
			if (SystemInfo_Get_Custom_PropGraphicsMemorySizeDelegate == null)
			{
				SystemInfo_Get_Custom_PropGraphicsMemorySizeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[447]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropGraphicsMemorySizeDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 448. The identifier arrives as a signed int; callers that print or compare
		/// it as unsigned must convert it themselves.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropGraphicsDeviceID()
		{
			if (SystemInfo_Get_Custom_PropGraphicsDeviceIDDelegate == null)
			{
				SystemInfo_Get_Custom_PropGraphicsDeviceIDDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[448]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropGraphicsDeviceIDDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 449, paired by name with the device-ID getter but bound, cached and called
		/// entirely on its own.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropGraphicsDeviceVendorID()
		{
			if (SystemInfo_Get_Custom_PropGraphicsDeviceVendorIDDelegate == null)
			{
				SystemInfo_Get_Custom_PropGraphicsDeviceVendorIDDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[449]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropGraphicsDeviceVendorIDDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 450. The shader level is returned as a raw int with no mapping applied on
		/// this side.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropGraphicsShaderLevel()
		{
			if (SystemInfo_Get_Custom_PropGraphicsShaderLevelDelegate == null)
			{
				SystemInfo_Get_Custom_PropGraphicsShaderLevelDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[450]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropGraphicsShaderLevelDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 451. Whatever integer the native side returns, including any value that
		/// marks an unknown rate, is passed on unchanged.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropGraphicsPixelFillrate()
		{
			if (SystemInfo_Get_Custom_PropGraphicsPixelFillrateDelegate == null)
			{
				SystemInfo_Get_Custom_PropGraphicsPixelFillrateDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[451]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropGraphicsPixelFillrateDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 452. The count is returned as is; this wrapper adds no lower or upper
		/// bound.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropSupportedRenderTargetCount()
		{
			if (SystemInfo_Get_Custom_PropSupportedRenderTargetCountDelegate == null)
			{
				SystemInfo_Get_Custom_PropSupportedRenderTargetCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[452]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropSupportedRenderTargetCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 453. The result is typed int rather than bool, so callers must decide for
		/// themselves how to read it, for example by comparing it with zero.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropSupportsStencil()
		{
			if (SystemInfo_Get_Custom_PropSupportsStencilDelegate == null)
			{
				SystemInfo_Get_Custom_PropSupportsStencilDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[453]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropSupportsStencilDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 454. The int is returned untranslated; any enumeration mapping belongs to
		/// the caller.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropNpotSupport()
		{
			if (SystemInfo_Get_Custom_PropNpotSupportDelegate == null)
			{
				SystemInfo_Get_Custom_PropNpotSupportDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[454]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropNpotSupportDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 455, with the same raw-int contract as the other enumeration-like
		/// SystemInfo getters.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropDeviceType()
		{
			if (SystemInfo_Get_Custom_PropDeviceTypeDelegate == null)
			{
				SystemInfo_Get_Custom_PropDeviceTypeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[455]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropDeviceTypeDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.SystemInfo
		/// <summary>
		/// Bound to slot 456, which closes the SystemInfo group. The size comes back as a plain int
		/// on every call.
		/// </summary>
		public static unsafe int SystemInfo_Get_Custom_PropMaxTextureSize()
		{
			if (SystemInfo_Get_Custom_PropMaxTextureSizeDelegate == null)
			{
				SystemInfo_Get_Custom_PropMaxTextureSizeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[456]), typeof(D_15_delegateType));
			}
			int ret = SystemInfo_Get_Custom_PropMaxTextureSizeDelegate();
			return ret;
		}
		#endregion // UnityEngine.SystemInfo
		#region UnityEngine.RenderSettings
		/// <summary>
		/// Bound to slot 457. This is the only RenderSettings getter here; its matching setter for
		/// flare fade speed uses slot 429 and a different delegate type.
		/// </summary>
		public static unsafe int RenderSettings_Get_Custom_PropFogMode()
		{
			if (RenderSettings_Get_Custom_PropFogModeDelegate == null)
			{
				RenderSettings_Get_Custom_PropFogModeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[457]), typeof(D_15_delegateType));
			}
			int ret = RenderSettings_Get_Custom_PropFogModeDelegate();
			return ret;
		}
		#endregion // UnityEngine.RenderSettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 458. It is separate from the current-level getter at 459: each has its own
		/// field and slot, so the two could report different things if the native targets differ.
		/// </summary>
		public static unsafe int QualitySettings_CUSTOM_GetQualityLevel()
		{
			if (QualitySettings_CUSTOM_GetQualityLevelDelegate == null)
			{
				QualitySettings_CUSTOM_GetQualityLevelDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[458]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_CUSTOM_GetQualityLevelDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 459. The value is fetched on every call, so a quality change made natively
		/// appears on the next read.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropCurrentLevel()
		{
			if (QualitySettings_Get_Custom_PropCurrentLevelDelegate == null)
			{
				QualitySettings_Get_Custom_PropCurrentLevelDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[459]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropCurrentLevelDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 460. The count is returned unchanged from the native call.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropPixelLightCount()
		{
			if (QualitySettings_Get_Custom_PropPixelLightCountDelegate == null)
			{
				QualitySettings_Get_Custom_PropPixelLightCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[460]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropPixelLightCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 461. The projection mode comes back as a raw int for the caller to
		/// interpret.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropShadowProjection()
		{
			if (QualitySettings_Get_Custom_PropShadowProjectionDelegate == null)
			{
				QualitySettings_Get_Custom_PropShadowProjectionDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[461]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropShadowProjectionDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 462 and cached in its own field. The cascade count is passed straight
		/// through.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropShadowCascades()
		{
			if (QualitySettings_Get_Custom_PropShadowCascadesDelegate == null)
			{
				QualitySettings_Get_Custom_PropShadowCascadesDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[462]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropShadowCascadesDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 463. A Texture getter with the same property name uses slot 479 and a
		/// different field, so updating one index does not affect the other.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropMasterTextureLimit()
		{
			if (QualitySettings_Get_Custom_PropMasterTextureLimitDelegate == null)
			{
				QualitySettings_Get_Custom_PropMasterTextureLimitDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[463]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropMasterTextureLimitDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 464. The Texture getter of the same name reads slot 480 instead; the two
		/// are bound and cached independently.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropAnisotropicFiltering()
		{
			if (QualitySettings_Get_Custom_PropAnisotropicFilteringDelegate == null)
			{
				QualitySettings_Get_Custom_PropAnisotropicFilteringDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[464]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropAnisotropicFilteringDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 465. The level is returned as a raw int with no clamping against any LOD
		/// range.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropMaximumLODLevel()
		{
			if (QualitySettings_Get_Custom_PropMaximumLODLevelDelegate == null)
			{
				QualitySettings_Get_Custom_PropMaximumLODLevelDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[465]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropMaximumLODLevelDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 466. The budget value is forwarded as the native side reports it.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropParticleRaycastBudget()
		{
			if (QualitySettings_Get_Custom_PropParticleRaycastBudgetDelegate == null)
			{
				QualitySettings_Get_Custom_PropParticleRaycastBudgetDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[466]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropParticleRaycastBudgetDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 467. It follows the same lazy pattern, and the first call pays the one-off
		/// wrapping cost.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropMaxQueuedFrames()
		{
			if (QualitySettings_Get_Custom_PropMaxQueuedFramesDelegate == null)
			{
				QualitySettings_Get_Custom_PropMaxQueuedFramesDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[467]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropMaxQueuedFramesDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 468. Zero and any other value are returned without interpretation.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropVSyncCount()
		{
			if (QualitySettings_Get_Custom_PropVSyncCountDelegate == null)
			{
				QualitySettings_Get_Custom_PropVSyncCountDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[468]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropVSyncCountDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 469. The sample setting comes back as a plain int, unvalidated here.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropAntiAliasing()
		{
			if (QualitySettings_Get_Custom_PropAntiAliasingDelegate == null)
			{
				QualitySettings_Get_Custom_PropAntiAliasingDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[469]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropAntiAliasingDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 470. It is distinct from the active color space getter at 471, and both
		/// return raw ints.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropDesiredColorSpace()
		{
			if (QualitySettings_Get_Custom_PropDesiredColorSpaceDelegate == null)
			{
				QualitySettings_Get_Custom_PropDesiredColorSpaceDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[470]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropDesiredColorSpaceDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 471, with its own cache field separate from the desired color space
		/// getter.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropActiveColorSpace()
		{
			if (QualitySettings_Get_Custom_PropActiveColorSpaceDelegate == null)
			{
				QualitySettings_Get_Custom_PropActiveColorSpaceDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[471]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropActiveColorSpaceDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.QualitySettings
		/// <summary>
		/// Bound to slot 472, the last QualitySettings getter in this file. The int is returned
		/// untouched.
		/// </summary>
		public static unsafe int QualitySettings_Get_Custom_PropBlendWeights()
		{
			if (QualitySettings_Get_Custom_PropBlendWeightsDelegate == null)
			{
				QualitySettings_Get_Custom_PropBlendWeightsDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[472]), typeof(D_15_delegateType));
			}
			int ret = QualitySettings_Get_Custom_PropBlendWeightsDelegate();
			return ret;
		}
		#endregion // UnityEngine.QualitySettings
		#region UnityEngine.LightmapSettings
		/// <summary>
		/// Bound to slot 473. LightmapSettings has two getters here, at 473 and 474, each cached
		/// independently.
		/// </summary>
		public static unsafe int LightmapSettings_Get_Custom_PropLightmapsMode()
		{
			if (LightmapSettings_Get_Custom_PropLightmapsModeDelegate == null)
			{
				LightmapSettings_Get_Custom_PropLightmapsModeDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[473]), typeof(D_15_delegateType));
			}
			int ret = LightmapSettings_Get_Custom_PropLightmapsModeDelegate();
			return ret;
		}
		#endregion // UnityEngine.LightmapSettings
		#region UnityEngine.LightmapSettings
		/// <summary>
		/// Bound to slot 474. The color space value is returned as an int with no mapping applied.
		/// </summary>
		public static unsafe int LightmapSettings_Get_Custom_PropBakedColorSpace()
		{
			if (LightmapSettings_Get_Custom_PropBakedColorSpaceDelegate == null)
			{
				LightmapSettings_Get_Custom_PropBakedColorSpaceDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[474]), typeof(D_15_delegateType));
			}
			int ret = LightmapSettings_Get_Custom_PropBakedColorSpaceDelegate();
			return ret;
		}
		#endregion // UnityEngine.LightmapSettings
		#region UnityEngine.Screen
		/// <summary>
		/// Screen getters run from slot 475 to 478. This width getter reads slot 475 and queries
		/// the native side on each call, so it reflects resizes.
		/// </summary>
		public static unsafe int Screen_Get_Custom_PropWidth()
		{
			if (Screen_Get_Custom_PropWidthDelegate == null)
			{
				Screen_Get_Custom_PropWidthDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[475]), typeof(D_15_delegateType));
			}
			int ret = Screen_Get_Custom_PropWidthDelegate();
			return ret;
		}
		#endregion // UnityEngine.Screen
		#region UnityEngine.Screen
		/// <summary>
		/// Bound to slot 476, separate from the width getter. Reading both costs two native calls;
		/// there is no combined fetch.
		/// </summary>
		public static unsafe int Screen_Get_Custom_PropHeight()
		{
			if (Screen_Get_Custom_PropHeightDelegate == null)
			{
				Screen_Get_Custom_PropHeightDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[476]), typeof(D_15_delegateType));
			}
			int ret = Screen_Get_Custom_PropHeightDelegate();
			return ret;
		}
		#endregion // UnityEngine.Screen
		#region UnityEngine.Screen
		/// <summary>
		/// Bound to slot 477. The orientation is returned as a raw int for the caller to interpret.
		/// </summary>
		public static unsafe int Screen_Get_Custom_PropOrientation()
		{
			if (Screen_Get_Custom_PropOrientationDelegate == null)
			{
				Screen_Get_Custom_PropOrientationDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[477]), typeof(D_15_delegateType));
			}
			int ret = Screen_Get_Custom_PropOrientationDelegate();
			return ret;
		}
		#endregion // UnityEngine.Screen
		#region UnityEngine.Screen
		/// <summary>
		/// Bound to slot 478. The timeout value, including any special negative value, passes
		/// through unchanged.
		/// </summary>
		public static unsafe int Screen_Get_Custom_PropSleepTimeout()
		{
			if (Screen_Get_Custom_PropSleepTimeoutDelegate == null)
			{
				Screen_Get_Custom_PropSleepTimeoutDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[478]), typeof(D_15_delegateType));
			}
			int ret = Screen_Get_Custom_PropSleepTimeoutDelegate();
			return ret;
		}
		#endregion // UnityEngine.Screen
		#region UnityEngine.Texture
		/// <summary>
		/// Bound to slot 479. It is independent of the QualitySettings getter with the same
		/// property name at 463.
		/// </summary>
		public static unsafe int Texture_Get_Custom_PropMasterTextureLimit()
		{
			if (Texture_Get_Custom_PropMasterTextureLimitDelegate == null)
			{
				Texture_Get_Custom_PropMasterTextureLimitDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[479]), typeof(D_15_delegateType));
			}
			int ret = Texture_Get_Custom_PropMasterTextureLimitDelegate();
			return ret;
		}
		#endregion // UnityEngine.Texture
		#region UnityEngine.Texture
		/// <summary>
		/// Bound to slot 480. It is separate from the QualitySettings anisotropic getter at 464,
		/// with its own field and delegate.
		/// </summary>
		public static unsafe int Texture_Get_Custom_PropAnisotropicFiltering()
		{
			if (Texture_Get_Custom_PropAnisotropicFilteringDelegate == null)
			{
				Texture_Get_Custom_PropAnisotropicFilteringDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[480]), typeof(D_15_delegateType));
			}
			int ret = Texture_Get_Custom_PropAnisotropicFilteringDelegate();
			return ret;
		}
		#endregion // UnityEngine.Texture
		#region UnityEngine.GUI
		/// <summary>
		/// Bound to slot 481, the highest index in this file. The same rule applies as everywhere
		/// above: the slot must be filled before the first call, and the result is returned exactly
		/// as the native side gives it.
		/// </summary>
		public static unsafe int GUI_Get_Custom_PropDepth()
		{
			if (GUI_Get_Custom_PropDepthDelegate == null)
			{
				GUI_Get_Custom_PropDepthDelegate = (D_15_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr((funcPointers)[481]), typeof(D_15_delegateType));
			}
			int ret = GUI_Get_Custom_PropDepthDelegate();
			return ret;
		}
		#endregion // UnityEngine.GUI
	}
}
