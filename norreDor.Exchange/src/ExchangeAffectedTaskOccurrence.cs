namespace norreDor.Exchange
{
    /// <summary>
    /// Describes which occurrences of a task to delete.
    /// </summary>
    public enum ExchangeAffectedTaskOccurrence
    {
        /// <summary>
        /// Deletes the whole series, not a single instance.
        /// </summary>
        AllOccurrences = 0,
        SpecifiedOccurrenceOnly = 1,
    }
}
