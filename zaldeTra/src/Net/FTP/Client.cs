/*
 * Uploads files to and lists names on an FTP server through FluentFTP, using Server, UserName and
 * Password from the base class. Each operation connects lazily, building the FtpClient on first
 * use. When IsAutoDisconnectEnabled is set, it then disconnects and disposes the client so the
 * next call starts over; otherwise the open connection is reused.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FluentFTP;

namespace zaldeTra.Net.FTP 
{
	public class Client : BaseClient
	{
		/// <summary>
		/// Null until Connect first runs, and set back to null by Disconnect, so the next call
		/// builds a client with the current settings.
		/// </summary>
		private FtpClient _ftpClient = null;
		/// <summary>
		/// Applied only when greater than zero; zero or a negative value leaves FluentFTP's own
		/// retry setting.
		/// </summary>
		public int RetryAttempts { get; set; } = 3;
		public bool IsAutoDisconnectEnabled { get; set; } = true;
		public Client() : base()
		{
		}

		/// <summary>
		/// Datei auf FTP-Server uploaden
		/// </summary>
		/// <param name="filePath">Lokale Datei mit vollständigem Pfad</param>
		/// <param name="remotePath">Upload-Pfad (Remote, z.B. "/upload/logs")</param>
		/// <returns>True, wenn erfolgereich</returns>
		public bool UploadFile(string filePath, string remotePath)
		{
			if (File.Exists(filePath) == false)
			{
				throw new IOException($"Datei {filePath} nicht vorhanden oder zugreifbar!");
			}

			if (string.IsNullOrWhiteSpace(remotePath))
			{
				throw new ArgumentException("Es wurde kein Upload-Verzeichnis angegeben!");
			}

			// The remote directory is joined with the local file name: "/upload/logs" and
			// "C:\data\a.txt" give "/upload/logs/a.txt".
			if (remotePath.EndsWith("/") == false)
			{
				remotePath += "/";
			}

			remotePath += Path.GetFileName(filePath);

			// Connect, da nicht im Konstruktor möglich
			// sonst Lesezugriff nicht möglich
			Connect();
			

			// Replaces an existing remote file, does not create a missing directory, and retries
			// when the transfer fails verification.
			var success = _ftpClient.UploadFile(filePath, remotePath, existsMode:FtpRemoteExists.Overwrite, 
				createRemoteDir:false, verifyOptions:FtpVerify.Retry,  progress:null);

			// Reached only if UploadFile returns; an exception leaves the connection open.
			if (IsAutoDisconnectEnabled)
				Disconnect();

			return success.IsSuccess();
		}


		


		public string[] GetNames(string remotePath)
		{   
			
			if (string.IsNullOrWhiteSpace(remotePath))
			{
				throw new ArgumentException("Es wurde kein Remote-Verzeichnis angegeben!");
			}

			Connect();
			var allNames = _ftpClient.GetNameListing(remotePath);
			
			if (IsAutoDisconnectEnabled)
				Disconnect();

			// A null or empty listing yields an empty array.
			if (allNames?.Length > 0)
			{
				var filteredNames = new List<string>();
				
				foreach (string name in allNames)
				{
					if (!string.IsNullOrWhiteSpace(name))
					{
						string formatedName = name.TrimStart(new []{'/'});
						
						// Strips the directory the listing puts before each name, e.g.
						// "/upload/logs/a.txt" gives "a.txt", also for "/" or a relative path.
						filteredNames.Add(formatedName.Substring(formatedName.LastIndexOf('/') + 1));
					}
				}
				
				return filteredNames.ToArray();
			}
			else
			{
				return new string[0];
			}
		}


		private void Connect()
		{
			if (_ftpClient is null)
			{
				if (string.IsNullOrWhiteSpace(Server))
				{
					throw new Exception("Property \"Server\" muss vor dem Aufruf gesetzt sein (IP oder Host)!");
				}

				// Without both a user name and a password, the client is created without
				// credentials.
				if (!string.IsNullOrWhiteSpace(UserName) && !string.IsNullOrWhiteSpace(Password))
				{
					_ftpClient = new FtpClient(Server, UserName, Password);
				}
				else
				{
					_ftpClient = new FtpClient(Server);
				}

				if (RetryAttempts > 0)
				{
					_ftpClient.RetryAttempts = RetryAttempts;
				}
			}

			if (_ftpClient.IsConnected == false)
			{
				_ftpClient.Connect();
			}
		}


		/// <summary>
		/// Can be called repeatedly; once the client is null, further calls do nothing.
		/// </summary>
		public void Disconnect()
		{
			if (_ftpClient is null == false)
			{
				if (_ftpClient.IsConnected == true)
				{
					_ftpClient.Disconnect();
				}

				if (_ftpClient.IsDisposed == false)
				{	
					_ftpClient.Dispose();
				}

				_ftpClient = null;
			}
		}
	}
}
