/*
 * Declares archiving tasks, from loaded objects or from ids, into a named archive at an output
 * path.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface ITaskArchiver
    {
        void CreateArchive(IEnumerable<ExchangeTask> tasks, string archiveOutputPath, string archiveName);
        void CreacteArchiveFromIds(IEnumerable<ExchangeId> taskIds, string archiveOutputPath, string archiveName);
    }
}
