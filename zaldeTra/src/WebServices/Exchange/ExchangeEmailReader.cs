/*
 * Finds emails about a person across every mailbox the proxy reports as searchable. Each entry
 * point validates the name and email first, queries the mailboxes one after another through the
 * shared proxy, and then removes duplicates across mailboxes. Read returns full emails, ReadIds
 * returns only ids, and ReadIdsAsync runs the id search on the thread pool and can stop early.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{ 
    public class ExchangeEmailReader : IEmailReader
    {
        public ExchangeEmailReader(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            // A null proxy fails here, at construction, instead of on the first search.
            ValidateExchangeServiceProxyNotNull(exchangeServiceProxy);
            ExchangeServiceProxy = exchangeServiceProxy;
            PersonDataValidator = new PersonDataValidator();
        }

        /// <summary>
        /// Public and settable, so callers can swap in another validator after construction.
        /// </summary>
        public PersonDataValidator PersonDataValidator { get; set; }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
        {
            if (exchangeServiceProxyBase == null)
            {
                throw new ArgumentNullException(nameof(exchangeServiceProxyBase), "The exchange service proxy cannot be null.");
            }
        }

        public IEnumerable<ExchangeEmail> Read(string nameSoughtPerson, string emailSoughtPerson)
        {
            // Validation runs before any server call, so invalid input reaches no mailbox.
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            var soughtEmails = new List<ExchangeEmail>();
            var searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();

            foreach (var searchableMailbox in searchableMailboxes)
            {
                soughtEmails.AddRange(ExchangeServiceProxy.GetEmailsInMailbox(searchableMailbox.MailboxSmtpAddress,
                    nameSoughtPerson, emailSoughtPerson));
            }

            // Duplicates are removed over all mailboxes at once; the cast runs lazily, when the
            // caller enumerates, so a non-ExchangeEmail item would throw InvalidCastException
            // there.
            var soughtEmailsWithoutDuplicates = ExchangeServiceProxy.RemoveItemDuplicates(soughtEmails);
            var removableEmails = soughtEmailsWithoutDuplicates.Select(item => (ExchangeEmail) item);

            return removableEmails;
        }

        public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
        {
            // The token is not passed to Task.Run and is polled only between mailboxes, after each
            // GetEmailIds call returns.
            return await Task.Run<IEnumerable<ExchangeId>>(() => 
            {
                PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

                var soughtEmailIds = new List<ExchangeId>();
                var searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();

                foreach (var searchableMailbox in searchableMailboxes)
                {    
                    soughtEmailIds.AddRange(ExchangeServiceProxy.GetEmailIds(searchableMailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson));

                    // Cancellation returns the ids gathered so far, deduplicated, without
                    // throwing; cancelled during the second of five mailboxes, the result holds
                    // ids from the first two.
                    if (cancelToken.IsCancellationRequested) 
                    {
                        return soughtEmailIds == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(soughtEmailIds).Select(item => item);
                    }
                }

                return soughtEmailIds == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(soughtEmailIds).Select(item => item);
            });
        }

        public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
        {
            PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

            var soughtEmailIds = new List<ExchangeId>();
            var searchableMailboxes = ExchangeServiceProxy.GetSearchableMailboxes();

            foreach (var searchableMailbox in searchableMailboxes)
            {
                soughtEmailIds.AddRange(ExchangeServiceProxy.GetEmailIds(searchableMailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson));
            }

            return soughtEmailIds == null ? null : ExchangeServiceProxy.RemoveIdDuplicates(soughtEmailIds).Select(item => item);
        }
    }
}
