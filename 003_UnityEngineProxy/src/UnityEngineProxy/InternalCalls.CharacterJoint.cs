/*
 * Forwards calls for rigid bodies and several joint kinds to native functions whose addresses are
 * stored in a shared table at InternalCalls.funcPointers. Each wrapper reads one 8-byte entry at a
 * fixed byte offset, turns it into a D_26_delegateType delegate on first use, and keeps that
 * delegate in its own static field. On every call the managed object becomes its m_CachedPtr
 * handle, or 0 when null, and is passed to the native function together with the second argument.
 * The offsets run in steps of 8 from 4600 to 4928, so each wrapper reads a different table entry.
 * funcPointers must be filled in before any wrapper runs.
 */
using System;

namespace UnityEngineProxy
{

    
    public static partial class InternalCalls
    {
        /// <summary>
        /// One cached delegate per wrapper below; each stays null until that wrapper's first call.
        /// They all share D_26_delegateType, so that one delegate type decides how the two
        /// arguments are marshalled for every table entry bound here.
        /// </summary>
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorRotationDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_get_inertiaTensorDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_get_positionDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_set_positionDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_get_rotationDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_set_rotationDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_MovePositionDelegate;
        static D_26_delegateType Rigidbody_CUSTOM_INTERNAL_CALL_MoveRotationDelegate;
        static D_26_delegateType Rigidbody_Set_Custom_PropInterpolationDelegate;
        static D_26_delegateType Rigidbody_Set_Custom_PropSolverIterationCountDelegate;
        static D_26_delegateType Joint_Set_Custom_PropConnectedBodyDelegate;
        static D_26_delegateType Joint_CUSTOM_INTERNAL_get_axisDelegate;
        static D_26_delegateType Joint_CUSTOM_INTERNAL_set_axisDelegate;
        static D_26_delegateType Joint_CUSTOM_INTERNAL_get_anchorDelegate;
        static D_26_delegateType Joint_CUSTOM_INTERNAL_set_anchorDelegate;
        static D_26_delegateType Joint_CUSTOM_INTERNAL_get_connectedAnchorDelegate;
        static D_26_delegateType Joint_CUSTOM_INTERNAL_set_connectedAnchorDelegate;
        static D_26_delegateType HingeJoint_CUSTOM_INTERNAL_get_motorDelegate;
        static D_26_delegateType HingeJoint_CUSTOM_INTERNAL_set_motorDelegate;
        static D_26_delegateType HingeJoint_CUSTOM_INTERNAL_get_limitsDelegate;
        static D_26_delegateType HingeJoint_CUSTOM_INTERNAL_set_limitsDelegate;
        static D_26_delegateType HingeJoint_CUSTOM_INTERNAL_get_springDelegate;
        static D_26_delegateType HingeJoint_CUSTOM_INTERNAL_set_springDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_swingAxisDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_swingAxisDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_lowTwistLimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_lowTwistLimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_highTwistLimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_highTwistLimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_swing1LimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_swing1LimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_swing2LimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_swing2LimitDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_targetRotationDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_targetRotationDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_get_rotationDriveDelegate;
        static D_26_delegateType CharacterJoint_CUSTOM_INTERNAL_set_rotationDriveDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_get_secondaryAxisDelegate;
        static D_26_delegateType ConfigurableJoint_CUSTOM_INTERNAL_set_secondaryAxisDelegate;
    
