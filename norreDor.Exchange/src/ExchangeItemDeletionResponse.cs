namespace norreDor.Exchange
{
    /// <summary>
    /// Describes the result for one item; the error fields matter only when the deletion did not
    /// succeed.
    /// </summary>
    public class ExchangeItemDeletionResponse
    {
        public ExchangeItemDeletionResponse()
        {
        }

        /// <summary>
        /// Gets or sets the result of the message deletion query.
        /// </summary>
        public ExchangeItemDeletionResult DeletionResult { get; set; }

        /// <summary>
        /// Gets or sets the type of the error.
        /// </summary>
        public string ErrorType { get; set; }

        /// <summary>
        /// Gets or sets the error description.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the item, that 
        /// was successfully deleted
        /// </summary>
        public string ItemId { get; set; }
    }
}
