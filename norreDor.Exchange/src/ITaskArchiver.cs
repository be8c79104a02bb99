/*
 * Contract for writing an archive, named and placed by the caller, from tasks or task ids.
 */
using System.Collections.Generic;

namespace norreDor.Exchange
{
	public interface ITaskArchiver
	{
		void CreateArchive(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName);
		void CreacteArchiveFromIds(IEnumerable<ExchangeId> taskIds, string archiveOutputPath, string archiveName);
	}
}
