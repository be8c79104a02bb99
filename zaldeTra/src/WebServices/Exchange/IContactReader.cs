/*
 * Declares reading a sought person's contacts, found by name and email, as full contact objects or
 * as ids.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace zaldeTra.WebServices.Exchange
{
    public interface IContactReader
    {
        IEnumerable<ExchangeContact> Read(string nameSoughtPerson, string emailSoughtPerson);
        /// <summary>
        /// Only the id read has an async form, taking a cancellation token.
        /// </summary>
        Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
        IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson);
    }
}
