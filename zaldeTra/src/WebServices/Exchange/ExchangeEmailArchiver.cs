/*
 * Writes emails' MIME content as .eml entries into a zip archive through ZipArchiver. In-memory
 * emails go into a single CreateArchive call. Ids are instead bound one at a time to fetch MIME
 * content while impersonating the configured user, and each result either creates the archive or
 * is appended to it.
 */
using System.IO;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeEmailArchiver : IEmailArchiver
    {
        public ExchangeEmailArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            impersonationUser = impersonationUserEmailAddress;
            ZipArchiver = new ZipArchiver();
        }

        private IArchiver ZipArchiver { get; }

        private IPropertyAdder ExchangePropertyAdder { get; }

        private string impersonationUser { get; set; }

        public void CreateArchive(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName)
		{
			var exchangeContactsContent = emails.Select(email => email.MimeContent);

			ZipArchiver.CreateArchive(exchangeContactsContent, ArchiveEntryFormat.Eml, archiveOutputPath, archiveName);
		}

        /// <summary>
        /// Each id costs one bind request to the server; an empty id list makes no requests and
        /// leaves no archive.
        /// </summary>
        public void CreateArchiveFromIds(IEnumerable<ExchangeId> emailIds, string archiveOutputPath, string archiveName)
        {
            var propertyToSet = new PropertySet();
            propertyToSet.Add(ItemSchema.MimeContent);

            foreach (var emailId in emailIds)
            {
                // EmailMessage must be the exact runtime type of the bound item, or the conversion
                // inside AddPropertysToId throws.
                var exchangeEmail = ExchangePropertyAdder.AddPropertysToId<EmailMessage>(emailId.UniqueId, propertyToSet, impersonationUser);
                CreateArchiveOrAddEntry(exchangeEmail, archiveOutputPath, archiveName);
            }        
        }

        private void CreateArchiveOrAddEntry(EmailMessage exchangeContact, string archiveOutputPath, string archiveName)
        {
            // For output path C:\out and name mails this gives C:\out\mails.zip. If that file
            // already exists before the first id, entries are added to it rather than replacing
            // it.
            string archivePath = Path.Combine(archiveOutputPath, archiveName) + ".zip";

            if (File.Exists(archivePath))
            {
                ZipArchiver.AddEntrysToZipArchive(exchangeContact.MimeContent.ToString(), ArchiveEntryFormat.Eml, archivePath);
            }
            else 
            {
                var newArchiveContent = new List<string>{ exchangeContact.MimeContent.ToString() };
                ZipArchiver.CreateArchive(newArchiveContent.AsEnumerable(), ArchiveEntryFormat.Eml, archiveOutputPath, archiveName);
            }
        }
    }
}
