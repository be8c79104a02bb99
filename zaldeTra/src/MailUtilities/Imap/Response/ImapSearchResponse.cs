/*
 * Pairs a folder name with the wrapped unique ids of the messages that ImapSearchService's query
 * matched in that folder.
 */
using System.Collections.Generic;
using zaldeTra.MailUtilities.Imap.Wrappers;

namespace zaldeTra.MailUtilities.Imap.Response
{
    public class ImapSearchResponse
    {
        public string                            FolderName { get; set; }
        public List<UniqueIdWrapper>    UniqueMailIds { get; set; } 
    }
}
