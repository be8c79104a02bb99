using System;
using System.IO;
using ExeStart;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The example settings (example/settings.xml): the server is this machine, where the SQL Server
    /// stand-in answers. The workstation, the Azure switch and the passwords can be given other values.
    /// </summary>
    internal static class Settings
    {
        internal const string ServerDb = "Server=127.0.0.1; Database=mention;";

        internal static void Init(string workStation = "WS01", string azure = "0", string kennwort = "beispiel")
        {
            var settings = Beispiel()
                .Replace("<_dspath._dWorkStation>WS01<", $"<_dspath._dWorkStation>{workStation}<")
                .Replace("<_dspath.DSP_AZURE>0<", $"<_dspath.DSP_AZURE>{azure}<")
                .Replace("<_dspath._Kennwort>beispiel<", $"<_dspath._Kennwort>{kennwort}<")
                .Replace("<_dspath._SA_KENNWORT>beispiel<", $"<_dspath._SA_KENNWORT>{kennwort}<");
            AppGlob.Instance.VfpDotNetXmlInit(settings);
        }

        /// <summary>
        /// The example settings, with the given entries added to their sections (e.g. a right of the
        /// user in _vbkenn or a setting in _ve).
        /// </summary>
        internal static void Init(params (string section, string entry, string value)[] extras)
        {
            var settings = Beispiel();
            foreach (var (section, entry, value) in extras)
                settings = settings.Replace($"</{section}>", $"<{section}.{entry}>{value}</{section}.{entry}></{section}>");
            AppGlob.Instance.VfpDotNetXmlInit(settings);
        }

        internal static string Beispiel()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(directory.FullName, "example", "settings.xml")))
                directory = directory.Parent;
            return File.ReadAllText(Path.Combine(directory.FullName, "example", "settings.xml"));
        }
    }
}
