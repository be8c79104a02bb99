using zaldeTra;
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for archiving exchange appointments.
    /// </summary>
    public class ExchangeAppointmentArchiver : IAppointmentArchiver
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeAppointmentArchiver class.
        /// </summary>
        /// <param name="exchangeServiceProxy">Proxy object of the exchange web service.</param>
        /// <param name="impersonationUserEmailAddress">Smtp email address of the user whose appointments being archived.</param>
        public ExchangeAppointmentArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            // The archiver owns its own zip archiver and property adder, so each instance writes
            // archives independently of the remover that created it.
            zipArchiver = new ZipArchiver();
            exchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            // Every id lookup in CreateArchiveFromIds is made on behalf of this user, so it must
            // have impersonation rights on the mailboxes the ids come from.
            impersonationUser = impersonationUserEmailAddress;
        }

        /// <summary>
        /// Provides a type that inherits the IArchiver interface, which can be used for processing archives.
        /// </summary>
        private IArchiver zipArchiver { get; }
        /// <summary>
        /// Provides a type that inherits the IPropertyAdder interface, which can be used for adding properties to ms exchange objects.
        /// </summary>
        private IPropertyAdder exchangePropertyAdder { get; }
        /// <summary>
        /// Provides a property for storing the Smtp email address of the user whose appointments being archived.
        /// </summary>
        private string impersonationUser { get; set; }

        /// <summary>
        /// Creates an archive of zips containing the contents of the supplied exchange appointments.
        /// </summary>
        /// <param name="appointments">The exchange appointments who's contents will get archived.</param>
        /// <param name="archiveOutputPath">The output path for the created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        public void CreateArchive(IEnumerable<ExchangeAppointment> appointments, string archiveOutputPath, string archiveName)
        {
            // The selection is lazy and only runs when the zip archiver enumerates it; each
            // MimeContent string becomes one ics entry, and an empty collection passes an empty
            // sequence through.
            IEnumerable<string> archiveDataStrings = appointments.Select(appointment => appointment.MimeContent);
            zipArchiver.CreateArchive(archiveDataStrings, ArchiveEntryFormat.Ics, archiveOutputPath, archiveName);
        }
        /// <summary>
        /// Creates an archive of zips containing the contents of the supplied exchange appointments by their object ids.
        /// </summary>
        /// <param name="appointmentIds">Collection of ExchangeIds of exchange appointments who's contents will get archived.</param>
        /// <param name="archiveOutputPath">The output path for the created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        public void CreateArchiveFromIds(IEnumerable<ExchangeId> appointmentIds, string archiveOutputPath, string archiveName)
        {
            // Only MimeContent is requested, because that is the one property the archive entry
            // needs from the server.
            PropertySet propertyAdditions = new PropertySet();
            propertyAdditions.Add(ItemSchema.MimeContent);

            // Each id costs one server round trip, and the first appointment creates the archive
            // file while every later one is appended to it.
            foreach (ExchangeId appointmentId in appointmentIds)
            {
                // A failing lookup throws out of the loop, leaving the entries already written in
                // the archive on disk.
                Appointment appointment = exchangePropertyAdder.AddPropertysToId<Appointment>(appointmentId.UniqueId, propertyAdditions, impersonationUser);
                CreateArchiveOrAddEntry(appointment, archiveOutputPath, archiveName);
            }
        }
        /// <summary>
        /// Creates a new archive or adds an entry to an existing archive.
        /// </summary>
        /// <param name="exchangeContact">Exchange appointment which contents are to be archived.</param>
        /// <param name="archiveOutputPath">Output path of the archive.</param>
        /// <param name="archiveName">Name of the archive.</param>
        private void CreateArchiveOrAddEntry(Appointment exchangeContact, string archiveOutputPath, string archiveName)
        {
            // The path carries a ".zip" suffix; it has to match the file name the zip
            // archiver writes, or the existence check never finds the archive and each item
            // recreates it.
            string archiveFilePath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            // If an archive with this name already exists from an earlier run, new entries are
            // appended to it rather than replacing it.
            if (File.Exists(archiveFilePath))
            {
                zipArchiver.AddEntrysToZipArchive(exchangeContact.MimeContent.ToString(), ArchiveEntryFormat.Ics, archiveFilePath);
            }
            else
            {
                List<string> archiveDataStrings = new List<string> { exchangeContact.MimeContent.ToString() };
                zipArchiver.CreateArchive(archiveDataStrings.AsEnumerable(), ArchiveEntryFormat.Ics, archiveOutputPath, archiveName);
            }
        }
    }
}
