/*
 * Holds the search criteria: the address to look for, a start date, the folders to scan and which
 * message properties to fetch.
 */
using System;
using System.Collections.Generic;

namespace zaldeTra.MailUtilities.Imap 
{
	public class ImapSearchFilter
	{
		public string EmailToSearch { get; set; }
		public DateTime SearchFromYear { get; set; }
		public List<string> FoldersToSearch { get; set; } = new List<string>();
    public string[] NeededEmailProperties { get; set; } = new string[0];
	}
}
