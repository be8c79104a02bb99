/*
 * Searches one mailbox at a time while impersonating its owner. Contact lookup checks the Contacts
 * folder and its subfolders with a name-and-email filter, paging through the results of each
 * folder. Folder listing walks everything under the message root. All calls change
 * ExchangeService.ImpersonatedUserId on the shared service, and the contact search reuses one
 * ItemView whose offset is reset after each folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;

namespace zaldeTra.WebServices.Exchange
{
    public partial class ExchangeServiceProxy : ExchangeServiceProxyBase
    {
        public IEnumerable<ExchangeContact> GetContactsInMailbox(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.Contacts, mailboxSmtpAddress);
            var foundContacts = GetMatchingEmails(mailboxFolder, nameSoughtPerson, emailSoughtPerson);
            // The conversion is lazy, so each item is cast to Contact only when the caller
            // enumerates, and a non-Contact item would throw there.
            var exchangeContacts = foundContacts.Select(item => ExchangeServiceConverter.ConvertToExchangeContact((Contact)item, mailboxSmtpAddress));

            return exchangeContacts;
        }

        private IEnumerable<Item> GetMatchingEmails(FolderId mailboxFolder, string nameSoughtPerson, string emailSoughtPerson)
        {
            // Impersonation follows the folder's mailbox, so the following FindFolders and
            // FindItems run as that mailbox's user, and the setting persists for later calls.
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.PrincipalName, mailboxFolder.Mailbox.ToString());

            var matchingResult = new List<Item>();
            // One view, with a page size of ItemViewIncrement, is reused for every folder;
            // GetMatchingResult resets its Offset to 0, so each folder starts from its first page.
            var itemView = new ItemView(base.ItemViewIncrement);
            var mainDisplayNameTokenizer = new DisplayNameTokenizer(nameSoughtPerson).GetMainDisplayName();
            var searchFilter = CreateSearchFilter(mainDisplayNameTokenizer, emailSoughtPerson);
            // Deep traversal lists nested folders too, but with no paging over folders, only the
            // first MaxAmountFoldersToRetrieve of them are searched.
            var folderView = new FolderView(base.MaxAmountFoldersToRetrieve);
            folderView.Traversal = FolderTraversal.Deep;
            var searchFolders = ExchangeService.FindFolders(mailboxFolder, folderView);
            // The starting folder is searched first, because FindFolders returns only folders
            // below it.
            matchingResult.AddRange(GetMatchingResult(mailboxFolder, ExchangeService.FindItems(mailboxFolder, searchFilter, itemView), searchFilter, itemView));

            foreach (var folderItem in searchFolders.AsEnumerable())
            {
                FindItemsResults<Item> itemsResult = ExchangeService.FindItems(folderItem.Id, searchFilter, itemView);
                matchingResult.AddRange(GetMatchingResult(folderItem.Id, itemsResult, searchFilter, itemView));
            }

            return matchingResult;
        }

        private List<Item> GetMatchingResult(FolderId folderId, FindItemsResults<Item> itemsResult, SearchFilter searchFilter, ItemView itemView)
        {
            var result = new List<Item>();

            // With a page size of 100 and 250 matches, this adds 100, sets offset 100, adds 100,
            // sets offset 200, then adds 50 and stops when MoreAvailable is false. An empty first
            // page adds nothing.
            while (itemsResult.Count() > 0)
            {
                result.AddRange(itemsResult);

                if (!itemsResult.MoreAvailable)
                {
                    break;
                }

                itemView.Offset += itemsResult.Items.Count;
                itemsResult = ExchangeService.FindItems(folderId, searchFilter, itemView);
            }

            // Without this reset, the next folder's search would start at the previous folder's
            // offset and skip items.
            itemView.Offset = 0;

            return result;
        }

        /// <summary>
        /// Lists every folder under the mailbox's message root, up to MaxAmountFoldersToRetrieve,
        /// impersonating the mailbox before the lookup; the conversion to ExchangeFolder happens
        /// lazily, on enumeration.
        /// </summary>
        public IEnumerable<ExchangeFolder> GetSearchableFolders(ExchangeMailbox mailboxToSearch)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.MsgFolderRoot, mailboxToSearch.MailboxSmtpAddress);
            var folderView = new FolderView(base.MaxAmountFoldersToRetrieve);
            folderView.Traversal = FolderTraversal.Deep;
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.PrincipalName, mailboxToSearch.MailboxSmtpAddress);
            var exchangeFolders = ExchangeService.FindFolders(mailboxFolder, folderView);
            var searchableFolders = exchangeFolders.Select(item => ExchangeServiceConverter.ConvertToExchangeFolder(item, mailboxToSearch.MailboxSmtpAddress));

            return searchableFolders;
        }  

    }
}
