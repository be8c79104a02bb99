/*
 * Contract for writing contacts to an archive, either from loaded contact objects or from their
 * ids.
 */
using System.Collections.Generic;

namespace norreDor.Exchange
{
    public interface IContactArchiver
    {
        void CreateArchive(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName);

        void CreateArchiveFromIds(IEnumerable<ExchangeId> contactIds, string archiveOutputPath, string archiveName);
    }
}
