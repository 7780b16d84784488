/*
 * Turns raw native function addresses, read from a table that funcPointers points to, into cached
 * managed delegates and forwards calls through them. Each public method checks its own static
 * delegate field, builds the delegate from its table slot on the first call, then forwards its
 * arguments: engine objects go as their m_CachedPtr (0 when null), strings go as the address of
 * their pinned characters, and numbers pass unchanged. The table must be filled before any method
 * here runs, because the first call reads it directly. Slots are 8 bytes apart, from byte offset
 * 18648 to 18984, one per method in declaration order.
 */
namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Every cache field starts null and is set only by its own wrapper on first use. The six
		/// D_66 fields back the methods that return the native bool result as their own result.
		/// </summary>
		static D_66_delegateType Animation_CUSTOM_PlayDelegate;
		static D_66_delegateType GUIElement_CUSTOM_INTERNAL_CALL_HitTestDelegate;
		static D_66_delegateType Texture2D_CUSTOM_Internal_ResizeWHDelegate;
		static D_66_delegateType Bounds_CUSTOM_INTERNAL_CALL_Internal_IntersectRayDelegate;
		static D_66_delegateType Camera_CUSTOM_Internal_RenderToCubemapRTDelegate;
		static D_66_delegateType Camera_CUSTOM_Internal_RenderToCubemapTextureDelegate;
		/// <summary>
		/// The only D_67 field serves the path calculation, the one method here that passes an
		/// object through WinRTBridge.GCHandledObjects.ObjectToGCHandle rather than through
		/// m_CachedPtr.
		/// </summary>
		static D_67_delegateType NavMeshAgent_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate;
		/// <summary>
		/// The 24 D_68 fields serve the void wrappers whose last argument is a float. Callers of
		/// these wrappers get nothing back, so the native call itself is the whole effect.
		/// </summary>
		static D_68_delegateType NavMeshAgent_CUSTOM_SetLayerCostDelegate;
		static D_68_delegateType AudioSource_CUSTOM_PlayOneShotDelegate;
		static D_68_delegateType GameObject_CUSTOM_SampleAnimationDelegate;
		static D_68_delegateType Animator_CUSTOM_SetIKPositionWeightDelegate;
		static D_68_delegateType Animator_CUSTOM_SetIKRotationWeightDelegate;
		static D_68_delegateType Animator_CUSTOM_SetLayerWeightDelegate;
		static D_68_delegateType Animator_CUSTOM_SetTargetDelegate;
		static D_68_delegateType Animator_CUSTOM_SetFloatStringDelegate;
		static D_68_delegateType Animator_CUSTOM_SetFloatIDDelegate;
		static D_68_delegateType Avatar_CUSTOM_SetParameterDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetTreeDistanceDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetTreeBillboardDistanceDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetTreeCrossFadeLengthDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetDetailObjectDistanceDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetDetailObjectDensityDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetHeightmapPixelErrorDelegate;
		static D_68_delegateType Terrain_CUSTOM_Internal_SetBasemapDistanceDelegate;
		static D_68_delegateType SkinnedMeshRenderer_CUSTOM_SetBlendShapeWeightDelegate;
		static D_68_delegateType Material_CUSTOM_SetFloatDelegate;
		static D_68_delegateType ComputeShader_CUSTOM_SetFloatDelegate;
		static D_68_delegateType MonoBehaviour_CUSTOM_InvokeDelegate;
		static D_68_delegateType Transform_CUSTOM_INTERNAL_CALL_RotateAroundInternalDelegate;
		static D_68_delegateType Transform_CUSTOM_INTERNAL_CALL_RotateAroundDelegate;
		static D_68_delegateType Transform_CUSTOM_INTERNAL_CALL_RotateAroundLocalDelegate;
		/// <summary>
		/// The 12 D_69 fields serve wrappers that take the object plus one int or string and return
		/// the native float unchanged.
		/// </summary>
		static D_69_delegateType NavMeshAgent_CUSTOM_GetLayerCostDelegate;
		static D_69_delegateType Animator_CUSTOM_GetIKPositionWeightDelegate;
		static D_69_delegateType Animator_CUSTOM_GetIKRotationWeightDelegate;
		static D_69_delegateType Animator_CUSTOM_GetLayerWeightDelegate;
		static D_69_delegateType Animator_CUSTOM_GetFloatStringDelegate;
		static D_69_delegateType Animator_CUSTOM_GetFloatIDDelegate;
		static D_69_delegateType Avatar_CUSTOM_GetAxisLengthDelegate;
		static D_69_delegateType Terrain_CUSTOM_Internal_GetTreeDistanceDelegate;
		static D_69_delegateType Terrain_CUSTOM_Internal_GetTreeBillboardDistanceDelegate;
		static D_69_delegateType Terrain_CUSTOM_Internal_GetTreeCrossFadeLengthDelegate;
		static D_69_delegateType Terrain_CUSTOM_Internal_GetDetailObjectDistanceDelegate;
		static D_69_delegateType Terrain_CUSTOM_Internal_GetDetailObjectDensityDelegate;

		/// <summary>
		/// Pins animation for the whole native call so its character buffer cannot move while
		/// native code reads it. The bool is stored inside the fixed block and returned from there,
		/// and the pin is released as the method exits.
		/// </summary>
		public static unsafe bool Animation_CUSTOM_Play(object self, string animation, int mode)
		{
			// Lazy load: the slot is read and wrapped once, and later calls go straight to the
			// invoke. Changing the table entry after the first call does not affect a delegate
			// that is already cached.
			if (Animation_CUSTOM_PlayDelegate == null)
			{
				// Reads the 8-byte entry at byte offset 18648 of the table and wraps it with the
				// D_66 signature. A zero entry makes GetDelegateForFunctionPointer throw
				// ArgumentNullException.
				Animation_CUSTOM_PlayDelegate = (InternalCalls.D_66_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18648))), typeof(UnityEngineProxy.InternalCalls.D_66_delegateType));
			}
			// If animation is null, the fixed pointer is null, so 0 is passed as the name
			// argument.
			fixed (char* animation_ptr=animation)
			{
				// If self is not a UnityEngine.Object, the cast throws InvalidCastException before
				// native code is reached. A null self is sent as 0 instead.
				bool retval= Animation_CUSTOM_PlayDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, (int)animation_ptr, mode);
				return retval;
			}
		}

		/// <summary>
		/// screenPosition is forwarded as a plain int. self and camera are both turned into native
		/// pointers, so a null camera arrives as 0 rather than throwing here.
		/// </summary>
		public static unsafe bool GUIElement_CUSTOM_INTERNAL_CALL_HitTest(object self, int screenPosition, object camera)
		{
			if (GUIElement_CUSTOM_INTERNAL_CALL_HitTestDelegate == null)
			{
				GUIElement_CUSTOM_INTERNAL_CALL_HitTestDelegate = (InternalCalls.D_66_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18656))), typeof(UnityEngineProxy.InternalCalls.D_66_delegateType));
			}
			
				// The bool from native code is returned as is, with no further checking in this
				// wrapper.
				return GUIElement_CUSTOM_INTERNAL_CALL_HitTestDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, screenPosition, camera!=null?((UnityEngine.Object)camera).m_CachedPtr:0);
			
		}

		/// <summary>
		/// width and height are passed through untouched and nothing checks their range here, so
		/// zero or negative sizes reach native code as given. The returned bool is the only outcome
		/// the caller sees.
		/// </summary>
		public static unsafe bool Texture2D_CUSTOM_Internal_ResizeWH(object self, int width, int height)
		{
			if (Texture2D_CUSTOM_Internal_ResizeWHDelegate == null)
			{
				Texture2D_CUSTOM_Internal_ResizeWHDelegate = (InternalCalls.D_66_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18664))), typeof(UnityEngineProxy.InternalCalls.D_66_delegateType));
			}
			
				return Texture2D_CUSTOM_Internal_ResizeWHDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, width, height);
			
		}

		/// <summary>
		/// Unlike the other D_66 wrappers, this one takes no engine object. ray, bounds and
		/// distance are all ints handed straight through, so m_CachedPtr is never read.
		/// </summary>
		public static unsafe bool Bounds_CUSTOM_INTERNAL_CALL_Internal_IntersectRay(int ray, int bounds, int distance)
		{
			if (Bounds_CUSTOM_INTERNAL_CALL_Internal_IntersectRayDelegate == null)
			{
				Bounds_CUSTOM_INTERNAL_CALL_Internal_IntersectRayDelegate = (InternalCalls.D_66_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18672))), typeof(UnityEngineProxy.InternalCalls.D_66_delegateType));
			}
			
				return Bounds_CUSTOM_INTERNAL_CALL_Internal_IntersectRayDelegate(ray, bounds, distance);
			
		}

		/// <summary>
		/// Has the same shape as the Texture variant below, and only the slot differs (18680 here,
		/// 18688 there). Swapping the two offsets would call the other native routine without any
		/// error.
		/// </summary>
		public static unsafe bool Camera_CUSTOM_Internal_RenderToCubemapRT(object self, object cubemap, int faceMask)
		{
			if (Camera_CUSTOM_Internal_RenderToCubemapRTDelegate == null)
			{
				Camera_CUSTOM_Internal_RenderToCubemapRTDelegate = (InternalCalls.D_66_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18680))), typeof(UnityEngineProxy.InternalCalls.D_66_delegateType));
			}
			
				// self and cubemap are each null-checked on their own, so either one may be null
				// and be sent as 0.
				return Camera_CUSTOM_Internal_RenderToCubemapRTDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, cubemap!=null?((UnityEngine.Object)cubemap).m_CachedPtr:0, faceMask);
			
		}

		/// <summary>
		/// Handles its arguments the same way as the RT variant. faceMask is forwarded as an int
		/// without any masking or validation.
		/// </summary>
		public static unsafe bool Camera_CUSTOM_Internal_RenderToCubemapTexture(object self, object cubemap, int faceMask)
		{
			if (Camera_CUSTOM_Internal_RenderToCubemapTextureDelegate == null)
			{
				Camera_CUSTOM_Internal_RenderToCubemapTextureDelegate = (InternalCalls.D_66_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18688))), typeof(UnityEngineProxy.InternalCalls.D_66_delegateType));
			}
			
				return Camera_CUSTOM_Internal_RenderToCubemapTextureDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, cubemap!=null?((UnityEngine.Object)cubemap).m_CachedPtr:0, faceMask);
			
		}

		/// <summary>
		/// self and targetPosition are passed as in the other wrappers. path, however, goes through
		/// ObjectToGCHandle, so native code receives a handle to the managed object rather than an
		/// engine pointer.
		/// </summary>
		public static unsafe bool NavMeshAgent_CUSTOM_INTERNAL_CALL_CalculatePathInternal(object self, int targetPosition, object path)
		{
			if (NavMeshAgent_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate == null)
			{
				// Slot 18696 is the one entry in this group read with the D_67 signature. Using
				// D_66 here would give the native routine the wrong calling shape.
				NavMeshAgent_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate = (InternalCalls.D_67_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18696))), typeof(UnityEngineProxy.InternalCalls.D_67_delegateType));
			}
			
				return NavMeshAgent_CUSTOM_INTERNAL_CALL_CalculatePathInternalDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, targetPosition, WinRTBridge.GCHandledObjects.ObjectToGCHandle(path));
			
		}

		/// <summary>
		/// layer and cost are forwarded as given. A null self reaches native code as 0 rather than
		/// raising an exception in this wrapper.
		/// </summary>
		public static unsafe void NavMeshAgent_CUSTOM_SetLayerCost(object self, int layer, float cost)
		{
			if (NavMeshAgent_CUSTOM_SetLayerCostDelegate == null)
			{
				NavMeshAgent_CUSTOM_SetLayerCostDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18704))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				// The call runs as a statement, so the wrapper returns as soon as native code
				// does.
				NavMeshAgent_CUSTOM_SetLayerCostDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, layer, cost);
			
		}

		/// <summary>
		/// Both the source and the clip are engine objects, and each goes through its own null-to-0
		/// conversion. volumeScale passes as a float without clamping.
		/// </summary>
		public static unsafe void AudioSource_CUSTOM_PlayOneShot(object self, object clip, float volumeScale)
		{
			if (AudioSource_CUSTOM_PlayOneShotDelegate == null)
			{
				AudioSource_CUSTOM_PlayOneShotDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18712))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				AudioSource_CUSTOM_PlayOneShotDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, clip!=null?((UnityEngine.Object)clip).m_CachedPtr:0, volumeScale);
			
		}

		/// <summary>
		/// Follows the same two-object pattern as PlayOneShot: self and animation become native
		/// pointers, and time stays a float.
		/// </summary>
		public static unsafe void GameObject_CUSTOM_SampleAnimation(object self, object animation, float time)
		{
			if (GameObject_CUSTOM_SampleAnimationDelegate == null)
			{
				GameObject_CUSTOM_SampleAnimationDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18720))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				GameObject_CUSTOM_SampleAnimationDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, animation!=null?((UnityEngine.Object)animation).m_CachedPtr:0, time);
			
		}

		/// <summary>
		/// The position and rotation weight setters differ only in their slots (18728 and 18736).
		/// goal and paramValue pass untouched in both.
		/// </summary>
		public static unsafe void Animator_CUSTOM_SetIKPositionWeight(object self, int goal, float paramValue)
		{
			if (Animator_CUSTOM_SetIKPositionWeightDelegate == null)
			{
				Animator_CUSTOM_SetIKPositionWeightDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18728))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Animator_CUSTOM_SetIKPositionWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, goal, paramValue);
			
		}

		/// <summary>
		/// The matching getter, Animator_CUSTOM_GetIKRotationWeight, uses its own slot at 18912, so
		/// setting and reading go through separate native entries.
		/// </summary>
		public static unsafe void Animator_CUSTOM_SetIKRotationWeight(object self, int goal, float paramValue)
		{
			if (Animator_CUSTOM_SetIKRotationWeightDelegate == null)
			{
				Animator_CUSTOM_SetIKRotationWeightDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18736))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Animator_CUSTOM_SetIKRotationWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, goal, paramValue);
			
		}

		/// <summary>
		/// layerIndex is not bounds-checked here. Whatever index the caller gives is handed to the
		/// native routine as is.
		/// </summary>
		public static unsafe void Animator_CUSTOM_SetLayerWeight(object self, int layerIndex, float weight)
		{
			if (Animator_CUSTOM_SetLayerWeightDelegate == null)
			{
				Animator_CUSTOM_SetLayerWeightDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18744))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Animator_CUSTOM_SetLayerWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, layerIndex, weight);
			
		}

		/// <summary>
		/// targetIndex and targetNormalizedTime are forwarded without any range check or
		/// normalisation.
		/// </summary>
		public static unsafe void Animator_CUSTOM_SetTarget(object self, int targetIndex, float targetNormalizedTime)
		{
			if (Animator_CUSTOM_SetTargetDelegate == null)
			{
				Animator_CUSTOM_SetTargetDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18752))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Animator_CUSTOM_SetTargetDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, targetIndex, targetNormalizedTime);
			
		}

		/// <summary>
		/// This is the string-keyed twin of SetFloatID below. name is pinned and its address is
		/// cast to int, while SetFloatID sends an integer id through its own slot at 18768.
		/// </summary>
		public static unsafe void Animator_CUSTOM_SetFloatString(object self, string name, float paramValue)
		{
			if (Animator_CUSTOM_SetFloatStringDelegate == null)
			{
				Animator_CUSTOM_SetFloatStringDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18760))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			// The pin lasts only for this block, so native code must not keep name_ptr after the
			// call returns.
			fixed (char* name_ptr=name)
			{
				
				Animator_CUSTOM_SetFloatStringDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, (int)name_ptr, paramValue);
				
			}
		}

		/// <summary>
		/// Takes an integer id, so no pinning is needed and the call goes out directly.
		/// </summary>
		public static unsafe void Animator_CUSTOM_SetFloatID(object self, int id, float paramValue)
		{
			if (Animator_CUSTOM_SetFloatIDDelegate == null)
			{
				Animator_CUSTOM_SetFloatIDDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18768))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Animator_CUSTOM_SetFloatIDDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, id, paramValue);
			
		}

		/// <summary>
		/// parameterId and paramValue pass unchanged. The only conversion applied is self to its
		/// native pointer.
		/// </summary>
		public static unsafe void Avatar_CUSTOM_SetParameter(object self, int parameterId, float paramValue)
		{
			if (Avatar_CUSTOM_SetParameterDelegate == null)
			{
				Avatar_CUSTOM_SetParameterDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18776))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Avatar_CUSTOM_SetParameterDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, parameterId, paramValue);
			
		}

		/// <summary>
		/// The seven Terrain setters each forward both self and terrainInstance, and each reads its
		/// own slot from 18784 to 18832 in 8-byte steps.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetTreeDistance(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetTreeDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetTreeDistanceDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18784))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetTreeDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// Has the same shape as the other Terrain setters, with its slot at 18792.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetTreeBillboardDistance(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetTreeBillboardDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetTreeBillboardDistanceDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18792))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetTreeBillboardDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// The slot at 18800 is read once and then cached in its own field, apart from the other
		/// Terrain setters.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetTreeCrossFadeLength(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetTreeCrossFadeLengthDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetTreeCrossFadeLengthDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18800))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetTreeCrossFadeLengthDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// Pairs by name with Terrain_CUSTOM_Internal_GetDetailObjectDistance, which reads slot
		/// 18976 rather than this one at 18808.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetDetailObjectDistance(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetDetailObjectDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetDetailObjectDistanceDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18808))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetDetailObjectDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// paramValue is sent as given, so any float, including negative or NaN, reaches native
		/// code unchanged.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetDetailObjectDensity(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetDetailObjectDensityDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetDetailObjectDensityDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18816))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetDetailObjectDensityDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// Uses slot 18824. Like the other setters, it gives the caller no result back.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetHeightmapPixelError(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetHeightmapPixelErrorDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetHeightmapPixelErrorDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18824))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetHeightmapPixelErrorDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// This is the last Terrain setter, at 18832. Everything after it in the table belongs to
		/// other wrappers.
		/// </summary>
		public static unsafe void Terrain_CUSTOM_Internal_SetBasemapDistance(object self, int terrainInstance, float paramValue)
		{
			if (Terrain_CUSTOM_Internal_SetBasemapDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_SetBasemapDistanceDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18832))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Terrain_CUSTOM_Internal_SetBasemapDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance, paramValue);
			
		}

		/// <summary>
		/// index is an int and paramValue a float, and neither is checked here before the native
		/// call.
		/// </summary>
		public static unsafe void SkinnedMeshRenderer_CUSTOM_SetBlendShapeWeight(object self, int index, float paramValue)
		{
			if (SkinnedMeshRenderer_CUSTOM_SetBlendShapeWeightDelegate == null)
			{
				SkinnedMeshRenderer_CUSTOM_SetBlendShapeWeightDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18840))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				SkinnedMeshRenderer_CUSTOM_SetBlendShapeWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, index, paramValue);
			
		}

		/// <summary>
		/// Takes an integer nameID, so nothing is pinned. ComputeShader_CUSTOM_SetFloat, next,
		/// takes its name as a string instead.
		/// </summary>
		public static unsafe void Material_CUSTOM_SetFloat(object self, int nameID, float paramValue)
		{
			if (Material_CUSTOM_SetFloatDelegate == null)
			{
				Material_CUSTOM_SetFloatDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18848))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Material_CUSTOM_SetFloatDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, nameID, paramValue);
			
		}

		/// <summary>
		/// The string name is pinned for the call and sent as an address. val is forwarded
		/// unchanged.
		/// </summary>
		public static unsafe void ComputeShader_CUSTOM_SetFloat(object self, string name, float val)
		{
			if (ComputeShader_CUSTOM_SetFloatDelegate == null)
			{
				ComputeShader_CUSTOM_SetFloatDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18856))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			// A null name gives a null pointer, so 0 is passed for the name.
			fixed (char* name_ptr=name)
			{
				
				ComputeShader_CUSTOM_SetFloatDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, (int)name_ptr, val);
				
			}
		}

		/// <summary>
		/// methodName is pinned and sent as an address together with time. The wrapper returns once
		/// the native call does.
		/// </summary>
		public static unsafe void MonoBehaviour_CUSTOM_Invoke(object self, string methodName, float time)
		{
			if (MonoBehaviour_CUSTOM_InvokeDelegate == null)
			{
				MonoBehaviour_CUSTOM_InvokeDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18864))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			fixed (char* methodName_ptr=methodName)
			{
				
				// methodName_ptr is valid only inside this block, so native code has to copy the
				// name if it needs it after this call.
				MonoBehaviour_CUSTOM_InvokeDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, (int)methodName_ptr, time);
				
			}
		}

		/// <summary>
		/// The three rotate wrappers share one D_68 shape and differ only in their slots (18872,
		/// 18880, 18888). axis is an int forwarded as is, and angle is a float.
		/// </summary>
		public static unsafe void Transform_CUSTOM_INTERNAL_CALL_RotateAroundInternal(object self, int axis, float angle)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_RotateAroundInternalDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_RotateAroundInternalDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18872))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Transform_CUSTOM_INTERNAL_CALL_RotateAroundInternalDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, axis, angle);
			
		}

		/// <summary>
		/// Uses the middle slot at 18880. Nothing else changes from the Internal variant above.
		/// </summary>
		public static unsafe void Transform_CUSTOM_INTERNAL_CALL_RotateAround(object self, int axis, float angle)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_RotateAroundDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_RotateAroundDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18880))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Transform_CUSTOM_INTERNAL_CALL_RotateAroundDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, axis, angle);
			
		}

		/// <summary>
		/// Reads the last of the three rotate slots, at 18888.
		/// </summary>
		public static unsafe void Transform_CUSTOM_INTERNAL_CALL_RotateAroundLocal(object self, int axis, float angle)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_RotateAroundLocalDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_RotateAroundLocalDelegate = (InternalCalls.D_68_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18888))), typeof(UnityEngineProxy.InternalCalls.D_68_delegateType));
			}
			
				Transform_CUSTOM_INTERNAL_CALL_RotateAroundLocalDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, axis, angle);
			
		}

		/// <summary>
		/// Returns the float straight from native code. With a null self, the native side receives
		/// 0 and decides the result.
		/// </summary>
		public static unsafe float NavMeshAgent_CUSTOM_GetLayerCost(object self, int layer)
		{
			if (NavMeshAgent_CUSTOM_GetLayerCostDelegate == null)
			{
				NavMeshAgent_CUSTOM_GetLayerCostDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18896))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return NavMeshAgent_CUSTOM_GetLayerCostDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, layer);
			
		}

		/// <summary>
		/// Reads slot 18904, separate from the setter at 18728. The float is returned without
		/// adjustment.
		/// </summary>
		public static unsafe float Animator_CUSTOM_GetIKPositionWeight(object self, int goal)
		{
			if (Animator_CUSTOM_GetIKPositionWeightDelegate == null)
			{
				Animator_CUSTOM_GetIKPositionWeightDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18904))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Animator_CUSTOM_GetIKPositionWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, goal);
			
		}

		/// <summary>
		/// Has the same shape as the position getter, with its slot at 18912.
		/// </summary>
		public static unsafe float Animator_CUSTOM_GetIKRotationWeight(object self, int goal)
		{
			if (Animator_CUSTOM_GetIKRotationWeightDelegate == null)
			{
				Animator_CUSTOM_GetIKRotationWeightDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18912))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Animator_CUSTOM_GetIKRotationWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, goal);
			
		}

		/// <summary>
		/// layerIndex goes through unchanged. The returned weight is whatever native code reports.
		/// </summary>
		public static unsafe float Animator_CUSTOM_GetLayerWeight(object self, int layerIndex)
		{
			if (Animator_CUSTOM_GetLayerWeightDelegate == null)
			{
				Animator_CUSTOM_GetLayerWeightDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18920))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Animator_CUSTOM_GetLayerWeightDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, layerIndex);
			
		}

		/// <summary>
		/// Like Play, this keeps the result in retval inside the fixed block, so the pin stays in
		/// place for the whole native call.
		/// </summary>
		public static unsafe float Animator_CUSTOM_GetFloatString(object self, string name)
		{
			if (Animator_CUSTOM_GetFloatStringDelegate == null)
			{
				Animator_CUSTOM_GetFloatStringDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18928))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			fixed (char* name_ptr=name)
			{
				
				// The pointer is cast to int before the call, as in the other string wrappers.
				float retval= Animator_CUSTOM_GetFloatStringDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, (int)name_ptr);
				return retval;
			}
		}

		/// <summary>
		/// This is the integer-id counterpart of GetFloatString, so no string is pinned.
		/// </summary>
		public static unsafe float Animator_CUSTOM_GetFloatID(object self, int id)
		{
			if (Animator_CUSTOM_GetFloatIDDelegate == null)
			{
				Animator_CUSTOM_GetFloatIDDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18936))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Animator_CUSTOM_GetFloatIDDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, id);
			
		}

		/// <summary>
		/// humanId is forwarded as is. The float result comes only from the native routine.
		/// </summary>
		public static unsafe float Avatar_CUSTOM_GetAxisLength(object self, int humanId)
		{
			if (Avatar_CUSTOM_GetAxisLengthDelegate == null)
			{
				Avatar_CUSTOM_GetAxisLengthDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18944))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Avatar_CUSTOM_GetAxisLengthDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, humanId);
			
		}

