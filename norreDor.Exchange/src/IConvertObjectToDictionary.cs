/*
 * Contract for turning any object into a dictionary of keys and values.
 */
using System.Collections.Generic;

namespace norreDor.Exchange
{
    public interface IConvertObjectToDictionary<Key, Value>
    {
        IDictionary<Key, Value> Convert(object objectToConvert);
    }
}
