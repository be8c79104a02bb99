/*
 * Exception type that passes a message and an inner exception straight to Exception.
 */
namespace zaldeTra.WebServices.Exchange
{
    using System;

    public class ServiceException : Exception
    {
        public ServiceException(string exceptionMessage, Exception innerException)
            : base(exceptionMessage, innerException)
        {
        }
    }
}
