/*
 * Prints documents by writing an XML parameter file, passing it to the external dsbeldr.exe and
 * waiting for that program to exit. BelegeDrucken first checks the user name, the program
 * directory and the executable. It then builds a dsbeldr root element with user, password and
 * mandantenNr, plus one beleg element per BelegDruckInfo from ParseBelegDruckInfoToXElement. The
 * XML goes to a temporary file through FileService, that path is the only argument given to
 * CallDsBelDr, and the file is deleted afterwards. The element name constants fix the layout of
 * the generated file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;

namespace zaldeTra.Services
{
    public static class DruckService
    {
        private const string DsBelDrExeName = "dsbeldr.exe";
        private const string StartElementName = "dsbeldr";
        private const string BenutzerElementName = "benutzer";
        private const string KennwortElementName = "kennwort";
        private const string MandantenNrElementName = "bsmankey";

        private const string BelegElementName = "beleg";
        private const string BelegTypElementName = "bsbeltyp";
        private const string BelegNrElementName = "bsbelnr";
        private const string BelegIdElementName = "bsbelid";
        private const string DateinameElementName = "dateiname";

        public static void BelegeDrucken(string benutzer, string kennwort, int mandantenNr, string dsbeldrDir, IEnumerable<BelegDruckInfo> belegInfo)
        {
            if (string.IsNullOrWhiteSpace(benutzer)) throw GetMissingUserException();
            // An empty path and a path that does not exist both raise the same
            // DirectoryNotFoundException.
            if (string.IsNullOrWhiteSpace(dsbeldrDir) || !Directory.Exists(dsbeldrDir)) throw GetMissingDirectoryException(dsbeldrDir);

            var dsbeldrExeFile = Path.Combine(dsbeldrDir, DsBelDrExeName);
            if (!File.Exists(dsbeldrExeFile)) throw GetMissingDsbeldrExeException(dsbeldrDir);

            var xElement = new XElement(StartElementName);
            xElement.Add(new XElement(BenutzerElementName, benutzer));
            // The password goes through Cryptography.DsEncryptToString before it is written;
            // unlike the user name, an empty password is not rejected here.
            xElement.Add(new XElement(KennwortElementName, Cryptography.DsEncryptToString(kennwort, "", true)));
            xElement.Add(new XElement(MandantenNrElementName, mandantenNr));

            // An empty belegInfo still produces a file with only the header elements; a null
            // belegInfo throws when the foreach enumerates it.
            foreach (var belegDruckInfo in belegInfo)
            {
                xElement.Add(ParseBelegDruckInfoToXElement(belegDruckInfo));
            }

            // GetTmpFilename supplies a random name, the file is written to the user's TMP
            // directory, and SaveIntoTmpPath also records the path in FileService's list of
            // temporary files.
            var saveIntoTmpPath = FileService.SaveIntoTmpPath(FileService.GetTmpFilename(".xml"), xElement.ToString(), "%TMP%", false, true);
            CallDsBelDr(dsbeldrExeFile, saveIntoTmpPath.NewFilePath);
            // Runs only after WaitForExit returns, so the process has exited before the file is
            // removed; an exception from the process call skips this cleanup.
            if (File.Exists(saveIntoTmpPath.NewFilePath)) File.Delete(saveIntoTmpPath.NewFilePath);
        }

        private static ArgumentNullException GetMissingUserException()
        {
            return new ArgumentNullException("Benutzername wurde nicht uebergeben");
        }

        private static DirectoryNotFoundException GetMissingDirectoryException(string dir)
        {
            return new DirectoryNotFoundException("Pfad ist Leer oder existiert nicht! :'" + dir +"'");
        }

        private static FileNotFoundException GetMissingDsbeldrExeException(string dir)
        {
            return new FileNotFoundException($"{DsBelDrExeName} konnte in '{dir}' nicht gefunden werden");
        }
        
        private static XElement ParseBelegDruckInfoToXElement(BelegDruckInfo belegDruckInfo)
        {
            return new XElement(BelegElementName,
                new XElement(BelegTypElementName, belegDruckInfo.BelegTyp),
                new XElement(BelegNrElementName, belegDruckInfo.BelegNr),
                new XElement(BelegIdElementName, belegDruckInfo.BelegID),
                new XElement(DateinameElementName, belegDruckInfo.OutputFile));
        }

        private static void CallDsBelDr(string exeFile, string parameterFile)
        {
            // The working directory is the exe path with the file name removed, e.g.
            // C:\prog\dsbeldr.exe becomes C:\prog\; the path built in BelegeDrucken contains the
            // name exactly as the constant spells it, so the case-sensitive Replace matches.
            var pInfo = new ProcessStartInfo(exeFile, parameterFile) { CreateNoWindow = true, WorkingDirectory = exeFile.Replace(DsBelDrExeName, string.Empty) };
            // Blocks the calling thread until dsbeldr.exe exits.
            Process.Start(pInfo).WaitForExit();
        }

        /// <summary>
        /// define Belegdruck informations
        /// </summary>
        public class BelegDruckInfo
        {
            public BelegDruckInfo()
            {
            }

            public BelegDruckInfo(string belegTyp, int belegNr, int belegID, string outputFile)
            {
                BelegTyp = belegTyp;
                BelegNr = belegNr;
                BelegID = belegID;
                OutputFile = outputFile;
            }

            /// <summary>
            /// RE, LS, AN, ML.
            /// </summary>
            public string BelegTyp { get; set; }

            /// <summary>
            /// hard-codet Belegnummer aus der Datenbank
            /// </summary>
            public int BelegNr { get; set; }

            /// <summary>
            /// Belegdruck Preview WindowID
            /// </summary>
            public int BelegID { get; set; }

            /// <summary>
            /// dsbeldr.exe direkt return in diesen Pfad, dieser muss aufrufende Anwendung aufrufbar sein
            /// </summary>
            public string OutputFile { get; set; }
        }
    }
}
