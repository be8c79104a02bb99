namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.Exchange.WebServices.Data;

    /// <summary>
    /// Klasse zum suchen und löschen von Exchange Tasks.
    /// </summary>
    public class ExchangeTaskRemover : ITaskRemover
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeTaskRemover"/> class.
        /// </summary>
        /// <param name="impersonationUserEmailAddress">Private Emailadresse des Impersonators.</param>
        /// <param name="userPassword">Passwort des Impersonators.</param>
        /// <param name="serviceUrl">[Optional]Der Autodiscover Pfad, wird keiner angegeben wird ein Autodiscover-Pfad abhängig von der Impersonations-EmailAdresse und automatisch ermittelt.</param>
        public ExchangeTaskRemover(string impersonationUserEmailAddress, string userPassword, Uri serviceUrl = null)
        {
            // One proxy is shared by all helpers, so the URL set by Connect below is seen by each
            // of them.
            ExchangeServiceProxy exchangeServiceProxyBase = new ExchangeServiceProxy(impersonationUserEmailAddress, userPassword, serviceUrl);
            this.ExchangeServerConnector = new ExchangeServerConnector(exchangeServiceProxyBase);
            this.ExchangeTaskReader = new ExchangeTaskReader(exchangeServiceProxyBase);
            this.ExchangeItemDeleter = new ExchangeItemDeleter(exchangeServiceProxyBase);
            this.ExchangeTaskArchiver = new ExchangeTaskArchiver(exchangeServiceProxyBase, impersonationUserEmailAddress);
            this.ExchangePropertyAdder = new ExchangePropertyAdder(exchangeServiceProxyBase);

            // Falls noch keine Service-Url definiert wurde, wird die Verbindung über die Impersonations-EmailAdresse hergestellt.
            if (serviceUrl == null)
            {
                // Without a URL, Autodiscover runs in the constructor, so building this object can
                // take a network round trip and fail on it.
                this.ExchangeServerConnector.Connect(impersonationUserEmailAddress);
            }
        }

        /// <summary>
        /// Gets ExchangeServerConnector.
        /// </summary>
        private IServerConnector ExchangeServerConnector { get; }

        /// <summary>
        /// Gets ExchangeTaskReader.
        /// </summary>
        private ITaskReader ExchangeTaskReader { get; }

        /// <summary>
        /// Gets ExchangeItemDeleter.
        /// </summary>
        private IExchangeItemDeleter ExchangeItemDeleter { get; }

        /// <summary>
        /// Gets ExchangeTaskArchiver.
        /// </summary>
        private ITaskArchiver ExchangeTaskArchiver { get; }

        /// <summary>
        /// Gets den PropertyAdder.
        /// </summary>
        private IPropertyAdder ExchangePropertyAdder { get; }

        /// <summary>
        /// Methode zum Suchen der Exchange-Tasks.
        /// </summary>
        /// <param name="nameSoughtPerson">Name des Proprietärs.</param>
        /// <param name="emailSoughtPerson">Emailadresse des zu soitchende Proprietärs.</param>
        /// <returns>Liste von gefundenen Aufgaben.</returns>
        public IEnumerable<ExchangeTask> SearchTasks(string nameSoughtPerson, string emailSoughtPerson)
        {
            IEnumerable<ExchangeTask> tasks = this.ExchangeTaskReader.Read(nameSoughtPerson, emailSoughtPerson);
            return tasks;
        }

        /// <summary>
        /// Obergeordnete Methode, die die archivierung uns Löschung der Aufgaben ausführt.
        /// </summary>
        /// <param name="tasks">Liste von gefundenen Aufgaben.</param>
        /// <param name="archiveOutputPath">Ausgabepfad.</param>
        /// <param name="archiveName">name der zu archivierenden Datei.</param>
        /// <returns>Ergebnisse der Löschaktionen.</returns>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessTasks(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName)
        {
            // The archive is written before deletion; if archiving throws, nothing is deleted.
            this.ExchangeTaskArchiver.CreateArchive(tasks, archiveOutputPath, archiveName);
            // SendToNone and AllOccurrences are fixed: no notices are sent and recurring tasks
            // lose every occurrence.
            IEnumerable<ExchangeItemDeletionResponse> responses = this.ExchangeItemDeleter.Delete(tasks, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
            return responses;
        }

        /// <summary>
        /// Sucht asynchron die Ids der zu löschenden Aufgaben.
        /// </summary>
        /// <param name="nameSoughtPerson">Name des zu suchenden Proprietärs.</param>
        /// <param name="emailSoughtPerson">Emailadresse des zu suchenden Proprietärs.</param>
        /// <param name="cancelToken">Abbruchinfo.</param>
        /// <returns>Liste von ExchangeIds.</returns>
        public async Task<IEnumerable<ExchangeId>> SearchTaskIdsAsync(string nameSoughtPerson, string emailSoughtPerson, System.Threading.CancellationToken cancelToken)
        {
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context.
            return await this.ExchangeTaskReader.ReadIdsAsync(nameSoughtPerson, emailSoughtPerson, cancelToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Sucht die Ids der zu löschenden Aufgaben.
        /// </summary>
        /// <param name="nameSoughtPerson">Name des zu suchenden Proprietärs.</param>
        /// <param name="emailSoughtPerson">Emailadresse des zu suchenden Proprietärs.</param>
        /// <returns>Liste von ExchangeIds.</returns>
        public IEnumerable<ExchangeId> SearchTaskIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            return this.ExchangeTaskReader.ReadIds(nameSoughtPerson, emailSoughtPerson);
        }

        /// <summary>
        /// Führt Löschaktionen und Archivieren der Aufgaben aus.
        /// </summary>
        /// <param name="taskIds">Ids der zu verarbeitenden Aufgaben.</param>
        /// <param name="createArchive">Archiv erstellen, ja oder nein.</param>
        /// <param name="archiveOutputPath">Ausgabepfad.</param>
        /// <param name="archiveName">Archivname.</param>
        /// <returns>Liste der erzeugten ExchangeItemDeletionResponse.</returns>
        public IEnumerable<ExchangeItemDeletionResponse> ProcessTaskIds(IEnumerable<ExchangeId> taskIds, bool createArchive, string archiveOutputPath, string archiveName)
        {
            // Both branches delete; the flag only decides whether an archive is written first.
            if (createArchive)
            {
                // Archiving comes before deletion, since it reads the tasks from the server by id.
                this.ExchangeTaskArchiver.CreacteArchiveFromIds(taskIds, archiveOutputPath, archiveName);

                IEnumerable<ExchangeItemDeletionResponse> response = this.ExchangeItemDeleter.DeleteById(taskIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
                return response;
            }
            else
            {
                IEnumerable<ExchangeItemDeletionResponse> response = this.ExchangeItemDeleter.DeleteById(taskIds, ExchangeSendCancellationsMode.SendToNone, ExchangeAffectedTaskOccurrence.AllOccurrences);
                return response;
            }
        }

        /// <summary>
        /// Fügt Inhalt zum Ergebnis hinzu.
        /// </summary>
        /// <typeparam name="TElement">element object.</typeparam>
        /// <param name="idCollection">Id zu denen es gehört.</param>
        /// <param name="propertyToSet">Eigenschaften die dem hinzugefügt werden sollen.</param>
        /// <param name="ImpersonatedUser">Benutzer mit der Berechtigung.</param>
        /// <returns>Ein Aufgabe.</returns>
        public IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertyToSet, string ImpersonatedUser)
        {
            // Passes straight through to the shared property adder.
            return this.ExchangePropertyAdder.AddPropertysToIdCollection<TElement>(idCollection, propertyToSet, ImpersonatedUser);
        }

        /// <summary>
        /// Methode, die Propertys einer Task hinzufügt.
        /// </summary>
        /// <typeparam name="TElement">element object.</typeparam>
        /// <param name="id">Die Id des zuzufügenden Elementes.</param>
        /// <param name="propertyToSet">Zusatzinformation zur Id.</param>
        /// <param name="ImpersonatedUser">Der Austzführende Impersonator.</param>
        /// <returns>Eine Aufgabe.</returns>
        public TElement AddPropertyToId<TElement>(string id, PropertySet propertyToSet, string ImpersonatedUser)
        {
            // Passes straight through to the shared property adder.
            return this.ExchangePropertyAdder.AddPropertysToId<TElement>(id, propertyToSet, ImpersonatedUser);
        }
    }
}
