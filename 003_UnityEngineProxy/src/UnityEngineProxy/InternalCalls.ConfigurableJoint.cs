/*
 * Turns managed calls into calls through native function pointers read from a shared table at
 * `funcPointers`, treated as consecutive 64-bit slots. Each wrapper owns one static delegate field
 * and one fixed slot, from 1703 through 1748 in this part. On first use the wrapper reads its slot
 * and builds a delegate of the matching signature, then reuses that cached delegate on later
 * calls. The `bool` setters go through `D_30_delegateType`, and the `Int32` getters and the name
 * lookup go through `D_31_delegateType`. Most wrappers take a managed object and pass its cached
 * native handle, or 0 when the object is null. The table must be filled before any wrapper is
 * first called, because the slot is read only once.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Signature shared by every setter-style entry in this part: a native handle or raw value
        /// first, then a flag, with nothing returned. Several fields hold separate instances of
        /// this type, one per table slot, so changing the signature changes how every one of them
        /// marshals its arguments.
        /// </summary>
        public delegate void D_30_delegateType(IntPtr param0, bool param1);
        /// <summary>
        /// Stays null until the first call to the wrapper below, then holds the delegate built from
        /// slot 1703 for the rest of the process.
        /// </summary>
        static D_30_delegateType Camera_Set_Custom_PropOrthographicDelegate;
        /// <summary>
        /// `self` must be null or a `UnityEngine.Object`; any other type makes the cast below throw
        /// `InvalidCastException` before the native call runs.
        /// </summary>
        public static void Camera_Set_Custom_PropOrthographic(System.Object self, bool paramValue)
        {
            // Lazy initialisation without a lock: two threads making the first call together may
            // each build a delegate, and the last assignment wins. Both delegates wrap the same
            // slot, so either one gives the same native target.
            if (Camera_Set_Custom_PropOrthographicDelegate == null)
            {
                // The `unsafe` block is needed only to cast `funcPointers` to `Int64*` and
                // dereference it; the delegate itself is used outside the block.
                unsafe
                {
                    // Pointer arithmetic on `Int64*` scales by 8, so slot 1703 is read at byte
                    // offset 1703 × 8 = 13624 from the table start.
                    // `GetDelegateForFunctionPointer` throws `ArgumentNullException` when given a
                    // zero pointer; in that case the field stays null, and the next call reads the
                    // slot again.
                    Camera_Set_Custom_PropOrthographicDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1703)), typeof(D_30_delegateType));
                }
            }

            // A null `self` collapses to 0 instead of being dereferenced, so the managed side
            // never throws here for null. `paramValue` is forwarded unchanged as the second
            // argument.
            Camera_Set_Custom_PropOrthographicDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Separate cache from the orthographic setter even though the delegate type is the same,
        /// because each field is bound to its own slot.
        /// </summary>
        static D_30_delegateType Camera_Set_Custom_PropUseOcclusionCullingDelegate;
        public static void Camera_Set_Custom_PropUseOcclusionCulling(System.Object self, bool paramValue)
        {
            if (Camera_Set_Custom_PropUseOcclusionCullingDelegate == null)
            {
                unsafe
                {
                    // Slot 1704 sits at byte offset 13632, directly after the previous wrapper's
                    // slot; entries in this part take consecutive slots.
                    Camera_Set_Custom_PropUseOcclusionCullingDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1704)), typeof(D_30_delegateType));
                }
            }

            // Same handle rule as the other setters: the cached native pointer of the object, or 0
            // for null.
            Camera_Set_Custom_PropUseOcclusionCullingDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Cache for slot 1705; filled on first call and never cleared.
        /// </summary>
        static D_30_delegateType Camera_Set_Custom_PropLayerCullSphericalDelegate;
        public static void Camera_Set_Custom_PropLayerCullSpherical(System.Object self, bool paramValue)
        {
            if (Camera_Set_Custom_PropLayerCullSphericalDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1705 × 8 = 13640. The slot is read only here, on the first call,
                    // so later changes to the table entry are not seen.
                    Camera_Set_Custom_PropLayerCullSphericalDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1705)), typeof(D_30_delegateType));
                }
            }

            Camera_Set_Custom_PropLayerCullSphericalDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Cache for slot 1706.
        /// </summary>
        static D_30_delegateType Camera_Set_Custom_PropClearStencilAfterLightingPassDelegate;
        public static void Camera_Set_Custom_PropClearStencilAfterLightingPass(System.Object self, bool paramValue)
        {
            if (Camera_Set_Custom_PropClearStencilAfterLightingPassDelegate == null)
            {
                unsafe
                {
                    // Slot 1706 is at byte offset 13648. It is read once; after that the delegate
                    // is reused.
                    Camera_Set_Custom_PropClearStencilAfterLightingPassDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1706)), typeof(D_30_delegateType));
                }
            }

            // The flag goes to native code as given; no validation or state change happens on the
            // managed side.
            Camera_Set_Custom_PropClearStencilAfterLightingPassDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Cache for slot 1707. The target is cast to `UnityEngine.Object` even though the method
        /// name starts with a different type, so any subclass instance is accepted.
        /// </summary>
        static D_30_delegateType MonoBehaviour_Set_Custom_PropUseGUILayoutDelegate;
        public static void MonoBehaviour_Set_Custom_PropUseGUILayout(System.Object self, bool paramValue)
        {
            if (MonoBehaviour_Set_Custom_PropUseGUILayoutDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1707 × 8 = 13656.
                    MonoBehaviour_Set_Custom_PropUseGUILayoutDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1707)), typeof(D_30_delegateType));
                }
            }

            // Passing a non-null object that is not a `UnityEngine.Object` throws at the cast,
            // before the delegate is called.
            MonoBehaviour_Set_Custom_PropUseGUILayoutDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Cache for slot 1708, the only setter in this part whose first argument is not an object
        /// handle.
        /// </summary>
        static D_30_delegateType Gyroscope_CUSTOM_setEnabled_InternalDelegate;
        /// <summary>
        /// Takes a plain index instead of an object, so no null check or handle lookup happens.
        /// </summary>
        public static void Gyroscope_CUSTOM_setEnabled_Internal(Int32 idx, bool enabled)
        {
            if (Gyroscope_CUSTOM_setEnabled_InternalDelegate == null)
            {
                unsafe
                {
                    // Slot 1708 is at byte offset 13664. It uses the same delegate type as the
                    // object setters, so the index travels in the pointer-sized first parameter.
                    Gyroscope_CUSTOM_setEnabled_InternalDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1708)), typeof(D_30_delegateType));
                }
            }

            // `idx` is passed as the first argument as-is; for example, `idx` = 2 reaches native
            // code as 2, not as a handle.
            Gyroscope_CUSTOM_setEnabled_InternalDelegate.Invoke(idx, enabled);
        }

        /// <summary>
        /// Cache for slot 1709.
        /// </summary>
        static D_30_delegateType Object_CUSTOM_DestroyImmediateDelegate;
        /// <summary>
        /// The parameter is named `obj` rather than `self`, but the handle extraction is the same
        /// as in the property setters.
        /// </summary>
        public static void Object_CUSTOM_DestroyImmediate(System.Object obj, bool allowDestroyingAssets)
        {
            if (Object_CUSTOM_DestroyImmediateDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1709 × 8 = 13672.
                    Object_CUSTOM_DestroyImmediateDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1709)), typeof(D_30_delegateType));
                }
            }

            // A null `obj` sends 0 as the handle. `allowDestroyingAssets` is forwarded untouched
            // as the flag.
            Object_CUSTOM_DestroyImmediateDelegate.Invoke((obj != null ? ((UnityEngine.Object)obj).m_CachedPtr : 0), allowDestroyingAssets);
        }

        /// <summary>
        /// Cache for slot 1710.
        /// </summary>
        static D_30_delegateType Component_Set_Custom_PropActiveDelegate;
        public static void Component_Set_Custom_PropActive(System.Object self, bool paramValue)
        {
            if (Component_Set_Custom_PropActiveDelegate == null)
            {
                unsafe
                {
                    // Slot 1710 is read at byte offset 13680.
                    Component_Set_Custom_PropActiveDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1710)), typeof(D_30_delegateType));
                }
            }

            // Forwards the handle and the flag; nothing is returned or checked afterwards.
            Component_Set_Custom_PropActiveDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Cache for slot 1711.
        /// </summary>
        static D_30_delegateType Light_Set_Custom_PropAlreadyLightmappedDelegate;
        public static void Light_Set_Custom_PropAlreadyLightmapped(System.Object self, bool paramValue)
        {
            if (Light_Set_Custom_PropAlreadyLightmappedDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1711 × 8 = 13688.
                    Light_Set_Custom_PropAlreadyLightmappedDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1711)), typeof(D_30_delegateType));
                }
            }

            Light_Set_Custom_PropAlreadyLightmappedDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Cache for slot 1712, the last `bool` setter in this part.
        /// </summary>
        static D_30_delegateType Transform_Set_Custom_PropHasChangedDelegate;
        public static void Transform_Set_Custom_PropHasChanged(System.Object self, bool paramValue)
        {
            if (Transform_Set_Custom_PropHasChangedDelegate == null)
            {
                unsafe
                {
                    // Slot 1712 is at byte offset 13696; the getters below continue at 1713.
                    Transform_Set_Custom_PropHasChangedDelegate = (D_30_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1712)), typeof(D_30_delegateType));
                }
            }

            // Same null-to-0 handle rule as the setters above.
            Transform_Set_Custom_PropHasChangedDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0), paramValue);
        }

        /// <summary>
        /// Signature shared by every getter and by the name lookup in this part: one 32-bit
        /// argument in, one 32-bit result out. Any value the native side returns reaches the caller
        /// unchanged.
        /// </summary>
        public delegate Int32 D_31_delegateType(Int32 param0);
        /// <summary>
        /// Cache for slot 1713, the first `Int32` getter.
        /// </summary>
        static D_31_delegateType Rigidbody_Get_Custom_PropConstraintsDelegate;
        /// <summary>
        /// Returns the native result as a raw `Int32`; no enum conversion or range check happens
        /// here.
        /// </summary>
        public static Int32 Rigidbody_Get_Custom_PropConstraints(System.Object self)
        {
            if (Rigidbody_Get_Custom_PropConstraintsDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1713 × 8 = 13704. The cast picks `D_31_delegateType` so the
                    // marshaller builds a one-argument, int-returning stub.
                    Rigidbody_Get_Custom_PropConstraintsDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1713)), typeof(D_31_delegateType));
                }
            }

            // The object handle is the only argument. For a null `self`, 0 is passed and whatever
            // native code returns for 0 is handed straight back.
            return Rigidbody_Get_Custom_PropConstraintsDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1714.
        /// </summary>
        static D_31_delegateType Rigidbody_Get_Custom_PropCollisionDetectionModeDelegate;
        public static Int32 Rigidbody_Get_Custom_PropCollisionDetectionMode(System.Object self)
        {
            if (Rigidbody_Get_Custom_PropCollisionDetectionModeDelegate == null)
            {
                unsafe
                {
                    // Slot 1714 is at byte offset 13712.
                    Rigidbody_Get_Custom_PropCollisionDetectionModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1714)), typeof(D_31_delegateType));
                }
            }

            // Returns the raw integer result; the caller decides how to interpret it.
            return Rigidbody_Get_Custom_PropCollisionDetectionModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1715.
        /// </summary>
        static D_31_delegateType Rigidbody_Get_Custom_PropInterpolationDelegate;
        public static Int32 Rigidbody_Get_Custom_PropInterpolation(System.Object self)
        {
            if (Rigidbody_Get_Custom_PropInterpolationDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1715 × 8 = 13720.
                    Rigidbody_Get_Custom_PropInterpolationDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1715)), typeof(D_31_delegateType));
                }
            }

            return Rigidbody_Get_Custom_PropInterpolationDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1716.
        /// </summary>
        static D_31_delegateType Rigidbody_Get_Custom_PropSolverIterationCountDelegate;
        public static Int32 Rigidbody_Get_Custom_PropSolverIterationCount(System.Object self)
        {
            if (Rigidbody_Get_Custom_PropSolverIterationCountDelegate == null)
            {
                unsafe
                {
                    // Slot 1716 is at byte offset 13728.
                    Rigidbody_Get_Custom_PropSolverIterationCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1716)), typeof(D_31_delegateType));
                }
            }

            // The count comes from native code and is not clamped or validated here.
            return Rigidbody_Get_Custom_PropSolverIterationCountDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Caches for slots 1717 to 1724 follow one per wrapper. Each holds its own delegate, even
        /// though all of them share `D_31_delegateType`.
        /// </summary>
        static D_31_delegateType ConfigurableJoint_Get_Custom_PropXMotionDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropXMotion(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropXMotionDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1717 × 8 = 13736.
                    ConfigurableJoint_Get_Custom_PropXMotionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1717)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropXMotionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropYMotionDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropYMotion(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropYMotionDelegate == null)
            {
                unsafe
                {
                    // Slot 1718 is at byte offset 13744.
                    ConfigurableJoint_Get_Custom_PropYMotionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1718)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropYMotionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropZMotionDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropZMotion(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropZMotionDelegate == null)
            {
                unsafe
                {
                    // Slot 1719 is at byte offset 13752.
                    ConfigurableJoint_Get_Custom_PropZMotionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1719)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropZMotionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropAngularXMotionDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropAngularXMotion(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropAngularXMotionDelegate == null)
            {
                unsafe
                {
                    // Slot 1720 is at byte offset 13760.
                    ConfigurableJoint_Get_Custom_PropAngularXMotionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1720)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropAngularXMotionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropAngularYMotionDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropAngularYMotion(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropAngularYMotionDelegate == null)
            {
                unsafe
                {
                    // Slot 1721 is at byte offset 13768.
                    ConfigurableJoint_Get_Custom_PropAngularYMotionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1721)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropAngularYMotionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropAngularZMotionDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropAngularZMotion(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropAngularZMotionDelegate == null)
            {
                unsafe
                {
                    // Slot 1722 is at byte offset 13776.
                    ConfigurableJoint_Get_Custom_PropAngularZMotionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1722)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropAngularZMotionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropRotationDriveModeDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropRotationDriveMode(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropRotationDriveModeDelegate == null)
            {
                unsafe
                {
                    // Slot 1723 is at byte offset 13784.
                    ConfigurableJoint_Get_Custom_PropRotationDriveModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1723)), typeof(D_31_delegateType));
                }
            }

            return ConfigurableJoint_Get_Custom_PropRotationDriveModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType ConfigurableJoint_Get_Custom_PropProjectionModeDelegate;
        public static Int32 ConfigurableJoint_Get_Custom_PropProjectionMode(System.Object self)
        {
            if (ConfigurableJoint_Get_Custom_PropProjectionModeDelegate == null)
            {
                unsafe
                {
                    // Slot 1724 is at byte offset 13792.
                    ConfigurableJoint_Get_Custom_PropProjectionModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1724)), typeof(D_31_delegateType));
                }
            }

            // Returns the raw mode value from native code with no mapping.
            return ConfigurableJoint_Get_Custom_PropProjectionModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1725.
        /// </summary>
        static D_31_delegateType CapsuleCollider_Get_Custom_PropDirectionDelegate;
        public static Int32 CapsuleCollider_Get_Custom_PropDirection(System.Object self)
        {
            if (CapsuleCollider_Get_Custom_PropDirectionDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1725 × 8 = 13800.
                    CapsuleCollider_Get_Custom_PropDirectionDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1725)), typeof(D_31_delegateType));
                }
            }

            return CapsuleCollider_Get_Custom_PropDirectionDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Caches for slots 1726 and 1727 sit next to each other; swapping the slot indices would
        /// swap the two getters' results without any error.
        /// </summary>
        static D_31_delegateType PhysicMaterial_Get_Custom_PropFrictionCombineDelegate;
        public static Int32 PhysicMaterial_Get_Custom_PropFrictionCombine(System.Object self)
        {
            if (PhysicMaterial_Get_Custom_PropFrictionCombineDelegate == null)
            {
                unsafe
                {
                    // Slot 1726 is at byte offset 13808.
                    PhysicMaterial_Get_Custom_PropFrictionCombineDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1726)), typeof(D_31_delegateType));
                }
            }

            return PhysicMaterial_Get_Custom_PropFrictionCombineDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType PhysicMaterial_Get_Custom_PropBounceCombineDelegate;
        public static Int32 PhysicMaterial_Get_Custom_PropBounceCombine(System.Object self)
        {
            if (PhysicMaterial_Get_Custom_PropBounceCombineDelegate == null)
            {
                unsafe
                {
                    // Slot 1727 is at byte offset 13816.
                    PhysicMaterial_Get_Custom_PropBounceCombineDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1727)), typeof(D_31_delegateType));
                }
            }

            return PhysicMaterial_Get_Custom_PropBounceCombineDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1728.
        /// </summary>
        static D_31_delegateType CharacterController_Get_Custom_PropCollisionFlagsDelegate;
        public static Int32 CharacterController_Get_Custom_PropCollisionFlags(System.Object self)
        {
            if (CharacterController_Get_Custom_PropCollisionFlagsDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1728 × 8 = 13824.
                    CharacterController_Get_Custom_PropCollisionFlagsDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1728)), typeof(D_31_delegateType));
                }
            }

            // The result is returned as a plain `Int32`, so any flag bits in it stay combined.
            return CharacterController_Get_Custom_PropCollisionFlagsDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Caches for slots 1729 to 1731.
        /// </summary>
        static D_31_delegateType Rigidbody2D_Get_Custom_PropInterpolationDelegate;
        public static Int32 Rigidbody2D_Get_Custom_PropInterpolation(System.Object self)
        {
            if (Rigidbody2D_Get_Custom_PropInterpolationDelegate == null)
            {
                unsafe
                {
                    // Slot 1729 is at byte offset 13832.
                    Rigidbody2D_Get_Custom_PropInterpolationDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1729)), typeof(D_31_delegateType));
                }
            }

            return Rigidbody2D_Get_Custom_PropInterpolationDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType Rigidbody2D_Get_Custom_PropSleepModeDelegate;
        public static Int32 Rigidbody2D_Get_Custom_PropSleepMode(System.Object self)
        {
            if (Rigidbody2D_Get_Custom_PropSleepModeDelegate == null)
            {
                unsafe
                {
                    // Slot 1730 is at byte offset 13840.
                    Rigidbody2D_Get_Custom_PropSleepModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1730)), typeof(D_31_delegateType));
                }
            }

            return Rigidbody2D_Get_Custom_PropSleepModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType Rigidbody2D_Get_Custom_PropCollisionDetectionModeDelegate;
        public static Int32 Rigidbody2D_Get_Custom_PropCollisionDetectionMode(System.Object self)
        {
            if (Rigidbody2D_Get_Custom_PropCollisionDetectionModeDelegate == null)
            {
                unsafe
                {
                    // Slot 1731 is at byte offset 13848.
                    Rigidbody2D_Get_Custom_PropCollisionDetectionModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1731)), typeof(D_31_delegateType));
                }
            }

            return Rigidbody2D_Get_Custom_PropCollisionDetectionModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1732.
        /// </summary>
        static D_31_delegateType EdgeCollider2D_Get_Custom_PropEdgeCountDelegate;
        public static Int32 EdgeCollider2D_Get_Custom_PropEdgeCount(System.Object self)
        {
            if (EdgeCollider2D_Get_Custom_PropEdgeCountDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1732 × 8 = 13856.
                    EdgeCollider2D_Get_Custom_PropEdgeCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1732)), typeof(D_31_delegateType));
                }
            }

            return EdgeCollider2D_Get_Custom_PropEdgeCountDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType EdgeCollider2D_Get_Custom_PropPointCountDelegate;
        public static Int32 EdgeCollider2D_Get_Custom_PropPointCount(System.Object self)
        {
            if (EdgeCollider2D_Get_Custom_PropPointCountDelegate == null)
            {
                unsafe
                {
                    // Slot 1733 is at byte offset 13864.
                    EdgeCollider2D_Get_Custom_PropPointCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1733)), typeof(D_31_delegateType));
                }
            }

            return EdgeCollider2D_Get_Custom_PropPointCountDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1734.
        /// </summary>
        static D_31_delegateType PolygonCollider2D_Get_Custom_PropPathCountDelegate;
        public static Int32 PolygonCollider2D_Get_Custom_PropPathCount(System.Object self)
        {
            if (PolygonCollider2D_Get_Custom_PropPathCountDelegate == null)
            {
                unsafe
                {
                    // Slot 1734 is at byte offset 13872.
                    PolygonCollider2D_Get_Custom_PropPathCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1734)), typeof(D_31_delegateType));
                }
            }

            return PolygonCollider2D_Get_Custom_PropPathCountDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1735. It uses the same one-argument shape as the property getters, so the
        /// object handle is again the only input.
        /// </summary>
        static D_31_delegateType PolygonCollider2D_CUSTOM_GetTotalPointCountDelegate;
        public static Int32 PolygonCollider2D_CUSTOM_GetTotalPointCount(System.Object self)
        {
            if (PolygonCollider2D_CUSTOM_GetTotalPointCountDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1735 × 8 = 13880.
                    PolygonCollider2D_CUSTOM_GetTotalPointCountDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1735)), typeof(D_31_delegateType));
                }
            }

            // The total is whatever native code computes; no per-path summing happens on the
            // managed side.
            return PolygonCollider2D_CUSTOM_GetTotalPointCountDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Caches for slots 1736 to 1739.
        /// </summary>
        static D_31_delegateType NavMeshAgent_Get_Custom_PropPathStatusDelegate;
        public static Int32 NavMeshAgent_Get_Custom_PropPathStatus(System.Object self)
        {
            if (NavMeshAgent_Get_Custom_PropPathStatusDelegate == null)
            {
                unsafe
                {
                    // Slot 1736 is at byte offset 13888.
                    NavMeshAgent_Get_Custom_PropPathStatusDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1736)), typeof(D_31_delegateType));
                }
            }

            return NavMeshAgent_Get_Custom_PropPathStatusDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType NavMeshAgent_Get_Custom_PropWalkableMaskDelegate;
        public static Int32 NavMeshAgent_Get_Custom_PropWalkableMask(System.Object self)
        {
            if (NavMeshAgent_Get_Custom_PropWalkableMaskDelegate == null)
            {
                unsafe
                {
                    // Slot 1737 is at byte offset 13896.
                    NavMeshAgent_Get_Custom_PropWalkableMaskDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1737)), typeof(D_31_delegateType));
                }
            }

            // A mask is returned as the raw 32-bit integer, so every bit the native side sets is
            // preserved.
            return NavMeshAgent_Get_Custom_PropWalkableMaskDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType NavMeshAgent_Get_Custom_PropObstacleAvoidanceTypeDelegate;
        public static Int32 NavMeshAgent_Get_Custom_PropObstacleAvoidanceType(System.Object self)
        {
            if (NavMeshAgent_Get_Custom_PropObstacleAvoidanceTypeDelegate == null)
            {
                unsafe
                {
                    // Slot 1738 is at byte offset 13904.
                    NavMeshAgent_Get_Custom_PropObstacleAvoidanceTypeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1738)), typeof(D_31_delegateType));
                }
            }

            return NavMeshAgent_Get_Custom_PropObstacleAvoidanceTypeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType NavMeshAgent_Get_Custom_PropAvoidancePriorityDelegate;
        public static Int32 NavMeshAgent_Get_Custom_PropAvoidancePriority(System.Object self)
        {
            if (NavMeshAgent_Get_Custom_PropAvoidancePriorityDelegate == null)
            {
                unsafe
                {
                    // Slot 1739 is at byte offset 13912.
                    NavMeshAgent_Get_Custom_PropAvoidancePriorityDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1739)), typeof(D_31_delegateType));
                }
            }

            return NavMeshAgent_Get_Custom_PropAvoidancePriorityDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1740, the only wrapper in this part that passes string data instead of an
        /// object handle.
        /// </summary>
        static D_31_delegateType NavMesh_CUSTOM_GetNavMeshLayerFromNameDelegate;
        /// <summary>
        /// Takes a managed string, which must be pinned while native code reads it; see the `fixed`
        /// block below.
        /// </summary>
        public static Int32 NavMesh_CUSTOM_GetNavMeshLayerFromName(String layerName)
        {
            if (NavMesh_CUSTOM_GetNavMeshLayerFromNameDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1740 × 8 = 13920. Initialisation happens before pinning, so a
                    // failure here leaves the string untouched.
                    NavMesh_CUSTOM_GetNavMeshLayerFromNameDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1740)), typeof(D_31_delegateType));
                }
            }

            // A second `unsafe` block is needed because taking a `Char*` to the string is itself
            // an unsafe operation.
            unsafe
            {
                // `fixed` pins the string so the garbage collector cannot move it while native
                // code reads its UTF-16 characters. If `layerName` is null, the pointer is null
                // and 0 is passed instead.
                fixed (Char* layerName_ = layerName)
                {
                    // The pinned address, cast to `Int32`, is the only argument, and the call runs
                    // inside the `fixed` scope so the pointer stays valid for its whole duration.
                    var __ret = NavMesh_CUSTOM_GetNavMeshLayerFromNameDelegate.Invoke((Int32)layerName_);
                    // Returning from inside `fixed` is allowed; the pin is released as control
                    // leaves the block, after the native call has finished.
                    return __ret;
                }
            }
        }

        /// <summary>
        /// Cache for slot 1741.
        /// </summary>
        static D_31_delegateType OffMeshLink_Get_Custom_PropNavMeshLayerDelegate;
        public static Int32 OffMeshLink_Get_Custom_PropNavMeshLayer(System.Object self)
        {
            if (OffMeshLink_Get_Custom_PropNavMeshLayerDelegate == null)
            {
                unsafe
                {
                    // Slot 1741 is at byte offset 13928.
                    OffMeshLink_Get_Custom_PropNavMeshLayerDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1741)), typeof(D_31_delegateType));
                }
            }

            return OffMeshLink_Get_Custom_PropNavMeshLayerDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Caches for slots 1742 to 1744 follow in order.
        /// </summary>
        static D_31_delegateType AudioClip_Get_Custom_PropSamplesDelegate;
        public static Int32 AudioClip_Get_Custom_PropSamples(System.Object self)
        {
            if (AudioClip_Get_Custom_PropSamplesDelegate == null)
            {
                unsafe
                {
                    // Slot 1742 is at byte offset 13936.
                    AudioClip_Get_Custom_PropSamplesDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1742)), typeof(D_31_delegateType));
                }
            }

            // The value comes back as a 32-bit integer, so any wider native count would have to
            // fit in `Int32` to arrive intact.
            return AudioClip_Get_Custom_PropSamplesDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType AudioClip_Get_Custom_PropChannelsDelegate;
        public static Int32 AudioClip_Get_Custom_PropChannels(System.Object self)
        {
            if (AudioClip_Get_Custom_PropChannelsDelegate == null)
            {
                unsafe
                {
                    // Slot 1743 is at byte offset 13944.
                    AudioClip_Get_Custom_PropChannelsDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1743)), typeof(D_31_delegateType));
                }
            }

            return AudioClip_Get_Custom_PropChannelsDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType AudioClip_Get_Custom_PropFrequencyDelegate;
        public static Int32 AudioClip_Get_Custom_PropFrequency(System.Object self)
        {
            if (AudioClip_Get_Custom_PropFrequencyDelegate == null)
            {
                unsafe
                {
                    // Slot 1744 is at byte offset 13952.
                    AudioClip_Get_Custom_PropFrequencyDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1744)), typeof(D_31_delegateType));
                }
            }

            return AudioClip_Get_Custom_PropFrequencyDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1745.
        /// </summary>
        static D_31_delegateType AudioListener_Get_Custom_PropVelocityUpdateModeDelegate;
        public static Int32 AudioListener_Get_Custom_PropVelocityUpdateMode(System.Object self)
        {
            if (AudioListener_Get_Custom_PropVelocityUpdateModeDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1745 × 8 = 13960.
                    AudioListener_Get_Custom_PropVelocityUpdateModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1745)), typeof(D_31_delegateType));
                }
            }

            return AudioListener_Get_Custom_PropVelocityUpdateModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Caches for slots 1746 to 1748, the last three in this part.
        /// </summary>
        static D_31_delegateType AudioSource_Get_Custom_PropTimeSamplesDelegate;
        public static Int32 AudioSource_Get_Custom_PropTimeSamples(System.Object self)
        {
            if (AudioSource_Get_Custom_PropTimeSamplesDelegate == null)
            {
                unsafe
                {
                    // Slot 1746 is at byte offset 13968.
                    AudioSource_Get_Custom_PropTimeSamplesDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1746)), typeof(D_31_delegateType));
                }
            }

            return AudioSource_Get_Custom_PropTimeSamplesDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        static D_31_delegateType AudioSource_Get_Custom_PropVelocityUpdateModeDelegate;
        public static Int32 AudioSource_Get_Custom_PropVelocityUpdateMode(System.Object self)
        {
            if (AudioSource_Get_Custom_PropVelocityUpdateModeDelegate == null)
            {
                unsafe
                {
                    // Slot 1747 is at byte offset 13976.
                    AudioSource_Get_Custom_PropVelocityUpdateModeDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1747)), typeof(D_31_delegateType));
                }
            }

            return AudioSource_Get_Custom_PropVelocityUpdateModeDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }

        /// <summary>
        /// Cache for slot 1748, the highest slot read here.
        /// </summary>
        static D_31_delegateType AudioSource_Get_Custom_PropPriorityDelegate;
        public static Int32 AudioSource_Get_Custom_PropPriority(System.Object self)
        {
            if (AudioSource_Get_Custom_PropPriorityDelegate == null)
            {
                unsafe
                {
                    // Byte offset 1748 × 8 = 13984, so the table must hold at least 1749 entries
                    // for this read to land inside it.
                    AudioSource_Get_Custom_PropPriorityDelegate = (D_31_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*((Int64*)funcPointers + 1748)), typeof(D_31_delegateType));
                }
            }

            // As with every getter in this part, a null `self` sends handle 0, and the native
            // result is returned as is.
            return AudioSource_Get_Custom_PropPriorityDelegate.Invoke((self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0));
        }
    }
}
