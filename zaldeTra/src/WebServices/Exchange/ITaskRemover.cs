/*
 * Declares finding a person's tasks, processing them for deletion with archive arguments, and
 * loading extra properties onto ids. Search and process each come in object-based and id-based
 * forms.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
    public interface ITaskRemover
    {
        IEnumerable<ExchangeTask> SearchTasks(string nameSoughtPerson, string emailSoughtPerson);
        /// <summary>
        /// Takes archive path and name but, unlike ProcessTaskIds, no createArchive flag.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessTasks(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName);
        Task<IEnumerable<ExchangeId>> SearchTaskIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
        IEnumerable<ExchangeId> SearchTaskIds(string nameSoughtPerson, string emailSoughtPerson);
        IEnumerable<ExchangeItemDeletionResponse> ProcessTaskIds(IEnumerable<ExchangeId> taskIds, bool createArchive, string archiveOutputPath, string archiveName);
        /// <summary>
        /// The caller picks the element type built for each id, filled with the given PropertySet
        /// as the named impersonated user.
        /// </summary>
        IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
        TElement AddPropertyToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertyToSet, string ImpersonatedUser);
    }
}
