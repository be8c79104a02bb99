namespace norreDor.Exchange
{
    /// <summary>
    /// Abstracts exchange email items (eg.: incoming or outgooing emails).
    /// </summary>
    public class ExchangeEmail : ExchangeItem
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeEmail class.
        /// </summary>
        /// <param name="emailId">Exchange email object id.</param>
        /// <param name="parentFolderId">Exchange email parent folder id.</param>
        /// <param name="mailboxSmtpEmailAddress">Exchange mailbox smtp email adress, in which the email hat been found.</param>
        /// <param name="mimeContent">Mime content of the email.</param>
        public ExchangeEmail(string emailId, string parentFolderId, string mailboxSmtpEmailAddress, string mimeContent)
        {
            // Id and MimeContent are inherited from ExchangeItem; ParentFolderDisplayName and
            // MarkedForDeletion are left at their defaults here.
            Id = emailId;
            ParentFolderId = parentFolderId;
            MailboxSmtpAddress = mailboxSmtpEmailAddress;
            MimeContent = mimeContent;
        }

        /// <summary>
        /// Object id of the parent folder.
        /// </summary>
        public string ParentFolderId { get; set; }
        /// <summary>
        /// Display name of the parent folder.
        /// </summary>
        public string ParentFolderDisplayName { get; set; }
        /// <summary>
        /// Denotes that the item is to be stored in a archive and deleted.
        /// </summary>
        public bool MarkedForDeletion { get; set; }
    }
}
