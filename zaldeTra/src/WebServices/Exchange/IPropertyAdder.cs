/*
 * Declares loading a PropertySet onto items by id, for a collection or one id, acting as an
 * impersonated user.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface IPropertyAdder
    {
        /// <summary>
        /// The caller picks the element type built for each id.
        /// </summary>
        IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
        TElement AddPropertysToId<TElement>(string uniqueId, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
    }
}
