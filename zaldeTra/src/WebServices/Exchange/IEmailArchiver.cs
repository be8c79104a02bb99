/*
 * Declares archiving emails, from loaded objects or from ids, into a named archive at an output
 * path.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
    public interface IEmailArchiver
    {
        void CreateArchive(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName);
        void CreateArchiveFromIds(IEnumerable<ExchangeId> emailIds, string archiveOutputPath, string archiveName);
    }
}
