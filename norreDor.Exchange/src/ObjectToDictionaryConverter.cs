/*
 * Turns an object's public properties into a dictionary from property name to text, found by
 * reflection on the object's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace norreDor.Exchange
{
    /// <summary>
    /// Converts an object to a dictionary of stringified key-value pairs.
    /// </summary>
    public class ObjectToDictionaryConverter : IConvertObjectToDictionary<string, string>
    {
        public IDictionary<string, string> Convert(object objectToConvert)
        {
            ValidateObjectNotNull(objectToConvert);
            var objectType = objectToConvert.GetType();
            // GetProperties returns the public properties of the runtime type, including inherited
            // ones. An ExchangeTask therefore also yields ExchangeItem properties such as Id and
            // MailboxSmtpAddress.
            var properties = objectType.GetProperties();
            IDictionary<string, string> dictionary = new Dictionary<string, string>();

            foreach (PropertyInfo property in properties)
            {
                // A null value maps to an empty string, so a task with no DueDate gives "DueDate"
                // mapped to "". Any other value is stored as its ToString result.
                if (property.GetValue(objectToConvert, null) == null)
                {
                    dictionary.Add(property.Name, string.Empty);
                }
                else
                {
                    dictionary.Add(property.Name, property.GetValue(objectToConvert, null).ToString());
                }
            }

            return dictionary;
        }

        private void ValidateObjectNotNull(object objectToConvert)
        {
            if (objectToConvert == null)
                throw new ArgumentNullException("Das zu konvertierende Objekt darf nicht NULL sein.");
        }
    }
}
