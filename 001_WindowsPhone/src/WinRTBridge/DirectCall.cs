/*
 * Declares a no-argument, no-result delegate that is called on a native instance handle passed as
 * a long, and an enum whose one non-None member names that call shape.
 */
using System.Runtime.CompilerServices;

namespace WinRTBridge
{
	internal delegate void DirectCallInstanceRetVoidArgs0Delegate(long instance);

	public enum DirectCallType
	{
		None,
		InstanceRetVoidArgs0
	}
}
