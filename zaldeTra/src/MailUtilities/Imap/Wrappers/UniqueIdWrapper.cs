/*
 * Identifies one message by numeric id within an IMAP folder, with validity and deletion flags.
 */
using MailKit;

namespace zaldeTra.MailUtilities.Imap.Wrappers 
{
	public class UniqueIdWrapper
	{
		public int Id { get; set; }
		public IMailFolder MailFolder { get; set; }
		public int validity { get; set; }
		public bool IsValid { get; set; }
		public bool CanDelete { get; set; }
	}
}
