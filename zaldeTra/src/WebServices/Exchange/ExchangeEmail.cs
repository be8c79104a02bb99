/*
 * Email record holding its id, parent folder id, mailbox address and MIME text; the folder display
 * name and deletion flag are left unset by the constructor.
 */
namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeEmail : ExchangeItem
    {
		public ExchangeEmail(string emailId, string parentFolderId, string mailboxSmtpEmailAddress, string mimeContent)
		{
			Id = emailId;
			ParentFolderId = parentFolderId;
			MailboxSmtpAddress = mailboxSmtpEmailAddress;
			MimeContent = mimeContent;
		}

		public string ParentFolderId { get; set; }

		public string ParentFolderDisplayName { get; set; }

		public bool MarkedForDeletion { get; set; }
	}
}
