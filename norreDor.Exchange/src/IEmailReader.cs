/*
 * Contract for finding e-mails that match a person's name or e-mail address, as full items, as
 * ids, or as ids asynchronously with cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    public interface IEmailReader
    {
        IEnumerable<ExchangeEmail> Read(string nameSoughtPerson, string emailSoughtPerson);

        Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);

        IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson);
    }
}
