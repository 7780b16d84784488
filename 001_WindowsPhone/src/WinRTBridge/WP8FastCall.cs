/*
 * Delegate shapes for calling across the native boundary: one by raw instance handle and method
 * index, one by WinRT inspectable objects.
 */
using System.Runtime.InteropServices;

namespace WinRTBridge
{
	internal delegate long FastCallInvokeDelegate(long instance, int methodIndex, int argCount);
	
	/// <summary>
	/// SizeParamIndex = 2 makes the marshaler size the args array from argCount, the third
	/// parameter.
	/// </summary>
	[return: MarshalAs(UnmanagedType.IInspectable)]
	internal delegate object UnityFastCallDelegate(
		[MarshalAs(UnmanagedType.IInspectable)] object instance,
		[MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex = 2)] object[] args,
		int argCount
	);
}
