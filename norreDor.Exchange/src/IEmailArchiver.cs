/*
 * Contract for writing e-mails to an archive, from loaded e-mail objects or from their ids.
 */
using System.Collections.Generic;

namespace norreDor.Exchange
{
    public interface IEmailArchiver
    {
        void CreateArchive(IEnumerable<ExchangeEmail> emails, string archiveOutputPath, string archiveName);

        void CreateArchiveFromIds(IEnumerable<ExchangeId> emailIds, string archiveOutputPath, string archiveName);
    }
}
