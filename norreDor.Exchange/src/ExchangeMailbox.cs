namespace norreDor.Exchange
{
    /// <summary>
    /// Describes a mailbox of an Exchange user.
    /// </summary>
    public class ExchangeMailbox : ExchangeItem
    {
        /// <summary>
        /// Only the address is set; other inherited ExchangeItem members keep their defaults.
        /// </summary>
        public ExchangeMailbox(string mailBoxSmtpAddress)
        {
            MailboxSmtpAddress = mailBoxSmtpAddress;
        }
    }
}
