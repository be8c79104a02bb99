/*
 * Collects tasks, or task ids, that match a person across every mailbox the proxy reports as
 * searchable. Each public method first validates the name and e-mail pair. It then queries the
 * proxy once per mailbox, skipping mailboxes that return null, and hands the combined list back to
 * the proxy to drop duplicates. ReadIdsAsync runs the same loop as ReadIds on a thread-pool task
 * and can stop early on cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    public class ExchangeTaskReader : ITaskReader
    {

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        public ExchangeTaskReader(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            // A null proxy fails here, at construction, rather than on the first read.
            ValidateExchangeServiceProxyNotNull(exchangeServiceProxy);
            this.ExchangeServiceProxy = exchangeServiceProxy;
            this.PersonDataValidator = new PersonDataValidator();
        }

        /// <summary>
        /// Settable so that a different validator can be supplied. It runs before any proxy call is
        /// made, so invalid input throws ArgumentException or FormatException first.
        /// </summary>
        public PersonDataValidator PersonDataValidator { get; set; }

        private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            if (exchangeServiceProxyBase == null)
                throw new ArgumentNullException("exchangeServiceProxyBase", "The exchange service proxy cannot be null.");
        }

        public IEnumerable<ExchangeTask> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
            System.Collections.Generic.List<ExchangeTask> tasks = new System.Collections.Generic.List<ExchangeTask>();
            var mailboxes = ExchangeServiceProxy.GetSearchableMailboxes();

            foreach (ExchangeMailbox mailbox in mailboxes)
            {
                var result = ExchangeServiceProxy.GetTasks(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                if (result != null)
                    tasks.AddRange(result);
            }

            // The list holds only ExchangeTask values, and the cast back assumes
            // RemoveItemDuplicates returns items taken from it. Select is lazy, so the cast runs
            // when the caller enumerates.
            var exchangeTasks = ExchangeServiceProxy.RemoveItemDuplicates(tasks).Select(item => (ExchangeTask)item);
            return exchangeTasks;
        }

        /// <summary>
        /// Gets the task ids.
        /// </summary>
        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {            
            // Validation runs inside the task, so its exceptions surface when the returned task is
            // awaited, not when ReadIdsAsync is called.
            return await Task.Run(() =>
            {
                PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
                List<ExchangeId> ids = new List<ExchangeId>();
                var mailboxes = ExchangeServiceProxy.GetSearchableMailboxes();

                foreach (ExchangeMailbox mailbox in mailboxes)
                {
                    var result = ExchangeServiceProxy.GetTaskIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                    if (result != null)
                        ids.AddRange(result);

                    // The token is checked only after a mailbox's query has finished; a query
                    // already in progress is not interrupted. On cancellation, the ids gathered so
                    // far are deduplicated and returned as a normal result rather than an
                    // OperationCanceledException.
                    if (cancelToken.IsCancellationRequested)
                        return ids == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(ids).Select(item => item);
                }
                return ids == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(ids).Select(item => item);
            });
        }

        /// <summary>
        /// Gets the tasks ids.
        /// </summary>
        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);
            List<ExchangeId> ids = new List<ExchangeId>();
            var mailboxes = ExchangeServiceProxy.GetSearchableMailboxes();

            foreach (ExchangeMailbox mailbox in mailboxes)
            {
                var result = ExchangeServiceProxy.GetTaskIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

                if (result != null)
                    ids.AddRange(result);
            }
            return ids == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(ids).Select(item => item);
        }
    }
}
