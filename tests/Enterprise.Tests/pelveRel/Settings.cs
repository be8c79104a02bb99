using System;
using System.IO;
using ExeStart;

namespace Enterprise.Tests.pelveRel
{
    /// <summary>
    /// The example settings (example/settings.xml): the server is this machine, where no SQL Server
    /// answers. The workstation and the Azure switch can be given other values.
    /// </summary>
    internal static class Settings
    {
        internal const string ServerDb = "Server=127.0.0.1; Database=mention;";

        internal static void Init(string workStation = "WS01", string azure = "0")
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(directory.FullName, "example", "settings.xml")))
                directory = directory.Parent;
            var settings = File.ReadAllText(Path.Combine(directory.FullName, "example", "settings.xml"))
                .Replace("<_dspath._dWorkStation>WS01<", $"<_dspath._dWorkStation>{workStation}<")
                .Replace("<_dspath.DSP_AZURE>0<", $"<_dspath.DSP_AZURE>{azure}<");
            AppGlob.Instance.VfpDotNetXmlInit(settings);
        }
    }
}
