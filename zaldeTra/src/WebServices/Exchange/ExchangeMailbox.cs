/*
 * Mailbox record identified only by its SMTP address; Id and MimeContent stay unset.
 */
namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeMailbox : ExchangeItem
    {
        public ExchangeMailbox(string mailBoxSmtpAddress)
        {
            MailboxSmtpAddress = mailBoxSmtpAddress;
        }
    }
}
