using System.Collections.Generic;

namespace norreDor.Exchange
{
    /// <summary>
    /// Defines a contract to delete different types of exchange items.
    /// </summary>
    public interface IExchangeItemDeleter
    {
        /// <summary>
        /// Returns one response per item; the cancellation mode affects meetings, the occurrence
        /// choice affects recurring tasks.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> Delete(IEnumerable<ExchangeItem> items, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences);

        /// <summary>
        /// Deletes by id alone; archiving, if wanted, has to happen before this call.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> DeleteById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence);
    }
}
