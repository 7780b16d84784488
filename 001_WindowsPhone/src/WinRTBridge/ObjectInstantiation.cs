/*
 * Finds a type's parameterless instance constructor and creates instances, with or without running
 * a constructor.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace WinRTBridge
{
    public sealed class ObjectInstantiation
    {
        internal static ConstructorInfo GetDefaultConstructorOf(Type type)
        {
            return type.GetTypeInfo().DeclaredConstructors.FirstOrDefault(c => !c.IsStatic && c.GetParameters().Length == 0);
        }

        internal static object InstantiateScriptingObjectEx(Type type, bool callConstructor)
        {
            // Without the constructor, every field keeps its zero default.
            return callConstructor ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
        }
    }
}
