/*
 * Binds managed calls to native engine functions whose addresses sit in a pointer table reached
 * through funcPointers, and converts arguments and results across that boundary. Each public
 * method turns its own table slot into a typed delegate on first use, caches it in a static field
 * and reuses it afterwards, so the table must be filled before any method here runs. Engine
 * objects cross as their m_CachedPtr value, or 0 for null. Strings are pinned and passed as
 * character addresses, while arrays and other objects go through GCHandledObjects helpers. Struct
 * results are written by the native side into a stack local whose address is passed first, then
 * boxed and returned as object.
 */
using WinRTBridge;
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy {
	public static partial class InternalCalls {
		/// <summary>
		/// Cached delegates, one per native entry point; each stays null until its method first
		/// runs. Fields that share a delegate type share only a call shape (parameter and return
		/// types), not a table slot.
		/// </summary>
		static D_62_delegateType Light_CUSTOM_GetLightsDelegate;
		static D_62_delegateType Transform_CUSTOM_FindDelegate;
		static D_62_delegateType Transform_CUSTOM_GetChildDelegate;
		/// <summary>
		/// The D_63 entries are called as statements with three int arguments, the last always a
		/// handle built by GCHandledObjects; the first is an object pointer, a string address or a
		/// log level.
		/// </summary>
		static D_63_delegateType PolygonCollider2D_CUSTOM_SetPathDelegate;
		static D_63_delegateType CrashReport_CUSTOM_GetReportDataDelegate;
		static D_63_delegateType Material_CUSTOM_SetBufferDelegate;
		static D_63_delegateType ComputeShader_CUSTOM_Internal_SetFloatsDelegate;
		static D_63_delegateType ComputeShader_CUSTOM_Internal_SetIntsDelegate;
		static D_63_delegateType Debug_CUSTOM_Internal_LogDelegate;
		/// <summary>
		/// Every D_64 entry is used the same way: the first argument is the address of a local
		/// result struct, and the second is either an object pointer or a plain int forwarded from
		/// the caller.
		/// </summary>
		static D_64_delegateType HingeJoint2D_Get_Custom_PropMotorDelegate;
		static D_64_delegateType HingeJoint2D_Get_Custom_PropLimitsDelegate;
		static D_64_delegateType SliderJoint2D_Get_Custom_PropMotorDelegate;
		static D_64_delegateType SliderJoint2D_Get_Custom_PropLimitsDelegate;
		static D_64_delegateType NavMeshAgent_CUSTOM_GetCurrentOffMeshLinkDataInternalDelegate;
		static D_64_delegateType NavMeshAgent_CUSTOM_GetNextOffMeshLinkDataInternalDelegate;
		static D_64_delegateType Animator_Get_Custom_PropDeltaPositionDelegate;
		static D_64_delegateType Animator_Get_Custom_PropDeltaRotationDelegate;
		static D_64_delegateType Animator_Get_Custom_PropPivotPositionDelegate;
		static D_64_delegateType Animator_Get_Custom_PropTargetPositionDelegate;
		static D_64_delegateType Animator_Get_Custom_PropTargetRotationDelegate;
		static D_64_delegateType TerrainData_Get_Custom_PropHeightmapScaleDelegate;
		static D_64_delegateType Renderer_Get_Custom_PropBoundsDelegate;
		static D_64_delegateType GUILayoutUtility_CUSTOM_Internal_GetWindowRectDelegate;
		static D_64_delegateType Quaternion_CUSTOM_INTERNAL_CALL_InverseDelegate;
		static D_64_delegateType Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToEulerRadDelegate;
		static D_64_delegateType Quaternion_CUSTOM_INTERNAL_CALL_Internal_FromEulerRadDelegate;
		static D_64_delegateType Matrix4x4_CUSTOM_INTERNAL_CALL_InverseDelegate;
		static D_64_delegateType Matrix4x4_CUSTOM_INTERNAL_CALL_TransposeDelegate;
		static D_64_delegateType Sprite_Get_Custom_PropBoundsDelegate;
		static D_64_delegateType Sprite_Get_Custom_PropRectDelegate;
		static D_64_delegateType Sprite_Get_Custom_PropTextureRectDelegate;
		static D_64_delegateType Sprite_Get_Custom_PropTextureRectOffsetDelegate;
		static D_64_delegateType Gyroscope_CUSTOM_rotationRate_InternalDelegate;
		static D_64_delegateType Gyroscope_CUSTOM_rotationRateUnbiased_InternalDelegate;
		static D_64_delegateType Gyroscope_CUSTOM_gravity_InternalDelegate;
		static D_64_delegateType Gyroscope_CUSTOM_userAcceleration_InternalDelegate;
		static D_64_delegateType Gyroscope_CUSTOM_attitude_InternalDelegate;
		static D_64_delegateType Input_CUSTOM_GetAccelerationEventDelegate;
		static D_64_delegateType Input_CUSTOM_GetTouchDelegate;
		/// <summary>
		/// D_65 entries take an object pointer plus a GCHandledObjects handle, and their bool
		/// result is handed straight back to the caller.
		/// </summary>
		static D_65_delegateType NavMeshAgent_CUSTOM_SetPathDelegate;
		static D_65_delegateType Texture2D_CUSTOM_LoadImageDelegate;
		/// <summary>
		/// D_66 entries take three int arguments and return bool; no result struct is involved.
		/// </summary>
		static D_66_delegateType NavMeshAgent_CUSTOM_INTERNAL_CALL_RaycastDelegate;
		static D_66_delegateType NavMesh_CUSTOM_INTERNAL_CALL_FindClosestEdgeDelegate;

		public static unsafe object Light_CUSTOM_GetLights(int type, int layer) {
			if (Light_CUSTOM_GetLightsDelegate == null) {
				// The slot at this offset is read as a 64-bit value and wrapped in IntPtr before
				// conversion. Each later method in this file reads the next 8-byte slot, so the
				// offsets run in steps of 8 in declaration order through to the last method.
				Light_CUSTOM_GetLightsDelegate = (D_62_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4780))), typeof(D_62_delegateType));
			}
			// type and layer are forwarded unchanged, and the native result goes through
			// GCHandleToPinnedArrayObject rather than the GCHandleToObject used by the Transform
			// lookups below.
			return GCHandledObjects.GCHandleToPinnedArrayObject(Light_CUSTOM_GetLightsDelegate(type, layer));
		}

		public static unsafe object Transform_CUSTOM_Find(object self, String name) {
			if (Transform_CUSTOM_FindDelegate == null) {
				Transform_CUSTOM_FindDelegate = (D_62_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4788))), typeof(D_62_delegateType));
			}
			// fixed pins the string so the garbage collector cannot move its characters while
			// native code reads them; the pointer is valid only inside this block, and a null name
			// yields a null pointer, which is passed as 0.
			fixed (char* namePtr = name) {
				// A null self becomes 0 instead of throwing. A non-null self that is not a
				// UnityEngine.Object makes the cast throw InvalidCastException before the native
				// call is made.
				return GCHandledObjects.GCHandleToObject(Transform_CUSTOM_FindDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, (int)namePtr));
			}
		}

		public static unsafe object Transform_CUSTOM_GetChild(object self, int index) {
			if (Transform_CUSTOM_GetChildDelegate == null) {
				Transform_CUSTOM_GetChildDelegate = (D_62_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4790))), typeof(D_62_delegateType));
			}
			// index is passed through with no range check in this method, and the native result is
			// turned back into a managed object with GCHandleToObject.
			return GCHandledObjects.GCHandleToObject(Transform_CUSTOM_GetChildDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, index));
		}

		public static unsafe void PolygonCollider2D_CUSTOM_SetPath(object self, int index, object points) {
			if (PolygonCollider2D_CUSTOM_SetPathDelegate == null) {
				PolygonCollider2D_CUSTOM_SetPathDelegate = (D_63_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4798))), typeof(D_63_delegateType));
			}
			// points is converted with ArrayToGCHandle, the same helper used for the values arrays
			// of the ComputeShader setters and the data of Texture2D_CUSTOM_LoadImage.
			PolygonCollider2D_CUSTOM_SetPathDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, index, GCHandledObjects.ArrayToGCHandle(points));
		}

		public static unsafe void CrashReport_CUSTOM_GetReportData(String id, int secondsSinceUnixEpoch, object text) {
			if (CrashReport_CUSTOM_GetReportDataDelegate == null) {
				CrashReport_CUSTOM_GetReportDataDelegate = (D_63_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47A0))), typeof(D_63_delegateType));
			}
			fixed (char* idPtr = id) {
				// Only id needs pinning; secondsSinceUnixEpoch goes as-is, and text is passed as
				// an object handle, so the native call receives a reference to the managed object
				// rather than a copy of characters.
				CrashReport_CUSTOM_GetReportDataDelegate((int)idPtr, secondsSinceUnixEpoch, GCHandledObjects.ObjectToGCHandle(text));
			}
		}

		public static unsafe void Material_CUSTOM_SetBuffer(object self, String propertyName, object buffer) {
			if (Material_CUSTOM_SetBufferDelegate == null) {
				Material_CUSTOM_SetBufferDelegate = (D_63_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47A8))), typeof(D_63_delegateType));
			}
			// Argument order is object pointer, name address, handle, the same shape as the two
			// ComputeShader setters that follow.
			fixed (char* propertyNamePtr = propertyName) {
				Material_CUSTOM_SetBufferDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, (int)propertyNamePtr, GCHandledObjects.ObjectToGCHandle(buffer));
			}
		}

		public static unsafe void ComputeShader_CUSTOM_Internal_SetFloats(object self, String name, object values) {
			if (ComputeShader_CUSTOM_Internal_SetFloatsDelegate == null) {
				ComputeShader_CUSTOM_Internal_SetFloatsDelegate = (D_63_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47B0))), typeof(D_63_delegateType));
			}
			// Same steps as Material_CUSTOM_SetBuffer except that values goes through
			// ArrayToGCHandle instead of ObjectToGCHandle.
			fixed (char* namePtr = name) {
				ComputeShader_CUSTOM_Internal_SetFloatsDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, (int)namePtr, GCHandledObjects.ArrayToGCHandle(values));
			}
		}

		public static unsafe void ComputeShader_CUSTOM_Internal_SetInts(object self, String name, object values) {
			if (ComputeShader_CUSTOM_Internal_SetIntsDelegate == null) {
				ComputeShader_CUSTOM_Internal_SetIntsDelegate = (D_63_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47B8))), typeof(D_63_delegateType));
			}
			// Identical to Internal_SetFloats apart from the table slot; the element type of
			// values is not checked here.
			fixed (char* namePtr = name) {
				ComputeShader_CUSTOM_Internal_SetIntsDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, (int)namePtr, GCHandledObjects.ArrayToGCHandle(values));
			}
		}

		public static unsafe void Debug_CUSTOM_Internal_Log(int level, String msg, object obj) {
			if (Debug_CUSTOM_Internal_LogDelegate == null) {
				Debug_CUSTOM_Internal_LogDelegate = (D_63_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47C0))), typeof(D_63_delegateType));
			}
			fixed (char* msgPtr = msg) {
				// level takes the place of an object pointer as the first argument, and obj is
				// converted without a null check in this method.
				Debug_CUSTOM_Internal_LogDelegate(level, (int)msgPtr, GCHandledObjects.ObjectToGCHandle(obj));
			}
		}

		public static unsafe object HingeJoint2D_Get_Custom_PropMotor(object self) {
			if (HingeJoint2D_Get_Custom_PropMotorDelegate == null) {
				HingeJoint2D_Get_Custom_PropMotorDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47C8))), typeof(D_64_delegateType));
			}
			// ret starts uninitialized; this method relies on the native call writing it through
			// the address passed first. A stack local does not move during the call, so unlike the
			// strings above it needs no fixed block.
			JointMotor2D ret;
			HingeJoint2D_Get_Custom_PropMotorDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			// Returning the struct as object boxes a copy, so changes the caller makes to the
			// returned value do not reach the joint.
			return ret;
		}

		public static unsafe object HingeJoint2D_Get_Custom_PropLimits(object self) {
			if (HingeJoint2D_Get_Custom_PropLimitsDelegate == null) {
				HingeJoint2D_Get_Custom_PropLimitsDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47D0))), typeof(D_64_delegateType));
			}
			// The local's type sets the size of the buffer native code writes into, so it has to
			// match what this slot fills; here it is JointAngleLimits2D.
			JointAngleLimits2D ret;
			HingeJoint2D_Get_Custom_PropLimitsDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object SliderJoint2D_Get_Custom_PropMotor(object self) {
			if (SliderJoint2D_Get_Custom_PropMotorDelegate == null) {
				SliderJoint2D_Get_Custom_PropMotorDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47D8))), typeof(D_64_delegateType));
			}
			// Same shape as the HingeJoint2D motor getter, reading a JointMotor2D from its own
			// slot.
			JointMotor2D ret;
			SliderJoint2D_Get_Custom_PropMotorDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object SliderJoint2D_Get_Custom_PropLimits(object self) {
			if (SliderJoint2D_Get_Custom_PropLimitsDelegate == null) {
				SliderJoint2D_Get_Custom_PropLimitsDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47E0))), typeof(D_64_delegateType));
			}
			// Slider limits use JointTranslationLimits2D where the hinge uses JointAngleLimits2D;
			// the two getters differ only in this type and in slot.
			JointTranslationLimits2D ret;
			SliderJoint2D_Get_Custom_PropLimitsDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object NavMeshAgent_CUSTOM_GetCurrentOffMeshLinkDataInternal(object self) {
			if (NavMeshAgent_CUSTOM_GetCurrentOffMeshLinkDataInternalDelegate == null) {
				NavMeshAgent_CUSTOM_GetCurrentOffMeshLinkDataInternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47E8))), typeof(D_64_delegateType));
			}
			// Current and next off-mesh link data share the OffMeshLinkData shape and differ only
			// in the slot they read.
			OffMeshLinkData ret;
			NavMeshAgent_CUSTOM_GetCurrentOffMeshLinkDataInternalDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object NavMeshAgent_CUSTOM_GetNextOffMeshLinkDataInternal(object self) {
			if (NavMeshAgent_CUSTOM_GetNextOffMeshLinkDataInternalDelegate == null) {
				NavMeshAgent_CUSTOM_GetNextOffMeshLinkDataInternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47F0))), typeof(D_64_delegateType));
			}
			OffMeshLinkData ret;
			NavMeshAgent_CUSTOM_GetNextOffMeshLinkDataInternalDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Animator_Get_Custom_PropDeltaPosition(object self) {
			if (Animator_Get_Custom_PropDeltaPositionDelegate == null) {
				Animator_Get_Custom_PropDeltaPositionDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x47F8))), typeof(D_64_delegateType));
			}
			// The Animator getters alternate Vector3 and Quaternion locals; changing a local's
			// type would change the number of bytes native code is allowed to write.
			Vector3 ret;
			Animator_Get_Custom_PropDeltaPositionDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Animator_Get_Custom_PropDeltaRotation(object self) {
			if (Animator_Get_Custom_PropDeltaRotationDelegate == null) {
				Animator_Get_Custom_PropDeltaRotationDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4800))), typeof(D_64_delegateType));
			}
			// Rotation results use a Quaternion local; the same pattern holds for the target
			// rotation getter below.
			Quaternion ret;
			Animator_Get_Custom_PropDeltaRotationDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Animator_Get_Custom_PropPivotPosition(object self) {
			if (Animator_Get_Custom_PropPivotPositionDelegate == null) {
				Animator_Get_Custom_PropPivotPositionDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4808))), typeof(D_64_delegateType));
			}
			Vector3 ret;
			Animator_Get_Custom_PropPivotPositionDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Animator_Get_Custom_PropTargetPosition(object self) {
			if (Animator_Get_Custom_PropTargetPositionDelegate == null) {
				Animator_Get_Custom_PropTargetPositionDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4810))), typeof(D_64_delegateType));
			}
			Vector3 ret;
			Animator_Get_Custom_PropTargetPositionDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Animator_Get_Custom_PropTargetRotation(object self) {
			if (Animator_Get_Custom_PropTargetRotationDelegate == null) {
				Animator_Get_Custom_PropTargetRotationDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4818))), typeof(D_64_delegateType));
			}
			Quaternion ret;
			Animator_Get_Custom_PropTargetRotationDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object TerrainData_Get_Custom_PropHeightmapScale(object self) {
			if (TerrainData_Get_Custom_PropHeightmapScaleDelegate == null) {
				TerrainData_Get_Custom_PropHeightmapScaleDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4820))), typeof(D_64_delegateType));
			}
			// The heightmap scale comes back as a Vector3 filled through the result address.
			Vector3 ret;
			TerrainData_Get_Custom_PropHeightmapScaleDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Renderer_Get_Custom_PropBounds(object self) {
			if (Renderer_Get_Custom_PropBoundsDelegate == null) {
				Renderer_Get_Custom_PropBoundsDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4828))), typeof(D_64_delegateType));
			}
			// Renderer and Sprite both read Bounds but through separate slots, so they are not
			// interchangeable.
			Bounds ret;
			Renderer_Get_Custom_PropBoundsDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object GUILayoutUtility_CUSTOM_Internal_GetWindowRect(int windowID) {
			if (GUILayoutUtility_CUSTOM_Internal_GetWindowRectDelegate == null) {
				GUILayoutUtility_CUSTOM_Internal_GetWindowRectDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4830))), typeof(D_64_delegateType));
			}
			Rect ret;
			// No engine object is involved; windowID takes the object pointer's place as the
			// second argument.
			GUILayoutUtility_CUSTOM_Internal_GetWindowRectDelegate((int)&ret, windowID);
			return ret;
		}

		public static unsafe object Quaternion_CUSTOM_INTERNAL_CALL_Inverse(int rotation) {
			if (Quaternion_CUSTOM_INTERNAL_CALL_InverseDelegate == null) {
				Quaternion_CUSTOM_INTERNAL_CALL_InverseDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4838))), typeof(D_64_delegateType));
			}
			Quaternion ret;
			// rotation arrives as an int and is forwarded unchanged; this method neither reads nor
			// validates it, and the same holds for the euler and matrix arguments below.
			Quaternion_CUSTOM_INTERNAL_CALL_InverseDelegate((int)&ret, rotation);
			return ret;
		}

		public static unsafe object Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToEulerRad(int rotation) {
			if (Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToEulerRadDelegate == null) {
				Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToEulerRadDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4840))), typeof(D_64_delegateType));
			}
			Vector3 ret;
			Quaternion_CUSTOM_INTERNAL_CALL_Internal_ToEulerRadDelegate((int)&ret, rotation);
			return ret;
		}

		public static unsafe object Quaternion_CUSTOM_INTERNAL_CALL_Internal_FromEulerRad(int euler) {
			if (Quaternion_CUSTOM_INTERNAL_CALL_Internal_FromEulerRadDelegate == null) {
				Quaternion_CUSTOM_INTERNAL_CALL_Internal_FromEulerRadDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4848))), typeof(D_64_delegateType));
			}
			Quaternion ret;
			Quaternion_CUSTOM_INTERNAL_CALL_Internal_FromEulerRadDelegate((int)&ret, euler);
			return ret;
		}

		public static unsafe object Matrix4x4_CUSTOM_INTERNAL_CALL_Inverse(int m) {
			if (Matrix4x4_CUSTOM_INTERNAL_CALL_InverseDelegate == null) {
				Matrix4x4_CUSTOM_INTERNAL_CALL_InverseDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4850))), typeof(D_64_delegateType));
			}
			Matrix4x4 ret;
			// The Matrix4x4 local receives the result; the input m is passed through as given.
			Matrix4x4_CUSTOM_INTERNAL_CALL_InverseDelegate((int)&ret, m);
			return ret;
		}

		public static unsafe object Matrix4x4_CUSTOM_INTERNAL_CALL_Transpose(int m) {
			if (Matrix4x4_CUSTOM_INTERNAL_CALL_TransposeDelegate == null) {
				Matrix4x4_CUSTOM_INTERNAL_CALL_TransposeDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4858))), typeof(D_64_delegateType));
			}
			Matrix4x4 ret;
			Matrix4x4_CUSTOM_INTERNAL_CALL_TransposeDelegate((int)&ret, m);
			return ret;
		}

		public static unsafe object Sprite_Get_Custom_PropBounds(object self) {
			if (Sprite_Get_Custom_PropBoundsDelegate == null) {
				Sprite_Get_Custom_PropBoundsDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4860))), typeof(D_64_delegateType));
			}
			Bounds ret;
			Sprite_Get_Custom_PropBoundsDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Sprite_Get_Custom_PropRect(object self) {
			if (Sprite_Get_Custom_PropRectDelegate == null) {
				Sprite_Get_Custom_PropRectDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4868))), typeof(D_64_delegateType));
			}
			Rect ret;
			// Rect and TextureRect use the same Rect local type and differ only in slot.
			Sprite_Get_Custom_PropRectDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Sprite_Get_Custom_PropTextureRect(object self) {
			if (Sprite_Get_Custom_PropTextureRectDelegate == null) {
				Sprite_Get_Custom_PropTextureRectDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4870))), typeof(D_64_delegateType));
			}
			Rect ret;
			Sprite_Get_Custom_PropTextureRectDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Sprite_Get_Custom_PropTextureRectOffset(object self) {
			if (Sprite_Get_Custom_PropTextureRectOffsetDelegate == null) {
				Sprite_Get_Custom_PropTextureRectOffsetDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4878))), typeof(D_64_delegateType));
			}
			// The only two-component result in this file: a Vector2 local receives the offset.
			Vector2 ret;
			Sprite_Get_Custom_PropTextureRectOffsetDelegate((int)&ret, (self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0);
			return ret;
		}

		public static unsafe object Gyroscope_CUSTOM_rotationRate_Internal(int idx) {
			if (Gyroscope_CUSTOM_rotationRate_InternalDelegate == null) {
				Gyroscope_CUSTOM_rotationRate_InternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4880))), typeof(D_64_delegateType));
			}
			// The five gyroscope getters take the same idx and differ only in slot and result
			// type: Vector3 for four of them and Quaternion for attitude.
			Vector3 ret;
			Gyroscope_CUSTOM_rotationRate_InternalDelegate((int)&ret, idx);
			return ret;
		}

		public static unsafe object Gyroscope_CUSTOM_rotationRateUnbiased_Internal(int idx) {
			if (Gyroscope_CUSTOM_rotationRateUnbiased_InternalDelegate == null) {
				Gyroscope_CUSTOM_rotationRateUnbiased_InternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4888))), typeof(D_64_delegateType));
			}
			Vector3 ret;
			Gyroscope_CUSTOM_rotationRateUnbiased_InternalDelegate((int)&ret, idx);
			return ret;
		}

		public static unsafe object Gyroscope_CUSTOM_gravity_Internal(int idx) {
			if (Gyroscope_CUSTOM_gravity_InternalDelegate == null) {
				Gyroscope_CUSTOM_gravity_InternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4890))), typeof(D_64_delegateType));
			}
			Vector3 ret;
			Gyroscope_CUSTOM_gravity_InternalDelegate((int)&ret, idx);
			return ret;
		}

		public static unsafe object Gyroscope_CUSTOM_userAcceleration_Internal(int idx) {
			if (Gyroscope_CUSTOM_userAcceleration_InternalDelegate == null) {
				Gyroscope_CUSTOM_userAcceleration_InternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x4898))), typeof(D_64_delegateType));
			}
			Vector3 ret;
			Gyroscope_CUSTOM_userAcceleration_InternalDelegate((int)&ret, idx);
			return ret;
		}

		public static unsafe object Gyroscope_CUSTOM_attitude_Internal(int idx) {
			if (Gyroscope_CUSTOM_attitude_InternalDelegate == null) {
				Gyroscope_CUSTOM_attitude_InternalDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48A0))), typeof(D_64_delegateType));
			}
			Quaternion ret;
			Gyroscope_CUSTOM_attitude_InternalDelegate((int)&ret, idx);
			return ret;
		}

		public static unsafe object Input_CUSTOM_GetAccelerationEvent(int index) {
			if (Input_CUSTOM_GetAccelerationEventDelegate == null) {
				Input_CUSTOM_GetAccelerationEventDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48A8))), typeof(D_64_delegateType));
			}
			AccelerationEvent ret;
			// index is forwarded without a bounds check here; the AccelerationEvent local is
			// filled through its address.
			Input_CUSTOM_GetAccelerationEventDelegate((int)&ret, index);
			return ret;
		}

		public static unsafe object Input_CUSTOM_GetTouch(int index) {
			if (Input_CUSTOM_GetTouchDelegate == null) {
				Input_CUSTOM_GetTouchDelegate = (D_64_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48B0))), typeof(D_64_delegateType));
			}
			Touch ret;
			// Touch is filled the same way as the acceleration event, by index and result address.
			Input_CUSTOM_GetTouchDelegate((int)&ret, index);
			return ret;
		}

		public static unsafe bool NavMeshAgent_CUSTOM_SetPath(object self, object path) {
			if (NavMeshAgent_CUSTOM_SetPathDelegate == null) {
				NavMeshAgent_CUSTOM_SetPathDelegate = (D_65_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48B8))), typeof(D_65_delegateType));
			}
			// path is converted with ObjectToGCHandle rather than the array helper, and the native
			// bool is returned unchanged.
			return NavMeshAgent_CUSTOM_SetPathDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, GCHandledObjects.ObjectToGCHandle(path));
		}

		public static unsafe bool Texture2D_CUSTOM_LoadImage(object self, object data) {
			if (Texture2D_CUSTOM_LoadImageDelegate == null) {
				Texture2D_CUSTOM_LoadImageDelegate = (D_65_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48C0))), typeof(D_65_delegateType));
			}
			// data goes through ArrayToGCHandle; the method adds no checks of its own and returns
			// the native bool directly.
			return Texture2D_CUSTOM_LoadImageDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, GCHandledObjects.ArrayToGCHandle(data));
		}

		public static unsafe bool NavMeshAgent_CUSTOM_INTERNAL_CALL_Raycast(object self, int targetPosition, int hit) {
			if (NavMeshAgent_CUSTOM_INTERNAL_CALL_RaycastDelegate == null) {
				NavMeshAgent_CUSTOM_INTERNAL_CALL_RaycastDelegate = (D_66_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48C8))), typeof(D_66_delegateType));
			}
			// Only self is translated; targetPosition and hit are forwarded as plain ints without
			// being read in this method.
			return NavMeshAgent_CUSTOM_INTERNAL_CALL_RaycastDelegate((self != null) ? ((UnityEngine.Object)(self)).m_CachedPtr : 0, targetPosition, hit);
		}

		public static unsafe bool NavMesh_CUSTOM_INTERNAL_CALL_FindClosestEdge(int sourcePosition, int hit, int passableMask) {
			if (NavMesh_CUSTOM_INTERNAL_CALL_FindClosestEdgeDelegate == null) {
				NavMesh_CUSTOM_INTERNAL_CALL_FindClosestEdgeDelegate = (D_66_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((long*)((int)funcPointers + 0x48D0))), typeof(D_66_delegateType));
			}
			// The only D_66 call without an object pointer: all three arguments pass straight
			// through and the bool result is returned.
			return NavMesh_CUSTOM_INTERNAL_CALL_FindClosestEdgeDelegate(sourcePosition, hit, passableMask);
		}
	}
}
