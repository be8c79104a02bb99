/*
 * Exception type that only passes its message on to Exception.
 */
namespace zaldeTra.WebServices.Exchange
{
    using System;

    public class MissingUrlException : Exception
    {
        public MissingUrlException(string exceptionMessage)
            : base(exceptionMessage)
        {
        }
    }
}
