/*
 * Contract for searching a person's tasks and processing the results into deletion responses,
 * either as full tasks or as ids. The search methods return the same types their matching process
 * methods accept. Ids can also be turned into elements through a PropertySet and an impersonated
 * user.
 */
using Microsoft.Exchange.WebServices.Data;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace norreDor.Exchange
{
	public interface ITaskRemover
	{
		IEnumerable<ExchangeTask> SearchTasks(string nameSoughtPerson, string emailSoughtPerson);
		IEnumerable<ExchangeItemDeletionResponse> ProcessTasks(IEnumerable<ExchangeTask> tasks, string archiveOutputPath,
			string archiveName);

		Task<IEnumerable<ExchangeId>> SearchTaskIdsAsync(string nameSoughtPerson, string emailSoughtPerson, CancellationToken cancelToken);
		IEnumerable<ExchangeId> SearchTaskIds(string nameSoughtPerson, string emailSoughtPerson);
		/// <summary>
		/// Unlike ProcessTasks, takes a createArchive flag alongside the archive path and name.
		/// </summary>
		IEnumerable<ExchangeItemDeletionResponse> ProcessTaskIds(IEnumerable<ExchangeId> taskIds, bool createArchive, string archiveOutputPath, string archiveName);
		IEnumerable<TElement> AddPropertysToCollection<TElement>(IEnumerable<ExchangeId> idCollection, PropertySet propertyToSet, string ImpersonatedUser);
		TElement AddPropertyToId<TElement>(string id, PropertySet propertyToSet, string ImpersonatedUser);
	}
}
