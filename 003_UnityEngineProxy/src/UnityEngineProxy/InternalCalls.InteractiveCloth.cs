/*
 * Passes float values for physics, cloth, joint and 2D physics objects, plus one 2D torque value,
 * to unmanaged functions reached through entries of the shared funcPointers table. Every public
 * method takes the same two steps. On its first call it turns its table entry into a
 * D_28_delegateType delegate and stores it in its own static field. It then calls that delegate
 * with the object's m_CachedPtr and the float. The slots run contiguously from 1244 to 1288, one
 * per method in declaration order, so funcPointers must be filled before any of these methods
 * first runs, and no value is checked or converted on the managed side.
 */
using System.Runtime.InteropServices;

namespace UnityEngineProxy
{
	public static partial class InternalCalls
	{
		/// <summary>
		/// Each public method below has one cache field of its own. All share one delegate type
		/// because every target takes an object handle and a single float. A field stays null until
		/// its method first runs and nothing here clears it later, so each table slot is read at
		/// most once in normal use.
		/// </summary>
		static D_28_delegateType ConfigurableJoint_Set_Custom_PropProjectionAngleDelegate;
		static D_28_delegateType SphereCollider_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType CapsuleCollider_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType CapsuleCollider_Set_Custom_PropHeightDelegate;
		static D_28_delegateType RaycastCollider_Set_Custom_PropLengthDelegate;
		static D_28_delegateType WheelCollider_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType WheelCollider_Set_Custom_PropSuspensionDistanceDelegate;
		static D_28_delegateType WheelCollider_Set_Custom_PropMassDelegate;
		static D_28_delegateType WheelCollider_Set_Custom_PropMotorTorqueDelegate;
		static D_28_delegateType WheelCollider_Set_Custom_PropBrakeTorqueDelegate;
		static D_28_delegateType WheelCollider_Set_Custom_PropSteerAngleDelegate;
		static D_28_delegateType PhysicMaterial_Set_Custom_PropDynamicFrictionDelegate;
		static D_28_delegateType PhysicMaterial_Set_Custom_PropStaticFrictionDelegate;
		static D_28_delegateType PhysicMaterial_Set_Custom_PropBouncinessDelegate;
		static D_28_delegateType PhysicMaterial_Set_Custom_PropDynamicFriction2Delegate;
		static D_28_delegateType PhysicMaterial_Set_Custom_PropStaticFriction2Delegate;
		static D_28_delegateType CharacterController_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType CharacterController_Set_Custom_PropHeightDelegate;
		static D_28_delegateType CharacterController_Set_Custom_PropSlopeLimitDelegate;
		static D_28_delegateType CharacterController_Set_Custom_PropStepOffsetDelegate;
		static D_28_delegateType Cloth_Set_Custom_PropBendingStiffnessDelegate;
		static D_28_delegateType Cloth_Set_Custom_PropStretchingStiffnessDelegate;
		static D_28_delegateType Cloth_Set_Custom_PropDampingDelegate;
		static D_28_delegateType Cloth_Set_Custom_PropThicknessDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropFrictionDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropDensityDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropPressureDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropCollisionResponseDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropTearFactorDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropAttachmentTearFactorDelegate;
		static D_28_delegateType InteractiveCloth_Set_Custom_PropAttachmentResponseDelegate;
		static D_28_delegateType SkinnedCloth_Set_Custom_PropWorldVelocityScaleDelegate;
		static D_28_delegateType SkinnedCloth_Set_Custom_PropWorldAccelerationScaleDelegate;
		static D_28_delegateType Rigidbody2D_Set_Custom_PropAngularVelocityDelegate;
		static D_28_delegateType Rigidbody2D_Set_Custom_PropDragDelegate;
		static D_28_delegateType Rigidbody2D_Set_Custom_PropAngularDragDelegate;
		static D_28_delegateType Rigidbody2D_Set_Custom_PropGravityScaleDelegate;
		static D_28_delegateType Rigidbody2D_Set_Custom_PropMassDelegate;
		/// <summary>
		/// Breaks the Set_Custom_Prop naming of its neighbours, but uses the same delegate type and
		/// the same lazy cache rule. Its slot is 1282.
		/// </summary>
		static D_28_delegateType Rigidbody2D_CUSTOM_AddTorqueDelegate;
		static D_28_delegateType CircleCollider2D_Set_Custom_PropRadiusDelegate;
		static D_28_delegateType SpringJoint2D_Set_Custom_PropDistanceDelegate;
		static D_28_delegateType SpringJoint2D_Set_Custom_PropDampingRatioDelegate;
		static D_28_delegateType SpringJoint2D_Set_Custom_PropFrequencyDelegate;
		static D_28_delegateType DistanceJoint2D_Set_Custom_PropDistanceDelegate;
		static D_28_delegateType SliderJoint2D_Set_Custom_PropAngleDelegate;
		
