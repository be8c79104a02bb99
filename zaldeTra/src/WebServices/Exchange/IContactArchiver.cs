/*
 * Declares archiving contacts, from loaded objects or from ids, into a named archive at an output
 * path.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface IContactArchiver
    {
        void CreateArchive(IEnumerable<ExchangeContact> contacts, string archiveOutputPath, string archiveName);
        void CreateArchiveFromIds(IEnumerable<ExchangeId> contactIds, string archiveOutputPath, string archiveName);
    }
}
