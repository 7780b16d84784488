namespace UnityEngineProxy
{
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    public static partial class InternalCalls
    {
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_81_delegateType(int param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1, int param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_82_delegateType(long param_0, int param_1, int param_2, int param_3, int param_4);
        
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
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_8_delegateType(long param_0, [MarshalAs(UnmanagedType.U1)]
bool param_1, [MarshalAs(UnmanagedType.U1)]
bool param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate float D_90_delegateType(long param_0, float param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_91_delegateType(long param_0, float param_1, float param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_92_delegateType(long param_0, int param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate int D_93_delegateType(long param_0, int param_1, int param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_94_delegateType(long param_0, long param_1);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_95_delegateType(long param_0, int param_1, float param_2);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_96_delegateType(int param_0, int param_1, float param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_97_delegateType(int param_0, int param_1, float param_2, float param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_98_delegateType(int param_0, int param_1, float param_2, int param_3, int param_4);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate long D_99_delegateType(int param_0, int param_1, int param_2, int param_3);
        
        [SuppressUnmanagedCodeSecurity()]
        internal delegate void D_9_delegateType(long param_0, int param_1);
    }
}
