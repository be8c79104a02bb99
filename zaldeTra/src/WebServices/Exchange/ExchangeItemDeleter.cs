/*
 * Passes deletion requests straight to the proxy, either as whole items or as ids, together with
 * the cancellation mode and task-occurrence option. Each call returns the proxy's per-item
 * deletion responses without changing them.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeItemDeleter : IExchangeItemDeleter
    {
        public ExchangeItemDeleter(ExchangeServiceProxyBase ExchangeServiceProxyBase)
        {
            ExchangeServiceProxy = ExchangeServiceProxyBase;
        }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        /// <summary>
        /// Covariance of IEnumerable lets a list of ExchangeEmail, a subclass of ExchangeItem, be
        /// passed here directly.
        /// </summary>
        public IEnumerable<ExchangeItemDeletionResponse> Delete(IEnumerable<ExchangeItem> items, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences)
        {
            return ExchangeServiceProxy.DeleteExchangeItems(items, sendCancellationsMode, affectedTaskOccurrences);
        }

        public IEnumerable<ExchangeItemDeletionResponse> DeleteById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode,
            ExchangeAffectedTaskOccurrence affectedTaskOccurrence)
        {
            return ExchangeServiceProxy.DeleteExchangeItemsById(itemIds, sendCancellationsMode, affectedTaskOccurrence);
        }
    }
}
