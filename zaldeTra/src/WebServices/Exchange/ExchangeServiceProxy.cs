using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Exchange.WebServices.Data;

namespace zaldeTra.WebServices.Exchange
{
    /// <summary>
    /// A wrapper for for the Microsoft Exchange API.
    /// It encapsules methods from the <see href="https://msdn.microsoft.com/en-us/library/microsoft.exchange.webservices.data.exchangeservice_methods.aspx">ExchangeService class</see>
    /// provided by Microsoft to operate an Exchange service.
    /// </summary>
    public partial class ExchangeServiceProxy : ExchangeServiceProxyBase
    {
        /// <summary>
        /// Constructor.
        /// Initializes a new <see cref="ExchangeServiceProxy">ExchangeServiceProxy</see> object
        /// </summary>
        /// <remarks>For authentification purposes, the using is caller required to pass the e-mail address and the password of the account that should operate an exchange service. 
        /// If you do not know the url of the service, you can pass a valid e-mail address of the domain of the service organization. 
        /// A call to <see cref="AutodiscoverUrl(string)">AutodiscoverUrl</see> will then query the Autodiscover service for this url.
        /// If you provide a url, the service will try to connect with it.</remarks>
        public ExchangeServiceProxy(string userEmailAddress, string userPassword, Uri serviceUrl = null) 
            : base(userEmailAddress, userPassword, serviceUrl)
        {
            // The four filters are built once here and reused by every query this instance makes.
            this.CreateEmailSearchFilter();
            this.CreateAppointmentSearchFilter();
            this.CreateContactSearchFilter();
            this.CreateTaskSearchFilter();
        }

        /// <summary>
        /// The same page size serves folder and item views, and every paging offset steps by this
        /// value.
        /// </summary>
        private int EwsDefaultMaxPageSize { get; } = 1000;
        private SearchFilter.SearchFilterCollection EmailSearchFilter { get; set; }
        private SearchFilter.SearchFilterCollection AppointmentSearchFilter { get; set; }
        private SearchFilter.SearchFilterCollection ContactSearchFilter { get; set; }
        public SearchFilter.SearchFilterCollection TaskSearchFilter { get; set; }

        private void CreateEmailSearchFilter()
        {
            // An email is searched only if at least one of From, Sender or ReceivedBy is present.
            var emailAddressIsSpecified = new SearchFilter.Exists(EmailMessageSchema.From);
            var senderIsSpecified = new SearchFilter.Exists(EmailMessageSchema.Sender);
            var receiverIsSpecified = new SearchFilter.Exists(EmailMessageSchema.ReceivedBy);

            this.EmailSearchFilter = new SearchFilter.SearchFilterCollection(LogicalOperator.Or, 
                emailAddressIsSpecified, senderIsSpecified, receiverIsSpecified);
        }

        private void CreateAppointmentSearchFilter()
        {
            var startTimeIsSpecified = new SearchFilter.Exists(AppointmentSchema.Start);
            var endTimeIsSpecified = new SearchFilter.Exists(AppointmentSchema.End);
            var organizerIsSpecified = new SearchFilter.Exists(AppointmentSchema.Organizer);
            
            // An appointment is searched only if its start, end and organizer are all present.
            this.AppointmentSearchFilter = new SearchFilter.SearchFilterCollection(LogicalOperator.And, 
                startTimeIsSpecified, endTimeIsSpecified, organizerIsSpecified);
        }

        private void CreateContactSearchFilter()
        {
            var nameIstSpecified = new SearchFilter.Exists(ContactSchema.DisplayName);
            var surnameIstSpecified = new SearchFilter.Exists(ContactSchema.Surname);
            var givenNameIstSpecified = new SearchFilter.Exists(ContactSchema.GivenName);

            // A contact is searched if any of its name fields is present.
            this.ContactSearchFilter = new SearchFilter.SearchFilterCollection(LogicalOperator.Or,
                nameIstSpecified, surnameIstSpecified, givenNameIstSpecified);
        }

        private void CreateTaskSearchFilter()
        {
            var ownerIsSpecified = new SearchFilter.Exists(TaskSchema.Owner);
            var contactIsSpecified = new SearchFilter.Exists(TaskSchema.Contacts);

            // A task is searched if it has an owner or contacts.
            this.TaskSearchFilter = new SearchFilter.SearchFilterCollection(LogicalOperator.Or, ownerIsSpecified,
                contactIsSpecified);
        }

        private void ValidateExchangeServiceUrlIsSet()
        {
            // Every public operation except Autodiscover calls this first, so a missing URL is
            // reported before any request is sent.
            if (ExchangeService.Url == null)
            {
                throw new MissingUrlException("The URL of the exchange service proxy has to be set in order to " +
                                              "use its functionality.");
            }
        }

        /// <summary>
        /// Configures and initializes this instance to automatically find the endpoint address that corresponds to the specified username.
        /// </summary>
        /// <remarks>Autodiscover URL validation has been turned on. If a URL fails AutoDiscover URL validation, an exception is thrown.
        /// If you want to implement explicit Autodiscover URL validation, you should use the AutodiscoverUrl(string, AutoDiscoverUrlValidationCallbackDelegate) overload.</remarks>
        /// <exception cref="ArgumentException">If the endpoint Email Address was null or empty this exception is thrown.</exception>
        /// <exception cref="AutodiscoverMalformedRedirectUrlException">If this url doesn't use https, a redirect to an endpoint is not allowed.</exception>
        public override void AutodiscoverUrl(string endpointEmailAddress)
        {
            // The address is checked before any network call is made.
            ValidateUserEmailAddress(endpointEmailAddress);
            this.TryAutodiscoverUrl(endpointEmailAddress);
        }

        private void TryAutodiscoverUrl(string endpointEmailAddress)
        {
            try
            {
                // The callback is asked once for each redirection URL that Autodiscover proposes.
                this.ExchangeService.AutodiscoverUrl(endpointEmailAddress, this.ValidateHRedirectionUrlUsesHttps);
            }
            catch (AutodiscoverLocalException e)
            {
                // A failure to find the Autodiscover service is reported as ArgumentException,
                // with the original exception kept as the inner one.
                throw new ArgumentException("Couldn't locate the Autodiscover service for the transmitted endpoint " +
                                            "e-mail address.", e);
            }
        }

        private bool ValidateHRedirectionUrlUsesHttps(string redirectionUrl)
        {
            // Only redirection URLs beginning with https are accepted, ignoring case. Returning
            // false makes Autodiscover refuse the redirection.
            return redirectionUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }

        private void ImpersonateUser(string emailAddressOfUserToImpersonate)
        {
            this.ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, 
                emailAddressOfUserToImpersonate);
        }

        private ItemView InstantiateMaxPageSizeNoOffsetItemView()
        {
            var pageOffset = 0;
            // Every view starts at offset 0 with a full page.
            return new ItemView(this.EwsDefaultMaxPageSize, pageOffset, OffsetBasePoint.Beginning);
        }

        private ItemView SetItemViewToLoadIdOnly(ItemView itemView)
        {
            // Only ids come back from the search, and the later bind calls load the fields that
            // are needed.
            itemView.PropertySet = PropertySet.IdOnly;
            return itemView;
        }

