/*
 * Writes contacts into a zip archive as VCF entries. It works either from contacts that already
 * hold MIME content or from ids whose MIME content is fetched one at a time as the impersonated
 * user. On the id path, the first contact creates the archive and each later one is appended to
 * the same file, one server call per contact.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeContactArchiver : IContactArchiver
    {
        private IArchiver zipArchiver { get; }
        private IPropertyAdder exchangePropertyAdder { get; }
        /// <summary>
        /// Address sent with each fetch as the impersonated user.
        /// </summary>
        private string impersonationUser { get; set; }

        public ExchangeContactArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            zipArchiver = new ZipArchiver();
            exchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            this.impersonationUser = impersonationUserEmailAddress;
        }

        /// <summary>
        /// Hands all MIME strings to the archiver in one call, one VCF entry per contact.
        /// </summary>
        public void CreateArchive(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName)
        {
            IEnumerable<string> appointmentMimeContent = System.Linq.Enumerable.Select(contacts, contact => contact.MimeContent);
            zipArchiver.CreateArchive(appointmentMimeContent, ArchiveEntryFormat.Vcf, archiveOutputPath, archiveName);
        }

        public void CreateArchiveFromIds(IEnumerable<ExchangeId> contactIds, string archiveOutputPath, string archiveName)
        {
            // Only MimeContent is requested, since that alone is written to the archive.
            Microsoft.Exchange.WebServices.Data.PropertySet propertySet = new Microsoft.Exchange.WebServices.Data.PropertySet();
            propertySet.Add(Microsoft.Exchange.WebServices.Data.ItemSchema.MimeContent);
            foreach (var contactId in contactIds)
            {
                Microsoft.Exchange.WebServices.Data.Contact contact = exchangePropertyAdder.AddPropertysToId<Microsoft.Exchange.WebServices.Data.Contact>(contactId.UniqueId, propertySet, impersonationUser);
                CreateArchiveOrAddEntry(contact, archiveOutputPath, archiveName);
            }
        }

        private void CreateArchiveOrAddEntry(Microsoft.Exchange.WebServices.Data.Contact exchangeContact, string archiveOutputPath, string archiveName)
        {
            // Must match the file name the zip archiver actually writes, including the
            // ".zip", or every contact starts a fresh archive.
            string fullArchiveOutputPath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            // An archive already present under this name, even from an earlier run, receives the
            // entry instead of being replaced.
            if (File.Exists(fullArchiveOutputPath))
            {
                zipArchiver.AddEntrysToZipArchive(exchangeContact.MimeContent.ToString(), ArchiveEntryFormat.Vcf, fullArchiveOutputPath);
            }
            else
            {
                IEnumerable<string> appointmentMimeContent = new List<string> { exchangeContact.MimeContent.ToString() };
                zipArchiver.CreateArchive(appointmentMimeContent.AsEnumerable<string>(), ArchiveEntryFormat.Vcf, archiveOutputPath, archiveName);
            }
        }
    }
}
