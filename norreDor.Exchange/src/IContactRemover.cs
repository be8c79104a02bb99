using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    /// <summary>
    /// Defines a contract to search, archive and delete any contacts in all mailboxes of one user,
    /// that match a given person attribute (name or e-mail address).
    /// </summary>
    public interface IContactRemover
    {
        /// <summary>
        /// Searches all searchable mailboxes reachable through the configured account.
        /// </summary>
        IEnumerable<ExchangeContact> SearchContacts(string nameSoughtPerson, string emailSoughtPerson);

        IEnumerable<ExchangeItemDeletionResponse> ProcessContacts(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName);

        Task<IEnumerable<ExchangeId>> SearchContactIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);

        IEnumerable<ExchangeId> SearchContactIds(string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// When createArchive is false, contacts are deleted without any copy being kept.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessContactIds(IEnumerable<ExchangeId> contactIds, bool createArchive, string archiveOutputPath, string archiveName);

        /// <summary>
        /// Fetches the given properties for each id as the impersonated user.
        /// </summary>
        IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertyToSet, string ImpersonatedUser);

        TElement AddPropertysToId<TElement>(string id, PropertySet propertyToSet, string ImpersonatedUser);
    }
}
