// Stand-in for the Exchange Web Services client: the service answers from a directory on disk that its file: URL names.
// Each mailbox is a folder named by its SMTP address; its folders (Inbox, Calendar, Contacts, Tasks, Deleted Items, ...) hold one file per item.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Microsoft.Exchange.WebServices.Data
{
    public delegate bool AutodiscoverRedirectionUrlValidationCallback(string redirectionUrl);

    public class ExchangeService
    {
        /// <summary>The environment variable with the file: URL of the directory the stand-in answers autodiscover for.</summary>
        public const string StandInUrlVariable = "EXCHANGE_STANDIN_URL";

        private const string DeletedItemsFolderName = "Deleted Items";

        public Uri Url { get; set; }

        public ICredentials Credentials { get; set; }

        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        /// <summary>
        /// Answers for the stand-in's own directory: a mailbox found there sets Url to it. For an address
        /// it doesn't hold, a file "domain.autodiscover" in the directory plays the domain's redirection;
        /// the callback decides whether it may be followed.
        /// </summary>
        public void AutodiscoverUrl(string emailAddress, AutodiscoverRedirectionUrlValidationCallback validateRedirectionUrlCallback)
        {
            var standInUrl = Environment.GetEnvironmentVariable(StandInUrlVariable);
            if (string.IsNullOrEmpty(standInUrl))
            {
                throw new AutodiscoverLocalException("The Autodiscover service couldn't be located.");
            }

            var standInUri = new Uri(standInUrl);
            if (HoldsMailbox(standInUri, emailAddress))
            {
                Url = standInUri;
                return;
            }

            var domain = emailAddress.Substring(emailAddress.IndexOf('@') + 1);
            var redirectionFile = Path.Combine(standInUri.LocalPath, domain + ".autodiscover");
            if (File.Exists(redirectionFile))
            {
                var redirectionUrl = File.ReadAllText(redirectionFile).Trim();
                if (!validateRedirectionUrlCallback(redirectionUrl))
                {
                    throw new AutodiscoverLocalException($"Autodiscover blocked a potentially insecure redirection to {redirectionUrl}.");
                }

                var redirectedUri = new Uri(redirectionUrl);
                if (HoldsMailbox(redirectedUri, emailAddress))
                {
                    Url = redirectedUri;
                    return;
                }
            }

            throw new AutodiscoverLocalException("The Autodiscover service couldn't be located.");
        }

        private static bool HoldsMailbox(Uri uri, string emailAddress) => uri.IsFile && Directory.Exists(Path.Combine(uri.LocalPath, emailAddress));

        public GetSearchableMailboxesResponse GetSearchableMailboxes(string searchFilter, bool expandGroupMembership)
        {
            // expandGroupMembership is ignored here; the library's call would also list the
            // members of distribution groups.
            var mailboxes = Directory.GetDirectories(RootDirectory)
                .Select(Path.GetFileName)
                .Where(name => string.IsNullOrEmpty(searchFilter) || name.IndexOf(searchFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(name => name, StringComparer.Ordinal)
                .Select(name => new SearchableMailbox(name, name));
            return new GetSearchableMailboxesResponse(mailboxes.ToArray());
        }

        public FindFoldersResults FindFolders(WellKnownFolderName parentFolderName, FolderView view)
        {
            return FindFolders(new FolderId(parentFolderName), view);
        }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            var searchOption = view.Traversal == FolderTraversal.Deep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            var folders = Directory.GetDirectories(FolderDirectory(parentFolderId), "*", searchOption)
                .OrderBy(directory => directory, StringComparer.Ordinal)
                .Select(directory => new Folder(new FolderId(ToId(directory)), Path.GetFileName(directory)))
                .ToList();
            var page = view.Page(folders, out var moreAvailable);
            return new FindFoldersResults(page, moreAvailable);
        }

        public FindItemsResults<Item> FindItems(WellKnownFolderName parentFolderName, SearchFilter searchFilter, ViewBase view)
        {
            return FindItems(new FolderId(parentFolderName), searchFilter, view);
        }

        public FindItemsResults<Item> FindItems(FolderId parentFolderId, SearchFilter searchFilter, ViewBase view)
        {
            var items = Directory.GetFiles(FolderDirectory(parentFolderId))
                .OrderBy(file => file, StringComparer.Ordinal)
                .Select(ReadItem)
                .Where(item => item != null && (searchFilter == null || searchFilter.Matches(item)))
                .ToList();
            var page = ((PagedView)view).Page(items, out var moreAvailable);
            if (view.PropertySet != null)
            {
                page.ForEach(item => item.MarkLoaded(view.PropertySet));
            }
            return new FindItemsResults<Item>(page, moreAvailable);
        }

        public ServiceResponseCollection<GetItemResponse> BindToItems(IEnumerable<ItemId> itemIds, PropertySet propertySet)
        {
            var responses = new List<GetItemResponse>();
            foreach (var itemId in itemIds)
            {
                try
                {
                    responses.Add(new GetItemResponse(BindItem(itemId, propertySet), ServiceError.NoError, null));
                }
                catch (ServiceResponseException e)
                {
                    responses.Add(new GetItemResponse(null, ServiceError.ErrorItemNotFound, e.Message));
                }
            }
            return new ServiceResponseCollection<GetItemResponse>(responses);
        }

        /// <summary>HardDelete removes the item's file; MoveToDeletedItems moves it into the mailbox's Deleted Items folder.</summary>
        public ServiceResponseCollection<ServiceResponse> DeleteItems(IEnumerable<ItemId> itemIds, DeleteMode deleteMode,
            SendCancellationsMode? sendCancellationsMode, AffectedTaskOccurrence? affectedTaskOccurrences)
        {
            // sendCancellationsMode and affectedTaskOccurrences are ignored here, while the
            // library uses them to send meeting cancellations and to pick which occurrences of a
            // recurring task are deleted.
            var responses = new List<ServiceResponse>();
            foreach (var itemId in itemIds)
            {
                var file = ItemFile(itemId);
                if (file == null)
                {
                    responses.Add(new ServiceResponse(ServiceResult.Error, ServiceError.ErrorItemNotFound, "The specified object was not found in the store."));
                    continue;
                }

                if (deleteMode == DeleteMode.HardDelete)
                {
                    File.Delete(file);
                }
                else
                {
                    var mailbox = itemId.UniqueId.Split('/')[0];
                    var deletedItems = Path.Combine(RootDirectory, mailbox, DeletedItemsFolderName);
                    Directory.CreateDirectory(deletedItems);
                    File.Move(file, Path.Combine(deletedItems, Path.GetFileName(file)));
                }
                responses.Add(new ServiceResponse(ServiceResult.Success, ServiceError.NoError, null));
            }
            return new ServiceResponseCollection<ServiceResponse>(responses);
        }

        internal Item BindItem(ItemId itemId, PropertySet propertySet)
        {
            var file = ItemFile(itemId);
            var item = file == null ? null : ReadItem(file);
            if (item == null)
            {
                throw new ServiceResponseException("The specified object was not found in the store.");
            }
            item.MarkLoaded(propertySet);
            return item;
        }

        private Item ReadItem(string file)
        {
            var item = ItemFileReader.Read(file);
            if (item != null)
            {
                item.Service = this;
                item.Id = new ItemId(ToId(file));
                item.Values[ItemSchema.ParentFolderId] = new FolderId(ToId(Path.GetDirectoryName(file)));
            }
            return item;
        }

        private string ItemFile(ItemId itemId)
        {
            var file = Path.Combine(RootDirectory, itemId.UniqueId);
            return File.Exists(file) ? file : null;
        }

        private string RootDirectory
        {
            get
            {
                // Any URL but a file: URL fails here with ServiceRequestException, where the
                // library would send its requests to that web service.
                if (Url == null || !Url.IsFile)
                {
                    throw new ServiceRequestException($"The request failed: the stand-in answers only for a file: URL, not for '{Url}'.");
                }
                return Url.LocalPath;
            }
        }

        private string FolderDirectory(FolderId folderId)
        {
            string directory;
            if (folderId.FolderName.HasValue)
            {
                // With no mailbox on the folder id, the library uses the impersonated or
                // authenticated user; here ImpersonatedUserId.Id or the credential's user name
                // becomes the folder name whatever its ConnectingIdType, and with neither the
                // well-known folder is looked for directly under the directory.
                var mailbox = folderId.Mailbox?.Address ?? ImpersonatedUserId?.Id ?? (Credentials as NetworkCredential)?.UserName;
                directory = Path.Combine(RootDirectory, mailbox ?? string.Empty, WellKnownFolderDirectory(folderId.FolderName.Value));
            }
            else
            {
                directory = Path.Combine(RootDirectory, folderId.UniqueId);
            }

            if (!Directory.Exists(directory))
            {
                throw new ServiceResponseException("The specified folder could not be found in the store.");
            }
            return directory;
        }

        private static string WellKnownFolderDirectory(WellKnownFolderName folderName)
        {
            switch (folderName)
            {
                // Both lead to the mailbox folder itself; in the library the message folder root
                // lies below the mailbox root.
                case WellKnownFolderName.Root:
                case WellKnownFolderName.MsgFolderRoot:
                    return string.Empty;
                default:
                    return folderName.ToString();
            }
        }

        private string ToId(string path)
        {
            // Ids here are paths relative to the directory with '/' between parts, e.g. root
            // C:\data and file C:\data\box\Inbox\item1 give box/Inbox/item1; the library's ids are
            // opaque strings.
            return path.Substring(RootDirectory.TrimEnd(Path.DirectorySeparatorChar).Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }
    }
}
