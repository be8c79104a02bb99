/*
 * Uploads a local file to an SFTP server through Renci.SshNet, using the Server, UserName and
 * Password inherited from BaseClient. UploadFile checks its inputs and builds the remote path from
 * the target directory and the local file name. It then calls Connect, which creates the
 * SftpClient lazily and connects it if needed. Disconnect disposes the shared _sftpClient and
 * resets it to null, so the next Connect builds a fresh one. With IsAutoDisconnectEnabled true,
 * each upload opens and closes its own connection; set it to false to reuse one connection and
 * call Disconnect yourself.
 */
using System;
using System.IO;
using Renci.SshNet;

namespace zaldeTra.Net.SFTP
{
    public class Client : BaseClient
    {
        /// <summary>
        /// Default auf <c>True</c>
        /// </summary>
        public bool IsAutoDisconnectEnabled { get; set; } = true;
        private SftpClient _sftpClient = null;
        public void UploadFile(string filePath, string remotePath)
        {
            if (!File.Exists(filePath))
            {
                throw new IOException($"Datei {filePath} nicht vorhanden oder zugreifbar!");
            }

            if (string.IsNullOrWhiteSpace(remotePath))
            {
                throw new System.ArgumentException("Es wurde kein Upload-Verzeichnis angegeben!");
            }
            
            // Adds the separator before the file name, so "/upload" plus C:\data\a.txt gives
            // "/upload/a.txt".
            if (!remotePath.EndsWith("/"))
            {
                remotePath += "/";
            }
            remotePath += Path.GetFileName(filePath);

            try
            {
                Connect();

                using (var fileStream = File.OpenRead(filePath))
                {
                    _sftpClient.UploadFile(fileStream, remotePath);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if(IsAutoDisconnectEnabled) Disconnect();
            }
        }

        private void Connect()
        {
            if (_sftpClient == null)
            {
                if (string.IsNullOrWhiteSpace(Server))
                {
                    throw new Exception($"Property \"{nameof(Server)}\" muss vor dem Aufruf gesetzt sein (IP oder Host)!");
                }

                if (string.IsNullOrWhiteSpace(UserName) || string.IsNullOrWhiteSpace(Password))
                {
                    throw new Exception($"Property \"{nameof(UserName)}\" und \"{nameof(Password)}\" müssen vor dem vor dem Aufruf gesetzt sein!");
                }

                _sftpClient = new SftpClient(Server, UserName, Password);
            }

            if (!_sftpClient.IsConnected)
            {
                _sftpClient.Connect();
            }
        }

        public void Disconnect()
        {
            if (_sftpClient != null)
            {
                if (_sftpClient.IsConnected)
                {
                    _sftpClient.Disconnect();
                }

                _sftpClient.Dispose();
                _sftpClient = null;
            }
        }
    }
}
