/*
 * Flat holder for one message's MimeKit headers, bodies and attachments, together with its IMAP id
 * and folder. ImapArchiveService reflects over every public property here to build archive text,
 * so a property added to this class appears in archives unless its name is put on that service's
 * exclusion list.
 */
using System;
using System.Collections.Generic;
using MimeKit;

namespace zaldeTra.MailUtilities.Imap.Wrappers 
{
	public class MailWrapper
	{
		public UniqueIdWrapper WrappedUniqueId { get; set; }
		public string FolderName { get; set; }
		public MessageImportance Importance { get; set; }
		public MessagePriority Priority { get; set; }
		public XMessagePriority XPriority { get; set; }
		public MailboxAddress Sender { get; set; }
		public MailboxAddress ResentSender { get; set; }
		public InternetAddressList From { get; set; }
		public InternetAddressList ResentFrom { get; set; }
		public InternetAddressList ReplayTo { get; set; }
		public InternetAddressList ResentReplayTo { get; set; }
		public InternetAddressList To { get; set; }
		public InternetAddressList ResentTo { get; set; }
		public InternetAddressList Cc { get; set; }
		public InternetAddressList ResentCc { get; set; }
		public InternetAddressList Bcc { get; set; }
		public InternetAddressList ResentBcc { get; set; }
		public string Subject { get; set; }
		/// <summary>
		/// Left unset, this holds default(DateTimeOffset), and the archive text shows that default
		/// value rather than an empty string.
		/// </summary>
		public DateTimeOffset Date { get; set; }
		public DateTimeOffset ResentDate { get; set; }
		public MessageIdList References { get; set; }
		public string InReplyTo { get; set; }
		public string MessageId { get; set; }
		public string ResentMessageId { get; set; }
		public Version MimeVersion { get; set; }
		public MimeEntity Body { get; set; }
		public string TextBody { get; set; }
		public string HtmlBody { get; set; }
		public HeaderList Headers { get; set; }
		public IEnumerable<MimeEntity> BodyParts { get; set; }
		public IEnumerable<MimeEntity> Attachments { get; set; }
		/// <summary>
		/// Excluded from archive text by name, like WrappedUniqueId, FolderName, Headers and the
		/// body parts.
		/// </summary>
		public bool CanDelete { get; set; }
	}
}
