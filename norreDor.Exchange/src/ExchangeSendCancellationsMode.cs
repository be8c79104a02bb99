namespace norreDor.Exchange
{
    /// <summary>
    /// Describes how to handle outstanding cancellations for e-mails and calendar appointments.
    /// </summary>
    public enum ExchangeSendCancellationsMode
    {
        /// <summary>
        /// Values are fixed explicitly; the task remover always uses SendToNone.
        /// </summary>
        SendToNone = 0,
        SendOnlyToAll = 1,
        SendToAllAndSaveCopy = 2,
    }
}
