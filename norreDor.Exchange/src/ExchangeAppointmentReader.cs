using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for reading exchange appointments.
    /// </summary>
    public class ExchangeAppointmentReader : IAppointmentReader
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeAppointmentReader class.
        /// <param name="exchangeServiceProxyBase">Proxy object of the exchange web service.</param>
        /// </summary>
        public ExchangeAppointmentReader(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            // Checked before any assignment, so a reader never exists without a proxy.
            ValidateExchangeServiceProxyNotNull(exchangeServiceProxyBase);
            
            ExchangeServiceProxy = exchangeServiceProxyBase;
            PersonDataValidator = new PersonDataValidator();
        }

        /// <summary>
        /// Proxy object of the exchange web service.
        /// </summary>
        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }
        /// <summary>
        /// Provides a type of the PersonDataValidator interface for checking a person data.
        /// </summary>
        private PersonDataValidator PersonDataValidator { get; }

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
        /// Iterates over all searchable exchange mailboxes within the enterprise and returns any hit person appointments.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Smtp email address of the sought person.</param>
        /// <returns>Collection of ExchangeAppointments belonging to the sought person.</returns>
        public IEnumerable<ExchangeAppointment> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Validation runs before any mailbox is queried, so invalid person data fails without
            // any server traffic.
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
            
            List<ExchangeAppointment> soughtAppointments = new List<ExchangeAppointment>();
            
            // Every searchable mailbox is queried in turn, and the total time grows with the
            // number of mailboxes.
            IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (ExchangeMailbox searchableMailBox in searchableMailboxes)
            {
                IEnumerable<ExchangeAppointment> mailboxSoughtAppointments = ExchangeServiceProxy.GetCalendarAppointments(searchableMailBox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                // A mailbox without hits may yield null, which is skipped so that AddRange never
                // receives null.
                if (mailboxSoughtAppointments != null)
                {
                    soughtAppointments.AddRange(mailboxSoughtAppointments);
                }
            }
            
            // The same appointment can be found in several mailboxes, for example at the organizer
            // and at each attendee, so duplicates are removed before returning. The cast assumes
            // every item handed back is an ExchangeAppointment.
            IEnumerable<ExchangeAppointment> uniqueSoughtAppointments = ExchangeServiceProxy.RemoveItemDuplicates(soughtAppointments).Select(item => (ExchangeAppointment)item);
            
            return uniqueSoughtAppointments;
        }
        /// <summary>
        /// Iterates over all searchable exchange mailboxes within the enterprise and returns asynchronously any hit person appointment ids.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Smtp email address of the sought person.</param>
        /// <param name="cancelToken">The cancellation token of the asynchronous task.</param>
        /// <returns>Collection of ExchangeIds belonging to the sought person appointments.</returns>
        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(
            string nameSoughtPerson,
            string emailSoughtPerson,
            System.Threading.CancellationToken cancelToken)
        {
            // The blocking mailbox loop runs on a thread pool thread so that the caller is not
            // blocked.
            return await Task.Run(() =>
            {
                PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
                List<ExchangeId> soughtAppointments = new List<ExchangeId>();

                IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
                foreach (ExchangeMailbox searchableMailBox in searchableMailboxes)
                {
                    IEnumerable<ExchangeId> mailboxSoughtAppointments = ExchangeServiceProxy.GetCalendarAppointmentIds(searchableMailBox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                    if (mailboxSoughtAppointments != null)
                    {
                        soughtAppointments.AddRange(mailboxSoughtAppointments);
                    }
                    
                    // Cancellation is checked only after a whole mailbox is done, and it returns
                    // the partial, deduplicated hits instead of throwing, so callers cannot tell a
                    // cancelled search from a complete one.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return ExchangeServiceProxy.RemoveIdDuplicates(soughtAppointments)?.Select(item => item);
                    }
                }

                // The null-conditional means this can return null if RemoveIdDuplicates returns
                // null.
                IEnumerable<ExchangeId> uniqueSoughtAppointments = ExchangeServiceProxy.RemoveIdDuplicates(soughtAppointments)?.Select(item => item);

                return uniqueSoughtAppointments;
            });
        }
        /// <summary>
        /// Iterates over all searchable exchange mailboxes within the enterprise and returns any hit person appointment ids.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Smtp email address of the sought person.</param>
        /// <returns>Collection of ExchangeIds belonging to the sought person appointments.</returns>
        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            List<ExchangeId> soughtAppointments = new List<ExchangeId>();

            IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (ExchangeMailbox searchableMailBox in searchableMailboxes)
            {
                IEnumerable<ExchangeId> mailboxSoughtAppointments = ExchangeServiceProxy.GetCalendarAppointmentIds(searchableMailBox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                if (mailboxSoughtAppointments != null)
                {
                    soughtAppointments.AddRange(mailboxSoughtAppointments);
                }
            }

            IEnumerable<ExchangeId> uniqueSoughtAppointments = ExchangeServiceProxy.RemoveIdDuplicates(soughtAppointments)?.Select(item => item);

            return uniqueSoughtAppointments;
        }
    }
}
