/*
 * Creates objects by type: through a new() constraint, through Activator with constructor
 * arguments, or by closing the generic definition instance over genericType.
 */
using System;

namespace zaldeTra.Services
{
    public static class GenericService
    {
        public static T GetObject<T>() where T : new()
        {
            return new T();
        }

        public static T GetObject<T>(params object[] args)
        {
            return (T)Activator.CreateInstance(typeof(T), args);
        }

        public static object GetGenericInstanceOfObject(Type genericType, Type instance)
        {
            return Activator.CreateInstance(instance.MakeGenericType(genericType));
        }
    }
}