#region Terrain_CUSTOM_Internal_GetTreeDistance
		/// <summary>
		/// The five Terrain getters read slots 18952 to 18984, after all the setters, and return
		/// whatever float native code gives for self and terrainInstance.
		/// </summary>
		public static unsafe float Terrain_CUSTOM_Internal_GetTreeDistance(object self, int terrainInstance)
		{
			if (Terrain_CUSTOM_Internal_GetTreeDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_GetTreeDistanceDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18952))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Terrain_CUSTOM_Internal_GetTreeDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance);
			
		}
#endregion

#region Terrain_CUSTOM_Internal_GetTreeBillboardDistance
		/// <summary>
		/// The slot at 18960 is cached in its own field and is unrelated to the setter slot at
		/// 18792.
		/// </summary>
		public static unsafe float Terrain_CUSTOM_Internal_GetTreeBillboardDistance(object self, int terrainInstance)
		{
			if (Terrain_CUSTOM_Internal_GetTreeBillboardDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_GetTreeBillboardDistanceDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18960))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Terrain_CUSTOM_Internal_GetTreeBillboardDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance);
			
		}

		/// <summary>
		/// Reads slot 18968 once and then reuses the cached delegate on every later call.
		/// </summary>
		public static unsafe float Terrain_CUSTOM_Internal_GetTreeCrossFadeLength(object self, int terrainInstance)
		{
			if (Terrain_CUSTOM_Internal_GetTreeCrossFadeLengthDelegate == null)
			{
				Terrain_CUSTOM_Internal_GetTreeCrossFadeLengthDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18968))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Terrain_CUSTOM_Internal_GetTreeCrossFadeLengthDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance);
			
		}