        /// <summary>
        /// Gets a list of all detectable mailboxes in the organization which uses this service.
        /// </summary>
        /// <returns>An IEnumerable&lt;ExchangeMailbox&gt; containing only those mailboxes, whose SMTP e-mail address could be determined.</returns>
        /// <remarks>If no SMTP e-mail address could be determined for a mailbox, it won't be added to the IEnumerable&lt;ExchangeMailbox&gt; return value.</remarks>
        public override IEnumerable<ExchangeMailbox> GetSearchableMailboxes()
        {
            this.ValidateExchangeServiceUrlIsSet();
            var response = TryGetSearchableMailboxes();
            var userMailboxes = new List<SearchableMailbox>();

            foreach (var mailbox in response.SearchableMailboxes)
            {
                // Entries without a display name and membership groups are left out.
                if (!string.IsNullOrEmpty(mailbox.DisplayName) && !mailbox.IsMembershipGroup)
                {
                    userMailboxes.Add(mailbox);
                }
            }
            return this.CreateMailboxWrappers(userMailboxes.AsEnumerable());
        }

        private GetSearchableMailboxesResponse TryGetSearchableMailboxes()
        {
            try
            {
                // No search filter is used, and group membership is not expanded.
                return ExchangeService.GetSearchableMailboxes(null, false);
            }
            catch (ServiceRequestException e)
            {
                throw new ServiceException("An error occured while trying to execute a service.", e);
            }
        }

        private IEnumerable<ExchangeMailbox> CreateMailboxWrappers(IEnumerable<SearchableMailbox> mailboxes)
        {
            var wrappedMailboxes = new List<ExchangeMailbox>();
            foreach (var mailbox in mailboxes)
            {
                // Mailboxes without an SMTP address are skipped because the wrapper is keyed by
                // that address.
                if (mailbox.SmtpAddress != null)
                {
                    wrappedMailboxes.Add(new ExchangeMailbox(mailbox.SmtpAddress));
                }
            }
            return wrappedMailboxes;
        }

