/*
 * Writes calendar items into a zip archive as ICS entries. It works either from appointments that
 * already hold MIME content or from ids whose MIME content is fetched from Exchange one at a time.
 * On the id path, each item is read as the impersonated mailbox user; the first item creates the
 * archive and each later item is appended to the same file. File writing is delegated to a zip
 * archiver created per instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeAppointmentArchiver : IAppointmentArchiver
    {
        private IArchiver zipArchiver { get; }
        private IPropertyAdder exchangePropertyAdder { get; }
        /// <summary>
        /// Mailbox address passed to every fetch, so items are read as that user.
        /// </summary>
        private string impersonationUser { get; set; }

        public ExchangeAppointmentArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            zipArchiver = new ZipArchiver();
            this.exchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            this.impersonationUser = impersonationUserEmailAddress;
        }

        public void CreateArchive(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName)
        {
            // Projects each appointment to its MIME text and hands the whole set to the archiver
            // in one call, giving one entry per appointment.
            IEnumerable<string> appointmentMimeContent = System.Linq.Enumerable.Select(appointments, appointment => appointment.MimeContent);
            zipArchiver.CreateArchive(appointmentMimeContent, ArchiveEntryFormat.Ics, archiveOutputPath, archiveName);
        }

        public void CreateArchiveFromIds(IEnumerable<ExchangeId> appointmentIds, string archiveOutputPath, string archiveName)
        {
            // Requests only MimeContent, the one property written to the archive; one server round
            // trip per id follows.
            Microsoft.Exchange.WebServices.Data.PropertySet propertySet = new Microsoft.Exchange.WebServices.Data.PropertySet();
            propertySet.Add(Microsoft.Exchange.WebServices.Data.ItemSchema.MimeContent);
            foreach (var appointmentId in appointmentIds)
            {
                Microsoft.Exchange.WebServices.Data.Appointment appointment = exchangePropertyAdder.AddPropertysToId<Microsoft.Exchange.WebServices.Data.Appointment>(appointmentId.UniqueId, propertySet, impersonationUser);
                CreateArchiveOrAddEntry(appointment, archiveOutputPath, archiveName);
            }
        }

        private void CreateArchiveOrAddEntry(Microsoft.Exchange.WebServices.Data.Appointment exchangeContact, string archiveOutputPath, string archiveName)
        {
            // The existence check assumes the archiver writes to this name with a ".zip"
            // suffix; if that naming differs, every id after the first creates a new archive
            // instead of adding an entry.
            string fullArchiveOutputPath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            // A file already present under this name, even one left by an earlier run, receives
            // the entry instead of a new archive being started.
            if (File.Exists(fullArchiveOutputPath))
            {
                zipArchiver.AddEntrysToZipArchive(exchangeContact.MimeContent.ToString(), ArchiveEntryFormat.Ics, fullArchiveOutputPath);
            }
            else
            {
                IEnumerable<string> appointmentMimeContent = new List<string> { exchangeContact.MimeContent.ToString() };
                zipArchiver.CreateArchive(appointmentMimeContent.AsEnumerable<string>(), ArchiveEntryFormat.Ics, archiveOutputPath, archiveName);
            }
        }
    }
}
