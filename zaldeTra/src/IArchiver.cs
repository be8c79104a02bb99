/*
 * Declares building an archive from many content strings, or adding one string to an existing
 * archive, in a chosen entry format.
 */
using System.Collections.Generic;

namespace zaldeTra
{
    public interface IArchiver
    {
        void CreateArchive(IEnumerable<string> contentToArchive, ArchiveEntryFormat archiveEntryFormat, string archiveOutputPath, string archiveName);
        void AddEntrysToZipArchive(string contentToAdd, ArchiveEntryFormat archiveEntryFormat, string archivePath);

    }
}
