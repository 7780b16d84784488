/*
 * Replaces references to UnityEngine objects in a managed object graph with objects found through
 * a remapper delegate. Each reference's instance ID goes to the delegate, and the GC handle it
 * returns is resolved to the replacement. RemapFieldsOf visits the fields listed by
 * Serialization.GetFields, replacing flagged fields directly and descending into arrays, generic
 * lists and nested objects. RemapArray works on element collections and recurses into class
 * elements that Serialization.ShouldSerializeType accepts. Errors go to ExceptionHandling instead
 * of propagating.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using BridgeInterface;

namespace WinRTBridge {

    internal class SerializationRemapper
    {
        /// <summary>
        /// A type is remapped exactly when it is a UnityEngine object.
        /// </summary>
        internal static bool ShouldTypeBeRemmaped (Type type)
        {
            return type.IsUnityEngineObject();
        }

        internal static bool ShouldFieldBeRemapped (FieldInfo fieldInfo)
        {
            return ShouldTypeBeRemmaped(fieldInfo.FieldType);
        }

        /// <summary>
        /// listType is the element type. Arrays arrive here as IList, so elements are replaced in
        /// place. Elements of value types that are not remapped are left alone.
        /// </summary>
        internal static void RemapArray(IList list, Type listType, SerializationRemapper_GetScriptingWrapper remapper)
        {
            if (ShouldTypeBeRemmaped(listType))
            {
                for (var i = 0; i != list.Count; ++i)
                {
                    var value = list[i] as UnityEngine.Object;
                    // Null entries and entries that are not UnityEngine objects are left as they
                    // are.
                    if (value != null)
                        list[i] = GCHandledObjects.GCHandleToObject(remapper(value.m_InstanceID));
                }
            }
            else if (Serialization.ShouldSerializeType(listType) && listType.GetTypeInfo().IsClass)
            {
                // Each element is walked using the declared element type, not its runtime type.
                for (var i = 0; i != list.Count; ++i)
                    RemapFieldsOf(list[i], listType, remapper);
            }
        }

        internal static void RemapFieldsOf(object target, Type type, SerializationRemapper_GetScriptingWrapper remapper)
        {
            try
            {
                // Value types stop the walk here, and this includes value-typed fields reached by
                // recursion.
                if (!type.GetTypeInfo().IsClass)
                    return;

                var fields = Serialization.GetFields(type);
                UnityEngine.Object oldObject;
                Array array;
                IList list;
                object obj;
                foreach (var field in fields)
                {
                    try
                    {
                        // The per-field needToRemap flag from Serialization.GetFields decides when
                        // a field is replaced directly.
                        if (field.needToRemap)
                        {
                            oldObject = field.GetValue(target) as UnityEngine.Object;
                            if(oldObject != null)
                                field.SetValue(target, GCHandledObjects.GCHandleToObject(remapper(oldObject.m_InstanceID)));
                        }
                        else if (field.FieldType.IsArray)
                        {
                            array = (Array)field.GetValue(target);
                            if (array != null)
                                RemapArray(array, field.FieldType.GetElementType(), remapper);
                        }
                        else if (field.FieldType.IsGenericList())
                        {
                            list = (IList)field.GetValue(target);
                            if (list != null)
                                RemapArray(list, field.FieldType.GenericTypeArguments[0], remapper);
                        }
                        else
                        {
                            obj = field.GetValue(target);
                            if (obj != null)
                                RemapFieldsOf(obj, field.FieldType, remapper);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Reports the field type, field name and owning class, then moves on to
                        // the next field.
                        ExceptionHandling.HandleException (exception, "Error while remapping " + field.FieldType.FullName
                            + " for field " + field.Name + " in class " + target.GetType().FullName);
                    }
                }
            }
            catch(Exception exception)
            {
                // Catches failures outside the per-field loop, such as failures in GetFields or
                // the type check.
                ExceptionHandling.HandleException (exception);
            }
        }

    }
 
}
