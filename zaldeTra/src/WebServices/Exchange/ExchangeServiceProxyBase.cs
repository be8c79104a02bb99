namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using Microsoft.Exchange.WebServices.Data;

    /// <summary>
    /// ExchangeServiceProxyBase, welche von ExchangeServiceProxy abgeleitet wird.
    /// </summary>
    public abstract partial class ExchangeServiceProxyBase
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ExchangeServiceProxyBase"/> Klasse.
        /// </summary>
        /// <param name="userEmailAddress">Primäre Emailaddresse des impersonationUsers.</param>
        /// <param name="userPassword">Passwort des impersonationUsers.</param>
        /// <param name="serviceUrl">Die auszuwertende Url.</param>
        public ExchangeServiceProxyBase(string userEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // Both checks run before any ExchangeService exists, so a bad address or password
            // throws without creating a service or touching the network.
            this.ValidateUserEmailAddress(userEmailAddress);
            this.ValidateUserPassword(userPassword);
            // The service is built with the library's default constructor, so no Exchange version
            // is pinned here.
            this.ExchangeService = new ExchangeService();
            // The same address is used as the credential user name, so it must be the sign-in name
            // the server accepts, not only a mailbox alias.
            this.ExchangeService.Credentials = new NetworkCredential(userEmailAddress, userPassword);
            // A null URL is stored as is; callers must then resolve it through AutodiscoverUrl
            // before any request is sent.
            this.ExchangeService.Url = serviceUrl;
        }

        /// <summary>
        /// Gets the exchangeservice.
        /// </summary>
        public ExchangeService ExchangeService { get; }

        /// <summary>
        /// Bestimmt die ServiceUrl automatisch mit der Methode Autodiscover.
        /// </summary>
        /// <param name="endpointEmailAddress">Die zu suchende Mailadresse.</param>
        public abstract void AutodiscoverUrl(string endpointEmailAddress);

        /// <summary>
        /// Liefert die Postfachliste.
        /// </summary>
        /// <returns>Eine Liste von mailboxSmtpAdressen.</returns>
        public abstract IEnumerable<ExchangeMailbox> GetSearchableMailboxes();

        /// <summary>
        /// rufen Sie die E-Mails eines Postfaches ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die SmtpAdresse des Postfaches, an dem der impersonationUser angemeldet ist.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von Emails.</returns>
        public abstract IEnumerable<ExchangeEmail> GetEmailsInMailbox(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die EmailIds eines Postfaches ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die SmtpAdresse des Postfaches, an dem der impersonationUser angemeldet ist.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von EmailIds.</returns>
        public abstract IEnumerable<ExchangeId> GetEmailIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die CalendarAppointmentIds eines Postfaches ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die SmtpAdresse des Postfaches, an dem der impersonationUser angemeldet ist.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von Ids.</returns>
        public abstract IEnumerable<ExchangeId> GetCalendarAppointmentIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die CalendarAppointments eines Postfaches ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die SmtpAdresse des Postfaches, an dem der impersonationUser angemeldet ist.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von ExchangeAppointments</returns>
        public abstract IEnumerable<ExchangeAppointment> GetCalendarAppointments(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die ContactIds im Postfach ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die Smtpadresse des Postfachs.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von Kontakt-Id's.</returns>
        public abstract IEnumerable<ExchangeId> GetContactIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die Contacts im Postfach ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die Smtpadresse des Postfachs.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von Kontakten.</returns>
        public abstract IEnumerable<ExchangeContact> GetContacts(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die TaskIds im Postfach ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die Smtpadresse des Postfachs.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von Aufgaben-Id's.</returns>
        public abstract IEnumerable<ExchangeId> GetTaskIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Rufen Sie die Tasks im Postfach ab.
        /// </summary>
        /// <param name="mailboxSmtpAddress">Die Smtpadresse des Postfachs.</param>
        /// <param name="nameSoughtPerson">Der Name des Empfängers/Senders nach der gesucht wird.</param>
        /// <param name="emailSoughtPerson">Die Mailadresse des Empfängers/Senders nach der gesucht wird.</param>
        /// <returns>Eine Liste von Aufgaben.</returns>
        public abstract IEnumerable<ExchangeTask> GetTasks(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Löscht die angegebenen Items in Exchange.
        /// </summary>
        /// <param name="items">Die zu löschenden Items.</param>
        /// <param name="sendCancellationsMode">Eine Einstellung die Art des Löschens betreffend.</param>
        /// <param name="affectedTaskOccurrences">Einstellung, wenn es sich um Termine handelt.</param>
        /// <returns>Eine Liste von ExchangeItemDeletionResponses.</returns>
        public abstract IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItems(IEnumerable<ExchangeItem> items, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences);

        /// <summary>
        /// Löscht in Exchange die Items mit den angegebenen Ids.
        /// </summary>
        /// <param name="itemIds">Enthält die Ids der zu löschenden Items.</param>
        /// <param name="sendCancellationsMode">Eine Einstellung die Art des Löschens betreffend.</param>
        /// <param name="affectedTaskOccurrence">Einstellung, wenn es sich um Termine handelt.</param>
        /// <returns>Eine Liste von ExchangeItemDeletionResponses.</returns>
        public abstract IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItemsById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence);

        /// <summary>
        /// Entfernt Items, die in der Liste mehr als einmal vorkommen.
        /// </summary>
        /// <param name="items">Die Liste mit den Items.</param>
        /// <returns>Die Liste ohne die doppelten Items.</returns>
        public abstract IEnumerable<ExchangeItem> RemoveItemDuplicates(IEnumerable<ExchangeItem> items);

        /// <summary>
        /// Entfernt Ids, die in der Liste mehr als einmal vorkommen.
        /// </summary>
        /// <param name="ids">Die Liste mit den Ids.</param>
        /// <returns>Die Liste ohne die doppelten Ids.</returns>
        public abstract IEnumerable<ExchangeId> RemoveIdDuplicates(IEnumerable<ExchangeId> ids);

        /// <summary>
        /// Liefert den exchange-server.
        /// </summary>
        /// <param name="service">Die Exchange-Dienst Instanz.</param>
        /// <returns>Name des servers.</returns>
        public abstract string GetServerIdentity(ExchangeService service);

        /// <summary>
        /// Validiert die Email Adresse
        /// Eine einfache Methode, die nur prüft, ob die Adresse nicht ungültig ist (NULL, leer oder enthält nur Leerzeichen)
        /// und ob sie ein @-Zeichen enthält.
        /// </summary>
        /// <param name="userEmailAddress">Die zu überprüfende E-Mail-Adresse.</param>
        protected void ValidateUserEmailAddress(string userEmailAddress)
        {
            // Null, empty and white-space-only input are all rejected here, so the '@' check below
            // never sees a null string.
            if (string.IsNullOrWhiteSpace(userEmailAddress))
            {
                throw new ArgumentException("The user e-mail address cannot be null, an empty string or consist only of white-space characters.");
            }

            // Only the presence of an '@' is tested; an address like "@" or "a@" still passes.
            if (!userEmailAddress.Contains("@"))
            {
                throw new FormatException("The format of the user e-mail address is invalid. It doesn't contain an '@'-character.");
            }
        }

        /// <summary>
        /// Überprüft das Passwort auf NULL, Leere und reine Leerzeichen.
        /// </summary>
        /// <param name="userPassword">Das Passwort.</param>
        protected void ValidateUserPassword(string userPassword)
        {
            // The password is only checked for content, never for length or format.
            if (string.IsNullOrWhiteSpace(userPassword))
            {
                throw new ArgumentException("The user password cannot cannot be null, an empty string or consist only of white-space characters.");
            }
        }
    }
}
