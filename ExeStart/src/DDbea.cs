using System.Collections.Generic;
using static VFPToolkit.Strings;

namespace ExeStart
{
    /// <summary>
    /// The logged-in clerk (Bearbeiter), read from AppGlob.VfpDotNetXml_Bea on every access. The
    /// tag is "_BEA." plus the property name, e.g. &lt;_BEA.KOBNUMMER&gt;.
    /// </summary>
    public class DDbea
    {
        public static string KOBNUMMER { get { return GetBeaKeyString("KOBNUMMER"); } }
        public static string KOBNAME { get { return GetBeaKeyString("KOBNAME"); } }
        public static string KOBVNAME { get { return GetBeaKeyString("KOBVNAME"); } }
        /// <summary>
        /// SQL condition on the categories the clerk may see; empty for no restriction.
        /// </summary>
        public static string XKATFILTERWHERE { get { return GetBeaKeyString("XKATFILTERWHERE"); } }

        /// <summary>
        /// Clerks whose own sales documents this clerk may see, numbered from 1
        /// (&lt;_BEA.XVKEIGBEL_BEALIST.1&gt;); reading stops at the first empty entry.
        /// </summary>
        public static IEnumerable<string> XVKEIGBEL_BEALIST
        {
            get
            {
                var beaList = new List<string>();
                for (int i = 1; GetBeaKeyString("XVKEIGBEL_BEALIST." + i) != ""; i++)
                    beaList.Add(GetBeaKeyString("XVKEIGBEL_BEALIST." + i));
                return beaList;
            }
        }

        private static string GetBeaKeyString(string cKz)
        {
            var KEY_NAME_Bea = "_BEA." + cKz;
            return StrExtract(AppGlob.VfpDotNetXml_Bea, "<" + KEY_NAME_Bea + ">", "</" + KEY_NAME_Bea + ">", 1, 1).Trim();
        }
    }
}
