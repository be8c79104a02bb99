/*
 * Contract for finding appointments that match a person's name or e-mail, as full items, as ids,
 * or as ids asynchronously with cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
    public interface IAppointmentReader
    {
        IEnumerable<ExchangeAppointment> Read(string nameSoughtPerson, string emailSoughtPerson);

        Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);

        IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson);
    }
}
