/*
 * Builds the list of assemblies that the rest of the bridge searches, and sorts it so UnityEngine
 * comes first and the game script assemblies follow. The list holds the core library, UnityEngine
 * and UnityEngineProxy, and then each listed .dll that is not on a fixed exclusion list.
 * LoadAssemblies must succeed before LoadedAssemblies is read. Until then _assemblies is null, so
 * the getter fails with a NullReferenceException rather than the explicit exception. Loading
 * UnityEngine also registers the handle-to-object lookup callback with it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace WinRTBridge
{
    public static class AssemblyProvider
    {
        /// <summary>
        /// Assigned only at the end of a successful LoadAssemblies, so a failed call leaves the
        /// earlier list, or null, in place.
        /// </summary>
        private static List<Assembly> _assemblies;
        private static Assembly _unityEngineAssembly;
        private static Assembly _unityEngineProxyAssembly;
        internal static List<System.Reflection.Assembly> LoadedAssemblies
        {
            get
            {
                if (_assemblies.Count == 0)
                    throw new System.Exception("No assemblies loaded?!");

                return _assemblies;
            }
        }

        internal static Assembly UnityEngineAssembly { get { return _unityEngineAssembly; } }
        internal static Assembly UnityEngineProxyAssembly { get { return _unityEngineProxyAssembly; } }
        /// <summary>
        /// Sorts by a fixed priority, highest first: UnityEngine.dll 1000, then the main script
        /// assemblies 497–499, then the firstpass ones 397–399, and 0 for everything else.
        /// </summary>
        internal class AssemblySorter : IComparer<Assembly>
        {
            private int GetPriority(Assembly a)
            {
                string name = a.ManifestModule.Name;
                if(string.Compare(name, "UnityEngine.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 1000;

                if(string.Compare(name, "Assembly-CSharp.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 499;

                if(string.Compare(name, "Assembly-UnityScript.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 498;

                if(string.Compare(name, "Assembly-Boo.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 497;

                if(string.Compare(name, "Assembly-CSharp-firstpass.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 399;

                if(string.Compare(name, "Assembly-UnityScript-firstpass.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 398;

                if(string.Compare(name, "Assembly-Boo-firstpass.dll", StringComparison.OrdinalIgnoreCase) == 0)
                    return 397;

                return 0;
            }

            public int Compare(Assembly a, Assembly b)
            {
                // Subtracting a's priority from b's gives descending order. For example,
                // UnityEngine (1000) against Assembly-CSharp (499) gives 499 - 1000 = -501, so
                // UnityEngine goes first. List.Sort is not stable, so assemblies with equal
                // priority may change places.
                return GetPriority(b) - GetPriority(a);
            }
        }

        internal static bool LoadAssemblies(string[] assemblyPaths)
        {
            List<Assembly> assemblies = new List<Assembly>();
            
            // The assembly that holds System.Object goes in first; it has priority 0 and so sorts
            // among the unranked assemblies.
            assemblies.Add(typeof(object).GetTypeInfo().Assembly);

            try
            {
                _unityEngineAssembly = Assembly.Load(new AssemblyName("UnityEngine"));
                // The callback is registered inside the same try, so an exception from it is also
                // reported as a failure to load UnityEngine.dll.
                UnityEngineInternal.ScriptingUtils.SetupGCHandleToObjectCallback(WinRTBridge.GetGCHandles().GetObject);
                assemblies.Add(_unityEngineAssembly);
            }
            catch (Exception e)
            {
                ExceptionHandling.HandleException(e, "Failed to load UnityEngine.dll");
                return false;
            }

            try
            {
                _unityEngineProxyAssembly = Assembly.Load(new AssemblyName("UnityEngineProxy"));
                assemblies.Add(_unityEngineProxyAssembly);
            }
            catch (Exception e)
            {
                ExceptionHandling.HandleException(e, "Failed to load UnityEngineProxy.dll");
                return false;
            }

            try
            {
                foreach (string assemblyPath in assemblyPaths)
                {
                    // A path is taken only if its first ".dll" sits at the end, with the case
                    // matching exactly. "Foo.dll" (length 7, index 3 = 7 - 4) passes, while
                    // "Foo.DLL" does not. The exclusion names are compared exactly as well.
                    if (assemblyPath.IndexOf(".dll") == (assemblyPath.Length - 4)
                        && assemblyPath != "UnityEngine.dll"
                        && assemblyPath != "UnityPlayer.dll"
                        && assemblyPath != "BridgeInterface.dll"
                        && assemblyPath != "UnityEngineDelegates.dll"
                        && assemblyPath != "UnityEngineProxyAssembly.dll"
						&& assemblyPath != "d3dcompiler_45.dll"
						&& assemblyPath != "StubCppComponent.dll")
					{
						string fileNoExtension = Path.GetFileNameWithoutExtension(assemblyPath);
						try
						{
							// The assembly is loaded by simple name without its extension. A
							// failure is swallowed, so one assembly that cannot be loaded does not
							// abort the whole load.
							assemblies.Add(Assembly.Load(new AssemblyName(fileNoExtension)));
						}
						catch
						{
							// ignore
						}
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionHandling.HandleException(e);
                return false;
            }

            // Sorting happens only after every assembly has been added, so the priority order
            // covers the core, engine and user assemblies together.
            assemblies.Sort(new AssemblySorter());

            _assemblies = assemblies;
            
            return true;
        }

    }
}
