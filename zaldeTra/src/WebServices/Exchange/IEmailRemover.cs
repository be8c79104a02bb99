/*
 * Declares finding a person's emails, processing them for deletion with archive arguments, and
 * loading extra properties onto ids. Search and process each come in object-based and id-based
 * forms.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
    public interface IEmailRemover
    {
        IEnumerable<ExchangeEmail> SearchEmails(string nameSoughtPerson, string emailSoughtPerson);
        /// <summary>
        /// Takes archive path and name but, unlike ProcessEmailIds, no createArchive flag.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessEmails(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName);
        IEnumerable<ExchangeId> SearchEmailIds(string nameSoughtPerson, string emailSoughtPerson);
        Task<IEnumerable<ExchangeId>> SearchEmailIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
        IEnumerable<ExchangeItemDeletionResponse> ProcessEmailIds(IEnumerable<ExchangeId> emailIds, bool createArchive, string archiveOutputPath, string archiveName);
        /// <summary>
        /// The caller picks the element type built for each id, filled with the given PropertySet
        /// as the named impersonated user.
        /// </summary>
        IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
        TElement AddPropertysToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
    }
}
