using System;
using static VFPToolkit.Strings;

namespace ExeStart
{
    /// <summary>
    /// The branch of this workstation, read from AppGlob.VfpDotNetXml_Fil on every access. The
    /// tag is "_FIL." plus the property name, e.g. &lt;_FIL.CFILIALE&gt;.
    /// </summary>
    public class DDfil
    {
        public static string CFILIALE { get { return GetFilKeyString("CFILIALE"); } }
        /// <summary>
        /// The sales warehouse of the branch.
        /// </summary>
        public static string CFILLAGERVK { get { return GetFilKeyString("CFILLAGERVK"); } }
        /// <summary>
        /// All warehouses of the branch as an SQL list, e.g. "'L1','L2'".
        /// </summary>
        public static string CFILALLELAGER { get { return GetFilKeyString("CFILALLELAGER"); } }
        public static bool LFILIALENDA { get { return GetFilKeyBool("LFILIALENDA"); } }
        public static bool LFILZENTRALE { get { return GetFilKeyBool("LFILZENTRALE"); } }
        public static bool LFILEIGLFDNR { get { return GetFilKeyBool("LFILEIGLFDNR"); } }

        private static string GetFilKeyString(string cKz)
        {
            var KEY_NAME_Fil = "_FIL." + cKz;
            return StrExtract(AppGlob.VfpDotNetXml_Fil, "<" + KEY_NAME_Fil + ">", "</" + KEY_NAME_Fil + ">", 1, 1).Trim();
        }

        /// <summary>
        /// True for "1", "ja" or ".t." in any case, as DDfimand reads its flags.
        /// </summary>
        private static bool GetFilKeyBool(string cKz)
        {
            var c = GetFilKeyString(cKz).ToLower();
            return c == "1" || c == "ja" || c == ".t.";
        }
    }
}
