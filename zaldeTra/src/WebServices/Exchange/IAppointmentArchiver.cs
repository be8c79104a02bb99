/*
 * Declares archiving appointments, from loaded objects or from ids, into a named archive at an
 * output path.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface IAppointmentArchiver
    {
        void CreateArchive(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName);
        void CreateArchiveFromIds(IEnumerable<ExchangeId> appointmentIds, string archiveOutputPath, string archiveName);
    }
}
