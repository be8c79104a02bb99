/*
 * Defines the IMAP result, search and protocol codes, plus a flag set that picks which mail
 * properties to work with.
 */
using System;

namespace zaldeTra.MailUtilities.Imap.Enums
{
    public enum ConnectionCode { Success, Failed}
    public enum ImapDeleteCode { Success, Canceled, Failed}
    public enum ImapSearchCode { Standard, WithDate }
    public enum InternetProtocolCode { Auto, SSL, TLS}
    /// <summary>
    /// Each member is its own bit, so members combine with bitwise OR; for example Sender | To is 1
    /// + 8 = 9, and the highest member, Attachments, is bit 27.
    /// </summary>
    [Flags]
    public enum MailPropertyFlag
    {
        Sender = 1 << 0,
        From = 1 << 1,
        ReplayTo = 1 << 2,
        To = 1 << 3,
        Cc = 1 << 4,
        Bcc = 1 << 5,
        Date = 1 << 6,
        MessageId = 1 << 7,
        ResentSender = 1 << 8,
        ResentFrom = 1 << 9,
        ResentReplayTo = 1 << 10,
        ResentTo = 1 << 11,
        ResentCc = 1 << 12,
        ResentBcc = 1 << 13,
        ResentDate = 1 << 14,
        ResentMessageId = 1 << 15,
        References = 1 << 16,

        Importance = 1 << 17,
        Priority = 1 << 18,
        XPriority = 1 << 19,
        MimeVersion = 1 << 20,
        Subject = 1 << 21,
        Body = 1 << 22,
        HtmlBody = 1 << 23,
        TextBody = 1 << 24,
        BodyParts = 1 << 25,
        Headers = 1 << 26,
        Attachments = 1 << 27
    }
}
