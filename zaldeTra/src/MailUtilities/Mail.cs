/*
 * Front end for the IMAP features, keeping one ImapClient, the server settings, a search filter
 * and a cancellation token that every service call receives. The expected order is connect, then
 * authenticate, then search. The connect and authenticate steps check the MailServer fields and
 * return a failed ImapConnectionResponse instead of throwing. A search that passes its checks
 * builds a fresh ImapSearchService from the current client, filter and SearchCode, and the query
 * selection methods then use that service. Property loading, deletion and archiving are passed
 * straight to their static services.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using System.Threading;
using MailKit;
using MailKit.Net.Imap;
using zaldeTra.MailUtilities.Imap;
using zaldeTra.MailUtilities.Imap.Models;
using zaldeTra.MailUtilities.Imap.Enums;
using zaldeTra.MailUtilities.Imap.Response;
using zaldeTra.MailUtilities.Imap.Responses;
using zaldeTra.MailUtilities.Imap.Services;
using zaldeTra.MailUtilities.Imap.Wrappers;
using MimeKit;

namespace zaldeTra.MailUtilities 
{
	public class Mail
	{

		/// <summary>
		/// A field rather than a property, because the synchronous connect and authenticate calls
		/// pass it by ref and the service may replace the instance.
		/// </summary>
		public ImapClient ImapServer = new ImapClient();
		public MailServerModel MailServer { get; set; } = new MailServerModel();
		public ImapSearchFilter SearchFilter { get; set; } = new ImapSearchFilter();
		/// <summary>
		/// Stays null until SearchEmailsAsync passes validation, and is rebuilt on every search
		/// that does.
		/// </summary>
		private ImapSearchService searchService { get; set; }
		private ImapSearchCode _searchCode { get; set; }
		public CancellationToken CancelToken { get; set; }

		
		/// <summary>
		/// Plain pass-through to _searchCode; it is read when a search service is built and when a
		/// query is selected.
		/// </summary>
		public ImapSearchCode SearchCode
		{
			get
			{
				return _searchCode;
			}

			set
			{
				_searchCode = value;
			}
		}

		public MailPropertyFlag PropertyFlags { get; set; }

		/// <summary>
		/// The synchronous path keeps the existing client; only the async variant recreates it with
		/// a protocol logger.
		/// </summary>
		public ImapConnectionResponse ConnectToImapServer()
		{
			
			if (ValidateServerData())
						return ImapConnectService.TryConnectToImapServer(ref ImapServer, MailServer,CancelToken);

			return new ImapConnectionResponse
			{
				ConnectionStatus = ConnectionCode.Failed,
				Error = new Exception("Um eine Verbindung zum Server aufzubauen, müssen Sie eine Serveraddresse einen gültigen Port und ein Protokoll Pfad angeben eingeben.")
			};
		}

		private bool ValidateServerData()
		{
			// The address and log path must be non-empty and the port nonzero; any other port
			// number, negative ones included, passes.
			if (string.IsNullOrEmpty(MailServer.ImapServerAddress) || string.IsNullOrEmpty(MailServer.ProtocolLoggerPath) || MailServer.Port == 0)
					return false;				

			return true;
		}		

		public async Task<ImapConnectionResponse> ConnectToImapServerAsync()
		{
			// Runs on the thread pool; the inner .Result blocks that worker until the validation
			// task finishes.
			return await Task.Run(async() => 
			   {
				   if (ValidateServerDataAsync().Result)
				   {
					   // The previous client is disposed and replaced by one that logs the
					   // protocol to ProtocolLoggerPath. A search service built earlier keeps the
					   // old, disposed client until the next search rebuilds it.
					   ImapServer?.Dispose();
					   ImapServer = new ImapClient(new ProtocolLogger(MailServer.ProtocolLoggerPath, true));
					   
					   
						return await Task.Run(() =>
					   			ImapConnectService.TryConnectToImapServerAsync(ImapServer, MailServer, CancelToken).Result);

				   }
				   else
				   {
					   return new ImapConnectionResponse
					   {
						   ConnectionStatus = ConnectionCode.Failed,
						   Error = new Exception("Um eine Verbindung zum Server aufzubauen, müssen Sie eine Serveraddresse einen gültigen Port und ein Protokoll Pfad angeben eingeben.")
					   };
				   }
			   }).ConfigureAwait(false);
		}

    private async Task<bool> ValidateServerDataAsync()
    {
      return await Task.Run(() =>
      {
	if (string.IsNullOrEmpty(MailServer.ImapServerAddress) || string.IsNullOrEmpty(MailServer.ProtocolLoggerPath) || MailServer.Port == 0)
						return false;
				
					return true;
				}).ConfigureAwait(false);

    }

    /// <summary>
    /// The check reads MailServer.UserAddress and UserPassword, while the login uses the
    /// parameters, so the MailServer fields must be filled even when other credentials are passed.
    /// </summary>
    public ImapConnectionResponse AuthenticateImapClient(string userAddress, string userPassword)
    {       
      if (ValidateClientData())
	      return ImapConnectService.TryAuthenticateImapClient(ref ImapServer, userAddress, userPassword, CancelToken);

      return new ImapConnectionResponse
      {
				Error = new Exception("Um sich zu Authentifizieren, müssen sie eine E-Mail Adresse und ein gültiges Passwort eingeben."),
				ConnectionStatus = ConnectionCode.Failed
      };
    }

    private bool ValidateClientData()
    {
      if (string.IsNullOrEmpty(MailServer.UserAddress) || string.IsNullOrEmpty(MailServer.UserPassword))
				return false;

			return true;
    }

    public async Task<ImapConnectionResponse> AuthenticateImapClientAsync(string userAddress, string userPassword)
    {
      return await Task.Run(async() =>
			{
				if (ValidateClientDataAsync().Result)
				{
					
					return await Task.Run(() => 
							ImapConnectService.TryAuthenticateImapClientAsync(ImapServer, userAddress, userPassword, CancelToken).Result);

				}
				else
				{
					return new ImapConnectionResponse
					{
						Error = new Exception("Um sich zu Authentifizieren, müssen sie eine E-Mail Adresse und ein gültiges Passwort eingeben."),
						ConnectionStatus = ConnectionCode.Failed
					};
				}
			}).ConfigureAwait(false);
    }

    private async Task<bool> ValidateClientDataAsync()
    {
		return await Task.Run(() =>
		{
			if (string.IsNullOrEmpty(MailServer.UserAddress) || string.IsNullOrEmpty(MailServer.UserPassword))
					return false;

				return true;

		}).ConfigureAwait(false);      
    }

		/// <summary>
		/// The result is either the search service's response or an Exception object that is
		/// returned, not thrown, so callers have to test the type.
		/// </summary>
		public async Task<object> SearchEmailsAsync()
		{
      if(ValidateDataForSearch())
				return await searchService.GetSearchResponseAsync(CancelToken).ConfigureAwait(false);

			return new Exception("Sie können erst nach einer E-Mail suchen, wenn sie alle nötigen Voreinstellungen getätigt haben.");
		}

    private bool ValidateDataForSearch()
    {
      // The search needs a connected, authenticated client, a non-empty EmailToSearch and a real
      // token; CancellationToken.None equals default and makes the check fail.
      if (ImapServer?.IsConnected == false || ImapServer?.IsAuthenticated == false || string.IsNullOrEmpty(SearchFilter?.EmailToSearch) || CancelToken == default(CancellationToken))
				return false;

			// Building the service here means every accepted search uses the current filter and
			// SearchCode.
			CreateImapSearchServiceInstance();
			return true;
    }

    private void CreateImapSearchServiceInstance()
    {
      searchService = new ImapSearchService(ImapServer, SearchFilter, SearchCode);
    }

    public MailWrapper SetSepcificPropertiesToId(UniqueIdWrapper currentUniqueId)
    {
			// Any nonzero flag value counts as set. With no flags, a placeholder wrapper carrying
			// the message in TextBody is returned and nothing is thrown.
			if (MailFlagIsSet(PropertyFlags))
				return ImapPropertySetService.SetSpecificProperties(currentUniqueId, PropertyFlags);

			return new MailWrapper
			{
				TextBody = "Um Properties zu einer Id hinzuzufügen muss PropertyFlags mit Flags gefüllt sein!"
			};
    }

    private bool MailFlagIsSet(MailPropertyFlag propertyFlags)
    {
			if ((uint)propertyFlags != 0)
				return true;

			return false;
    }

    public MailWrapper SetAllPropertiesToId(UniqueIdWrapper currentUniqueId)
    {
      return ImapPropertySetService.SetAllProperties(currentUniqueId);
    }

    public object GetAddresses(MailWrapper wrappedMail)
    {
      return ImapPropertySetService.GetAddresses(wrappedMail);
    }

    public ImapConnectionResponse DisconnectFromImapServer()
    {
      return ImapConnectService.TryDisconnectFromServer(ImapServer);
    }

		public async Task<ImapConnectionResponse> DisconnectFromImapServerAsync()
		{
			return await Task.Run(() => ImapConnectService.TryDisconnectFromServerAsync(ImapServer).Result).ConfigureAwait(false);
		}

    public async Task SelectSearchQueryAsync()
    {
      await searchService.SelectSearchQueryAsync(SearchCode).ConfigureAwait(false);
    }

    public void SelectSearchQuery()
    {
			// Does nothing until a successful SearchEmailsAsync has created the search service.
			searchService?.SelectSearchQuery(SearchCode);
    }

    /// <summary>
    /// All four delete methods pass the search results and targets through unchanged and add
    /// CancelToken.
    /// </summary>
    public ImapDeleteResponse DeleteEmailById(List<ImapSearchResponse> searchResponse, UniqueIdWrapper wrappedUniqueIdToDelete)
    {      
      return ImapDeleteService.DeleteEmailById(searchResponse, wrappedUniqueIdToDelete, CancelToken);
    }

    public List<ImapDeleteResponse> DeleteEmailsByIdCollection(List<ImapSearchResponse> searchResponse)
    {
      return ImapDeleteService.DeleteEmailsByIdCollection(searchResponse, CancelToken);
    }

    public ImapDeleteResponse DeleteEmailByMailWrapper(List<ImapSearchResponse> searchResponse, MailWrapper wrappedMail)
    {
      return ImapDeleteService.DeleteEmailByMailWrapper(searchResponse, wrappedMail, CancelToken);
    }

    public List<ImapDeleteResponse> DeleteEmailsByMailWrapperCollection(List<ImapSearchResponse> searchResponse, List<MailWrapper> wrappedMail)
    {
      return ImapDeleteService.DeleteEmailByMailWrapperCollection(searchResponse, wrappedMail, CancelToken);
    }

    public void CreateZipArchiveById(List<UniqueIdWrapper> wrappedUniqueId, ArchiveEntryFormat archiveEntryFormat, string archiveOutputPath, string archiveName)
    {
			ImapArchiveService.CreateArchiveById(wrappedUniqueId, archiveEntryFormat, archiveOutputPath, archiveName);
    }

    /// <summary>
    /// Parses raw MIME bytes and prefers the HTML body. Failing that, it HTML-encodes the text body
    /// inside a pre element of a minimal page, so "a&lt;b" becomes "a&amp;lt;b". It returns an
    /// empty string when both bodies are blank.
    /// </summary>
    public static string GetHtmlContent(byte[] content)
    {
			string htmlBody = string.Empty;
			
			using (var messageStream = new MemoryStream(content))
			{
				var htmlMessage = MimeMessage.Load(messageStream);

				if (string.IsNullOrWhiteSpace(htmlMessage.HtmlBody))
				{
					if(!string.IsNullOrWhiteSpace(htmlMessage.TextBody))
						htmlBody = "<!doctype html><html><body><pre>" + WebUtility.HtmlEncode(htmlMessage.TextBody) + "</pre></body></html>";
				}
				else
				{
					htmlBody = htmlMessage.HtmlBody;
				}
			}

			return htmlBody;
    }
  }
}
