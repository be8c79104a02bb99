using System.Collections.Generic;
using System.Linq;
using VFPToolkit;

namespace ExeStart
{
    /// <summary>
    /// Paths, workstation, database users and licence name of the running installation, read from
    /// AppGlob.VfpDotNetXml_Dspath. Each property searches the text again on every read; the tag
    /// is "_dspath." plus the property name, e.g. &lt;_dspath.TmpFiles&gt;.
    /// </summary>
    public class DDdspath
    {
        public static string LizenzName { get { return GetKeyString("LizenzName"); } }
        /// <summary>
        /// Program that runs the forms, e.g. "DSMAIN" or "DSINFO".
        /// </summary>
        public static string _ds_Projekt { get { return GetKeyString("_ds_Projekt"); } }
        public static string _dWorkStation { get { return GetKeyString("_dWorkStation"); } }
        public static string _Kennwort { get { return GetKeyString("_Kennwort"); } }
        public static string _SA_USER { get { return GetKeyString("_SA_USER"); } }
        public static string _SA_KENNWORT { get { return GetKeyString("_SA_KENNWORT"); } }
        public static string DSP_AZURE { get { return GetKeyString("DSP_AZURE"); } }
        public static string _gnAuthentMention { get { return GetKeyString("_gnAuthentMention"); } }
        public static string TmpFiles { get { return GetKeyString("TmpFiles"); } }
        public static string _sqlprot { get { return GetKeyString("_sqlprot"); } }

        /// <summary>
        /// The work groups of the workstation, numbered from 1 (&lt;_dspath._dWorkGruppe.1&gt;);
        /// reading stops at the first empty entry.
        /// </summary>
        public static IEnumerable<string> _dWorkGruppe
        {
            get
            {
                var gruppen = new List<string>();
                for (int i = 1; GetKeyString("_dWorkGruppe." + i) != ""; i++)
                    gruppen.Add(GetKeyString("_dWorkGruppe." + i).Trim());
                return gruppen;
            }
        }

        /// <summary>
        /// True when the licence name starts with one of the given names, in any case.
        /// </summary>
        public static bool LizLeft(params string[] names)
        {
            string lizenzName = LizenzName.Trim().ToUpper();
            return names.Any(name => lizenzName.StartsWith(name.Trim().ToUpper()));
        }

        private static string GetKeyString(string cKz)
        {
            string cTag = "_dspath." + cKz;
            return Strings.StrExtract(AppGlob.VfpDotNetXml_Dspath, "<" + cTag + ">", "</" + cTag + ">", 1, 1);
        }
    }
}
