using System;
using VFPToolkit;

namespace ExeStart
{
    /// <summary>
    /// The settings the host hands over at the start, as one XML document. VfpDotNetXmlInit cuts
    /// it into the sections that the DD readers search (each section with its own tags, e.g.
    /// "&lt;_ve&gt;...&lt;/_ve&gt;" for DDve) and reads the single values of the document itself.
    /// </summary>
    public class AppGlob
    {
        public static AppGlob Instance { get; } = new AppGlob();

        public static string VfpDotNetXml_Ve { get; private set; }
        public static string VfpDotNetXml_Vbkenn { get; private set; }
        public static string VfpDotNetXml_Ws { get; private set; }
        public static string VfpDotNetXml_WsGlob { get; private set; }
        public static string VfpDotNetXml_Fimand { get; private set; }
        public static string VfpDotNetXml_Man { get; private set; }
        public static string VfpDotNetXml_Lag { get; private set; }
        public static string VfpDotNetXml_Waeh { get; private set; }
        public static string VfpDotNetXml_Lizenz { get; private set; }
        public static string VfpDotNetXml_Dspath { get; private set; }
        public static string VfpDotNetXml_Fil { get; private set; }
        public static string VfpDotNetXml_Bea { get; private set; }

        /// <summary>
        /// The branch and whether branches are in use, as DDfil reads them, first read on demand.
        /// </summary>
        public static Lazy<string> VfpDotNetXml_Filiale { get; private set; } = new Lazy<string>(() => DDfil.CFILIALE);
        public static Lazy<bool> VfpDotNetXml_FilialenDa { get; private set; } = new Lazy<bool>(() => DDfil.LFILIALENDA);

        public static string ConnectionString { get; private set; }
        public static string ConnectionCrmString { get; private set; }
        /// <summary>
        /// Server and database part of a connection string; bfSql appends user and password.
        /// </summary>
        public static string ConnectionServerDb { get; private set; }
        public static bool SqlProtokollieren { get; private set; }
        public static string MentionVersion { get; private set; }
        public static string MentionDatabase { get; private set; }
        /// <summary>
        /// Culture name of the user interface, e.g. "de-DE".
        /// </summary>
        public static string LanguageKz { get; private set; } = "";
        public static string WindowSizeKz { get; private set; }
        public static string WindowColorKz { get; private set; }
        /// <summary>
        /// Window handle of the host, to which the forms send their messages.
        /// </summary>
        public static IntPtr DotNet2VfpHwnd { get; private set; }

        public void VfpDotNetXmlInit(string settings)
        {
            VfpDotNetXml_Ve = GetSection(settings, "_ve");
            VfpDotNetXml_Vbkenn = GetSection(settings, "_vbkenn");
            VfpDotNetXml_Ws = GetSection(settings, "_ws");
            VfpDotNetXml_WsGlob = GetSection(settings, "_wsglob");
            VfpDotNetXml_Fimand = GetSection(settings, "_fimand");
            VfpDotNetXml_Man = GetSection(settings, "_man");
            VfpDotNetXml_Lag = GetSection(settings, "_lag");
            VfpDotNetXml_Waeh = GetSection(settings, "_waeh");
            VfpDotNetXml_Lizenz = GetSection(settings, "_lizenz");
            VfpDotNetXml_Dspath = GetSection(settings, "_dspath");
            VfpDotNetXml_Fil = GetSection(settings, "_fil");
            VfpDotNetXml_Bea = GetSection(settings, "_bea");
            VfpDotNetXml_Filiale = new Lazy<string>(() => DDfil.CFILIALE);
            VfpDotNetXml_FilialenDa = new Lazy<bool>(() => DDfil.LFILIALENDA);

            ConnectionString = GetValue(settings, "ConnectionString");
            ConnectionCrmString = GetValue(settings, "ConnectionCrmString");
            ConnectionServerDb = GetValue(settings, "ConnectionServerDb");
            string sqlProtokollieren = GetValue(settings, "SqlProtokollieren").ToLower();
            SqlProtokollieren = sqlProtokollieren == "1" || sqlProtokollieren == "ja" || sqlProtokollieren == ".t.";
            MentionVersion = GetValue(settings, "MentionVersion");
            MentionDatabase = GetValue(settings, "MentionDatabase");
            LanguageKz = GetValue(settings, "LanguageKz");
            WindowSizeKz = GetValue(settings, "WindowSizeKz");
            WindowColorKz = GetValue(settings, "WindowColorKz");
            long.TryParse(GetValue(settings, "DotNet2VfpHwnd"), out long hwnd);
            DotNet2VfpHwnd = new IntPtr(hwnd);
        }

        /// <summary>
        /// The section with its own tags, so that DDlag can load it as an XML document.
        /// </summary>
        private static string GetSection(string settings, string tag)
        {
            return Strings.StrExtract(settings, "<" + tag + ">", "</" + tag + ">", 1, 1 + 4);
        }

        private static string GetValue(string settings, string tag)
        {
            return Strings.StrExtract(settings, "<" + tag + ">", "</" + tag + ">", 1, 1).Trim();
        }
    }
}
