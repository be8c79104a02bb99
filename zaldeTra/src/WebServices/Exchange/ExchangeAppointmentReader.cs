/*
 * Finds calendar appointments involving a given person across every mailbox that the proxy reports
 * as searchable, returning either full items or only their ids. Each read validates the name and
 * email first, queries the mailboxes one at a time and skips null results. It then asks the proxy
 * to remove duplicates, so an item gathered from more than one mailbox is returned once. The async
 * id read runs the same loop on a thread-pool task and can stop early on cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeAppointmentReader : IAppointmentReader
    {
        public ExchangeAppointmentReader(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            // Rejects a null proxy in the constructor, so the problem shows here rather than at
            // the first read.
            ValidateExchangeServiceProxyNotNull(exchangeServiceProxyBase);

            this.ExchangeServiceProxy = exchangeServiceProxyBase;
            this.PersonDataValidator = new PersonDataValidator();
        }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }
        private PersonDataValidator PersonDataValidator { get; }

        private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            if (exchangeServiceProxyBase == null)
            {
                throw new ArgumentNullException(nameof(exchangeServiceProxyBase), "The exchange service proxy cannot be null.");
            }
        }

        public IEnumerable<ExchangeAppointment> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Validation runs before any mailbox is queried.
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            List<ExchangeAppointment> itemList = new List<ExchangeAppointment>();

            IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (ExchangeMailbox mailbox in searchableMailboxes)
            {
                IEnumerable<ExchangeAppointment> appointments = ExchangeServiceProxy.GetCalendarAppointments(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                if (appointments != null) { itemList.AddRange(appointments); }
            }

            // The proxy deduplicates at the base item level, so each result is cast back to an
            // appointment. The Select is lazy, so the casts run only when the caller enumerates
            // the result.
            IEnumerable<ExchangeAppointment> appointmentList = ExchangeServiceProxy.RemoveItemDuplicates(itemList).Select(item => (ExchangeAppointment)item);

            return appointmentList;
        }


        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {
            // Validation and all server calls run inside the task, so an exception from them
            // surfaces when the returned task is awaited.
            return await Task.Run(() =>
            {
                PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

                List<ExchangeId> itemsList = new List<ExchangeId>();

                IEnumerable<ExchangeMailbox> searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
                foreach (ExchangeMailbox mailbox in searchableMailboxes)
                {
                    IEnumerable<ExchangeId> appointmentIds = ExchangeServiceProxy.GetCalendarAppointmentIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                    if (appointmentIds != null) { itemsList.AddRange(appointmentIds); }

                    // Checked after each mailbox. On cancellation, the ids gathered so far are
                    // returned, deduplicated, instead of an exception being thrown, so the caller
                    // gets a partial result.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return itemsList == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(itemsList).Select(item => item);
                    }
                }

                return itemsList == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(itemsList).Select(item => item);
            });
        }

        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            List<ExchangeId> itemsList = new List<ExchangeId>();

            IEnumerable<ExchangeMailbox> searchableMailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (ExchangeMailbox mailbox in searchableMailboxes)
            {
                IEnumerable<ExchangeId> appointmentIds = this.ExchangeServiceProxy.GetCalendarAppointmentIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                if (appointmentIds != null) { itemsList.AddRange(appointmentIds); }
            }

            return itemsList == null ? null : this.ExchangeServiceProxy.RemoveIdDuplicates(itemsList).Select(item => item);
        }
    }
}
