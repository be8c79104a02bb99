/*
 * Loads chosen properties for Exchange items by id while impersonating a given SMTP address, then
 * hands them back as TElement. Both methods set impersonation on the proxy's ExchangeService,
 * which stays set after the call. Convert.ChangeType returns a non-IConvertible item unchanged
 * only when TElement is exactly its runtime type, such as EmailMessage for an email; any other
 * TElement throws InvalidCastException.
 */
using System;
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.Linq;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangePropertyAdder : IPropertyAdder
    {
        public ExchangePropertyAdder(ExchangeServiceProxy exchangeServiceProxy)
        {
            ExchangeService = exchangeServiceProxy.ExchangeService;
        }

        private ExchangeService ExchangeService { get; }

        public IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser)
        {
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, ImpersonatedUser);
            var itemIds = idCollection.Select(item => new ItemId(item.UniqueId));
            // One batch bind for all ids; the conversion below is lazy, so casts happen only as
            // the caller enumerates.
            var contacts = ExchangeService.BindToItems(itemIds, propertyToSet);

            return contacts.Select(ex => (TElement)Convert.ChangeType(ex.Item, typeof(TElement)));
        }

        public TElement AddPropertysToId<TElement>(string uniqueId, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser)
        {
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, ImpersonatedUser);
            // A single bind request per call, so looping over ids costs one round trip each.
            var exchangeMessage = Microsoft.Exchange.WebServices.Data.Item.Bind(ExchangeService, new ItemId(uniqueId), propertyToSet);

            return (TElement)Convert.ChangeType(exchangeMessage, typeof(TElement));
        }
    }
}
