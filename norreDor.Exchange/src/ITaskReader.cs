/*
 * Contract for finding tasks of a person given by name and email, as full tasks or as ids.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
	public interface ITaskReader
	{
		IEnumerable<ExchangeTask> Read(string nameSoughtPerson, string emailSoughtPerson);
		/// <summary>
		/// Cancellable counterpart of ReadIds.
		/// </summary>
		Task<IEnumerable<ExchangeId>> ReadIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
		IEnumerable<ExchangeId> ReadIds(string nameSoughtPerson, string emailSoughtPerson);
	}
}
