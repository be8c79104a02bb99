using System;

namespace norreDor.Exchange
{
    /// <summary>
    /// Serves as an exception for erroneous deletions of emails
    /// </summary>
    public class ErroneousEmailDeletionException : Exception
    {
        /// <summary>
        /// Only a message constructor is offered; there is no inner-exception overload.
        /// </summary>
        public ErroneousEmailDeletionException(string exceptionMessage) : base(exceptionMessage)
        {
            
        }
    }
}
