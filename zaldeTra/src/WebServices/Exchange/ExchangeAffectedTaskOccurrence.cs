namespace zaldeTra.WebServices.Exchange
{
    /// <summary>
    /// Whether a delete applies to a whole recurring task series or to one occurrence.
    /// </summary>
    public enum ExchangeAffectedTaskOccurrence
    {
        AllOccurrences,
        SpecifiedOccurrenceOnly
    }
    /// <summary>
    /// The progress states a task item can have.
    /// </summary>
    public enum ExchangeTaskStatus
    {
        NotStarted,
        InProgress,
        Completed,
        WaitingOnOthers,
        Deferred
    }
    /// <summary>
    /// Indicates how meeting cancellation messages are handled when you delete a meeting or appointment.
    /// </summary>
    public enum ExchangeSendCancellationsMode
    {
        SendToNone,
        SendOnlyToAll,
        SendToAllAndSaveCopy
    }
    /// <summary>
    /// The per-item outcome of a delete; Warning sits between Success and Error.
    /// </summary>
    public enum ExchangeItemDeletionResult
    { 
        Success,
        Warning,
        Error
    }
    /// <summary>
    /// Which address slot of a contact is meant.
    /// </summary>
    public enum ExchangePhysicalAddressType 
    {
        Business,
        Home,
        Other
    }
}
