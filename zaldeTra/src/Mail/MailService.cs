/*
 * Hands a prepared e-mail to one of several external channels: a COM mail object driven through
 * dynamic calls, a mailto: URI opened by the shell, a helper executable that reads a key/value
 * text file, or a CRM mail executable that reads an XML parameter file. Callers set the public
 * message properties and then call EmailSenden, which lets InitMailTool pick the channel from the
 * constructor settings and the message content, then dispatches to it. Configuration is kept in
 * static fields that each constructor call overwrites, so every instance uses the values of the
 * most recently constructed one. MentionCrmService can also build up mail fragments in the public
 * static Kopf/Pos/Fuss strings over several calls, and a later call with gesamtSenden concatenates
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace zaldeTra.Mail
{
	public class MailService
	{
		/// <summary>
		/// Path of the CRM mail executable. When it is set and the file exists, InitMailTool
		/// prefers the CRM channel, and MentionCrmService only does any work in that case.
		/// </summary>
		private static string _wscrmmailexe;
		/// <summary>
		/// Zero lets InitMailTool choose between CRM, mailto and the helper executable. Any other
		/// value yields MailTool.NoAction when html is false and _wsbnummer is nonzero.
		/// </summary>
		private static int _wsemailtool;
		/// <summary>
		/// Zero routes every non-HTML send to the COM channel. The value is also written to the
		/// bnummer element of the CRM XML.
		/// </summary>
		private static int _wsbnummer;
		/// <summary>
		/// A value of 1, or a true _glSqlProtokoll, sets _sqlProt on each EmailSenden call. The
		/// helper file reports that flag on its lSqlProt line.
		/// </summary>
		private static int _ve374SqlProtokoll;
		private static bool _glSqlProtokoll;
		/// <summary>
		/// Not set by the constructor, so it stays false until EmailSenden computes it.
		/// </summary>
		private static bool _sqlProt;
		private static bool _vb_MailClientAdmin;
		private static int _aktiverMandant;
		/// <summary>
		/// Must be non-null when CRM XML is built, because its Length decides whether UserGroups is
		/// written.
		/// </summary>
		private static string _workStation;
		private static IEnumerable<string> _workGruppe;
		/// <summary>
		/// Both connection strings go into the CRM XML as Base64, one byte per character.
		/// </summary>
		private static string _connectionString;
		private static string _connectionCrmString;

		/// <summary>
		/// Header, collected mail fragments and footer of a batched CRM XML. Each MentionCrmService
		/// call with senden replaces head and foot and appends to Pos. No member of this class ever
		/// resets Pos.
		/// </summary>
		public static string _crmEmailsSammelnKopf = "";
		public static string _crmEmailsSammelnPos = "";
		public static string _crmEmailsSammelnFuss = "";

		/// <summary>
		/// The values are stored in static fields, so constructing another instance changes the
		/// behaviour of instances created earlier.
		/// </summary>
		public MailService
		(
			string wscrmmailexe
			, int wsemailtool
			, int wsbnummer
			, int ve374SqlProtokoll
			, int aktiverMandant
			, string connectionString
			, string connectionCrmString
			, string workStation
			, IEnumerable<string> workGruppe
			, bool glSqlProtokoll
			, bool vb_MailClientAdmin
		)
		{
			_wscrmmailexe = wscrmmailexe;
			_wsemailtool = wsemailtool;
			_wsbnummer = wsbnummer;
			_ve374SqlProtokoll = ve374SqlProtokoll;
			_aktiverMandant = aktiverMandant;
			_connectionString = connectionString;
			_connectionCrmString = connectionCrmString;
			_workStation = workStation;
			_workGruppe = workGruppe;
			_glSqlProtokoll = glSqlProtokoll;
			_vb_MailClientAdmin = vb_MailClientAdmin;
		}

		#region Parameter-Properties: Email
		/// <summary>
		/// Adresse1 is an optional second recipient. The mailto, helper-file and CRM channels use
		/// it, but the COM channel does not.
		/// </summary>
		public string Adresse { get; set; }
		public string Adresse1 { get; set; }
		/// <summary>
		/// CC and BCC are read only by the COM channel.
		/// </summary>
		public string CC { get; set; }
		public string BCC { get; set; }
		public string Betreff { get; set; }
		/// <summary>
		/// Caption appears only in the helper-executable file.
		/// </summary>
		public string Caption { get; set; }
		public string TextEmail { get; set; }
		public string TextHtml { get; set; }
		/// <summary>
		/// Each DateiEmail is an attachment path and the matching DateiNameEmail is the file name
		/// it should carry. The COM channel copies the file to that name, while the CRM XML
		/// receives only the name without its extension.
		/// </summary>
		public string DateiEmail { get; set; }
		public string DateiNameEmail { get; set; }
		public string DateiEmail2 { get; set; }
		public string DateiNameEmail2 { get; set; }
		public string DateiEmail3 { get; set; }
		public string DateiNameEmail3 { get; set; }
		/// <summary>
		/// True asks for sending without an editor. The COM channel then calls Send, the helper
		/// file gets the line cOhneDialog T, and the CRM XML gets ShowEditMask False. It also stops
		/// InitMailTool from choosing mailto.
		/// </summary>
		public bool OhneDialog { get; set; }
		#endregion

		#region Properties: Programmfelder
		/// <summary>
		/// Set by OutlookService on failure and by a failed address lookup in MentionCrmService.
		/// Nothing here clears it, so a value can remain from an earlier call.
		/// </summary>
		public string ErrorMessage { get; private set; }
		/// <summary>
		/// Reset to empty before a no-dialog COM send and filled when Display or Send throws.
		/// </summary>
		public string FrageMeldung { get; private set; }
		#endregion

		#region Funktionen: Besondere Properties für MailTo (gelockert für Email senden per Sammelmails)
		/// <summary>
		/// Unlike SendMail, the recipients, subject and body are put into the URI without
		/// percent-encoding. The shell then opens the URI with the registered mail handler.
		/// </summary>
		private void MailToService()
		{
			Process.Start(@"mailto:" + Adresse + (!string.IsNullOrWhiteSpace(Adresse1) ? ";" + Adresse1 : "") + "?Subject=" + Betreff + "&body=" + TextEmail);

			// Properties zu CC, BCC und Attachments bei MailTo funktionieren nicht. Verworfen zu Gunsten der bestehenden Variante.
		}

		/// <summary>
		/// Builds a mailto: URI with optional subject, body and attachment parts and opens it
		/// through the shell. A blank mailto throws ArgumentNullException. For example, mailto
		/// "a@b" with subject "Hi?" gives mailto:a@b?subject=Hi%3F.
		/// </summary>
		public static void SendMail(string mailto, string subject = null, string body = null, string attachment = null)
		{
			if (string.IsNullOrWhiteSpace(mailto))
			{
				throw new ArgumentNullException(nameof(mailto));
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("mailto:" + mailto);

			// Only non-blank parts are added, and '?' is appended only if at least one part
			// exists, so a bare address yields just mailto:address.
			List<string> opts = new List<string>();
			if (!string.IsNullOrWhiteSpace(subject))
			{
				opts.Add("subject=" + FormatRFC2368Scheme(subject));
			}

			if (!string.IsNullOrWhiteSpace(body))
			{
				opts.Add("body=" + FormatRFC2368Scheme(body, isMailBody: true));
			}

			if (!string.IsNullOrWhiteSpace(attachment))
			{
				opts.Add("attachment=" + FormatRFC2368Scheme(attachment));
			}

			if (opts.Any())
			{
				sb.Append("?" + string.Join("&", opts));
			}

			Process.Start(sb.ToString());
		}

		/// <summary>
		/// '%' is replaced first so that the '%' of later escapes is not encoded again. For
		/// example, "50% ?" becomes "50%25 %3F", and spaces stay as they are. The '&amp;' character
		/// is encoded only when isMailBody is set, so an '&amp;' in a subject is left as is.
		/// </summary>
		private static string FormatRFC2368Scheme(string str, bool isMailBody = false)
		{
			str = str.Replace("%", "%25").Replace("?", "%3F");
			if (isMailBody)
			{
				// Every '&' in the body is percent-encoded, so it does not end the body early.
				if(str.Contains("&"))
				{
					str = str.Replace("&", "%26");
				}
				// Only Environment.NewLine sequences are converted, which are CR LF on Windows, so
				// a lone LF is left unchanged. Each tab becomes four spaces.
				str = str.Replace(Environment.NewLine, "%0D%0A").Replace("\t", new string(' ', 4));
			}
			return str;
		}
		#endregion

		#region Funktionen: Besondere Properties für MAPI (gelockert für Email senden per Sammelmails)
		/// <summary>
		/// Writes the message as a text file in which each line holds a key padded to 16 characters
		/// followed by its value. It then starts the helper executable from the current directory
		/// with that file as its argument. It returns at once if neither executable exists there.
		/// </summary>
		private void MapiService(List<string> beaEMailList = null, int faxFilesCount = 0, List<string> faxFilesName = null, List<string> faxFiles = null)
		{
			string directory = Directory.GetCurrentDirectory();
			//prüfen, ob gültiges Program vorhanden ist. Sonst Ende
			if (!File.Exists(directory + @"\dsemailform.EXE") && !File.Exists(directory + @"\dsemail.EXE"))
			{
				return;
			}


			// For example, Adresse "x@y" gives "cAdresse" followed by eight spaces, then "x@y" and
			// CR LF.
			string tmp = "cAdresse".PadRight(16) + Adresse + "\r\n" +
				(string.IsNullOrWhiteSpace(Adresse1) ? "" : "cAdresse1".PadRight(16) + Adresse1 + "\r\n");

			if (beaEMailList != null && beaEMailList.Count > 0)
			{
				// IndexOf returns the first position of a value, so duplicate addresses get the
				// same number, and skipped blanks still count toward the numbering. For example,
				// ["a", "", "b"] gives cAdresseC1 a and cAdresseC3 b.
				foreach (string o in beaEMailList.Where(x => !string.IsNullOrWhiteSpace(x)))
					tmp += string.Format("cAdresseC{0}", beaEMailList.IndexOf(o) + 1).PadRight(16) + o + "\r\n";
			}

			// Each optional field adds a line only when it is set, but lSqlProt is always written
			// as 0 or 1.
			tmp += (string.IsNullOrWhiteSpace(Betreff) ? "" : "cBetreffEmail".PadRight(16) + Betreff + "\r\n") +
				(string.IsNullOrWhiteSpace(Caption) ? "" : "cCaption".PadRight(16) + Caption + "\r\n") +
				(string.IsNullOrWhiteSpace(DateiEmail) ? "" : "cDatei".PadRight(16) + DateiEmail + "\r\n") +
				(string.IsNullOrWhiteSpace(DateiNameEmail) ? "" : "cDateiName".PadRight(16) + DateiNameEmail + "\r\n") +
				(string.IsNullOrWhiteSpace(DateiEmail2) ? "" : "cDatei2".PadRight(16) + DateiEmail2 + "\r\n") +
				(string.IsNullOrWhiteSpace(DateiNameEmail2) ? "" : "cDateiName2".PadRight(16) + DateiNameEmail2 + "\r\n") +
				(string.IsNullOrWhiteSpace(DateiEmail3) ? "" : "cDatei3".PadRight(16) + DateiEmail3 + "\r\n") +
				(string.IsNullOrWhiteSpace(DateiNameEmail3) ? "" : "cDateiName3".PadRight(16) + DateiNameEmail3 + "\r\n") +
				(!OhneDialog ? "" : "cOhneDialog".PadRight(16) + "T\r\n") +
				("lSqlProt".PadRight(16) + (!_sqlProt ? "0" : "1") + "\r\n");

			// 1) Attachments eintragen

			string name = "";
			// faxFilesName must be non-null whenever faxFiles is given, because its Count is read.
			// The loop runs up to and including faxFilesCount, but only indices below
			// faxFiles.Count produce lines. For example, faxFilesCount 2 with three files writes
			// all three.
			if (faxFiles != null)
			{
				for (int i = 0; i <= faxFilesCount; i++)
				{
					if (faxFiles.Count > i)
					{
						// Names are taken from faxFilesName only when its count equals
						// faxFilesCount and the entry is non-blank. Otherwise the file path itself
						// serves as the name.
						if (faxFilesName.Count == faxFilesCount && faxFilesName.Count > i && !string.IsNullOrWhiteSpace(faxFilesName[i]))
							name = faxFilesName[i];
						else
							name = faxFiles[i];

						tmp += "_aFaxNFiles".PadRight(16) + name + "\r\n";
						tmp += "_aFaxFiles".PadRight(16) + faxFiles[i].Trim() + "\r\n";
					}
				}
			}

			// Always written last, and multi-line text is written unchanged after the key.
			tmp += "cTextEmail".PadRight(16) + TextEmail + "\r\n";

			// 2) in Textdatei schreiben

			string fn = zaldeTra.Services.FileService.GetTmpFilename("", "");
			// The file is written in Windows-1252. Any write error is swallowed, so the helper can
			// still be started with a file that was not created.
			try
			{
				using (FileStream fs = new FileStream(fn, FileMode.Create, FileAccess.ReadWrite))
				using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding(1252)))
				{
					sw.Write(tmp);
					sw.Flush();
					sw.Close();
					fs.Close();
				}
			}
			catch { }

			// 3) ... zusätzlich in den WINDOWS ausgezeichneten Tempdir schreiben
			zaldeTra.Services.FileService.FileReturnInfo fris = Services.FileService.SaveIntoTmpPath(fn, tmp, "%TMP%", false, false);


			//neuen Prozess starten
			ProcessStartInfo psi = new ProcessStartInfo()
			{
				Arguments = fn,
				WindowStyle = ProcessWindowStyle.Minimized
			};
			// dsemailform.EXE is preferred when both executables exist. The process is started
			// without waiting for it to finish.
			if (File.Exists(directory + @"\dsemailform.EXE"))
			{
				psi.FileName = directory + @"\dsemailform.EXE";
				Process.Start(psi);
			}
			else if (File.Exists(directory + @"\dsemail.EXE"))
			{
				psi.FileName = directory + @"\dsemail.EXE";
				Process.Start(psi);

			}
		}
		#endregion

		#region Funktionen: private Properties
		/// <summary>
		/// Holds the channel chosen by the most recent EmailSenden call.
		/// </summary>
		private MailTool _tool = MailTool.OutLook;

		/// <summary>
		/// Sets _sqlProt, picks a channel and dispatches to it. beaEMailList and the fax lists
		/// reach only the helper-executable channel. The CRM channel is called with numbers 0 and
		/// senden false, so it starts the CRM program immediately. MailTool.NoAction matches no
		/// case, so in that case nothing happens.
		/// </summary>
		public void EmailSenden(List<string> beaEMailList = null, bool html = false, int faxFilesCount = 0, List<string> faxFilesName = null, List<string> faxFiles = null)
		{
			_sqlProt = (_ve374SqlProtokoll == 1) || _glSqlProtokoll;
			_tool = InitMailTool(html);

			switch (_tool)
			{
				case MailTool.OutLook:
				case MailTool.HtmlOutLook:
					OutlookService(html);
					break;
				case MailTool.MailTo:
					MailToService();
					break;
				case MailTool.MentionCRM:
					MentionCrmService(0, 0, false);
					break;
				case MailTool.MAPI:
					MapiService(beaEMailList, faxFilesCount, faxFilesName, faxFiles);
					break;
			}
		}

		/// <summary>
		/// The checks run in this order: html always wins, then _wsbnummer 0 selects the COM
		/// channel. With _wsemailtool 0, the CRM program is chosen if its file exists. Otherwise
		/// mailto is chosen when TextEmail, DateiEmail, DateiNameEmail2 and DateiNameEmail3 are all
		/// blank and a dialog is allowed, and MAPI is chosen in every other case. For example,
		/// _wsbnummer 5, _wsemailtool 0, no CRM file and TextEmail "Hi" give MAPI.
		/// </summary>
		private MailTool InitMailTool(bool html)
		{
			if (html) return MailTool.HtmlOutLook;
			else if (_wsbnummer == 0) return MailTool.OutLook;
			else if (_wsemailtool == 0)
			{
				if (!string.IsNullOrWhiteSpace(_wscrmmailexe) && File.Exists(_wscrmmailexe)) return MailTool.MentionCRM;
				else if (string.IsNullOrWhiteSpace(TextEmail) && string.IsNullOrWhiteSpace(DateiEmail) && string.IsNullOrWhiteSpace(DateiNameEmail2) && string.IsNullOrWhiteSpace(DateiNameEmail3) && !OhneDialog) return MailTool.MailTo;
				else return MailTool.MAPI;

			}
			else return MailTool.NoAction;
		}


		/// <summary>
		/// Creates a COM object from the fixed class id and uses it through late-bound dynamic
		/// calls. It fills in the recipient, CC, BCC, subject, body and at most one attachment,
		/// then shows or sends the mail. Any exception ends the method with ErrorMessage set to the
		/// resource text plus the exception message.
		/// </summary>
		private void OutlookService(bool html = false)
		{
			try
			{
				dynamic oApp = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
				dynamic mailItem = oApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
				dynamic oRecips = mailItem.Recipients; // Microsoft.Office.Interop.Outlook.Recipients	
				// Adresse is added as the only recipient, and the Type set below makes it the To
				// recipient before it is resolved.
				dynamic oRecip = oRecips.Add(Adresse); // Microsoft.Office.Interop.Outlook.Recipient

				if (!string.IsNullOrWhiteSpace(CC)) mailItem.CC = CC;
				if (!string.IsNullOrWhiteSpace(BCC)) mailItem.BCC = BCC;

				oRecip.Type = (int)Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo;
				oRecip.Resolve();
				mailItem.Subject = Betreff;

				dynamic oattach; // Microsoft.Office.Interop.Outlook.Attachment;

				// With html, the body is TextHtml wrapped in html and body tags joined by
				// newlines, and TextEmail is ignored.
				if (html)
				{
					List<string> strparts = new List<string>() { "<html><body>" };
					strparts.Add(TextHtml);
					strparts.Add("</body></html>");
					mailItem.HTMLBody = string.Join(Environment.NewLine, strparts.ToArray());
				}
				else
				{
					// Text so umbrechen wie er ist (mit <html>Tags) 
					if (TextEmail.ToLower().IndexOf("</html>") >= 0 && TextEmail.ToLower().IndexOf("<html>") >= 0)
					{
						// Reached when TextEmail contains both <html> and </html> in any letter
						// case, and then it is used as HTML inside a body wrapper. A null
						// TextEmail throws at the check and ends in the outer catch.
						mailItem.HTMLBody = "<body>" + Environment.NewLine + TextEmail + Environment.NewLine + "</body>";
					}
					else if (_tool == MailTool.HtmlOutLook)
						// OutLook HTML
					{
						// \n mit <br> ersetzen: 
						string s = TextEmail;
						s = new StringBuilder(s).Replace("\r\n", "<br>").ToString();
						s = new StringBuilder(s).Replace("\n", "<br>").ToString();

						mailItem.HTMLBody = s;
					}
					else
					{
						// Any other text is sent as plain text.
						mailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain;
						mailItem.Body = TextEmail;
					}
				}

				string DateiEmailAnhang;

				// Only the first non-blank path is attached, checked in the order DateiEmail,
				// DateiEmail2, DateiEmail3.
				if (!string.IsNullOrWhiteSpace(DateiEmail))
				{
					// DateiNameAendern may copy the file to the wanted name, and it returns the
					// path to attach.
					DateiEmailAnhang = DateiNameAendern(DateiEmail, DateiNameEmail);
					oattach = mailItem.Attachments.Add(DateiEmailAnhang, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
				}
				else if (!string.IsNullOrWhiteSpace(DateiEmail2))
				{
					DateiEmailAnhang = DateiNameAendern(DateiEmail2, DateiNameEmail2);
					oattach = mailItem.Attachments.Add(DateiEmailAnhang, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
				}
				else if (!string.IsNullOrWhiteSpace(DateiEmail3))
				{
					DateiEmailAnhang = DateiNameAendern(DateiEmail3, DateiNameEmail3);
					oattach = mailItem.Attachments.Add(DateiEmailAnhang, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
				}

				mailItem.Importance = Microsoft.Office.Interop.Outlook.OlImportance.olImportanceNormal;
				dynamic oInspector = mailItem.GetInspector; // Microsoft.Office.Interop.Outlook.Inspector

				// The inspector is displayed in both branches, before the no-dialog send.
				oInspector.Display(Type.Missing);
				// Without a dialog the item is displayed non-modally and then sent. A send failure
				// goes to FrageMeldung rather than ErrorMessage.
				if (OhneDialog)
				{
					FrageMeldung = "";
					try
					{
						mailItem.Display(false);
						mailItem.Send();
					}
					catch (Exception e)
					{
						FrageMeldung = mellaVio.Properties.Resources._t0389_1_email_senden_nicht_moeglich + "\r\n" + e.Message;
					}
				}
				else
				{
					mailItem.Display();
				}
			}
			catch (Exception e)
			{
				ErrorMessage = mellaVio.Properties.Resources._t0389_1_email_senden_nicht_moeglich + "\r\n" + e.Message;
			}
		}

		/// <summary>
		/// Prüft, ob die angegebene Datei vorhanden ist
		/// Wenn nein, bleibt sie unverändert
		/// wenn ja, dann wird sie unter dem gewünschten Namen kopiert; ist das nicht möglich, wird ein freier Ersatzname gesucht
		/// Bsp: beispiel.pdf -> beispiel_1.pdf weil beispiel.pdf bereits vorhanden ist u nicht geändert werden kann
		/// </summary>
		/// <param name="file">Pfad zum PDF</param>
		/// <param name="faxFileName">Dateiname des PDFs</param>
		private string DateiNameAendern(string file, string faxFileName)
		{
			// The target path is the file name of faxFileName placed in the source file's folder.
			// For example, "C:\t\tmp123.pdf" with "beispiel.pdf" gives "C:\t\beispiel.pdf".
			// faxFileName must be non-null, because Path.Combine throws on a null part.
			string filename = file.Trim();						
			string orgDir = Path.GetDirectoryName(filename);	
			string faxFileFilename = Path.GetFileName(faxFileName); 
			string newFilename = Path.Combine(orgDir, faxFileFilename);

			{
				// If the names already match, or the source does not exist, the computed target is
				// returned without copying anything.
				if (filename != newFilename)
				{
					if (File.Exists(filename))
					{
						if (File.Exists(newFilename))
						{
							try
							{
								// An existing target is deleted first, because File.Copy does not
								// overwrite. If the delete fails, the copy fails too and the
								// numbered fallback is tried.
								File.Delete(newFilename);
							}
							catch { }
						}
						bool bFileChanged = false;
						try
						{
							File.Copy(filename, newFilename);
						}
						catch
						{
							bFileChanged = true;
						}
						if (bFileChanged)
						{
							bool bFreeName = false;
							// Tries beispiel_1.pdf through beispiel_9.pdf and takes the first name
							// that does not exist.
							for (int i = 1; i <= 9; i++)
							{
								string ersatzName = Path.Combine(Path.GetDirectoryName(newFilename), Path.GetFileNameWithoutExtension(faxFileFilename) + "_" + i.ToString() + Path.GetExtension(faxFileFilename));
								if (!File.Exists(ersatzName))
								{
									bFreeName = true;
									newFilename = ersatzName;
									break;
								}
							}
							if (bFreeName)
							{
								try
								{
									File.Copy(filename, newFilename);
									bFileChanged = false;
								}
								catch
								{
									bFileChanged = true;
								}
							}
						}
						// If every copy failed, the source path is returned, so the file is
						// attached under its own name.
						if (bFileChanged)
							newFilename = filename;
					}
				}
			}
			return newFilename;
		}


		/// <summary>die bestehende Funktionalität von MentionCRM Email wird verwendet</summary>
		/// <param name="adNummer">Adressnummer für MentionCRM Email</param>
		/// <param name="paNummer">Ansprechpartner für MentionCRM Email</param>
		/// <param name="senden">die E-Mail mit Empfängern, Betreff, Text und Anhängen wird für GesamtSenden gemerkt; ohne senden wird MentionCRM gleich für die Adresse gestartet</param>
		/// <param name="gesamtSenden">die E-Mails werden gesammelt in eine XML-Datei und am Ende wird eine Stapelverarbeitung (GesamtSenden) </param>
		public bool MentionCrmService(int adNummer, int paNummer, bool senden, bool gesamtSenden = false, int kdNummer = 0)
		{
			// Becomes true only on the non-batch path while the CRM executable exists. The batch
			// path and a missing executable both return false.
			bool result = false;
			string sText = "";

			if (!string.IsNullOrWhiteSpace(_wscrmmailexe) && File.Exists(_wscrmmailexe))
			{
				// The stored header, fragments and footer are concatenated, and no new XML is
				// built on this path.
				if (gesamtSenden)
				{
					// Kopf/Pos/Fuss vereinen und starten
					sText = _crmEmailsSammelnKopf + _crmEmailsSammelnPos + _crmEmailsSammelnFuss;
				}
				else
				{
					result = true;
					string sQ = string.Empty;
					string sH = string.Empty;
					string sF = string.Empty;

					// The XML gets a UTF-8 declaration and a StartParameters root that holds the
					// version, the encoded connection strings, the ids, the current directory, the
					// workstation and the admin flag.
					XmlDocument doc = new XmlDocument();
					XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
					XmlElement root = doc.DocumentElement;
					doc.InsertBefore(declaration, root);

					XmlElement start = doc.CreateElement("StartParameters");
					doc.AppendChild(start);

					XmlElement version = doc.CreateElement("ParametersVersion");
					version.InnerText = "0.3.0";
					start.AppendChild(version);

					// Convert.ToByte turns each character into one byte and throws
					// OverflowException, uncaught in this method, for characters above U+00FF. For
					// example, "ab" becomes bytes 97, 98 and then "YWI=".
					var dby = _connectionString.Select(x => Convert.ToByte(x)).ToArray();
					XmlElement connectionStringMention = doc.CreateElement("ConnectionStringMention");
					connectionStringMention.InnerText = Convert.ToBase64String(dby);
					start.AppendChild(connectionStringMention);

					dby = _connectionCrmString.Select(x => Convert.ToByte(x)).ToArray();
					XmlElement connectionStringCRM = doc.CreateElement("ConnectionStringCRM");
					connectionStringCRM.InnerText = Convert.ToBase64String(dby);
					start.AppendChild(connectionStringCRM);

					XmlElement bnummer = doc.CreateElement("bnummer");
					bnummer.InnerText = _wsbnummer.ToString();
					start.AppendChild(bnummer);

					XmlElement mandant = doc.CreateElement("mankey");
					mandant.InnerText = _aktiverMandant.ToString();
					start.AppendChild(mandant);

					XmlElement path = doc.CreateElement("lizPath");
					path.InnerText = Directory.GetCurrentDirectory();
					start.AppendChild(path);

					XmlElement workstation = doc.CreateElement("lizwsname");
					workstation.InnerText = _workStation;
					start.AppendChild(workstation);

					XmlElement mailClientAdmin = doc.CreateElement("MailClientAdmin");
					mailClientAdmin.InnerText = _vb_MailClientAdmin ? "1" : "0";
					start.AppendChild(mailClientAdmin);

					// UserGroups is written only for a non-empty workstation name, and in that
					// case _workGruppe must be non-null for string.Join.
					if (_workStation.Length > 0)
					{
						XmlElement gruppen = doc.CreateElement("UserGroups");
						gruppen.InnerText = string.Join(",", _workGruppe);
						start.AppendChild(gruppen);
					}

					sH = doc.OuterXml;

					if (senden)
					{
						XmlElement action = doc.CreateElement("CRMAction");
						action.InnerText = "sendmails";
						start.AppendChild(action);

						XmlElement actiondata;
						actiondata = doc.CreateElement("ActionData");
						start.AppendChild(actiondata);
						XmlElement sendmails;
						sendmails = doc.CreateElement("mails");
						actiondata.AppendChild(sendmails);

						// The serialized document is cut before the empty mails element and
						// reopened with <mails>, and sF supplies the closing tags, so that
						// collected <mail> fragments can be placed between header and footer.
						sH = doc.OuterXml.Substring(0, doc.OuterXml.LastIndexOf("<mails")) + "<mails>";
						sF = @"</mails></ActionData></StartParameters>";

						// Only one mail element is built per call.
						XmlElement mail;
						mail = doc.CreateElement("mail");
						sendmails.AppendChild(mail);

						XmlElement showDialog = doc.CreateElement("ShowEditMask");
						// The value is the inverse of OhneDialog.
						showDialog.InnerText = OhneDialog ? "False":"True";
						mail.AppendChild(showDialog);

						XmlElement to;
						to = doc.CreateElement("TO");
						mail.AppendChild(to);
						// Each non-blank address becomes its own Recipient element under TO.
						if (!string.IsNullOrWhiteSpace(Adresse))
						{
							XmlElement recipient = doc.CreateElement("Recipient");
							recipient.InnerText = Adresse;
							to.AppendChild(recipient);
						}
						if (!string.IsNullOrWhiteSpace(Adresse1))
						{
							XmlElement recipient = doc.CreateElement("Recipient");
							recipient.InnerText = Adresse1;
							to.AppendChild(recipient);
						}

						// Subject, HtmlBody and the attachment names are written as named
						// elements.
						XmlElement element = doc.CreateElement("Subject");
						element.InnerText = Betreff;
						mail.AppendChild(element);

						// Present only for non-blank text. It is stored as ISO-8859-1 bytes in
						// Base64, and characters outside that set are replaced by '?'.
						if (!string.IsNullOrWhiteSpace(TextEmail))
						{
							dby = Encoding.GetEncoding("ISO-8859-1").GetBytes(TextEmail);
							XmlElement body = doc.CreateElement("Body");
							body.InnerText = Convert.ToBase64String(dby);
							mail.AppendChild(body);
						}

						var htmlbody = string.Empty;
						if (!string.IsNullOrWhiteSpace(TextHtml))
						{
							dby = Encoding.GetEncoding("ISO-8859-1").GetBytes(TextHtml);
							htmlbody = Convert.ToBase64String(dby);
						}

						// Always written, and left empty when TextHtml is blank.
						element = doc.CreateElement("HtmlBody");
						element.InnerText = htmlbody;
						mail.AppendChild(element);

						XmlElement attachments;
						attachments = doc.CreateElement("Attachments");
						mail.AppendChild(attachments);
						// An Attachment entry is added for each non-blank path, but it holds only
						// the name without its extension, never the path. For example,
						// DateiNameEmail "C:\a\beispiel.pdf" gives "beispiel".
						if (!string.IsNullOrWhiteSpace(DateiEmail))
						{
							XmlElement attachment = doc.CreateElement("Attachment");
							attachments.AppendChild(attachment);

							element = doc.CreateElement("AttachmentName");
							element.InnerText = !string.IsNullOrWhiteSpace(DateiNameEmail) ? Path.GetFileNameWithoutExtension(DateiNameEmail) : "";
							attachment.AppendChild(element);

						}

						if (!string.IsNullOrWhiteSpace(DateiEmail2))
						{
							XmlElement attachment = doc.CreateElement("Attachment");
							attachments.AppendChild(attachment);

							element = doc.CreateElement("AttachmentName");
							element.InnerText = !string.IsNullOrWhiteSpace(DateiNameEmail2) ? Path.GetFileNameWithoutExtension(DateiNameEmail2) : "";
							attachment.AppendChild(element);
						}

						if (!string.IsNullOrWhiteSpace(DateiEmail3))
						{
							XmlElement attachment = doc.CreateElement("Attachment");
							attachments.AppendChild(attachment);

							element = doc.CreateElement("AttachmentName");
							element.InnerText = !string.IsNullOrWhiteSpace(DateiNameEmail3) ? Path.GetFileNameWithoutExtension(DateiNameEmail3) : "";
							attachment.AppendChild(element);

						}

						// InnerXml holds the children of mail without the mail tags themselves,
						// and this becomes the collected fragment.
						sQ = mail.InnerXml;

						sText = doc.OuterXml;
					}
					else
					{
						// Without senden, ActionData carries the address number, the contact
						// number, the customer number and the contact's e-mail as FROM.
						XmlElement action = doc.CreateElement("CRMAction");
						action.InnerText = "sendmails";
						start.AppendChild(action);

						XmlElement actiondata;
						actiondata = doc.CreateElement("ActionData");
						start.AppendChild(actiondata);

						// Suche Email: 

						System.Data.DataTable dt = new System.Data.DataTable();
						string email = string.Empty;
						try
						{
							// Loads the assembly pelveRel, invokes its non-public static
							// bSuchToDataTable by reflection, then calls fGetDataTable on the
							// object it returns. Any failure, including a missing assembly or
							// method, is stored in ErrorMessage and FROM stays empty.
							var assembly = System.Reflection.Assembly.Load("pelveRel");
							var type = assembly.GetType("pelveRel.DDRFreeSelect");
							if (type != null)
							{
								var method = type.GetMethod("bSuchToDataTable",
									System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
								// adNummer is matched against panummer and paNummer against
								// palfdnr, both formatted as integers.
								string query = string.Format("SELECT paemail FROM adresspa WITH(NOLOCK) WHERE panummer = {0} and palfdnr = {1}", adNummer, paNummer);
								var paramethertype = method.Invoke(type, new object[] { query, "", null });
								method = paramethertype.GetType().GetMethod("fGetDataTable");
								dt = (System.Data.DataTable)method.Invoke(paramethertype, null);

								if (dt != null && dt.Rows.Count > 0)
								{
									// Only the first row's paemail is used.
									email = dt.Rows[0].Field<string>("paemail");
								}
							}

						}
						catch (System.Exception E)
						{
							this.ErrorMessage = E.Message;
						}

						XmlElement element = doc.CreateElement("adnummer");
						element.InnerText = adNummer.ToString();
						actiondata.AppendChild(element);

						element = doc.CreateElement("panummer");
						element.InnerText = paNummer.ToString();
						actiondata.AppendChild(element);

						XmlElement kundennummer = doc.CreateElement("KdNr");
						kundennummer.InnerText = kdNummer.ToString();
						actiondata.AppendChild(kundennummer);

						element = doc.CreateElement("FROM");
						element.InnerText = email;
						actiondata.AppendChild(element);

						sText = doc.OuterXml;
					}

					// With senden the XML is only remembered: head and foot are replaced by this
					// call's values and the fragment is appended. Two calls therefore leave Pos
					// holding both fragments in call order.
					if (senden)
					{
						// nur Daten merken
						_crmEmailsSammelnKopf = sH;
						_crmEmailsSammelnFuss = sF;
						_crmEmailsSammelnPos += sQ;
					}
					else
					{
						// auslagern
						var tmpFilename = zaldeTra.Services.FileService.GetTmpFilename("", "");
						// Without senden, the XML is written to a temporary file and the CRM
						// executable is started with that file's path.
						StrToFile(sText, tmpFilename);

						//MentionCRM E-Mail senden
						int i = 0;
						// A one-shot two-second timer sets i on a thread-pool thread while this
						// thread loops until i changes, which delays the start by about two
						// seconds.
						System.Timers.Timer zeit = new System.Timers.Timer
						{
							Interval = 2000,
							AutoReset = false
						};

						zeit.Elapsed += (s, args) => { i = 1; };
						zeit.Start();
						while (i == 0) { };



						ProcessStartInfo psi2 = new ProcessStartInfo()
						{
							Arguments = tmpFilename,
							WindowStyle = ProcessWindowStyle.Minimized
						};
						// The executable is checked again just before starting, and the call does
						// not wait for the process to finish.
						if (File.Exists(_wscrmmailexe))
						{
							psi2.FileName = _wscrmmailexe;
							Process.Start(psi2);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes any existing file, then writes the content with StreamWriter's default encoding,
		/// UTF-8 without a byte order mark, which matches the declaration in the CRM XML.
		/// </summary>
		private static void StrToFile(string content, string fileName)
		{
			if (File.Exists(fileName)) File.Delete(fileName);
			var responseHeaderStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.ReadWrite);
			var streamWriter = new StreamWriter(responseHeaderStream);
			streamWriter.Write(content);
			streamWriter.Flush();
			streamWriter.Close();
			responseHeaderStream.Close();
		}
		#endregion
	}
}
