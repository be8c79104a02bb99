namespace zaldeTra.WebServices.Exchange
{
    using System.Linq;
    using Microsoft.Exchange.WebServices.Data;

    /// <summary>
    /// Wandelt die Exchange-Objekte eines Suchergebnisses in die Modelle dieses Namensraumes.
    /// </summary>
    public static class ExchangeServiceConverter
    {
        /// <summary>
        /// Übernimmt die Namen, die Firma und die Mailadressen eines Kontaktes, wie eine Suche sie
        /// liefert.
        /// </summary>
        public static ExchangeContact ConvertToExchangeContact(Contact contact, string mailboxSmtpAddress)
        {
            return new ExchangeContact
            {
                Id = contact.Id.UniqueId,
                MailboxSmtpAddress = mailboxSmtpAddress,
                DisplayName = contact.DisplayName,
                Surname = contact.Surname,
                GivenName = contact.GivenName,
                CompanyName = contact.CompanyName,
                Profession = contact.Profession,
                EmailAddresses = contact.EmailAddresses.Select(entry => entry.Value.Address).ToList()
            };
        }

        public static ExchangeFolder ConvertToExchangeFolder(Folder folder, string mailboxSmtpAddress)
        {
            return new ExchangeFolder(folder.Id.UniqueId, folder.DisplayName)
            {
                MailboxSmtpAddress = mailboxSmtpAddress
            };
        }
    }
}
