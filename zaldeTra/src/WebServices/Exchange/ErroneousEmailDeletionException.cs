/*
 * Exception that adds nothing beyond a message passed to the base constructor.
 */
using System;

namespace zaldeTra.WebServices.Exchange
{
    public class ErroneousEmailDeletionException : Exception
    {
        public ErroneousEmailDeletionException(string exceptionMessage) : base(exceptionMessage)
        {
        }
    }
}
