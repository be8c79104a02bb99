/*
 * Holds a delete result: a folder name, an ImapDeleteCode status and the exception, if any, that
 * came with it.
 */
using System;
using zaldeTra.MailUtilities.Imap.Enums;

namespace zaldeTra.MailUtilities.Imap.Response
{
    public class ImapDeleteResponse
    {
        public string            FolderName { get; set; }
        public ImapDeleteCode    DeleteCode { get; set; }
        public Exception            DeleteError { get; set; }
    }
}
