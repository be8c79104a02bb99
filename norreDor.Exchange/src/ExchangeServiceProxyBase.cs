using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.Exchange.WebServices.Data;

namespace norreDor.Exchange
{
    /// <summary>
    /// Base for proxies over one ExchangeService; the constructor fixes credentials and an optional
    /// endpoint before any call is made.
    /// </summary>
    public abstract class ExchangeServiceProxyBase
    {
        /// <summary>
        /// Throws ArgumentException or FormatException before any service object exists, so a
        /// failed construction leaves nothing half set up.
        /// </summary>
        public ExchangeServiceProxyBase(string userEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            ValidateUserEmailAddress(userEmailAddress);
            ValidateUserPassword(userPassword);
            ExchangeService = new ExchangeService();
            // The e-mail address doubles as the network user name for every request made through
            // this service.
            ExchangeService.Credentials = new NetworkCredential(userEmailAddress, userPassword);           
            // A null URL is allowed here; AutodiscoverUrl is then expected to supply it before
            // mailboxes are queried.
            ExchangeService.Url = serviceUrl;
        }

        /// <summary>
        /// Resolves and sets the service URL from the given address, for callers that passed no
        /// serviceUrl.
        /// </summary>
        public abstract void AutodiscoverUrl(string endpointEmailAddress);

        /// <summary>
        /// Every reader loops over this result, so it bounds which mailboxes a search can reach.
        /// </summary>
        public abstract IEnumerable<ExchangeMailbox> GetSearchableMailboxes();

        public abstract IEnumerable<ExchangeEmail> GetEmailsInMailbox(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Searches all E-Mail Ids that match the given name and or E-Mail address in the mailbox of 'mailboxSmtpAddress' .
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="FormatException"></exception>
        public abstract IEnumerable<ExchangeId> GetEmailIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Searches all calendar appointment ids that match the given name and or E-Mail address in the mailbox of 'mailboxSmtpAddress'.
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="FormatException"></exception>
        public abstract IEnumerable<ExchangeId> GetCalendarAppointmentIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        public abstract IEnumerable<ExchangeAppointment> GetCalendarAppointments(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Searches all contact Ids that match the given name and or E-Mail address in the mailbox of 'mailboxSmtpAddress'.
        /// </summary>
        public abstract IEnumerable<ExchangeId> GetContactIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        public abstract IEnumerable<ExchangeContact> GetContacts(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// Searches all task Ids that match the given name and or E-Mail address in the mailbox of 'mailboxSmtpAddress'.
        /// </summary>
        public abstract IEnumerable<ExchangeId> GetTaskIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        public abstract IEnumerable<ExchangeTask> GetTasks(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// The cancellation mode and occurrence choice are passed through unchanged to each
        /// deletion.
        /// </summary>
        public abstract IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItems(IEnumerable<ExchangeItem> items, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences);

        public abstract IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItemsById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence);

        /// <summary>
        /// Readers collect hits from several mailboxes and call this once on the combined list, so
        /// one item found in two mailboxes is reported once.
        /// </summary>
        public abstract IEnumerable<ExchangeItem> RemoveItemDuplicates(IEnumerable<ExchangeItem> items);

        public abstract IEnumerable<ExchangeId> RemoveIdDuplicates(IEnumerable<ExchangeId> ids);

        /// <summary>
        /// Takes the service as a parameter rather than using the ExchangeService property.
        /// </summary>
        public abstract string GetServerIdentity(ExchangeService service);

        public ExchangeService ExchangeService { get; }

        protected void ValidateUserEmailAddress(string userEmailAddress)
        {
            // Only checks for an '@'; "a@" passes, so this is a minimal sanity check and not full
            // address validation.
            if (string.IsNullOrWhiteSpace(userEmailAddress))
                throw new ArgumentException("The user e-mail address cannot be null, an empty string or consist only of white-space characters.");
            else if (!userEmailAddress.Contains("@"))
                throw new FormatException("The format of the user e-mail address is invalid. It doesn't contain an '@'-character.");
        }

        protected void ValidateUserPassword(string userPassword)
        {
            // A password made only of spaces is rejected too, so such a password can never be
            // used.
            if (string.IsNullOrWhiteSpace(userPassword))
                throw new ArgumentException("The user password cannot cannot be null, an empty string or consist only of white-space characters.");
        }
    }
}
