using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;

namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeServiceProxy : ExchangeServiceProxyBase
    {
        public ExchangeServiceProxy(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            ExchangeService = (serviceUrl == null) ? CreateExcangeServiceWithoutServiceUrl(impersonationUserEmailAddress, userPassword) : CreateExcangeServiceWithServiceUrl(serviceUrl, userPassword);
        }

        private ExchangeService CreateExcangeServiceWithoutServiceUrl(string impersonationUserEmailAddress, string userPassword)
        {
            var exchangeService = base.CreateExchangeService(impersonationUserEmailAddress, userPassword);
            exchangeService.AutodiscoverUrl(impersonationUserEmailAddress, RedirectionUrlValidationCallback);
            
            return exchangeService;
        }

        private ExchangeService CreateExcangeServiceWithServiceUrl(Uri serviceUrl, string userPassword)
        {
            var exchangeService = base.CreateExchangeService(serviceUrl, userPassword);
            return exchangeService;
        }

        public override IEnumerable<ExchangeMailbox> GetSearchableMailboxes()
        {
            var userSettingName = UserSettingName.UserDN;
            var userSettings = new UserSettings(ExchangeService, userSettingName);

            if (userSettings.Settings.Keys.Contains(userSettingName))
            {
                var searchableUserNames = userSettings.Settings[userSettingName].ToString().Split('|');

                return searchableUserNames.Select(item => new ExchangeMailbox(item));
            }

            return new List<ExchangeMailbox>();
        }

        public override IEnumerable<ExchangeEmail> GetEmailsInMailbox(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.Inbox, mailboxSmtpAddress);
            var foundEmails = GetMatchingEmails(mailboxFolder, nameSoughtPerson, emailSoughtPerson);
            var exchangeEmails = foundEmails.Select(item => ExchangeServiceConverter.ConvertToExchangeEmail((EmailMessage)item, mailboxSmtpAddress));

            return exchangeEmails;
        }

        public override IEnumerable<ExchangeId> GetEmailIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.Inbox, mailboxSmtpAddress);
            var foundEmails = GetMatchingEmails(mailboxFolder, nameSoughtPerson, emailSoughtPerson);
            var exchangeEmails = foundEmails.Select(item => ExchangeServiceConverter.ConvertToExchangeEmailId((EmailMessage) item, mailboxSmtpAddress));

            return exchangeEmails;
        }

        public override IEnumerable<ExchangeContact> GetContactsInMailbox(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.Contacts, mailboxSmtpAddress);
            var foundContacts = GetMatchingEmails(mailboxFolder, nameSoughtPerson, emailSoughtPerson);
            var exchangeContacts = foundContacts.Select(item => ExchangeServiceConverter.ConvertToExchangeContact((Contact)item, mailboxSmtpAddress));

            return exchangeContacts;
        }

        public override IEnumerable<ExchangeId> GetContactIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.Contacts, mailboxSmtpAddress);
            var foundContacts = GetMatchingEmails(mailboxFolder, nameSoughtPerson, emailSoughtPerson);
            var exchangeContacts = foundContacts.Select(item => ExchangeServiceConverter.ConvertToExchangeContactId((Contact)item, mailboxSmtpAddress));

            return exchangeContacts;
        }

        private IEnumerable<Item> GetMatchingEmails(FolderId mailboxFolder, string nameSoughtPerson, string emailSoughtPerson)
        {
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.PrincipalName, mailboxFolder.Mailbox.ToString());

            var matchingResult = new List<Item>();
            var itemView = new ItemView(base.ItemViewIncrement);
            var mainDisplayNameTokenizer = new DisplayNameTokenizer(nameSoughtPerson).GetMainDisplayName();
            var searchFilter = CreateSearchFilter(mainDisplayNameTokenizer, emailSoughtPerson);
            var folderView = new FolderView(base.MaxAmountFoldersToRetrieve);
            folderView.Traversal = FolderTraversal.Deep;
            var searchFolders = ExchangeService.FindFolders(mailboxFolder, folderView);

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

            itemView.Offset = 0;

            return result;
        }

        public override IEnumerable<ExchangeFolder> GetSearchableFolders(ExchangeMailbox mailboxToSearch)
        {
            var mailboxFolder = new FolderId(WellKnownFolderName.MsgFolderRoot, mailboxToSearch.MailboxSmtpAddress);
            var folderView = new FolderView(base.MaxAmountFoldersToRetrieve);
            folderView.Traversal = FolderTraversal.Deep;
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.PrincipalName, mailboxToSearch.MailboxSmtpAddress);
            var exchangeFolders = ExchangeService.FindFolders(mailboxFolder, folderView);
            var searchableFolders = exchangeFolders.Select(item => ExchangeServiceConverter.ConvertToExchangeFolder(item, mailboxToSearch.MailboxSmtpAddress));

            return searchableFolders;
        }  

        public override IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItems(IEnumerable<ExchangeItem> items, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence)
        {
            if (!items.Any())
            {
                return new List<ExchangeItemDeletionResponse>();
            }

            var mailboxSmtpAddress = items.First().MailboxSmtpAddress;
            DeleteMode deleteMode = DeleteMode.HardDelete;
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.PrincipalName, mailboxSmtpAddress);
            var itemsDataPartioned = items.Partition(32);

            var deletionResponses = new List<ExchangeItemDeletionResponse>();
            foreach (var partion in itemsDataPartioned)
            {
                var itemIdCollection = partion.Select(item => new ItemId(item.Id));
                var deletionResult = ExchangeService.DeleteItems(itemIdCollection, deleteMode, sendCancellationsMode, affectedTaskOccurrence);
                deletionResponses.AddRange(deletionResult.Select(item => new ExchangeItemDeletionResponse()
                {
                    DeletionResult = item.Result,
                    ErrorMessage = item.ErrorMessage,
                    ErrorType = item.ErrorCode.ToString(),
                    ItemId = (item.GetType().GetProperty("ItemId")?.GetValue(item, null) as ItemId)?.UniqueId
                }));
            }

            return deletionResponses;
        }

        public override IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItemsById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence)
        {
            if (!itemIds.Any())
            {
                return new List<ExchangeItemDeletionResponse>();
            }

            var mailboxSmtpAddress = itemIds.First().MailboxSmtpAddress;
            DeleteMode deleteMode = DeleteMode.HardDelete;
            ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.PrincipalName, mailboxSmtpAddress);
            var itemsDataPartioned = itemIds.Partition(32);

            var deletionResponses = new List<ExchangeItemDeletionResponse>();
            foreach (var partion in itemsDataPartioned)
            {
                ServiceResponseCollection<Microsoft.Exchange.WebServices.Data.ServiceResponse> deleteResponse = ExchangeService.DeleteItems(partion, deleteMode, sendCancellationsMode, affectedTaskOccurrence);
                deletionResponses.AddRange(deleteResponse.Select(item => new ExchangeItemDeletionResponse()
                {
                    DeletionResult = item.Result,
                    ErrorMessage = item.ErrorMessage,
                    ErrorType = item.ErrorCode.ToString(),
                    ItemId = (item.GetType().GetProperty("ItemId")?.GetValue(item, null) as ItemId)?.UniqueId
                }));
            }

            return deletionResponses;
        }
    }
}
