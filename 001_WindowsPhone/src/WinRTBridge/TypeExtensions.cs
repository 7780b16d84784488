/*
 * Extension predicates that classify a Type for the serialization dispatch and other reflection
 * checks.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace WinRTBridge
{
    internal static class TypeExtensions
    {
        public static bool IsStruct(this Type type)
        {
            var info = type.GetTypeInfo();
            // A user-defined struct returns true; int (primitive), any enum type and decimal (a
            // non-primitive value type) return false.
            return info.IsValueType && !info.IsEnum && !info.IsPrimitive && type != typeof(decimal);
        }

        public static bool IsGenericList(this Type type)
        {
            // Matching by name and namespace accepts any List<T>, closed or open. A class deriving
            // from List<T> has its own name and fails.
            return type.Name == "List`1" && type.Namespace == "System.Collections.Generic";
        }

        public static bool IsGenericDictionary(this Type type)
        {
            return type.Name == "Dictionary`2" && type.Namespace == "System.Collections.Generic";
        }

        public static bool IsUnityEngineObject(this Type t)
        {
            return typeof(UnityEngine.Object).GetTypeInfo().IsAssignableFrom(t.GetTypeInfo());
        }
    }
}
