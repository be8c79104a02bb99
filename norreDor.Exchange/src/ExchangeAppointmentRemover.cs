using Microsoft.Exchange.WebServices.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for removing exchange appointments.
    /// </summary>
    public class ExchangeAppointmentRemover : IAppointmentRemover
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeAppointmentRemover class.
        /// </summary>
        /// <param name="ImpersonationUserEmailAddress">Smtp email address of the user on whose behalf the search and removing of appointments gets processed.</param>
        /// <param name="userPassword">Users password.</param>
        /// <param name="serviceUrl">Service url.</param>
        public ExchangeAppointmentRemover(string ImpersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // Create an instance of the exchange serivce proxy and supply it with the exchange appointmennt reader, deleter and archiver.
            ExchangeServiceProxy exchangeServiceProxy = new ExchangeServiceProxy(ImpersonationUserEmailAddress, userPassword, serviceUrl);
            // Every component shares this one proxy, so a connection made by the connector is used
            // by the reader, deleter and archiver.
            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeAppointmentReader = new ExchangeAppointmentReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            ExchangeAppointmentArchiver = new ExchangeAppointmentArchiver(exchangeServiceProxy, ImpersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // Without an explicit url the connector connects using the user's address; when a url
            // is supplied, no connect call is made here.
            if (serviceUrl == null)
            {
                ExchangeServerConnector.Connect(ImpersonationUserEmailAddress);
            }
        }

        /// <summary>
        /// Provides a type of the IServerConnector interface for connecting the exchange server and managing exchange connections.
        /// </summary>
        private IServerConnector ExchangeServerConnector { get; }
        /// <summary>
        /// Provides a type of the IAppointmentReader interface for reading appointments from exchange mail server.
        /// </summary>
        private IAppointmentReader ExchangeAppointmentReader { get; }
        /// <summary>
        /// Provides a type of the IExchangeItemDeleter interface for deleting exchange appointments.
        /// </summary>
        private IExchangeItemDeleter ExchangeItemDeleter { get; }
        /// <summary>
        /// Provides a type of the IAppointmentArchiver interface, which can be used for processing appointments archives.
        /// </summary>
        private IAppointmentArchiver ExchangeAppointmentArchiver { get; }
        /// <summary>
        /// Provides a type that inherits the IPropertyAdder interface, which can be used for adding properties to ms exchange objects.
        /// </summary>
        private IPropertyAdder ExchangePropertyAdder { get; }

        /// <summary>
        /// Invokes the appointment reader to search any hit appointments in all searchable mailboxes.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Email adress of the sought person.</param>
        /// <returns>Collection of the appoointments found within the mailboxes of the enterprise.</returns>
        public IEnumerable<ExchangeAppointment> SearchAppointments(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeAppointmentReader.Read(nameSoughtPerson, emailSoughtPerson);
        }
        /// <summary>
        /// Invokes the archiver and deleter components for arching the contents of and deleting given exchange appointment objects.
        /// </summary>
        /// <param name="appointments">Collection of ExchangeAppointment objects which are to be deleted.</param>
        /// <param name="archiveOutputPath">The output path for created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        /// <returns>Collection of messages indicating if for every appointment succeeded deletion.</returns>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessAppointments(
            IEnumerable<ExchangeAppointment> appointments,
            string archiveOutputPath,
            string archiveName)
        {
            // The archive is written before deletion, so a failing archive step throws before
            // anything is deleted.
            ExchangeAppointmentArchiver.CreateArchive(appointments, archiveOutputPath, archiveName);

            // Cancellations are sent to no one, so attendees are not notified, and all occurrences
            // of a recurring series are deleted.
            return ExchangeItemDeleter.Delete(appointments, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }
        /// <summary>
        /// Invokes the appointment reader to asynchronously search any hit appointments in all searchable mailboxes.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Email adress of the sought person.</param>
        /// <param name="cancelToken">The cancellation token of the asynchronous task.</param>
        /// <returns>Collection of the appointment ids found within the mailboxes of the enterprise.</returns>
        public async Task<IEnumerable<ExchangeId>> SearchAppointmentsIdsAsync(
            string nameSoughtPerson,
            string emailSoughtPerson,
            System.Threading.CancellationToken cancelToken)
        {
            return await ExchangeAppointmentReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Invokes the appointment reader to search any hit appointments in all searchable mailboxes.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Email adress of the sought person.</param>
        /// <returns>Collection of the appointment ids found within the mailboxes of the enterprise.</returns>
        public IEnumerable<ExchangeId> SearchAppointmentIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeAppointmentReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }
        /// <summary>
        /// Invokes the archiver and deleter components for arching the contents of and deleting given exchange appointment objects by their ids.
        /// </summary>
        /// <param name="appointmentIds">Collection of object ids of ExchangeAppointment objects which are to be deleted.</param>
        /// <param name="createArchive">Denotes whether an archive is to be created before deletion.</param>
        /// <param name="archiveOutputPath">The output path for created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        /// <returns>Collection of messages indicating if for every appointment succeeded deletion.</returns>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessAppointmentIds(
            IEnumerable<ExchangeId> appointmentIds,
            bool createArchive,
            string archiveOutputPath,
            string archiveName)
        {
            // With createArchive false, items are deleted with no copy kept.
            if (createArchive)
            {
                // Archiving fetches each item by id one at a time, and it must finish before the
                // same ids are deleted.
                ExchangeAppointmentArchiver.CreateArchiveFromIds(appointmentIds, archiveOutputPath, archiveName);

                return ExchangeItemDeleter.DeleteById(appointmentIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
            else
            {
                return ExchangeItemDeleter.DeleteById(appointmentIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
        }
        /// <summary>
        /// Adds the given properties to the given exchange objects, which are located in a collection.
        /// </summary>
        /// <typeparam name="TElement">The type of the ms exchange objects.</typeparam>
        /// <param name="idCollection">Ids of the ms exchange objects.</param>
        /// <param name="propertysToSet">The properies which are to be set.</param>
        /// <param name="ImpersonatedUser">The smtp email adress of the specified user on whose behalf the request is to be processed.</param>
        /// <returns>Enumerable of the ms exchange objects.</returns>
        public IEnumerable<TElement> AddPropertysToCollection<TElement>(
            IEnumerable<ExchangeId> idCollection,
            PropertySet propertysToSet,
            string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertysToSet, ImpersonatedUser);
        }
        /// <summary>
        /// Adds the given properties to the given exchange object.
        /// </summary>
        /// <typeparam name="TElement">The type of the ms exchange object.</typeparam>
        /// <param name="id">Object id of the ms exchange object.</param>
        /// <param name="propertysToSet">The properies which are to be set.</param>
        /// <param name="ImpersonatedUser">The smtp email adress of the specified user on whose behalf the request is to be processed.</param>
        /// <returns>The ms exchange object.</returns>
        public TElement AddPropertysToId<TElement>(
            string id,
            PropertySet propertysToSet,
            string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertysToSet, ImpersonatedUser);
        }
    }
}
