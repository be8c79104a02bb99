/*
 * Contract for turning Exchange ids into elements of a caller-chosen type, given a PropertySet and
 * an impersonated user name.
 */
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;

namespace norreDor.Exchange
{
	public interface IPropertyAdder
	{
		IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertyToSet, string ImpersonatedUser);
		TElement AddPropertysToId<TElement> (string uniqueId, PropertySet propertyToSet, string ImpersonatedUser);
	}
}
