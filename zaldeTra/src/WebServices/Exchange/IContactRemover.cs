/*
 * Declares finding a person's contacts, processing them for deletion with archive arguments, and
 * loading extra properties onto ids. Search and process each come in object-based and id-based
 * forms.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
    public interface IContactRemover
    {
        IEnumerable<ExchangeContact> SearchContacts(string nameSoughtPerson, string emailSoughtPerson);
        /// <summary>
        /// Takes archive path and name but, unlike ProcessContactIds, no createArchive flag.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessContacts(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName);
        Task<IEnumerable<ExchangeId>> SearchContactIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
        IEnumerable<ExchangeId> SearchContactIds(string nameSoughtPerson, string emailSoughtPerson);
        IEnumerable<ExchangeItemDeletionResponse> ProcessContactIds(IEnumerable<ExchangeId> contactIds, bool createArchive, string archiveOutputPath, string archiveName);       
        /// <summary>
        /// The caller picks the element type built for each id, filled with the given PropertySet
        /// as the named impersonated user.
        /// </summary>
        IEnumerable<TElement> AddPropertysToIdCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
        TElement AddPropertysToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
    }
}
