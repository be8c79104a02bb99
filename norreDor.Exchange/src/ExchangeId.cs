using Microsoft.Exchange.WebServices.Data;

namespace norreDor.Exchange
{
    /// <summary>
    /// This class presents a simplified exchange mail entry message id
    /// </summary>
    public class ExchangeId : ItemId
    {
        /// <summary>
        /// The unique id goes to the Exchange ItemId base unchanged, so it can be used wherever an
        /// ItemId is expected.
        /// </summary>
        public ExchangeId(string uniqueId) : base(uniqueId)
        {
            
        }

        /// <summary>
        /// Get the property <see cref="MailboxSmtpAddress"/> of a message,
        /// that contains information to which smtp-mailbox it belongs to
        /// </summary>
        public string MailboxSmtpAddress { get; set; }
    }
}
