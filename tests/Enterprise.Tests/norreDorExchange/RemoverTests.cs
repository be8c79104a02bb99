/*
 * Checks that the email, appointment, contact and task removers find only the searched person's
 * items across two mailboxes, write them to a zip archive and delete them outright. Each test
 * builds a mailbox tree of plain files under a fresh temp directory and hands that directory's URI
 * to a remover as its server. It then runs the search and the processing step, and the shared
 * AssertRemoved check inspects the archive and the files left on disk. The last two tests cover
 * the address format check and autodiscover, which is pointed at the same directory through an
 * environment variable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;
using norreDor.Exchange;
using Xunit;

namespace Enterprise.Tests.norreDorExchange
{
    /// <summary>
    /// Finds, archives and removes Erika Muster's items in two mailboxes of a stand-in Exchange
    /// server (a directory with a folder per mailbox); Otto Normal's items stay.
    /// </summary>
    public class RemoverTests : IDisposable
    {
        /// <summary>
        /// The searched display name and address; items are matched by either of them, and both are
        /// also written into the test items.
        /// </summary>
        private const string Name = "Erika Muster";
        private const string Address = "erika@privat.example";
        /// <summary>
        /// A new GUID per instance gives each test its own directory, because xUnit creates one
        /// class instance per test.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "exchange-" + Guid.NewGuid().ToString("N"));

        public RemoverTests() => Directory.CreateDirectory(root);

        /// <summary>
        /// Deletes the whole tree recursively after each test, including the archive the remover
        /// wrote.
        /// </summary>
        public void Dispose() => Directory.Delete(root, true);

        /// <summary>
        /// Passed to each remover as its server; the trailing slash marks the URI as a directory.
        /// </summary>
        private Uri Url => new Uri(root + "/");

        [Fact]
        public async System.Threading.Tasks.Task EmailsAreArchivedAndHardDeleted()
        {
            // One mail has the person as sender and the other as recipient, and the second lies in
            // a subfolder of the inbox. Both directions and nested folders must therefore be
            // searched.
            var erika = new[]
            {
                Item("anna@firma.example/Inbox/1.eml", $"From: {Name} <{Address}>\r\nTo: anna@firma.example\r\nSubject: a\r\n\r\nx\r\n"),
                Item("bernd@firma.example/Inbox/Alt/2.eml", $"From: bernd@firma.example\r\nTo: {Name} <{Address}>\r\nSubject: b\r\n\r\nx\r\n")
            };
            // A mail from someone else in the same mailbox must survive the run.
            var otto = Item("bernd@firma.example/Inbox/3.eml", "From: Otto Normal <otto@privat.example>\r\nTo: bernd@firma.example\r\nSubject: c\r\n\r\nx\r\n");
            var remover = new ExchangeEmailRemover("admin@firma.example", "geheim", Url);

            var found = remover.SearchEmails(Name, Address).ToList();
            // The plain search, the id search and the async id search must all find the same 2
            // items.
            Assert.Equal(erika.Length, remover.SearchEmailIds(Name, Address).Count());
            Assert.Equal(erika.Length, (await remover.SearchEmailIdsAsync(Name, Address, default)).Count());
            // Writes mails.zip into root, which AssertRemoved opens.
            var responses = remover.ProcessEmails(found, root, "mails");

            AssertRemoved(found.Count, responses, "mails", ".eml", erika, otto);
        }

        [Fact]
        public void AppointmentsAreArchivedAndHardDeleted()
        {
            // The person is an attendee in the first event and the organizer in the second.
            var erika = new[]
            {
                Item("anna@firma.example/Calendar/1.ics", Event("Anna Chef:mailto:anna@firma.example", $"ROLE=REQ-PARTICIPANT;CN={Name}:mailto:{Address}")),
                Item("bernd@firma.example/Calendar/2.ics", Event($"{Name}:mailto:{Address}", "ROLE=OPT-PARTICIPANT;CN=Bernd:mailto:bernd@firma.example"))
            };
            var otto = Item("bernd@firma.example/Calendar/3.ics", Event("Otto Normal:mailto:otto@privat.example", "ROLE=REQ-PARTICIPANT;CN=Bernd:mailto:bernd@firma.example"));
            var remover = new ExchangeAppointmentRemover("admin@firma.example", "geheim", Url);

            var found = remover.SearchAppointments(Name, Address).ToList();
            var responses = remover.ProcessAppointments(found, root, "termine");

            AssertRemoved(found.Count, responses, "termine", ".ics", erika, otto);
        }

        [Fact]
        public void ContactsAreArchivedAndHardDeleted()
        {
            // The first contact matches only by email address, because its full name is shortened.
            // The second matches only by full name, because it has no email address.
            var erika = new[]
            {
                Item("anna@firma.example/Contacts/1.vcf", $"BEGIN:VCARD\r\nFN:Erika M.\r\nN:Muster;Erika\r\nEMAIL:{Address}\r\nEND:VCARD\r\n"),
                Item("bernd@firma.example/Contacts/2.vcf", $"BEGIN:VCARD\r\nFN:{Name}\r\nN:Muster;Erika\r\nTEL;TYPE=home:0123\r\nEND:VCARD\r\n")
            };
            var otto = Item("bernd@firma.example/Contacts/3.vcf", "BEGIN:VCARD\r\nFN:Otto Normal\r\nN:Normal;Otto\r\nEMAIL:otto@privat.example\r\nEND:VCARD\r\n");
            var remover = new ExchangeContactRemover("admin@firma.example", "geheim", Url);

            var found = remover.SearchContacts(Name, Address).ToList();
            var responses = remover.ProcessContacts(found, root, "kontakte");

            AssertRemoved(found.Count, responses, "kontakte", ".vcf", erika, otto);
        }

        [Fact]
        public void TasksAreArchivedAndHardDeleted()
        {
            // The person is the owner of the first task and the last of two names in the contacts
            // of the second.
            var erika = new[]
            {
                Item("anna@firma.example/Tasks/1.txt", $"Owner: {Name}\r\nStatus: InProgress\r\nPercentComplete: 50\r\n"),
                Item("bernd@firma.example/Tasks/2.txt", $"Owner: Bernd\r\nContacts: Otto Normal; {Name}\r\nDueDate: 2024-05-01\r\n")
            };
            var otto = Item("bernd@firma.example/Tasks/3.txt", "Owner: Otto Normal\r\nContacts: Bernd\r\n");
            var remover = new ExchangeTaskRemover("admin@firma.example", "geheim", Url);

            var found = remover.SearchTasks(Name, Address).ToList();
            var responses = remover.ProcessTasks(found, root, "aufgaben");

            AssertRemoved(found.Count, responses, "aufgaben", ".txt", erika, otto);
        }

        [Fact]
        public void AnAddressWithoutAtIsRefusedBeforeTheServerIsAsked()
        {
            // The URI points nowhere, so the expected exception shows that the address is rejected
            // before any server access.
            var remover = new ExchangeEmailRemover("admin@firma.example", "geheim", new Uri("file:///nonexistent/"));

            // ToList forces the enumeration, in case the search is lazy and would otherwise never
            // run.
            Assert.Throws<FormatException>(() => remover.SearchEmails(null, "erika.privat.example").ToList());
        }

        [Fact]
        public void AutodiscoverFindsTheStandInAndRefusesARedirectThatIsNotHttps()
        {
            Item("anna@firma.example/Inbox/1.eml", $"From: {Name} <{Address}>\r\nTo: anna@firma.example\r\nSubject: a\r\n\r\nx\r\n");
            // Gives the other domain an autodiscover answer that redirects to a plain http
            // address, which must be refused.
            Item("andere.example.autodiscover", "http://autodiscover.andere.example/autodiscover/autodiscover.xml");
            Environment.SetEnvironmentVariable(ExchangeService.StandInUrlVariable, Url.AbsoluteUri);
            try
            {
                // With no URL given, the remover must reach the directory through autodiscover for
                // the first mailbox and find its single mail.
                Assert.Single(new ExchangeEmailRemover("anna@firma.example", "geheim").SearchEmails(Name, Address));
                var refused = Assert.Throws<ArgumentException>(() => new ExchangeEmailRemover("max@andere.example", "geheim"));
                Assert.IsType<AutodiscoverLocalException>(refused.InnerException);
            }
            finally
            {
                // Cleared in finally so that other tests never inherit the variable, even when an
                // assertion fails.
                Environment.SetEnvironmentVariable(ExchangeService.StandInUrlVariable, null);
            }
        }

        /// <summary>
        /// Passes only if every response reports Success, the archive holds one entry with the
        /// extension per matched item, and every matched file is gone while the other file remains.
        /// No path under root may contain Deleted Items, so the items were not just moved to a
        /// deleted folder.
        /// </summary>
        private void AssertRemoved(int foundCount, IEnumerable<ExchangeItemDeletionResponse> responses, string archiveName, string extension, string[] erika, string otto)
        {
            Assert.Equal(erika.Length, foundCount);
            Assert.All(responses, response => Assert.Equal(ExchangeItemDeletionResult.Success, response.DeletionResult));
            using (var archive = ZipFile.OpenRead(Path.Combine(root, archiveName + ".zip")))
            {
                Assert.Equal(erika.Length, archive.Entries.Count(entry => entry.Name.EndsWith(extension)));
            }
            Assert.DoesNotContain(erika, File.Exists);
            Assert.True(File.Exists(otto));
            Assert.DoesNotContain(Directory.GetFiles(root, "*", SearchOption.AllDirectories), file => file.Contains("Deleted Items"));
        }

        /// <summary>
        /// Builds a minimal one-event calendar; the organizer text is put after CN=, and the
        /// attendee text is inserted as raw parameters.
        /// </summary>
        private static string Event(string organizer, string attendee) =>
            $"BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nDTSTART:20240301T090000\r\nDTEND:20240301T100000\r\nORGANIZER;CN={organizer}\r\nATTENDEE;{attendee}\r\nLOCATION:Raum 1\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n";

        /// <summary>
        /// Creates any missing parent folders, writes the content and returns the full path so
        /// tests can check later whether the file still exists.
        /// </summary>
        private string Item(string path, string content)
        {
            var file = Path.Combine(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }
    }
}
