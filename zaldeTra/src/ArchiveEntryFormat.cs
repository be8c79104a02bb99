/*
 * Lists the formats an archive entry's content can be written as.
 */
using System.Collections.Generic;
using System.IO.Compression;

namespace zaldeTra
{
    public enum ArchiveEntryFormat 
    { 
        Eml,
        Ics,
        Vcf,
        KeyValuePair
    }
}
