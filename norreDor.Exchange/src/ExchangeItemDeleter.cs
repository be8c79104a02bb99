/*
 * Forwards deletions, either of whole items or of bare ids, to the proxy, which produces the
 * per-item deletion responses. No checks or transformations are added here, so ordering, batching
 * and error reporting all come from the proxy. The constructor does not reject null, so a null
 * proxy fails only on the first delete call.
 */
using System.Collections.Generic;

namespace norreDor.Exchange
{
    /// <inheritdoc cref="IExchangeItemDeleter"/>
    public class ExchangeItemDeleter : IExchangeItemDeleter
    {
        public ExchangeItemDeleter(ExchangeServiceProxyBase ExchangeServiceProxyBase)
        {
            ExchangeServiceProxy = ExchangeServiceProxyBase;
        }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        /// <inheritdoc/>
        public IEnumerable<ExchangeItemDeletionResponse> Delete(IEnumerable<ExchangeItem> items, 
            ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences)
        {
            // Items and both deletion options are passed through unchanged.
            return ExchangeServiceProxy.DeleteExchangeItems(items, sendCancellationsMode, affectedTaskOccurrences);
        }

        /// <inheritdoc cref="IExchangeItemDeleter.DeleteById(IEnumerable{ExchangeId}, ExchangeSendCancellationsMode, ExchangeAffectedTaskOccurrence)"/>
        public IEnumerable<ExchangeItemDeletionResponse> DeleteById(IEnumerable<ExchangeId> itemIds,
            ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence)
        {
            return ExchangeServiceProxy.DeleteExchangeItemsById(itemIds, sendCancellationsMode, affectedTaskOccurrence);
        }
    }
}