        /// <summary>
        /// Binds table byte offset 4600, which is index 4600 / 8 = 575 in the Int64 view, and
        /// passes paramValue through unchanged. The wrapper returns void, so any value the native
        /// call might return is dropped.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorRotation(object self, int paramValue)
        {
            // A null field means this wrapper has not run yet. After the first call the cached
            // delegate is reused and the table is not read again, so a later change to entry 575
            // has no effect here.
            if (Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorRotationDelegate == null)
            {
                // funcPointers is read as an array of 64-bit entries, so the byte offset is
                // divided by 8 to get the element index. Dereferencing it needs unsafe code and
                // assumes the table is already allocated and holds at least 576 entries.
                Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorRotationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4600 / 8))), typeof(D_26_delegateType));
            }
            // A null self becomes handle 0 instead of throwing. A non-null self must be a
            // UnityEngine.Object, or the cast throws InvalidCastException before the native call
            // is made.
            Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorRotationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Same lazy bind-then-forward pattern as the wrapper above, using the next table entry:
        /// 4608 / 8 = 576. The int argument reaches native code exactly as given, with no range
        /// check.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_get_inertiaTensor(object self, int paramValue)
        {
            if (Rigidbody_CUSTOM_INTERNAL_get_inertiaTensorDelegate == null)
            {
                // The offset is a compile-time constant, and 4608 is a multiple of 8, so the
                // integer division is exact and no entry is skipped or shared with a neighbouring
                // wrapper.
                Rigidbody_CUSTOM_INTERNAL_get_inertiaTensorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4608 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_get_inertiaTensorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4616 / 8 = 577. Each wrapper has its own field and its own offset, so
        /// binding one wrapper never binds or changes another, even when two wrappers are called in
        /// a row.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_set_inertiaTensor(object self, int paramValue)
        {
            if (Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4616 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_set_inertiaTensorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4624 / 8 = 578. Like all the wrappers here, it only converts self to a
        /// handle; nothing is read back into managed objects after the native call returns.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_get_position(object self, int paramValue)
        {
            if (Rigidbody_CUSTOM_INTERNAL_get_positionDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_get_positionDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4624 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_get_positionDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4632 / 8 = 579. Two calls with the same self produce the same m_CachedPtr
        /// handle, because the handle is read fresh from the object on every call.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_set_position(object self, int paramValue)
        {
            if (Rigidbody_CUSTOM_INTERNAL_set_positionDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_set_positionDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4632 / 8))), typeof(D_26_delegateType));
            }
            // The handle is read at the moment of the call, so if m_CachedPtr changes between
            // calls, the native side always receives the current value rather than one cached at
            // binding time.
            Rigidbody_CUSTOM_INTERNAL_set_positionDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4640 / 8 = 580. If that table slot holds zero,
        /// Marshal.GetDelegateForFunctionPointer throws ArgumentNullException, the field stays
        /// null, and the next call tries to bind again.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_get_rotation(object self, int paramValue)
        {
            if (Rigidbody_CUSTOM_INTERNAL_get_rotationDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_get_rotationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4640 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_get_rotationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4648 / 8 = 581. The first call pays for delegate creation; later calls cost
        /// only one null check on the cached field plus the native call itself.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_set_rotation(object self, int paramValue)
        {
            if (Rigidbody_CUSTOM_INTERNAL_set_rotationDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_set_rotationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4648 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_set_rotationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4656 / 8 = 582. Its second parameter is named position rather than
        /// paramValue, but it is forwarded the same way, unchanged, as the delegate's second
        /// argument.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_MovePosition(object self, int position)
        {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_MovePositionDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_CALL_MovePositionDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4656 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_CALL_MovePositionDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, position);
        }
        /// <summary>
        /// Binds entry 4664 / 8 = 583. The rot argument travels untouched, like position in the
        /// wrapper above; this wrapper does no conversion beyond turning self into a handle.
        /// </summary>
        public static unsafe void Rigidbody_CUSTOM_INTERNAL_CALL_MoveRotation(object self, int rot)
        {
            if (Rigidbody_CUSTOM_INTERNAL_CALL_MoveRotationDelegate == null)
            {
                Rigidbody_CUSTOM_INTERNAL_CALL_MoveRotationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4664 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_CUSTOM_INTERNAL_CALL_MoveRotationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, rot);
        }
        /// <summary>
        /// Binds entry 4672 / 8 = 584. The int is not validated against any enum range here, so
        /// every value, including negative ones, reaches native code as given.
        /// </summary>
        public static unsafe void Rigidbody_Set_Custom_PropInterpolation(object self, int paramValue)
        {
            if (Rigidbody_Set_Custom_PropInterpolationDelegate == null)
            {
                Rigidbody_Set_Custom_PropInterpolationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4672 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_Set_Custom_PropInterpolationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4680 / 8 = 585. Zero or negative values are not rejected here; any limit on
        /// the value can only come from the native function.
        /// </summary>
        public static unsafe void Rigidbody_Set_Custom_PropSolverIterationCount(object self, int paramValue)
        {
            if (Rigidbody_Set_Custom_PropSolverIterationCountDelegate == null)
            {
                Rigidbody_Set_Custom_PropSolverIterationCountDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4680 / 8))), typeof(D_26_delegateType));
            }
            Rigidbody_Set_Custom_PropSolverIterationCountDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4688 / 8 = 586. It is the only wrapper here whose second argument is an
        /// object, so both arguments go through the same handle conversion.
        /// </summary>
        public static unsafe void Joint_Set_Custom_PropConnectedBody(object self, object paramValue)
        {
            if (Joint_Set_Custom_PropConnectedBodyDelegate == null)
            {
                Joint_Set_Custom_PropConnectedBodyDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4688 / 8))), typeof(D_26_delegateType));
            }
            // Each argument is converted on its own: a null paramValue sends handle 0 while self
            // can still be a real object. For example, passing (joint, null) sends joint's
            // m_CachedPtr and 0. A non-null paramValue must also be a UnityEngine.Object, or the
            // cast throws.
            Joint_Set_Custom_PropConnectedBodyDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue==null?0:((UnityEngine.Object)paramValue).m_CachedPtr);
        }
        /// <summary>
        /// Binds entry 4696 / 8 = 587. Despite the get in its name, it returns void and hands back
        /// nothing itself; the int is passed down exactly like the setters' argument.
        /// </summary>
        public static unsafe void Joint_CUSTOM_INTERNAL_get_axis(object self, int paramValue)
        {
            if (Joint_CUSTOM_INTERNAL_get_axisDelegate == null)
            {
                Joint_CUSTOM_INTERNAL_get_axisDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4696 / 8))), typeof(D_26_delegateType));
            }
            Joint_CUSTOM_INTERNAL_get_axisDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4704 / 8 = 588. It pairs by name with the wrapper above but uses a separate
        /// table entry and a separate cached delegate.
        /// </summary>
        public static unsafe void Joint_CUSTOM_INTERNAL_set_axis(object self, int paramValue)
        {
            if (Joint_CUSTOM_INTERNAL_set_axisDelegate == null)
            {
                Joint_CUSTOM_INTERNAL_set_axisDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4704 / 8))), typeof(D_26_delegateType));
            }
            // When self is null, handle 0 is still sent, so what happens for a missing object is
            // decided entirely by the native function, not by this wrapper.
            Joint_CUSTOM_INTERNAL_set_axisDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4712 / 8 = 589. The body is the same as every other single-object wrapper;
        /// only the field name and the offset differ.
        /// </summary>
        public static unsafe void Joint_CUSTOM_INTERNAL_get_anchor(object self, int paramValue)
        {
            if (Joint_CUSTOM_INTERNAL_get_anchorDelegate == null)
            {
                Joint_CUSTOM_INTERNAL_get_anchorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4712 / 8))), typeof(D_26_delegateType));
            }
            Joint_CUSTOM_INTERNAL_get_anchorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4720 / 8 = 590. Pointing it at another native function means changing only
        /// the offset constant; the field and the call line can stay as they are.
        /// </summary>
        public static unsafe void Joint_CUSTOM_INTERNAL_set_anchor(object self, int paramValue)
        {
            if (Joint_CUSTOM_INTERNAL_set_anchorDelegate == null)
            {
                Joint_CUSTOM_INTERNAL_set_anchorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4720 / 8))), typeof(D_26_delegateType));
            }
            Joint_CUSTOM_INTERNAL_set_anchorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4728 / 8 = 591. The same cached delegate serves every Joint object, because
        /// the target object is chosen per call by the handle argument, not at binding time.
        /// </summary>
        public static unsafe void Joint_CUSTOM_INTERNAL_get_connectedAnchor(object self, int paramValue)
        {
            if (Joint_CUSTOM_INTERNAL_get_connectedAnchorDelegate == null)
            {
                Joint_CUSTOM_INTERNAL_get_connectedAnchorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4728 / 8))), typeof(D_26_delegateType));
            }
            Joint_CUSTOM_INTERNAL_get_connectedAnchorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4736 / 8 = 592. The offset must stay unique; if two wrappers shared one
        /// entry, both would call the same native function.
        /// </summary>
        public static unsafe void Joint_CUSTOM_INTERNAL_set_connectedAnchor(object self, int paramValue)
        {
            if (Joint_CUSTOM_INTERNAL_set_connectedAnchorDelegate == null)
            {
                Joint_CUSTOM_INTERNAL_set_connectedAnchorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4736 / 8))), typeof(D_26_delegateType));
            }
            Joint_CUSTOM_INTERNAL_set_connectedAnchorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4744 / 8 = 594, the first of six HingeJoint wrappers laid out in consecutive
        /// table entries in the same order as their fields.
        /// </summary>
        public static unsafe void HingeJoint_CUSTOM_INTERNAL_get_motor(object self, int paramValue)
        {
            if (HingeJoint_CUSTOM_INTERNAL_get_motorDelegate == null)
            {
                HingeJoint_CUSTOM_INTERNAL_get_motorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4744 / 8))), typeof(D_26_delegateType));
            }
            HingeJoint_CUSTOM_INTERNAL_get_motorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4752 / 8 = 594. The get and set wrappers for one property sit in adjacent
        /// entries, 593 and 594, so one offset typo would swap their behaviour.
        /// </summary>
        public static unsafe void HingeJoint_CUSTOM_INTERNAL_set_motor(object self, int paramValue)
        {
            if (HingeJoint_CUSTOM_INTERNAL_set_motorDelegate == null)
            {
                HingeJoint_CUSTOM_INTERNAL_set_motorDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4752 / 8))), typeof(D_26_delegateType));
            }
            HingeJoint_CUSTOM_INTERNAL_set_motorDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4760 / 8 = 595. The int parameter stands for whatever the native side
        /// expects; this wrapper neither reads it nor changes it.
        /// </summary>
        public static unsafe void HingeJoint_CUSTOM_INTERNAL_get_limits(object self, int paramValue)
        {
            if (HingeJoint_CUSTOM_INTERNAL_get_limitsDelegate == null)
            {
                HingeJoint_CUSTOM_INTERNAL_get_limitsDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4760 / 8))), typeof(D_26_delegateType));
            }
            HingeJoint_CUSTOM_INTERNAL_get_limitsDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4768 / 8 = 596. Like every wrapper here, it has no try/catch, so any
        /// exception from the cast or from binding reaches the caller unchanged.
        /// </summary>
        public static unsafe void HingeJoint_CUSTOM_INTERNAL_set_limits(object self, int paramValue)
        {
            if (HingeJoint_CUSTOM_INTERNAL_set_limitsDelegate == null)
            {
                HingeJoint_CUSTOM_INTERNAL_set_limitsDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4768 / 8))), typeof(D_26_delegateType));
            }
            HingeJoint_CUSTOM_INTERNAL_set_limitsDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4776 / 8 = 597. The first call must happen after funcPointers is set;
        /// calling earlier dereferences whatever the field holds at that moment.
        /// </summary>
        public static unsafe void HingeJoint_CUSTOM_INTERNAL_get_spring(object self, int paramValue)
        {
            if (HingeJoint_CUSTOM_INTERNAL_get_springDelegate == null)
            {
                HingeJoint_CUSTOM_INTERNAL_get_springDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4776 / 8))), typeof(D_26_delegateType));
            }
            HingeJoint_CUSTOM_INTERNAL_get_springDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4784 / 8 = 598, the last HingeJoint entry; the CharacterJoint wrappers
        /// continue right after it at 599.
        /// </summary>
        public static unsafe void HingeJoint_CUSTOM_INTERNAL_set_spring(object self, int paramValue)
        {
            if (HingeJoint_CUSTOM_INTERNAL_set_springDelegate == null)
            {
                HingeJoint_CUSTOM_INTERNAL_set_springDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4784 / 8))), typeof(D_26_delegateType));
            }
            HingeJoint_CUSTOM_INTERNAL_set_springDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4792 / 8 = 599, the first of sixteen CharacterJoint wrappers, which use
        /// entries 599 through 614 in get/set pairs.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_swingAxis(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_swingAxisDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_swingAxisDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4792 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_swingAxisDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4800 / 8 = 600. A self of the wrong UnityEngine.Object subclass still passes
        /// the cast, because only the base type UnityEngine.Object is checked here.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_swingAxis(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_swingAxisDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_swingAxisDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4800 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_swingAxisDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4808 / 8 = 601. The lookup happens only once because the field keeps the
        /// delegate; the null test on the field is the only guard.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_lowTwistLimit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_lowTwistLimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_lowTwistLimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4808 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_lowTwistLimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4816 / 8 = 602. Calls that reuse the cached delegate skip the unsafe pointer
        /// read and the marshaller entirely.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_lowTwistLimit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_lowTwistLimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_lowTwistLimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4816 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_lowTwistLimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4824 / 8 = 603. Its handling of null matches its pair: handle 0 is forwarded
        /// and no managed exception is raised.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_highTwistLimit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_highTwistLimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_highTwistLimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4824 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_highTwistLimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4832 / 8 = 604. The low and high twist wrappers are four entries apart, 601
        /// to 604, with the getters on odd indices and the setters on even ones.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_highTwistLimit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_highTwistLimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_highTwistLimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4832 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_highTwistLimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4840 / 8 = 605. For swing1 and swing2 the getter comes first and the setter
        /// second, the same order as every other pair here.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_swing1Limit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_swing1LimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_swing1LimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4840 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_swing1LimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4848 / 8 = 606. The wrapper returns as soon as the native call completes;
        /// there is no managed work after it.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_swing1Limit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_swing1LimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_swing1LimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4848 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_swing1LimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4856 / 8 = 607. The only difference from the swing1 wrappers is the offset:
        /// 607 and 608 here, 605 and 606 there.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_swing2Limit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_swing2LimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_swing2LimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4856 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_swing2LimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4864 / 8 = 608. Only handle 0 stands for null; every non-null object sends
        /// its current m_CachedPtr.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_swing2Limit(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_swing2LimitDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_swing2LimitDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4864 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_swing2LimitDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4872 / 8 = 609. A rotation-related getter still takes only an int here, so
        /// no struct crosses this boundary.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_targetRotation(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_targetRotationDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_targetRotationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4872 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_targetRotationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4880 / 8 = 610. It is paired with the wrapper above, using the entry right
        /// after it in the table.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_targetRotation(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_targetRotationDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_targetRotationDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4880 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_targetRotationDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4888 / 8 = 611. The arguments are passed in a fixed order, handle first and
        /// int second, matching the single delegate type shared by every field.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_targetAngularVelocity(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4888 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_targetAngularVelocityDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4896 / 8 = 612. As in the other wrappers, the cached field is reused on
        /// later calls and is never reset back to null.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_targetAngularVelocity(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4896 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_targetAngularVelocityDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4904 / 8 = 613. It follows the same lazy pattern, so the first call's bind
        /// cost is paid once, not once per object.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_get_rotationDrive(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_get_rotationDriveDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_get_rotationDriveDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4904 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_get_rotationDriveDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4912 / 8 = 614, the last CharacterJoint entry; the last wrappers move on to
        /// ConfigurableJoint at 615.
        /// </summary>
        public static unsafe void CharacterJoint_CUSTOM_INTERNAL_set_rotationDrive(object self, int paramValue)
        {
            if (CharacterJoint_CUSTOM_INTERNAL_set_rotationDriveDelegate == null)
            {
                CharacterJoint_CUSTOM_INTERNAL_set_rotationDriveDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4912 / 8))), typeof(D_26_delegateType));
            }
            CharacterJoint_CUSTOM_INTERNAL_set_rotationDriveDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4920 / 8 = 615. The table must hold at least 617 entries, indices 0 through
        /// 616, for this wrapper and the one after it to read inside the table.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_get_secondaryAxis(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_get_secondaryAxisDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_get_secondaryAxisDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4920 / 8))), typeof(D_26_delegateType));
            }
            ConfigurableJoint_CUSTOM_INTERNAL_get_secondaryAxisDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
        /// <summary>
        /// Binds entry 4928 / 8 = 616, the highest offset here. Adding a wrapper after it would
        /// mean adding a new field and using offset 4936, which is entry 617.
        /// </summary>
        public static unsafe void ConfigurableJoint_CUSTOM_INTERNAL_set_secondaryAxis(object self, int paramValue)
        {
            if (ConfigurableJoint_CUSTOM_INTERNAL_set_secondaryAxisDelegate == null)
            {
                ConfigurableJoint_CUSTOM_INTERNAL_set_secondaryAxisDelegate = (D_26_delegateType)System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(new IntPtr(*(((Int64*)InternalCalls.funcPointers) + (4928 / 8))), typeof(D_26_delegateType));
            }
            // As elsewhere, self becomes 0 when null. The int is forwarded as given, and nothing
            // is returned to the caller.
            ConfigurableJoint_CUSTOM_INTERNAL_set_secondaryAxisDelegate(self==null?0:((UnityEngine.Object)self).m_CachedPtr, paramValue);
        }
    }

}
