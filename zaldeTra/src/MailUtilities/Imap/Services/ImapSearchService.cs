/*
 * Searches an IMAP account's folders for messages whose From or To contains the filter address,
 * optionally narrowed by date, and returns per-folder lists of wrapped unique ids. The constructor
 * stores the client, filter and search code and builds the SearchQuery from the filter straight
 * away. GetSearchResponseAsync then searches either every folder in the first personal namespace
 * or only the folders the filter names. Each folder is opened read-only and searched, and a
 * response is added only when the folder has matches. Cancellation is checked between folders, and
 * whatever has been gathered so far is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System;
using MailKit.Search;
using MailKit.Net.Imap;
using MailKit;
using zaldeTra.MailUtilities.Imap.Response;
using zaldeTra.MailUtilities.Imap.Wrappers;
using zaldeTra.MailUtilities.Imap.Enums;

namespace zaldeTra.MailUtilities.Imap.Services
{
    public class ImapSearchService
    {
        private ImapSearchFilter _searchFilter;
        /// <summary>
        /// Starts as a new SearchQuery. A search code other than Standard or WithDate leaves this
        /// default in place.
        /// </summary>
        private SearchQuery           searchQueryToUse { get; set; } = new SearchQuery();
        private SearchQuery           allSearchQuery
        {
            get { return SearchQuery.All; }
        }
        private SearchQuery           standardSearchQuery
        {
            get { return SearchQuery.FromContains(_searchFilter.EmailToSearch).Or(SearchQuery.ToContains(_searchFilter.EmailToSearch)); }
        }
        /// <summary>
        /// Evaluates as ((From contains or To contains) and sent on or after SearchFromYear) and
        /// delivered after SearchFromYear, so a message must meet both date conditions.
        /// </summary>
        private SearchQuery           searchQueryWithDate
        {
            get { return SearchQuery.FromContains(_searchFilter.EmailToSearch).
                                Or(SearchQuery.ToContains(_searchFilter.EmailToSearch)).
                                And(SearchQuery.SentSince(_searchFilter.SearchFromYear)).
                                And(SearchQuery.DeliveredAfter(_searchFilter.SearchFromYear)); }
        }
        private ImapClient      imapServer { get; set; }
        private ImapSearchCode searchCode { get; set; }

        private ImapSearchFilter       SearchFilter
        {
            get
            {
                return _searchFilter;
            }
            set
            {
                _searchFilter = value;
            }
        }

        public ImapSearchService(ImapClient imapServer, ImapSearchFilter searchFilter, ImapSearchCode searchCode)
        {
            SearchFilter = searchFilter;
            this.imapServer = imapServer;
            this.searchCode = searchCode;

            // The query is built from the filter's current values here, so later changes to the
            // filter's address or date do not reach searchQueryToUse until a Select method runs
            // again.
            SelectSearchQuery(this.searchCode);
        }
        /// <summary>
        /// Makes the same choice as SelectSearchQuery on a thread-pool task. searchQueryToUse is
        /// updated once the task completes.
        /// </summary>
        public async Task SelectSearchQueryAsync(ImapSearchCode searchCode)
        {
            await Task.Run(() => {
                switch(searchCode)
                {
                    case ImapSearchCode.Standard:
                        searchQueryToUse = standardSearchQuery;
                        break;
                    case ImapSearchCode.WithDate:
                        searchQueryToUse = searchQueryWithDate;
                        break;
                }
            });
        }
        public void SelectSearchQuery(ImapSearchCode searchCode)
        {
            switch(searchCode)
                {
                    case ImapSearchCode.Standard:
                        searchQueryToUse = standardSearchQuery;
                        break;
                    case ImapSearchCode.WithDate:
                        searchQueryToUse = searchQueryWithDate;
                        break;
                }
        }
        /// <summary>
        /// Waits on CreateSearchResponseAsync with .Result inside a thread-pool task. Any exception
        /// therefore surfaces wrapped in an AggregateException.
        /// </summary>
        public async Task<List<ImapSearchResponse>> GetSearchResponseAsync(CancellationToken cancelToken)
        {
            return await Task.Run(() => {
                List<ImapSearchResponse> searchResponse = new List<ImapSearchResponse>();

                searchResponse = CreateSearchResponseAsync(cancelToken).Result;
                
                return searchResponse;
            });
        }

        private async Task<List<ImapSearchResponse>> CreateSearchResponseAsync(CancellationToken cancelToken)
        {
            return await Task.Run(() => {
                List<ImapSearchResponse> searchResponse = new List<ImapSearchResponse>();
                // An empty or null list searches every folder; any other list goes to the
                // specific-folder path.
                if((_searchFilter.FoldersToSearch?.Count ?? 0) == 0)
                {
                    searchResponse = GetEmailIdsInFoldersAsync(cancelToken).Result;
                    return searchResponse;
                }
                else
                {
                    searchResponse = GetEmailIdsInSpecificFoldersAsync(cancelToken).Result;
                    return searchResponse;
                }
            });
        }

        /// <summary>
        /// Opens the Inbox read-only around listing the folders of PersonalNamespaces[0], which
        /// requires at least one personal namespace. One result list is then threaded through the
        /// search of each folder.
        /// </summary>
        private async Task<List<ImapSearchResponse>> GetEmailIdsInFoldersAsync(CancellationToken cancelToken)
        {
            return await Task.Run(async() => {
                await imapServer.Inbox.OpenAsync(FolderAccess.ReadOnly);
                IList<IMailFolder> allFolders = imapServer.GetFoldersAsync(imapServer.PersonalNamespaces[0]).Result;
                await imapServer.Inbox.CloseAsync(false);

                List<ImapSearchResponse> searchResponse = new List<ImapSearchResponse>();
                foreach(IMailFolder mailfolder in allFolders)
                {
                    // Folders marked NonExistent cannot be selected, so they are skipped rather
                    // than opened.
                    if(!mailfolder.Attributes.ToString().Contains("NonExistent"))
                    {
                        searchResponse = GetUniqueIdsInFolderAsync(mailfolder, searchResponse).Result;
                        // Cancellation is checked only after a folder's search finishes, so the
                        // results for folders already searched are returned, not discarded.
                        if(cancelToken.IsCancellationRequested)
                        {
                            return searchResponse;
                        }
                    }
                }
                return searchResponse;
            });
        }

        private async Task<List<ImapSearchResponse>> GetEmailIdsInSpecificFoldersAsync(CancellationToken cancelToken)
        {
            return await Task.Run(async() => {
                await imapServer.Inbox.OpenAsync(FolderAccess.ReadOnly);
                IList<IMailFolder> allFolders = imapServer.GetFoldersAsync(imapServer.PersonalNamespaces[0]).Result;
                await imapServer.Inbox.CloseAsync(false);

                List<ImapSearchResponse> searchResponse = new List<ImapSearchResponse>();
                foreach(IMailFolder mailfolder in allFolders)
                {
                    // Filter names are compared to each folder's Name case-insensitively, and the
                    // NonExistent check still applies. Name is the leaf name, so nested folders
                    // with the same leaf all match.
                    if(_searchFilter.FoldersToSearch.Any(nfolder => nfolder.Equals(mailfolder.Name, StringComparison.OrdinalIgnoreCase)) && !mailfolder.Attributes.ToString().Contains("NonExistent"))
                    {
                        searchResponse = GetUniqueIdsInFolderAsync(mailfolder, searchResponse).Result;
                        if(cancelToken.IsCancellationRequested)
                        {
                            return searchResponse;
                        }
                    }
                }
                return searchResponse;
            });
        }

        /// <summary>
        /// Appends to the list it is given and returns that same list. A folder with no matches
        /// adds nothing, so every response has at least one id. The folder is closed without
        /// expunging.
        /// </summary>
        private async Task<List<ImapSearchResponse>> GetUniqueIdsInFolderAsync(IMailFolder mailFolder, List<ImapSearchResponse> searchResponse)
        {
            return await Task.Run(async() => {
                await mailFolder.OpenAsync(FolderAccess.ReadOnly);
                List<UniqueId> emailIds = mailFolder.SearchAsync(searchQueryToUse).Result.Cast<UniqueId>().ToList();
                if(emailIds.Count != 0)
                {
                    searchResponse.Add(new ImapSearchResponse { FolderName = mailFolder.Name, UniqueMailIds = CreateUniqueIdWrapper(emailIds, mailFolder).Result });
                }
                await mailFolder.CloseAsync(false);
                return searchResponse;
            });
        }

        /// <summary>
        /// Wraps each id with its folder, validity and IsValid and marks CanDelete false. Ids keep
        /// the order the search returned them in.
        /// </summary>
        private async Task<List<UniqueIdWrapper>> CreateUniqueIdWrapper(List<UniqueId> uniqueIds, IMailFolder mailFolder)
        {
            return await Task.Run(() => {
                List<UniqueIdWrapper> wrappedUniqueIds = new List<UniqueIdWrapper>();
                foreach(var uniqueId in uniqueIds)
                {
                    // An id or validity above int.MaxValue is stored as a negative int; the
                    // cast back to uint restores it.
                    UniqueIdWrapper uniqueIdWrapper = new UniqueIdWrapper { Id = unchecked((int)uniqueId.Id),
                                                                            MailFolder = mailFolder,
                                                                            validity = unchecked((int)uniqueId.Validity),
                                                                            IsValid = uniqueId.IsValid,
                                                                            CanDelete = false };
                    wrappedUniqueIds.Add(uniqueIdWrapper);
                }
                return wrappedUniqueIds;
            });
        }
    }
}
