/*
 * Outcome of deleting one item: a result code, an error type, a message and the item's id.
 */
using Microsoft.Exchange.WebServices.Data;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeItemDeletionResponse
    {
        public ExchangeItemDeletionResult DeletionResult { get; set; }

        public string ErrorType { get; set; }
        
        public string ErrorMessage { get; set; }

        public string ItemId { get; set; }
    }
}
