using System;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    public abstract partial class BaseTabViewModel
    {
        /// <summary>
        /// The value of a lookup field from the values of the lookup row, as the type the caller
        /// reads it in; the type's default when the field is missing, null or DBNull.
        /// </summary>
        protected static void fGetLookUpVal<T>(string fieldName, out T value, Dictionary<string, object> lookupValues)
        {
            value = lookupValues.TryGetValue(fieldName, out object found) && found != null && found != DBNull.Value
                ? (T)Convert.ChangeType(found, typeof(T))
                : default;
        }
    }
}
