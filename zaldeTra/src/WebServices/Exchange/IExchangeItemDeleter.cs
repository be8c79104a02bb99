/*
 * Declares deleting Exchange items, given as objects or as ids, under a meeting-cancellation mode
 * and a task-occurrence scope.
 */
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface IExchangeItemDeleter
    {
        /// <summary>
        /// Both overloads return a collection of deletion responses.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> Delete(IEnumerable<ExchangeItem> items, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences);
        IEnumerable<ExchangeItemDeletionResponse> DeleteById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence);
    }
}
