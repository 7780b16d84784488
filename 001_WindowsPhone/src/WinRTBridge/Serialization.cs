/*
 * Reads and writes an object's serializable fields in a fixed order using reflection, and decides
 * which fields and types take part. GetFields builds each type's field list once and caches it.
 * GatherFields walks base types first, so inherited fields come before declared ones.
 * DeserializeFieldsOf and SerializeFieldsOf pass those fields in that order to the reader or
 * writer. globalAlign is shared static state: SetGlobalAlignForArray sets it while array elements
 * are processed, and ShouldAlign reads it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using TypeInfo = System.Reflection.TypeInfo;

namespace WinRTBridge {
    internal static class Serialization
    {

        /// <summary>
        /// Read by ShouldAlign. While an array is processed, SetGlobalAlignForArray can set it to
        /// false, which turns off alignment for every type.
        /// </summary>
        internal static bool globalAlign = true;
        /// <summary>
        /// Cache filled by GetFields. The same list instance is returned on every later call for a
        /// type, so callers must not change it.
        /// </summary>
        internal static Dictionary<Type, List<FieldWrapper>> fieldsMap = new Dictionary<Type, List<FieldWrapper>>();

        /// <summary>
        /// Recurses into the base type before adding declared fields, so base fields come first.
        /// The recursion stops at null, object, MonoBehaviour, ScriptableObject or
        /// UnityEngine.Object, so fields of those types are never gathered.
        /// </summary>
        internal static void GatherFields (List<FieldWrapper> list, Type type)
        {
            if (ShouldSerializeType(type))
            {
                GatherFields(list, type.GetTypeInfo().BaseType);
                var fields = type.GetTypeInfo().DeclaredFields;
                foreach (var field in fields)
                {
                    if (ShouldSerializeField(field))
                        list.Add(new FieldWrapper(field));
                }
            }
        }

        /// <summary>
        /// Returns the cached list if there is one. Otherwise it gathers the fields and stores the
        /// list, so reflection runs once per type.
        /// </summary>
        internal static List<FieldWrapper> GetFields (Type type)
        {
            List<FieldWrapper> list;
            if (fieldsMap.TryGetValue(type, out list))
                return list;
            list = new List<FieldWrapper>();
            GatherFields(list, type);
            fieldsMap[type] = list;

            return list;
        }

        internal static bool ShouldSerializeType (Type type)
        {
            return type != null && type != typeof (object) && type != typeof (UnityEngine.MonoBehaviour) && type != typeof (UnityEngine.ScriptableObject)
                   && type != typeof (UnityEngine.Object);
        }

        /// <summary>
        /// FieldType can throw when the field's type cannot be resolved. Error messages then use
        /// the placeholder text instead of failing again.
        /// </summary>
        internal static string GetFieldTypeName(this FieldInfo field)
        {
            try
            {
                return field.FieldType.FullName;
            }
            catch
            {
                return "<FieldTypeWasNotResolved>";
            }
        }

        /// <summary>
        /// Each field is read inside its own try, so one failing field is reported and the
        /// remaining fields are still read. The outer catch reports failures of GetFields itself.
        /// </summary>
        public static void DeserializeFieldsOf(object target, Type type, SerializationReader reader)
        {
            try
            {
                var fields = GetFields(type);

                foreach (var field in fields)
                {
                    try
                    {
                        field.SetValue(target, reader.ReadValue(field.FieldType));
                    }
                    catch (Exception exception)
                    {
                        ExceptionHandling.HandleException (exception, "Error while reading type "
                            + field.GetFieldTypeName() + " for field " + field.Name + " in class " + target.GetType().FullName
                            + "\n" + exception.Message);
                    }
                }
            }
            catch(Exception exception)
            {
                ExceptionHandling.HandleException (exception, "Error while deserializing type " + type.FullName);
            }
        }

        /// <summary>
        /// Writes each field's current value in GetFields order.
        /// </summary>
        public static void SerializeFieldsOf(object target, Type type, SerializationWriter writer)
        {
            try
            {
                var fields = GetFields(type);
                foreach(var field in fields)
                {
                    try
                    {
                        // When WriteValue returns true, the field is given a new instance from the
                        // field type's parameterless constructor, and that new value is written
                        // again.
                        if (writer.WriteValue(field.FieldType, field.GetValue(target)))
                        {
                            field.SetValue(target, Activator.CreateInstance(field.FieldType));
                            writer.WriteValue(field.FieldType, field.GetValue(target));
                        }
                    }
                    catch (Exception exception)
                    {
                        ExceptionHandling.HandleException (exception, "Error while writing type " + field.GetFieldTypeName()
                            + " for field " + field.Name + " in class " + target.GetType().FullName + "\n" + exception.Message);
                    }
                }
            }
            catch(Exception exception)
            {
                ExceptionHandling.HandleException (exception);
            }
        }

        /// <summary>
        /// Alignment stays on for the last element and for string, struct or class element types.
        /// Example: with length 3 and an int element type, index 0 gives false and index 2 gives
        /// true.
        /// </summary>
        internal static void SetGlobalAlignForArray(int index, int length, Type arrayType)
        {
            globalAlign = index == length - 1 || arrayType == typeof(string) || arrayType.IsStruct() || arrayType.GetTypeInfo().IsClass;
        }

        /// <summary>
        /// A field type is aligned only while globalAlign is true, and only for bool, byte, string,
        /// arrays, generic lists and structs.
        /// </summary>
        public static bool ShouldAlign(Type fieldType)
        {
            return globalAlign && (fieldType == typeof(bool)
                || fieldType.IsGenericList()
                || fieldType.IsArray
                || fieldType.IsStruct()
                || fieldType == typeof(string)
                || fieldType == typeof(byte));
        }

        /// <summary>
        /// Applied to array and list element types. A double element type rejects the whole field.
        /// </summary>
        public static bool ShouldArrayFieldTypeBeSerialized(Type fieldType)
        {
            return fieldType != typeof (double);
        }


        /// <summary>
        /// The attribute is matched by name alone, so an attribute called SerializeField from any
        /// namespace makes a non-public field count. The checks run in order and the first failing
        /// one returns false.
        /// </summary>
        public static bool ShouldSerializeField(FieldInfo fieldInfo)
        {
            var isSerializeField = fieldInfo.CustomAttributes.FirstOrDefault(c => c.AttributeType.Name == "SerializeField") != null;

            if (fieldInfo.IsStatic)
                return false;

            if (fieldInfo.IsInitOnly)
                return false;

            if (!fieldInfo.IsPublic && !isSerializeField)
                return false;

            if (fieldInfo.Attributes.HasFlag(FieldAttributes.NotSerialized))
                return false;

            // Only one-dimensional arrays qualify. Their element type may not be an array or a
            // list, and it must itself pass both type checks.
            if (fieldInfo.FieldType.IsArray)
            {
                if (fieldInfo.FieldType.GetArrayRank() != 1)
                    return false;
                if (fieldInfo.FieldType.GetElementType().IsArray)
                    return false;
                if (fieldInfo.FieldType.GetElementType().IsGenericList())
                    return false;
                if (!ShouldFieldTypeBeSerialized(fieldInfo.FieldType.GetElementType()))
                    return false;
                if (!ShouldArrayFieldTypeBeSerialized(fieldInfo.FieldType.GetElementType()))
                    return false;
            }
            else
            {
                // A list's element type gets the same checks as an array's. The list type itself
                // is then checked below.
                if (fieldInfo.FieldType.IsGenericList())
                {
                    if (fieldInfo.FieldType.GenericTypeArguments[0].IsArray)
                        return false;
                    if (fieldInfo.FieldType.GenericTypeArguments[0].IsGenericList())
                        return false;
                    if (!ShouldFieldTypeBeSerialized(fieldInfo.FieldType.GenericTypeArguments[0]))
                        return false;
                    if (!ShouldArrayFieldTypeBeSerialized(fieldInfo.FieldType.GenericTypeArguments[0]))
                        return false;
                }

                if (!ShouldFieldTypeBeSerialized(fieldInfo.FieldType))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Order matters here. Unity objects, AnimationCurve, string and qualifying lists are
        /// accepted before the struct and class rules below could reject them.
        /// </summary>
        public static bool ShouldFieldTypeBeSerialized(Type fieldType)
        {
            if (fieldType.IsUnityEngineObject() || fieldType == typeof(UnityEngine.AnimationCurve))
                return true;
            if (fieldType == typeof (string))
                return true;
            // A list of lists or a list of arrays does not pass this check, so such a list falls
            // through to the later rules.
            if (fieldType.IsGenericList() && !fieldType.GenericTypeArguments[0].IsArray && !fieldType.GenericTypeArguments[0].IsGenericList() && ShouldFieldTypeBeSerialized(fieldType.GenericTypeArguments[0]))
                return true;
            if (fieldType == typeof (object)
                || fieldType == typeof (UInt32)
                || fieldType == typeof (UInt16)
                || fieldType == typeof (Int16)
                || fieldType == typeof (UInt64)
                || fieldType == typeof (Int64)
                || fieldType == typeof (Char)
                || fieldType == typeof (UnityEngine.Plane)
                || fieldType == typeof(UnityEngine.Touch)
                || fieldType == typeof(UnityEngine.RaycastHit)
                || fieldType == typeof(UnityEngine.Resolution)
                || fieldType == typeof (UnityEngine.Ray)
                || fieldType.IsGenericDictionary()
                )
                return false;
            // Structs are accepted only from the UnityEngine namespace.
            if (fieldType.IsStruct() && fieldType.Namespace != "UnityEngine")
                return false;

            var typeInfo = fieldType.GetTypeInfo();
            if (typeInfo.IsInterface)
                return false;

            // A type with no namespace gets an empty string, so Contains does not throw. A
            // namespace such as "System.Collections" contains "System." and is excluded, while the
            // plain "System" namespace is not.
            var name = fieldType.Namespace == null ? "" : fieldType.Namespace;
            var isSerializable = typeInfo.IsSerializable && !name.Contains("System.");

            if (typeInfo.IsClass && !isSerializable)
                return false;

            if (typeInfo.IsSubclassOf(typeof(Delegate)))
                return false;
            return true;
        }

        /// <summary>
        /// With a parameterless constructor the object is made by Activator. Otherwise
        /// InstantiateScriptingObjectEx creates it. In both cases its fields are then filled from
        /// the reader.
        /// </summary>
        public static object DeserializeNewObject(Type type, SerializationReader serializationReader)
        {
            object res;
            if (ObjectInstantiation.GetDefaultConstructorOf(type) != null)
            {
                res = Activator.CreateInstance(type);
            }
            else
            {
                res = ObjectInstantiation.InstantiateScriptingObjectEx(type, false);
            }
            DeserializeFieldsOf(res, type, serializationReader);
            return res;
        }

    }

}
