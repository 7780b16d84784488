/*
 * Exposes managed wrappers that forward Quaternion, Material, Camera, Transform, physics, cloth,
 * collider, navigation, audio, animation and GameObject calls to native functions. Each native
 * function is read from the funcPointers table the first time its wrapper runs, and the resulting
 * delegate is cached in a static field. There are three call shapes. Struct results such as
 * Vector3, Color, Matrix4x4, Quaternion and Ray are written by native code into a local whose
 * address is passed first. SweepTest gets a bool straight back. Object and array results come back
 * as handles, which WinRTBridge.GCHandledObjects turns into managed objects.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Cached delegates of type D_35_delegateType, all used the same way: three int arguments,
		/// with the first being the address of the caller's result struct and the return value
		/// ignored. Each stays null until its wrapper first runs, and later calls reuse it. The
		/// table slot each one is read from rises by one per field in declaration order, starting
		/// at 1929 for this field and ending at 1970 for the last GameObject field.
		/// </summary>
		static D_35_delegateType Quaternion_CUSTOM_INTERNAL_CALL_LookRotationDelegate;
		static D_35_delegateType Material_CUSTOM_GetColorDelegate;
		static D_35_delegateType Material_CUSTOM_GetMatrixDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_WorldToScreenPointDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_WorldToViewportPointDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_ViewportToWorldPointDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_ScreenToWorldPointDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_ScreenToViewportPointDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_ViewportToScreenPointDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_ViewportPointToRayDelegate;
		static D_35_delegateType Camera_CUSTOM_INTERNAL_CALL_ScreenPointToRayDelegate;
		static D_35_delegateType Transform_CUSTOM_INTERNAL_CALL_TransformDirectionDelegate;
		static D_35_delegateType Transform_CUSTOM_INTERNAL_CALL_InverseTransformDirectionDelegate;
		static D_35_delegateType Transform_CUSTOM_INTERNAL_CALL_TransformPointDelegate;
		static D_35_delegateType Transform_CUSTOM_INTERNAL_CALL_InverseTransformPointDelegate;
		/// <summary>
		/// The only D_36_delegateType field, and the only call in this file whose native result is
		/// used directly as a bool rather than converted from a handle or written through a
		/// pointer.
		/// </summary>
		static D_36_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestDelegate;
		/// <summary>
		/// The only D_37_delegateType field. Its native result is a handle that the wrapper turns
		/// into a managed array with GCHandleToPinnedArrayObject.
		/// </summary>
		static D_37_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestAllDelegate;
		/// <summary>
		/// D_38_delegateType delegates take a single int, which is the native pointer of self, or
		/// the primitive type in the CreatePrimitive case. They return a handle. Depending on the
		/// wrapper, the handle is resolved with GCHandleToObject for single objects or with
		/// GCHandleToPinnedArrayObject for arrays.
		/// </summary>
		static D_38_delegateType Joint_Get_Custom_PropConnectedBodyDelegate;
		static D_38_delegateType MeshCollider_Get_Custom_PropSharedMeshDelegate;
		static D_38_delegateType Cloth_Get_Custom_PropVerticesDelegate;
		static D_38_delegateType Cloth_Get_Custom_PropNormalsDelegate;
		static D_38_delegateType InteractiveCloth_Get_Custom_PropMeshDelegate;
		static D_38_delegateType SkinnedCloth_Get_Custom_PropCoefficientsDelegate;
		static D_38_delegateType TerrainCollider_Get_Custom_PropTerrainDataDelegate;
		static D_38_delegateType EdgeCollider2D_Get_Custom_PropPointsDelegate;
		static D_38_delegateType PolygonCollider2D_Get_Custom_PropPointsDelegate;
		static D_38_delegateType Joint2D_Get_Custom_PropConnectedBodyDelegate;
		static D_38_delegateType OffMeshLink_Get_Custom_PropStartTransformDelegate;
		static D_38_delegateType OffMeshLink_Get_Custom_PropEndTransformDelegate;
		static D_38_delegateType AudioSource_Get_Custom_PropClipDelegate;
		static D_38_delegateType MovieTexture_Get_Custom_PropAudioClipDelegate;
		static D_38_delegateType AnimatorOverrideController_Get_Custom_PropRuntimeAnimatorControllerDelegate;
		static D_38_delegateType AnimatorOverrideController_CUSTOM_GetOriginalClipsDelegate;
		static D_38_delegateType AnimatorOverrideController_CUSTOM_GetOverrideClipsDelegate;
		static D_38_delegateType Animation_Get_Custom_PropClipDelegate;
		static D_38_delegateType GameObject_CUSTOM_CreatePrimitiveDelegate;
		static D_38_delegateType GameObject_Get_Custom_PropTransformDelegate;
		static D_38_delegateType GameObject_Get_Custom_PropRigidbodyDelegate;
		static D_38_delegateType GameObject_Get_Custom_PropRigidbody2DDelegate;
		static D_38_delegateType GameObject_Get_Custom_PropCameraDelegate;
		static D_38_delegateType GameObject_Get_Custom_PropLightDelegate;
		static D_38_delegateType GameObject_Get_Custom_PropAnimationDelegate;

		/// <summary>
		/// Uses slot 1929, and like CreatePrimitive it takes no self object. forward and upwards
		/// are handed to native code unchanged as ints, and the Quaternion it fills in is returned
		/// boxed as object.
		/// </summary>
		public static unsafe object Quaternion_CUSTOM_INTERNAL_CALL_LookRotation(int forward, int upwards)
		{
			// This is a lazy lookup. On first use the delegate is null, so the function pointer is
			// fetched and cached, and later calls skip straight to the invocation. Every other
			// wrapper below repeats this check-then-cache step with its own field and slot.
			if (Quaternion_CUSTOM_INTERNAL_CALL_LookRotationDelegate == null)
			{
				// Reads the 64-bit pointer at byte offset slot × 8 from funcPointers. For slot
				// 1929 that is 1929 × 8 = 15432 bytes past the base. The pointer is then wrapped
				// in a callable delegate of the declared type. If the table entry is wrong for
				// this signature, the call below would invoke the wrong native code.
				Quaternion_CUSTOM_INTERNAL_CALL_LookRotationDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1929 * 8))), typeof(D_35_delegateType)));
			}
			// Left uninitialized on purpose, because native code fills it through the pointer
			// passed next. The return line relies on that write having happened.
			UnityEngine.Quaternion ret;
			// The address of the stack local is cast to int and passed as the first argument, as
			// the out-slot for the result. The remaining arguments follow in the wrapper's own
			// parameter order.
			Quaternion_CUSTOM_INTERNAL_CALL_LookRotationDelegate((int)(&ret), forward, upwards);
			// Returning through object boxes the struct, so callers must unbox to
			// UnityEngine.Quaternion to read it.
			return ret;
		}

		/// <summary>
		/// Reads slot 1930 and fills a UnityEngine.Color for the material given as self. nameID is
		/// forwarded unchanged.
		/// </summary>
		public static unsafe object Material_CUSTOM_GetColor(object self, int nameID)
		{
			if (Material_CUSTOM_GetColorDelegate == null)
			{
				Material_CUSTOM_GetColorDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1930 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Color ret;
			// self must be a UnityEngine.Object, or null. A non-null value is reduced to its
			// m_CachedPtr, so native code receives the engine-side pointer instead of a managed
			// reference, and null becomes zero. Casting anything that is not a UnityEngine.Object
			// throws InvalidCastException before native code is reached. The other wrappers that
			// take self repeat this same conversion.
			Material_CUSTOM_GetColorDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), nameID);
			return ret;
		}

		/// <summary>
		/// Same shape as GetColor, with slot 1931. The result struct is a Matrix4x4, so native code
		/// writes a whole 4×4 matrix into the local whose address is passed.
		/// </summary>
		public static unsafe object Material_CUSTOM_GetMatrix(object self, int nameID)
		{
			if (Material_CUSTOM_GetMatrixDelegate == null)
			{
				Material_CUSTOM_GetMatrixDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1931 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Matrix4x4 ret;
			Material_CUSTOM_GetMatrixDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), nameID);
			return ret;
		}

		/// <summary>
		/// The first of six Camera point conversions, which use slots 1932 to 1937. Each passes the
		/// camera's native pointer and position as the second and third arguments, and gets back a
		/// Vector3 that native code writes into ret.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_WorldToScreenPoint(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_WorldToScreenPointDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_WorldToScreenPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1932 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Camera_CUSTOM_INTERNAL_CALL_WorldToScreenPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1933. Same pattern as WorldToScreenPoint, differing only in which native function
		/// the table slot supplies.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_WorldToViewportPoint(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_WorldToViewportPointDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_WorldToViewportPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1933 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Camera_CUSTOM_INTERNAL_CALL_WorldToViewportPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1934. Uses the same Vector3 out-pointer pattern as the camera methods around it.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_ViewportToWorldPoint(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_ViewportToWorldPointDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_ViewportToWorldPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1934 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Camera_CUSTOM_INTERNAL_CALL_ViewportToWorldPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1935. Behaves identically to the other camera point conversions apart from the
		/// native target.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_ScreenToWorldPoint(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_ScreenToWorldPointDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_ScreenToWorldPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1935 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Camera_CUSTOM_INTERNAL_CALL_ScreenToWorldPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1936. Also a Vector3 result written through the out pointer.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_ScreenToViewportPoint(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_ScreenToViewportPointDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_ScreenToViewportPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1936 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Camera_CUSTOM_INTERNAL_CALL_ScreenToViewportPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1937, the last Camera wrapper that produces a Vector3.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_ViewportToScreenPoint(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_ViewportToScreenPointDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_ViewportToScreenPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1937 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Camera_CUSTOM_INTERNAL_CALL_ViewportToScreenPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1938. Unlike the point conversions, the struct filled in here is a UnityEngine.Ray,
		/// so the result's size and layout come from Ray.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_ViewportPointToRay(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_ViewportPointToRayDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_ViewportPointToRayDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1938 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Ray ret;
			Camera_CUSTOM_INTERNAL_CALL_ViewportPointToRayDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1939. Also fills a Ray, from the camera pointer and position.
		/// </summary>
		public static unsafe object Camera_CUSTOM_INTERNAL_CALL_ScreenPointToRay(object self, int position)
		{
			if (Camera_CUSTOM_INTERNAL_CALL_ScreenPointToRayDelegate == null)
			{
				Camera_CUSTOM_INTERNAL_CALL_ScreenPointToRayDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1939 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Ray ret;
			Camera_CUSTOM_INTERNAL_CALL_ScreenPointToRayDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// The first of four Transform wrappers, on slots 1940 to 1943. Each forwards the
		/// transform's native pointer plus one int argument and returns a boxed Vector3 written by
		/// native code.
		/// </summary>
		public static unsafe object Transform_CUSTOM_INTERNAL_CALL_TransformDirection(object self, int direction)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_TransformDirectionDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_TransformDirectionDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1940 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Transform_CUSTOM_INTERNAL_CALL_TransformDirectionDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), direction);
			return ret;
		}

		/// <summary>
		/// Slot 1941. Same call shape as TransformDirection.
		/// </summary>
		public static unsafe object Transform_CUSTOM_INTERNAL_CALL_InverseTransformDirection(object self, int direction)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_InverseTransformDirectionDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_InverseTransformDirectionDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1941 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Transform_CUSTOM_INTERNAL_CALL_InverseTransformDirectionDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), direction);
			return ret;
		}

		/// <summary>
		/// Slot 1942. Its int argument is named position rather than direction, but it is forwarded
		/// exactly the same way.
		/// </summary>
		public static unsafe object Transform_CUSTOM_INTERNAL_CALL_TransformPoint(object self, int position)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_TransformPointDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_TransformPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1942 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Transform_CUSTOM_INTERNAL_CALL_TransformPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1943, the last wrapper that uses the struct out-pointer pattern.
		/// </summary>
		public static unsafe object Transform_CUSTOM_INTERNAL_CALL_InverseTransformPoint(object self, int position)
		{
			if (Transform_CUSTOM_INTERNAL_CALL_InverseTransformPointDelegate == null)
			{
				Transform_CUSTOM_INTERNAL_CALL_InverseTransformPointDelegate = (D_35_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1943 * 8))), typeof(D_35_delegateType)));
			}
			UnityEngine.Vector3 ret;
			Transform_CUSTOM_INTERNAL_CALL_InverseTransformPointDelegate((int)(&ret), (self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), position);
			return ret;
		}

		/// <summary>
		/// Slot 1944. There is no local result struct here. direction, hitInfo and distance go
		/// straight to native code, and its bool reply is returned unboxed.
		/// </summary>
		public static unsafe bool Rigidbody_CUSTOM_INTERNAL_CALL_SweepTest(object self, int direction, int hitInfo, float distance)
		{
			if (Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestDelegate == null)
			{
				Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestDelegate = (D_36_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1944 * 8))), typeof(D_36_delegateType)));
			}
			// The bool comes directly from the delegate's return value. Any data native code
			// produces behind hitInfo is not read or copied by this method.
			bool ret = Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), direction, hitInfo, distance);
			return ret;
		}

		/// <summary>
		/// Slot 1945. It takes the rigidbody, direction and distance and returns an array object,
		/// not a struct.
		/// </summary>
		public static unsafe object Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestAll(object self, int direction, float distance)
		{
			if (Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestAllDelegate == null)
			{
				Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestAllDelegate = (D_37_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1945 * 8))), typeof(D_37_delegateType)));
			}
			// The native return value is a handle, not an array. GCHandleToPinnedArrayObject
			// converts it into the managed array that is returned as object.
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Rigidbody_CUSTOM_INTERNAL_CALL_SweepTestAllDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero), direction, distance));
			return ret;
		}

		/// <summary>
		/// Slot 1946. This is the first of the single-argument getters built on D_38_delegateType:
		/// it passes the native pointer of self and converts the returned handle into a managed
		/// object.
		/// </summary>
		public static unsafe object Joint_Get_Custom_PropConnectedBody(object self)
		{
			if (Joint_Get_Custom_PropConnectedBodyDelegate == null)
			{
				Joint_Get_Custom_PropConnectedBodyDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1946 * 8))), typeof(D_38_delegateType)));
			}
			// GCHandleToObject resolves the returned handle into the managed object that callers
			// receive.
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(Joint_Get_Custom_PropConnectedBodyDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1947. Like the Joint getter, it resolves a single object from the returned handle.
		/// </summary>
		public static unsafe object MeshCollider_Get_Custom_PropSharedMesh(object self)
		{
			if (MeshCollider_Get_Custom_PropSharedMeshDelegate == null)
			{
				MeshCollider_Get_Custom_PropSharedMeshDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1947 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(MeshCollider_Get_Custom_PropSharedMeshDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1948. This getter returns an array, so its handle goes through
		/// GCHandleToPinnedArrayObject rather than GCHandleToObject.
		/// </summary>
		public static unsafe object Cloth_Get_Custom_PropVertices(object self)
		{
			if (Cloth_Get_Custom_PropVerticesDelegate == null)
			{
				Cloth_Get_Custom_PropVerticesDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1948 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Cloth_Get_Custom_PropVerticesDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1949. Also converted with the pinned-array helper, like Cloth vertices.
		/// </summary>
		public static unsafe object Cloth_Get_Custom_PropNormals(object self)
		{
			if (Cloth_Get_Custom_PropNormalsDelegate == null)
			{
				Cloth_Get_Custom_PropNormalsDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1949 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(Cloth_Get_Custom_PropNormalsDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1950. This is a single-object getter that uses GCHandleToObject.
		/// </summary>
		public static unsafe object InteractiveCloth_Get_Custom_PropMesh(object self)
		{
			if (InteractiveCloth_Get_Custom_PropMeshDelegate == null)
			{
				InteractiveCloth_Get_Custom_PropMeshDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1950 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(InteractiveCloth_Get_Custom_PropMeshDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1951. The result is converted as an array.
		/// </summary>
		public static unsafe object SkinnedCloth_Get_Custom_PropCoefficients(object self)
		{
			if (SkinnedCloth_Get_Custom_PropCoefficientsDelegate == null)
			{
				SkinnedCloth_Get_Custom_PropCoefficientsDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1951 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(SkinnedCloth_Get_Custom_PropCoefficientsDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1952. Resolves one object from the handle.
		/// </summary>
		public static unsafe object TerrainCollider_Get_Custom_PropTerrainData(object self)
		{
			if (TerrainCollider_Get_Custom_PropTerrainDataDelegate == null)
			{
				TerrainCollider_Get_Custom_PropTerrainDataDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1952 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(TerrainCollider_Get_Custom_PropTerrainDataDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1953. The points come back as an array through GCHandleToPinnedArrayObject.
		/// </summary>
		public static unsafe object EdgeCollider2D_Get_Custom_PropPoints(object self)
		{
			if (EdgeCollider2D_Get_Custom_PropPointsDelegate == null)
			{
				EdgeCollider2D_Get_Custom_PropPointsDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1953 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(EdgeCollider2D_Get_Custom_PropPointsDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1954. Uses the same array conversion as the EdgeCollider2D points getter.
		/// </summary>
		public static unsafe object PolygonCollider2D_Get_Custom_PropPoints(object self)
		{
			if (PolygonCollider2D_Get_Custom_PropPointsDelegate == null)
			{
				PolygonCollider2D_Get_Custom_PropPointsDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1954 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(PolygonCollider2D_Get_Custom_PropPointsDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1955. This is the 2D counterpart of the Joint getter and also resolves a single
		/// object.
		/// </summary>
		public static unsafe object Joint2D_Get_Custom_PropConnectedBody(object self)
		{
			if (Joint2D_Get_Custom_PropConnectedBodyDelegate == null)
			{
				Joint2D_Get_Custom_PropConnectedBodyDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1955 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(Joint2D_Get_Custom_PropConnectedBodyDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1956. Single-object getter.
		/// </summary>
		public static unsafe object OffMeshLink_Get_Custom_PropStartTransform(object self)
		{
			if (OffMeshLink_Get_Custom_PropStartTransformDelegate == null)
			{
				OffMeshLink_Get_Custom_PropStartTransformDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1956 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(OffMeshLink_Get_Custom_PropStartTransformDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1957. Same shape as StartTransform, with the next table slot.
		/// </summary>
		public static unsafe object OffMeshLink_Get_Custom_PropEndTransform(object self)
		{
			if (OffMeshLink_Get_Custom_PropEndTransformDelegate == null)
			{
				OffMeshLink_Get_Custom_PropEndTransformDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1957 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(OffMeshLink_Get_Custom_PropEndTransformDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1958. Single-object getter.
		/// </summary>
		public static unsafe object AudioSource_Get_Custom_PropClip(object self)
		{
			if (AudioSource_Get_Custom_PropClipDelegate == null)
			{
				AudioSource_Get_Custom_PropClipDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1958 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(AudioSource_Get_Custom_PropClipDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1959. Single-object getter.
		/// </summary>
		public static unsafe object MovieTexture_Get_Custom_PropAudioClip(object self)
		{
			if (MovieTexture_Get_Custom_PropAudioClipDelegate == null)
			{
				MovieTexture_Get_Custom_PropAudioClipDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1959 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(MovieTexture_Get_Custom_PropAudioClipDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1960. Single-object getter.
		/// </summary>
		public static unsafe object AnimatorOverrideController_Get_Custom_PropRuntimeAnimatorController(object self)
		{
			if (AnimatorOverrideController_Get_Custom_PropRuntimeAnimatorControllerDelegate == null)
			{
				AnimatorOverrideController_Get_Custom_PropRuntimeAnimatorControllerDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1960 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(AnimatorOverrideController_Get_Custom_PropRuntimeAnimatorControllerDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1961. The clips come back as an array through the pinned-array helper.
		/// </summary>
		public static unsafe object AnimatorOverrideController_CUSTOM_GetOriginalClips(object self)
		{
			if (AnimatorOverrideController_CUSTOM_GetOriginalClipsDelegate == null)
			{
				AnimatorOverrideController_CUSTOM_GetOriginalClipsDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1961 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(AnimatorOverrideController_CUSTOM_GetOriginalClipsDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1962. It is converted the same way as GetOriginalClips.
		/// </summary>
		public static unsafe object AnimatorOverrideController_CUSTOM_GetOverrideClips(object self)
		{
			if (AnimatorOverrideController_CUSTOM_GetOverrideClipsDelegate == null)
			{
				AnimatorOverrideController_CUSTOM_GetOverrideClipsDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1962 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToPinnedArrayObject(AnimatorOverrideController_CUSTOM_GetOverrideClipsDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1963. Single-object getter.
		/// </summary>
		public static unsafe object Animation_Get_Custom_PropClip(object self)
		{
			if (Animation_Get_Custom_PropClipDelegate == null)
			{
				Animation_Get_Custom_PropClipDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1963 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(Animation_Get_Custom_PropClipDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1964. It takes no self, and type is passed as the delegate's only argument, with no
		/// conversion to a native pointer.
		/// </summary>
		public static unsafe object GameObject_CUSTOM_CreatePrimitive(int type)
		{
			if (GameObject_CUSTOM_CreatePrimitiveDelegate == null)
			{
				GameObject_CUSTOM_CreatePrimitiveDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1964 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_CUSTOM_CreatePrimitiveDelegate(type));
			return ret;
		}

		/// <summary>
		/// Slot 1965. The first of six GameObject getters, on slots 1965 to 1970. Each passes the
		/// game object's native pointer and resolves the returned handle with GCHandleToObject.
		/// </summary>
		public static unsafe object GameObject_Get_Custom_PropTransform(object self)
		{
			if (GameObject_Get_Custom_PropTransformDelegate == null)
			{
				GameObject_Get_Custom_PropTransformDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1965 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_Get_Custom_PropTransformDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1966. Same GameObject getter pattern.
		/// </summary>
		public static unsafe object GameObject_Get_Custom_PropRigidbody(object self)
		{
			if (GameObject_Get_Custom_PropRigidbodyDelegate == null)
			{
				GameObject_Get_Custom_PropRigidbodyDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1966 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_Get_Custom_PropRigidbodyDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1967. Same GameObject getter pattern.
		/// </summary>
		public static unsafe object GameObject_Get_Custom_PropRigidbody2D(object self)
		{
			if (GameObject_Get_Custom_PropRigidbody2DDelegate == null)
			{
				GameObject_Get_Custom_PropRigidbody2DDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1967 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_Get_Custom_PropRigidbody2DDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1968. Same GameObject getter pattern.
		/// </summary>
		public static unsafe object GameObject_Get_Custom_PropCamera(object self)
		{
			if (GameObject_Get_Custom_PropCameraDelegate == null)
			{
				GameObject_Get_Custom_PropCameraDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1968 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_Get_Custom_PropCameraDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1969. Same GameObject getter pattern.
		/// </summary>
		public static unsafe object GameObject_Get_Custom_PropLight(object self)
		{
			if (GameObject_Get_Custom_PropLightDelegate == null)
			{
				GameObject_Get_Custom_PropLightDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1969 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_Get_Custom_PropLightDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

		/// <summary>
		/// Slot 1970, the highest slot in this file and the last GameObject getter.
		/// </summary>
		public static unsafe object GameObject_Get_Custom_PropAnimation(object self)
		{
			if (GameObject_Get_Custom_PropAnimationDelegate == null)
			{
				GameObject_Get_Custom_PropAnimationDelegate = (D_38_delegateType)(Marshal.GetDelegateForFunctionPointer(new IntPtr(*(Int64*)((Byte*)(void*)funcPointers + (1970 * 8))), typeof(D_38_delegateType)));
			}
			object ret = WinRTBridge.GCHandledObjects.GCHandleToObject(GameObject_Get_Custom_PropAnimationDelegate((self!=null ? ((UnityEngine.Object)self).m_CachedPtr : (int)IntPtr.Zero)));
			return ret;
		}

	}
}
