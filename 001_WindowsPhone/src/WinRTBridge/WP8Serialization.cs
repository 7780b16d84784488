/*
 * Delegate types matching native callbacks for reading, writing and remapping serialized state.
 * WinRTBridge turns raw function pointers into these types with
 * Marshal.GetDelegateForFunctionPointer. Each has SuppressUnmanagedCodeSecurity, which skips the
 * runtime's unmanaged-code permission check on every call.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security;

namespace WinRTBridge
{
	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverReader_Align();

	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverReader_Read(int ptr, int size);

	[SuppressUnmanagedCodeSecurity]
	internal delegate long SerializationWeaverReader_ReadPPtr();

	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverReader_ReadStruct(int ptr);

	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverWriter_Align();

	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverWriter_Write(int ptr, int size);

	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverWriter_WritePPtr(int instanceID);

	[SuppressUnmanagedCodeSecurity]
	internal delegate void SerializationWeaverWriter_WriteStruct(int ptr);

	/// <summary>
	/// Takes an old instance id and returns a long.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal delegate long SerializationWeaverRemapper_GetScriptingWrapper(int oldInstanceId);
	
	/// <summary>
	/// Pairs storing and fetching an IntPtr kept for object o.
	/// </summary>
	internal interface IIntPtrMarshaler
	{
		void SetIntPtr(object o, IntPtr ptr);
		IntPtr GetIntPtr(object o);
	}
}
