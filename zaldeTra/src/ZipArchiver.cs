/*
 * Packs strings into ZIP archives, one entry per string, naming each entry with a fresh GUID plus
 * an extension chosen by the entry format. CreateArchive checks its arguments, builds the whole
 * archive in a MemoryStream and only then copies it to a file named after the archive, so input
 * that fails the checks creates no file. AddEntrysToZipArchive instead opens an existing archive
 * on disk and appends a single entry. Both routes share the extension lookup, the GUID naming and
 * FillZipEntry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace zaldeTra
{
    public class ZipArchiver : IArchiver
    {
        public ZipArchiver()
        {
            ZipArchiveFilenameExtension = ".zip";
            EmlFilenameExtension = ".eml";
            IcsFilenameExtension = ".ics";
            VcfFilenameExtension = ".vcf";
            TxtFilenameExtension = ".txt";
            TimeStampFormat = "yyyy-MM-dd_hh-mm-ss-fff";
            // Position that CreateZipArchiveFile rewinds the memory stream to before copying it
            // out.
            NoMemoryStreamOffset = 0;
        }

        public string ZipArchiveFilenameExtension { get; }
        public string EmlFilenameExtension { get; }
        public string IcsFilenameExtension { get; }
        public string VcfFilenameExtension { get; }
        public string TxtFilenameExtension { get; }
        public string TimeStampFormat { get; }
        private int NoMemoryStreamOffset { get; }

        /// <summary>
        /// FileMode.Open requires the archive to exist already. The entry is added in Update mode,
        /// and disposing the ZipArchive writes the changed archive back to the file. Each call adds
        /// a new GUID-named entry, so repeated content is stored again rather than replaced.
        /// </summary>
        public void AddEntrysToZipArchive(string contentToAdd, ArchiveEntryFormat archiveEntryFormat, string archivePath)
        {
            string archiveEntryFilenameExtension = GetArchiveEntryFilenameExtension(archiveEntryFormat);
            string filename = CreateArchiveEntryFilename(archiveEntryFilenameExtension);

            using (FileStream archiveOutputStream = new FileStream(archivePath, FileMode.Open, FileAccess.ReadWrite))
            {
                using (ZipArchive zipArchive = new ZipArchive(archiveOutputStream, ZipArchiveMode.Update))
                {
                    ZipArchiveEntry zipArchiveEntry = zipArchive.CreateEntry(filename);
                    FillZipEntry(zipArchiveEntry, contentToAdd);
                }
            }
        }

        public void CreateArchive(IEnumerable<string> contentToArchive, ArchiveEntryFormat archiveEntryFormat, string archiveOutputPath,
                                  string archiveName)
        {
            // An empty path or name throws before the URI is built; the content is checked after
            // that, still before any archive is built.
            ValidateArchiveOutputPath(archiveOutputPath);
            ValidateArchiveName(archiveName);
            Uri archiveOutputUri = TryCreateArchiveOutputUri(archiveOutputPath, archiveName);

            ValidateContentToArchive(contentToArchive);

            using (MemoryStream archiveMemoryStream = CreateInMemoryArchive(contentToArchive, archiveEntryFormat, archiveOutputUri))
            {
                CreateZipArchiveFile(archiveMemoryStream, archiveOutputUri);
            }
        }

        private void ValidateArchiveOutputPath(string archiveOutputPath)
        {
            if (string.IsNullOrWhiteSpace(archiveOutputPath))
                throw new ArgumentException("The archive output path cannot be null, empty, or consists only of white-space characters.");
        }

        private void ValidateArchiveName(string archiveName)
        {
            if (string.IsNullOrWhiteSpace(archiveName))
                throw new ArgumentException("The archive name cannot be null, empty, or consists only of white-space characters.");
        }

        private Uri TryCreateArchiveOutputUri(string archiveOutputPath, string archiveName)
        {
            // The name is given the .zip extension here, and CreateFileStreamForArchiveWriting
            // uses it as given. The file on disk is therefore "name.zip".
            return new Uri(archiveOutputPath + "/" + archiveName + ZipArchiveFilenameExtension, UriKind.RelativeOrAbsolute);
        }

        private void ValidateContentToArchive(IEnumerable<string> contentToArchive)
        {
            if (contentToArchive is null)
                throw new ArgumentException("The content to archive cannot be null.");

            // Count() enumerates the sequence, ValidateElementsOfContentToArchive enumerates it
            // again and CreateZipArchiveEntries once more, so the sequence must yield the same
            // items on each pass.
            if (contentToArchive.Count() == 0)
                throw new ArgumentException("The container of the content to archive cannot be empty.");

            ValidateElementsOfContentToArchive(contentToArchive);
        }

        private void ValidateElementsOfContentToArchive(IEnumerable<string> contentToArchive)
        {
            foreach (string contentToArchiveElement in contentToArchive)
            {
                if (contentToArchiveElement is null)
                    throw new ArgumentException("Elements of the content to archive cannot be null.");
            }
        }

        /// <summary>
        /// The returned stream sits at its end and belongs to the caller, who must dispose it;
        /// CreateArchive rewinds it before copying.
        /// </summary>
        public MemoryStream CreateInMemoryArchive(IEnumerable<string> contentToArchive, ArchiveEntryFormat archiveEntryFormat,
                                                                 Uri archiveOutputUri)
        {
            MemoryStream archiveOutputStream = new MemoryStream();

            // Disposing the ZipArchive writes the central directory into the stream, so the stream
            // holds a complete archive only after this using block ends.
            using (ZipArchive zipArchive = CreateZipArchive(archiveOutputStream))
            {
                CreateZipArchiveEntries(zipArchive, contentToArchive, archiveEntryFormat);
            }

            return archiveOutputStream;
        }

        private string GetArchiveEntryFilenameExtension(ArchiveEntryFormat archiveEntryFormat)
        {
            switch (archiveEntryFormat)
            {
                case ArchiveEntryFormat.Eml:
                    return EmlFilenameExtension;
                case ArchiveEntryFormat.Ics:
                    return IcsFilenameExtension;
                case ArchiveEntryFormat.Vcf:
                    return VcfFilenameExtension;
                // Key-value content is stored as plain .txt entries.
                case ArchiveEntryFormat.KeyValuePair:
                    return TxtFilenameExtension;
                default:
                    throw new ArgumentException("The transmitted format is not supported.");
            }
        }

        private ZipArchive CreateZipArchive(Stream archiveOutputStream)
        {
            // The third argument, true, leaves the MemoryStream open when the ZipArchive is
            // disposed; without it the stream would be closed before CreateInMemoryArchive could
            // return it.
            return new ZipArchive(archiveOutputStream, ZipArchiveMode.Create, true);
        }

        private void CreateZipArchiveEntries(ZipArchive zipArchive, IEnumerable<string> contentToArchive,
                                             ArchiveEntryFormat archiveEntryFormat)
        {
            string archiveEntryFilenameExtension = GetArchiveEntryFilenameExtension(archiveEntryFormat);

            foreach (string contentToArchiveElement in contentToArchive)
            {
                string filename = CreateArchiveEntryFilename(archiveEntryFilenameExtension);
                ZipArchiveEntry zipArchiveEntry = zipArchive.CreateEntry(filename);
                FillZipEntry(zipArchiveEntry, contentToArchiveElement);
            }
        }

        /// <summary>
        /// Produces names such as &lt;guid&gt;.ics, so entries within one archive do not clash even
        /// when their content is identical.
        /// </summary>
        private string CreateArchiveEntryFilename(string archiveEntryFormat)
        {
            return $"{Guid.NewGuid()}{archiveEntryFormat}";
        }

        /// <summary>
        /// The StreamWriter uses its default UTF-8 encoding. Disposing it flushes the text and
        /// closes the entry stream, which must happen before another entry is opened in Create
        /// mode.
        /// </summary>
        private void FillZipEntry(ZipArchiveEntry archiveEntry, string entryContent)
        {
            using (Stream archiveEntryStream = archiveEntry.Open())
            {
                using (StreamWriter archiveEntryStreamWriter = new StreamWriter(archiveEntryStream))
                {
                    archiveEntryStreamWriter.Write(entryContent);
                }
            }
        }

        private void CreateZipArchiveFile(MemoryStream archiveMemoryStream, Uri archiveOutputUri)
        {
            using (FileStream archiveOutputStream = CreateFileStreamForArchiveWriting(archiveOutputUri))
            {
                // After the archive is written the stream sits at its end, so without this seek
                // CopyTo would copy nothing.
                archiveMemoryStream.Seek(NoMemoryStreamOffset, SeekOrigin.Begin);
                archiveMemoryStream.CopyTo(archiveOutputStream);
            }
        }

        private FileStream CreateFileStreamForArchiveWriting(Uri archiveOutputUri)
        {
            // FileMode.Create overwrites an existing file of the same name, and OriginalString
            // keeps the path exactly as built, without URI escaping. The directory must already
            // exist.
            return new FileStream(archiveOutputUri.OriginalString, FileMode.Create);
        }
    }
}
