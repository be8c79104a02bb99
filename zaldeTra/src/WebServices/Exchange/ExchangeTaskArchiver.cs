namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Microsoft.Exchange.WebServices.Data;

    /// <summary>
    /// Class besorgt die Kommunikation mit Exchange wegen der Items und Taks.
    /// </summary>
    public class ExchangeTaskArchiver : ITaskArchiver
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeTaskArchiver"/> class.
        /// </summary>
        /// <param name="exchangeServiceProxy">Proxy ExchangeServiceProxy.</param>
        /// <param name="impersonationUserEmailAddress">Private Emailadresse des aufrufenden Impersonators.</param>
        public ExchangeTaskArchiver(ExchangeServiceProxy exchangeServiceProxy, string impersonationUserEmailAddress)
        {
            // Each archiver owns its own ZipArchiver and converter; the converter can be replaced
            // later through its public setter.
            this.zipArchiver = new ZipArchiver();
            this.ObjectToDictionaryConverter = new ObjectToDictionaryConverter();
            this.exchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxy);
            // This address is passed on every property fetch as the user to impersonate.
            this.impersonationUser = impersonationUserEmailAddress;
        }

        /// <summary>
        /// Gets the Property Adder.
        /// </summary>
        private IPropertyAdder exchangePropertyAdder { get; }

        /// <summary>
        /// Gets den ZipArchiver.
        /// </summary>
        private IArchiver zipArchiver { get; }

        /// <summary>
        /// Gets or sets den name des impersonators.
        /// </summary>
        private string impersonationUser { get; set; }

        /// <summary>
        /// Gets or sets den Konverter.
        /// </summary>
        public IConvertObjectToDictionary<string, string> ObjectToDictionaryConverter { get; set; }

        /// <summary>
        /// Methode, um die Aufgaben mit entsprechender UniqueId in ein Archiv zu packen.
        /// </summary>
        /// <param name="taskIds">Liste der Ids.</param>
        /// <param name="archiveOutputPath">Pfad zum auszugebenden Zip-Archiv.</param>
        /// <param name="archiveName">name des auszugebenden Zip-Archivs.</param>
        public void CreacteArchiveFromIds(IEnumerable<ExchangeId> taskIds, string archiveOutputPath, string archiveName)
        {
            // Only the task fields copied below plus the MIME content are requested, so every
            // field read in the loop must be listed here.
            var propset = new PropertySet();
            propset.Add(TaskSchema.Owner);
            propset.Add(TaskSchema.Contacts);
            propset.Add(TaskSchema.StartDate);
            propset.Add(TaskSchema.AssignedTime);
            propset.Add(TaskSchema.DueDate);
            propset.Add(TaskSchema.ActualWork);
            propset.Add(TaskSchema.IsComplete);
            propset.Add(TaskSchema.CompleteDate);
            propset.Add(TaskSchema.TotalWork);
            propset.Add(TaskSchema.Status);
            propset.Add(TaskSchema.StatusDescription);
            propset.Add(TaskSchema.PercentComplete);
            // MimeContent is needed so each archive entry holds the full item, not just the listed
            // fields.
            propset.Add(ItemSchema.MimeContent);
            PropertySet taskPropSet = propset;
            // Tasks are fetched and written one at a time, so a failure mid-way leaves an archive
            // holding only the tasks before it.
            foreach (ExchangeId id in taskIds)
            {
                // One server call per id, so large id lists mean many round trips.
                Microsoft.Exchange.WebServices.Data.Task taskToArchive = this.exchangePropertyAdder.AddPropertysToId<Microsoft.Exchange.WebServices.Data.Task>(id.UniqueId, taskPropSet, this.impersonationUser);
                ExchangeTask exchangeTask = new ExchangeTask()
                {
                    ActualWork = taskToArchive.ActualWork,
                    AssignedTime = taskToArchive.AssignedTime,
                    CompleteDate = taskToArchive.CompleteDate,
                    Contacts = taskToArchive.Contacts,
                    DueDate = taskToArchive.DueDate,
                    Id = taskToArchive.Id.UniqueId,
                    IsComplete = taskToArchive.IsComplete,
                    MailboxSmtpAddress = id.MailboxSmtpAddress,
                    MimeContent = taskToArchive.MimeContent.ToString(),
                    Owner = taskToArchive.Owner,
                    PercentComplete = taskToArchive.PercentComplete,
                    StartDate = taskToArchive.StartDate,
                    StatusDescription = taskToArchive.StatusDescription,
                    Status = (ExchangeTaskStatus)taskToArchive.Status,
                    TotalWork = taskToArchive.TotalWork,
                };

                this.CreateArchiveOrAddEntry(exchangeTask, archiveOutputPath, archiveName);
            }
        }

        private void CreateArchiveOrAddEntry(ExchangeTask exchangeTask, string archiveOutputPath, string archiveName)
        {
            // For example, path "C:\out" and name "tasks" give "C:\out\tasks.zip"; this must
            // match the file name CreateArchive produces, or every task would start a fresh
            // archive.
            string archivePath = Path.Combine(archiveOutputPath, archiveName) + ".zip";
            IDictionary<string, string> keyValuePair = this.ObjectToDictionaryConverter.Convert(exchangeTask);
            string entryToZip = this.ConvertDictionaryToString(keyValuePair);
            // The first task creates the archive and every later one is appended, so an archive
            // already present from an earlier run is extended, not replaced.
            if (File.Exists(archivePath))
            {
                this.zipArchiver.AddEntrysToZipArchive(entryToZip, ArchiveEntryFormat.KeyValuePair, archivePath);
                return;
            }

            var intermediateTaskEntry = new List<string> { entryToZip };
            this.zipArchiver.CreateArchive(intermediateTaskEntry.AsEnumerable(), ArchiveEntryFormat.KeyValuePair, archiveOutputPath, archiveName);
        }

        /// <summary>
        /// Konvertiert die Aufgaben in KeyValuePairs und packt sie in ein Archiv.
        /// </summary>
        /// <param name="tasks">Die zu archivierenden Aufgaben.</param>
        /// <param name="archiveOutputPath">Ausgabepfad.</param>
        /// <param name="archiveName">Name des Archivs.</param>
        public void CreateArchive(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName)
        {
            // Both projections are lazy; conversion only happens when the zip archiver enumerates
            // the entries.
            IEnumerable<IDictionary<string, string>> keyValuePairs = tasks.Select(task => this.ObjectToDictionaryConverter.Convert(task));
            IEnumerable<string> taskEntriesToZip = keyValuePairs.Select(keyValuePair => this.ConvertDictionaryToString(keyValuePair));
            this.zipArchiver.CreateArchive(taskEntriesToZip, ArchiveEntryFormat.KeyValuePair, archiveOutputPath, archiveName);
        }

        private string ConvertDictionaryToString(IDictionary<string, string> dictionaryToConvert)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> keyValuePair in dictionaryToConvert)
            {
                // Writes one line per property in the form "Key"="Value"; quotes and line breaks
                // inside values are not escaped.
                sb.AppendLine("\"" + keyValuePair.Key + "\"" + "=" + "\"" + keyValuePair.Value + "\"");
            }

            return sb.ToString();
        }
    }
}
