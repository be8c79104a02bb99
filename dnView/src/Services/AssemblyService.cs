/*
 * Lists the assemblies reachable from the executing assembly and formats their name, version and
 * build date for display. GetAllExistingAssemblies walks the reference graph.
 * GetAssembliesInformationStringList turns assemblies into text lines using GetAssemblyBuildDate,
 * which reads a timestamp from the file header. GetAssembliesInfoString joins a company block with
 * an optional, sorted third-party block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace dnView.Services
{
    public static class AssemblyService
    {
        #region Fields
        /// <summary>
        /// Simple names matched exactly against GetName().Name when third-party assemblies are
        /// requested.
        /// </summary>
        public static readonly string[] ThirdPartyAssemblyNames = new string[] 
        {
            "log4net","WPFFolderBrowser", "MailKit", "DocumentFormat.OpenXml", "LiveCharts", "LiveCharts.Wpf", "MimeKit", "Newtonsoft.Json"
        };
        #endregion Fields

        #region Methods
        /// <summary>
        /// Lazy: each line is built as it is enumerated, and dynamic assemblies are skipped. A line
        /// reads "Name Version", with the short build date in parentheses only when
        /// GetAssemblyBuildDate returned a date not before the Unix epoch; its default value leaves
        /// the date off.
        /// </summary>
        public static IEnumerable<string> GetAssembliesInformationStringList(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies)
            {
                if (!assembly.IsDynamic)
                {
                    var asmName = assembly.GetName();
                    var asmInfo = $"{asmName.Name} {asmName.Version?.ToString()}";
                    var asmBuildDate = assembly.GetAssemblyBuildDate();

                    if (asmBuildDate >= new DateTime(1970, 1, 1))
                    {
                        asmInfo += $" ({asmBuildDate.ToShortDateString()})";
                    }
                    yield return asmInfo;
                }
            }
        }
        /// <summary>
        /// Reads the first 2048 bytes of the assembly file. The 32-bit value at byte 60 is taken as
        /// an offset, and the 32-bit value 8 bytes past that offset is read as seconds since the
        /// Unix epoch. Only the whole-hour part of the local time zone offset is added, and a
        /// result not after the epoch becomes default(DateTime).
        /// </summary>
        public static DateTime GetAssemblyBuildDate(this Assembly assembly)
        {
            var filePath = assembly.Location;
            var headerBuffer = new byte[2048];

            Stream fileStream = null;
            try
            {
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                fileStream.Read(headerBuffer, 0, 2048);
            }
            finally
            {
                // The finally block closes the file even if reading throws.
                fileStream?.Close();
            }

            var offset = BitConverter.ToInt32(headerBuffer, 60);
            var linkerTimestamp = BitConverter.ToInt32(headerBuffer, offset + 8);
            var res = new DateTime(1970, 1, 1, 0, 0, 0);

            res = res.AddSeconds(linkerTimestamp).AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(res).Hours);
            return res > new DateTime(1970, 1, 1, 0, 0, 0) ? res : default;
        }
        /// <summary>
        /// Case-insensitive substring match on the full name, so "core" matches any assembly whose
        /// full name contains it. Each call walks the whole reference graph again.
        /// </summary>
        public static Boolean AssemblyExist(String name) => GetAllExistingAssemblies().Any(x => x.FullName.ToLower().Contains(name.ToLower()));
        /// <summary>
        /// Walks the graph depth-first using a stack. Each reference is loaded once, tracked by its
        /// full name, and references that fail to load are skipped silently. Because this is an
        /// iterator, the walk runs again on every enumeration.
        /// </summary>
        public static IEnumerable<Assembly> GetAllExistingAssemblies()
        {
            var alreadyProcessed = new List<String>();
            var asmList = new Stack<Assembly>();
            asmList.Push(Assembly.GetExecutingAssembly());

            do
            {
                var asm = asmList.Pop();
                yield return asm;
                if (asm != null)
                    foreach (var reference in asm.GetReferencedAssemblies())
                        try
                        {
                            if (!alreadyProcessed.Contains(reference?.FullName))
                            {
                                asmList.Push(Assembly.Load(reference));
                                alreadyProcessed.Add(reference.FullName);
                            }
                        }
                        catch (Exception) 
                        { 
                        }

            } while (asmList.Count > 0);
        }
        public static String GetAssembliesInfoString(Boolean includeThirdParty = false)
        {
            var infoBuilder = new StringBuilder();
            var assemblies = GetAllExistingAssemblies();

            // The company block keeps the order in which assemblies were found; only the
            // third-party block is sorted by name.
            var firmAssemblies = GetAssembliesInformationStringList(assemblies.Where(x => FileVersionInfo.GetVersionInfo(x.Location).CompanyName == Config.MentionCompanyName));
            firmAssemblies.ToList().ForEach(item => infoBuilder.AppendLine(item));

            if (includeThirdParty)
            {
                infoBuilder.AppendLine();
                var thirdPartyAssemblies = GetAssembliesInformationStringList(assemblies
                    .Where(assembly => ThirdPartyAssemblyNames.Contains(assembly.GetName().Name))
                    .OrderBy(x => x.GetName().Name));
                thirdPartyAssemblies.ToList().ForEach(item => infoBuilder.AppendLine(item));
            }

            // Trims any trailing carriage return or line feed characters, so the text does not end
            // with an empty line.
            return infoBuilder.ToString().TrimEnd(Environment.NewLine.ToCharArray());
        }
        #endregion Methods
    }
}
