using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for reading exchange contacts.
    /// </summary>
    public class ExchangeContactReader : IContactReader
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeContactReader class.
        /// <param name="exchangeServiceProxy">Proxy object of the exchange web service.</param>
        /// </summary>
        public ExchangeContactReader(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            // Checked before any assignment, so a reader never exists without a proxy.
            ValidateExchangeServiceProxyNotNull(exchangeServiceProxy);

            ExchangeServiceProxy = exchangeServiceProxy;
            // This property is public and settable, so a caller can swap the validator after
            // construction.
            PersonDataValidator = new PersonDataValidator();
        }
        
        /// <summary>
        /// Provides a type of the PersonDataValidator interface for checking a person data.
        /// </summary>
        public PersonDataValidator PersonDataValidator { get; set; }
        /// <summary>
        /// Proxy object of the exchange web service.
        /// </summary>
        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        /// <summary>
        /// Validates if the given ExchangeServiceProxy is not null.
        /// </summary>
        /// <param name="exchangeServiceProxyBase">Exchange service proxy object.</param>
        /// <exception cref="ArgumentNullException">Exchange service proxy is null.</exception>
        private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            if (exchangeServiceProxyBase == null)
            {
                throw new ArgumentNullException(nameof(exchangeServiceProxyBase), "The exchange service proxy cannot be null.");
            }
        }
        /// <summary>
        /// Iterates over all searchable exchange mailboxes within the enterprise and returns any hit person contacts.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Smtp email address of the sought person.</param>
        /// <returns>Collection of ExchangeContacts which belonge to the sought person.</returns>
        public IEnumerable<ExchangeContact> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Invalid person data throws before any mailbox is queried.
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            List<ExchangeContact> soughtContacts = new List<ExchangeContact>();

            IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (ExchangeMailbox searchableMailBox in searchableMailboxes)
            {
                IEnumerable<ExchangeContact> mailboxSoughtContacts = ExchangeServiceProxy.GetContacts(searchableMailBox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                // A mailbox without hits may yield null, which is skipped so that AddRange never
                // receives null.
                if (mailboxSoughtContacts != null)
                {
                    soughtContacts.AddRange(mailboxSoughtContacts);
                }
            }

            // The same contact can be found in several mailboxes, so duplicates are removed; the
            // cast assumes every returned item is an ExchangeContact.
            IEnumerable<ExchangeContact> uniqueSoughtContacts = ExchangeServiceProxy.RemoveItemDuplicates(soughtContacts).Select(item => (ExchangeContact)item);

            return uniqueSoughtContacts;
        }
        /// <summary>
        /// Iterates over all searchable exchange mailboxes within the enterprise and returns asynchronously any hit person contact ids.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Smtp email address of the sought person.</param>
        /// <param name="cancelToken">The cancellation token for cancelling the task.</param>
        /// <returns>Collection of ExchangeIds which belong to the soughtPerson's contacts.</returns>
        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(
            string nameSoughtPerson,
            string emailSoughtPerson,
            System.Threading.CancellationToken cancelToken)
        {
            // The blocking loop over mailboxes runs on a thread pool thread.
            return await Task.Run(() => 
            { 
                PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
                List<ExchangeId> soughtContacts = new List<ExchangeId>();

                IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
                foreach (ExchangeMailbox searchableMailBox in searchableMailboxes)
                {
                    IEnumerable<ExchangeId> mailboxSoughtContactIds = ExchangeServiceProxy.GetContactIds(searchableMailBox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                    if (mailboxSoughtContactIds != null)
                    {
                        soughtContacts.AddRange(mailboxSoughtContactIds);
                    }

                    // Cancellation is checked only between mailboxes and returns the partial,
                    // deduplicated results rather than throwing.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return ExchangeServiceProxy.RemoveIdDuplicates(soughtContacts)?.Select(item => item);
                    }
                }

                // May return null if RemoveIdDuplicates returns null.
                IEnumerable<ExchangeId> uniqueSoughtContacts = ExchangeServiceProxy.RemoveIdDuplicates(soughtContacts)?.Select(item => item);

                return uniqueSoughtContacts;
            });
        }
        /// <summary>
        /// Iterates over all searchable exchange mailboxes within the enterprise and returns any hit person contact ids.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Smtp email address of the sought person.</param>
        /// <returns>Collection of ExchangeIds which belong to the soughtPerson's contacts.</returns>
        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
            
            List<ExchangeId> soughtContacts = new List<ExchangeId>();

            IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (ExchangeMailbox searchableMailBox in searchableMailboxes)
            {
                IEnumerable<ExchangeId> mailboxSoughtContactIds = ExchangeServiceProxy.GetContactIds(searchableMailBox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                if (mailboxSoughtContactIds != null)
                {
                    soughtContacts.AddRange(mailboxSoughtContactIds);
                }
            }

            IEnumerable<ExchangeId> uniqueSoughtContacts = ExchangeServiceProxy.RemoveIdDuplicates(soughtContacts)?.Select(item => item);

            return uniqueSoughtContacts;
        }
    }
}
