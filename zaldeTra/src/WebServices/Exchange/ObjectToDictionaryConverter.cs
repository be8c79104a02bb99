namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    /// <summary>
    /// klasse, die das Konvertieren der ExchangeTasks in Dictionaries bereitstellt.
    /// </summary>
    public class ObjectToDictionaryConverter : IConvertObjectToDictionary<string, string>
    {
        /// <summary>
        /// MEthode, um die ExchangeTasks in Dictionaries zu konvertieren.
        /// </summary>
        /// <param name="objectToConvert">Der  ExchangeTaks als Object.</param>
        /// <returns>Liste von KeyValuePairs um tasks zu identifizieren.</returns>
        public IDictionary<string, string> Convert(object objectToConvert)
        {
            // A null argument throws here before GetType would fail with a NullReferenceException.
            this.ValidateObjectNotNull(objectToConvert);
            // The runtime type is used, so a derived object also yields the properties of its
            // subclass.
            var type = objectToConvert.GetType();
            var properties = type.GetProperties();
            IDictionary<string, string> keyValuePairs = new Dictionary<string, string>();
            foreach (PropertyInfo property in properties)
            {
                // Null properties map to an empty string, so every public property always gets a
                // key and the key set stays the same for all objects of one type.
                if (property.GetValue(objectToConvert, null) == null)
                {
                    keyValuePairs.Add(property.Name, string.Empty);
                }
                else
                {
                    // The getter runs twice per non-null property; a getter with side effects or
                    // changing values would give a different result than the null check saw.
                    keyValuePairs.Add(property.Name, property.GetValue(objectToConvert, null).ToString());
                }
            }

            return keyValuePairs;
        }

        /// <summary>
        /// Überprüft, ob das zu konvertierende Objekt nicht NULL ist.
        /// </summary>
        /// <param name="objectToConvert">Das zu konvertierende Object.</param>
        private void ValidateObjectNotNull(object objectToConvert)
        {
            if (objectToConvert == null)
            {
                // The German text is passed as the parameter name, because this overload of
                // ArgumentNullException takes only paramName.
                throw new ArgumentNullException("Das zu konvertierende Objekt darf nicht NULL sein.");
            }
        }
    }
}
