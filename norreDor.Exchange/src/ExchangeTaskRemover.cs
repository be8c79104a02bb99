/*
 * Ties together searching, archiving and deleting the tasks that match a person, all over one
 * ExchangeServiceProxy built from the given credentials. Searches go to the task reader.
 * Processing archives first and then deletes through the item deleter, always sending no
 * cancellations and affecting all occurrences. Property loading by id is passed straight to the
 * property adder.
 */
using Microsoft.Exchange.WebServices.Data;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    public class ExchangeTaskRemover : ITaskRemover
    {
        public ExchangeTaskRemover(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // The proxy's base constructor validates the address and password. Blank or malformed
            // input therefore throws ArgumentException or FormatException before any other
            // component is built.
            var exchangeServiceProxy = new ExchangeServiceProxy(impersonationUserEmailAddress, userPassword, serviceUrl);
            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeTaskReader = new ExchangeTaskReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            ExchangeTaskArchiver = new ExchangeTaskArchiver(exchangeServiceProxy, impersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // Without an explicit URL the proxy's service has no Url set, so the connector is run
            // with the impersonation address. When a URL is given, no connection is made here.
            if (serviceUrl == null)
                ExchangeServerConnector.Connect(impersonationUserEmailAddress);
        }

        private IServerConnector ExchangeServerConnector { get; }

        private ITaskReader ExchangeTaskReader { get; }

        private IExchangeItemDeleter ExchangeItemDeleter { get; }

        private ITaskArchiver ExchangeTaskArchiver { get; }

        private IPropertyAdder ExchangePropertyAdder { get; }

        public IEnumerable<ExchangeTask> SearchTasks(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeTaskReader.Read(nameSoughtPerson, emailSoughtPerson);
        }

        public IEnumerable<ExchangeItemDeletionResponse> ProcessTasks(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName)
        {
            // Archiving comes before deleting: if archiving throws, the deletion is never reached.
            ExchangeTaskArchiver.CreateArchive(tasks, archiveOutputPath, archiveName);
            return ExchangeItemDeleter.Delete(tasks, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }

        /// <summary>
        /// Searches the task ids.
        /// </summary>
        /// <returns name="ids">The asynchronous ids that represent the task</returns>
        public async Task<IEnumerable<ExchangeId>> SearchTaskIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {
            return await ExchangeTaskReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Searches the task ids.
        /// </summary>
        /// <returns name="ids">The ids that represent the task</returns>
        public IEnumerable<ExchangeId> SearchTaskIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeTaskReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }

        /// <summary>
        /// When createArchive is true, taskIds is enumerated by the archiver and again by the
        /// deleter. It must yield the same ids both times, since a lazy sequence would rerun its
        /// source.
        /// </summary>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessTaskIds(IEnumerable<ExchangeId> taskIds, bool createArchive, string archiveOutputPath, string archiveName)
        {
            if (createArchive)
            {
                // The id path loads each task from the server before archiving it, while
                // ProcessTasks archives the objects exactly as given.
                ExchangeTaskArchiver.CreacteArchiveFromIds(taskIds, archiveOutputPath, archiveName);
                return ExchangeItemDeleter.DeleteById(taskIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
            else
            {
                return ExchangeItemDeleter.DeleteById(taskIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
        }

        public IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertyToSet, ImpersonatedUser);
        }

        public TElement AddPropertyToId<TElement>(string id, PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertyToSet, ImpersonatedUser);
        }
    }
}
