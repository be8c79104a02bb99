/*
 * Exchange ItemId that also carries a mailbox SMTP address, assigned after construction.
 */
using Microsoft.Exchange.WebServices.Data;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeId : ItemId
    {
        public ExchangeId(string uniqueId) : base(uniqueId)
        {
        }

        public string MailboxSmtpAddress { get; set; }
    }
}
