/*
 * Static file helpers: temporary file names, writing text into a temporary folder, reading
 * external data files into a DataTable, combining paths, and opening or printing files through the
 * shell. GetTmpFilename and SaveIntoTmpPath work together. The first makes a random upper-case
 * name; the second writes the content through SaveStringToFile and adds the path to the static
 * tmpFiles list, which DeleteCreatedTmpFiles later works through. Write helpers report failures
 * through FileReturnInfo unless throwOnError is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace zaldeTra.Services
{
    public static class FileService
    {
        /// <summary>
        /// Holds the paths SaveIntoTmpPath wrote to when the write call did not throw; each entry
        /// stays until DeleteCreatedTmpFiles deletes its file.
        /// </summary>
        private static readonly List<string> tmpFiles = new List<string>();

        // Public Constants
        public const string FoxProDefaultTmpPath = "tmpfiles";

        /// <summary>
        /// Computed on each access: a fixed subfolder under the user's local application data
        /// folder, ending in a backslash so "Temp\\" can be combined onto it.
        /// </summary>
        public static string MentionPath
        {
            get
            {
                string appPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                appPath = Path.Combine(appPath, "Northwind Labs\\dnmain\\");
                return appPath;
            }
        }

        public static string GetTmpFilename(string extension = "", string suffix = "")
        {
            string tmpFileName = ValueService.GetRandomAlphabetString(8);
            // The middle part is the suffix if one is given. Otherwise it is the name of the type
            // whose method called this one (stack frame 1), upper-cased with VIEWMODEL removed,
            // e.g. OrderViewModel gives ORDER.
            if (!string.IsNullOrWhiteSpace(suffix))
            {
                tmpFileName += "_" + suffix;
            }
            else
            {
                //call class From which the method is called
                string classFullName = new StackTrace().GetFrame(1)?.GetMethod()?.ReflectedType?.Name;
                if (classFullName != null)
                {
                    tmpFileName += "_" + classFullName.ToUpper().Replace("VIEWMODEL", string.Empty);
                }
                else
                {
                    tmpFileName += "_";
                }
            }
            tmpFileName = tmpFileName + "_" + ValueService.GetRandomAlphabetString(10, true);
            if (string.IsNullOrWhiteSpace(extension))
            {
                extension = "TMP";
            }
            tmpFileName = tmpFileName + (extension.StartsWith(".") ? extension : "." + extension);
            // Example: called from DruckService with ".xml", the result looks like
            // QWERTZUI_DRUCKSERVICE_X7K2M9QP4Z.XML, made of 8 letters, the caller, 10 letters or
            // digits and the extension, all upper-cased.
            return tmpFileName.ToUpper();
        }

        public static FileReturnInfo SaveIntoTmpPath(string fileName, string content = null, string tmpPath = "%TMP%", bool open = false, bool throwOnError = false)
        {
            // A value wrapped in percent signs is read as a user-level environment variable, so
            // the default %TMP% becomes the user's TMP setting; a variable that is not set yields
            // null and falls through to the next check.
            if (tmpPath?.FirstOrDefault() == '%' && tmpPath?.LastOrDefault() == '%')
            {
                tmpPath = Environment.GetEnvironmentVariable(tmpPath.ToUpper().Replace("%", string.Empty), EnvironmentVariableTarget.User);
            }

            // Empty paths and the literal tmpfiles, in any case, map to the Temp subfolder of
            // MentionPath.
            if (string.IsNullOrWhiteSpace(tmpPath) || tmpPath?.ToLower() == FoxProDefaultTmpPath)
            {
                tmpPath = Path.Combine(MentionPath, "Temp\\");
            }

            var newFileName = Path.Combine(tmpPath, fileName);

            FileReturnInfo result;
            try
            {
                if (!Directory.Exists(tmpPath))
                {
                    Directory.CreateDirectory(tmpPath);
                }

                // The inner write uses deleteExistingFile true, replacing a file of the same name,
                // and does not throw, so its write errors come back in result rather than reaching
                // the catch below.
                result = SaveStringToFile(content, newFileName, false, true);
                tmpFiles.Add(newFileName);
                if (open)
                {
                    Process.Start(newFileName);
                }
            }
            catch (Exception e)
            {
                if (throwOnError) throw;
                result = new FileReturnInfo
                {
                    FileException = e,
                    ErrorMessage = "Fehler beim erstellen der Temporären Datei:" + Environment.NewLine + e.Message
                };
                
            }
            return result;
        }

        public static void DeleteCreatedTmpFiles()
        {
            if (tmpFiles.Count <= 0)
            {
                return;
            }

            // Walks backwards so RemoveAt does not shift indices still to be visited; a file that
            // cannot be deleted stays in the list for a later call.
            for (var i = tmpFiles.Count - 1; i >= 0; i--)
            {
                try
                {
                    File.Delete(tmpFiles[i]);
                    tmpFiles.RemoveAt(i);
                }
                catch
                {
                    // ignored
                }
            }
        }

        //send a string value to save into a file
        public static FileReturnInfo SaveStringToFile(string content, string filename, bool throwOnError = false, bool deleteExistingFile = false)
        {
            var result = new FileReturnInfo();
            try
            {
                // An existing file is either deleted first or turns the result into an error
                // without writing, depending on deleteExistingFile.
                if (File.Exists(filename))
                {
                    if (deleteExistingFile)
                    {
                        File.Delete(filename);
                    }
                    else
                    {
                        result.ErrorMessage = "Datei " + filename + " existiert bereits!";
                    }
                }
                
                if (!result.HasError)
                {
                    using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (StreamWriter writer = new StreamWriter(fs))
                        {
                            writer.Write(content);
                            writer.Flush();
                            writer.Close();
                        }
                        fs.Close();
                    }

                    result.NewFilePath = filename;
                }
            }
            catch (Exception e)
            {
                if (throwOnError) throw;
                result = new FileReturnInfo
                {
                    FileException = e,
                    ErrorMessage = "Fehler beim erstellen der Datei:" + Environment.NewLine + e.Message
                };
            }

            return result;
        }

        public static DataTable GetTableFromExternData(string filePath)
        {
            // The extension match is case-sensitive, so data.XML is NOTSUPPORTED and returns null;
            // .txt files are parsed with comma and .csv with semicolon as separator.
            switch (ValidateFileExtension(filePath))
            {
                case FileFormat.XML:
                    return XmlService.GetDataTableFromXmlFile(filePath);
                case FileFormat.TXT:
                    return CSVService.GetDataTableFromCSVFile(filePath, ',');
                case FileFormat.CSV:
                    return CSVService.GetDataTableFromCSVFile(filePath, ';');
                case FileFormat.EXCEL:
                    return ExcelService.GetDataTableFromExcelFile(filePath, "");
                case FileFormat.NOTSUPPORTED:
                    return null;
                default:
                    throw new NotImplementedException();
            }
        }

        private static FileFormat ValidateFileExtension(string filePath)
        {
            var extension = Path.GetExtension(filePath);
            switch (extension)
            {
                case ".xml":
                    return FileFormat.XML;
                case ".txt":
                    return FileFormat.TXT;
                case ".csv":
                    return FileFormat.CSV;
                case ".xlsx":
                    return FileFormat.EXCEL;
                default:
                    return FileFormat.NOTSUPPORTED;
            }
        }

        public static List<string> GetExternDataList(DataTable dataTableFromExternData)
        {
            // Returns the first column of every row as text; an empty table gives an empty list
            // and a null table throws.
            return dataTableFromExternData.Rows.Count > 0 ? dataTableFromExternData.AsEnumerable().Select(x => x[0].ToString()).ToList() : new List<string>();
        }
        
        public static string CheckAndCombinePath(string filePath, string fileName)
        {
            // A null path counts as empty, and the file name is cut to its last segment, so
            // ("C:\out", "sub\a.txt") gives C:\out\a.txt; a null fileName throws.
            filePath = filePath?.Trim() ?? string.Empty;
            fileName = new FileInfo(fileName.Trim()).Name;

            if (filePath.Length == 0)
            {
                return fileName;
            }
            if (filePath.Last() == Path.DirectorySeparatorChar)
            {
                return filePath + fileName;
            }
            return Path.Combine(filePath, fileName);
        }

        /// <summary>
        /// FileChecks & Open 
        /// </summary>
        /// <param name="adresse"></param>
        /// <param name="print"></param>
        /// <param name="paramListe">string's separated by comma zb. Zu druckende Seite 1,2...</param>
        /// <param name="verzeichnis"></param>
        /// <returns></returns>
        public static string AdresseOpen(string adresse, bool print = false, string paramListe = "", string verzeichnis = "")
        {
            var messgage = string.Empty;
            if (!string.IsNullOrWhiteSpace(adresse))
            {
                var runArgunment = string.Empty;
                // paramListe with an extension is one quoted file argument, and a comma list
                // becomes space-separated arguments, e.g. "1,2" gives "1 2"; anything else passes
                // no arguments.
                if (Path.HasExtension(paramListe))
                {
                    runArgunment = $"\"{paramListe}\"";
                }
                else if (paramListe.Contains(","))
                {
                    runArgunment = string.Join(" ", paramListe.Trim().Split(','));
                }
                var info = new ProcessStartInfo
                {
                    Arguments = runArgunment,
                    Verb = print ? "print" : "open",
                    WindowStyle = ProcessWindowStyle.Normal,
                    FileName = adresse
                };

                if (string.IsNullOrWhiteSpace(verzeichnis))
                {
                    verzeichnis = Environment.GetEnvironmentVariable("TMP", EnvironmentVariableTarget.User);
                }
                info.WorkingDirectory = verzeichnis;
                // A failure to start is not thrown but returned as the message, so an empty return
                // means success or an empty adresse.
                try
                {
                    Process.Start(info);
                }
                catch (Exception e)
                {
                    messgage = e.Message;
                }
            }

            return messgage;
        }

        public class FileReturnInfo
        {
            /// <summary>
            /// An error is either an exception or a non-blank message, so SaveStringToFile can flag
            /// an existing file without an exception.
            /// </summary>
            public bool HasError => FileException != null || !string.IsNullOrWhiteSpace(ErrorMessage);

            public Exception FileException { get; set; }

            public string ErrorMessage { get; set; }

            public string NewFilePath { get; set; }
        }

        private enum FileFormat
        {
            NOTSUPPORTED = 0,
            XML = 1,
            EXCEL = 2,
            CSV = 3,
            TXT = 4,
        }
    }
}
