/*
 * Integration tests that run the IMAP mail wrapper and the FTP and SFTP clients against local
 * servers under one test user. The IMAP test appends mails, searches them by recipient, reads
 * selected properties, deletes them and checks that only the other mail is left. The FTP and SFTP
 * tests upload a temp file and compare it with the copy on the local disk. Helpers build the
 * appended messages and the uploaded files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using zaldeTra.MailUtilities;
using zaldeTra.MailUtilities.Imap.Enums;
using zaldeTra.MailUtilities.Imap.Response;
using Xunit;

namespace Enterprise.Tests.zaldeTra
{
    /// <summary>
    /// Runs the clients against the IMAP, FTP and SFTP servers on 127.0.0.1 that .ci/services.sh
    /// installs and starts, as its test user.
    /// </summary>
    public class ServerClientTests
    {
        private const string Server = "127.0.0.1";
        private const string UserName = "erptest";
        private const string Password = "erptest-pw";
        /// <summary>
        /// The server runs on this machine, so the tests read uploaded files straight from this
        /// directory on the local disk.
        /// </summary>
        private const string UploadDirectory = "/home/erptest/upload";

        [Fact]
        public async Task ImapFindsAndDeletesThePersonsMailsOnly()
        {
            // A fresh address per run keeps mails left by earlier runs out of the search.
            var person = $"person-{Guid.NewGuid():N}@example.com";
            // Uids above int.MaxValue, as real servers give out.
            using (var update = System.Diagnostics.Process.Start("doveadm", $"mailbox update -u {UserName} --min-next-uid 3000000000 INBOX")) update.WaitForExit();
            var mail = new Mail { CancelToken = new CancellationTokenSource().Token };
            mail.MailServer = new global::zaldeTra.MailUtilities.Imap.Models.MailServerModel
            {
                ImapServerAddress = Server, Port = 143, UserAddress = UserName, UserPassword = Password,
                ProtocolLoggerPath = Path.GetTempFileName(), SecureCommunicationProtocol = InternetProtocolCode.Auto
            };
            // Connecting again, synchronously and asynchronously, on an open connection must still
            // report Success.
            Assert.Equal(ConnectionCode.Success, mail.ConnectToImapServer().ConnectionStatus);
            Assert.Equal(ConnectionCode.Success, (await mail.ConnectToImapServerAsync()).ConnectionStatus);
            Assert.Equal(ConnectionCode.Success, mail.ConnectToImapServer().ConnectionStatus);
            Assert.Equal(ConnectionCode.Success, mail.AuthenticateImapClient(UserName, Password).ConnectionStatus);
            // The other mail mentions the address prefix only in its subject, so a search by
            // recipient must skip it.
            mail.ImapServer.Inbox.Append(Message(person, "an die Person"));
            mail.ImapServer.Inbox.Append(Message("other@example.com", "an jemand anderen " + person.Substring(0, 10)));
            mail.ImapServer.Inbox.Append(Message(person, "noch einmal"));
            mail.SearchFilter.EmailToSearch = person;

            // The search returns one response per folder that holds matches.
            var found = (List<ImapSearchResponse>)await mail.SearchEmailsAsync();
            // Only From and Subject are requested, so To and Cc stay null on the read message.
            mail.PropertyFlags = MailPropertyFlag.From | MailPropertyFlag.Subject;
            var read = mail.SetSepcificPropertiesToId(found.Single(response => response.FolderName == "INBOX").UniqueMailIds.First());
            // Every found id is marked deletable before the delete call.
            found.SelectMany(response => response.UniqueMailIds).ToList().ForEach(id => id.CanDelete = true);
            var deleted = mail.DeleteEmailsByIdCollection(found);
            var afterwards = (List<ImapSearchResponse>)await mail.SearchEmailsAsync();
            // The inbox is reopened read-only to count, by subject prefix, the other mail that has
            // to survive.
            mail.ImapServer.Inbox.Open(MailKit.FolderAccess.ReadOnly);
            var othersLeft = mail.ImapServer.Inbox.Search(MailKit.Search.SearchQuery.SubjectContains(person.Substring(0, 10))).Count;
            mail.DisconnectFromImapServer();

            Assert.Equal(2, found.Single(response => response.FolderName == "INBOX").UniqueMailIds.Count);
            Assert.Equal(ImapDeleteCode.Success, deleted.Single().DeleteCode);
            Assert.Empty(afterwards);
            Assert.Equal(1, othersLeft);
            Assert.Equal("sender@example.com", read.From.Mailboxes.Single().Address);
            Assert.Contains(read.Subject, new[] { "an die Person", "noch einmal" });
            Assert.Null(read.To);
            Assert.Null(read.Cc);
        }

        /// <summary>
        /// A failed login is reported through ConnectionStatus and Error, not as an exception.
        /// </summary>
        [Fact]
        public void ImapRefusesAWrongPassword()
        {
            var mail = new Mail();
            mail.MailServer = new global::zaldeTra.MailUtilities.Imap.Models.MailServerModel
            {
                ImapServerAddress = Server, Port = 143, UserAddress = UserName, UserPassword = "wrong", ProtocolLoggerPath = Path.GetTempFileName()
            };
            mail.ConnectToImapServer();

            var response = mail.AuthenticateImapClient(UserName, "wrong");
            mail.DisconnectFromImapServer();

            Assert.Equal(ConnectionCode.Failed, response.ConnectionStatus);
            Assert.IsType<MailKit.Security.AuthenticationException>(response.Error);
        }

        /// <summary>
        /// GetNames strips the directory part. An absolute path, a path relative to the login
        /// directory and the root listing therefore all give bare names.
        /// </summary>
        [Fact]
        public void FtpUploadsAFileAndListsIt()
        {
            var file = LocalFile("ftp");
            var client = new global::zaldeTra.Net.FTP.Client { Server = Server, UserName = UserName, Password = Password };

            Assert.True(client.UploadFile(file, UploadDirectory));
            Assert.Contains(Path.GetFileName(file), client.GetNames(UploadDirectory));
            Assert.Contains(Path.GetFileName(file), client.GetNames("upload"));
            Assert.Contains("home", client.GetNames("/"));
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(UploadDirectory, Path.GetFileName(file))));
        }

        [Fact]
        public void SftpUploadsAFileAndRefusesAWrongPassword()
        {
            var file = LocalFile("sftp");

            var client = new global::zaldeTra.Net.SFTP.Client { Server = Server, UserName = UserName, Password = Password };
            // Uploading twice checks that an existing remote file is overwritten without error.
            client.UploadFile(file, UploadDirectory);
            client.UploadFile(file, UploadDirectory);

            Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(UploadDirectory, Path.GetFileName(file))));
            // ThrowsAny also accepts exceptions derived from SshAuthenticationException.
            Assert.ThrowsAny<Renci.SshNet.Common.SshAuthenticationException>(() =>
                new global::zaldeTra.Net.SFTP.Client { Server = Server, UserName = UserName, Password = "wrong" }.UploadFile(file, UploadDirectory));
        }

        /// <summary>
        /// Every message has the same sender and a plain-text body equal to its subject, which the
        /// IMAP assertions rely on.
        /// </summary>
        private static MailKit.AppendRequest Message(string to, string subject)
        {
            var message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse("sender@example.com"));
            message.To.Add(MailboxAddress.Parse(to));
            message.Subject = subject;
            message.Body = new TextPart("plain") { Text = subject };
            return new MailKit.AppendRequest(message);
        }

        /// <summary>
        /// The kind goes into both the file name and the content, so the FTP and SFTP uploads never
        /// collide.
        /// </summary>
        private static string LocalFile(string kind)
        {
            var file = Path.Combine(Path.GetTempPath(), $"{kind}-{Guid.NewGuid():N}.txt");
            File.WriteAllText(file, "Beleg " + kind);
            return file;
        }
    }
}
