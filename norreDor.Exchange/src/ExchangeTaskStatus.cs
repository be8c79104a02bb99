namespace norreDor.Exchange
{
    /// <summary>
    /// Describes the current task status.
    /// </summary>
    public enum ExchangeTaskStatus
    {
        /// <summary>
        /// The archiver casts the server status straight to this enum, so the numbers must match
        /// the server's.
        /// </summary>
        NotStarted = 0,
        InProgress = 1,
        Completed = 2,
        WaitingOnOthers = 3,
        Deferred = 4,
    }
}
