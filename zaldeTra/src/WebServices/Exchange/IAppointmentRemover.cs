/*
 * Declares finding a person's appointments, processing them for deletion with archive arguments,
 * and loading extra properties onto ids. Each search and process step comes in an object-based
 * form and an id-based form.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks; 

namespace zaldeTra.WebServices.Exchange
{
    public interface IAppointmentRemover
    {
        IEnumerable<ExchangeAppointment> SearchAppointments(string nameSoughtPerson, string emailSoughtPerson);
        /// <summary>
        /// Returns one deletion response per processed item in a collection, and has no
        /// createArchive switch, unlike ProcessAppointmentIds.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessAppointments(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName);
        Task<IEnumerable<ExchangeId>> SearchAppointmentsIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
        IEnumerable<ExchangeId> SearchAppointmentIds(string nameSoughtPerson, string emailSoughtPerson);
        /// <summary>
        /// The createArchive flag sits beside the archive path and name.
        /// </summary>
        IEnumerable<ExchangeItemDeletionResponse> ProcessAppointmentIds(IEnumerable<ExchangeId> appointmentIds, bool createArchive, string archiveOutputPath, string archiveName);
        /// <summary>
        /// The caller picks the element type built for each id, filled with the given Exchange
        /// PropertySet as the named impersonated user.
        /// </summary>
        IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, Microsoft.Exchange.WebServices.Data.PropertySet propertysToSet, string ImpersonatedUser);
        TElement AddPropertysToId<TElement>(string id, Microsoft.Exchange.WebServices.Data.PropertySet propertysToSet, string ImpersonatedUser); 
    }
}
