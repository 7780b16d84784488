/*
 * Holds a type and two caches of integer lists: one for all methods, starting null, and one per
 * method name, starting empty.
 */
using System;
using System.Collections.Generic;
using BridgeInterface;

namespace WinRTBridge
{
	internal sealed class ScriptingClassWrapper : IScriptingClassWrapper
	{
		internal readonly Type type;
		internal IList<int> cachedAllMethods;
		internal readonly Dictionary<string, IList<int>> cachedMethodsByName = new Dictionary<string, IList<int>>();

		internal ScriptingClassWrapper(Type type)
		{
			this.type = type;
		}
	}
}
