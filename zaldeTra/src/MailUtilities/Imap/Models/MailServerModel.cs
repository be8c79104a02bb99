/*
 * Carries the IMAP connection settings: host, port, login credentials, a protocol log file path
 * and the secure protocol to use.
 */
using zaldeTra.MailUtilities.Imap.Enums;

namespace zaldeTra.MailUtilities.Imap.Models 
{
	public class MailServerModel
	{
		public string ImapServerAddress { get; set; }
		public int Port { get; set; }
		public string UserAddress { get; set; }
		public string UserPassword { get; set; }
		/// <summary>
		/// Mail.ConnectToImapServerAsync passes this path to a ProtocolLogger, and both connect
		/// paths refuse to run while it is empty.
		/// </summary>
		public string ProtocolLoggerPath { get; set; }
		public InternetProtocolCode SecureCommunicationProtocol { get; set; }
	}
}
