/*
 * Collects emails or item ids that match a sought person from every mailbox the proxy reports as
 * searchable, then removes duplicates. Each read path validates the name and email first, queries
 * the mailboxes one at a time through the shared proxy, gathers all hits in one list, and hands
 * that list to the proxy's duplicate removal. The async variant runs the same loop on a
 * thread-pool task and checks the cancellation token after each mailbox. The validator is a
 * settable property, so it can be replaced after construction.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace norreDor.Exchange
{
    /// <inheritdoc cref="IEmailReader"/>
    public class ExchangeEmailReader : IEmailReader
    {
        /// <summary>
        /// Create a new instance 
        /// </summary>
        /// <param name="exchangeServiceProxy">A service proxy. The process is 
        /// aborted, when <paramref name="exchangeServiceProxy"/> is null.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public ExchangeEmailReader(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            // The check runs before the assignment, so an instance never holds a null proxy, which
            // every read method depends on.
            ValidateExchangeServiceProxyNotNull(exchangeServiceProxy);
            ExchangeServiceProxy = exchangeServiceProxy;
            PersonDataValidator = new PersonDataValidator();
        }

        /// <summary>
        /// Access to a service proxy for a hidden Exchange service
        /// </summary>
        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            if (exchangeServiceProxyBase == null)
            {
                throw new ArgumentNullException(nameof(exchangeServiceProxyBase), "The exchange service proxy cannot be null.");
            }
        }

        /// <summary>
        /// Gets or sets the validator for the data of the sought person
        /// </summary>
        public PersonDataValidator PersonDataValidator { get; set; }

        /// <inheritdoc/>
        public IEnumerable<ExchangeEmail> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Validation runs before any proxy call, so bad input is handled before a mailbox is
            // queried.
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);          

            List<ExchangeEmail> searchResults = new List<ExchangeEmail>();
            IEnumerable<ExchangeMailbox> mailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (var mailbox in mailboxes)
            {
                searchResults.AddRange(ExchangeServiceProxy.GetEmailsInMailbox(
                    mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson));
            }
            // The cast runs lazily per element when the result is enumerated, so a de-duplicated
            // element that is not an ExchangeEmail throws InvalidCastException there, not here.
            IEnumerable<ExchangeEmail> result = ExchangeServiceProxy.RemoveItemDuplicates(searchResults).Select(item => (ExchangeEmail)item);
            return result;           
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {         
            // The token is not passed to Task.Run, so a cancel requested before the task starts
            // does not stop it from running.
            return await Task.Run(() =>
            {
                PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

                List<ExchangeId> searchResults = new List<ExchangeId>();
                IEnumerable<ExchangeMailbox> mailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
                foreach (var mailbox in mailboxes)
                {
                    searchResults.AddRange(ExchangeServiceProxy.GetEmailIds(
                        mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson));
                    // Cancellation is only seen between mailboxes, so the mailbox just queried is
                    // still included, and the partial list is de-duplicated and returned rather
                    // than throwing OperationCanceledException.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return searchResults == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(searchResults).Select(item => item);
                    }
                }
                return searchResults == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(searchResults).Select(item => item);
            });
        }

        /// <inheritdoc/>
        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Same loop as the async version but synchronous and without cancellation, so it
            // always queries every searchable mailbox.
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            List<ExchangeId> searchResults = new List<ExchangeId>();
            IEnumerable<ExchangeMailbox> mailboxes = ExchangeServiceProxy.GetSearchableMailboxes();
            foreach (var mailbox in mailboxes)
            {
                searchResults.AddRange(ExchangeServiceProxy.GetEmailIds(
                    mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson));
            }
            return searchResults == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(searchResults).Select(item => item);
        }
    }
}
