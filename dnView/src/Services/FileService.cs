/*
 * Builds upper-case temp file names, writes text into a configured temp folder and deletes those
 * files later. A name from GetTmpFilename can be passed to SaveIntoTmpPath, which adds each path
 * it writes to a static list. DeleteTmpFiles deletes the files in that list and keeps the entries
 * it could not delete.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using zaldeTra;
using zaldeTra.Services;
using solvaFen.Enums;
using VFPToolkit;

namespace dnView.Services
{
    public class FileService
    {
        /// <summary>
        /// Shared by every caller in the process: SaveIntoTmpPath adds to it and DeleteTmpFiles
        /// removes from it.
        /// </summary>
        private static readonly List<string> tmpFiles = new List<string>();

        /// <summary>
        /// Gets a TMP file name based on parameters
        /// </summary>
        public static string GetTmpFilename(string extension = "", string suffix = "")
        {
            var tmpFileName = ValueService.GetRandomAlphabetString(8, false);
            if (!string.IsNullOrWhiteSpace(suffix))
            {
                tmpFileName += '_' + suffix;
            }
            else
            {
                // With no suffix, the name of the type holding the calling method is used, so a
                // caller in OrderViewModel adds "_ORDER"; upper-casing first lets "VIEWMODEL"
                // match whatever the original casing.
                var callingViewModel = new StackTrace()?.GetFrame(1)?.GetMethod()?.ReflectedType?.Name;
                if (callingViewModel is not null)
                    tmpFileName += '_' + callingViewModel.ToUpper().Replace("VIEWMODEL", string.Empty);
                else
                    tmpFileName += '_';
            }

            // Final shape is 8 random letters, "_" plus suffix or caller tag, "_" plus 10 random
            // letters and "." plus extension, all upper-cased, so extension "csv" ends as ".CSV".
            tmpFileName += '_' + ValueService.GetRandomAlphabetString(10, true);
            if (string.IsNullOrWhiteSpace(extension))
                extension = "TMP";

            tmpFileName += "." + extension;
            tmpFileName = tmpFileName.ToUpper();
            return tmpFileName;
        }

        /// <summary>
        /// Saves a file into the TMP folder of the system
        /// </summary>
        /// <param name="content">The content of the file</param>
        /// <param name="open">If file should be opened after writing</param>
        public static string SaveIntoTmpPath(string file, string content, bool open = false)
        {
            var tmpPath = ExeStart.DDdspath.TmpFiles.ToUpper();
            // A configured value wrapped in percent signs, such as "%MYTMP%", is read as the name
            // of a user-level environment variable.
            if (tmpPath.Length > 0 && tmpPath.First() == '%' && tmpPath.Last() == '%')
                tmpPath = Environment.GetEnvironmentVariable(tmpPath.Replace("%", string.Empty),
                    EnvironmentVariableTarget.User);

            // An empty or unset folder falls back to the system temp path; otherwise a trailing
            // backslash is ensured before the file name is appended.
            if (string.IsNullOrWhiteSpace(tmpPath))
                tmpPath = Path.GetTempPath();
            else if (!tmpPath.EndsWith("\\")) tmpPath += '\\';

            tmpPath = tmpPath + file;
            try
            {
                Strings.StrToFile(content, tmpPath);
                // The path is recorded only after the write succeeds, but if opening then fails
                // the file stays recorded while null is returned.
                tmpFiles.Add(tmpPath);
                if (open) Process.Start(tmpPath);
            }
            catch (Exception x)
            {
                DialogService.Show(WindowService.CurrentActivatedWindow,
                    "Fehler beim erstellen der Temporären Datei:" + Environment.NewLine + x.Message,
                    DialogTypeCode.Error);
                tmpPath = null;
                Logger<FileService>.Error(x);
            }

            return tmpPath;
        }

        public static void DeleteTmpFiles()
        {
            if (tmpFiles.Count > 0)
                for (var i = tmpFiles.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        File.Delete(tmpFiles[i]);
                        tmpFiles.RemoveAt(i);
                    }
                    catch (Exception)
                    {
                    }
                }
        }
    }
}
