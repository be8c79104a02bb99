/*
 * Gives callers one object for finding contacts across mailboxes, then archiving and deleting
 * them. The constructor builds a single ExchangeServiceProxy and hands it to every helper, so they
 * share one connection and its impersonation setting. Searches go to the reader, processing goes
 * to the archiver and then the deleter, and property loading goes to the property adder.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeContactRemover : IContactRemover
    {
        public ExchangeContactRemover(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // Shared proxy: impersonation set by ExchangePropertyAdder or by a search stays on the
            // same service for the next helper's call.
            var exchangeServiceProxy = new ExchangeServiceProxy(impersonationUserEmailAddress, userPassword, serviceUrl);
            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeContactReader = new ExchangeContactReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            ExchangeContactArchiver = new ExchangeContactArchiver(exchangeServiceProxy, impersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // Autodiscovery runs only when no URL is given; with a URL, no connection call is made
            // here.
            if (serviceUrl == null)
            {
                ExchangeServerConnector.Connect(impersonationUserEmailAddress);
            }
        }

        private IServerConnector ExchangeServerConnector { get; }

        private IContactReader ExchangeContactReader { get; }

        private IExchangeItemDeleter ExchangeItemDeleter { get; }

        private IContactArchiver ExchangeContactArchiver { get; }
        
        private IPropertyAdder ExchangePropertyAdder { get; }

        public IEnumerable<ExchangeContact> SearchContacts(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeContactReader.Read(nameSoughtPerson, emailSoughtPerson);
        }

        /// <summary>
        /// ConfigureAwait(false) lets the continuation resume on any thread instead of the caller's
        /// captured context.
        /// </summary>
        public async Task<IEnumerable<ExchangeId>> SearchContactIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {
            return await ExchangeContactReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }

        public IEnumerable<ExchangeId> SearchContactIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeContactReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }

        /// <summary>
        /// The archive is written before anything is deleted, so if CreateArchive throws, Delete
        /// never runs and the contacts stay in place.
        /// </summary>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessContacts(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName)
        {
            ExchangeContactArchiver.CreateArchive(contacts, archiveOutputPath, archiveName);

            // Deletion sends no meeting cancellations and applies to all task occurrences; the
            // result holds one response per item, as returned by the proxy.
            return ExchangeItemDeleter.Delete(contacts, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }

        public IEnumerable<ExchangeItemDeletionResponse> ProcessContactIds(IEnumerable<ExchangeId> contactIds, bool createArchive, string archiveOutputPath, string archiveName)
        {
            // Both branches delete with identical arguments; the flag decides only whether an
            // archive is built from the ids first, and with it set each id is fetched again to
            // read its content before deletion.
            if (createArchive)
            {
                ExchangeContactArchiver.CreateArchiveFromIds(contactIds, archiveOutputPath, archiveName);
                return ExchangeItemDeleter.DeleteById(contactIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
            else
            {
                return ExchangeItemDeleter.DeleteById(contactIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
        }

        /// <summary>
        /// TElement must match the runtime type of the bound items, and the given user becomes the
        /// impersonated user on the shared service for later calls too.
        /// </summary>
        public IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertyToSet, ImpersonatedUser);
        }

        public TElement AddPropertysToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertyToSet, ImpersonatedUser);
        }
    }
}
