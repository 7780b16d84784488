/*
 * Collects a type's fields through reflection, optionally adding inherited fields and dropping
 * static ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace WinRTBridge
{
    internal static class InternalUtils
    {
        internal static IEnumerable<FieldInfo> GetFields(this TypeInfo typeInfo, bool flattenHierarchy, bool includeStatics)
        {
            var infos = new List<FieldInfo>();

            // Recursion walks base types first, so inherited fields come before declared ones, and
            // it stops at a null base or Object.
            if (flattenHierarchy && typeInfo.BaseType != null && typeInfo.BaseType != typeof (Object))
                infos.AddRange(typeInfo.BaseType.GetTypeInfo().GetFields(flattenHierarchy, includeStatics));

            infos.AddRange(typeInfo.DeclaredFields);

            // Where is deferred, so static fields are filtered only when the result is enumerated.
            if (!includeStatics)
                return infos.Where(x => !x.IsStatic);

            return infos;
        }
    }
        
}
