/*
 * Answers the bridge's reflection queries about types and methods by wrapping them in handles.
 * Each Type gets one ScriptingClassWrapper, and each MethodInfo gets an integer index into a
 * shared list of ScriptingMethodWrapper. The caches are static, so all instances share the same
 * wrappers and indices. An index stays valid because the list only grows. Class names are resolved
 * by searching AssemblyProvider.LoadedAssemblies, and methods by searching declared members, with
 * some lookups walking the base chain; -1 or null means not found. The GC variants first turn a
 * long handle into an object through GCHandledObjects.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using BridgeInterface;

namespace WinRTBridge
{
	public sealed class TypeInformation : ITypeInformation
	{
	    /// <summary>
	    /// Holds one wrapper per Type, created lazily by GetClassWrapperFromType, so two lookups of
	    /// the same type return the same wrapper object.
	    /// </summary>
	    internal static readonly Dictionary<Type, ScriptingClassWrapper>	_classWrappers	= new Dictionary<Type, ScriptingClassWrapper>();
	    /// <summary>
	    /// Maps a MethodInfo to its position in _allMethods; the two are always updated together.
	    /// </summary>
	    internal static readonly Dictionary<MethodInfo, int>				_methodWrappers	= new Dictionary<MethodInfo, int>();
		private static readonly List<ScriptingMethodWrapper> _allMethods = new List<ScriptingMethodWrapper>();
		
		internal static ScriptingClassWrapper GetClassWrapperFromType(Type type)
		{
            if (type == null)
                return null;

			ScriptingClassWrapper classWrapper;
            if (_classWrappers.TryGetValue(type, out classWrapper))
				return classWrapper;

            classWrapper = new ScriptingClassWrapper(type);
            _classWrappers[type] = classWrapper;
			return classWrapper;
		}

		internal static int GetMethodWrapperFromMethodInfo(MethodInfo mi)
		{
            if (mi == null)
                return -1;

            int index;
            if (_methodWrappers.TryGetValue(mi, out index))
                return index;

		    // The new index is the list length before the add: the first method registered gets 0,
		    // the second gets 1.
		    index = _allMethods.Count;
			_allMethods.Add(new ScriptingMethodWrapper(mi));
		    _methodWrappers[mi] = index;

			return index;
		}

		internal static ScriptingMethodWrapper GetScriptingMethodWrapper(int methodIndex)
		{
			// -1 is the not-found value from the lookups above; any other index must come from
			// GetMethodWrapperFromMethodInfo.
			if (methodIndex == -1)
				return null;
			return _allMethods[methodIndex];
		}

		public string GetClassName(IScriptingClassWrapper classWrapper)
		{
			var aotClassWrapper = (ScriptingClassWrapper)classWrapper;
			return aotClassWrapper.type.Name;
		}

		public string GetClassNameSpace(IScriptingClassWrapper classWrapper)
		{
			var aotClassWrapper = (ScriptingClassWrapper)classWrapper;
			// Types in the global namespace report a null Namespace, which is returned as an empty
			// string.
			if (aotClassWrapper.type.Namespace == null)
				return "";
			return aotClassWrapper.type.Namespace;
		}

		public bool ClassIsSubclassOf(IScriptingClassWrapper class1, IScriptingClassWrapper class2)
		{
			var aotClassWrapper1 = (ScriptingClassWrapper)class1;
			var aotClassWrapper2 = (ScriptingClassWrapper)class2;

            // Because this uses IsAssignableFrom, class1 also counts as a subclass of itself and
            // of any interface it implements.
            return aotClassWrapper2.type.GetTypeInfo().IsAssignableFrom(aotClassWrapper1.type.GetTypeInfo());
		}

		public int GetMethodFromClassString(string className, string methodName)
		{
		    Type type = GetTypeFromName(className);
		    if (type == null)
                return -1;

            // Only methods declared on that exact type are seen, unlike GetMethodFromClass, which
            // walks up the base types.
            return GetMethodWrapperFromMethodInfo(type.GetTypeInfo().GetDeclaredMethod(methodName));
		}

	    internal static Type GetTypeFromName(string className)
	    {
	        Type type = null;
	        // Assemblies are searched in their listed order and the first match wins. className
	        // must be the namespace-qualified name that Assembly.GetType expects.
	        foreach (var loadedAssembly in AssemblyProvider.LoadedAssemblies)
	        {
	            type = loadedAssembly.GetType(className);
	            if (type != null)
	                break;
	        }
	        return type;
	    }

        public int GetMethodFromClass(IScriptingClassWrapper classWrapper, string methodName)
		{
			var aotClassWrapper = (ScriptingClassWrapper)classWrapper;
			
            if (aotClassWrapper == null)
				return -1;
			
            // Walks from the class up through its base types, so the most derived declaration with
            // that name is returned. Running past the last base type without a match gives -1.
            for (Type type = aotClassWrapper.type; type != null; type = type.GetTypeInfo().BaseType) 
            {
                MethodInfo method = type.GetTypeInfo().GetDeclaredMethod(methodName);
			    if (method != null)		    
                    return GetMethodWrapperFromMethodInfo(method);
            }

			return -1;
		}

		public IList<int> GetMethodsFromClass(IScriptingClassWrapper classWrapper)
		{
			var aotClassWrapper = (ScriptingClassWrapper)classWrapper;

            if (aotClassWrapper == null)
                return null;

		    // The index list is built once per wrapper, and the same list object is returned on
		    // every later call, so all callers share it.
		    if (aotClassWrapper.cachedAllMethods != null)
		        return aotClassWrapper.cachedAllMethods;

		    // Only methods declared on the type itself are included; inherited methods are not.
		    aotClassWrapper.cachedAllMethods = aotClassWrapper.type.GetTypeInfo().DeclaredMethods.Select(methodInfo => GetMethodWrapperFromMethodInfo(methodInfo)).ToList();
		    return aotClassWrapper.cachedAllMethods;
        }

		public IList<int> GetMethodsFromClassByName(IScriptingClassWrapper classWrapper, string methodName)
        {
            var aotClassWrapper = (ScriptingClassWrapper)classWrapper;

            if (aotClassWrapper == null)
                return null;

            IList<int> cachedResult;
            if (aotClassWrapper.cachedMethodsByName.TryGetValue(methodName, out cachedResult))
                return cachedResult;

            // Results are cached per name even when empty, so a name with no methods is not
            // searched again.
            cachedResult = aotClassWrapper.type.GetTypeInfo().DeclaredMethods.Where(method => method.Name == methodName).Select(methodInfo => GetMethodWrapperFromMethodInfo(methodInfo)).ToList();
            aotClassWrapper.cachedMethodsByName[methodName] = cachedResult;
            return cachedResult;
        }

	    internal static FieldInfo GetFieldInfo(Type type, string name)
        {
            // Recurses into base types until the field is found or the chain ends, which returns
            // null. A private field declared on a base type is found this way.
            FieldInfo info = type.GetTypeInfo().GetDeclaredField(name);

            if (info == null && type.GetTypeInfo().BaseType != null)
                return GetFieldInfo(type.GetTypeInfo().BaseType, name);
            return info;
	    }

		public IScriptingClassWrapper GetBaseClass(IScriptingClassWrapper targetClass)
		{
			var aotClassWrapper = (ScriptingClassWrapper)targetClass;
            // Returns null for a null wrapper or for a type with no base type, such as object.
            if (aotClassWrapper != null && aotClassWrapper.type.GetTypeInfo().BaseType != null)
                return GetClassWrapperFromType(aotClassWrapper.type.GetTypeInfo().BaseType);
            else
                return null;
		}

		public IScriptingClassWrapper GetClass(string className)
		{
		    Type type = GetTypeFromName(className);

			if (type == null)
				return null;
			return GetClassWrapperFromType(type);
		}

		public IScriptingClassWrapper GetScriptingClassOfScriptingObject(object objectWrapper)
		{
			return GetClassWrapperFromType(objectWrapper.GetType());
		}

		public IScriptingClassWrapper GetScriptingClassFromScriptingTypeObject(object objectWrapper)
		{
			return GetClassWrapperFromType((Type)objectWrapper);
		}

        internal static MethodInfo InternalGetMethodSubstringEndsWith(Type type, string name)
        {
            // Matches any declared method whose name contains name anywhere, taking the first in
            // DeclaredMethods order, before it tries the base type.
            foreach (MethodInfo info in type.GetTypeInfo().DeclaredMethods)
                if (info.Name.IndexOf(name) != -1)
                    return info;
            
            if (type.GetTypeInfo().BaseType != null)
                return InternalGetMethodSubstringEndsWith(type.GetTypeInfo().BaseType, name);
            else
                return null;
        }

        public int GetMethodSubstringEndsWith(IScriptingClassWrapper classWrapper, string name)
        {
            var aotClassWrapper = (ScriptingClassWrapper)classWrapper;
            // A null result from the search becomes -1 through GetMethodWrapperFromMethodInfo.
            return GetMethodWrapperFromMethodInfo (InternalGetMethodSubstringEndsWith (aotClassWrapper.type, name));
        }

		public bool IsEnum(IScriptingClassWrapper classWrapper)
		{
			var aotClassWrapper = (ScriptingClassWrapper)classWrapper;
			return aotClassWrapper.type.GetTypeInfo().IsEnum;
		}
		
		public IScriptingClassWrapper GetScriptingClassOfScriptingObjectGC (long objectWrapper)
		{
			// The long is a GCHandledObjects handle; it is resolved to the object before the type
			// lookup.
			return GetScriptingClassOfScriptingObject (GCHandledObjects.GCHandleToObject(objectWrapper));
		}
		
		public IScriptingClassWrapper GetScriptingClassFromScriptingTypeObjectGC (long objectWrapper)
		{
			return GetScriptingClassFromScriptingTypeObject (GCHandledObjects.GCHandleToObject(objectWrapper));
		}
		
		public long CastScriptingClassToScriptingObject (IScriptingClassWrapper class1)
		{
			var aotClassWrapper = (ScriptingClassWrapper)class1;
			// Hands out a handle to the Type object itself, which
			// GetScriptingClassFromScriptingTypeObjectGC turns back into a wrapper.
			return GCHandledObjects.ObjectToGCHandle(aotClassWrapper.type);
		}
		
		public long CastScriptingObjectToScriptingArray (long objectWrapper)
		{
			// The resolved object is wrapped in a ScriptingPinnedArray, and a new handle to that
			// wrapper is returned, not the incoming handle.
			return GCHandledObjects.ObjectToGCHandle(new ScriptingPinnedArray(GCHandledObjects.GCHandleToObject(objectWrapper)));
		}
		
		public AppCallbackItemStub CastScriptingObjectToAppCallbackItemStub (long objectWrapper)
		{
			return null;
		}
	}
}
