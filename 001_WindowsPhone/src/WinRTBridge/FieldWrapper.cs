/*
 * Wraps a reflected field with delegates that read and write it through plain object arguments,
 * and records whether SerializationRemapper marks the field for remapping. The constructor
 * compiles both delegates once from expression trees, so each later GetValue or SetValue is a
 * delegate call instead of a reflection call.
 */
using System;
using System.Reflection;

namespace WinRTBridge
{
    internal class FieldWrapper
    {
        internal FieldInfo field;

        internal Action<object, object> setter;

        internal Func<object, object> getter;

        internal bool needToRemap;

        internal FieldWrapper(FieldInfo field)
        {
            this.field = field;
            needToRemap = SerializationRemapper.ShouldFieldBeRemapped(field);
            setter = CreateSetter(field, field.DeclaringType);
            getter = CreateGetter(field, field.DeclaringType);
        }

        static Action<object, object> CreateSetter(FieldInfo field, Type classType)
        {
            var paramTarget = System.Linq.Expressions.Expression.Parameter(typeof(object), "target");
            // The target is cast to the field's declaring type before the field is accessed, so
            // callers must pass an instance of that type.
            var instanceCast = System.Linq.Expressions.Expression.TypeAs(paramTarget, classType);
            var paramVal = System.Linq.Expressions.Expression.Parameter(typeof(object), "value");
            System.Linq.Expressions.UnaryExpression typeVal;
            // Reference-type fields take the value through TypeAs, so a value of the wrong type is
            // stored as null. Value-type fields are unboxed, which throws if the value is null or
            // a box of a different type.
            if (field.FieldType.GetTypeInfo().IsClass)
                typeVal = System.Linq.Expressions.Expression.TypeAs(paramVal, field.FieldType);
            else
                typeVal = System.Linq.Expressions.Expression.Unbox(paramVal, field.FieldType);
            System.Linq.Expressions.MemberExpression fieldAccess = System.Linq.Expressions.Expression.Field(instanceCast, field);
            System.Linq.Expressions.BinaryExpression assignExpr = System.Linq.Expressions.Expression.Assign(fieldAccess, typeVal);
            System.Linq.Expressions.ParameterExpression[] parameters = new System.Linq.Expressions.ParameterExpression[2] { paramTarget, paramVal };
            // Compiling builds the setter (target, value) => ((DeclaringType)target).field =
            // (FieldType)value.
            return System.Linq.Expressions.Expression.Lambda<Action<object, object>>(assignExpr, parameters).Compile();
        }

        static Func<object, object> CreateGetter(FieldInfo field, Type classType)
        {
            var paramTarget = System.Linq.Expressions.Expression.Parameter(typeof(object), "target");
            var instanceCast = System.Linq.Expressions.Expression.TypeAs(paramTarget, classType);
            System.Linq.Expressions.MemberExpression fieldAccess = System.Linq.Expressions.Expression.Field(instanceCast, field);
            System.Linq.Expressions.ParameterExpression[] parameters = new System.Linq.Expressions.ParameterExpression[1] { paramTarget };
            // Convert to object boxes value-type fields, so the getter returns a new box on each
            // call.
            return System.Linq.Expressions.Expression.Lambda<Func<object, object>>(
                System.Linq.Expressions.Expression.Convert(fieldAccess, typeof(object)),
                parameters
            ).Compile();
        }

        internal object GetValue(object parent)
        {
            return getter.Invoke(parent);
        }

        internal void SetValue(object parent, object value)
        {
            setter.Invoke(parent, value);
        }

        internal Type FieldType
        {
            get
            {
                return this.field.FieldType;
            }
        }
        internal string Name
        {
            get
            {
                return this.field.Name;
            }
        }

        internal string GetFieldTypeName()
        {
            return Serialization.GetFieldTypeName(field);
        }

        public override string ToString()
        {
            return field.ToString();
        }
    }
}
