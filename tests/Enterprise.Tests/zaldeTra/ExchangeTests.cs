/*
 * Runs ExchangeEmailRemover over a temporary directory, where each first-level folder is a mailbox
 * and each .eml file a mail. Mail writes a short message with From and To headers. The remover
 * must find the two mails in which one person is the sender or recipient, across mailboxes and
 * subfolders. It must zip them into the named archive under the given directory and move each to
 * its mailbox's Deleted Items, leaving the unrelated mail in place.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using zaldeTra.WebServices.Exchange;
using Xunit;

namespace Enterprise.Tests.zaldeTra
{
    /// <summary>
    /// Runs the Exchange remover over a stand-in server: a directory with one folder per mailbox.
    /// </summary>
    public class ExchangeTests : IDisposable
    {
        /// <summary>
        /// A new directory name for each test instance, so runs share no files. Dispose deletes it
        /// with all its content.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "exchange-" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(root, true);

        [Fact]
        public void RemoverArchivesThePersonsMailsAndMovesThemToDeletedItems()
        {
            var asked = Mail("anna@firma.example/Inbox/1.eml", "Erika Muster <erika@privat.example>", "anna@firma.example");
            var answer = Mail("bernd@firma.example/Inbox/Projekt/2.eml", "bernd@firma.example", "Erika Muster <erika@privat.example>");
            var other = Mail("bernd@firma.example/Inbox/3.eml", "Otto Normal <otto@privat.example>", "bernd@firma.example");
            var remover = new ExchangeEmailRemover("admin@firma.example", "geheim", new Uri(root + "/"));

            var emails = remover.SearchEmails("Erika Muster", "erika@privat.example").ToList();
            Assert.Equal(2, remover.SearchEmailIds("Erika Muster", "erika@privat.example").Count());
            var responses = remover.ProcessEmails(emails, root, "auskunft").ToList();

            // One mail sits directly in Inbox and the other in its Projekt subfolder, so the
            // search must go into subfolders.
            Assert.Equal(new[] { "Inbox", "Projekt" }, emails.Select(email => email.ParentFolderDisplayName).OrderBy(name => name));
            Assert.All(responses, response => Assert.Equal(ExchangeItemDeletionResult.Success, response.DeletionResult));
            using (var archive = ZipFile.OpenRead(Path.Combine(root, "auskunft.zip")))
            {
                Assert.Equal(2, archive.Entries.Count(entry => entry.Name.EndsWith(".eml")));
            }
            Assert.False(File.Exists(asked) || File.Exists(answer));
            // The moved mail keeps its file name in the Deleted Items folder of its own mailbox.
            Assert.True(File.Exists(Path.Combine(root, "anna@firma.example", "Deleted Items", "1.eml")));
            // The third mail names neither the person nor the address, so it stays where it was.
            Assert.True(File.Exists(other));
        }

        private string Mail(string path, string from, string to)
        {
            var file = Path.Combine(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, $"From: {from}\r\nTo: {to}\r\nSubject: Anfrage\r\n\r\nText\r\n");
            return file;
        }
    }
}
