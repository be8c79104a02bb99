/*
 * Writes IMAP messages into a zip archive as text entries. Each id is expanded into a fully
 * populated MailWrapper. Its public properties are read by reflection into a name/value
 * dictionary. The dictionary is then rendered as lines of "Name"="Value", leaving out a fixed set
 * of structural and body properties. The first message creates the archive when the ".zip" file is
 * absent, and each later message is appended to it through the shared zip archiver.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using zaldeTra.MailUtilities.Imap.Services;
using zaldeTra.MailUtilities.Imap.Wrappers;
using System;
using MimeKit;
using zaldeTra.MailUtilities.Imap.Enums;

namespace zaldeTra.MailUtilities.Imap.Services 
{
	public static class ImapArchiveService
	{
		/// <summary>
		/// One static archiver instance does all the zip writing for every call.
		/// </summary>
		private static readonly IArchiver zipArchiver = new ZipArchiver();

		/// <summary>
		/// Each id becomes its own one-element list, so creation or appending happens once per
		/// message. With three ids and no existing file, the first creates the archive and the
		/// other two are appended.
		/// </summary>
		public static void CreateArchiveById(List<UniqueIdWrapper> wrappedUniqueId, ArchiveEntryFormat archiveEntryFormat, string archiveOutputPath, string archiveName)
		{
			// Has no extension; the existence check and the append target both add ".zip".
			string filePath = Path.Combine(archiveOutputPath, archiveName);
			foreach (var id in wrappedUniqueId)
			{
				var mail = new List<MailWrapper>
				{
					ImapPropertySetService.SetAllProperties(id)
				};
				// The check is repeated on each pass, so once the first message has created the
				// file, the following ones take the append branch.
				if (!ArchiveAlreadyExsists(filePath))
				{
					CreateArchive(mail, archiveEntryFormat, archiveOutputPath, archiveName);
				}
				else
				{
					// Appended entries are always written with ArchiveEntryFormat.KeyValuePair;
					// the caller's format only applies to the call that creates the archive.
					AddEntrysToArchive(mail, filePath + ".zip");
				}
			}
		}

		private static bool ArchiveAlreadyExsists(string archivePath)
		{
			return File.Exists(archivePath + ".zip");
		}

		private static void AddEntrysToArchive(List<MailWrapper> wrappedMails, string archivePath)
		{
			// The list holds exactly one wrapper, so the sequence yields one string and
			// FirstOrDefault takes it.
			var content = CreateContent(wrappedMails).FirstOrDefault();
			zipArchiver.AddEntrysToZipArchive(content, ArchiveEntryFormat.KeyValuePair, archivePath);
		}

		public static void CreateArchive(List<MailWrapper> wrappedMail, ArchiveEntryFormat archiveEntryFormat, string archiveOutputPath, string archiveName)
		{
			var content = CreateContent(wrappedMail).AsEnumerable();
			zipArchiver.CreateArchive(content, archiveEntryFormat, archiveOutputPath, archiveName);
		}

		/// <summary>
		/// Both Select steps are deferred, so reflection and string building run only when the
		/// archiver enumerates the result, once per wrapper.
		/// </summary>
		private static IEnumerable<string> CreateContent(List<MailWrapper> wrappedMail)
		{
			IEnumerable<IDictionary<string, string>> parsedToDictIntoEnum = wrappedMail
				.Select(mail => ObjectToDictionaryConverter(mail));

			var mailPropertyCollection = parsedToDictIntoEnum
				.Select(keyValuePair => ConvertDictionaryToString(keyValuePair));

			

			return mailPropertyCollection;
		}

		/// <summary>
		/// Reads every public instance property of the runtime type. A null value is stored as an
		/// empty string and any other value as its ToString(); for example, an unset Subject
		/// becomes "".
		/// </summary>
		private static IDictionary<string, string> ObjectToDictionaryConverter(object objectToConvert)
		{
			ValidateObjectNotNull(objectToConvert);

			var properties = objectToConvert.GetType();
			var props = properties.GetProperties();

			var dict = new Dictionary<string, string>();

			foreach (var prop in props)
			{
				if (prop.GetValue(objectToConvert, null) == null)
				{
					dict.Add(prop.Name, string.Empty);
					continue;
				}

				dict.Add(prop.Name, prop.GetValue(objectToConvert, null).ToString());
			}

			return dict;
		}

		private static void ValidateObjectNotNull(object objectToConvert)
		{
			if (objectToConvert == null)
			{
				throw new ArgumentNullException("Das zu konvertierende Objekt darf nicht NULL sein.");
			}
		}

		/// <summary>
		/// Produces one line per kept entry, in the dictionary's order; Subject "Hi" becomes the
		/// line "Subject"="Hi".
		/// </summary>
		private static string ConvertDictionaryToString(IDictionary<string, string> dictionaryToConvert)
		{
			var propertyString = new StringBuilder();

			// Keys left out of the text: the id and folder, the delete flag, the headers, and
			// every body or attachment property except TextBody.
			string[] quitArrayList = { 
				"WrappedUniqueId", 
				"FolderName", 
				"CanDelete",
				"Headers",
				"HtmlBody",
				"Body",
				"BodyParts",
				"Attachments"
			};

			foreach (var keyValuePair in dictionaryToConvert)
			{
				if (!quitArrayList.Contains(keyValuePair.Key))
				{
					propertyString.AppendLine("\"" + keyValuePair.Key + "\"" + "=" + "\"" + keyValuePair.Value + "\"");
				}
			}

			return propertyString.ToString();
		}
	}
}
