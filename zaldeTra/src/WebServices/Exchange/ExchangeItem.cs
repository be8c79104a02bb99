/*
 * Base record for items: an id, a mailbox address and MIME content.
 */
namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeItem
    {
        public string Id { get; set; }

        public string MailboxSmtpAddress { get; set; }

        public string MimeContent { get; set; }
    }
}
