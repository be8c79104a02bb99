using System;

namespace norreDor.Exchange
{
    /// <summary>
    /// Is thrown if trying to fetch a mailbox, but there is no url set.
    /// </summary>
    public class MissingUrlException : Exception
    {
        /// <summary>
        /// The message is the only payload; there is no inner exception.
        /// </summary>
        public MissingUrlException(string exceptionMessage) : base(exceptionMessage) { }
    }
}
