/*
 * Exposes native float getters as static C# methods, one per native function, each backed by a
 * function pointer read from the shared funcPointers table. Every wrapper follows the same path.
 * On its first call it reads a 64-bit entry at a fixed slot from 1150 through 1196, wraps it with
 * Marshal.GetDelegateForFunctionPointer as a D_27_delegateType, and caches the delegate in its own
 * static field; later calls reuse that delegate. Object-taking wrappers pass the object's
 * m_CachedPtr, or 0 when the object is null, and return the native result unchanged. The table
 * must be filled before a wrapper's first call, and a cached delegate keeps the address it was
 * first built from.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Hashtable = System.Collections.Hashtable;

namespace UnityEngineProxy
{
	static public partial class InternalCalls
	{
		/// <summary>
		/// Cached delegates, one per wrapper below, each null until its wrapper's first call. They
		/// are assigned nowhere else in this file, so a delegate, once built, keeps the address it
		/// was built from even if funcPointers later changes.
		/// </summary>
		static D_27_delegateType TerrainData_Get_Custom_PropWavingGrassStrengthDelegate;
		static D_27_delegateType TerrainData_Get_Custom_PropWavingGrassAmountDelegate;
		static D_27_delegateType TerrainData_Get_Custom_PropWavingGrassSpeedDelegate;
		static D_27_delegateType WindZone_Get_Custom_PropRadiusDelegate;
		static D_27_delegateType WindZone_Get_Custom_PropWindMainDelegate;
		static D_27_delegateType WindZone_Get_Custom_PropWindTurbulenceDelegate;
		static D_27_delegateType WindZone_Get_Custom_PropWindPulseMagnitudeDelegate;
		static D_27_delegateType WindZone_Get_Custom_PropWindPulseFrequencyDelegate;
		static D_27_delegateType LensFlare_Get_Custom_PropBrightnessDelegate;
		static D_27_delegateType LensFlare_Get_Custom_PropFadeSpeedDelegate;
		static D_27_delegateType Projector_Get_Custom_PropNearClipPlaneDelegate;
		static D_27_delegateType Projector_Get_Custom_PropFarClipPlaneDelegate;
		static D_27_delegateType Projector_Get_Custom_PropFieldOfViewDelegate;
		static D_27_delegateType Projector_Get_Custom_PropAspectRatioDelegate;
		static D_27_delegateType Projector_Get_Custom_PropOrthographicSizeDelegate;
		static D_27_delegateType TextMesh_Get_Custom_PropOffsetZDelegate;
		static D_27_delegateType TextMesh_Get_Custom_PropCharacterSizeDelegate;
		static D_27_delegateType TextMesh_Get_Custom_PropLineSpacingDelegate;
		static D_27_delegateType TextMesh_Get_Custom_PropTabSizeDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropMinSizeDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropMaxSizeDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropMinEnergyDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropMaxEnergyDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropMinEmissionDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropMaxEmissionDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropEmitterVelocityScaleDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropAngularVelocityDelegate;
		static D_27_delegateType ParticleEmitter_Get_Custom_PropRndAngularVelocityDelegate;
		static D_27_delegateType ParticleAnimator_Get_Custom_PropSizeGrowDelegate;
		static D_27_delegateType ParticleAnimator_Get_Custom_PropDampingDelegate;
		static D_27_delegateType TrailRenderer_Get_Custom_PropTimeDelegate;
		static D_27_delegateType TrailRenderer_Get_Custom_PropStartWidthDelegate;
		static D_27_delegateType TrailRenderer_Get_Custom_PropEndWidthDelegate;
		static D_27_delegateType ParticleRenderer_Get_Custom_PropLengthScaleDelegate;
		static D_27_delegateType ParticleRenderer_Get_Custom_PropVelocityScaleDelegate;
		static D_27_delegateType ParticleRenderer_Get_Custom_PropCameraVelocityScaleDelegate;
		static D_27_delegateType ParticleRenderer_Get_Custom_PropMaxParticleSizeDelegate;
		static D_27_delegateType ParticleRenderer_Get_Custom_PropUvAnimationCyclesDelegate;
		static D_27_delegateType GUIText_Get_Custom_PropLineSpacingDelegate;
		static D_27_delegateType GUIText_Get_Custom_PropTabSizeDelegate;
		static D_27_delegateType Texture_Get_Custom_PropMipMapBiasDelegate;
		static D_27_delegateType LODGroup_Get_Custom_PropSizeDelegate;
		/// <summary>
		/// Shares D_27_delegateType with the object getters even though its wrapper passes a plain
		/// int rather than an object's cached pointer.
		/// </summary>
		static D_27_delegateType GUIStyle_CUSTOM_Internal_GetLineHeightDelegate;
		static D_27_delegateType ParticleSystem_Get_Custom_PropStartDelayDelegate;
		static D_27_delegateType ParticleSystem_Get_Custom_PropTimeDelegate;
		static D_27_delegateType ParticleSystem_Get_Custom_PropDurationDelegate;
		static D_27_delegateType ParticleSystem_Get_Custom_PropPlaybackSpeedDelegate;

		/// <summary>
		/// funcPointers is cast to long*, so index 1150 reads the 8-byte entry at byte offset 1150
		/// × 8 = 9200. The literal slot, not the method's position in the file, picks the native
		/// function, and that function must match D_27_delegateType.
		/// </summary>
		public unsafe static float TerrainData_Get_Custom_PropWavingGrassStrength(object self) {
			// Lazy lookup: the table is read only once, on the first call, so funcPointers must
			// already be filled by then.
			if (TerrainData_Get_Custom_PropWavingGrassStrengthDelegate == null) {
				// If GetDelegateForFunctionPointer throws, the field stays null and the next call
				// repeats the lookup instead of reusing a half-built delegate.
				TerrainData_Get_Custom_PropWavingGrassStrengthDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1150]), typeof(D_27_delegateType));
			}
			// A null self becomes 0 instead of being dereferenced. A non-null self that is not a
			// UnityEngine.Object makes the cast throw InvalidCastException before any native call.
			return TerrainData_Get_Custom_PropWavingGrassStrengthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1151, byte offset 9208, the entry right after the waving grass strength getter's.
		/// </summary>
		public unsafe static float TerrainData_Get_Custom_PropWavingGrassAmount(object self) {
			if (TerrainData_Get_Custom_PropWavingGrassAmountDelegate == null) {
				TerrainData_Get_Custom_PropWavingGrassAmountDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1151]), typeof(D_27_delegateType));
			}
			return TerrainData_Get_Custom_PropWavingGrassAmountDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1152, byte offset 9216; last of the three TerrainData getters, which occupy slots
		/// 1150 to 1152.
		/// </summary>
		public unsafe static float TerrainData_Get_Custom_PropWavingGrassSpeed(object self) {
			if (TerrainData_Get_Custom_PropWavingGrassSpeedDelegate == null) {
				TerrainData_Get_Custom_PropWavingGrassSpeedDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1152]), typeof(D_27_delegateType));
			}
			return TerrainData_Get_Custom_PropWavingGrassSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1153, byte offset 9224; first of five WindZone getters, which occupy slots 1153 to
		/// 1157.
		/// </summary>
		public unsafe static float WindZone_Get_Custom_PropRadius(object self) {
			if (WindZone_Get_Custom_PropRadiusDelegate == null) {
				WindZone_Get_Custom_PropRadiusDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1153]), typeof(D_27_delegateType));
			}
			return WindZone_Get_Custom_PropRadiusDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1154, byte offset 9232. As with every getter here, the float comes straight from
		/// native code with no clamping or validation.
		/// </summary>
		public unsafe static float WindZone_Get_Custom_PropWindMain(object self) {
			if (WindZone_Get_Custom_PropWindMainDelegate == null) {
				WindZone_Get_Custom_PropWindMainDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1154]), typeof(D_27_delegateType));
			}
			return WindZone_Get_Custom_PropWindMainDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1155, byte offset 9240; cached separately from the other WindZone getters, so each
		/// one does its own first-call lookup.
		/// </summary>
		public unsafe static float WindZone_Get_Custom_PropWindTurbulence(object self) {
			if (WindZone_Get_Custom_PropWindTurbulenceDelegate == null) {
				WindZone_Get_Custom_PropWindTurbulenceDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1155]), typeof(D_27_delegateType));
			}
			return WindZone_Get_Custom_PropWindTurbulenceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1156, byte offset 9248; reads the pulse magnitude, which is a different slot from
		/// the pulse frequency getter that follows.
		/// </summary>
		public unsafe static float WindZone_Get_Custom_PropWindPulseMagnitude(object self) {
			if (WindZone_Get_Custom_PropWindPulseMagnitudeDelegate == null) {
				WindZone_Get_Custom_PropWindPulseMagnitudeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1156]), typeof(D_27_delegateType));
			}
			return WindZone_Get_Custom_PropWindPulseMagnitudeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1157, byte offset 9256; last WindZone getter.
		/// </summary>
		public unsafe static float WindZone_Get_Custom_PropWindPulseFrequency(object self) {
			if (WindZone_Get_Custom_PropWindPulseFrequencyDelegate == null) {
				WindZone_Get_Custom_PropWindPulseFrequencyDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1157]), typeof(D_27_delegateType));
			}
			return WindZone_Get_Custom_PropWindPulseFrequencyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1158, byte offset 9264; first of two LensFlare getters.
		/// </summary>
		public unsafe static float LensFlare_Get_Custom_PropBrightness(object self) {
			if (LensFlare_Get_Custom_PropBrightnessDelegate == null) {
				LensFlare_Get_Custom_PropBrightnessDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1158]), typeof(D_27_delegateType));
			}
			return LensFlare_Get_Custom_PropBrightnessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1159, byte offset 9272; a null LensFlare still reaches native code, with 0 as its
		/// argument.
		/// </summary>
		public unsafe static float LensFlare_Get_Custom_PropFadeSpeed(object self) {
			if (LensFlare_Get_Custom_PropFadeSpeedDelegate == null) {
				LensFlare_Get_Custom_PropFadeSpeedDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1159]), typeof(D_27_delegateType));
			}
			return LensFlare_Get_Custom_PropFadeSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1160, byte offset 9280; first of five Projector getters, which occupy slots 1160 to
		/// 1164.
		/// </summary>
		public unsafe static float Projector_Get_Custom_PropNearClipPlane(object self) {
			if (Projector_Get_Custom_PropNearClipPlaneDelegate == null) {
				Projector_Get_Custom_PropNearClipPlaneDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1160]), typeof(D_27_delegateType));
			}
			return Projector_Get_Custom_PropNearClipPlaneDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1161, byte offset 9288. The near and far clip planes are fetched by separate native
		/// calls, and nothing here checks how they compare.
		/// </summary>
		public unsafe static float Projector_Get_Custom_PropFarClipPlane(object self) {
			if (Projector_Get_Custom_PropFarClipPlaneDelegate == null) {
				Projector_Get_Custom_PropFarClipPlaneDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1161]), typeof(D_27_delegateType));
			}
			return Projector_Get_Custom_PropFarClipPlaneDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1162, byte offset 9296; returns the value exactly as the native side reports it,
		/// with no unit conversion.
		/// </summary>
		public unsafe static float Projector_Get_Custom_PropFieldOfView(object self) {
			if (Projector_Get_Custom_PropFieldOfViewDelegate == null) {
				Projector_Get_Custom_PropFieldOfViewDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1162]), typeof(D_27_delegateType));
			}
			return Projector_Get_Custom_PropFieldOfViewDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1163, byte offset 9304; reads the stored aspect ratio through its own slot rather
		/// than deriving it from other values.
		/// </summary>
		public unsafe static float Projector_Get_Custom_PropAspectRatio(object self) {
			if (Projector_Get_Custom_PropAspectRatioDelegate == null) {
				Projector_Get_Custom_PropAspectRatioDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1163]), typeof(D_27_delegateType));
			}
			return Projector_Get_Custom_PropAspectRatioDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1164, byte offset 9312; last Projector getter.
		/// </summary>
		public unsafe static float Projector_Get_Custom_PropOrthographicSize(object self) {
			if (Projector_Get_Custom_PropOrthographicSizeDelegate == null) {
				Projector_Get_Custom_PropOrthographicSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1164]), typeof(D_27_delegateType));
			}
			return Projector_Get_Custom_PropOrthographicSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1165, byte offset 9320; first of four TextMesh getters, which occupy slots 1165 to
		/// 1168.
		/// </summary>
		public unsafe static float TextMesh_Get_Custom_PropOffsetZ(object self) {
			if (TextMesh_Get_Custom_PropOffsetZDelegate == null) {
				TextMesh_Get_Custom_PropOffsetZDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1165]), typeof(D_27_delegateType));
			}
			return TextMesh_Get_Custom_PropOffsetZDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1166, byte offset 9328; same lazy cache-then-call pattern as the getters above.
		/// </summary>
		public unsafe static float TextMesh_Get_Custom_PropCharacterSize(object self) {
			if (TextMesh_Get_Custom_PropCharacterSizeDelegate == null) {
				TextMesh_Get_Custom_PropCharacterSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1166]), typeof(D_27_delegateType));
			}
			return TextMesh_Get_Custom_PropCharacterSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1167, byte offset 9336. This is a different slot from
		/// GUIText_Get_Custom_PropLineSpacing at 1188, so the two never share a delegate.
		/// </summary>
		public unsafe static float TextMesh_Get_Custom_PropLineSpacing(object self) {
			if (TextMesh_Get_Custom_PropLineSpacingDelegate == null) {
				TextMesh_Get_Custom_PropLineSpacingDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1167]), typeof(D_27_delegateType));
			}
			return TextMesh_Get_Custom_PropLineSpacingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1168, byte offset 9344; separate from GUIText_Get_Custom_PropTabSize at slot 1189.
		/// </summary>
		public unsafe static float TextMesh_Get_Custom_PropTabSize(object self) {
			if (TextMesh_Get_Custom_PropTabSizeDelegate == null) {
				TextMesh_Get_Custom_PropTabSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1168]), typeof(D_27_delegateType));
			}
			return TextMesh_Get_Custom_PropTabSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1169, byte offset 9352; first of nine ParticleEmitter getters, which occupy slots
		/// 1169 to 1177.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropMinSize(object self) {
			if (ParticleEmitter_Get_Custom_PropMinSizeDelegate == null) {
				ParticleEmitter_Get_Custom_PropMinSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1169]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropMinSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1170, byte offset 9360. The minimum and maximum sizes come from two native calls,
		/// and nothing here checks that the minimum is not larger.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropMaxSize(object self) {
			if (ParticleEmitter_Get_Custom_PropMaxSizeDelegate == null) {
				ParticleEmitter_Get_Custom_PropMaxSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1170]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropMaxSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1171, byte offset 9368; pairs with the maximum energy getter at slot 1172.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropMinEnergy(object self) {
			if (ParticleEmitter_Get_Custom_PropMinEnergyDelegate == null) {
				ParticleEmitter_Get_Custom_PropMinEnergyDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1171]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropMinEnergyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1172, byte offset 9376; the minimum and maximum are read independently, so two
		/// calls may reflect different moments if the values change in between.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropMaxEnergy(object self) {
			if (ParticleEmitter_Get_Custom_PropMaxEnergyDelegate == null) {
				ParticleEmitter_Get_Custom_PropMaxEnergyDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1172]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropMaxEnergyDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1173, byte offset 9384; pairs with the maximum emission getter at 1174.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropMinEmission(object self) {
			if (ParticleEmitter_Get_Custom_PropMinEmissionDelegate == null) {
				ParticleEmitter_Get_Custom_PropMinEmissionDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1173]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropMinEmissionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1174, byte offset 9392; the result is a float here even though it is paired with a
		/// minimum read the same way.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropMaxEmission(object self) {
			if (ParticleEmitter_Get_Custom_PropMaxEmissionDelegate == null) {
				ParticleEmitter_Get_Custom_PropMaxEmissionDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1174]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropMaxEmissionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1175, byte offset 9400; the value is passed through unchanged, so any scaling
		/// happens on the native side.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropEmitterVelocityScale(object self) {
			if (ParticleEmitter_Get_Custom_PropEmitterVelocityScaleDelegate == null) {
				ParticleEmitter_Get_Custom_PropEmitterVelocityScaleDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1175]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropEmitterVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1176, byte offset 9408; the angular velocity, read through a different slot from
		/// the random angular velocity getter at 1177.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropAngularVelocity(object self) {
			if (ParticleEmitter_Get_Custom_PropAngularVelocityDelegate == null) {
				ParticleEmitter_Get_Custom_PropAngularVelocityDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1176]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1177, byte offset 9416; last ParticleEmitter getter.
		/// </summary>
		public unsafe static float ParticleEmitter_Get_Custom_PropRndAngularVelocity(object self) {
			if (ParticleEmitter_Get_Custom_PropRndAngularVelocityDelegate == null) {
				ParticleEmitter_Get_Custom_PropRndAngularVelocityDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1177]), typeof(D_27_delegateType));
			}
			return ParticleEmitter_Get_Custom_PropRndAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1178, byte offset 9424; first of two ParticleAnimator getters.
		/// </summary>
		public unsafe static float ParticleAnimator_Get_Custom_PropSizeGrow(object self) {
			if (ParticleAnimator_Get_Custom_PropSizeGrowDelegate == null) {
				ParticleAnimator_Get_Custom_PropSizeGrowDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1178]), typeof(D_27_delegateType));
			}
			return ParticleAnimator_Get_Custom_PropSizeGrowDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1179, byte offset 9432; last ParticleAnimator getter.
		/// </summary>
		public unsafe static float ParticleAnimator_Get_Custom_PropDamping(object self) {
			if (ParticleAnimator_Get_Custom_PropDampingDelegate == null) {
				ParticleAnimator_Get_Custom_PropDampingDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1179]), typeof(D_27_delegateType));
			}
			return ParticleAnimator_Get_Custom_PropDampingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1180, byte offset 9440. This is a different slot from
		/// ParticleSystem_Get_Custom_PropTime at 1194, despite the shared suffix.
		/// </summary>
		public unsafe static float TrailRenderer_Get_Custom_PropTime(object self) {
			if (TrailRenderer_Get_Custom_PropTimeDelegate == null) {
				TrailRenderer_Get_Custom_PropTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1180]), typeof(D_27_delegateType));
			}
			return TrailRenderer_Get_Custom_PropTimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1181, byte offset 9448; pairs with the end width getter at 1182.
		/// </summary>
		public unsafe static float TrailRenderer_Get_Custom_PropStartWidth(object self) {
			if (TrailRenderer_Get_Custom_PropStartWidthDelegate == null) {
				TrailRenderer_Get_Custom_PropStartWidthDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1181]), typeof(D_27_delegateType));
			}
			return TrailRenderer_Get_Custom_PropStartWidthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1182, byte offset 9456; last TrailRenderer getter.
		/// </summary>
		public unsafe static float TrailRenderer_Get_Custom_PropEndWidth(object self) {
			if (TrailRenderer_Get_Custom_PropEndWidthDelegate == null) {
				TrailRenderer_Get_Custom_PropEndWidthDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1182]), typeof(D_27_delegateType));
			}
			return TrailRenderer_Get_Custom_PropEndWidthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1183, byte offset 9464; first of five ParticleRenderer getters, which occupy slots
		/// 1183 to 1187.
		/// </summary>
		public unsafe static float ParticleRenderer_Get_Custom_PropLengthScale(object self) {
			if (ParticleRenderer_Get_Custom_PropLengthScaleDelegate == null) {
				ParticleRenderer_Get_Custom_PropLengthScaleDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1183]), typeof(D_27_delegateType));
			}
			return ParticleRenderer_Get_Custom_PropLengthScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1184, byte offset 9472; this is distinct from the camera velocity scale getter at
		/// slot 1185.
		/// </summary>
		public unsafe static float ParticleRenderer_Get_Custom_PropVelocityScale(object self) {
			if (ParticleRenderer_Get_Custom_PropVelocityScaleDelegate == null) {
				ParticleRenderer_Get_Custom_PropVelocityScaleDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1184]), typeof(D_27_delegateType));
			}
			return ParticleRenderer_Get_Custom_PropVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1185, byte offset 9480; lazy lookup like the others, so a call made before the
		/// table is filled reads whatever the entry holds at that moment.
		/// </summary>
		public unsafe static float ParticleRenderer_Get_Custom_PropCameraVelocityScale(object self) {
			if (ParticleRenderer_Get_Custom_PropCameraVelocityScaleDelegate == null) {
				ParticleRenderer_Get_Custom_PropCameraVelocityScaleDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1185]), typeof(D_27_delegateType));
			}
			return ParticleRenderer_Get_Custom_PropCameraVelocityScaleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1186, byte offset 9488; the size limit comes from native code as is, with no bounds
		/// applied here.
		/// </summary>
		public unsafe static float ParticleRenderer_Get_Custom_PropMaxParticleSize(object self) {
			if (ParticleRenderer_Get_Custom_PropMaxParticleSizeDelegate == null) {
				ParticleRenderer_Get_Custom_PropMaxParticleSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1186]), typeof(D_27_delegateType));
			}
			return ParticleRenderer_Get_Custom_PropMaxParticleSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1187, byte offset 9496; returned as a float through the same delegate type as the
		/// other getters, with no rounding applied here.
		/// </summary>
		public unsafe static float ParticleRenderer_Get_Custom_PropUvAnimationCycles(object self) {
			if (ParticleRenderer_Get_Custom_PropUvAnimationCyclesDelegate == null) {
				ParticleRenderer_Get_Custom_PropUvAnimationCyclesDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1187]), typeof(D_27_delegateType));
			}
			return ParticleRenderer_Get_Custom_PropUvAnimationCyclesDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1188, byte offset 9504; first of two GUIText getters, separate from the TextMesh
		/// slots 1167 and 1168.
		/// </summary>
		public unsafe static float GUIText_Get_Custom_PropLineSpacing(object self) {
			if (GUIText_Get_Custom_PropLineSpacingDelegate == null) {
				GUIText_Get_Custom_PropLineSpacingDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1188]), typeof(D_27_delegateType));
			}
			return GUIText_Get_Custom_PropLineSpacingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1189, byte offset 9512; last GUIText getter.
		/// </summary>
		public unsafe static float GUIText_Get_Custom_PropTabSize(object self) {
			if (GUIText_Get_Custom_PropTabSizeDelegate == null) {
				GUIText_Get_Custom_PropTabSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1189]), typeof(D_27_delegateType));
			}
			return GUIText_Get_Custom_PropTabSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1190, byte offset 9520; the only Texture getter in this group.
		/// </summary>
		public unsafe static float Texture_Get_Custom_PropMipMapBias(object self) {
			if (Texture_Get_Custom_PropMipMapBiasDelegate == null) {
				Texture_Get_Custom_PropMipMapBiasDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1190]), typeof(D_27_delegateType));
			}
			return Texture_Get_Custom_PropMipMapBiasDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1191, byte offset 9528; the only LODGroup getter in this group.
		/// </summary>
		public unsafe static float LODGroup_Get_Custom_PropSize(object self) {
			if (LODGroup_Get_Custom_PropSizeDelegate == null) {
				LODGroup_Get_Custom_PropSizeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1191]), typeof(D_27_delegateType));
			}
			return LODGroup_Get_Custom_PropSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1192, byte offset 9536. Unlike the other wrappers, this one takes an int and passes
		/// it through unchanged, with no null mapping or cast.
		/// </summary>
		public unsafe static float GUIStyle_CUSTOM_Internal_GetLineHeight(int target) {
			if (GUIStyle_CUSTOM_Internal_GetLineHeightDelegate == null) {
				GUIStyle_CUSTOM_Internal_GetLineHeightDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1192]), typeof(D_27_delegateType));
			}
			// No cast here, so any int, including 0 or a negative value, reaches native code
			// unchecked.
			return GUIStyle_CUSTOM_Internal_GetLineHeightDelegate(target);
		}
		
		/// <summary>
		/// Slot 1193, byte offset 9544; first of four ParticleSystem getters, which occupy slots
		/// 1193 to 1196.
		/// </summary>
		public unsafe static float ParticleSystem_Get_Custom_PropStartDelay(object self) {
			if (ParticleSystem_Get_Custom_PropStartDelayDelegate == null) {
				ParticleSystem_Get_Custom_PropStartDelayDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1193]), typeof(D_27_delegateType));
			}
			return ParticleSystem_Get_Custom_PropStartDelayDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1194, byte offset 9552; distinct from TrailRenderer_Get_Custom_PropTime at 1180.
		/// </summary>
		public unsafe static float ParticleSystem_Get_Custom_PropTime(object self) {
			if (ParticleSystem_Get_Custom_PropTimeDelegate == null) {
				ParticleSystem_Get_Custom_PropTimeDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1194]), typeof(D_27_delegateType));
			}
			return ParticleSystem_Get_Custom_PropTimeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1195, byte offset 9560; read separately from the current time getter at 1194, so
		/// the two values are not fetched atomically.
		/// </summary>
		public unsafe static float ParticleSystem_Get_Custom_PropDuration(object self) {
			if (ParticleSystem_Get_Custom_PropDurationDelegate == null) {
				ParticleSystem_Get_Custom_PropDurationDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1195]), typeof(D_27_delegateType));
			}
			return ParticleSystem_Get_Custom_PropDurationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
		
		/// <summary>
		/// Slot 1196, byte offset 9568, the highest slot this group reads; all 47 getters use
		/// consecutive slots from 1150 to here.
		/// </summary>
		public unsafe static float ParticleSystem_Get_Custom_PropPlaybackSpeed(object self) {
			if (ParticleSystem_Get_Custom_PropPlaybackSpeedDelegate == null) {
				ParticleSystem_Get_Custom_PropPlaybackSpeedDelegate = (D_27_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)(void*)funcPointers)[1196]), typeof(D_27_delegateType));
			}
			return ParticleSystem_Get_Custom_PropPlaybackSpeedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
		}
	}
}
