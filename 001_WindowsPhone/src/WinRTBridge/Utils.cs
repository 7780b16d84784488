/*
 * Gives the bridge a set of helpers. They load assemblies from a newline-separated list, call two
 * static methods on UnityEngineProxy.InternalCalls through reflection, pass a GUIContent's fields
 * to a callback, and wrap the garbage collector.
 */
using BridgeInterface;
using System;
using System.Linq;
using System.Reflection;

namespace WinRTBridge
{
	public sealed class Utils : IUtils
	{
		public bool LoadAssemblies (string assemblies)
		{
			try
			{
				// Splits on both '\n' and '\r' and drops empty entries, so "A\r\nB" gives ["A",
				// "B"]. Any exception, including the one a null argument causes, becomes false.
				return AssemblyProvider.LoadAssemblies(assemblies.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception)
			{
				return false;
			}
		}

		private Type GetUnityEngineProxyType()
		{
			// The proxy assembly is loaded by simple name, and both callers reach InternalCalls
			// only through reflection.
			var assembly = Assembly.Load(new AssemblyName("UnityEngineProxy"));
			if (assembly == null)
				return null;

			return assembly.GetType("UnityEngineProxy.InternalCalls");
		}

		public void SetupDelegates()
		{
			var type = GetUnityEngineProxyType();
			if (type == null)
				return;

			var method = type.GetTypeInfo().DeclaredMethods.First(m => m.Name == "SetupDelegates");
			if (method == null)
				return;

			// The method is static and takes no parameters, so it is invoked with no target and no
			// arguments.
			method.Invoke(null, null);
		}

		public bool IsPlatformInvokeSupported()
		{
			var type = GetUnityEngineProxyType();
			if (type == null)
				return false;

			var method = type.GetTypeInfo().DeclaredMethods.First(m => m.Name == "IsPlatformInvokeSupported");
			if (method == null)
				return false;

			return (bool)method.Invoke(null, null);
		}
		
		public void ScriptingGUIContentToTempNative(object content, ScriptingGUIContentToTempNativeDelegate callback)
		{
			var guiContent = (UnityEngine.GUIContent)content;
			// A null text is passed as the literal "(Null)", while tooltip and image are passed
			// unchanged.
			callback(guiContent.text == null ? "(Null)" : guiContent.text, guiContent.tooltip, guiContent.image);
		}

		public void ScriptingGUIContentToTempNativeGC(long content, ScriptingGUIContentToTempNativeDelegateGC callback)
		{
			var guiContent = (UnityEngine.GUIContent)GCHandledObjects.GCHandleToObject(content);
			// Works like the method above, except that the content comes in and the image goes out
			// as GCHandledObjects handles.
			callback(guiContent.text == null ? "(Null)" : guiContent.text, guiContent.tooltip, GCHandledObjects.ObjectToGCHandle(guiContent.image));
		}

		public int GCMaxGeneration ()
		{
			return GC.MaxGeneration;
		}

		public void GCCollect (int maxGeneration)
		{
			GC.Collect(maxGeneration);
		}
	}
}
