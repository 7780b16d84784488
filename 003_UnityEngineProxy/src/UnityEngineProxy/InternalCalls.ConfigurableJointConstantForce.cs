/*
 * Binds a run of native entry points for ConfigurableJoint and ConstantForce operations, and
 * forwards calls to them. Each public method reads a 64-bit function address from the shared
 * funcPointers table at its own fixed byte offset. On first use it wraps that address in a
 * D_26_delegateType with Marshal.GetDelegateForFunctionPointer and caches the delegate in a
 * matching static field. Every call then passes the object's m_CachedPtr, or 0 when self is null,
 * along with the int argument unchanged. Offsets run from 4936 to 5256 in steps of 8, so the 41
 * methods read 41 consecutive 8-byte entries, and funcPointers must point at a filled table before
 * any of them runs.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace UnityEngineProxy
{
    public static partial class InternalCalls
    {
        /// <summary>
        /// Each field caches the delegate for the one method that assigns it. It stays null until
        /// that method's first call, after which the table entry is no longer read.
        /// </summary>
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropXMotionDelegate;
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropYMotionDelegate;
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropZMotionDelegate;
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropAngularXMotionDelegate;
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropAngularYMotionDelegate;
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropAngularZMotionDelegate;
        /// <summary>
        /// The declaration order follows the offset order, but only the assigning method ties a
        /// field to an offset. Reordering these fields changes nothing at run time.
        /// </summary>
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_linearLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_linearLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_lowAngularXLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_lowAngularXLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_highAngularXLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_highAngularXLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_angularYLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_angularYLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_angularZLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_angularZLimitDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_targetPositionDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_targetPositionDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_targetVelocityDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_targetVelocityDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_xDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_xDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_yDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_yDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_zDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_zDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_targetRotationDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_targetRotationDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate;
        /// <summary>
        /// RotationDriveMode sits between the targetAngularVelocity pair and the angularXDrive
        /// pair, which matches its offset 5176 among the methods.
        /// </summary>
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropRotationDriveModeDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_angularXDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_angularXDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_angularYZDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_angularYZDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_slerpDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_slerpDriveDelegate;
        /// <summary>
        /// ProjectionMode holds the last joint slot, 5232. The three ConstantForce fields after it
        /// use the next three slots.
        /// </summary>
        static D_26_delegateType ConfigurableJoint_Set_Custom_PropProjectionModeDelegate;
        static D_26_delegateType ConstantForce_CUSTOM_INTERNAL_get_forceDelegate;
        static D_26_delegateType ConstantForce_CUSTOM_INTERNAL_set_forceDelegate;
        static D_26_delegateType ConstantForce_CUSTOM_INTERNAL_get_relativeForceDelegate;

        /// <summary>
        /// Forwards an int to the native entry at byte offset 4936 of funcPointers, the first slot
        /// of this run. Read as 8-byte values, that is 4936 / 8 = entry 617 of the table.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropXMotion(object self, int paramValue)
        {
            // A null field means this method has not run yet. The lookup and delegate creation
            // therefore happen on first use, not when the type loads.
            if (ConfigurableJoint_Set_Custom_PropXMotionDelegate == null)
            {
                // The cast to byte* makes the offset count bytes. The cast to long* then reads the
                // full 64-bit address stored there, which GetDelegateForFunctionPointer turns into
                // a callable delegate. If that entry holds zero, GetDelegateForFunctionPointer
                // throws ArgumentNullException.
                ConfigurableJoint_Set_Custom_PropXMotionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4936)), typeof(D_26_delegateType));
            }
            // A non-null self is cast to UnityEngine.Object, so any other type throws
            // InvalidCastException before native code runs. A null self is sent as 0, and the
            // native routine decides what happens then.
            ConfigurableJoint_Set_Custom_PropXMotionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Offset 4944 is 4936 + 8, the slot right after XMotion. Binding and forwarding repeat the
        /// XMotion steps, with this method's own cached field.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropYMotion(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropYMotionDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropYMotionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4944)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropYMotionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Reads the third slot of the run, 4936 + 2 × 8 = 4952. It sends self's native pointer and
        /// the int as given.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropZMotion(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropZMotionDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropZMotionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4952)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropZMotionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The angular motion setters start at 4960 (4936 + 3 × 8). All these methods share one
        /// delegate type and one call shape, so the offset alone decides which native routine runs.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropAngularXMotion(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropAngularXMotionDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropAngularXMotionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4960)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropAngularXMotionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Uses slot 4968. Nothing checks that the address fits the method, so a wrong offset would
        /// call whichever routine sits in the neighbouring entry.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropAngularYMotion(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropAngularYMotionDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropAngularYMotionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4968)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropAngularYMotionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Slot 4976 closes the six motion setters. Together they cover 4936 through 4976, six
        /// entries or 48 bytes of the table.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropAngularZMotion(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropAngularZMotionDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropAngularZMotionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4976)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropAngularZMotionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Despite its get name, this method returns void and hands nothing back to its caller. The
        /// int goes to the native entry at 4984 in the same way the setters pass theirs.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_linearLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_linearLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_linearLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4984)), typeof(D_26_delegateType));
            }
            // Whatever the delegate returns, if anything, is discarded by this statement. Any
            // effect of the call stays on the native side.
            ConfigurableJoint_CUSTOM_INTERNAL_get_linearLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// This setter is paired with the getter above, one slot later at 4992. Counting from 4936,
        /// the getters from here on take even entries (6, 8, 10…) and the setters take odd ones.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_linearLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_linearLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_linearLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 4992)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_linearLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Slot 5000 is entry 8 of the run, since (5000 − 4936) / 8 = 8. The get and set for
        /// lowAngularXLimit keep separate cached delegates, so binding one leaves the other null.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_lowAngularXLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_lowAngularXLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_lowAngularXLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5000)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_lowAngularXLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Offset 5008 is entry 9, the odd partner of the getter just above.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_lowAngularXLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_lowAngularXLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_lowAngularXLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5008)), typeof(D_26_delegateType));
            }
            // The null test comes before the cast, so a null self reaches native code as 0 instead
            // of failing in managed code.
            ConfigurableJoint_CUSTOM_INTERNAL_set_lowAngularXLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The highAngularXLimit getter reads entry 10 at 5016, and only while its field is still
        /// null.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_highAngularXLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_highAngularXLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_highAngularXLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5016)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_highAngularXLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Entry 11 at 5024. On later calls the cached delegate runs directly, without touching
        /// funcPointers.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_highAngularXLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_highAngularXLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_highAngularXLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5024)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_highAngularXLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The angularYLimit getter uses entry 12, since 4936 + 12 × 8 = 5032.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_angularYLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_angularYLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_angularYLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5032)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_angularYLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The angularYLimit setter uses entry 13 at 5040, keeping the getter-even, setter-odd
        /// pattern.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_angularYLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_angularYLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_angularYLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5040)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_angularYLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The angularZLimit getter sits at 5048, entry 14. Its cache is independent of the Y-axis
        /// fields above.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_angularZLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_angularZLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_angularZLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5048)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_angularZLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The angularZLimit setter sits at 5056, entry 15. It is the last of the limit pairs that
        /// began at 4984.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_angularZLimit(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_angularZLimitDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_angularZLimitDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5056)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_angularZLimitDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetPosition getter at 5064, entry 16. Like every getter here, it passes its int
        /// through and returns nothing.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_targetPosition(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_targetPositionDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_targetPositionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5064)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_targetPositionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetPosition setter at 5072, entry 17. The argument order is always the native object
        /// pointer first, then the int.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_targetPosition(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_targetPositionDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_targetPositionDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5072)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_targetPositionDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetVelocity getter, entry 18 at 5080.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_targetVelocity(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_targetVelocityDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_targetVelocityDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5080)), typeof(D_26_delegateType));
            }
            // If self has been replaced by null between calls, this line still runs and sends 0.
            // Only the first call depends on the table entry being valid.
            ConfigurableJoint_CUSTOM_INTERNAL_get_targetVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetVelocity setter, entry 19 at 5088.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_targetVelocity(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_targetVelocityDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_targetVelocityDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5088)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_targetVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The three linear drive pairs start here: xDrive get at 5096 (entry 20), then yDrive and
        /// zDrive in the next four slots.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_xDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_xDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_xDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5096)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_xDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// xDrive setter at 5104, entry 21.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_xDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_xDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_xDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5104)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_xDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// yDrive getter at 5112, entry 22.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_yDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_yDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_yDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5112)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_yDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// yDrive setter at 5120, entry 23. The offset is exactly 5120 = 4936 + 23 × 8.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_yDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_yDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_yDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5120)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_yDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// zDrive getter at 5128, entry 24.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_zDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_zDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_zDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5128)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_zDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// zDrive setter at 5136, entry 25, which ends the linear drive pairs.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_zDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_zDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_zDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5136)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_zDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetRotation getter at 5144, entry 26. The rotation data, whatever its form, reaches
        /// native code only through the single int argument.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_targetRotation(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_targetRotationDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_targetRotationDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5144)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_targetRotationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetRotation setter at 5152, entry 27.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_targetRotation(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_targetRotationDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_targetRotationDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5152)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_targetRotationDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetAngularVelocity getter at 5160, entry 28.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_targetAngularVelocity(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5160)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// targetAngularVelocity setter at 5168, entry 29. This is the last pair that follows the
        /// getter-even, setter-odd pattern.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_targetAngularVelocity(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5168)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// RotationDriveMode takes a single slot, 5176 (entry 30). Because of that, the pairs after
        /// it shift to getters on odd entries and setters on even ones.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropRotationDriveMode(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropRotationDriveModeDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropRotationDriveModeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5176)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropRotationDriveModeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// angularXDrive getter at 5184, entry 31. It is odd now because of the single
        /// RotationDriveMode slot before it.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_angularXDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_angularXDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_angularXDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5184)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_angularXDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// angularXDrive setter at 5192, entry 32.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_angularXDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_angularXDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_angularXDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5192)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_angularXDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// angularYZDrive getter at 5200, entry 33. One entry here serves both the Y and Z axes,
        /// unlike the separate per-axis drives above.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_angularYZDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_angularYZDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_angularYZDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5200)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_angularYZDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// angularYZDrive setter at 5208, entry 34.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_angularYZDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_angularYZDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_angularYZDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5208)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_angularYZDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// slerpDrive getter at 5216, entry 35.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_slerpDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_slerpDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_slerpDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5216)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_slerpDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// slerpDrive setter at 5224, entry 36.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_slerpDrive(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_slerpDriveDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_slerpDriveDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5224)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_set_slerpDriveDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// ProjectionMode is another single slot at 5232, entry 37, and the last joint entry in
        /// this run.
        /// </summary>
        public static unsafe void ConfigurableJoint_Set_Custom_PropProjectionMode(object self, int paramValue)
        {
            if (ConfigurableJoint_Set_Custom_PropProjectionModeDelegate == null)
            {
                ConfigurableJoint_Set_Custom_PropProjectionModeDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5232)), typeof(D_26_delegateType));
            }
            ConfigurableJoint_Set_Custom_PropProjectionModeDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// The ConstantForce entries follow straight after the joint entries, so 5240 is entry 38.
        /// The cast targets UnityEngine.Object, not a joint type, so a ConstantForce instance
        /// converts the same way.
        /// </summary>
        public static unsafe void ConstantForce_CUSTOM_INTERNAL_get_force(object self, int paramValue)
        {
            if (ConstantForce_CUSTOM_INTERNAL_get_forceDelegate == null)
            {
                ConstantForce_CUSTOM_INTERNAL_get_forceDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5240)), typeof(D_26_delegateType));
            }
            ConstantForce_CUSTOM_INTERNAL_get_forceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// force setter at 5248, entry 39.
        /// </summary>
        public static unsafe void ConstantForce_CUSTOM_INTERNAL_set_force(object self, int paramValue)
        {
            if (ConstantForce_CUSTOM_INTERNAL_set_forceDelegate == null)
            {
                ConstantForce_CUSTOM_INTERNAL_set_forceDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5248)), typeof(D_26_delegateType));
            }
            ConstantForce_CUSTOM_INTERNAL_set_forceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }

        /// <summary>
        /// Offset 5256 is entry 40, the highest address any method here reads. The table must
        /// therefore be valid up to byte 5264, which is (5256 + 8) / 8 = 658 entries from its
        /// start.
        /// </summary>
        public static unsafe void ConstantForce_CUSTOM_INTERNAL_get_relativeForce(object self, int paramValue)
        {
            if (ConstantForce_CUSTOM_INTERNAL_get_relativeForceDelegate == null)
            {
                ConstantForce_CUSTOM_INTERNAL_get_relativeForceDelegate = (D_26_delegateType)Marshal.GetDelegateForFunctionPointer(new IntPtr(*(long*)((byte*)(void*)funcPointers + 5256)), typeof(D_26_delegateType));
            }
            // As with the other getters, the caller gets no value back. The int and the native
            // pointer are the only data that crosses the boundary.
            ConstantForce_CUSTOM_INTERNAL_get_relativeForceDelegate(self != null ? ((UnityEngine.Object)self).m_CachedPtr : 0, paramValue);
        }
    }
}
