using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace dnView.Services
{
    /// <summary>
    /// Deep copies of the models (controls, columns, user settings), so that a copy can be edited
    /// without changing the original. Every serializable model and every list, dictionary and array
    /// in it is copied; event handlers are left out of the copy. Delegates (formatters, actions),
    /// converters, data rows and the other objects that are no serializable model are shared with
    /// the original.
    /// </summary>
    public static class Cloner
    {
        public static T DeepClone<T>(this T source) => (T)Clone(source, new Dictionary<object, object>(ReferenceComparer.Instance));

        private static object Clone(object source, Dictionary<object, object> copies)
        {
            if (source == null)
            {
                return null;
            }

            Type type = source.GetType();
            if (type.IsPrimitive || type.IsEnum || source is string || source is Delegate || !IsCopied(type))
            {
                return source;
            }

            if (copies.TryGetValue(source, out object existing))
            {
                return existing;
            }

            if (source is Array array)
            {
                Array arrayCopy = (Array)array.Clone();
                copies[source] = arrayCopy;
                if (!type.GetElementType().IsPrimitive)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        arrayCopy.SetValue(Clone(array.GetValue(i), copies), i);
                    }
                }

                return arrayCopy;
            }

            object copy = FormatterServices.GetUninitializedObject(type);
            copies[source] = copy;
            for (Type current = type; current != null; current = current.BaseType)
            {
                foreach (FieldInfo field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsNotSerialized)
                    {
                        field.SetValue(copy, Clone(field.GetValue(source), copies));
                    }
                }
            }

            return copy;
        }

        /// <summary>
        /// Arrays, the generic collections and the serializable types outside the framework are
        /// copied.
        /// </summary>
        private static bool IsCopied(Type type)
        {
            if (type.IsArray)
            {
                return true;
            }

            string typeNamespace = type.Namespace ?? string.Empty;
            bool isFramework = type.Assembly == typeof(object).Assembly || typeNamespace.StartsWith("System") || typeNamespace.StartsWith("MS.");
            return type.IsSerializable && (!isFramework || typeNamespace == "System.Collections.Generic" || typeNamespace == "System.Collections.ObjectModel");
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            internal static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y) => ReferenceEquals(x, y);

            public int GetHashCode(object obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
