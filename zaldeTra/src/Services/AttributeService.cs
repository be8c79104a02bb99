namespace zaldeTra.Services
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Service für Attribute.
    /// </summary>
    public static class AttributeService
    {
        /// <summary>
        /// Get a given attribute on a property (same as a class property).
        /// </summary>
        /// <typeparam name="TAttribute">Type of the attribute.</typeparam>
        /// <param name="containingClass">class object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The attribute found or null.</returns>
        public static TAttribute GetPropertyAttribute<TAttribute>(object containingClass, string propertyName)
            where TAttribute : Attribute
        {
            // The Type overloads below skip this check, so only this overload throws
            // ArgumentNullException.
            if (containingClass == null)
            {
                throw new ArgumentNullException("containingClass");
            }

            return GetPropertyAttribute<TAttribute>(containingClass.GetType(), propertyName);
        }

        /// <summary>
        /// Get a given attribute on a property.
        /// </summary>
        /// <typeparam name="TAttribute">Type of the attribute.</typeparam>
        /// <param name="type">The class type.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The attribute found or null.</returns>
        public static TAttribute GetPropertyAttribute<TAttribute>(Type type, string propertyName)
            where TAttribute : Attribute
            => GetAttributeFromMember<TAttribute>(type.GetProperty(propertyName));

        /// <summary>
        /// Get a given attribute on a type of element class.
        /// </summary>
        /// <typeparam name="TAttribute">Type of the attribute.</typeparam>
        /// <param name="type">The class type.</param>
        /// <returns>The attribute found or null.</returns>
        public static TAttribute GetClassAttribute<TAttribute>(Type type)
            where TAttribute : Attribute
            => GetAttributeFromMember<TAttribute>(type);

        private static TAttribute GetAttributeFromMember<TAttribute>(MemberInfo memberInfo)
            where TAttribute : Attribute
        {
            // Inherited attributes are included, because inherit is set to true.
            object[] attributes = memberInfo.GetCustomAttributes(true);

            foreach (var attribute in attributes)
            {
                // The first match is returned; with several attributes of that type, the rest are
                // ignored. Subclasses of TAttribute match too.
                if (attribute is TAttribute)
                {
                    return (TAttribute)attribute;
                }
            }

            // No match returns null.
            return default(TAttribute);
        }
    }
}
