/*
 * Contract for searching, archiving and deleting the appointments that match a person. Each
 * processing call returns the responses from the deletion. Helpers load a PropertySet onto items
 * identified by id.
 */
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    public interface IAppointmentRemover
    {
        IEnumerable<ExchangeAppointment> SearchAppointments(string nameSoughtPerson, string emailSoughtPerson);

        IEnumerable<ExchangeItemDeletionResponse> ProcessAppointments(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName);

        Task<IEnumerable<ExchangeId>> SearchAppointmentsIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
        
        IEnumerable<ExchangeId> SearchAppointmentIds(string nameSoughtPerson, string emailSoughtPerson);

        /// <summary>
        /// createArchive decides whether the ids are archived before deletion; the archive path and
        /// name are used only in that case.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessAppointmentIds(IEnumerable<ExchangeId> appointmentIds, bool createArchive, string archiveOutputPath, string archiveName);

        IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertysToSet, string ImpersonatedUser);

        TElement AddPropertysToId<TElement>(string id, PropertySet propertysToSet, string ImpersonatedUser);
    }
}
