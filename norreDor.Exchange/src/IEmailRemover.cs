using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    /// <summary>
    /// Defines a contract to search, archive and delete any e-mails in a mailbox of an Exchange user
    /// that match the given person attribute (name or e-mail address).
    /// </summary>
    public interface IEmailRemover
    {
        /// <summary>
        /// Searches every searchable mailbox for e-mails that match.
        /// </summary>
        IEnumerable<ExchangeEmail> SearchEmails(string nameSoughtPerson, string emailSoughtPerson);

        IEnumerable<ExchangeItemDeletionResponse> ProcessEmails(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName);

        IEnumerable<ExchangeId> SearchEmailIds(string nameSoughtPerson, string emailSoughtPerson);

        Task<IEnumerable<ExchangeId>> SearchEmailIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);       
       
        /// <summary>
        /// When createArchive is false, e-mails are deleted without any copy being kept.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessEmailIds(IEnumerable<ExchangeId> emailIds, bool createArchive, string archiveOutputPath, string archiveName);

        /// <summary>
        /// Fetches the given properties for each id as the impersonated user.
        /// </summary>
        IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertyToSet, string ImpersonatedUser);

        TElement AddPropertysToId<TElement>(string id, PropertySet propertyToSet, string ImpersonatedUser);
    }
}
