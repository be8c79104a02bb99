/*
 * Reads currency rate lists and single values out of the text in AppGlob.VfpDotNetXml_Waeh by
 * extracting what lies between matching tags of the form _WAEH.NAME or _WAEH.NAME.n. eListWaeh is
 * filled once, when the class is initialised, through eGetListKurs. The properties instead call
 * GetKursListValue on every read, so they show later changes to that text while the dictionary
 * does not.
 */
#pragma warning disable
namespace ExeStart;

using VFPToolkit;
using dnI18n;
using System.Collections.Generic;

public class DDwaeh
{
    public static int[] _aLandKurs = new int[3];

    public static int[] _aAltKurs = new int[3];

    public static int[] _aEuroKurs = new int[3];

    public const string STRLIST_aEuroKurs = "_aEuroKurs";

    public const string STRLIST_aAltKurs = "_aAltKurs";

    public const string STRLIST_aLandKurs = "_aLandKurs";

    /// <summary>
    /// Built during static initialisation, so AppGlob.VfpDotNetXml_Waeh must already hold its data
    /// before DDwaeh is first used.
    /// </summary>
    public static Dictionary<string, DDcbxList> eListWaeh = new Dictionary<string, DDcbxList> { { STRLIST_aEuroKurs, eGetListKurs("_AEUROKURS") }, { STRLIST_aAltKurs, eGetListKurs("_AALTKURS") }, { STRLIST_aLandKurs, eGetListKurs("_ALANDKURS") } };

    /// <summary>
    /// Entries 1 to 3 are the same numbered tags that eGetListKurs walks through, but here they are
    /// read fresh on each access.
    /// </summary>
    public static string _aEuroKurs_EuKurs => GetKursListValue("_AEUROKURS", 1);

    public static string _aEuroKurs_EuEinh => GetKursListValue("_AEUROKURS", 2);

    public static string _aEuroKurs_EuDez => GetKursListValue("_AEUROKURS", 3);

    /// <summary>
    /// The name is uppercased to _ALTWAEH_EWU, and with row 0 the tag has no index suffix. The
    /// comparison ignores case, and any other text, including an empty result, gives false.
    /// </summary>
    public static bool _altWaeh_EWU => GetKursListValue("_AltWaeh_EWU", 0).ToUpper() == "TRUE";

    public static string _gcLandKurs_EuKurs => GetKursListValue("_ALANDKURS", 1);

    public static string _gcLandKurs_EuEinh => GetKursListValue("_ALANDKURS", 2);

    public static string _gcAltKurs_EuKurs => GetKursListValue("_AALTKURS", 1);

    public static string _gcAltKurs_EuEinh => GetKursListValue("_AALTKURS", 2);

    private static DDcbxList eGetListKurs(string cKz)
    {
        DDcbxList aRetList = new DDcbxList();
        cKz = cKz.ToUpper();
        // Entries are numbered from 1. Reading stops at the first empty entry, so a gap ends the
        // list and later entries are dropped. At most 100 entries are read.
        for (int i = 1; i <= 100; i++)
        {
            // For example, _AEUROKURS with i = 2 gives the tag _WAEH._AEUROKURS.2.
            string tagKurs = ("_WAEH." + cKz.Trim() + "." + i.ToString());
            string nListValue = VFPToolkit.Strings.StrExtract(AppGlob.VfpDotNetXml_Waeh, "<" + tagKurs + ">", "</" + tagKurs + ">", 1, 1);
            if (nListValue != "") aRetList.Add(nListValue);
            else break;
        }
        return aRetList;
    }

    public static string GetKursListValue(string cTagKursName, int nZeile = 0)
    {
        cTagKursName = cTagKursName.ToUpper().Trim();
        // A row of 1 gives _WAEH._AEUROKURS.1, while a row of 0 leaves out the suffix and reads a
        // single unnumbered value.
        string cTag = ("_WAEH." + cTagKursName + (nZeile == 0 ? "" : string.Format(".{0}", nZeile)));
        string retValue = VFPToolkit.Strings.StrExtract(AppGlob.VfpDotNetXml_Waeh, "<" + cTag + ">", "</" + cTag + ">", 1, 1);
        return retValue;
    }
}
