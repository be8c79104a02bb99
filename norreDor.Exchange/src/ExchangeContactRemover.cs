using Microsoft.Exchange.WebServices.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for removing exchange contacts.
    /// </summary>
    public class ExchangeContactRemover : IContactRemover
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeContactRemover class.
        /// </summary>
        /// <param name="impersonationUserEmailAddress">The smtp email address of the user on whose behalf the removing of contacts takes place.</param>
        /// <param name="userPassword">Users password.</param>
        /// <param name="serviceUrl">Service url.</param>
        public ExchangeContactRemover(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // Create an instance of the exchange serivce proxy and supply it with the exchange contact reader, deleter and archiver.
            ExchangeServiceProxy exchangeServiceProxy = new ExchangeServiceProxy(impersonationUserEmailAddress, userPassword, serviceUrl);
            // All components share one proxy, and therefore one connection.
            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeContactReader = new ExchangeContactReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            ExchangeContactArchiver = new ExchangeContactArchiver(exchangeServiceProxy, impersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // The connector connects only when no service url is given.
            if (serviceUrl == null)
            {
                ExchangeServerConnector.Connect(impersonationUserEmailAddress);
            }
        }

        /// <summary>
        /// Provides a type of the IServerConnector interface for connecting the exchange server and managing exchange connections.
        /// </summary>
        private IServerConnector ExchangeServerConnector { get; }
        /// <summary>
        /// Provides a type of the IContactReader interface for reading contacts from exchange mail server.
        /// </summary>
        private IContactReader ExchangeContactReader { get; }
        /// <summary>
        /// Provides a type of the IExchangeItemDeleter interface for deleting exchange contacts.
        /// </summary>
        private IExchangeItemDeleter ExchangeItemDeleter { get; }
        /// <summary>
        /// Provides a type of the IContactArchiver interface, which can be used for processing contacts archives.
        /// </summary>
        private IContactArchiver ExchangeContactArchiver { get; }
        /// <summary>
        /// Provides a type that inherits the IPropertyAdder interface, which can be used for adding properties to ms exchange objects.
        /// </summary>
        private IPropertyAdder ExchangePropertyAdder { get; }

        /// <summary>
        /// Invokes the contact reader to search any hit contacts in all searchable mailboxes.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Email adress of the sought person.</param>
        /// <returns>Collection of the contacts found within the mailboxes of the enterprise.</returns>
        public IEnumerable<ExchangeContact> SearchContacts(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeContactReader.Read(nameSoughtPerson, emailSoughtPerson);
        }
        /// <summary>
        /// Invokes the contact reader to search any hit contacts in all searchable mailboxes asynchronously.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Email adress of the sought person.</param>
        /// <param name="cancelToken">The cancellation token of the asynchronous task.</param>
        /// <returns>Collection of the contact ids found within the mailboxes of the enterprise.</returns>
        public async Task<IEnumerable<ExchangeId>> SearchContactIdsAsync(
            string nameSoughtPerson,
            string emailSoughtPerson,
            System.Threading.CancellationToken cancelToken)
        {
            return await ExchangeContactReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }
        /// <summary>
        /// Invokes the contact reader to search any hit contacts in all searchable mailboxes.
        /// </summary>
        /// <param name="nameSoughtPerson">Name of the sought person.</param>
        /// <param name="emailSoughtPerson">Email adress of the sought person.</param>
        /// <returns>Collection of the contact ids found within the mailboxes of the enterprise.</returns>
        public IEnumerable<ExchangeId> SearchContactIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeContactReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }
        /// <summary>
        /// Invokes the archiver and deleter components for arching the conetents of and deleting given contacts.
        /// </summary>
        /// <param name="contacts">Collection of ExchangeContact objects which are to be deleted.</param>
        /// <param name="archiveOutputPath">The output path for created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        /// <returns>Collection of messages indicating if for every contact succeeded deletion.</returns>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessContacts(
            IEnumerable<ExchangeContact> contacts,
            string archiveOutputPath,
            string archiveName)
        {
            // The archive is written first, so an archiving failure stops the call before any
            // deletion.
            ExchangeContactArchiver.CreateArchive(contacts, archiveOutputPath, archiveName);

            // No cancellation notices are sent, and recurrence handling is passed as all
            // occurrences.
            return ExchangeItemDeleter.Delete(contacts, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }
        /// <summary>
        /// Invokes the archiver and deleter components for arching the contents of and deleting given exchange contact objects by their ids.
        /// </summary>
        /// <param name="contactIds">Collection of object ids of ExchangeContact objects which are to be deleted.</param>
        /// <param name="createArchive">Denotes whether an archive is to be created before deletion.</param>
        /// <param name="archiveOutputPath">The output path for created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        /// <returns>Collection of messages indicating if for every contact succeeded deletion.</returns>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessContactIds(
            IEnumerable<ExchangeId> contactIds,
            bool createArchive,
            string archiveOutputPath,
            string archiveName)
        {
            // Without an archive, deletion is permanent from this library's point of view.
            if (createArchive)
            {
                // Every id is fetched and archived before any of them are deleted.
                ExchangeContactArchiver.CreateArchiveFromIds(contactIds, archiveOutputPath, archiveName);

                return ExchangeItemDeleter.DeleteById(contactIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
            else
            {
                return ExchangeItemDeleter.DeleteById(contactIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
        }
        /// <summary>
        /// Adds the given properties to the given exchange objects, which are located in a collection.
        /// </summary>
        /// <typeparam name="TElement">The type of the ms exchange objects.</typeparam>
        /// <param name="idCollection">Ids of the ms exchange objects.</param>
        /// <param name="propertyToSet">The properies which are to be set.</param>
        /// <param name="ImpersonatedUser">The smtp email adress of the specified user on whose behalf the request is to be processed.</param>
        /// <returns>Enumerable of the ms exchange objects.</returns>
        public IEnumerable<TElement> AddPropertysToIdCollection<TElement>(
            IEnumerable<ExchangeId> idCollection,
            PropertySet propertyToSet,
            string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertyToSet, ImpersonatedUser);
        }
        /// <summary>
        /// Adds the given properties to the given exchange object.
        /// </summary>
        /// <typeparam name="TElement">The type of the ms exchange object.</typeparam>
        /// <param name="id">Object id of the ms exchange object.</param>
        /// <param name="propertyToSet">The properies which are to be set.</param>
        /// <param name="ImpersonatedUser">The smtp email adress of the specified user on whose behalf the request is to be processed.</param>
        /// <returns>The ms exchange object.</returns>
        public TElement AddPropertysToId<TElement>(
            string id,
            PropertySet propertyToSet,
            string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertyToSet, ImpersonatedUser);
        }
    }
}
