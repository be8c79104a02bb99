namespace zaldeTra.WebServices.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Klasse zum lesen von exchange Tasks.
    /// </summary>
    public class ExchangeTaskReader : ITaskReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeTaskReader"/> class.
        /// </summary>
        /// <param name="exchangeServiceProxy">Proxy ExchangeServiceProxy.</param>
        public ExchangeTaskReader(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            // A null proxy throws here, so later calls can use it without checks.
            this.ValidateExchangeServiceProxyNotNull(exchangeServiceProxy);
            this.ExchangeServiceProxy = exchangeServiceProxy;
            this.PersonDataValidator = new PersonDataValidator();
        }

        /// <summary>
        /// Gets or sets PersonDataValidator.
        /// </summary>
        public PersonDataValidator PersonDataValidator { get; set; }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        /// <summary>
        /// Validiert ob der ExchangeServeiceProxy nacht NULL ist.
        /// </summary>
        /// <param name="exchangeServiceProxyBase">Der Base den wir validieren.</param>
        private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            if (exchangeServiceProxyBase == null)
            {
                throw new ArgumentNullException("exchangeServiceProxyBase", "The exchange service proxy cannot be null.");
            }
        }

        /// <summary>
        /// Methode einen Benutzer nach Aufgaben durchsucht.
        /// </summary>
        /// <param name="nameSoughtPerson">Name der Person.</param>
        /// <param name="emailSoughtPerson">Emailadresse the person.</param>
        /// <returns>Alle Aufgaben die man bekommt.</returns>
        public IEnumerable<ExchangeTask> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
            var exchangeTasks = new List<ExchangeTask>();
            // Every searchable mailbox is queried in turn, so the run time grows with the number
            // of mailboxes.
            IEnumerable<ExchangeMailbox> mailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
            IEnumerable<ExchangeTask> tasks;
            foreach (var mailbox in mailboxes)
            {
                tasks = this.ExchangeServiceProxy.GetTasks(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                // A null result from a mailbox is skipped instead of failing the whole search.
                if (tasks != null)
                {
                    exchangeTasks.AddRange(tasks);
                }
            }

            // The same task can be found through several mailboxes, so duplicates are removed once
            // after all are collected. The cast assumes the proxy returns the same ExchangeTask
            // objects it was given.
            IEnumerable<ExchangeTask> exchangeTasksDistinct = this.ExchangeServiceProxy.RemoveItemDuplicates(exchangeTasks).Select(item => (ExchangeTask)item);
            return exchangeTasksDistinct;
        }

        /// <summary>
        /// Rufen Sie asynchron die Ids der Aufgaben mit Abbruchinfo ab.
        /// </summary>
        /// <param name="nameSoughtPerson">Name der gesuchten Person.</param>
        /// <param name="emailSoughtPerson">Emailadresse der gesuchten Person.</param>
        /// <param name="cancelToken">Abbruchinfo.</param>
        /// <returns>Gibt die Ids zurück.</returns>
        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, System.Threading.CancellationToken cancelToken)
        {
            // The whole search runs on a thread-pool thread; validation errors come out as a
            // faulted task, not a synchronous throw.
            var result = await Task.Run(() =>
            {
                this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
                var exchangeIds = new List<ExchangeId>();
                IEnumerable<ExchangeMailbox> mailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
                IEnumerable<ExchangeId> taskIds;
                foreach (var mailbox in mailboxes)
                {
                    taskIds = this.ExchangeServiceProxy.GetTaskIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                    if (taskIds != null)
                    {
                        exchangeIds.AddRange(taskIds);
                    }

                    // The token is checked only after a mailbox is finished, so a running mailbox
                    // query is never interrupted.
                    if (cancelToken.IsCancellationRequested)
                    {
                        // Cancellation returns the ids found so far instead of throwing, so
                        // callers cannot tell a cancelled search from a complete one by the
                        // result.
                        return this.ExchangeServiceProxy.RemoveIdDuplicates(exchangeIds).Select(item => item);
                    }
                }

                return this.ExchangeServiceProxy.RemoveIdDuplicates(exchangeIds).Select(item => item);
            });

            return result;
        }

        /// <summary>
        /// Rufen Sie den Unique Identifier der Aufgabe ab.
        /// </summary>
        /// <param name="nameSoughtPerson">Name der gesuchten Person.</param>
        /// <param name="emailSoughtPerson">Emailadresse der gesuchten Person.</param>
        /// <returns>Gibt die Ids zurück.</returns>
        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Synchronous twin of ReadIdsAsync without cancellation; keep both loops in step when
            // changing either one.
            this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
            var exchangeIds = new List<ExchangeId>();
            IEnumerable<ExchangeMailbox> mailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
            IEnumerable<ExchangeId> taskIds;
            foreach (var mailbox in mailboxes)
            {
                taskIds = this.ExchangeServiceProxy.GetTaskIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);
                if (taskIds != null)
                {
                    exchangeIds.AddRange(taskIds);
                }
            }

            return this.ExchangeServiceProxy.RemoveIdDuplicates(exchangeIds).Select(item => item);
        }
    }
}
