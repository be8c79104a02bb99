/*
 * The factories use PathExist to choose between a specific class and a fallback, HasInterface to
 * check a type before building it, and CreateClass to construct it with constructor arguments. All
 * three go through the same lookup in pelveRel.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;

namespace priteTor
{
    /// <summary>
    /// Shared reflection helpers that resolve types in the pelveRel assembly by full name, ignoring
    /// case.
    /// </summary>
    internal static class ClassFabricator
    {
        #region Methods

        internal static T CreateClass<T>(string path, bool throwOnError = false, params object[] parameter)
            where T : class
        {
            Type t;
            // With throwOnError false, a missing type yields null here instead of an exception,
            // and callers check for that null.
            if ((t = GetPelveRelType(path, throwOnError)) == null)
                return null;

            // Activator picks the constructor that matches the arguments; an empty params array
            // means the parameterless constructor. For DDR000, ("kunden") needs a single-string
            // constructor, and a missing match throws MissingMethodException. The cast throws if
            // the type does not implement T.
            var oDdObjekt = (T)Activator.CreateInstance(t, parameter);
            return oDdObjekt;
        }

        internal static bool PathExist(string path)
        {
            return (GetPelveRelType(path) != null);
        }

        internal static bool HasInterface(string interfaceName, string path)
        {
            Type t;
            if ((t = GetPelveRelType(path)) == null)
                return false;

            // GetInterface with true ignores case. A name that matches more than one interface
            // throws AmbiguousMatchException.
            return t.GetInterface(interfaceName, true) != null;
        }

        private static Type GetPelveRelType(string path, bool throwOnError = false)
        {
            // Only types in the pelveRel assembly are found this way, which is why the
            // pelveRelStamm factories load their own assembly directly.
            return Assembly.Load("pelveRel").GetType(path, throwOnError, true);
        }
        #endregion
    }
}