#endregion

#region Terrain_CUSTOM_Internal_GetDetailObjectDistance
		/// <summary>
		/// Returns the distance float unchanged. No conversion is applied to the result.
		/// </summary>
		public static unsafe float Terrain_CUSTOM_Internal_GetDetailObjectDistance(object self, int terrainInstance)
		{
			if (Terrain_CUSTOM_Internal_GetDetailObjectDistanceDelegate == null)
			{
				Terrain_CUSTOM_Internal_GetDetailObjectDistanceDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18976))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Terrain_CUSTOM_Internal_GetDetailObjectDistanceDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance);
			
		}
#endregion

#region Terrain_CUSTOM_Internal_GetDetailObjectDensity
		/// <summary>
		/// This is the final wrapper, and its slot at 18984 is the highest table offset any of
		/// these methods reads.
		/// </summary>
		public static unsafe float Terrain_CUSTOM_Internal_GetDetailObjectDensity(object self, int terrainInstance)
		{
			if (Terrain_CUSTOM_Internal_GetDetailObjectDensityDelegate == null)
			{
				Terrain_CUSTOM_Internal_GetDetailObjectDensityDelegate = (UnityEngineProxy.InternalCalls.D_69_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new System.IntPtr(*((long*)((byte*)(uint)UnityEngineProxy.InternalCalls.funcPointers + 18984))), typeof(UnityEngineProxy.InternalCalls.D_69_delegateType));
			}
			
				return Terrain_CUSTOM_Internal_GetDetailObjectDensityDelegate(self!=null?((UnityEngine.Object)self).m_CachedPtr:0, terrainInstance);
			
		}
#endregion

	}
}
