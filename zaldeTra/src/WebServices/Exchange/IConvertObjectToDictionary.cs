/*
 * Declares converting any object into a typed key-value dictionary.
 */
using System;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface IConvertObjectToDictionary<Key, Value>
    {
        IDictionary<Key, Value> Convert(object objectToConvert);
    }
}
