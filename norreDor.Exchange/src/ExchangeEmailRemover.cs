/*
 * Builds one service proxy from the impersonation credentials, hands that same proxy to a
 * connector, reader, deleter, archiver and property adder, and delegates each public operation to
 * one of them. When no service URL is supplied, the constructor runs autodiscovery before
 * returning, so later searches and deletions have an endpoint to call. Processing writes the
 * archive before deleting, so deletion is only reached after archive creation returns without
 * throwing. Search results from the reader are the input expected by the processing methods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Exchange.WebServices.Data;

namespace norreDor.Exchange
{
    public class ExchangeEmailRemover : IEmailRemover
    {
        /// <param name="impersonationUserEmailAddress">A valid email address of an existing user account (and user) in an exchange service</param>
        /// <param name="userPassword">A valid password to the <paramref name="impersonationUserEmailAddress"/></param>
        /// <param name="serviceUrl">Specify the exchange service url, if it is known</param>
        public ExchangeEmailRemover(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // A single proxy is shared by all five helpers, so endpoint setup done by the
            // connector applies to every later read, archive and delete.
            ExchangeServiceProxy exchangeServiceProxy = new ExchangeServiceProxy(
                impersonationUserEmailAddress, userPassword, serviceUrl);
            ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxy);
            ExchangeEmailReader = new ExchangeEmailReader(exchangeServiceProxy);
            ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxy);
            // The archiver also receives the impersonation address, unlike the other helpers.
            ExchangeEmailArchiver = new ExchangeEmailArchiver(exchangeServiceProxy, impersonationUserEmailAddress);
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);

            // A supplied URL skips autodiscovery; without one the constructor makes a network
            // call, and any failure there surfaces from the constructor itself.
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

        /// <inheritdoc/>
        public IEnumerable<ExchangeEmail> SearchEmails(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeEmailReader.Read(nameSoughtPerson, emailSoughtPerson);
        }

        /// <inheritdoc/>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessEmails(IEnumerable<ExchangeEmail> emails,
            string archiveOutputPath, string archiveName)
        {
            // If archiving throws, the delete on the next line is never reached, so no email is
            // removed without an archive attempt completing.
            ExchangeEmailArchiver.CreateArchive(emails, archiveOutputPath, archiveName);
            // Deletion always sends no cancellations and affects all task occurrences; callers
            // cannot change these here.
            return ExchangeItemDeleter.Delete(emails, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<ExchangeId>> SearchEmailIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken) 
        {
            return await ExchangeEmailReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public IEnumerable<ExchangeId> SearchEmailIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return ExchangeEmailReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }

        /// <inheritdoc/>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessEmailIds
            (IEnumerable<ExchangeId> emailIds, bool createArchive, string archiveOutputPath, string archiveName)
        {
            // Both branches delete with identical options; the flag only decides whether an
            // archive is written first.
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

        /// <inheritdoc/>
        public IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection,
            PropertySet propertyToSet, string ImpersonatedUser)
        {
            // The given user becomes the impersonated identity on the adder's service and remains
            // set for later calls through it.
            return ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertyToSet, ImpersonatedUser);
        }

        /// <inheritdoc/>
        public TElement AddPropertysToId<TElement>(string id, PropertySet propertyToSet, string ImpersonatedUser)
        {
            return ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertyToSet, ImpersonatedUser);
        }
    }
}
