/*
 * Loads Exchange items with a requested property set through the EWS managed API and converts each
 * to the caller's type. Both methods set the impersonated user on the stored service before
 * binding, so the request runs in that mailbox's context and the setting persists for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;

namespace norreDor.Exchange
{
    /// <inheritdoc cref="IPropertyAdder"/>
    public class ExchangePropertyAdder : IPropertyAdder
    {
        public ExchangePropertyAdder(ExchangeServiceProxy exchangeServiceProxy)
        {
            ExchangeService = exchangeServiceProxy.ExchangeService;
        }

        /// <summary>
        /// Get the exchange service 
        /// </summary>
        private ExchangeService ExchangeService { get; }

        /// <inheritdoc/>
        public IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, 
            PropertySet propertyToSet, string ImpersonatedUser)
        {
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress,
                ImpersonatedUser);
            // Only UniqueId is carried over, so each ExchangeId's MailboxSmtpAddress is dropped.
            var itemIdCollection = idCollection.Select(item => new ItemId(item.UniqueId));
            var getItemResponseCollection = ExchangeService.BindToItems(itemIdCollection, propertyToSet);

            // Convert.ChangeType returns a non-IConvertible item only when its runtime type equals
            // TElement exactly; otherwise it throws InvalidCastException, and since Select is lazy
            // that happens on enumeration.
            IEnumerable<TElement> result = getItemResponseCollection.
                Select((getItemResponse) => (TElement)Convert.ChangeType(getItemResponse.Item, typeof(TElement)));

            return result;
        }

        /// <inheritdoc/>
        public TElement AddPropertysToId<TElement>(string uniqueId, PropertySet propertyToSet, string ImpersonatedUser)
        {
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress,
                ImpersonatedUser);
            // Binds one item in a single request, and the same exact-type rule applies.
            Item item = Item.Bind(ExchangeService, new ItemId(uniqueId), propertyToSet);

            return (TElement)Convert.ChangeType(item, typeof(TElement));
        }
    }
}
