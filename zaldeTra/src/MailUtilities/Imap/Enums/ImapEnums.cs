using System;

namespace zaldeTra.MailUtilities.Imap.Enums
{
    /// <summary>
    /// The outcome of an attempt to connect to an IMAP server.
    /// </summary>
    public enum ConnectionCode { Success, Failed}
    /// <summary>
    /// Canceled is kept apart from Failed so that callers can tell a stopped delete from an error.
    /// </summary>
    public enum ImapDeleteCode { Success, Canceled, Failed}
    public enum ImapSearchCode { Standard, WithDate }
    /// <summary>
    /// Auto leaves the choice of secure protocol to the connection.
    /// </summary>
    public enum InternetProtocolCode { Auto, SSL, TLS}
    /// <summary>
    /// Names the mail header and body parts that an IMAP read can ask for.
    /// </summary>
    [Flags]
    public enum MailPropertyFlag
    {
        Sender,
        From,
        ReplayTo,
        To,
        Cc,
        Bcc,
        Date,
        MessageId,
        ResentSender,
        ResentFrom,
        ResentReplayTo,
        ResentTo,
        ResentCc,
        ResentBcc,
        ResentDate,
        ResentMessageId,
        References,

        Importance,
        Priority,
        XPriority,
        MimeVersion,
        Subject,
        Body,
        HtmlBody,
        TextBody,
        BodyParts,
        Headers,
        Attachments
    }
}
