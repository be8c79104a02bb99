using System;

namespace norreDor.Exchange
{
    /// <summary>
    /// Is thrown if a service error occurs. Has an inner exception that saves the original exception.
    /// </summary>
    public class ServiceException : Exception
    {
        /// <summary>
        /// Keeps the original exception as InnerException so the real cause stays visible to
        /// callers.
        /// </summary>
        public ServiceException(string exceptionMessage, Exception innerException) : base(exceptionMessage, innerException) { }
    }
}
