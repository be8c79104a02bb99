/*
 * Contract for writing appointments to an archive, either from loaded appointment objects or from
 * their ids.
 */
using System.Collections.Generic;

namespace norreDor.Exchange
{
    public interface IAppointmentArchiver
    {
        void CreateArchive(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName);

        void CreateArchiveFromIds(IEnumerable<ExchangeId> appointmentIds, string archiveOutputPath, string archiveName); 
    }
}
