/*
 * Finds contacts matching a person's name and email across every mailbox that the proxy lists as
 * searchable, returning either full contacts or only their ids. Each read validates the input,
 * queries the mailboxes in turn, ignores null results and lets the proxy remove duplicates. The
 * async id variant runs that loop on a thread-pool task. When cancellation is requested, it
 * returns early with the ids found so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
  public class ExchangeContactReader : IContactReader
  {
    /// <summary>
    /// Public and settable, so a caller can replace the validator used by all three read methods.
    /// </summary>
    public PersonDataValidator PersonDataValidator { get; set; }
    private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

    public ExchangeContactReader(ExchangeServiceProxyBase exchangeServiceProxy)
    {
      // Rejects a null proxy at construction, so reads never start without one.
      ValidateExchangeServiceProxyNotNull(exchangeServiceProxy);

      this.ExchangeServiceProxy = exchangeServiceProxy;
      this.PersonDataValidator = new PersonDataValidator();
    }

    private void ValidateExchangeServiceProxyNotNull(ExchangeServiceProxyBase exchangeServiceProxyBase)
    {
      if (exchangeServiceProxyBase == null)
      {
        throw new ArgumentNullException(nameof(exchangeServiceProxyBase), "The exchange service proxy cannot be null.");
      }
    }

    public IEnumerable<ExchangeContact> Read(string nameSoughtPerson, string emailSoughtPerson)
    {
      this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

      List<ExchangeContact> itemList = new List<ExchangeContact>();

      IEnumerable<ExchangeMailbox> searchableMailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
      foreach (ExchangeMailbox mailbox in searchableMailboxes)
      {
        IEnumerable<ExchangeContact> contacts = this.ExchangeServiceProxy.GetContacts(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

        if (contacts != null) { itemList.AddRange(contacts); }
      }

      // Deduplication works on base items, so results are cast back to contacts lazily, when the
      // caller enumerates them.
      IEnumerable<ExchangeContact> contactList = this.ExchangeServiceProxy.RemoveItemDuplicates(itemList).Select(item => (ExchangeContact)item);

      return contactList;
    }

    public async Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken)
    {
      // Validation failures and server errors raised inside the task reach the caller when it
      // awaits the result.
      return await Task.Run(() =>
      {
        this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

        List<ExchangeId> itemsList = new List<ExchangeId>();

        IEnumerable<ExchangeMailbox> searchableMailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
        foreach (ExchangeMailbox mailbox in searchableMailboxes)
        {
          IEnumerable<ExchangeId> contactIds = this.ExchangeServiceProxy.GetContactIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

          if (contactIds != null) { itemsList.AddRange(contactIds); }

          // Polled after each mailbox. Cancellation yields the deduplicated ids found so far
          // rather than an OperationCanceledException, and a mailbox query already running is not
          // interrupted.
          if (cancelToken.IsCancellationRequested)
          {
            return itemsList == null ? null : this.ExchangeServiceProxy.RemoveIdDuplicates(itemsList).Select(item => item);
          }
        }

        return itemsList == null ? null : this.ExchangeServiceProxy.RemoveIdDuplicates(itemsList).Select(item => item);
      });
    }

    public IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson)
    {
      this.PersonDataValidator.Validate(nameSoughtPerson, emailSoughtPerson);

      List<ExchangeId> itemsList = new List<ExchangeId>();

      IEnumerable<ExchangeMailbox> searchableMailboxes = this.ExchangeServiceProxy.GetSearchableMailboxes();
      foreach (ExchangeMailbox mailbox in searchableMailboxes)
      {
        IEnumerable<ExchangeId> contactIds = this.ExchangeServiceProxy.GetContactIds(mailbox.MailboxSmtpAddress, nameSoughtPerson, emailSoughtPerson);

        if (contactIds != null) { itemsList.AddRange(contactIds); }

      }

      return itemsList == null ? null : this.ExchangeServiceProxy.RemoveIdDuplicates(itemsList).Select(item => item);
    }
  }
}
