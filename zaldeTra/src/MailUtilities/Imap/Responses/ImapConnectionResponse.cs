/*
 * Holds a connection status code and the exception, if any, from connecting.
 */
using System;

namespace zaldeTra.MailUtilities.Imap.Responses
{
    public class ImapConnectionResponse
    {
        public Enums.ConnectionCode    ConnectionStatus { get; set; }
        public Exception                Error { get; set; }
    }
}
