/*
 * Lazily binds managed wrappers to native functions whose addresses are held in the table at
 * funcPointers, then forwards each call to them. Each public method reads one fixed 64-bit slot
 * (1424 through 1470, a different slot per method). On first use it turns that slot into a
 * delegate with Marshal.GetDelegateForFunctionPointer, caches it in its own static field and
 * reuses it afterwards. The first group sends a handle or integer plus a float through
 * D_28_delegateType and returns nothing. The second group sends one handle through
 * D_29_delegateType and returns its result as bool. funcPointers must point at a filled table
 * before any wrapper is first called.
 */
using UnityEngineDelegates;
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using WinRTBridge;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Cached delegates for the void, two-argument calls. Each field starts null, is assigned
        /// by its own wrapper on first use and is then reused, so the table slot is converted only
        /// once per field. The fields share D_28_delegateType, but each holds a delegate built from
        /// a different slot, so they cannot be swapped for one another.
        /// </summary>
        static D_28_delegateType ParticleSystemRenderer_Set_Custom_PropMaxParticleSizeDelegate;
        static D_28_delegateType Shader_CUSTOM_SetGlobalFloatDelegate;
        static D_28_delegateType Camera_Set_Custom_PropFieldOfViewDelegate;
        static D_28_delegateType Camera_Set_Custom_PropNearClipPlaneDelegate;
        static D_28_delegateType Camera_Set_Custom_PropFarClipPlaneDelegate;
        static D_28_delegateType Camera_Set_Custom_PropOrthographicSizeDelegate;
        static D_28_delegateType Camera_Set_Custom_PropDepthDelegate;
        static D_28_delegateType Camera_Set_Custom_PropAspectDelegate;
        static D_28_delegateType Gyroscope_CUSTOM_setUpdateInterval_InternalDelegate;
        /// <summary>
        /// Destroy and DestroyObject have identical wrapper shapes but separate fields and slots
        /// (1433 and 1434), so each binds to its own native entry.
        /// </summary>
        static D_28_delegateType Object_CUSTOM_DestroyDelegate;
        static D_28_delegateType Object_CUSTOM_DestroyObjectDelegate;
        static D_28_delegateType Light_Set_Custom_PropIntensityDelegate;
        static D_28_delegateType Light_Set_Custom_PropShadowStrengthDelegate;
        static D_28_delegateType Light_Set_Custom_PropShadowBiasDelegate;
        static D_28_delegateType Light_Set_Custom_PropShadowSoftnessDelegate;
        static D_28_delegateType Light_Set_Custom_PropShadowSoftnessFadeDelegate;
        static D_28_delegateType Light_Set_Custom_PropRangeDelegate;
        static D_28_delegateType Light_Set_Custom_PropSpotAngleDelegate;
        static D_28_delegateType Light_Set_Custom_PropCookieSizeDelegate;
        /// <summary>
        /// Cached delegates for the single-argument calls whose result the wrappers return as bool.
        /// They follow the same null-until-first-use rule as the fields above, with one distinct
        /// table slot per field.
        /// </summary>
        static D_29_delegateType Rigidbody_Get_Custom_PropUseGravityDelegate;
        static D_29_delegateType Rigidbody_Get_Custom_PropIsKinematicDelegate;
        static D_29_delegateType Rigidbody_Get_Custom_PropFreezeRotationDelegate;
        static D_29_delegateType Rigidbody_Get_Custom_PropDetectCollisionsDelegate;
        static D_29_delegateType Rigidbody_Get_Custom_PropUseConeFrictionDelegate;
        static D_29_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_IsSleepingDelegate;
        static D_29_delegateType Joint_Get_Custom_PropAutoConfigureConnectedAnchorDelegate;
        static D_29_delegateType HingeJoint_Get_Custom_PropUseMotorDelegate;
        static D_29_delegateType HingeJoint_Get_Custom_PropUseLimitsDelegate;
        static D_29_delegateType HingeJoint_Get_Custom_PropUseSpringDelegate;
        static D_29_delegateType ConfigurableJoint_Get_Custom_PropConfiguredInWorldSpaceDelegate;
        static D_29_delegateType ConfigurableJoint_Get_Custom_PropSwapBodiesDelegate;
        static D_29_delegateType MeshCollider_Get_Custom_PropConvexDelegate;
        static D_29_delegateType MeshCollider_Get_Custom_PropSmoothSphereCollisionsDelegate;
        static D_29_delegateType WheelCollider_Get_Custom_PropIsGroundedDelegate;
        static D_29_delegateType CharacterController_Get_Custom_PropIsGroundedDelegate;
        static D_29_delegateType CharacterController_Get_Custom_PropDetectCollisionsDelegate;
        static D_29_delegateType Cloth_Get_Custom_PropUseGravityDelegate;
        static D_29_delegateType Cloth_Get_Custom_PropSelfCollisionDelegate;
        static D_29_delegateType Cloth_Get_Custom_PropEnabledDelegate;
        static D_29_delegateType InteractiveCloth_Get_Custom_PropIsTearedDelegate;
        static D_29_delegateType ClothRenderer_Get_Custom_PropPauseWhenNotVisibleDelegate;
        static D_29_delegateType Rigidbody2D_Get_Custom_PropIsKinematicDelegate;
        static D_29_delegateType Rigidbody2D_Get_Custom_PropFixedAngleDelegate;
        /// <summary>
        /// IsSleeping and IsAwake each have their own field and slot; neither value is derived from
        /// the other on the managed side.
        /// </summary>
        static D_29_delegateType Rigidbody2D_CUSTOM_IsSleepingDelegate;
        static D_29_delegateType Rigidbody2D_CUSTOM_IsAwakeDelegate;
        static D_29_delegateType Joint2D_Get_Custom_PropCollideConnectedDelegate;
        static D_29_delegateType HingeJoint2D_Get_Custom_PropUseMotorDelegate;

        /// <summary>
        /// The unsafe modifier is needed for the long* cast of funcPointers. Index 1424 reads the
        /// 8-byte entry at byte offset 1424 × 8 = 11392 from the start of the table.
        /// </summary>
        public static unsafe void ParticleSystemRenderer_Set_Custom_PropMaxParticleSize(object self, float paramValue)
        {
            // The null test makes the binding lazy. If GetDelegateForFunctionPointer throws, for
            // example ArgumentNullException on a zero slot, nothing is assigned and the next call
            // tries again. If two calls race here, both build a delegate from the same slot and
            // the last assignment is kept.
            if (ParticleSystemRenderer_Set_Custom_PropMaxParticleSizeDelegate == null)
                ParticleSystemRenderer_Set_Custom_PropMaxParticleSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1424]), typeof(D_28_delegateType));

            // self is typed as object, so != is a plain reference test and does not use
            // UnityEngine.Object's overloaded equality. A destroyed object that is still
            // referenced therefore passes its m_CachedPtr, and only a true null sends 0. A
            // non-null self that is not a UnityEngine.Object throws InvalidCastException before
            // the native call.
            ParticleSystemRenderer_Set_Custom_PropMaxParticleSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }


        /// <summary>
        /// No object is involved here. nameID goes straight through as the first argument, so the
        /// shared delegate type's first parameter receives a plain integer in this call.
        /// </summary>
        public static unsafe void Shader_CUSTOM_SetGlobalFloat(int nameID, float paramValue)
        {
            if (Shader_CUSTOM_SetGlobalFloatDelegate == null)
                Shader_CUSTOM_SetGlobalFloatDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1425]), typeof(D_28_delegateType));

            // Both arguments are value types, so no null handling is needed; the float is
            // forwarded unchanged.
            Shader_CUSTOM_SetGlobalFloatDelegate(nameID, paramValue);
        }

        /// <summary>
        /// This is the first of six Camera setters, on consecutive slots 1426 to 1431. Each uses
        /// the same bind-then-forward steps with its own cached field.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropFieldOfView(object self, float paramValue)
        {
            if (Camera_Set_Custom_PropFieldOfViewDelegate == null)
                Camera_Set_Custom_PropFieldOfViewDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1426]), typeof(D_28_delegateType));

            // paramValue is forwarded as given. The managed side does no clamping or range check,
            // so any limit on the value rests with the native function.
            Camera_Set_Custom_PropFieldOfViewDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Near plane, slot 1427.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropNearClipPlane(object self, float paramValue)
        {
            if (Camera_Set_Custom_PropNearClipPlaneDelegate == null)
                Camera_Set_Custom_PropNearClipPlaneDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1427]), typeof(D_28_delegateType));

            // Near and far planes are set by separate calls with no cross-check here, so a near
            // value larger than the current far value is passed through unchanged.
            Camera_Set_Custom_PropNearClipPlaneDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Far plane, slot 1428. This wrapper pairs with the near-plane setter above, but the two
        /// are bound independently.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropFarClipPlane(object self, float paramValue)
        {
            if (Camera_Set_Custom_PropFarClipPlaneDelegate == null)
                Camera_Set_Custom_PropFarClipPlaneDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1428]), typeof(D_28_delegateType));

            // As with the other setters, a null self sends 0 along with the value instead of being
            // rejected in managed code.
            Camera_Set_Custom_PropFarClipPlaneDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Orthographic size, slot 1429.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropOrthographicSize(object self, float paramValue)
        {
            if (Camera_Set_Custom_PropOrthographicSizeDelegate == null)
                Camera_Set_Custom_PropOrthographicSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1429]), typeof(D_28_delegateType));

            // The value is forwarded whatever the camera's current projection mode; no mode check
            // is made here.
            Camera_Set_Custom_PropOrthographicSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Depth, slot 1430.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropDepth(object self, float paramValue)
        {
            if (Camera_Set_Custom_PropDepthDelegate == null)
                Camera_Set_Custom_PropDepthDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1430]), typeof(D_28_delegateType));

            // The float is forwarded as given, so fractional and negative depths reach the native
            // side unchanged.
            Camera_Set_Custom_PropDepthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Aspect, slot 1431, the last of the Camera setters.
        /// </summary>
        public static unsafe void Camera_Set_Custom_PropAspect(object self, float paramValue)
        {
            if (Camera_Set_Custom_PropAspectDelegate == null)
                Camera_Set_Custom_PropAspectDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1431]), typeof(D_28_delegateType));

            // Zero or negative ratios are not filtered here; they are handed to the native
            // function as given.
            Camera_Set_Custom_PropAspectDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Like the shader call, this takes a plain index instead of an object. Slot 1432 is bound.
        /// </summary>
        public static unsafe void Gyroscope_CUSTOM_setUpdateInterval_Internal(int idx, float interval)
        {
            if (Gyroscope_CUSTOM_setUpdateInterval_InternalDelegate == null)
                Gyroscope_CUSTOM_setUpdateInterval_InternalDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1432]), typeof(D_28_delegateType));

            // idx is forwarded without any bounds check, and interval is passed as given.
            Gyroscope_CUSTOM_setUpdateInterval_InternalDelegate(idx, interval);
        }

        /// <summary>
        /// Slot 1433. The delay t travels in the float parameter of the shared delegate type.
        /// </summary>
        public static unsafe void Object_CUSTOM_Destroy(object obj, float t)
        {
            if (Object_CUSTOM_DestroyDelegate == null)
                Object_CUSTOM_DestroyDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1433]), typeof(D_28_delegateType));

            // A null obj sends 0 instead of throwing, so whatever the native side does with a zero
            // handle decides the outcome. A non-UnityEngine.Object argument throws
            // InvalidCastException here.
            Object_CUSTOM_DestroyDelegate(obj != null ? ((UnityEngine.Object)obj).m_CachedPtr : 0, t);
        }

        /// <summary>
        /// Slot 1434. Apart from its field and slot, this wrapper is identical to
        /// Object_CUSTOM_Destroy.
        /// </summary>
        public static unsafe void Object_CUSTOM_DestroyObject(object obj, float t)
        {
            if (Object_CUSTOM_DestroyObjectDelegate == null)
                Object_CUSTOM_DestroyObjectDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1434]), typeof(D_28_delegateType));

            // The same reference-only null test applies, so an already destroyed but still
            // referenced object passes its cached handle again.
            Object_CUSTOM_DestroyObjectDelegate(obj != null ? ((UnityEngine.Object)obj).m_CachedPtr : 0, t);
        }

        /// <summary>
        /// This is the first of eight Light setters, on consecutive slots 1435 to 1442.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropIntensity(object self, float paramValue)
        {
            if (Light_Set_Custom_PropIntensityDelegate == null)
                Light_Set_Custom_PropIntensityDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1435]), typeof(D_28_delegateType));

            // Intensity is forwarded unchanged; negative values are not rejected on the managed
            // side.
            Light_Set_Custom_PropIntensityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Shadow strength, slot 1436.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropShadowStrength(object self, float paramValue)
        {
            if (Light_Set_Custom_PropShadowStrengthDelegate == null)
                Light_Set_Custom_PropShadowStrengthDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1436]), typeof(D_28_delegateType));

            // No clamping is applied, so the native function receives exactly the float the caller
            // gave.
            Light_Set_Custom_PropShadowStrengthDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Shadow bias, slot 1437.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropShadowBias(object self, float paramValue)
        {
            if (Light_Set_Custom_PropShadowBiasDelegate == null)
                Light_Set_Custom_PropShadowBiasDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1437]), typeof(D_28_delegateType));

            // The value is forwarded as given, with the usual 0 handle for a null self.
            Light_Set_Custom_PropShadowBiasDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Shadow softness, slot 1438.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropShadowSoftness(object self, float paramValue)
        {
            if (Light_Set_Custom_PropShadowSoftnessDelegate == null)
                Light_Set_Custom_PropShadowSoftnessDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1438]), typeof(D_28_delegateType));

            // The value is forwarded as given, with the usual 0 handle for a null self.
            Light_Set_Custom_PropShadowSoftnessDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Shadow softness fade, slot 1439. It has its own field, separate from the softness setter
        /// directly above.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropShadowSoftnessFade(object self, float paramValue)
        {
            if (Light_Set_Custom_PropShadowSoftnessFadeDelegate == null)
                Light_Set_Custom_PropShadowSoftnessFadeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1439]), typeof(D_28_delegateType));

            // The value is forwarded as given, with the usual 0 handle for a null self.
            Light_Set_Custom_PropShadowSoftnessFadeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Range, slot 1440.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropRange(object self, float paramValue)
        {
            if (Light_Set_Custom_PropRangeDelegate == null)
                Light_Set_Custom_PropRangeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1440]), typeof(D_28_delegateType));

            // The value is forwarded as given; zero and negative ranges are not filtered here.
            Light_Set_Custom_PropRangeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Spot angle, slot 1441.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropSpotAngle(object self, float paramValue)
        {
            if (Light_Set_Custom_PropSpotAngleDelegate == null)
                Light_Set_Custom_PropSpotAngleDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1441]), typeof(D_28_delegateType));

            // The angle is sent as given, with no unit conversion or limit applied in managed
            // code.
            Light_Set_Custom_PropSpotAngleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Cookie size, slot 1442, the last of the float setters.
        /// </summary>
        public static unsafe void Light_Set_Custom_PropCookieSize(object self, float paramValue)
        {
            if (Light_Set_Custom_PropCookieSizeDelegate == null)
                Light_Set_Custom_PropCookieSizeDelegate = (D_28_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1442]), typeof(D_28_delegateType));

            // The value is forwarded as given, with the usual 0 handle for a null self.
            Light_Set_Custom_PropCookieSizeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// From here to the end, every wrapper uses D_29_delegateType and one slot from 1443
        /// through 1470, 28 getters in all. The Rigidbody group takes slots 1443 to 1448.
        /// </summary>
        public static unsafe bool Rigidbody_Get_Custom_PropUseGravity(object self)
        {
            if (Rigidbody_Get_Custom_PropUseGravityDelegate == null)
                Rigidbody_Get_Custom_PropUseGravityDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1443]), typeof(D_29_delegateType));

            // The native result is returned directly. For a null self the native function receives
            // 0, and whatever it returns for that handle is passed back; no managed default is
            // substituted.
            return Rigidbody_Get_Custom_PropUseGravityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        /// <summary>
        /// Kinematic flag, slot 1444.
        /// </summary>
        public static unsafe bool Rigidbody_Get_Custom_PropIsKinematic(object self)
        {
            if (Rigidbody_Get_Custom_PropIsKinematicDelegate == null)
                Rigidbody_Get_Custom_PropIsKinematicDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1444]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody_Get_Custom_PropIsKinematicDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        /// <summary>
        /// Freeze-rotation flag, slot 1445.
        /// </summary>
        public static unsafe bool Rigidbody_Get_Custom_PropFreezeRotation(object self)
        {
            if (Rigidbody_Get_Custom_PropFreezeRotationDelegate == null)
                Rigidbody_Get_Custom_PropFreezeRotationDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1445]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody_Get_Custom_PropFreezeRotationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        /// <summary>
        /// Detect-collisions flag, slot 1446.
        /// </summary>
        public static unsafe bool Rigidbody_Get_Custom_PropDetectCollisions(object self)
        {
            if (Rigidbody_Get_Custom_PropDetectCollisionsDelegate == null)
                Rigidbody_Get_Custom_PropDetectCollisionsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1446]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody_Get_Custom_PropDetectCollisionsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        /// <summary>
        /// Cone-friction flag, slot 1447.
        /// </summary>
        public static unsafe bool Rigidbody_Get_Custom_PropUseConeFriction(object self)
        {
            if (Rigidbody_Get_Custom_PropUseConeFrictionDelegate == null)
                Rigidbody_Get_Custom_PropUseConeFrictionDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1447]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody_Get_Custom_PropUseConeFrictionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        /// <summary>
        /// Despite the different naming pattern, this is bound and called exactly like the property
        /// getters. It uses slot 1448.
        /// </summary>
        public static unsafe bool Rigidbody_CUSTOM_INTERNAL_CALL_IsSleeping(object self)
        {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_IsSleepingDelegate == null)
                Rigidbody_CUSTOM_INTERNAL_CALL_IsSleepingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1448]), typeof(D_29_delegateType));

            // The result is read fresh on every call; only the delegate is cached, never the bool
            // it returns.
            return Rigidbody_CUSTOM_INTERNAL_CALL_IsSleepingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Joint flag, slot 1449.
        /// </summary>
        public static unsafe bool Joint_Get_Custom_PropAutoConfigureConnectedAnchor(object self)
        {
            if (Joint_Get_Custom_PropAutoConfigureConnectedAnchorDelegate == null)
                Joint_Get_Custom_PropAutoConfigureConnectedAnchorDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1449]), typeof(D_29_delegateType));

            // A non-null self that is not a UnityEngine.Object throws InvalidCastException before
            // the native call.
            return Joint_Get_Custom_PropAutoConfigureConnectedAnchorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// This is the first of three HingeJoint getters, on slots 1450 to 1452.
        /// </summary>
        public static unsafe bool HingeJoint_Get_Custom_PropUseMotor(object self)
        {
            if (HingeJoint_Get_Custom_PropUseMotorDelegate == null)
                HingeJoint_Get_Custom_PropUseMotorDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1450]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return HingeJoint_Get_Custom_PropUseMotorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Use-limits flag, slot 1451.
        /// </summary>
        public static unsafe bool HingeJoint_Get_Custom_PropUseLimits(object self)
        {
            if (HingeJoint_Get_Custom_PropUseLimitsDelegate == null)
                HingeJoint_Get_Custom_PropUseLimitsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1451]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return HingeJoint_Get_Custom_PropUseLimitsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Use-spring flag, slot 1452.
        /// </summary>
        public static unsafe bool HingeJoint_Get_Custom_PropUseSpring(object self)
        {
            if (HingeJoint_Get_Custom_PropUseSpringDelegate == null)
                HingeJoint_Get_Custom_PropUseSpringDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1452]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return HingeJoint_Get_Custom_PropUseSpringDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// ConfigurableJoint getters take slots 1453 and 1454.
        /// </summary>
        public static unsafe bool ConfigurableJoint_Get_Custom_PropConfiguredInWorldSpace(object self)
        {
            if (ConfigurableJoint_Get_Custom_PropConfiguredInWorldSpaceDelegate == null)
                ConfigurableJoint_Get_Custom_PropConfiguredInWorldSpaceDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1453]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return ConfigurableJoint_Get_Custom_PropConfiguredInWorldSpaceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Swap-bodies flag, slot 1454.
        /// </summary>
        public static unsafe bool ConfigurableJoint_Get_Custom_PropSwapBodies(object self)
        {
            if (ConfigurableJoint_Get_Custom_PropSwapBodiesDelegate == null)
                ConfigurableJoint_Get_Custom_PropSwapBodiesDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1454]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return ConfigurableJoint_Get_Custom_PropSwapBodiesDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// MeshCollider getters take slots 1455 and 1456.
        /// </summary>
        public static unsafe bool MeshCollider_Get_Custom_PropConvex(object self)
        {
            if (MeshCollider_Get_Custom_PropConvexDelegate == null)
                MeshCollider_Get_Custom_PropConvexDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1455]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return MeshCollider_Get_Custom_PropConvexDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Smooth-sphere-collisions flag, slot 1456.
        /// </summary>
        public static unsafe bool MeshCollider_Get_Custom_PropSmoothSphereCollisions(object self)
        {
            if (MeshCollider_Get_Custom_PropSmoothSphereCollisionsDelegate == null)
                MeshCollider_Get_Custom_PropSmoothSphereCollisionsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1456]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return MeshCollider_Get_Custom_PropSmoothSphereCollisionsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Grounded state for a WheelCollider, slot 1457. Because the value is fetched on each
        /// call, it can change between calls.
        /// </summary>
        public static unsafe bool WheelCollider_Get_Custom_PropIsGrounded(object self)
        {
            if (WheelCollider_Get_Custom_PropIsGroundedDelegate == null)
                WheelCollider_Get_Custom_PropIsGroundedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1457]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return WheelCollider_Get_Custom_PropIsGroundedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// CharacterController getters take slots 1458 and 1459. This one has its own field,
        /// separate from the WheelCollider grounded getter.
        /// </summary>
        public static unsafe bool CharacterController_Get_Custom_PropIsGrounded(object self)
        {
            if (CharacterController_Get_Custom_PropIsGroundedDelegate == null)
                CharacterController_Get_Custom_PropIsGroundedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1458]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return CharacterController_Get_Custom_PropIsGroundedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Detect-collisions flag, slot 1459. It is bound separately from the Rigidbody getter with
        /// the same name suffix.
        /// </summary>
        public static unsafe bool CharacterController_Get_Custom_PropDetectCollisions(object self)
        {
            if (CharacterController_Get_Custom_PropDetectCollisionsDelegate == null)
                CharacterController_Get_Custom_PropDetectCollisionsDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1459]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return CharacterController_Get_Custom_PropDetectCollisionsDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Cloth getters take slots 1460 to 1462.
        /// </summary>
        public static unsafe bool Cloth_Get_Custom_PropUseGravity(object self)
        {
            if (Cloth_Get_Custom_PropUseGravityDelegate == null)
                Cloth_Get_Custom_PropUseGravityDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1460]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Cloth_Get_Custom_PropUseGravityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Self-collision flag, slot 1461.
        /// </summary>
        public static unsafe bool Cloth_Get_Custom_PropSelfCollision(object self)
        {
            if (Cloth_Get_Custom_PropSelfCollisionDelegate == null)
                Cloth_Get_Custom_PropSelfCollisionDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1461]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Cloth_Get_Custom_PropSelfCollisionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Enabled flag, slot 1462.
        /// </summary>
        public static unsafe bool Cloth_Get_Custom_PropEnabled(object self)
        {
            if (Cloth_Get_Custom_PropEnabledDelegate == null)
                Cloth_Get_Custom_PropEnabledDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1462]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Cloth_Get_Custom_PropEnabledDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// InteractiveCloth getter, slot 1463.
        /// </summary>
        public static unsafe bool InteractiveCloth_Get_Custom_PropIsTeared(object self)
        {
            if (InteractiveCloth_Get_Custom_PropIsTearedDelegate == null)
                InteractiveCloth_Get_Custom_PropIsTearedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1463]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return InteractiveCloth_Get_Custom_PropIsTearedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// ClothRenderer getter, slot 1464.
        /// </summary>
        public static unsafe bool ClothRenderer_Get_Custom_PropPauseWhenNotVisible(object self)
        {
            if (ClothRenderer_Get_Custom_PropPauseWhenNotVisibleDelegate == null)
                ClothRenderer_Get_Custom_PropPauseWhenNotVisibleDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1464]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return ClothRenderer_Get_Custom_PropPauseWhenNotVisibleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Rigidbody2D getters take slots 1465 to 1468. They are bound separately from the 3D
        /// Rigidbody getters above.
        /// </summary>
        public static unsafe bool Rigidbody2D_Get_Custom_PropIsKinematic(object self)
        {
            if (Rigidbody2D_Get_Custom_PropIsKinematicDelegate == null)
                Rigidbody2D_Get_Custom_PropIsKinematicDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1465]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody2D_Get_Custom_PropIsKinematicDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Fixed-angle flag, slot 1466.
        /// </summary>
        public static unsafe bool Rigidbody2D_Get_Custom_PropFixedAngle(object self)
        {
            if (Rigidbody2D_Get_Custom_PropFixedAngleDelegate == null)
                Rigidbody2D_Get_Custom_PropFixedAngleDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1466]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody2D_Get_Custom_PropFixedAngleDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Sleeping state, slot 1467. It is read from the native side on each call.
        /// </summary>
        public static unsafe bool Rigidbody2D_CUSTOM_IsSleeping(object self)
        {
            if (Rigidbody2D_CUSTOM_IsSleepingDelegate == null)
                Rigidbody2D_CUSTOM_IsSleepingDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1467]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody2D_CUSTOM_IsSleepingDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
        /// <summary>
        /// Awake state, slot 1468. It is a separate native call, not the negation of IsSleeping.
        /// </summary>
        public static unsafe bool Rigidbody2D_CUSTOM_IsAwake(object self)
        {
            if (Rigidbody2D_CUSTOM_IsAwakeDelegate == null)
                Rigidbody2D_CUSTOM_IsAwakeDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1468]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Rigidbody2D_CUSTOM_IsAwakeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Joint2D getter, slot 1469.
        /// </summary>
        public static unsafe bool Joint2D_Get_Custom_PropCollideConnected(object self)
        {
            if (Joint2D_Get_Custom_PropCollideConnectedDelegate == null)
                Joint2D_Get_Custom_PropCollideConnectedDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1469]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return Joint2D_Get_Custom_PropCollideConnectedDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }

        /// <summary>
        /// Slot 1470 is the highest index read here, so the table needs at least 1471 entries for
        /// every wrapper to read within it.
        /// </summary>
        public static unsafe bool HingeJoint2D_Get_Custom_PropUseMotor(object self)
        {
            if (HingeJoint2D_Get_Custom_PropUseMotorDelegate == null)
                HingeJoint2D_Get_Custom_PropUseMotorDelegate = (D_29_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(((long*)funcPointers)[1470]), typeof(D_29_delegateType));

            // The result is returned directly, and the same null-to-0 rule applies.
            return HingeJoint2D_Get_Custom_PropUseMotorDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0);
        }
    }
}
