/*
 * Gives callers one object for finding emails about a person across mailboxes, then archiving and
 * deleting them. The constructor builds a single ExchangeServiceProxy shared by the connector,
 * reader, deleter, archiver and property adder, so impersonation changes made by one helper carry
 * over to the next. Searches return either full emails or ids, and the processing methods archive
 * first and delete second.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeEmailRemover : IEmailRemover
    {
        public ExchangeEmailRemover(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // Every helper gets this same proxy instance, so they share one service connection.
            var exchangeServiceProxy = new ExchangeServiceProxy(impersonationUserEmailAddress, userPassword, serviceUrl);
            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeEmailReader = new ExchangeEmailReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            ExchangeEmailArchiver = new ExchangeEmailArchiver(exchangeServiceProxy, impersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // Autodiscovery for the impersonation address runs only when no service URL is
            // supplied.
            if (serviceUrl == null)
            {
                ExchangeServerConnector.Connect(impersonationUserEmailAddress);
            }
        }

        private IServerConnector ExchangeServerConnector { get; }

        private IEmailReader ExchangeEmailReader { get; }

        private IExchangeItemDeleter ExchangeItemDeleter { get; }

        private IEmailArchiver ExchangeEmailArchiver { get; }
        
        private IPropertyAdder ExchangePropertyAdder { get; }

        public IEnumerable<ExchangeEmail> SearchEmails(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeEmailReader.Read(nameSoughtPerson, emailSoughtPerson);
        }

        public IEnumerable<ExchangeItemDeletionResponse> ProcessEmails(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName)
        {
            // The archive comes first, so an exception from it stops processing before any email
            // is deleted.
            ExchangeEmailArchiver.CreateArchive(emails, archiveOutputPath, archiveName);

            // Deletion sends no cancellations and affects all occurrences; the proxy returns one
            // response per deletion.
            return ExchangeItemDeleter.Delete(emails, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }

        public async Task<IEnumerable<ExchangeId>> SearchEmailIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {
            // ConfigureAwait(false) avoids resuming on the caller's captured context; a cancelled
            // search still completes, with partial ids.
            return await ExchangeEmailReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }

        public  IEnumerable<ExchangeId> SearchEmailIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeEmailReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }

        /// <summary>
        /// Only the archive step depends on createArchive; the delete call is identical in both
        /// branches. With archiving on, each id is bound once more to read its MIME content before
        /// deletion.
        /// </summary>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessEmailIds(IEnumerable<ExchangeId> emailIds, bool createArchive, string archiveOutputPath, string archiveName)
        {
            if (createArchive)
            {
                ExchangeEmailArchiver.CreateArchiveFromIds(emailIds, archiveOutputPath, archiveName);
                return ExchangeItemDeleter.DeleteById(emailIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
            else
            {
                return ExchangeItemDeleter.DeleteById(emailIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            }
        }

        /// <summary>
        /// TElement has to equal each bound item's runtime type, such as EmailMessage, or the
        /// conversion throws InvalidCastException while the result is enumerated.
        /// </summary>
        public IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertyToSet, ImpersonatedUser);
        }

        /// <summary>
        /// The given user stays set as the impersonated user on the shared service after this call
        /// returns.
        /// </summary>
        public TElement AddPropertysToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertyToSet, ImpersonatedUser);
        }
    }
}
