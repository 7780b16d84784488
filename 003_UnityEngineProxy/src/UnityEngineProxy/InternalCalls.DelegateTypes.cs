/*
 * Declares delegate types nested in the partial InternalCalls class. Each one fixes the managed
 * shape of a call into unmanaged code: its parameter types, their order, and its return type.
 * Every delegate carries SuppressUnmanagedCodeSecurity, which lets calls through it skip the
 * runtime's security stack walk for unmanaged code. Every bool, whether a parameter or a return
 * value, is marshalled as a single byte. The types hold no state and impose no call order, but
 * each must stay in step with the native signature it describes.
 */
namespace UnityEngineProxy
{
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    public static partial class InternalCalls
    {
        
        /// <summary>
        /// The uint parameter carries the full unsigned 32-bit range, so 0xFFFFFFFF arrives as
        /// 4294967295 rather than -1. The long parameters are always 8 bytes and the int parameters
        /// always 4, whatever the process bitness.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_0_delegateType(long param_0, int param_1, int param_2, uint param_3);
        
        /// <summary>
        /// Returns a 32-bit float. Declaring a double return instead would change the size of the
        /// result the runtime expects the native side to produce.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate float D_10_delegateType(long param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_12_delegateType(int param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate float D_13_delegateType();
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_14_delegateType(float param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_15_delegateType();
        
        /// <summary>
        /// MarshalAs U1 sends the bool as one byte, 1 for true and 0 for false. Without it,
        /// delegate marshalling defaults to a four-byte Win32 BOOL, which would no longer match a
        /// one-byte native parameter.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_1_delegateType(long param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1);
        
        /// <summary>
        /// This has the same signature as D_64_delegateType, but the two remain separate types. C#
        /// will not convert an instance of one into the other, so each use must name the exact type
        /// it expects.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_26_delegateType(int param_0, int param_1);
        
        /// <summary>
        /// IntPtr is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one. That differs
        /// from the fixed 8-byte long used as the first parameter of many other delegates here.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate float D_27_delegateType(System.IntPtr param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_28_delegateType(System.IntPtr param_0, float param_1);
        
        /// <summary>
        /// The return attribute reads the native result as a single byte, and any nonzero byte
        /// becomes true. Removing the attribute would make the runtime read a four-byte BOOL
        /// instead.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_29_delegateType(int param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_2_delegateType(long param_0, int param_1, long param_2, long param_3);
        
        /// <summary>
        /// This has the same signature as D_35_delegateType, yet the two types are not
        /// interchangeable.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_32_delegateType(int param_0, int param_1, int param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_33_delegateType(int param_0, int param_1, int param_2, int param_3);
        
        /// <summary>
        /// Ints and floats are interleaved here. Marshalling matches arguments by position, not by
        /// name, so swapping param_1 and param_2 would pass a float where the native side reads an
        /// int.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_34_delegateType(int param_0, float param_1, int param_2, float param_3, float param_4, int param_5);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_35_delegateType(int param_0, int param_1, int param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_36_delegateType(int param_0, int param_1, int param_2, float param_3);
        
        /// <summary>
        /// Returns a 64-bit long from two ints and a float. Narrowing the return to int would keep
        /// only the low 32 bits of the native result.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_37_delegateType(int param_0, int param_1, float param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_38_delegateType(int param_0);
        
        /// <summary>
        /// This has the same signature as D_74_delegateType, but the two are still distinct
        /// delegate types.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_39_delegateType(int param_0, long param_1, int param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_3_delegateType(long param_0);
        
        /// <summary>
        /// This combines a one-byte bool return with a long first parameter. Only the return is
        /// marshalled as U1, because every parameter here is numeric.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_40_delegateType(long param_0, int param_1, int param_2, float param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_41_delegateType(int param_0, long param_1, int param_2, int param_3, int param_4, int param_5);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_42_delegateType(int param_0, int param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_43_delegateType(int param_0, int param_1, int param_2, float param_3, int param_4);
        
        /// <summary>
        /// Both bools carry their own U1 attribute. The attribute applies to one parameter at a
        /// time, so dropping it from either would make only that argument four bytes wide.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_44_delegateType(int param_0, long param_1, [MarshalAs(UnmanagedType.U1)]
bool param_2, [MarshalAs(UnmanagedType.U1)]
bool param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_45_delegateType(int param_0, long param_1);
        
        /// <summary>
        /// The bool sits between an int and a float. Its one-byte U1 marshalling must be kept for
        /// the float that follows to line up with the native parameter list.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_46_delegateType(int param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1, float param_2);
        
        /// <summary>
        /// Takes no arguments and returns a bool read as one byte. Compare D_48_delegateType, which
        /// takes a one-byte bool and returns nothing.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_47_delegateType();
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_48_delegateType([MarshalAs(UnmanagedType.U1)]
bool param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_49_delegateType(int param_0, int param_1, int param_2, float param_3, float param_4, int param_5);
        
        /// <summary>
        /// The return is marshalled as a Windows Runtime IInspectable interface pointer and
        /// surfaces as a managed object. Callers receive a runtime-provided wrapper, not a value
        /// type.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.IInspectable)]
        internal delegate object D_4_delegateType(long param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_50_delegateType(int param_0, int param_1, int param_2, float param_3, float param_4);
        
        /// <summary>
        /// This and several following delegates return int while mixing int, long and float
        /// parameters. Each argument is passed at its declared width, so a long must not be
        /// narrowed to int to save a cast.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_51_delegateType(int param_0, int param_1, long param_2, int param_3, float param_4, float param_5);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_52_delegateType(int param_0, int param_1, float param_2, int param_3, float param_4, float param_5, int param_6);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_53_delegateType(int param_0, int param_1, float param_2, int param_3, float param_4, float param_5);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_54_delegateType(int param_0, int param_1, long param_2, float param_3, int param_4, float param_5, float param_6);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_55_delegateType(int param_0, float param_1, int param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_56_delegateType(int param_0, long param_1, float param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_57_delegateType(int param_0, int param_1, float param_2, float param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_58_delegateType(int param_0, long param_1, int param_2, float param_3, float param_4);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_59_delegateType(int param_0, float param_1, int param_2, float param_3, float param_4);
        
        /// <summary>
        /// Takes and returns a long, so both the argument and the result keep all 64 bits on every
        /// platform.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_5_delegateType(long param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_60_delegateType(int param_0, float param_1, long param_2, int param_3, float param_4, float param_5);
        
        /// <summary>
        /// A bool result from a long and an int. As with the other U1 returns, any nonzero byte
        /// from the native side reads as true.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_61_delegateType(long param_0, int param_1);
        
        /// <summary>
        /// This has the same parameters as D_64_delegateType but returns a long. A delegate's
        /// return type is part of its identity, so the two are not compatible.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_62_delegateType(int param_0, int param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_63_delegateType(int param_0, int param_1, long param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_64_delegateType(int param_0, int param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_65_delegateType(int param_0, long param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_66_delegateType(int param_0, int param_1, int param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_67_delegateType(int param_0, int param_1, long param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_68_delegateType(int param_0, int param_1, float param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate float D_69_delegateType(int param_0, int param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_6_delegateType(long param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_70_delegateType(int param_0, int param_1, int param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.U1)]
        internal delegate bool D_71_delegateType(int param_0, int param_1, int param_2, long param_3);
        
        /// <summary>
        /// Takes no arguments and returns nothing. It is the simplest shape here, still marked so
        /// that its calls skip the security stack walk.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_72_delegateType();
        
        /// <summary>
        /// This is the only delegate in this class that returns a 64-bit double. Every other
        /// floating-point return here is a 32-bit float.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate double D_73_delegateType();
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_74_delegateType(int param_0, long param_1, int param_2);
        
        /// <summary>
        /// The bool is passed as one byte and the result comes back as a full 64-bit long.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_7_delegateType(long param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_80_delegateType(int param_0, long param_1, int param_2, int param_3);
        
        /// <summary>
        /// The U1 bool sits second, between ints, so its width decides where param_2 and param_3
        /// land.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_81_delegateType(int param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1, int param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_82_delegateType(long param_0, int param_1, int param_2, int param_3, int param_4);
        
        /// <summary>
        /// Like D_4_delegateType, this returns an IInspectable-marshalled object, but it takes an
        /// int argument instead of a long.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        [return: MarshalAs(UnmanagedType.IInspectable)]
        internal delegate object D_83_delegateType(int param_0);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_84_delegateType(int ptr, int param_0, int param_1, int param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_85_delegateType(int param_0, int param_1, int param_2, int param_3, int param_4);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_86_delegateType(int param_0, long param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_87_delegateType(int param_0, int param_1, [MarshalAs(UnmanagedType.U1)]
bool param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_88_delegateType(long param_0, float param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_89_delegateType(int param_0, int param_1, long param_2, int param_3, long param_4);
        
        /// <summary>
        /// Two one-byte bools follow the long and precede the int. Each bool keeps its own U1
        /// attribute so that param_3 is read at the right place.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_8_delegateType(long param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1, [MarshalAs(UnmanagedType.U1)]
bool param_2, int param_3);
        
        /// <summary>
        /// A float result from a long and a float, declared separately from D_88_delegateType,
        /// which has the same parameters but returns nothing.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate float D_90_delegateType(long param_0, float param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_91_delegateType(long param_0, float param_1, float param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_92_delegateType(long param_0, int param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_93_delegateType(long param_0, int param_1, int param_2);
        
        /// <summary>
        /// Two longs, so both arguments are 64 bits wide in 32-bit and 64-bit processes alike.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_94_delegateType(long param_0, long param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_95_delegateType(long param_0, int param_1, float param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_96_delegateType(int param_0, int param_1, float param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_97_delegateType(int param_0, int param_1, float param_2, float param_3);
        
        /// <summary>
        /// The return is a long, and the single float sits third among four ints.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_98_delegateType(int param_0, int param_1, float param_2, int param_3, int param_4);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_99_delegateType(int param_0, int param_1, int param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_9_delegateType(long param_0, int param_1);
        
        /// <summary>
        /// This has the same signature as D_12_delegateType: one int and no return. Because the two
        /// are separate types, an instance of one cannot be assigned to a variable of the other.
        /// </summary>
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void IntArgDelegate(int param_0);
    }
}
