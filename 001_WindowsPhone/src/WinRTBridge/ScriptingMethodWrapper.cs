/*
 * Wraps one reflected method, fixed at construction.
 */
using System.Reflection;

namespace WinRTBridge
{
	internal sealed class ScriptingMethodWrapper
	{
		internal readonly MethodInfo method;

		internal ScriptingMethodWrapper(MethodInfo method)
		{
			this.method = method;
		}
	}
}
