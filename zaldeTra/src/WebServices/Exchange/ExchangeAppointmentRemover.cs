/*
 * Ties together searching, archiving and deleting of calendar appointments for a mailbox user. The
 * constructor builds one Exchange service proxy from the impersonation credentials and hands it to
 * the connector, reader, deleter, archiver and property adder, so all of them work through the
 * same proxy. Callers search by person name and email, getting either items or ids. They then pass
 * the results to a process method that optionally archives and then deletes them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeAppointmentRemover : IAppointmentRemover
    {
        private IServerConnector ExchangeServerConnector { get; }
        private IAppointmentReader ExchangeAppointmentReader { get; }
        private IExchangeItemDeleter ExchangeItemDeleter { get; }
        private IAppointmentArchiver ExchangeAppointmentArchiver { get; }
        private IPropertyAdder ExchangePropertyAdder { get; }

        public ExchangeAppointmentRemover(string ImpersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            ExchangeServiceProxy exchangeServiceProxy = new ExchangeServiceProxy(ImpersonationUserEmailAddress, userPassword, serviceUrl);

            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeAppointmentReader = new ExchangeAppointmentReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            ExchangeAppointmentArchiver = new ExchangeAppointmentArchiver(exchangeServiceProxy, ImpersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // Connect is called only when no service URL is supplied; with an explicit URL, the
            // proxy is used as constructed.
            if (serviceUrl == null)
            {
                ExchangeServerConnector.Connect(ImpersonationUserEmailAddress);
            }
        }

        public IEnumerable<ExchangeAppointment> SearchAppointments(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeAppointmentReader.Read(nameSoughtPerson, emailSoughtPerson);
        }

        public IEnumerable<ExchangeItemDeletionResponse> ProcessAppointments(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName)
        {
            // Archiving runs before deletion, so the archive is written while the items still
            // exist. The deleter is asked to send no cancellations and to affect all occurrences.
            ExchangeAppointmentArchiver.CreateArchive(appointments, archiveOutputPath, archiveName);
            return ExchangeItemDeleter.Delete(appointments, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }

        public async Task<IEnumerable<ExchangeId>> SearchAppointmentsIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await ExchangeAppointmentReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }

        public IEnumerable<ExchangeId> SearchAppointmentIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeAppointmentReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }

        public IEnumerable<ExchangeItemDeletionResponse> ProcessAppointmentIds(IEnumerable<ExchangeId> appointmentIds, bool createArchive, string archiveOutputPath, string archiveName)
        {
            // The archive must be built first, because CreateArchiveFromIds fetches each item's
            // MIME content from the server by id, and that needs the items to still be present.
            if (createArchive)
            {
                ExchangeAppointmentArchiver.CreateArchiveFromIds(appointmentIds, archiveOutputPath, archiveName);
                return ExchangeItemDeleter.DeleteById(appointmentIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
            else
            {
                return ExchangeItemDeleter.DeleteById(appointmentIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
        }

        /// <summary>
        /// Both property methods pass straight through to the shared property adder, letting
        /// callers load extra properties for ids returned by the searches.
        /// </summary>
        public IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertysToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertysToSet, ImpersonatedUser);
        }

        public TElement AddPropertysToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertysToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertysToSet, ImpersonatedUser);
        }
    }
}
