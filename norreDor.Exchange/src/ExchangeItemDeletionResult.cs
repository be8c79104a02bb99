namespace norreDor.Exchange
{
    /// <summary>
    /// Describes the eventual result of an item deletion query.
    /// </summary>
    public enum ExchangeItemDeletionResult
    {
        /// <summary>
        /// Successfully deleted the task.
        /// </summary>
        Success = 0,

        /// <summary>
        /// A warning occured on trying to delete the task.
        /// </summary>
        Warning = 1,

        /// <summary>
        /// An error occured on trying to delete the task.
        /// </summary>
        Error = 2,
    }
}
