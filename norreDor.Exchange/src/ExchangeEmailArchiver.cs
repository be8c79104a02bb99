using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace norreDor.Exchange
{
    /// <summary>
    /// Provides a class for archiving exchange emails.
    /// </summary>
    public class ExchangeEmailArchiver : IEmailArchiver
    {
        /// <summary>
        /// Instantiates a new instance of the ExchangeEmailArchiver class.
        /// </summary>
        /// <param name="exchangeServiceProxy">Proxy object of the exchange web service.</param>
        /// <param name="impersonationUserEmailAddress">Smtp email address of the user whose emails being archived.</param>
        public ExchangeEmailArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            // Email archiving follows the same pattern as appointments and contacts, with eml
            // entries.
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            impersonationUser = impersonationUserEmailAddress;
            ZipArchiver = new zaldeTra.ZipArchiver();
        }

        /// <summary>
        /// Provides a type that inherits the IArchiver interface, which can be used for processing archives.
        /// </summary>
        private zaldeTra.IArchiver ZipArchiver { get; }
        /// <summary>
        /// Provides a type that inherits the IPropertyAdder interface, which can be used for adding properties to ms exchange objects.
        /// </summary>
        private IPropertyAdder ExchangePropertyAdder { get; }
        /// <summary>
        /// Provides a property for storing the Smtp email address of the user whose emails being archived.
        /// </summary>
        private string impersonationUser { get; set; }

        /// <summary>
        /// Creates an archive of zips containing the contents of the supplied exchange emails.
        /// </summary>
        /// <param name="emails">The exchange emails who's contents will get archived.</param>
        /// <param name="archiveOutputPath">The output path for the created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        public void CreateArchive(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName)
        {
            // One eml entry per email, built from its MimeContent; the selection is lazy and runs
            // when the archiver enumerates it.
            IEnumerable<string> archiveDataStrings = emails.Select(email => email.MimeContent);
            ZipArchiver.CreateArchive(archiveDataStrings, zaldeTra.ArchiveEntryFormat.Eml, archiveOutputPath, archiveName);
        }
        /// <summary>
        /// Creates an archive of zips containing the contents of the supplied exchange emails by their object ids.
        /// </summary>
        /// <param name="emailIds">Collection of ExchangeIds of exchange emails who's contents will get archived.</param>
        /// <param name="archiveOutputPath">The output path for the created archives.</param>
        /// <param name="archiveName">The name of the archive.</param>
        public void CreateArchiveFromIds(IEnumerable<ExchangeId> emailIds, string archiveOutputPath, string archiveName)
        {
            PropertySet propertyAdditions = new PropertySet();
            propertyAdditions.Add(ItemSchema.MimeContent);

            // The first email creates the archive and later ones are appended, one server round
            // trip per id.
            foreach (ExchangeId emailId in emailIds)
            {
                EmailMessage appointment = ExchangePropertyAdder.AddPropertysToId<EmailMessage>(emailId.UniqueId, propertyAdditions, impersonationUser);
                CreateArchiveOrAddEntry(appointment, archiveOutputPath, archiveName);
            }
        }
        /// <summary>
        /// Creates a new archive or adds an entry to an existing archive.
        /// </summary>
        /// <param name="exchangeContact">Exchange email which contents are to be archived.</param>
        /// <param name="archiveOutputPath">Output path of the archive.</param>
        /// <param name="archiveName">Name of the archive.</param>
        private void CreateArchiveOrAddEntry(EmailMessage exchangeContact, string archiveOutputPath, string archiveName)
        {
            // The ".zip" suffix must match the file name the zip archiver writes, or the
            // archive is recreated for each item.
            string archiveFilePath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            if (File.Exists(archiveFilePath))
            {
                ZipArchiver.AddEntrysToZipArchive(exchangeContact.MimeContent.ToString(), zaldeTra.ArchiveEntryFormat.Eml, archiveFilePath);
            }
            else
            {
                List<string> archiveDataStrings = new List<string> { exchangeContact.MimeContent.ToString() };
                ZipArchiver.CreateArchive(archiveDataStrings.AsEnumerable(), zaldeTra.ArchiveEntryFormat.Eml, archiveOutputPath, archiveName);
            }
        }
    }
}