        /// <summary>
        /// Gets a list of all e-mail ids of a mailbox that match the following criteria:
        /// If NameSought resp. EmailSought is specified, the returned list will only contain those <see cref="ExchangeId">ExchangeIds</see> whose e-mails 
        /// have part of their recipient set, sender set or receiver set.
        /// The part of the set has to contain either the display name of the the sought person resp. the sought e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose e-mails should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person that is either the recipient or the sender of an e-mail.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person that is either the recipient or the sender of an e-mail.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeId">ExchangeId</see>&gt; of the filtered mailbox e-mails.</returns>
        /// <exception cref="MissingUrlException">Will be thrown if the ExchangeService URL was not set before.</exception>
        public override IEnumerable<ExchangeId> GetEmailIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            // FindFolders below starts at WellKnownFolderName.Root, which is resolved against the
            // impersonated mailbox. Impersonation therefore has to happen first. It also stays set
            // on the shared service for later calls.
            this.ImpersonateUser(mailboxSmtpAddress);
            var folders = this.GetAllFoldersOfMailbox();
            var emails = new List<EmailMessage>(GetEmailsInFolders(folders));
            var filteredEmails= this.FilterRawEmails(emails.AsEnumerable(), nameSoughtPerson, emailSoughtPerson);
            var wrappedEmails = this.CreateEmailIdWrapper(filteredEmails, mailboxSmtpAddress);
            return wrappedEmails;
        }

        private IEnumerable<ExchangeId> CreateEmailIdWrapper(IEnumerable<EmailMessage> exchangeEmails, string mailboxSmtpAddress)
        {
            if (exchangeEmails == null)
            {
                return null;
            }
            List<ExchangeId> wrappedEmails = new List<ExchangeId>();
            foreach (EmailMessage email in exchangeEmails)
            {
                wrappedEmails.Add(new ExchangeId(email.Id.UniqueId) { MailboxSmtpAddress = mailboxSmtpAddress });
            }
            return wrappedEmails.AsEnumerable();
        }

        /// <summary>
        /// Gets a mailbox and creates an <see cref="ExchangeEmail">ExchangeEmail</see> list of its associated emails.
        /// If NameSought resp. EmailSought is specified, the returned list will only contain those <see cref="ExchangeEmail">ExchangeEmails</see> whose e-mails 
        /// have part of their recipient set, sender set or receiver set.
        /// The part of the set has to contain either the display name of the the sought person resp. the sought e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose e-mails should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person that is either the recipient or the sender of an e-mail.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person that is either the recipient or the sender of an e-mail.</param>
        /// <returns>An <see cref="ExchangeEmail">ExchangeEmail</see></returns>
        /// <exception cref="MissingUrlException">Will be thrown if the ExchangeService URL was not set before.</exception>
        public override IEnumerable<ExchangeEmail> GetEmailsInMailbox(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            // Impersonation comes before the folder and item lookups, because those well-known
            // folders resolve against the impersonated mailbox.
            this.ImpersonateUser(mailboxSmtpAddress);
            var folders = this.GetAllFoldersOfMailbox();
            var emails = new List<EmailMessage>(GetEmailsInFolders(folders));
            var filteredEmails = FilterRawEmails(emails, nameSoughtPerson, emailSoughtPerson);
            var wrappedEmails = LoadAdditionalEmailData(filteredEmails);
            var emailWrappers = this.CreateEmailWrappers(mailboxSmtpAddress, wrappedEmails);
            // The folder list from the start of this call is reused here, so no second folder
            // query is needed.
            this.AddParentFolderDisplayNameToEmailWrappers(emailWrappers, folders);
            return emailWrappers;
        }

        private IEnumerable<ExchangeFolder> GetAllFoldersOfMailbox()
        {
            var folderView = this.InstantiateMaxPageSizeNoOffsetFolderView();
            this.SetFolderViewToLoadIdAndFolderName(folderView);
            // Deep traversal from the root includes nested folders, so emails in subfolders are
            // searched too.
            folderView.Traversal = FolderTraversal.Deep;

            var folders = new List<Folder>();

            bool moreAvailable;
            do
            {
                var foundFolders = this.ExchangeService.FindFolders(WellKnownFolderName.Root, folderView);
                folders.AddRange(foundFolders.Folders);
                moreAvailable = foundFolders.MoreAvailable;
                if (moreAvailable)
                {
                    // The offset advances by one full page each round. With 2500 folders the
                    // requests start at offsets 0, 1000 and 2000.
                    folderView.Offset += this.EwsDefaultMaxPageSize;
                }
            } while (moreAvailable);

            var exchangeFolders = this.CreateFolderWrappers(folders);
            return exchangeFolders;
        }

        private FolderView InstantiateMaxPageSizeNoOffsetFolderView()
        {
            var pageOffset = 0;
            return new FolderView(this.EwsDefaultMaxPageSize, pageOffset, OffsetBasePoint.Beginning);
        }

        private FolderView SetFolderViewToLoadIdAndFolderName(FolderView folderView)
        {
            // Only the id and display name are loaded. The display name is needed later to label
            // each email's parent folder.
            folderView.PropertySet = new PropertySet(BasePropertySet.IdOnly);
            folderView.PropertySet.Add(FolderSchema.DisplayName);
            return folderView;
        }

        private IEnumerable<ExchangeFolder> CreateFolderWrappers(IEnumerable<Folder> folders)
        {
            var wrappedFolders = new List<ExchangeFolder>();
            foreach (var folder in folders)
            {
                wrappedFolders.Add(new ExchangeFolder(folder.Id.UniqueId, folder.DisplayName));
            }
            return wrappedFolders;
        }

        private IEnumerable<EmailMessage> GetEmailsInFolders(IEnumerable<ExchangeFolder> folders)
        {
            var allEmails = new List<EmailMessage>();
            foreach (var folder in folders)
            {
                var emailsInFolder = this.GetEmailsInFolder((FolderId)folder.Id);
                allEmails.AddRange(emailsInFolder);
            }
            return allEmails;
        }

        private IEnumerable<EmailMessage> GetEmailsInFolder(FolderId folderId)
        {
            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var mails = this.GetAllEmailsInFolder(folderId, itemView);
            return mails;
        }

        private IEnumerable<EmailMessage> GetAllEmailsInFolder(FolderId folderId, ItemView itemView)
        {
            var emails = new List<EmailMessage>();
            var moreAvailable = false;

            do
            {
                FindItemsResults<Item> queriedFolder = null;
                try
                {
                    queriedFolder = this.ExchangeService.FindItems(folderId, this.EmailSearchFilter, itemView);
                }
                catch (ServiceResponseException)
                {
                    // A failing FindItems on one folder ends paging for that folder only. The
                    // emails gathered so far are returned, and the scan of the other folders goes
                    // on.
                    return emails;
                }
                
                // The exact runtime type is compared, so items of types derived from EmailMessage
                // are not included. Other item kinds found in the same folder are dropped as well.
                var queriedEmails = queriedFolder.Where(item => (item).GetType() == 
                    typeof(EmailMessage)).Select(item => (EmailMessage)item);

                emails.AddRange(queriedEmails);
                moreAvailable = queriedFolder.MoreAvailable;

                if (queriedFolder.MoreAvailable)
                {
                    // The offset advances by one page per round. For 1500 matching items the
                    // requests start at 0 and then at 1000.
                    itemView.Offset += this.EwsDefaultMaxPageSize;
                }
            } while (moreAvailable);
            
            return emails;
        }

        private IEnumerable<EmailMessage> FilterRawEmails(IEnumerable<EmailMessage> emails, string nameSoughtPerson, string 
            emailSoughtPerson)
        {
            // FindItems loaded ids only. This batch bind fetches just the sender and recipient
            // fields the filter reads.
            var emailWithAdditionalData = this.LoadEmailDataNeededForFiltering(new List<EmailMessage>(emails));
            var filteredEmails = this.FilterEmails(emailWithAdditionalData, nameSoughtPerson, emailSoughtPerson);
            return filteredEmails;
        }

        private IEnumerable<EmailMessage> LoadEmailDataNeededForFiltering(List<EmailMessage> emails)
        {
            // Returning early skips a BindToItems call with no ids.
            if (emails.Count == 0)
            {
                return emails;
            }

            var propSet = new PropertySet();
            propSet.Add(EmailMessageSchema.From);
            propSet.Add(EmailMessageSchema.Sender);
            propSet.Add(EmailMessageSchema.ReceivedBy);
            propSet.Add(EmailMessageSchema.ToRecipients);

            var emailsIds = (from email in emails
                select email.Id);
            var emailsWithAdditionalData = this.ExchangeService.BindToItems(emailsIds, propSet);

            var emailsWithAdditionalDataList = (from getItemResponse in emailsWithAdditionalData
                select getItemResponse.Item as EmailMessage).Where(email => email != null).ToList();
            
            return emailsWithAdditionalDataList.AsEnumerable();
        }

        private IEnumerable<EmailMessage> FilterEmails(IEnumerable<EmailMessage> emails, 
            string nameSoughtPerson, string emailSoughtPerson)
        {
            var addItemToList = false;
            var result = new List<EmailMessage>();

            foreach (var email in emails)
            {
                if (!string.IsNullOrWhiteSpace(nameSoughtPerson))
                {
                    // From, Sender and ReceivedBy names are compared exactly and case-sensitively,
                    // while ToRecipients names are compared ignoring case. A null From, Sender or
                    // ReceivedBy counts as no match.
                    if (email.From?.Name == nameSoughtPerson ||
                        email.Sender?.Name == nameSoughtPerson ||
                        email.ReceivedBy?.Name == nameSoughtPerson ||
                        email.ToRecipients.Any(recipient => string.Equals(recipient.Name, nameSoughtPerson,
                            StringComparison.OrdinalIgnoreCase)))
                    {
                        addItemToList = true;
                    }
                }
                // The name and the address are alternatives: a match on either one keeps the
                // email. If both are blank, no email is kept and the result is empty.
                if (!string.IsNullOrWhiteSpace(emailSoughtPerson))
                {
                    // Addresses follow the same rule as names: exact for From, Sender and
                    // ReceivedBy, and case-insensitive for ToRecipients.
                    if (email.From?.Address == emailSoughtPerson ||
                        email.Sender?.Address == emailSoughtPerson ||
                        email.ReceivedBy?.Address == emailSoughtPerson ||
                        email.ToRecipients.Any(recipient => string.Equals(recipient.Address, emailSoughtPerson, StringComparison.OrdinalIgnoreCase)))
                    {
                        addItemToList = true;
                    }
                }

                if (addItemToList)
                {
                    result.Add(email);
                    // The flag is reset after each email so that a match cannot carry over to the
                    // next one.
                    addItemToList = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Each email is loaded with a separate request. With 200 filtered emails that is 200 round
        /// trips.
        /// </summary>
        private IEnumerable<EmailMessage> LoadAdditionalEmailData(IEnumerable<EmailMessage> emails)
        {
            var emailsAsList = new List<EmailMessage>(emails);
            var propSet = new PropertySet();
            propSet.Add(ItemSchema.MimeContent);
            propSet.Add(ItemSchema.ParentFolderId);

            foreach (EmailMessage email in emailsAsList)
            {
                // Load adds MimeContent and ParentFolderId to the same object, and
                // CreateEmailWrappers reads both of them.
                email.Load(propSet);
            }
            return emailsAsList;
        }

        private IEnumerable<ExchangeEmail> CreateEmailWrappers(string mailboxSmtpEmailAddress, IEnumerable<EmailMessage> emails)
        {
            var wrappedEmails = new List<ExchangeEmail>();
            foreach (var email in emails)
            {
                wrappedEmails.Add(new ExchangeEmail(email.Id.UniqueId, email.ParentFolderId.UniqueId, mailboxSmtpEmailAddress,
                    email.MimeContent.ToString()));
            }
            return wrappedEmails;
        }

        private void AddParentFolderDisplayNameToEmailWrappers(IEnumerable<ExchangeEmail> emailWrappers,
            IEnumerable<ExchangeFolder> folderWrappers)
        {
            foreach (ExchangeEmail emailWrapper in emailWrappers)
            {
                // The parent folder is found by comparing ids with the folder list gathered at the
                // start. An email whose folder is not in that list keeps no display name.
                var parentFolder = folderWrappers.Where(folderWrapper => folderWrapper.Id ==
                    emailWrapper.ParentFolderId).FirstOrDefault();
                if (parentFolder != null)
                {
                    emailWrapper.ParentFolderDisplayName = parentFolder.DisplayName;
                }
            }
        }

        /// <summary>
        /// Gets a list of all task ids of a mailbox that match the following criteria:
        /// If <paramref name="nameSoughtPerson"/> resp. <paramref name="emailSoughtPerson"/> is specified, the returned list will only contain those <see cref="ExchangeId">ExchangeIds</see> 
        /// whose tasks have a sought person assigned to the owner, contacts field.
        /// The part of the set has to contain either the display name of the the sought person resp. the sought e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose tasks should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person that could be assigned to a task.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person that could be assigned to a task.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeId">ExchangeId</see>&gt; of the filtered mailbox tasks.</returns>
        public override IEnumerable<ExchangeId> GetTaskIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            // Tasks are read from the impersonated mailbox's Tasks folder, so impersonation must
            // precede the lookup.
            this.ImpersonateUser(mailboxSmtpAddress);

            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var allItemsInFolder = this.GetAllItemsInFolder(WellKnownFolderName.Tasks, 
                this.TaskSearchFilter, itemView);
            var tasks = (from item in allItemsInFolder select (Task) item);

            var tasksWithAdditionalData = this.LoadTaskDataNeededForFiltering(allItemsInFolder.ToList());
            var filteredTasks = this.FilterTasks(tasksWithAdditionalData, nameSoughtPerson, emailSoughtPerson);
            var taskWrappers = this.CreateTaskIdWrapper(filteredTasks, mailboxSmtpAddress);

            return taskWrappers;
        }

        private IEnumerable<ExchangeId> CreateTaskIdWrapper(IEnumerable<Task> exchangeTasks, string mailboxSmtpAddress)
        {
            if (exchangeTasks == null)
            {
                return null;
            }
            List<ExchangeId> wrappedTasks = new List<ExchangeId>();
            foreach (Task item in exchangeTasks)
            {
                wrappedTasks.Add(new ExchangeId(item.Id.UniqueId) { MailboxSmtpAddress = mailboxSmtpAddress });
            }
            return wrappedTasks.AsEnumerable();
        }

        /// <summary>
        /// Gets a mailbox and creates an <see cref="ExchangeTask">ExchangeTask</see> list of its associated tasks.
        /// If <paramref name="nameSoughtPerson"/> resp. <paramref name="emailSoughtPerson"/> is specified, the returned list will only contain those <see cref="ExchangeId">ExchangeIds</see> 
        /// whose tasks have a sought person assigned to the owner, contacts field.
        /// The part of the set has to contain either the display name of the the sought person resp. the sought e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose tasks should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person that could be assigned to a task.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person that could be assigned to a task.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeId">ExchangeId</see>&gt; of the filtered mailbox tasks.</returns>
        public override IEnumerable<ExchangeTask> GetTasks(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            this.ImpersonateUser(mailboxSmtpAddress);

            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var allItemsInFolder = this.GetAllItemsInFolder(WellKnownFolderName.Tasks, 
                this.TaskSearchFilter, itemView);
            

            var tasksWithAdditionalData = this.LoadTaskDataNeededForFiltering(allItemsInFolder.ToList());
            var filteredTasks = this.FilterTasks(tasksWithAdditionalData, nameSoughtPerson, emailSoughtPerson);
            var tasksWithAdditionalTaskData = this.LoadAdditionalTaskData(filteredTasks);
            var taskWrappers = this.CreateTaskWrappers(mailboxSmtpAddress, tasksWithAdditionalTaskData);

            return taskWrappers;
        }

        private IEnumerable<Task> LoadTaskDataNeededForFiltering(IEnumerable<Item> tasks)
        {
            // An empty list gives null rather than an empty sequence. That null passes through
            // FilterTasks and CreateTaskIdWrapper, so callers receive null when the folder holds
            // no matching tasks.
            if (tasks != null && tasks.Count() == 0)
            {
                return null;
            }

            var propSet = new PropertySet();
            propSet.Add(TaskSchema.Owner);
            propSet.Add(TaskSchema.Contacts);

            var taskIds = (from task in tasks
                select task.Id);
            var tasksWithAdditionalData = this.ExchangeService.BindToItems(taskIds, propSet);

            var tasksWithAdditionalDataList = (from getItemResponse in tasksWithAdditionalData
                select getItemResponse.Item as Task);

            return tasksWithAdditionalDataList;
        }

        private IEnumerable<Task> FilterTasks(IEnumerable<Task> tasks, string nameSoughtPerson, string emailSoughtPerson)
        {
            if (tasks == null)
            {
                return null;
            }

            var addItemToList = false;
            var result = new List<Task>();
            foreach (var task in tasks)
            {
                // The owner must equal the sought name exactly and is checked only when a name is
                // given. Contacts are compared with the name as passed in, and a task with null
                // Contacts never matches through them.
                if ((!string.IsNullOrWhiteSpace(nameSoughtPerson) && task.Owner == nameSoughtPerson) ||
                    task.Contacts?.Any(contact => contact == nameSoughtPerson) == true)
                {
                    addItemToList = true;
                }
                //No email for task available! 

                if (addItemToList)
                {
                    result.Add(task);
                    addItemToList = false;
                }
            }
            return result;
        }

        private IEnumerable<Task> LoadAdditionalTaskData(IEnumerable<Item> tasks)
        {
            // An empty or null list gives null, so GetTasks returns null when no task matched.
            if (tasks == null || tasks.Count() == 0)
            {
                return null;
            }

            var propSet = this.CreateTaskPropertySet();

            var taskIds = (from task in tasks
                select task.Id);
            var tasksWithAdditionalData = this.ExchangeService.BindToItems(taskIds, propSet);

            var tasksWithAdditionalDataList = (from getItemResponse in tasksWithAdditionalData
                select getItemResponse.Item as Task);

            return tasksWithAdditionalDataList;
        }

        private PropertySet CreateTaskPropertySet()
        {
            var propSet = new PropertySet();
            propSet.Add(TaskSchema.Owner);
            propSet.Add(TaskSchema.Contacts);
            propSet.Add(TaskSchema.StartDate);
            propSet.Add(TaskSchema.AssignedTime);
            propSet.Add(TaskSchema.DueDate);
            propSet.Add(TaskSchema.ActualWork);
            propSet.Add(TaskSchema.IsComplete);
            propSet.Add(TaskSchema.CompleteDate);
            propSet.Add(TaskSchema.TotalWork);
            propSet.Add(TaskSchema.Status);
            propSet.Add(TaskSchema.StatusDescription);
            propSet.Add(TaskSchema.PercentComplete);
            propSet.Add(ItemSchema.MimeContent);
            return propSet;
        }

        private IEnumerable<ExchangeTask> CreateTaskWrappers(string mailboxSmtpEmailAddress, IEnumerable<Task> tasks)
        {
            if (tasks == null)
            {
                return null;
            }
            List<ExchangeTask> wrappedTasks = new List<ExchangeTask>();
            foreach (Task task in tasks)
            {
                ExchangeTask exchangeTask = new ExchangeTask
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
                    TotalWork = task.TotalWork,
                };
                wrappedTasks.Add(exchangeTask);
            }
            return wrappedTasks;
        }

        /// <summary>
        /// Gets a list of all contact ids of a mailbox that match the following criteria:
        /// If <paramref name="nameSoughtPerson"/> resp. <paramref name="emailSoughtPerson"/> is specified, the returned list will only contain those <see cref="ExchangeId">ExchangeIds</see> 
        /// whose contacts have part of their address field or name set containing either the display name of the the sought person resp. the sought e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose contacts should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person of a contact.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person of a contact.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeId">ExchangeId</see>&gt; of the filtered mailbox contacts.</returns>
        public override IEnumerable<ExchangeId> GetContactIds(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            // Contacts are read from the impersonated mailbox's Contacts folder, so impersonation
            // must precede the lookup.
            this.ImpersonateUser(mailboxSmtpAddress);
            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var allItemsInFolder = this.GetAllItemsInFolder(WellKnownFolderName.Contacts, 
                this.ContactSearchFilter, itemView);

            var contactsWithAdditionalData = this.LoadContactDataNeededForFiltering(allItemsInFolder.ToList());
            var filteredContacts = this.FilterContacts(contactsWithAdditionalData, nameSoughtPerson, emailSoughtPerson);
            var contactWrappers = this.CreateContactIdWrapper(filteredContacts, mailboxSmtpAddress);

            return contactWrappers;
        }

        private IEnumerable<ExchangeId> CreateContactIdWrapper(IEnumerable<Contact> exchangeContacts, string mailboxSmtpAddress)
        {
            if (exchangeContacts == null)
            {
                return null;
            }
            List<ExchangeId> wrappedWrappers = new List<ExchangeId>();
            foreach (Contact item in exchangeContacts)
            {
                wrappedWrappers.Add(new ExchangeId(item.Id.UniqueId) { MailboxSmtpAddress = mailboxSmtpAddress });
            }
            return wrappedWrappers.AsEnumerable();
        }

        /// <summary>
        /// Gets a mailbox and creates an <see cref="ExchangeContact">ExchangeContact</see> list of its associated contacts.
        /// If <paramref name="nameSoughtPerson"/> resp. <paramref name="emailSoughtPerson"/> is specified, the returned list will only contain those <see cref="ExchangeContact">ExchangeContacts</see> 
        /// whose contacts have part of their address field or name set containing either the display name of the the sought person resp. the sought e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose contacts should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person of a contact.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person of a contact.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeContact">ExchangeContact</see>&gt; of the filtered mailbox contacts.</returns>
        public override IEnumerable<ExchangeContact> GetContacts(string mailboxSmtpAddress, string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            this.ImpersonateUser(mailboxSmtpAddress);
            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var allItemsInFolder = this.GetAllItemsInFolder(WellKnownFolderName.Contacts, 
                this.ContactSearchFilter, itemView);

            var contactsWithAdditionalData = this.LoadContactDataNeededForFiltering(allItemsInFolder.ToList());
            var filteredContacts = this.FilterContacts(contactsWithAdditionalData, nameSoughtPerson, emailSoughtPerson);
            var contactsWithAdditionalContactData = this.LoadAdditionalContactData(filteredContacts);
            var contactWrappers = this.CreateContactWrappers(mailboxSmtpAddress, contactsWithAdditionalContactData);

            return contactWrappers;
        }

        private IEnumerable<Contact> LoadContactDataNeededForFiltering(IEnumerable<Item> contacts)
        {
            // An empty list gives null, and that null reaches the callers of GetContactIds and
            // GetContacts.
            if (contacts != null && contacts.Count() == 0)
            {
                return null;
            }

            var propSet = new PropertySet();
            propSet.Add(ContactSchema.DisplayName);
            propSet.Add(ContactSchema.Surname);
            propSet.Add(ContactSchema.GivenName);
            propSet.Add(ContactSchema.EmailAddress1);
            propSet.Add(ContactSchema.EmailAddress2);
            propSet.Add(ContactSchema.EmailAddress3);
            propSet.Add(ContactSchema.EmailAddresses);

            var contactIds = (from contact in contacts
                select contact.Id);
            var contactsWithAdditionalData = this.ExchangeService.BindToItems(contactIds, propSet);

            var contactsWithAdditionalDataList = (from getItemResponse in contactsWithAdditionalData
                select getItemResponse.Item as Contact);

            return contactsWithAdditionalDataList;
        }

        private IEnumerable<Contact> FilterContacts(IEnumerable<Contact> contacts, string nameSoughtPerson, string emailSoughtPerson)
        {
            if (contacts == null)
            {
                return null;
            }

            var addItemToList = false;
            var result = new List<Contact>();
            foreach (var contact in contacts)
            {
                // Bind responses without a Contact are null here and are skipped.
                if (contact == null)
                {
                    continue;
                }

                if (!string.IsNullOrWhiteSpace(nameSoughtPerson))
                {
                    // Names are compared exactly and case-sensitively against the display name,
                    // given name and surname.
                    if (contact.DisplayName == nameSoughtPerson || contact.GivenName == nameSoughtPerson ||
                        contact.Surname == nameSoughtPerson)
                    {
                        addItemToList = true;
                    }
                }
                if (!string.IsNullOrWhiteSpace(emailSoughtPerson))
                {
                    // Only the three numbered e-mail slots are checked, and only when each one is
                    // present. The address comparison is exact and case-sensitive.
                    if (contact?.EmailAddresses.Contains(EmailAddressKey.EmailAddress1) == true &&
                        contact?.EmailAddresses[EmailAddressKey.EmailAddress1]?.Address == emailSoughtPerson
                        || contact?.EmailAddresses.Contains(EmailAddressKey.EmailAddress2) == true &&
                        contact?.EmailAddresses[EmailAddressKey.EmailAddress2]?.Address == emailSoughtPerson
                        || contact?.EmailAddresses.Contains(EmailAddressKey.EmailAddress3) == true &&
                        contact?.EmailAddresses[EmailAddressKey.EmailAddress3]?.Address == emailSoughtPerson
                        )
                    {
                        addItemToList = true;
                    }
                }

                if (addItemToList)
                {
                    result.Add(contact);
                    addItemToList = false;
                }
            }
            return result;
        }

        private IEnumerable<Contact> LoadAdditionalContactData(IEnumerable<Item> contacts)
        {
            // An empty or null filtered list gives null, so GetContacts returns null when nothing
            // matched.
            if (contacts == null || contacts.Count() == 0)
            {
                return null;
            }

            var propSet = this.CreateContactPropertySet();

            var contactIds = (from contact in contacts
                select contact.Id);
            var contactsWithAdditionalData = this.ExchangeService.BindToItems(contactIds, propSet);

            var contactsWithAdditionalDataList = (from getItemResponse in contactsWithAdditionalData
                select getItemResponse.Item as Contact);

            return contactsWithAdditionalDataList;
        }

        private PropertySet CreateContactPropertySet()
        {
            var propSet = new PropertySet();
            propSet.Add(ContactSchema.DisplayName);
            propSet.Add(ContactSchema.Surname);
            propSet.Add(ContactSchema.GivenName);
            propSet.Add(ContactSchema.CompanyName);
            propSet.Add(ContactSchema.Profession);
            propSet.Add(ContactSchema.EmailAddress1);
            propSet.Add(ContactSchema.EmailAddress2);
            propSet.Add(ContactSchema.EmailAddress3);
            propSet.Add(ContactSchema.EmailAddresses);
            propSet.Add(ContactSchema.BusinessPhone);
            propSet.Add(ContactSchema.HomePhone);
            propSet.Add(ContactSchema.MobilePhone);
            propSet.Add(ContactSchema.PhoneNumbers);
            propSet.Add(ContactSchema.HomeAddressCity);
            propSet.Add(ContactSchema.HomeAddressCountryOrRegion);
            propSet.Add(ContactSchema.HomeAddressPostalCode);
            propSet.Add(ContactSchema.HomeAddressState);
            propSet.Add(ContactSchema.HomeAddressStreet);
            propSet.Add(ContactSchema.PhysicalAddresses);
            propSet.Add(ContactSchema.ImAddress1);
            propSet.Add(ContactSchema.ImAddress2);
            propSet.Add(ContactSchema.ImAddress3);
            propSet.Add(ContactSchema.ImAddresses);
            propSet.Add(ItemSchema.MimeContent);
            return propSet;
        }

        private IEnumerable<ExchangeContact> CreateContactWrappers(string mailboxSmtpEmailAddress, IEnumerable<Contact> contacts)
        {
            if (contacts == null)
            {
                return null;
            }

            var wrappedContacts = new List<ExchangeContact>();
            foreach(var contact in contacts)
            {
                var exchangeContact = new ExchangeContact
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
                this.AddCollectionDataToContactWrapper(exchangeContact, contact);
                wrappedContacts.Add(exchangeContact);
            }
            return wrappedContacts;
        }

        private void AddCollectionDataToContactWrapper(ExchangeContact wrapper, Contact contact)
        {
            wrapper.PhoneNumbers = this.GetPhoneNumbersOfContact(contact);
            wrapper.EmailAddresses = this.GetEmailsOfContact(contact);
            wrapper.PhysicalAddresses = this.GetPhysicalAddressesOfContact(contact);
            wrapper.InstantMessagingAddresses = this.GetInstantMessagingAddressesOfContact(contact);
        }

        private IEnumerable<string> GetPhoneNumbersOfContact(Contact contact)
        {
            var result = new List<string>();
            // Every key of the enum is tried, and only the keys the contact holds are added, in
            // the enum's order.
            var phoneNumberKeys = Enum.GetValues(typeof(PhoneNumberKey));
            foreach (PhoneNumberKey phoneNumberKey in phoneNumberKeys)
            {
                this.AddPhoneNumberToList(result, contact, phoneNumberKey);
            }
            return result;
        }

        private void AddPhoneNumberToList(List<string> phoneNumbers, Contact contact, PhoneNumberKey phoneNumberKey)
        {
            if (contact.PhoneNumbers.Contains(phoneNumberKey))
            {
                phoneNumbers.Add(contact.PhoneNumbers[phoneNumberKey]);
            }
        }

        private IEnumerable<string> GetEmailsOfContact(Contact contact)
        {
            var result = new List<string>();
            var emailAddressKeys = Enum.GetValues(typeof(EmailAddressKey));
            foreach (EmailAddressKey emailAddress in emailAddressKeys)
            {
                this.AddEmailAddressToList(result, contact, emailAddress);
            }
            return result;
        }

        private void AddEmailAddressToList(List<string> emails, Contact contact, EmailAddressKey emailAddressKey)
        {
            // Only the e-mail slots the contact holds are read, so absent keys are skipped rather
            // than indexed.
            if (contact.EmailAddresses.Contains(emailAddressKey))
            {
                emails.Add(contact.EmailAddresses[emailAddressKey].Address);
            }
        }

        private IEnumerable<string> GetInstantMessagingAddressesOfContact(Contact contact)
        {
            var result = new List<string>();
            var imAddressKeys = Enum.GetValues(typeof(ImAddressKey));
            foreach (ImAddressKey imAddressKey in imAddressKeys)
            {
                this.AddInstantMessagingAddressesToList(result, contact, imAddressKey);
            }
            return result;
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
            var result = new List<ExchangePhysicalAddress>();
            var physicalAddressKeys = Enum.GetValues(typeof(PhysicalAddressKey));
            foreach (PhysicalAddressKey physicalAddressKey in physicalAddressKeys)
            {
                this.AddExchangePhysicalAddressToList(result, contact, physicalAddressKey);
            }
            return result;
        }

        private void AddExchangePhysicalAddressToList(List<ExchangePhysicalAddress> addresses, Contact contact, PhysicalAddressKey physicalAddressKey)
        {
            // Only the address kinds the contact holds are wrapped.
            if (contact.PhysicalAddresses.Contains(physicalAddressKey))
            {
                addresses.Add(this.WrapPhysicalAddress(contact, physicalAddressKey));
            }
        }

        private ExchangePhysicalAddress WrapPhysicalAddress(Contact contact, PhysicalAddressKey physicalAddressKey)
        {
            // Each wrapper records which address kind it came from.
            return new ExchangePhysicalAddress
            {
                AddressType = (ExchangePhysicalAddressType)physicalAddressKey,
                City = contact.PhysicalAddresses[physicalAddressKey].City,
                CountryOrRegion = contact.PhysicalAddresses[physicalAddressKey].CountryOrRegion,
                PostalCode = contact.PhysicalAddresses[physicalAddressKey].PostalCode,
                State = contact.PhysicalAddresses[physicalAddressKey].State,
                Street = contact.PhysicalAddresses[physicalAddressKey].Street
            };
        }

        /// <summary>
        /// Gets a list of all calendar appointment ids of a mailbox that match the following criteria:
        /// If <paramref name="nameSoughtPerson"/> resp. <paramref name="emailSoughtPerson"/> is specified, the returned list will only contain those <see cref="ExchangeId">ExchangeIds</see> 
        /// whose calendar appointments have an organizer or attendees whose name matches the name of sought person resp. whose address matches the e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose calendar appointments should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person that is an attendee or the organizer of a calendar appointment.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person that is an attendee or the organizer of a calendar appointment.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeId">ExchangeId</see>&gt; of the filtered mailbox calendar appointments.</returns>
        public override IEnumerable<ExchangeId> GetCalendarAppointmentIds(string mailboxSmtpAddress, 
            string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            // Calendar items are read from the impersonated mailbox's Calendar folder, so
            // impersonation must precede the lookup.
            this.ImpersonateUser(mailboxSmtpAddress);
            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var allItemsInFolder = this.GetAllItemsInFolder(WellKnownFolderName.Calendar,
                this.AppointmentSearchFilter, itemView);

            // The full appointment data, including MimeContent, is bound before filtering, because
            // the same property set carries the organizer and attendees that the filter needs.
            var appointmentsWithAdditionalData = this.LoadAdditionalAppointmentData(allItemsInFolder.ToList());
            var filteredAppointments = this.FilterAppointments(appointmentsWithAdditionalData, nameSoughtPerson, 
                emailSoughtPerson);
            var appointmentWrappers = this.CreateAppointmentIdWrapper(filteredAppointments, mailboxSmtpAddress);

            return appointmentWrappers;
        }

        private IEnumerable<ExchangeId> CreateAppointmentIdWrapper(IEnumerable<Appointment> exchangeAppointments, 
            string mailboxSmtpAddress)
        {
            if (exchangeAppointments == null)
            {
                return null;
            }
            List<ExchangeId> wrappedAppointments = new List<ExchangeId>();
            foreach (Appointment item in exchangeAppointments)
            {
                wrappedAppointments.Add(new ExchangeId(item.Id.UniqueId) { MailboxSmtpAddress = mailboxSmtpAddress });
            }
            return wrappedAppointments.AsEnumerable();
        }

        /// <summary>
        /// Gets a mailbox and creates an <see cref="ExchangeAppointment">ExchangeAppointment</see> list of its associated calendar appointments.
        /// If <paramref name="nameSoughtPerson"/> resp. <paramref name="emailSoughtPerson"/> is specified, the returned list will only contain those <see cref="ExchangeAppointment">ExchangeAppointments</see> 
        /// whose calendar appointments have an organizer or attendees whose name matches the name of sought person resp. whose address matches the e-mail of the sought person.
        /// </summary>
        /// <param name="mailboxSmtpAddress">The SMTP e-mail address of the mailbox whose calendar appointments should be returned.</param>
        /// <param name="nameSoughtPerson">Display name of the sought person that is an attendee or the organizer of a calendar appointment.</param>
        /// <param name="emailSoughtPerson">SMTP e-mail address of the sought person that is an attendee or the organizer of a calendar appointment.</param>
        /// <returns>IEnumerable&lt;<see cref="ExchangeId">ExchangeId</see>&gt; of the filtered mailbox calendar appointments.</returns>
        public override IEnumerable<ExchangeAppointment> GetCalendarAppointments(string mailboxSmtpAddress,
            string nameSoughtPerson, string emailSoughtPerson)
        {
            this.ValidateExchangeServiceUrlIsSet();
            this.ImpersonateUser(mailboxSmtpAddress);
            var itemView = this.InstantiateMaxPageSizeNoOffsetItemView();
            this.SetItemViewToLoadIdOnly(itemView);
            var allItemsInFolder = this.GetAllItemsInFolder(WellKnownFolderName.Calendar,
                this.AppointmentSearchFilter, itemView);

            // Only the fields the filter reads are bound here. The full data is bound afterwards
            // for the matches alone, in a second request.
            var appointmentsWithAdditionalData = this.LoadAppointmentDataNeededForFiltering(allItemsInFolder.ToList());
            var filteredAppointments = this.FilterAppointments(appointmentsWithAdditionalData, nameSoughtPerson, 
                emailSoughtPerson);
            // This second bind fetches the organizer, attendees, time, location and MimeContent
            // for the filtered appointments only.
            var appointmentsWithAdditionalAppointmentData = this.LoadAdditionalAppointmentData(filteredAppointments);
            var appointmentWrappers = this.CreateAppointmentWrappers(mailboxSmtpAddress, 
                appointmentsWithAdditionalAppointmentData);

            return appointmentWrappers;
        }

        private IEnumerable<Appointment> LoadAppointmentDataNeededForFiltering(IEnumerable<Item> appointments)
        {
            // An empty list gives null, and FilterAppointments passes it on unchanged.
            if (appointments != null && appointments.Count() == 0)
            {
                return null;
            }

            var propSet = new PropertySet();
            propSet.Add(AppointmentSchema.Organizer);
            propSet.Add(AppointmentSchema.RequiredAttendees);
            propSet.Add(AppointmentSchema.OptionalAttendees);

            var appointmentIds = (from appointment in appointments
                select appointment.Id);
            var appointmentsWithAdditionalData = this.ExchangeService.BindToItems(appointmentIds, propSet);

            var appointmentsWithAdditionalDataList = (from getItemResponse in appointmentsWithAdditionalData
                select getItemResponse.Item as Appointment);
            
            return appointmentsWithAdditionalDataList;
        }

        private IEnumerable<Appointment> FilterAppointments(IEnumerable<Appointment> appointments, 
            string nameSoughtPerson, string emailSoughtPerson)
        {
            if (appointments == null)
            {
                return null;
            }

            var addItemToList = false;
            var result = new List<Appointment>();
            foreach (var appointment in appointments)
            {
                if(!string.IsNullOrWhiteSpace(nameSoughtPerson))
                {
                    // The organizer, required attendees and optional attendees are compared by
                    // exact name. A null organizer counts as no match.
                    if(appointment.Organizer?.Name == nameSoughtPerson
                       || appointment.RequiredAttendees.Any(attendee => attendee.Name == nameSoughtPerson)
                       || appointment.OptionalAttendees.Any(attendee => attendee.Name == nameSoughtPerson)
                    )
                    {
                        addItemToList = true;
                    }
                }
                // An address match works independently of the name match, and either one keeps the
                // appointment.
                if(!string.IsNullOrWhiteSpace(emailSoughtPerson))
                {
                    if(appointment.Organizer?.Address == emailSoughtPerson
                       || appointment.RequiredAttendees.Any(recipient => recipient.Address == emailSoughtPerson)
                       || appointment.OptionalAttendees.Any(recipient => recipient.Address == emailSoughtPerson)
                    )
                    {
                        addItemToList = true;
                    }
                }
                
                if (addItemToList)
                {
                    result.Add(appointment);
                    addItemToList = false;
                }
            }
            return result;
        }

        private IEnumerable<Appointment> LoadAdditionalAppointmentData(IEnumerable<Item> appointments)
        {
            // An empty or null list gives null, and CreateAppointmentWrappers returns null for it.
            if (appointments == null || appointments.Count() == 0)
            {
                return null;
            }

            var propSet = new PropertySet();
            propSet.Add(AppointmentSchema.Organizer);
            propSet.Add(AppointmentSchema.RequiredAttendees);
            propSet.Add(AppointmentSchema.OptionalAttendees);
            propSet.Add(AppointmentSchema.Start);
            propSet.Add(AppointmentSchema.End);
            propSet.Add(AppointmentSchema.When);
            propSet.Add(AppointmentSchema.Location);
            propSet.Add(ItemSchema.MimeContent);

            var appointmentIds = (from appointment in appointments
                select appointment.Id);
            var appointmentsWithAdditionalData = this.ExchangeService.BindToItems(appointmentIds, propSet);

            var appointmentsWithAdditionalDataList = (from getItemResponse in appointmentsWithAdditionalData
                select getItemResponse.Item as Appointment);
            
            return appointmentsWithAdditionalDataList;
        }

        private IEnumerable<ExchangeAppointment> CreateAppointmentWrappers(string mailboxSmtpEmailAddress, IEnumerable<Appointment> appointments)
        {
            if (appointments == null)
            {
                return null;
            }

            var wrappedAppointments = new List<ExchangeAppointment>();
            foreach (var appointment in appointments)
            {
                var appointmentNew = new ExchangeAppointment
                {
                    Id = appointment.Id.UniqueId,
                    OrganizerName = appointment.Organizer.Name,
                    OrganizerEmailAddress = appointment.Organizer.Address,
                    RequiredAttendees = appointment.RequiredAttendees.Select(attendee => new Attendee(
                        attendee.Name, attendee.Address)),
                    OptionalAttendees = appointment.OptionalAttendees.Select(attendee => new Attendee(
                        attendee.Name, attendee.Address)),
                    Location = appointment.Location,
                    Start = appointment.Start,
                    End = appointment.End,
                    MimeContent = appointment.MimeContent.ToString(),
                    MailboxSmtpAddress =  mailboxSmtpEmailAddress,
                    MarkedForDeletion = false
                };
                wrappedAppointments.Add(appointmentNew);
            }
            return wrappedAppointments;
        }

        private IEnumerable<Item> GetAllItemsInFolder(WellKnownFolderName wellKnownFolderName, 
            SearchFilter.SearchFilterCollection searchFilterCollection, PagedView pagedView)
        {
            var result = new List<Item>();
            bool moreAvailable;

            do
            {
                FindItemsResults<Item> queriedFolder = null;
                try
                {
                    queriedFolder = this.ExchangeService.FindItems(wellKnownFolderName, searchFilterCollection, pagedView);
                }
                catch (ServiceResponseException)
                {
                    // On a service response error the items collected up to that page are returned
                    // instead of the exception.
                    return result;
                }

                result.AddRange(queriedFolder.Items);
                moreAvailable = queriedFolder.MoreAvailable;

                if (queriedFolder.MoreAvailable)
                {
                    // The view passed in is modified in place, so the caller's view ends at the
                    // last offset used. Each public method creates a new view, which keeps the
                    // calls independent.
                    pagedView.Offset += this.EwsDefaultMaxPageSize;
                }

            } while (moreAvailable);
            return result;
        }

        /// <summary>
        /// Deletes exchange items on the server, whose <see cref="ExchangeId"/> match the ids in the <see cref="IEnumerable&lt;ExchangeId&gt;"/> list.
        /// </summary>
        /// <param name="itemIds">The list of ids that determine which items should be deleted.</param>
        /// <param name="sendCancellationsMode">Determines the deletion mode of meetings.</param>
        /// <returns><see cref="IEnumerable&lt;ExchangeItemDeletionResponse&gt;">An IEnumerable of ExchangeItemDeletionResponse</see> that contain the result of the deletion process.</returns>
        /// <remarks>The parameter <paramref name="sendCancellationsMode"/> is only relevant, if meetings are to be deleted.
        /// In this case, this parameter determines what happens with the meetings. You can additionally send an e-mail are copy the deleted meeting
        /// or deleted items as e-mail.</remarks>
        public override IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItemsById(IEnumerable<ExchangeId> itemIds, ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrence)
        {
            this.ValidateExchangeServiceUrlIsSet();
            var itemsGroupedByMailboxSmtpAddress = this.GroupExchangeIdsByMailboxSmtpAddress(itemIds);
            var deletionResults = new List<ExchangeItemDeletionResponse>();

            foreach (var groupedItem in itemsGroupedByMailboxSmtpAddress)
            {
                // The service holds a single impersonated user, and each mailbox group replaces it
                // before its DeleteItems call. The ids in a group are only valid inside that
                // mailbox, so this call must come before the delete.
                this.ImpersonateUser(groupedItem.Key);
                ServiceResponseCollection<ServiceResponse> deletionResponses = this.ExchangeService.DeleteItems(groupedItem.Value,
                    DeleteMode.MoveToDeletedItems, (SendCancellationsMode)sendCancellationsMode, (AffectedTaskOccurrence)affectedTaskOccurrence);
                var deletionResultsWrapped = this.CreateItemDeletionResponseWrappers(deletionResponses, groupedItem.Value);
                deletionResults.AddRange(deletionResultsWrapped);
            }
            return deletionResults;
        }

        private IDictionary<string, IEnumerable<ItemId>> GroupExchangeIdsByMailboxSmtpAddress(IEnumerable<ExchangeId> itemIds)
        {
            // Each distinct mailbox address becomes one group and so one impersonated delete call.
            var mailboxSmtpAddresses = itemIds.Select(item => item.MailboxSmtpAddress).Distinct();

            var result = new Dictionary<string, IEnumerable<ItemId>>();

            foreach (var mailboxSmtpAddress in mailboxSmtpAddresses)
            {
                // The query is lazy and runs over itemIds again each time it is enumerated.
                var ids = (from item in itemIds
                    where item.MailboxSmtpAddress == mailboxSmtpAddress
                    select new ItemId(item.UniqueId));
                result.Add(mailboxSmtpAddress, ids);
            }
            return result;
        }

        /// <summary>
        /// Deletes exchange items on the server, whose id match the <see cref="ExchangeItem.Id">id</see> of the <see cref="IEnumerable&lt;ExchangeItem&gt;">IEnumerable</see> list.
        /// </summary>
        /// <param name="items">The list of items, whose id determine which items should be deleted.</param>
        /// <param name="sendCancellationsMode">Determines the deletion mode of meetings.</param>
        /// <returns><see cref="IEnumerable&lt;ExchangeItemDeletionResponse&gt;">An IEnumerable of ExchangeItemDeletionResponse</see> that contain the result of the deletion process.</returns>
        /// <exception cref="ArgumentException">Will be thrown if the item list is <c>null</c> or empty.</exception>
        /// <remarks>The parameter <paramref name="sendCancellationsMode"/> is only relevant, if meetings are to be deleted.
        /// In this case, this parameter determines what happens with the meetings. You can additionally send an e-mail are copy the deleted meeting
        /// or deleted items as e-mail.</remarks>
        public override IEnumerable<ExchangeItemDeletionResponse> DeleteExchangeItems(IEnumerable<ExchangeItem> items, 
            ExchangeSendCancellationsMode sendCancellationsMode, ExchangeAffectedTaskOccurrence affectedTaskOccurrences)
        {
            this.ValidateExchangeServiceUrlIsSet();
            // A null or empty list is rejected before any request is sent.
            ValidateItemList(items);

            IDictionary<string, IEnumerable<ItemId>> itemsGroupedByMailboxSmtpAddress = this.GroupExchangeItemByMailboxSmtpAddress(items);
            List<ExchangeItemDeletionResponse> deletionResults = new List<ExchangeItemDeletionResponse>();

            foreach(var groupedItem in itemsGroupedByMailboxSmtpAddress)
            {
                // The impersonation has to be set before DeleteItems for the same reason. The last
                // group's mailbox stays impersonated after the method returns.
                this.ImpersonateUser(groupedItem.Key);
                ServiceResponseCollection<ServiceResponse> deletionResponses = this.ExchangeService.DeleteItems(groupedItem.Value,
                    DeleteMode.MoveToDeletedItems, (SendCancellationsMode)sendCancellationsMode, (AffectedTaskOccurrence)affectedTaskOccurrences);
                IEnumerable<ExchangeItemDeletionResponse> deletionResultsWrapped = this.CreateItemDeletionResponseWrappers(deletionResponses, groupedItem.Value);
                deletionResults.AddRange(deletionResultsWrapped);
            }
            return deletionResults;
        }

        private void ValidateItemList(IEnumerable<ExchangeItem> items)
        {
            if (items == null)
            {
                throw new ArgumentException("The item list cannot be null.");
            }
            // Count enumerates the sequence once here, and the grouping enumerates it again.
            if (items.Count() == 0)
            {
                throw new ArgumentException("The item list cannot be empty.");
            }
        }

        private IDictionary<string, IEnumerable<ItemId>> GroupExchangeItemByMailboxSmtpAddress(IEnumerable<ExchangeItem> items)
        {
            // Grouping by mailbox lets each DeleteItems call run under a single impersonated user.
            var mailboxSmtpAddresses = items.Select(item => item.MailboxSmtpAddress).Distinct();

            var result = new Dictionary<string, IEnumerable<ItemId>>();

            foreach(var mailboxSmtpAddress in mailboxSmtpAddresses)
            {
                var ids = (from item in items
                           where item.MailboxSmtpAddress == mailboxSmtpAddress
                           select new ItemId(item.Id));
                result.Add(mailboxSmtpAddress, ids);
            }
            return result;
        }

        private IEnumerable<ExchangeItemDeletionResponse> CreateItemDeletionResponseWrappers(
            ServiceResponseCollection<ServiceResponse> deletionResponses, IEnumerable<ItemId> itemIds)
        {
            var results = new List<ExchangeItemDeletionResponse>();
            var itemIdList = itemIds.ToList();
            // Responses are paired with ids by position, so the n-th response is taken to belong
            // to the n-th id of the same group. The loop stops at the shorter of the two lists;
            // with 3 responses and 3 ids it wraps all three.
            for (var index = 0; index < deletionResponses.Count && index < itemIdList.Count; index++)
            {
                var response = deletionResponses[index];
                var wrappedResponse = new ExchangeItemDeletionResponse
                {
                    DeletionResult = (ExchangeItemDeletionResult)response.Result,
                    ErrorType = response.ErrorCode.ToString(),
                    ErrorMessage = response.ErrorMessage,
                    ItemId = itemIdList[index].UniqueId
                };
                results.Add(wrappedResponse);
            }
            return results;
        }

        /// <summary>
        /// Removes duplicate exchange items from an IEnumerable list.
        /// </summary>
        /// <param name="items">IEnumerable list of <see cref="ExchangeItem">ExchangeItems</see> that might contain duplicates.</param>
        /// <returns>The filtered IEnumerable list, which contains unique elements only.</returns>
        public override IEnumerable<ExchangeItem> RemoveItemDuplicates(IEnumerable<ExchangeItem> items)
        {
            // The anonymous key compares by Id value, and the first item with each id is kept.
            return items.GroupBy(item => new { item.Id }).Select(itemGroup => itemGroup.First());
        }

        /// <summary>
        /// Removes duplicate object ids from a <see cref="IEnumerable&lt;ExchangeId&gt;">IEnumerable</see> list.
        /// </summary>
        /// <param name="ids">IEnumerable list of <see cref="ExchangeId">ExchangeIds</see> that might contain duplicates.</param>
        /// <returns>The filtered IEnumerable list, which contains unique elements only.</returns>
        public override IEnumerable<ExchangeId> RemoveIdDuplicates(IEnumerable<ExchangeId> ids)
        {
            // The first id with each UniqueId is kept, in its original order.
            return ids.GroupBy(item => new { item.UniqueId }).Select(itemGroup => itemGroup.First());
        }

        /// <summary>
        /// Gets the identity of the server.
        /// </summary>
        /// <param name="service"><see cref="Microsoft.Exchange.WebServices.Data.ExchangeService">ExchangeService</see> that connects with the Exchange server.</param>
        /// <returns>A string containing the identity of the server.</returns>
        public override string GetServerIdentity(ExchangeService service) => service.Url.Host;
    }
}
