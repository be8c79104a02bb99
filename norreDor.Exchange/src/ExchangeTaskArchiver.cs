/*
 * Archives Exchange tasks into a zip file, writing each task as a block of quoted key=value lines.
 * Tasks arrive in one of two ways. ExchangeTask objects are converted and written in a single
 * CreateArchive call. Ids are loaded one at a time through the property adder, mapped onto an
 * ExchangeTask and appended to the archive. Both paths use the same conversion:
 * ObjectToDictionaryConverter turns a task's public properties into strings, and
 * ConvertDictionaryToString joins them into the text of the entry.
 */
using zaldeTra;
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace norreDor.Exchange
{
    public class ExchangeTaskArchiver : ITaskArchiver
    {
        /// <summary>
        /// The property adder is built on the given proxy, so every load runs against that proxy's
        /// service. The impersonation address is kept and passed to each load in
        /// CreacteArchiveFromIds.
        /// </summary>
        public ExchangeTaskArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            zipArchiver = new ZipArchiver();
            ObjectToDictionaryConverter = new ObjectToDictionaryConverter();
            exchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            impersonationUser = impersonationUserEmailAddress;
        }

        private IPropertyAdder exchangePropertyAdder { get; }

        private IArchiver zipArchiver { get; }

        /// <summary>
        /// Public and settable, so callers can swap the conversion; both archive paths use
        /// whichever converter is set when they run.
        /// </summary>
        public IConvertObjectToDictionary<string, string> ObjectToDictionaryConverter { get; set; }

        private string impersonationUser { get; set; }

        public void CreacteArchiveFromIds(
            IEnumerable<ExchangeId> taskIds,
            string archiveOutputPath, 
            string archiveName)
        {
            // The set lists each task field copied into ExchangeTask below, plus MimeContent,
            // whose ToString supplies the MimeContent text of the entry.
            PropertySet propertyToSet = new PropertySet();
            propertyToSet.Add(TaskSchema.Owner);
            propertyToSet.Add(TaskSchema.Contacts);
            propertyToSet.Add(TaskSchema.StartDate);
            propertyToSet.Add(TaskSchema.AssignedTime);
            propertyToSet.Add(TaskSchema.DueDate);
            propertyToSet.Add(TaskSchema.ActualWork);
            propertyToSet.Add(TaskSchema.IsComplete);
            propertyToSet.Add(TaskSchema.CompleteDate);
            propertyToSet.Add(TaskSchema.TotalWork);
            propertyToSet.Add(TaskSchema.Status);
            propertyToSet.Add(TaskSchema.StatusDescription);
            propertyToSet.Add(TaskSchema.PercentComplete);
            propertyToSet.Add(ItemSchema.MimeContent);

            foreach (ExchangeId item in taskIds)
            {
                // AddPropertysToId is called once per id. The mailbox address comes from the id
                // and not from the loaded item.
                var extendedId = exchangePropertyAdder.AddPropertysToId<Task>(item.UniqueId, propertyToSet, impersonationUser);
                // Status is cast by numeric value from the EWS TaskStatus, whose NotStarted to
                // Deferred order matches ExchangeTaskStatus 0 to 4.
                var exchangeTask = new ExchangeTask
                {
                    ActualWork = extendedId.ActualWork,
                    AssignedTime = extendedId.AssignedTime,
                    CompleteDate = extendedId.CompleteDate,
                    Contacts = extendedId.Contacts,
                    DueDate = extendedId.DueDate,
                    Id = extendedId.Id.UniqueId,
                    IsComplete = extendedId.IsComplete,
                    MailboxSmtpAddress = item.MailboxSmtpAddress,
                    MimeContent = extendedId.MimeContent.ToString(),
                    Owner = extendedId.Owner,
                    PercentComplete = extendedId.PercentComplete,
                    StartDate = extendedId.StartDate,
                    StatusDescription = extendedId.StatusDescription,
                    Status = (ExchangeTaskStatus)extendedId.Status,
                    TotalWork = extendedId.TotalWork,
                };
                // The first task creates the archive and each later one is added to it. An archive
                // already at the path, for example from an earlier run, also receives these
                // entries.
                CreateArchiveOrAddEntry(exchangeTask, archiveOutputPath, archiveName);
            }
        }

        private void CreateArchiveOrAddEntry(ExchangeTask exchangeTask, string archiveOutputPath, string archiveName)
        {
            // The existence check uses archiveName with ".zip" added, while creation is given
            // the bare name, so this path has to match the name the zip archiver actually writes.
            var archivePath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            IDictionary<string, string> keyValuePairsOfTask = ObjectToDictionaryConverter.Convert(exchangeTask);
            string stringifiedTask = ConvertDictionaryToString(keyValuePairsOfTask);

            if (File.Exists(archivePath))
            {
                zipArchiver.AddEntrysToZipArchive(stringifiedTask, ArchiveEntryFormat.KeyValuePair, archivePath);
            }
            else
            {
                List<string> contentList = new List<string>() { stringifiedTask };
                // A one-element list is used because CreateArchive takes a sequence. Creation is
                // given the output folder and the bare name as separate arguments.
                zipArchiver.CreateArchive(contentList.AsEnumerable(), ArchiveEntryFormat.KeyValuePair, archiveOutputPath, archiveName);
            }
        }

        public void CreateArchive(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName)
        {
            // The Select chain is lazy, so conversion happens while the zip archiver enumerates
            // it. A null task makes the converter throw ArgumentNullException at that point.
            var keyValuePairedTasks = tasks.Select(task => this.ObjectToDictionaryConverter.Convert(task));
            var stringifiedExchangeTasks = keyValuePairedTasks.Select(keyValuePair => ConvertDictionaryToString(keyValuePair));
            zipArchiver.CreateArchive(stringifiedExchangeTasks, ArchiveEntryFormat.KeyValuePair, archiveOutputPath, archiveName);
        }

        private string ConvertDictionaryToString(IDictionary<string, string> dictionaryToConvert)
        {
            var stringBuilder = new StringBuilder();

            foreach (KeyValuePair<string, string> keyValuePair in dictionaryToConvert)
            {
                // Example: a dictionary with Owner = "A" and DueDate = "" gives two lines,
                // "Owner"="A" and "DueDate"="", each ended by a newline. Keys and values are
                // wrapped in quotes as they are.
                stringBuilder.AppendLine("\"" + keyValuePair.Key + "\"" + "=" + "\"" + keyValuePair.Value + "\"");
            }

            return stringBuilder.ToString();
        }
    }
}
