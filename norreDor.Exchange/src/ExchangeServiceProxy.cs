/*
 * Reads emails, tasks, contacts and calendar appointments from mailboxes through the EWS managed
 * API ExchangeService held by the base class, and can permanently delete items by ID. Each read
 * follows the same path: check that the service URL is set, impersonate the target mailbox, page
 * through ID-only search results 1000 at a time, bind a small property set for all candidates in
 * one batch, keep items whose people fields exactly match the sought name or address, and then,
 * for full results, load the remaining properties into the project's wrapper types. Impersonation
 * is state on the shared service and stays set after each call, so every mailbox method sets it
 * before its first request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;
using static Microsoft.Exchange.WebServices.Data.SearchFilter;

namespace norreDor.Exchange
{
    /// <summary>
    /// The four search filters are built once in the constructor and reused by every search. They
    /// only narrow the server-side candidates to items that have the relevant people or date
    /// fields. The exact name and address match is done on the client afterwards, by the Filter
    /// methods.
    /// </summary>
    public class ExchangeServiceProxy : ExchangeServiceProxyBase
    {
        #region constructor

        /// <summary>
        /// The page size is assigned before the filters are built. If no URL is passed,
        /// AutodiscoverUrl can set one later. Every mailbox read and deletion method first calls
        /// ValidateExchangeServiceUrlIsSet and throws until a URL exists.
        /// </summary>
        public ExchangeServiceProxy(string userEmailAddress, string userPassword, Uri serviceUrl = null) :
            base(userEmailAddress, userPassword, serviceUrl)
        {
            // Serves as both the view page size and the step by which each paging loop advances
            // the view offset. The two must stay equal, or pages would overlap or be skipped.
            EwsDefaultMaxPageSize = 1000;
            CreateEmailSearchFilter();
            CreateAppointmentSearchFilter();
            CreateContactSearchFilter();
            CreateTaskSearchFilter();
        }

        #endregion

        #region properties

        /// <summary>
        /// Getter-only, so it can be assigned only in the constructor.
        /// </summary>
        private int EwsDefaultMaxPageSize { get; }
        private SearchFilterCollection EmailSearchFilter { get; set; }
        private SearchFilterCollection AppointmentSearchFilter { get; set; }
        private SearchFilterCollection ContactSearchFilter { get; set; }
        /// <summary>
        /// Publicly settable. GetTasks and GetTaskIds read it at call time, so a replacement filter
        /// takes effect on their next call.
        /// </summary>
        public SearchFilterCollection TaskSearchFilter { get; set; }

        #endregion

        #region helper functions

        /// <summary>
        /// OR filter: an item qualifies when any one of From, Sender or ReceivedBy exists. It is
        /// used in GetAllEmailsInFolder for every folder of the mailbox.
        /// </summary>
        private void CreateEmailSearchFilter()
        {
            var hasSender = new Exists(EmailMessageSchema.From);
            var hasSent = new Exists(EmailMessageSchema.Sender);
            var hasReceived = new Exists(EmailMessageSchema.ReceivedBy);

            EmailSearchFilter = new SearchFilterCollection(LogicalOperator.Or, hasSender, hasSent, hasReceived);
        }

        /// <summary>
        /// AND filter: only items that have a start, an end and an organizer are found.
        /// CreateAppointmentWrappers reads Organizer.Name directly and relies on this.
        /// </summary>
        private void CreateAppointmentSearchFilter()
        {
            var hasStartDate = new Exists(AppointmentSchema.Start);
            var hasEndDate = new Exists(AppointmentSchema.End);
            var hasOrganizer = new Exists(AppointmentSchema.Organizer);

            AppointmentSearchFilter =
                new SearchFilterCollection(LogicalOperator.And, hasStartDate, hasEndDate, hasOrganizer);
        }

        /// <summary>
        /// OR filter: a contact qualifies if it has at least one of display name, surname or given
        /// name, the same fields FilterContacts compares by name.
        /// </summary>
        private void CreateContactSearchFilter()
        {
            var hasDisplayName = new Exists(ContactSchema.DisplayName);
            var hasSurname = new Exists(ContactSchema.Surname);
            var hasGivenName = new Exists(ContactSchema.GivenName);

            ContactSearchFilter =
                new SearchFilterCollection(LogicalOperator.Or, hasDisplayName, hasSurname, hasGivenName);
        }

        /// <summary>
        /// OR filter: a task qualifies if it has an owner or a contacts list, the two fields
        /// FilterTasks later inspects.
        /// </summary>
        private void CreateTaskSearchFilter()
        {
            var hasOwner = new Exists(TaskSchema.Owner);
            var hasContacts = new Exists(TaskSchema.Contacts);

            TaskSearchFilter = new SearchFilterCollection(LogicalOperator.Or, hasOwner, hasContacts);
        }

        /// <summary>
        /// Guard called first by every mailbox read and deletion method, so no request is attempted
        /// against a service without an endpoint.
        /// </summary>
        private void ValidateExchangeServiceUrlIsSet()
        {
            if (ExchangeService.Url == null)
            {
                throw new MissingUrlException(
                    "The URL of the exchange service proxy has to be set in order to use its functionality.");
            }
        }

        #endregion

        #region expose service Url autodiscovery

        /// <summary>
        /// Validates the address through the base class before any network work. On success the EWS
        /// call stores the discovered endpoint in ExchangeService.Url, which satisfies
        /// ValidateExchangeServiceUrlIsSet for later calls.
        /// </summary>
        public override void AutodiscoverUrl(string endpointEmailAddress)
        {
            ValidateUserEmailAddress(endpointEmailAddress);
            TryAutodiscoverUrl(endpointEmailAddress);
        }

        private void TryAutodiscoverUrl(string endpointEmailAddress)
        {
            try
            {
                // The callback is asked whether to follow each autodiscover redirection. Only
                // redirections to HTTPS URLs are followed.
                ExchangeService.AutodiscoverUrl(endpointEmailAddress, ValidateHRedirectionUrlUsesHttps);
            }
            catch (AutodiscoverLocalException aLex)
            {
                // Only AutodiscoverLocalException is translated, into an ArgumentException that
                // keeps it as the inner exception. Any other failure propagates unchanged.
                throw new ArgumentException("Couldn't locate the Autodiscover service for the transmitted endpoint " +
                                            "e-mail address.", aLex);
            }
        }

        private bool ValidateHRedirectionUrlUsesHttps(string redirectionUrl) =>
            redirectionUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase);

        #endregion

        #region expose getters for mailbox access

        /// <summary>
        /// Sets impersonation on the shared service object. Every later request made through it
        /// runs as this mailbox until the next call replaces the ID.
        /// </summary>
        private void ImpersonateUser(string emailAddressOfUserToImpersonate)
        {
            ExchangeService.ImpersonatedUserId =
                new ImpersonatedUserId(ConnectingIdType.SmtpAddress, emailAddressOfUserToImpersonate);
        }

        /// <summary>
        /// A new view is created for each search because the paging loops increase its Offset in
        /// place. Reusing a view would start the next search partway through.
        /// </summary>
        private ItemView InstantiateMaxPageSizeNoOffsetItemView()
        {
            const int initialOffset = 0;

            return new ItemView(EwsDefaultMaxPageSize, initialOffset,
                OffsetBasePoint.Beginning);
        }

        /// <summary>
        /// Changes the passed view and returns that same instance. Callers ignore the return value
        /// and rely on the in-place change.
        /// </summary>
        private ItemView SetItemViewToLoadIdOnly(ItemView itemView)
        {
            itemView.PropertySet = PropertySet.IdOnly;

            return itemView;
        }

        /// <summary>
        /// Only mailboxes with a non-empty display name that are not membership groups are kept.
        /// CreateMailboxWrappers then also drops entries without an SMTP address. The impersonation
        /// from earlier calls is left unchanged.
        /// </summary>
        public override IEnumerable<ExchangeMailbox> GetSearchableMailboxes()
        {
            ValidateExchangeServiceUrlIsSet();

            var response = TryGetSearchableMailboxes();

            var mailboxLs = new List<SearchableMailbox>();
            foreach (var nxt in response.SearchableMailboxes)
            {
                if (!string.IsNullOrEmpty(nxt.DisplayName) && !nxt.IsMembershipGroup)
                {
                    mailboxLs.Add(nxt);
                }
            }

            return CreateMailboxWrappers(mailboxLs.AsEnumerable());
        }

        private GetSearchableMailboxesResponse TryGetSearchableMailboxes()
        {
            try
            {
                // Null search filter and group expansion turned off, so membership groups come
                // back as single entries and are then removed by the IsMembershipGroup check.
                return ExchangeService.GetSearchableMailboxes(null, false);
            }
            catch (ServiceRequestException ex)
            {
                // Only ServiceRequestException is wrapped. Other EWS exceptions reach the caller
                // unchanged.
                throw new ServiceException("An error occured while trying to execute a service.", ex);
            }
        }

        /// <summary>
        /// Entries whose SmtpAddress is null are skipped, so the result can hold fewer wrappers
        /// than the mailboxes passed in.
        /// </summary>
        private IEnumerable<ExchangeMailbox> CreateMailboxWrappers(IEnumerable<SearchableMailbox> mailboxes)
        {
            var wrappers = new List<ExchangeMailbox>();
            foreach (var mailbox in mailboxes)
            {
                if (mailbox.SmtpAddress != null)
                {
                    wrappers.Add(new ExchangeMailbox(mailbox.SmtpAddress));
                }
            }

            return wrappers;
        }

        /// <summary>
        /// Same search and filtering path as GetEmailsInMailbox, but stops after the exact match.
        /// Only IDs are returned, each tagged with the mailbox so DeleteExchangeItemsById can
        /// impersonate it again.
        /// </summary>
        public override IEnumerable<ExchangeId> GetEmailIds(string mailboxSmtpAddress, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var foldersLs = GetAllFoldersOfMailbox();
            var emailMessageLs = new List<EmailMessage>(GetEmailsInFolders(foldersLs));
            var filteredFoldersLs = FilterRawEmails(emailMessageLs.AsEnumerable(), nameSoughtPerson, emailSoughtPerson);
            var emailIds = CreateEmailIdWrapper(filteredFoldersLs, mailboxSmtpAddress);

            return emailIds;
        }

        /// <summary>
        /// Returns null for null input. Otherwise it returns one ID per email, in input order, each
        /// tagged with the given mailbox address.
        /// </summary>
        private IEnumerable<ExchangeId> CreateEmailIdWrapper(IEnumerable<EmailMessage> exchangeEmails,
            string mailboxSmtpAddress)
        {
            if (exchangeEmails == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeId>();
            foreach (var email in exchangeEmails)
            {
                wrappers.Add(new ExchangeId(email.Id.UniqueId) {MailboxSmtpAddress = mailboxSmtpAddress});
            }

            return wrappers.AsEnumerable();
        }

        /// <summary>
        /// Only the emails that pass FilterRawEmails are loaded with MIME content and parent
        /// folder. The folder list fetched at the start is reused to attach the folder display
        /// names at the end.
        /// </summary>
        public override IEnumerable<ExchangeEmail> GetEmailsInMailbox(string mailboxSmtpAddress,
            string nameSoughtPerson, string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var folders = GetAllFoldersOfMailbox();
            var rawEmails = new List<EmailMessage>(GetEmailsInFolders(folders));
            var filteredEmails = FilterRawEmails(rawEmails, nameSoughtPerson, emailSoughtPerson);
            var emails = LoadAdditionalEmailData(filteredEmails);
            var emailWrappers = CreateEmailWrappers(mailboxSmtpAddress, emails);
            // This works on the wrappers already returned, because CreateEmailWrappers returns a
            // materialized list. With a lazy projection the assigned display names would be lost.
            AddParentFolderDisplayNameToEmailWrappers(emailWrappers, folders);

            return emailWrappers;
        }

        /// <summary>
        /// Walks every folder below the mailbox root of the impersonated user, one page at a time,
        /// keeping only each folder's ID and display name.
        /// </summary>
        private IEnumerable<ExchangeFolder> GetAllFoldersOfMailbox()
        {
            var folderView = InstantiateMaxPageSizeNoOffsetFolderView();
            SetFolderViewToLoadIdAndFolderName(folderView);
            // Deep traversal returns all descendants of the root, not just its direct children.
            folderView.Traversal = FolderTraversal.Deep;
            var resultLs = new List<Folder>();

            bool moreAvailable;
            do
            {
                var results = ExchangeService.FindFolders(WellKnownFolderName.Root, folderView);
                resultLs.AddRange(results.Folders);
                moreAvailable = results.MoreAvailable;
                if (moreAvailable)
                {
                    // Example: with 2500 folders the requests use offsets 0, 1000 and 2000. The
                    // third page returns 500 folders with MoreAvailable false, which ends the
                    // loop.
                    folderView.Offset += EwsDefaultMaxPageSize;
                }
            } while (moreAvailable);

            var wrappers = CreateFolderWrappers(resultLs);

            return wrappers;
        }

        private FolderView InstantiateMaxPageSizeNoOffsetFolderView()
        {
            const int initialOffset = 0;

            return new FolderView(EwsDefaultMaxPageSize, initialOffset, OffsetBasePoint.Beginning);
        }

        private FolderView SetFolderViewToLoadIdAndFolderName(FolderView folderView)
        {
            // Builds a new set from the IdOnly base instead of adding to the shared
            // PropertySet.IdOnly instance, so DisplayName is requested only for this view.
            folderView.PropertySet = new PropertySet(BasePropertySet.IdOnly);
            folderView.PropertySet.Add(FolderSchema.DisplayName);

            return folderView;
        }

        private IEnumerable<ExchangeFolder> CreateFolderWrappers(IEnumerable<Folder> folders)
        {
            var wrappers = new List<ExchangeFolder>();
            foreach (var folder in folders)
            {
                wrappers.Add(new ExchangeFolder(folder.Id.UniqueId, folder.DisplayName));
            }

            return wrappers;
        }

        /// <summary>
        /// Searches folders one by one. GetEmailsInFolder creates a fresh view per folder, so each
        /// folder's paging starts again at offset 0.
        /// </summary>
        private IEnumerable<EmailMessage> GetEmailsInFolders(IEnumerable<ExchangeFolder> folders)
        {
            var emailLs = new List<EmailMessage>();

            foreach (var folder in folders)
            {
                var unreadMailsOfFolderLs = GetEmailsInFolder(folder.Id);
                emailLs.AddRange(unreadMailsOfFolderLs);
            }

            return emailLs;
        }

        private IEnumerable<EmailMessage> GetEmailsInFolder(FolderId folderId)
        {
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);

            var emails = GetAllEmailsInFolder(folderId, itemView);

            return emails;
        }

        private IEnumerable<EmailMessage> GetAllEmailsInFolder(FolderId folderId, ItemView itemView)
        {
            var emailLs = new List<EmailMessage>();

            var moreAvailable = false;
            do
            {
                FindItemsResults<Item> rawItems = null;
                try
                {
                    // If a page fails with ServiceResponseException, the emails collected so far
                    // are returned. A folder that fails on its first page contributes nothing, and
                    // the search of the other folders continues.
                    rawItems = ExchangeService.FindItems(folderId, EmailSearchFilter, itemView);
                }
                catch (ServiceResponseException)
                {
                    // Most likely a GroupMailbox folder that can't be searched and triggered an exception instead.
                    return emailLs;
                }

                // Compares the exact runtime type, so items of any subclass of EmailMessage are
                // left out along with non-email items.
                var filteredItems = rawItems.Where(item => item.GetType() == typeof(EmailMessage));
                var emails = filteredItems.Select(item => (EmailMessage) item);
                emailLs.AddRange(emails);
                moreAvailable = rawItems.MoreAvailable;

                if (rawItems.MoreAvailable)
                {
                    itemView.Offset += EwsDefaultMaxPageSize;
                }
            } while (moreAvailable);

            return emailLs;
        }

        /// <summary>
        /// It is generally not suggested to send more than 1 request at a time, which is the reason for getting all
        /// emails and then applying the necessary additional properties.
        /// </summary>
        private IEnumerable<EmailMessage> FilterRawEmails(IEnumerable<EmailMessage> emails, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            // Copies the input into a list first, so the emptiness check and the batch bind work
            // on a fixed set.
            var filteredEmails = LoadEmailDataNeededForFiltering(new List<EmailMessage>(emails));
            var filteredEmail = FilterEmails(filteredEmails, nameSoughtPerson, emailSoughtPerson);

            return filteredEmail;
        }

        private IEnumerable<EmailMessage> LoadEmailDataNeededForFiltering(List<EmailMessage> emails)
        {
            // An empty list is returned as is, without sending a request.
            if (emails.Count == 0)
            {
                return emails;
            }

            var propertySet = new PropertySet();
            propertySet.Add(EmailMessageSchema.From);
            propertySet.Add(EmailMessageSchema.Sender);
            propertySet.Add(EmailMessageSchema.ReceivedBy);
            propertySet.Add(EmailMessageSchema.ToRecipients);

            var emailIds = emails.Select(email => email.Id);
            // One batch request binds all candidates at once with only the fields FilterEmails
            // compares. This is the single request the summary above describes.
            var response = ExchangeService.BindToItems(emailIds, propertySet);
            var filteredEmails = response.Select(getItemResponse => getItemResponse.Item as EmailMessage);
            var ls = new List<EmailMessage>();
            // Responses without an item, or whose item is not an EmailMessage, become null through
            // the as-cast and are dropped here.
            foreach (var email in filteredEmails)
            {
                if (email != null)
                {
                    ls.Add(email);
                }
            }

            var rawEmails = ls.AsEnumerable();

            return rawEmails;
        }

        /// <summary>
        /// There is a method in the EWS managed API for searching items via text. However, those functions can
        /// also return results where there are similiarities with shared words, etc. So for an exact match, the
        /// emails are filtered afterwards.
        /// It also seems to be that those filters don't work on their own, much less in combination with each other.
        /// </summary>
        private IEnumerable<EmailMessage> FilterEmails(IEnumerable<EmailMessage> emails, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            var emailFoundInPropertyValue = false;
            var filteredEmails = new List<EmailMessage>();

            foreach (var email in emails)
            {
                // Each criterion counts only when its sought value is not blank, and a match on
                // either keeps the email; if both are blank, nothing is kept. From, Sender and
                // ReceivedBy are compared case-sensitively, recipients ignoring case. Example: for
                // "Ann Lee", From.Name "ann lee" misses, but a To recipient named "ANN LEE"
                // matches.
                if (!string.IsNullOrWhiteSpace(nameSoughtPerson) && (email.From?.Name == nameSoughtPerson ||
                    email.Sender?.Name == nameSoughtPerson ||
                    email.ReceivedBy?.Name == nameSoughtPerson ||
                    email.ToRecipients.Any(recipient =>
                        string.Equals(recipient.Name, nameSoughtPerson, StringComparison.OrdinalIgnoreCase))))
                {
                    emailFoundInPropertyValue = true;
                }

                if (!string.IsNullOrWhiteSpace(emailSoughtPerson) && (email.From?.Address == emailSoughtPerson ||
                    email.Sender?.Address == emailSoughtPerson ||
                    email.ReceivedBy?.Address == emailSoughtPerson ||
                    email.ToRecipients.Any(recipient =>
                        string.Equals(recipient.Address, emailSoughtPerson, StringComparison.OrdinalIgnoreCase))))
                {
                    emailFoundInPropertyValue = true;
                }

                // The flag is reset only after it was set, so it is always false when the next
                // email is checked.
                if (emailFoundInPropertyValue)
                {
                    filteredEmails.Add(email);
                    emailFoundInPropertyValue = false;
                }
            }

            return filteredEmails;
        }

        /// <summary>
        /// Unlike the batch bind used for filtering, Load sends one request per email. Properties
        /// are added to the same EmailMessage objects, which the returned list holds.
        /// </summary>
        private IEnumerable<EmailMessage> LoadAdditionalEmailData(IEnumerable<EmailMessage> emails)
        {
            var emailLs = new List<EmailMessage>(emails);
            var properties = new PropertySet();
            properties.Add(ItemSchema.MimeContent);
            properties.Add(ItemSchema.ParentFolderId);

            foreach (var email in emailLs)
            {
                email.Load(properties);
            }

            return emailLs;
        }

        private IEnumerable<ExchangeEmail> CreateEmailWrappers(string mailboxSmtpEmailAddress,
            IEnumerable<EmailMessage> emails)
        {
            var wrappers = new List<ExchangeEmail>();
            foreach (var email in emails)
            {
                // Needs MimeContent and ParentFolderId, which LoadAdditionalEmailData loaded. The
                // parent folder's UniqueId is later matched against the folder wrappers' IDs.
                wrappers.Add(new ExchangeEmail(email.Id.UniqueId, email.ParentFolderId.UniqueId,
                    mailboxSmtpEmailAddress, email.MimeContent.ToString()));
            }

            return wrappers;
        }

        private void AddParentFolderDisplayNameToEmailWrappers(IEnumerable<ExchangeEmail> emailWrappers,
            IEnumerable<ExchangeFolder> folderWrappers)
        {
            foreach (var emailWrapper in emailWrappers)
            {
                // Linear search per email over all folders. An email whose parent folder is not in
                // the list keeps its display name unset.
                var correspondingFolderLs =
                    folderWrappers.Where(folderWrapper => folderWrapper.Id == emailWrapper.ParentFolderId);
                var correspondingFolder = correspondingFolderLs.FirstOrDefault();
                if (correspondingFolder != null)
                {
                    emailWrapper.ParentFolderDisplayName = correspondingFolder.DisplayName;
                }
            }
        }

        /// <summary>
        /// Searches only the well-known Tasks folder of the impersonated mailbox, not other task
        /// folders. With no matching tasks the nulls passed down the chain make this return null
        /// rather than an empty list.
        /// </summary>
        public override IEnumerable<ExchangeId> GetTaskIds(string mailboxSmtpAddress, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);
            // The view's offset is changed in place while GetAllItemsInFolder pages through the
            // results.
            var items = GetAllItemsInFolder(WellKnownFolderName.Tasks, TaskSearchFilter, itemView);
            var rawTasks = LoadTaskDataNeededForFiltering(items.ToList());
            var filteredTasks = FilterTasks(rawTasks, nameSoughtPerson, emailSoughtPerson);
            var taskIds = CreateTaskIdWrapper(filteredTasks, mailboxSmtpAddress);

            return taskIds;
        }

        /// <summary>
        /// Returns null for null input, which is how an empty Tasks folder reaches GetTaskIds'
        /// caller.
        /// </summary>
        private IEnumerable<ExchangeId> CreateTaskIdWrapper(IEnumerable<Task> exchangeTasks, string mailboxSmtpAddress)
        {
            if (exchangeTasks == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeId>();
            foreach (var task in exchangeTasks)
            {
                wrappers.Add(new ExchangeId(task.Id.UniqueId)
                {
                    MailboxSmtpAddress = mailboxSmtpAddress
                });
            }

            return wrappers.AsEnumerable();
        }

        /// <summary>
        /// Two binds: first Owner and Contacts for filtering, then, for the kept tasks only, the
        /// full property set and MIME content.
        /// </summary>
        public override IEnumerable<ExchangeTask> GetTasks(string mailboxSmtpAddress, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);
            var items = GetAllItemsInFolder(WellKnownFolderName.Tasks, TaskSearchFilter, itemView);
            var rawTasks = LoadTaskDataNeededForFiltering(items.ToList());
            var filteredTasks = FilterTasks(rawTasks, nameSoughtPerson, emailSoughtPerson);
            var tasks = LoadAdditionalTaskData(filteredTasks);
            var taskWrappers = CreateTaskWrappers(mailboxSmtpAddress, tasks);

            return taskWrappers;
        }

        private IEnumerable<Task> LoadTaskDataNeededForFiltering(IEnumerable<Item> tasks)
        {
            // An empty list gives null instead of an empty sequence. FilterTasks and the wrapper
            // methods pass that null on unchanged.
            if (tasks != null && tasks.Count() == 0)
            {
                return null;
            }

            var propertySet = new PropertySet();
            propertySet.Add(TaskSchema.Owner);
            propertySet.Add(TaskSchema.Contacts);

            var taskIds = tasks.Select(task => task.Id);
            var response = ExchangeService.BindToItems(taskIds, propertySet);
            // The projection is lazy, so it runs when FilterTasks enumerates it. Responses whose
            // item is not a Task give null elements.
            var rawTasks = response.Select(getItemResponse => getItemResponse.Item as Task);

            return rawTasks;
        }

        /// <summary>
        /// Keeps tasks whose Owner equals the sought name or whose Contacts list contains it, both
        /// by exact, case-sensitive string equality.
        /// </summary>
        private IEnumerable<Task> FilterTasks(IEnumerable<Task> tasks, string nameSoughtPerson, string emailSoughtPerson)
        {
            if (tasks == null)
            {
                return null;
            }

            var propertyValueContainsSoughtValue = false;
            var filteredTasks = new List<Task>();
            foreach (var appointment in tasks)
            {
                if (!string.IsNullOrWhiteSpace(nameSoughtPerson) && appointment.Owner == nameSoughtPerson ||
                    appointment.Contacts?.Any(contact => contact == nameSoughtPerson) == true)
                {
                    propertyValueContainsSoughtValue = true;
                }

                if (propertyValueContainsSoughtValue)
                {
                    filteredTasks.Add(appointment);
                    propertyValueContainsSoughtValue = false;
                }
            }

            return filteredTasks;
        }

        /// <summary>
        /// Null or empty input gives null with no request. Otherwise all kept tasks are bound again
        /// in one batch with the full property set.
        /// </summary>
        private IEnumerable<Task> LoadAdditionalTaskData(IEnumerable<Item> tasks)
        {
            if (tasks == null || tasks.Count() == 0)
            {
                return null;
            }

            var propertySet = CreateTaskPropertySet();

            var appointmentIds = tasks.Select(task => task.Id);
            var response = ExchangeService.BindToItems(appointmentIds, propertySet);
            var rawTasks = response.Select(getItemResponse => getItemResponse.Item as Task);

            return rawTasks;
        }

        /// <summary>
        /// Includes Owner and Contacts again because binding replaces the items: the new objects
        /// carry only the properties named here.
        /// </summary>
        private PropertySet CreateTaskPropertySet()
        {
            var propertySet = new PropertySet();
            propertySet.Add(TaskSchema.Owner);
            propertySet.Add(TaskSchema.Contacts);
            propertySet.Add(TaskSchema.StartDate);
            propertySet.Add(TaskSchema.AssignedTime);
            propertySet.Add(TaskSchema.DueDate);
            propertySet.Add(TaskSchema.ActualWork);
            propertySet.Add(TaskSchema.IsComplete);
            propertySet.Add(TaskSchema.CompleteDate);
            propertySet.Add(TaskSchema.TotalWork);
            propertySet.Add(TaskSchema.Status);
            propertySet.Add(TaskSchema.StatusDescription);
            propertySet.Add(TaskSchema.PercentComplete);
            propertySet.Add(ItemSchema.MimeContent);

            return propertySet;
        }

        private IEnumerable<ExchangeTask> CreateTaskWrappers(string mailboxSmtpEmailAddress, IEnumerable<Task> tasks)
        {
            if (tasks == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeTask>();
            foreach (var task in tasks)
            {
                // Status is cast by underlying value, so ExchangeTaskStatus must use the same
                // numbers as the EWS TaskStatus. MimeContent must be loaded, which
                // CreateTaskPropertySet ensures.
                var wrapper = new ExchangeTask
                {
                    ActualWork = task.ActualWork,
                    AssignedTime = task.AssignedTime,
                    CompleteDate = task.CompleteDate,
                    Contacts = task.Contacts,
                    DueDate = task.DueDate,
                    Id = task.Id.UniqueId,
                    IsComplete = task.IsComplete,
                    MailboxSmtpAddress = mailboxSmtpEmailAddress,
                    MimeContent = task.MimeContent.ToString(),
                    Owner = task.Owner,
                    PercentComplete = task.PercentComplete,
                    StartDate = task.StartDate,
                    StatusDescription = task.StatusDescription,
                    Status = (ExchangeTaskStatus)task.Status,
                    TotalWork = task.TotalWork
                };

                wrappers.Add(wrapper);
            }

            return wrappers;
        }

        /// <summary>
        /// Searches only the well-known Contacts folder. An empty folder makes the chain pass null
        /// and return null.
        /// </summary>
        public override IEnumerable<ExchangeId> GetContactIds(string mailboxSmtpAddress, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);
            var items = GetAllItemsInFolder(WellKnownFolderName.Contacts, ContactSearchFilter, itemView);
            var rawContacts = LoadContactDataNeededForFiltering(items.ToList());
            var filteredContacts = FilterContacts(rawContacts, nameSoughtPerson, emailSoughtPerson);
            var contactIds = CreateContactIdWrapper(filteredContacts, mailboxSmtpAddress);

            return contactIds;
        }

        private IEnumerable<ExchangeId> CreateContactIdWrapper(IEnumerable<Contact> exchangeContacts,
            string mailboxSmtpAddress)
        {
            if (exchangeContacts == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeId>();
            foreach (var contact in exchangeContacts)
            {
                wrappers.Add(new ExchangeId(contact.Id.UniqueId) {MailboxSmtpAddress = mailboxSmtpAddress});
            }

            return wrappers.AsEnumerable();
        }

        /// <summary>
        /// Two binds: names and email addresses for filtering, then the full contact property set
        /// for the contacts that match.
        /// </summary>
        public override IEnumerable<ExchangeContact> GetContacts(string mailboxSmtpAddress, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);
            var items = GetAllItemsInFolder(WellKnownFolderName.Contacts, ContactSearchFilter, itemView);
            var rawContacts = LoadContactDataNeededForFiltering(items.ToList());
            var filteredContacts = FilterContacts(rawContacts, nameSoughtPerson, emailSoughtPerson);
            var appointments = LoadAdditionalContactData(filteredContacts);
            var appointmentWrappers = CreateContactWrappers(mailboxSmtpAddress, appointments);

            return appointmentWrappers;
        }

        /// <summary>
        /// The EmailAddresses collection is requested so that FilterContacts can index entries
        /// EmailAddress1 to EmailAddress3. Empty input gives null without a request.
        /// </summary>
        private IEnumerable<Contact> LoadContactDataNeededForFiltering(IEnumerable<Item> contacts)
        {
            if (contacts != null && contacts.Count() == 0)
            {
                return null;
            }

            var propertySet = new PropertySet();
            propertySet.Add(ContactSchema.DisplayName);
            propertySet.Add(ContactSchema.Surname);
            propertySet.Add(ContactSchema.GivenName);
            propertySet.Add(ContactSchema.EmailAddress1);
            propertySet.Add(ContactSchema.EmailAddress2);
            propertySet.Add(ContactSchema.EmailAddress3);
            propertySet.Add(ContactSchema.EmailAddresses);

            var contactIds = contacts.Select(appointment => appointment.Id);
            var response = ExchangeService.BindToItems(contactIds, propertySet);
            var rawContacts = response.Select(getItemResponse => getItemResponse.Item as Contact);

            return rawContacts;
        }

        private IEnumerable<Contact> FilterContacts(IEnumerable<Contact> contacts, string nameSoughtPerson,
            string emailSoughtPerson)
        {
            if (contacts == null)
            {
                return null;
            }

            var propertyValueContainsSoughtValue = false;
            var filteredContacts = new List<Contact>();
            foreach (var contact in contacts)
            {
                if (contact != null)
                {
                    // Name match is exact and case-sensitive against display name, given name or
                    // surname, and only counts when a name was given.
                    if (!string.IsNullOrWhiteSpace(nameSoughtPerson) && (contact.DisplayName == nameSoughtPerson ||
                        contact.GivenName == nameSoughtPerson ||
                        contact.Surname == nameSoughtPerson))
                    {
                        propertyValueContainsSoughtValue = true;
                    }

                    if (!string.IsNullOrWhiteSpace(emailSoughtPerson) && (
                            contact?.EmailAddresses.Contains(EmailAddressKey.EmailAddress1) == true &&
                            contact?.EmailAddresses[EmailAddressKey.EmailAddress1]?.Address == emailSoughtPerson ||
                            contact?.EmailAddresses.Contains(EmailAddressKey.EmailAddress2) == true &&
                            contact?.EmailAddresses[EmailAddressKey.EmailAddress2]?.Address == emailSoughtPerson ||
                            contact?.EmailAddresses.Contains(EmailAddressKey.EmailAddress3) == true &&
                            contact?.EmailAddresses[EmailAddressKey.EmailAddress3]?.Address ==
                            emailSoughtPerson))
                    {
                        propertyValueContainsSoughtValue = true;
                    }

                    if (propertyValueContainsSoughtValue)
                    {
                        filteredContacts.Add(contact);
                        propertyValueContainsSoughtValue = false;
                    }
                }
            }

            return filteredContacts;
        }

        /// <summary>
        /// Null or empty input gives null with no request. Null contacts dropped by FilterContacts
        /// never reach this batch.
        /// </summary>
        private IEnumerable<Contact> LoadAdditionalContactData(IEnumerable<Item> contacts)
        {
            if (contacts == null || contacts.Count() == 0)
            {
                return null;
            }

            var propertySet = CreateContactPropertySet();

            var contactIds = contacts.Select(appointment => appointment.Id);
            var response = ExchangeService.BindToItems(contactIds, propertySet);
            var rawContacts = response.Select(getItemResponse => getItemResponse.Item as Contact);

            return rawContacts;
        }

        /// <summary>
        /// Binding replaces the items, so every field the wrappers read, including the
        /// dictionary-style collections, must be listed here.
        /// </summary>
        private PropertySet CreateContactPropertySet()
        {
            var propertySet = new PropertySet();
            propertySet.Add(ContactSchema.DisplayName);
            propertySet.Add(ContactSchema.Surname);
            propertySet.Add(ContactSchema.GivenName);
            propertySet.Add(ContactSchema.CompanyName);
            propertySet.Add(ContactSchema.Profession);
            propertySet.Add(ContactSchema.EmailAddress1);
            propertySet.Add(ContactSchema.EmailAddress2);
            propertySet.Add(ContactSchema.EmailAddress3);
            propertySet.Add(ContactSchema.EmailAddresses);
            propertySet.Add(ContactSchema.BusinessPhone);
            propertySet.Add(ContactSchema.HomePhone);
            propertySet.Add(ContactSchema.MobilePhone);
            propertySet.Add(ContactSchema.PhoneNumbers);
            propertySet.Add(ContactSchema.HomeAddressCity);
            propertySet.Add(ContactSchema.HomeAddressCountryOrRegion);
            propertySet.Add(ContactSchema.HomeAddressPostalCode);
            propertySet.Add(ContactSchema.HomeAddressState);
            propertySet.Add(ContactSchema.HomeAddressStreet);
            propertySet.Add(ContactSchema.PhysicalAddresses);
            propertySet.Add(ContactSchema.ImAddress1);
            propertySet.Add(ContactSchema.ImAddress2);
            propertySet.Add(ContactSchema.ImAddress3);
            propertySet.Add(ContactSchema.ImAddresses);
            propertySet.Add(ItemSchema.MimeContent);

            return propertySet;
        }

        private IEnumerable<ExchangeContact> CreateContactWrappers(string mailboxSmtpEmailAddress,
            IEnumerable<Contact> contacts)
        {
            if (contacts == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeContact>();
            foreach (var contact in contacts)
            {
                // Scalar fields are copied directly. The phone, email, postal and messaging
                // collections are flattened afterwards by AddCollectionDataToContactWrapper.
                var wrapper = new ExchangeContact
                {
                    DisplayName = contact.DisplayName,
                    Surname = contact.Surname,
                    GivenName = contact.GivenName,
                    CompanyName = contact.CompanyName,
                    Profession = contact.Profession,
                    Id = contact.Id.UniqueId,
                    MailboxSmtpAddress = mailboxSmtpEmailAddress,
                    MimeContent = contact.MimeContent.ToString()
                };
                AddCollectionDataToContactWrapper(wrapper, contact);
                wrappers.Add(wrapper);
            }

            return wrappers;
        }

        private void AddCollectionDataToContactWrapper(ExchangeContact wrapper, Contact contact)
        {
            wrapper.PhoneNumbers = GetPhoneNumbersOfContact(contact);
            wrapper.EmailAddresses = GetEmailsOfContact(contact);
            wrapper.PhysicalAddresses = GetPhysicalAddressesOfContact(contact);
            wrapper.InstantMessagingAddresses = GetInstantMessagingAddressesOfContact(contact);
        }

        private IEnumerable<string> GetPhoneNumbersOfContact(Contact contact)
        {
            var phoneNumbersLs = new List<string>();
            // Tries every PhoneNumberKey value in the order Enum.GetValues returns, which is by
            // underlying value, and keeps only the numbers present. The key names are not kept.
            var phoneNumberKeyLs = Enum.GetValues(typeof(PhoneNumberKey));
            foreach (PhoneNumberKey phoneNumberKey in phoneNumberKeyLs)
            {
                AddPhoneNumberToList(phoneNumbersLs, contact, phoneNumberKey);
            }

            return phoneNumbersLs;
        }

        private void AddPhoneNumberToList(List<string> phoneNumbers, Contact contact, PhoneNumberKey phoneNumberKey)
        {
            if (contact.PhoneNumbers.Contains(phoneNumberKey))
            {
                // Only reached after Contains confirmed the key, since indexing a missing key
                // would fail.
                phoneNumbers.Add(contact.PhoneNumbers[phoneNumberKey]);
            }
        }

        private IEnumerable<string> GetEmailsOfContact(Contact contact)
        {
            var emails = new List<string>();
            var emailKeys = Enum.GetValues(typeof(EmailAddressKey));
            foreach (EmailAddressKey emailKey in emailKeys)
            {
                AddEmailAddressToList(emails, contact, emailKey);
            }

            return emails;
        }

        private void AddEmailAddressToList(List<string> emails, Contact contact, EmailAddressKey emailAddressKey)
        {
            if (contact.EmailAddresses.Contains(emailAddressKey))
            {
                // Keeps only the Address of each entry, dropping its display name.
                emails.Add(contact.EmailAddresses[emailAddressKey].Address);
            }
        }

        private IEnumerable<string> GetInstantMessagingAddressesOfContact(Contact contact)
        {
            var instantMessagingAddresses = new List<string>();
            var instantMessagingAddressKeys = Enum.GetValues(typeof(ImAddressKey));
            // Same pattern as phone numbers: every ImAddressKey is tried and present values are
            // kept as plain strings.
            foreach (ImAddressKey instantMessagingAddressKey in instantMessagingAddressKeys)
            {
                AddInstantMessagingAddressesToList(instantMessagingAddresses, contact, instantMessagingAddressKey);
            }

            return instantMessagingAddresses;
        }

        private void AddInstantMessagingAddressesToList(List<string> instantMessagingAddresses, Contact contact,
            ImAddressKey instantMessagingAddressKey)
        {
            if (contact.ImAddresses.Contains(instantMessagingAddressKey))
            {
                instantMessagingAddresses.Add(contact.ImAddresses[instantMessagingAddressKey]);
            }
        }

        private IEnumerable<ExchangePhysicalAddress> GetPhysicalAddressesOfContact(Contact contact)
        {
            var exchangePhyscialAddresses = new List<ExchangePhysicalAddress>();
            // Each present address keeps its key as AddressType, so addresses of different kinds
            // stay apart.
            var exchangePhysicalAddressKeys = Enum.GetValues(typeof(PhysicalAddressKey));
            foreach (PhysicalAddressKey exchangePhysicalAddressKey in exchangePhysicalAddressKeys)
            {
                AddExchangePhysicalAddressToList(exchangePhyscialAddresses, contact, exchangePhysicalAddressKey);
            }

            return exchangePhyscialAddresses;
        }

        private void AddExchangePhysicalAddressToList(List<ExchangePhysicalAddress> addresses, Contact contact,
            PhysicalAddressKey physicalAddressKey)
        {
            if (contact.PhysicalAddresses.Contains(physicalAddressKey))
            {
                addresses.Add(WrapPhysicalAddress(contact, physicalAddressKey));
            }
        }

        private ExchangePhysicalAddress WrapPhysicalAddress(Contact contact, PhysicalAddressKey physicalAddressKey)
        {
            // The key is cast by value, so ExchangePhysicalAddressType must number its members
            // like PhysicalAddressKey.
            var physicalAddressWrapper = new ExchangePhysicalAddress
            {
                AddressType = (ExchangePhysicalAddressType)physicalAddressKey,
                City = contact.PhysicalAddresses[physicalAddressKey].City,
                CountryOrRegion = contact.PhysicalAddresses[physicalAddressKey].CountryOrRegion,
                PostalCode = contact.PhysicalAddresses[physicalAddressKey].PostalCode,
                State = contact.PhysicalAddresses[physicalAddressKey].State,
                Street = contact.PhysicalAddresses[physicalAddressKey].Street
            };

            return physicalAddressWrapper;
        }


        /// <summary>
        /// Unlike GetCalendarAppointments, this binds the full appointment property set, MIME
        /// content included, for every candidate before filtering, and then returns only IDs. It
        /// searches only the well-known Calendar folder.
        /// </summary>
        public override IEnumerable<ExchangeId> GetCalendarAppointmentIds(string mailboxSmtpAddress,
            string nameSoughtPerson, string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);
            var items = GetAllItemsInFolder(WellKnownFolderName.Calendar, AppointmentSearchFilter, itemView);
            var appointments = LoadAdditionalAppointmentData(items.ToList());
            var filteredAppointments = FilterAppointments(appointments, nameSoughtPerson, emailSoughtPerson);
            var appointmentIds = CreateAppointmentIdWrapper(filteredAppointments, mailboxSmtpAddress);

            return appointmentIds;
        }

        private IEnumerable<ExchangeId> CreateAppointmentIdWrapper(IEnumerable<Appointment> exchangeAppointments,
            string mailboxSmtpAddress)
        {
            if (exchangeAppointments == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeId>();
            foreach (var appointment in exchangeAppointments)
            {
                wrappers.Add(new ExchangeId(appointment.Id.UniqueId) {MailboxSmtpAddress = mailboxSmtpAddress});
            }

            return wrappers.AsEnumerable();
        }

        /// <summary>
        /// Binds organizer and attendees for filtering first, then the full set only for the
        /// appointments that match.
        /// </summary>
        public override IEnumerable<ExchangeAppointment> GetCalendarAppointments(string mailboxSmtpAddress,
            string nameSoughtPerson, string emailSoughtPerson)
        {
            ValidateExchangeServiceUrlIsSet();
            ImpersonateUser(mailboxSmtpAddress);
            var itemView = InstantiateMaxPageSizeNoOffsetItemView();
            SetItemViewToLoadIdOnly(itemView);
            var items = GetAllItemsInFolder(WellKnownFolderName.Calendar, AppointmentSearchFilter, itemView);
            var rawAppointments = LoadAppointmentDataNeededForFiltering(items.ToList());
            var filteredAppointments = FilterAppointments(rawAppointments, nameSoughtPerson, emailSoughtPerson);
            var appointments = LoadAdditionalAppointmentData(filteredAppointments);
            var appointmentWrappers = CreateAppointmentWrappers(mailboxSmtpAddress, appointments);

            return appointmentWrappers;
        }

        /// <summary>
        /// Only the organizer and both attendee lists are requested, the fields FilterAppointments
        /// compares. Empty input gives null without a request.
        /// </summary>
        private IEnumerable<Appointment> LoadAppointmentDataNeededForFiltering(IEnumerable<Item> appointments)
        {
            if (appointments != null && appointments.Count() == 0)
            {
                return null;
            }

            var propertySet = new PropertySet();
            propertySet.Add(AppointmentSchema.Organizer);
            propertySet.Add(AppointmentSchema.RequiredAttendees);
            propertySet.Add(AppointmentSchema.OptionalAttendees);

            var emailIds = appointments.Select(appointment => appointment.Id);
            var response = ExchangeService.BindToItems(emailIds, propertySet);
            var rawAppointments = response.Select(getItemResponse => getItemResponse.Item as Appointment);

            return rawAppointments;
        }

        /// <summary>
        /// It seems to be that those filters don't work on their own, much less in combination with each other.
        /// </summary>
        private IEnumerable<Appointment> FilterAppointments(IEnumerable<Appointment> appointments,
            string nameSoughtPerson, string emailSoughtPerson)
        {
            if (appointments == null)
            {
                return null;
            }

            var propertyValueContainsSoughtValue = false;
            var filteredAppointments = new List<Appointment>();
            foreach (var appointment in appointments)
            {
                // Name and address each count only when not blank, and either one keeps the
                // appointment. All comparisons are exact and case-sensitive, across organizer,
                // required and optional attendees.
                if (!string.IsNullOrWhiteSpace(nameSoughtPerson) && (appointment.Organizer?.Name == nameSoughtPerson ||
                    appointment.RequiredAttendees.Any(attendee => attendee.Name == nameSoughtPerson) ||
                    appointment.OptionalAttendees.Any(attendee => attendee.Name == nameSoughtPerson)))
                {
                    propertyValueContainsSoughtValue = true;
                }

                if (!string.IsNullOrWhiteSpace(emailSoughtPerson) && (appointment.Organizer?.Address == emailSoughtPerson ||
                    appointment.RequiredAttendees.Any(recipient => recipient.Address == emailSoughtPerson) ||
                    appointment.OptionalAttendees.Any(recipient => recipient.Address == emailSoughtPerson)))
                {
                    propertyValueContainsSoughtValue = true;
                }

                if (propertyValueContainsSoughtValue)
                {
                    filteredAppointments.Add(appointment);
                    propertyValueContainsSoughtValue = false;
                }
            }

            return filteredAppointments;
        }

        /// <summary>
        /// Serves both as the full load for GetCalendarAppointments and as the only bind for
        /// GetCalendarAppointmentIds. Null or empty input gives null.
        /// </summary>
        private IEnumerable<Appointment> LoadAdditionalAppointmentData(IEnumerable<Item> appointments)
        {
            if (appointments == null || appointments.Count() == 0)
            {
                return null;
            }

            var propertySet = new PropertySet();
            propertySet.Add(AppointmentSchema.Organizer);
            propertySet.Add(AppointmentSchema.RequiredAttendees);
            propertySet.Add(AppointmentSchema.OptionalAttendees);
            propertySet.Add(AppointmentSchema.Start);
            propertySet.Add(AppointmentSchema.End);
            propertySet.Add(AppointmentSchema.When);
            propertySet.Add(AppointmentSchema.Location);
            propertySet.Add(ItemSchema.MimeContent);

            var appointmentIds = appointments.Select(appointment => appointment.Id);
            var response = ExchangeService.BindToItems(appointmentIds, propertySet);
            var rawAppointments = response.Select(getItemResponse => getItemResponse.Item as Appointment);

            return rawAppointments;
        }

        private IEnumerable<ExchangeAppointment> CreateAppointmentWrappers(
            string mailboxSmtpEmailAddress,
            IEnumerable<Appointment> appointments)
        {
            if (appointments == null)
            {
                return null;
            }

            var wrappers = new List<ExchangeAppointment>();
            foreach (var appointment in appointments)
            {
                // Organizer is read without a null check. AppointmentSearchFilter only lets
                // through items that have an organizer. The attendee lists are lazy projections,
                // so each enumeration creates new Attendee objects.
                var wrapper = new ExchangeAppointment
                {
                    Id = appointment.Id.UniqueId,
                    OrganizerName = appointment.Organizer.Name,
                    OrganizerEmailAddress = appointment.Organizer.Address,
                    RequiredAttendees =
                        appointment.RequiredAttendees.Select(attendee => new Attendee(attendee.Name, attendee.Address)),
                    OptionalAttendees =
                        appointment.OptionalAttendees.Select(attendee => new Attendee(attendee.Name, attendee.Address)),
                    Location = appointment.Location,
                    Start = appointment.Start,
                    End = appointment.End,
                    MimeContent = appointment.MimeContent.ToString(),
                    MailboxSmtpAddress = mailboxSmtpEmailAddress,
                    MarkedForDeletion = false
                };

                wrappers.Add(wrapper);
            }

            return wrappers;
        }

        /// <summary>
        /// Shared paging loop for single well-known folders. It changes the passed view's Offset,
        /// so each call needs a fresh view.
        /// </summary>
        private IEnumerable<Item> GetAllItemsInFolder(
            WellKnownFolderName wellKnownFolderName,
            SearchFilterCollection searchFilterCollection,
            PagedView pagedView)
        {
            var rawItemLs = new List<Item>();

            bool moreAvailable;
            do
            {
                FindItemsResults<Item> rawItems = null;
                try
                {
                    // A ServiceResponseException ends the search and returns what earlier pages
                    // gave, possibly nothing.
                    rawItems = ExchangeService.FindItems(wellKnownFolderName, searchFilterCollection, pagedView);
                }
                catch (ServiceResponseException)
                {
                    // Most likely a GroupMailbox folder that can't be searched and triggered an exception instead.
                    // Fail silently in this function.
                    return rawItemLs;
                }

                rawItemLs.AddRange(rawItems.Items);
                moreAvailable = rawItems.MoreAvailable;
                if (rawItems.MoreAvailable)
                {
                    // Example: 1500 tasks give a page at offset 0 with MoreAvailable true, then
                    // one at 1000 holding 500 items, which ends the loop.
                    pagedView.Offset += EwsDefaultMaxPageSize;
                }
            } while (moreAvailable);

            return rawItemLs;
        }

        #endregion

        #region expose SOAP Request functions

        // Performing SOAP requests for each item is a bad performance idea, group the desired emails for one user and
        // send them simultaneously, instead of looping over all. Also ExchangeId can be of any types, as only the
        // UniqueId is used.
        public override IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItemsById(
            IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode,
            ExchangeAffectedTaskOccurrence affectedTaskOccurrence)
        {
            // Unlike DeleteExchangeItems, there is no up-front check of the list: an empty list
            // sends no requests and returns an empty result.
            ValidateExchangeServiceUrlIsSet();
            var itemIdsGroupedByMailboxSmtpAddress = GroupExchangeIdsByMailboxSmtpAddress(itemIds);
            var responses = new List<ExchangeItemDeletionResponse>();

            foreach (var nxt in itemIdsGroupedByMailboxSmtpAddress)
            {
                ImpersonateUser(nxt.Key);
                // HardDelete removes items permanently instead of moving them to Deleted Items.
                // Both mode enums are cast by value, so their members must match the EWS enums.
                // Impersonation stays on the last mailbox afterwards.
                var deletionResponses = ExchangeService.DeleteItems(nxt.Value, DeleteMode.HardDelete,
                    (SendCancellationsMode)sendCancellationsMode, (AffectedTaskOccurrence)affectedTaskOccurrence);
                var deletionResponseWrappers = CreateItemDeletionResponseWrappers(deletionResponses, nxt.Value);
                responses.AddRange(deletionResponseWrappers);
            }

            return responses;
        }

        private IDictionary<string, IEnumerable<ItemId>> GroupExchangeIdsByMailboxSmtpAddress(
            IEnumerable<ExchangeId> itemIds)
        {
            var mailboxSmtpAddresses = itemIds.Select(item => item.MailboxSmtpAddress).Distinct();
            var itemIdsGroupedByMailboxSmtpAddress = new Dictionary<string, IEnumerable<ItemId>>();
            foreach (var mailboxSmtpAddress in mailboxSmtpAddresses)
            {
                // Each group is a lazy query over the input, evaluated again on each enumeration.
                // The IDs keep their input order, which the response pairing relies on. Example:
                // (m1,a), (m2,b), (m1,c) gives m1 → [a, c] and m2 → [b].
                var itemIdsGroup = itemIds
                    .Where(item => item.MailboxSmtpAddress == mailboxSmtpAddress)
                    .Select(item => new ItemId(item.UniqueId));
                itemIdsGroupedByMailboxSmtpAddress.Add(mailboxSmtpAddress, itemIdsGroup);
            }

            return itemIdsGroupedByMailboxSmtpAddress;
        }

        /// <summary>
        /// Each item will require a different treatment (deleting different types of items). Performing them all at once
        /// would require multiple casts, which would result in an unreadable mess very quickly.
        /// SendCancellationMode and AffectedTaskOccurrence should result in the same type of exception, if that type
        /// is permitted for another item. For example, calling tasks instead of appointments with
        /// SendToAllAndSaveCopy will result in an MembershipHandlingException, due to the missing RecipientCollection.
        /// </summary>
        public override IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItems(IEnumerable<ExchangeItem> items,
            ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences)
        {
            // The item list is checked before grouping, so a null or empty list throws
            // ArgumentException and no request is sent.
            ValidateExchangeServiceUrlIsSet();
            ValidateItemList(items);
            var itemsGroupedByMailboxSmtpAddress = GroupExchangeItemByMailboxSmtpAddress(items);
            var responses = new List<ExchangeItemDeletionResponse>();
            foreach (var nxt in itemsGroupedByMailboxSmtpAddress)
            {
                ImpersonateUser(nxt.Key);
                var deletionResponses = ExchangeService.DeleteItems(nxt.Value, DeleteMode.HardDelete,
                    (SendCancellationsMode)sendCancellationsMode, (AffectedTaskOccurrence)affectedTaskOccurrences);
                var deletionResponseWrappers = CreateItemDeletionResponseWrappers(deletionResponses, nxt.Value);
                responses.AddRange(deletionResponseWrappers);
            }

            return responses;
        }

        private void ValidateItemList(IEnumerable<ExchangeItem> items)
        {
            if (items == null)
            {
                throw new ArgumentException("The item list cannot be null.");
            }

            // Count() enumerates the whole sequence once just for this check.
            if (items.Count() == 0)
            {
                throw new ArgumentException("The item list cannot be empty.");
            }
        }

        /// <summary>
        /// Same grouping as for IDs, but keyed on the wrapper's Id. A null mailbox address would
        /// make Dictionary.Add throw ArgumentNullException.
        /// </summary>
        private IDictionary<string, IEnumerable<ItemId>> GroupExchangeItemByMailboxSmtpAddress(
            IEnumerable<ExchangeItem> items)
        {
            var mailboxSmtpAddresses = items.Select(item => item.MailboxSmtpAddress).Distinct();
            var itemsGroupedByMailboxSmtpAddress = new Dictionary<string, IEnumerable<ItemId>>();
            foreach (var mailboxSmtpAddress in mailboxSmtpAddresses)
            {
                var itemsGroup = items
                    .Where(item => item.MailboxSmtpAddress == mailboxSmtpAddress)
                    .Select(item => new ItemId(item.Id));
                itemsGroupedByMailboxSmtpAddress.Add(mailboxSmtpAddress, itemsGroup);
            }

            return itemsGroupedByMailboxSmtpAddress;
        }

        private IEnumerable<ExchangeItemDeletionResponse> CreateItemDeletionResponseWrappers(
            ServiceResponseCollection<ServiceResponse> deletionResponses, IEnumerable<ItemId> itemIds)
        {
            var wrappers = new List<ExchangeItemDeletionResponse>();
            var itemIdLs = itemIds.ToList();
            // Response i is paired with ID i by position; DeleteItems answers in request order.
            // The loop stops at the shorter of the two, so an ID with no response gets no wrapper.
            for (var i = 0; i < deletionResponses.Count && i < itemIdLs.Count; i++)
            {
                var dResponse = deletionResponses[i];
                // Result is cast by value into ExchangeItemDeletionResult. ErrorCode becomes its
                // enum name, even for a successful response.
                var wrapper = new ExchangeItemDeletionResponse
                {
                    DeletionResult = (ExchangeItemDeletionResult)dResponse.Result,
                    ErrorType = dResponse.ErrorCode.ToString(),
                    ErrorMessage = dResponse.ErrorMessage,
                    ItemId = itemIdLs[i].UniqueId
                };
                wrappers.Add(wrapper);
            }

            return wrappers;
        }

        #endregion

        #region avoid exchange item replication

        public override IEnumerable<ExchangeItem> RemoveItemDuplicates(IEnumerable<ExchangeItem> items)
        {
            // Groups on Id alone and keeps the first item of each group, in order of first
            // appearance. The result is lazy. Example: items with Ids x, y, x give the first x and
            // y.
            return items.GroupBy(item => new { item.Id }).Select(itemGroup => itemGroup.First());
        }

        public override IEnumerable<ExchangeId> RemoveIdDuplicates(IEnumerable<ExchangeId> ids)
        {
            // Only UniqueId forms the key, so two IDs with the same UniqueId but different mailbox
            // addresses collapse to the first one and keep its mailbox.
            return ids.GroupBy(item => new { item.UniqueId }).Select(itemGroup => itemGroup.First());
        }

        #endregion

        #region Server identity

        /// <summary>
        /// Reads the host of the service passed in, not of this proxy's own service, and expects
        /// that service's Url to be set.
        /// </summary>
        public override string GetServerIdentity(ExchangeService service) => service.Url.Host;

        #endregion
    }
}