		/// <summary>
		/// First of the contiguous run, reading slot 1244. Each later method reads 1244 plus its
		/// position in the run; for example, RaycastCollider_Set_Custom_PropLength is fifth
		/// (position 4) and reads 1248.
		/// </summary>
		public static unsafe void ConfigurableJoint_Set_Custom_PropProjectionAngle(object self, float paramValue)
		{
			// The null test makes resolution lazy, so a method that is never called never reads
			// its table slot.
			if (ConfigurableJoint_Set_Custom_PropProjectionAngleDelegate == null)
			{
				// Marshal.GetDelegateForFunctionPointer wraps the raw address in a callable
				// D_28_delegateType delegate. It does not check that the unmanaged function's
				// signature matches that delegate.
				ConfigurableJoint_Set_Custom_PropProjectionAngleDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1244]), typeof(D_28_delegateType));
			}
			
			// A null self sends zero in place of a handle. Any other self is cast to
			// UnityEngine.Object, so an object of an unrelated type throws InvalidCastException
			// before the unmanaged call is made.
			ConfigurableJoint_Set_Custom_PropProjectionAngleDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Same two steps with slot 1245, one past the projection-angle setter. The radius float is
		/// forwarded unchanged, so negative or NaN values reach the unmanaged side as given.
		/// </summary>
		public static unsafe void SphereCollider_Set_Custom_PropRadius(object self, float paramValue)
		{
			if (SphereCollider_Set_Custom_PropRadiusDelegate == null)
			{
				// Later calls reuse the stored delegate, so the table read and the marshalling
				// setup are paid only on the first radius assignment.
				SphereCollider_Set_Custom_PropRadiusDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1245]), typeof(D_28_delegateType));
			}
			
			SphereCollider_Set_Custom_PropRadiusDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Shares the capsule type's two setters with the next method but resolves its own slot,
		/// 1246, so each capsule setter caches independently of the other.
		/// </summary>
		public static unsafe void CapsuleCollider_Set_Custom_PropRadius(object self, float paramValue)
		{
			if (CapsuleCollider_Set_Custom_PropRadiusDelegate == null)
			{
				CapsuleCollider_Set_Custom_PropRadiusDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1246]), typeof(D_28_delegateType));
			}
			
			// The handle comes from m_CachedPtr at call time and is never cached, so a different
			// object may be passed on every call with the same delegate.
			CapsuleCollider_Set_Custom_PropRadiusDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1247. Resolving the radius setter earlier does not resolve this one; each field
		/// fills only through its own method.
		/// </summary>
		public static unsafe void CapsuleCollider_Set_Custom_PropHeight(object self, float paramValue)
		{
			if (CapsuleCollider_Set_Custom_PropHeightDelegate == null)
			{
				CapsuleCollider_Set_Custom_PropHeightDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1247]), typeof(D_28_delegateType));
			}
			
			CapsuleCollider_Set_Custom_PropHeightDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1248, the fifth entry of the run. The float is the length value, passed with no
		/// range check.
		/// </summary>
		public static unsafe void RaycastCollider_Set_Custom_PropLength(object self, float paramValue)
		{
			if (RaycastCollider_Set_Custom_PropLengthDelegate == null)
			{
				RaycastCollider_Set_Custom_PropLengthDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1248]), typeof(D_28_delegateType));
			}
			
			// Unlike the delegate, the handle is read fresh on every call, so whatever m_CachedPtr
			// holds at that moment is what gets sent.
			RaycastCollider_Set_Custom_PropLengthDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of six wheel setters, occupying slots 1249 through 1254 in a row. Radius takes
		/// 1249.
		/// </summary>
		public static unsafe void WheelCollider_Set_Custom_PropRadius(object self, float paramValue)
		{
			if (WheelCollider_Set_Custom_PropRadiusDelegate == null)
			{
				WheelCollider_Set_Custom_PropRadiusDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1249]), typeof(D_28_delegateType));
			}
			
			// Passing null self here still invokes the unmanaged function, with a zero handle; the
			// method does not return early.
			WheelCollider_Set_Custom_PropRadiusDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1250. The suspension distance float goes straight through, with no clamping in this
		/// method.
		/// </summary>
		public static unsafe void WheelCollider_Set_Custom_PropSuspensionDistance(object self, float paramValue)
		{
			if (WheelCollider_Set_Custom_PropSuspensionDistanceDelegate == null)
			{
				WheelCollider_Set_Custom_PropSuspensionDistanceDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1250]), typeof(D_28_delegateType));
			}
			
			WheelCollider_Set_Custom_PropSuspensionDistanceDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1251. Like every method here it returns void, so this code reads no success or
		/// failure result back from the unmanaged side.
		/// </summary>
		public static unsafe void WheelCollider_Set_Custom_PropMass(object self, float paramValue)
		{
			if (WheelCollider_Set_Custom_PropMassDelegate == null)
			{
				WheelCollider_Set_Custom_PropMassDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1251]), typeof(D_28_delegateType));
			}
			
			WheelCollider_Set_Custom_PropMassDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1252. The motor torque value is forwarded unchanged, so its sign reaches the
		/// unmanaged side exactly as the caller passes it.
		/// </summary>
		public static unsafe void WheelCollider_Set_Custom_PropMotorTorque(object self, float paramValue)
		{
			if (WheelCollider_Set_Custom_PropMotorTorqueDelegate == null)
			{
				WheelCollider_Set_Custom_PropMotorTorqueDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1252]), typeof(D_28_delegateType));
			}
			
			WheelCollider_Set_Custom_PropMotorTorqueDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1253. Brake torque uses the same delegate type as motor torque, but the two are
		/// cached in separate fields.
		/// </summary>
		public static unsafe void WheelCollider_Set_Custom_PropBrakeTorque(object self, float paramValue)
		{
			if (WheelCollider_Set_Custom_PropBrakeTorqueDelegate == null)
			{
				WheelCollider_Set_Custom_PropBrakeTorqueDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1253]), typeof(D_28_delegateType));
			}
			
			WheelCollider_Set_Custom_PropBrakeTorqueDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1254, the last wheel entry. The steer angle is sent in whatever unit the caller
		/// uses; this method does no conversion.
		/// </summary>
		public static unsafe void WheelCollider_Set_Custom_PropSteerAngle(object self, float paramValue)
		{
			if (WheelCollider_Set_Custom_PropSteerAngleDelegate == null)
			{
				WheelCollider_Set_Custom_PropSteerAngleDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1254]), typeof(D_28_delegateType));
			}
			
			WheelCollider_Set_Custom_PropSteerAngleDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of five material setters, occupying slots 1255 through 1259. Dynamic friction
		/// takes 1255.
		/// </summary>
		public static unsafe void PhysicMaterial_Set_Custom_PropDynamicFriction(object self, float paramValue)
		{
			if (PhysicMaterial_Set_Custom_PropDynamicFrictionDelegate == null)
			{
				PhysicMaterial_Set_Custom_PropDynamicFrictionDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1255]), typeof(D_28_delegateType));
			}
			
			// self is typed object rather than a concrete class, so the compiler accepts any
			// argument, and only the cast at run time enforces the UnityEngine.Object requirement.
			PhysicMaterial_Set_Custom_PropDynamicFrictionDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1256. Static friction is stored apart from dynamic friction, and setting one does
		/// not resolve or touch the other's delegate.
		/// </summary>
		public static unsafe void PhysicMaterial_Set_Custom_PropStaticFriction(object self, float paramValue)
		{
			if (PhysicMaterial_Set_Custom_PropStaticFrictionDelegate == null)
			{
				PhysicMaterial_Set_Custom_PropStaticFrictionDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1256]), typeof(D_28_delegateType));
			}
			
			PhysicMaterial_Set_Custom_PropStaticFrictionDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1257. The bounciness float is forwarded unchanged.
		/// </summary>
		public static unsafe void PhysicMaterial_Set_Custom_PropBounciness(object self, float paramValue)
		{
			if (PhysicMaterial_Set_Custom_PropBouncinessDelegate == null)
			{
				PhysicMaterial_Set_Custom_PropBouncinessDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1257]), typeof(D_28_delegateType));
			}
			
			PhysicMaterial_Set_Custom_PropBouncinessDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1258. A separate function from the unsuffixed dynamic friction setter at 1255, with
		/// its own cache field.
		/// </summary>
		public static unsafe void PhysicMaterial_Set_Custom_PropDynamicFriction2(object self, float paramValue)
		{
			if (PhysicMaterial_Set_Custom_PropDynamicFriction2Delegate == null)
			{
				PhysicMaterial_Set_Custom_PropDynamicFriction2Delegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1258]), typeof(D_28_delegateType));
			}
			
			PhysicMaterial_Set_Custom_PropDynamicFriction2Delegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1259, closing the material group. Paired with 1256 the way 1258 is paired with
		/// 1255.
		/// </summary>
		public static unsafe void PhysicMaterial_Set_Custom_PropStaticFriction2(object self, float paramValue)
		{
			if (PhysicMaterial_Set_Custom_PropStaticFriction2Delegate == null)
			{
				PhysicMaterial_Set_Custom_PropStaticFriction2Delegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1259]), typeof(D_28_delegateType));
			}
			
			PhysicMaterial_Set_Custom_PropStaticFriction2Delegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of four controller setters, occupying slots 1260 through 1263. Radius takes
		/// 1260.
		/// </summary>
		public static unsafe void CharacterController_Set_Custom_PropRadius(object self, float paramValue)
		{
			if (CharacterController_Set_Custom_PropRadiusDelegate == null)
			{
				CharacterController_Set_Custom_PropRadiusDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1260]), typeof(D_28_delegateType));
			}
			
			// The conditional picks zero or m_CachedPtr before the delegate runs, so the null
			// check never dereferences self.
			CharacterController_Set_Custom_PropRadiusDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1261. Radius and height resolve separately, so calling only this method leaves the
		/// radius field null.
		/// </summary>
		public static unsafe void CharacterController_Set_Custom_PropHeight(object self, float paramValue)
		{
			if (CharacterController_Set_Custom_PropHeightDelegate == null)
			{
				CharacterController_Set_Custom_PropHeightDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1261]), typeof(D_28_delegateType));
			}
			
			CharacterController_Set_Custom_PropHeightDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1262. The slope limit float is forwarded as given, with no degree or radian
		/// conversion here.
		/// </summary>
		public static unsafe void CharacterController_Set_Custom_PropSlopeLimit(object self, float paramValue)
		{
			if (CharacterController_Set_Custom_PropSlopeLimitDelegate == null)
			{
				CharacterController_Set_Custom_PropSlopeLimitDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1262]), typeof(D_28_delegateType));
			}
			
			CharacterController_Set_Custom_PropSlopeLimitDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1263, the last controller entry. The step offset value is not compared with height
		/// or radius in this method.
		/// </summary>
		public static unsafe void CharacterController_Set_Custom_PropStepOffset(object self, float paramValue)
		{
			if (CharacterController_Set_Custom_PropStepOffsetDelegate == null)
			{
				CharacterController_Set_Custom_PropStepOffsetDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1263]), typeof(D_28_delegateType));
			}
			
			CharacterController_Set_Custom_PropStepOffsetDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of four cloth setters, occupying slots 1264 through 1267. Bending stiffness
		/// takes 1264.
		/// </summary>
		public static unsafe void Cloth_Set_Custom_PropBendingStiffness(object self, float paramValue)
		{
			if (Cloth_Set_Custom_PropBendingStiffnessDelegate == null)
			{
				Cloth_Set_Custom_PropBendingStiffnessDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1264]), typeof(D_28_delegateType));
			}
			
			// The delegate receives exactly two arguments, the handle and the float, in that
			// order; swapping them would not compile, because they have different types.
			Cloth_Set_Custom_PropBendingStiffnessDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1265. Stretching stiffness is sent unchanged, with no range check.
		/// </summary>
		public static unsafe void Cloth_Set_Custom_PropStretchingStiffness(object self, float paramValue)
		{
			if (Cloth_Set_Custom_PropStretchingStiffnessDelegate == null)
			{
				Cloth_Set_Custom_PropStretchingStiffnessDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1265]), typeof(D_28_delegateType));
			}
			
			Cloth_Set_Custom_PropStretchingStiffnessDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1266. Damping has its own cache field, kept apart from the spring damping ratio
		/// setter at slot 1285.
		/// </summary>
		public static unsafe void Cloth_Set_Custom_PropDamping(object self, float paramValue)
		{
			if (Cloth_Set_Custom_PropDampingDelegate == null)
			{
				Cloth_Set_Custom_PropDampingDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1266]), typeof(D_28_delegateType));
			}
			
			Cloth_Set_Custom_PropDampingDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1267, the last of the plain cloth group. The thickness float goes straight to the
		/// unmanaged call.
		/// </summary>
		public static unsafe void Cloth_Set_Custom_PropThickness(object self, float paramValue)
		{
			if (Cloth_Set_Custom_PropThicknessDelegate == null)
			{
				Cloth_Set_Custom_PropThicknessDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1267]), typeof(D_28_delegateType));
			}
			
			Cloth_Set_Custom_PropThicknessDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of seven interactive cloth setters, occupying slots 1268 through 1274.
		/// Friction takes 1268.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropFriction(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropFrictionDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropFrictionDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1268]), typeof(D_28_delegateType));
			}
			
			// Because the class is static and every field is static, this delegate is shared by
			// all callers and all objects, and only the handle argument tells objects apart.
			InteractiveCloth_Set_Custom_PropFrictionDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1269. The density value is forwarded unchanged.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropDensity(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropDensityDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropDensityDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1269]), typeof(D_28_delegateType));
			}
			
			InteractiveCloth_Set_Custom_PropDensityDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1270. The pressure value passes through with no check on its sign.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropPressure(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropPressureDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropPressureDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1270]), typeof(D_28_delegateType));
			}
			
			InteractiveCloth_Set_Custom_PropPressureDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1271. Collision response is resolved and cached apart from the attachment response
		/// setter at 1274.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropCollisionResponse(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropCollisionResponseDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropCollisionResponseDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1271]), typeof(D_28_delegateType));
			}
			
			InteractiveCloth_Set_Custom_PropCollisionResponseDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1272. The tear factor float is not validated before the call.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropTearFactor(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropTearFactorDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropTearFactorDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1272]), typeof(D_28_delegateType));
			}
			
			InteractiveCloth_Set_Custom_PropTearFactorDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1273. Attachment tear factor sits next to the tear factor slot but resolves through
		/// its own field.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropAttachmentTearFactor(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropAttachmentTearFactorDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropAttachmentTearFactorDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1273]), typeof(D_28_delegateType));
			}
			
			InteractiveCloth_Set_Custom_PropAttachmentTearFactorDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1274, closing the interactive cloth group.
		/// </summary>
		public static unsafe void InteractiveCloth_Set_Custom_PropAttachmentResponse(object self, float paramValue)
		{
			if (InteractiveCloth_Set_Custom_PropAttachmentResponseDelegate == null)
			{
				InteractiveCloth_Set_Custom_PropAttachmentResponseDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1274]), typeof(D_28_delegateType));
			}
			
			InteractiveCloth_Set_Custom_PropAttachmentResponseDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Two skinned cloth setters follow, in slots 1275 and 1276. World velocity scale takes
		/// 1275.
		/// </summary>
		public static unsafe void SkinnedCloth_Set_Custom_PropWorldVelocityScale(object self, float paramValue)
		{
			if (SkinnedCloth_Set_Custom_PropWorldVelocityScaleDelegate == null)
			{
				SkinnedCloth_Set_Custom_PropWorldVelocityScaleDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1275]), typeof(D_28_delegateType));
			}
			
			SkinnedCloth_Set_Custom_PropWorldVelocityScaleDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1276. The acceleration scale is cached separately from the velocity scale just
		/// above.
		/// </summary>
		public static unsafe void SkinnedCloth_Set_Custom_PropWorldAccelerationScale(object self, float paramValue)
		{
			if (SkinnedCloth_Set_Custom_PropWorldAccelerationScaleDelegate == null)
			{
				SkinnedCloth_Set_Custom_PropWorldAccelerationScaleDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1276]), typeof(D_28_delegateType));
			}
			
			SkinnedCloth_Set_Custom_PropWorldAccelerationScaleDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of five rigidbody property setters, occupying slots 1277 through 1281, before
		/// the torque method at 1282. Angular velocity takes 1277.
		/// </summary>
		public static unsafe void Rigidbody2D_Set_Custom_PropAngularVelocity(object self, float paramValue)
		{
			if (Rigidbody2D_Set_Custom_PropAngularVelocityDelegate == null)
			{
				Rigidbody2D_Set_Custom_PropAngularVelocityDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1277]), typeof(D_28_delegateType));
			}
			
			// The value is written through the unmanaged function immediately, on the caller's
			// thread, with no buffering in this method.
			Rigidbody2D_Set_Custom_PropAngularVelocityDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1278. Linear drag has a separate function from angular drag at 1279.
		/// </summary>
		public static unsafe void Rigidbody2D_Set_Custom_PropDrag(object self, float paramValue)
		{
			if (Rigidbody2D_Set_Custom_PropDragDelegate == null)
			{
				Rigidbody2D_Set_Custom_PropDragDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1278]), typeof(D_28_delegateType));
			}
			
			Rigidbody2D_Set_Custom_PropDragDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1279. The angular drag float is forwarded unchanged.
		/// </summary>
		public static unsafe void Rigidbody2D_Set_Custom_PropAngularDrag(object self, float paramValue)
		{
			if (Rigidbody2D_Set_Custom_PropAngularDragDelegate == null)
			{
				Rigidbody2D_Set_Custom_PropAngularDragDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1279]), typeof(D_28_delegateType));
			}
			
			Rigidbody2D_Set_Custom_PropAngularDragDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1280. Any float, including zero or a negative value, is passed for gravity scale as
		/// given.
		/// </summary>
		public static unsafe void Rigidbody2D_Set_Custom_PropGravityScale(object self, float paramValue)
		{
			if (Rigidbody2D_Set_Custom_PropGravityScaleDelegate == null)
			{
				Rigidbody2D_Set_Custom_PropGravityScaleDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1280]), typeof(D_28_delegateType));
			}
			
			Rigidbody2D_Set_Custom_PropGravityScaleDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1281. Mass is sent with no positivity check here.
		/// </summary>
		public static unsafe void Rigidbody2D_Set_Custom_PropMass(object self, float paramValue)
		{
			if (Rigidbody2D_Set_Custom_PropMassDelegate == null)
			{
				Rigidbody2D_Set_Custom_PropMassDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1281]), typeof(D_28_delegateType));
			}
			
			Rigidbody2D_Set_Custom_PropMassDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1282. The parameter is named torque rather than paramValue, but it is passed in the
		/// same position and without change.
		/// </summary>
		public static unsafe void Rigidbody2D_CUSTOM_AddTorque(object self, float torque)
		{
			if (Rigidbody2D_CUSTOM_AddTorqueDelegate == null)
			{
				Rigidbody2D_CUSTOM_AddTorqueDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1282]), typeof(D_28_delegateType));
			}
			
			// The cast and null handling match the property setters, so a null self still reaches
			// the unmanaged torque call with a zero handle.
			Rigidbody2D_CUSTOM_AddTorqueDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, torque);
		}
		
		/// <summary>
		/// Slot 1283, the only 2D collider setter in this run. The radius float is forwarded
		/// unchanged.
		/// </summary>
		public static unsafe void CircleCollider2D_Set_Custom_PropRadius(object self, float paramValue)
		{
			if (CircleCollider2D_Set_Custom_PropRadiusDelegate == null)
			{
				CircleCollider2D_Set_Custom_PropRadiusDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1283]), typeof(D_28_delegateType));
			}
			
			CircleCollider2D_Set_Custom_PropRadiusDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// The first of three spring joint setters, occupying slots 1284 through 1286. Distance
		/// takes 1284.
		/// </summary>
		public static unsafe void SpringJoint2D_Set_Custom_PropDistance(object self, float paramValue)
		{
			if (SpringJoint2D_Set_Custom_PropDistanceDelegate == null)
			{
				SpringJoint2D_Set_Custom_PropDistanceDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1284]), typeof(D_28_delegateType));
			}
			
			SpringJoint2D_Set_Custom_PropDistanceDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1285. The damping ratio is forwarded unchanged, with no range check.
		/// </summary>
		public static unsafe void SpringJoint2D_Set_Custom_PropDampingRatio(object self, float paramValue)
		{
			if (SpringJoint2D_Set_Custom_PropDampingRatioDelegate == null)
			{
				SpringJoint2D_Set_Custom_PropDampingRatioDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1285]), typeof(D_28_delegateType));
			}
			
			SpringJoint2D_Set_Custom_PropDampingRatioDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1286. Frequency passes through as given, including zero.
		/// </summary>
		public static unsafe void SpringJoint2D_Set_Custom_PropFrequency(object self, float paramValue)
		{
			if (SpringJoint2D_Set_Custom_PropFrequencyDelegate == null)
			{
				SpringJoint2D_Set_Custom_PropFrequencyDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1286]), typeof(D_28_delegateType));
			}
			
			SpringJoint2D_Set_Custom_PropFrequencyDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1287. A distance setter separate from the spring joint's at 1284, with its own
		/// cache field.
		/// </summary>
		public static unsafe void DistanceJoint2D_Set_Custom_PropDistance(object self, float paramValue)
		{
			if (DistanceJoint2D_Set_Custom_PropDistanceDelegate == null)
			{
				DistanceJoint2D_Set_Custom_PropDistanceDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1287]), typeof(D_28_delegateType));
			}
			
			DistanceJoint2D_Set_Custom_PropDistanceDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
		
		/// <summary>
		/// Slot 1288, the last entry of the run, which ends 44 slots after the first at 1244 and so
		/// spans 45 slots.
		/// </summary>
		public static unsafe void SliderJoint2D_Set_Custom_PropAngle(object self, float paramValue)
		{
			if (SliderJoint2D_Set_Custom_PropAngleDelegate == null)
			{
				SliderJoint2D_Set_Custom_PropAngleDelegate = (D_28_delegateType) Marshal.GetDelegateForFunctionPointer(new System.IntPtr(funcPointers[1288]), typeof(D_28_delegateType));
			}
			
			// As in every method here, the float travels unchanged and null self becomes a zero
			// handle before the cached delegate is invoked.
			SliderJoint2D_Set_Custom_PropAngleDelegate(self == null ? (int)0 : ((UnityEngine.Object)self).m_CachedPtr, paramValue);
		}
	}
}
