using zaldeTra;
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for archiving exchange contacts.
    /// </summary>
    public class ExchangeContactArchiver : IContactArchiver
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeContactArchiver class.
        /// </summary>
        /// <param name="exchangeServiceProxy">Proxy object of the exchange web service.</param>
        /// <param name="impersonationUserEmailAddress">Smtp email address of the user whose contacts being archived.</param>
        public ExchangeContactArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            // Mirrors the appointment archiver but writes vcf entries.
            zipArchiver = new ZipArchiver();
            exchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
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
        /// Provides a property for storing the Smtp email address of the user whose contacts being archived.
        /// </summary>
        private string impersonationUser { get; set; }

        /// <summary>
        /// Creates an archive of zips containing the contents of the supplied exchange contacts.
        /// </summary>
        /// <param name="contacts">The exchange contacts who's contents will be archived.</param>
        /// <param name="archiveOutputPath">The output path for the created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        public void CreateArchive(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName)
        {
            // Each contact's MimeContent becomes one vcf entry; the selection is lazy and only
            // runs when the archiver enumerates it.
            IEnumerable<string> archiveDataStrings = contacts.Select(contact => contact.MimeContent);
            zipArchiver.CreateArchive(archiveDataStrings, ArchiveEntryFormat.Vcf, archiveOutputPath, archiveName);
        }
        /// <summary>
        /// Creates an archive of zips containing the contents of the supplied exchange contacts by their object ids.
        /// </summary>
        /// <param name="contactIds">Collection of ExchangeIds of exchange contacts who's contents will be archived.</param>
        /// <param name="archiveOutputPath">The output path for the created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        public void CreateArchiveFromIds(IEnumerable<ExchangeId> contactIds, string archiveOutputPath, string archiveName)
        {
            PropertySet propertyAdditions = new PropertySet();
            propertyAdditions.Add(ItemSchema.MimeContent);

            // The first contact creates the archive file and the rest are appended; each id costs
            // one server round trip.
            foreach (ExchangeId appointmentId in contactIds)
            {
                Contact appointment = exchangePropertyAdder.AddPropertysToId<Contact>(appointmentId.UniqueId, propertyAdditions, impersonationUser);
                CreateArchiveOrAddEntry(appointment, archiveOutputPath, archiveName);
            }
        }
        /// <summary>
        /// Creates a new archive or adds an entry to an existing archive.
        /// </summary>
        /// <param name="exchangeContact">Exchange contact which contents are to be archived.</param>
        /// <param name="archiveOutputPath">Output path of the archive.</param>
        /// <param name="archiveName">Name of the archive.</param>
        private void CreateArchiveOrAddEntry(Contact exchangeContact, string archiveOutputPath, string archiveName)
        {
            // The ".zip" suffix has to match the name the zip archiver writes for the
            // existence check to find the file.
            string archiveFilePath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            if (File.Exists(archiveFilePath))
            {
                zipArchiver.AddEntrysToZipArchive(exchangeContact.MimeContent.ToString(), ArchiveEntryFormat.Vcf, archiveFilePath);
            }
            else
            {
                List<string> archiveDataStrings = new List<string> { exchangeContact.MimeContent.ToString() };
                zipArchiver.CreateArchive(archiveDataStrings.AsEnumerable(), ArchiveEntryFormat.Vcf, archiveOutputPath, archiveName);
            }
        }
    }
}
