/*
 * Base data holder for an item id, owning mailbox address and MIME content.
 */
namespace norreDor.Exchange
{
    public class ExchangeItem
    {
        public ExchangeItem()
        {
        }

        public string Id { get; set; }

        public string MailboxSmtpAddress { get; set; }

        public string MimeContent { get; set; }
    }
}
