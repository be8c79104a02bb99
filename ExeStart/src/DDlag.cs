/*
 * Reads stock lists and single values from the XML text in AppGlob.VfpDotNetXml_Lag, where list
 * entries are elements named "_LAG.<mark>.<n>" holding seven fields per row. Single values and the
 * name-only lists come from StrExtract on the raw text, while GetLagerValues parses the XML and
 * turns each group of seven elements into a Stock. The five GetAlle methods cache their parsed
 * list on first call and hand out copies, eListLaeger is built once at type initialization, and
 * getters based on GetLagerValue re-read the text each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static VFPToolkit.Strings;
using dnI18n;

namespace ExeStart
{
    public class DDlag
    {
        /// <summary>
        /// Each cache is filled by its matching GetAlle method. Nothing in this class resets them,
        /// so later changes to the XML text are not seen by those methods.
        /// </summary>
        static IEnumerable<Stock> _alleLaeger = null;
        static IEnumerable<Stock> _alleUserLaeger = null;
        static IEnumerable<Stock> _alleAktMandantenLaeger = null;
        static IEnumerable<Stock> _alleUserLaegerBumb = null;
        static IEnumerable<Stock> _alleUmLaeger = null;

        /// <summary>
        /// True only when the value is ".T." in any letter case; unlike the boolean reader in
        /// DDfimand, "1" or "ja" give false here.
        /// </summary>
        public static bool _glFremdLaeger { get => GetLagerValue("_LFREMDLAEGER").ToUpper() == ".T."; }
        public static string _gcAelFremdManKey { get => GetLagerValue("_CAELFREMDMANKEY"); }
        public static string _cListOhneBest { get => GetLagerValue("_CLISTOHNEBEST"); }
        /// <summary>
        /// Joins the Ort of every user stock with commas: "A" and "B" give "A,B". Passing false
        /// leaves out the empty placeholder, so no leading comma appears.
        /// </summary>
        public static string _gcWherePosUserLagerList { get => string.Join(",", GetAlleUserLaeger(false).Select(x => x.Ort).ToList()); }
        /// <summary>
        /// Wraps each Bezeichnung in commas and concatenates them: "X" and "Y" give ",X,,Y,", so
        /// every name is delimited on both sides.
        /// </summary>
        public static string _gcUmLaeger { get => string.Join("", GetAlleUmLaeger(false).Select(x => "," + x.Bezeichnung + ",").ToList()); }
        public static string _gcWhereUserLager { get => GetLagerValue("_CWHEREUSERLAGER"); }

        private static DDcbxList eGetListLaeger(string cKz, bool lMitLeer)
        {
            DDcbxList aList = new DDcbxList(); if (lMitLeer) aList.Add("");
            cKz = cKz.ToUpper();
            for (int i = 0; i < 100; i++)
            {
                // Reads column 1 of each row, at keys 1, 8, 15 and so on. The loop stops at the
                // first empty value or after 100 rows.
                string cName = "_LAG." + cKz.Trim() + "." + (i * 7 + 1).ToString();
                string laName = StrExtract(AppGlob.VfpDotNetXml_Lag, "<" + cName + ">", "</" + cName + ">", 1, 1);
                if (laName != "") aList.Add(laName.Trim()); else break;
            }
            return aList;
        }

        public const string STRLIST_aAlleLaeger = "aAlleLaeger"; 
        public const string STRLIST_aAlleLaeger_MitLeer = "aAlleLaegerMitLeer";
        public const string STRLIST_aUserAktManLaeger = "aUserAktManLaeger"; 
        public const string STRLIST_aUserAktManLaeger_MitLeer = "aUserAktManLaegerMitLeer";
        public const string STRLIST_aUmLaeger = "aUmLaeger";

        /// <summary>
        /// Filled once when the type is initialized, so these lists keep the names present at that
        /// time. The STRLIST constants are its keys, and only the _AALLELAEGER and
        /// _AUSERAKTMANLAGER lists also have a variant that starts with an empty entry.
        /// </summary>
        public static Dictionary<string,DDcbxList> eListLaeger = new Dictionary<string, DDcbxList>
        {
            { STRLIST_aAlleLaeger, eGetListLaeger("_AALLELAEGER", false)},
            { STRLIST_aAlleLaeger_MitLeer, eGetListLaeger("_AALLELAEGER", true)},
            { STRLIST_aUserAktManLaeger, eGetListLaeger("_AUSERAKTMANLAGER", false)},
            { STRLIST_aUserAktManLaeger_MitLeer, eGetListLaeger("_AUSERAKTMANLAGER", true)},
            { STRLIST_aUmLaeger, eGetListLaeger("_AUMLAEGER", false)},
        };

        public static string GetLagerListValue(string cTagLagerName, int nZeile, int nSpalte)
        {
            cTagLagerName = cTagLagerName.ToUpper().Trim();
            // Row and column are 1-based with seven columns per row: row 3, column 2 reads
            // "_LAG.<tag>.16".
            var SourceName = string.Format("_LAG.{0}.{1}", cTagLagerName, ((nZeile-1) * 7) + nSpalte);
            var Value = StrExtract(AppGlob.VfpDotNetXml_Lag, "<" + SourceName + ">", "</" + SourceName + ">", 1, 1);
            return Value;
        }// GetLagerListValue
        
        private static string GetLagerValue(string cTagLagerName)
        {
            cTagLagerName = cTagLagerName.ToUpper().Trim();
            var SourceName = "_LAG." + cTagLagerName;
            var Value = StrExtract(AppGlob.VfpDotNetXml_Lag, "<" + SourceName + ">", "</" + SourceName + ">", 1, 1);
            return Value;
        }

        public static IEnumerable<Stock> GetAlleLaeger(bool mitKeineAngabe = true)
        {
            if (_alleLaeger == null)
            {
                _alleLaeger = GetLagerValues("_AALLELAEGER");
            }

            // Copies the cache so that inserting the placeholder, or any change a caller makes,
            // leaves the cached list untouched. The placeholder is a default Stock with Id 0 and
            // an empty Ort.
            var laeger = new List<Stock>(_alleLaeger);
            if (mitKeineAngabe)
            {
                laeger.Insert(0,new Stock());
            }
            return laeger;
        }

        public static IEnumerable<Stock> GetAlleUserLaeger(bool mitKeineAngabe = true)
        {
            if (_alleUserLaeger == null)
            {
                _alleUserLaeger = GetLagerValues("_AUSERLAGER");
            }

            var laeger = new List<Stock>(_alleUserLaeger);
            if (mitKeineAngabe)
            {
                laeger.Insert(0,new Stock());
            }
            return laeger;
        }

        public static IEnumerable<Stock> GetAlleUserLaegerBumb(bool mitKeineAngabe = true)
        {
            if (_alleUserLaegerBumb == null)
            {
                _alleUserLaegerBumb = GetLagerValues("_AUSERLAGERBUMB");
            }

            var laeger = new List<Stock>(_alleUserLaegerBumb);
            if (mitKeineAngabe)
            {
                laeger.Insert(0, new Stock());
            }
            return laeger;
        }

        public static IEnumerable<Stock> GetAlleAktMandantenLaeger(bool mitKeineAngabe = true)
        {
            if (_alleAktMandantenLaeger == null)
            {
                _alleAktMandantenLaeger = GetLagerValues("_AUSERAKTMANLAGER");
            }

            var laeger = new List<Stock>(_alleAktMandantenLaeger);
            if (mitKeineAngabe)
            {
                laeger.Insert(0, new Stock());
            }
            return laeger;
        }

        public static IEnumerable<Stock> GetAlleUmLaeger(bool mitKeineAngabe = true)
        {
            if (_alleUmLaeger == null)
            {
                _alleUmLaeger = GetLagerValues("_AUMLAEGER");
            }

            var laeger = new List<Stock>(_alleUmLaeger);
            if (mitKeineAngabe)
            {
                laeger.Insert(0, new Stock());
            }
            return laeger;
        }

        private static IEnumerable<Stock> GetLagerValues(string stockMark)
        {
            var lagerSection = new XmlDocument();
            // Every child of the root must be an element, because the foreach below casts each one
            // to XmlElement.
            lagerSection.LoadXml(AppGlob.VfpDotNetXml_Lag);

            var docRoot = lagerSection.FirstChild;
            var list = new List<Stock>();
            var started = false;
            List<XmlElement> elements = null;
            var idCount = 0;
            
            foreach (XmlElement node in docRoot.ChildNodes)
            {
                // The mark is tested with its surrounding dots, so "_AUSERLAGER" does not match
                // "_AUSERLAGERBUMB" elements; the first matching run wins.
                if (node.LocalName.Contains("." + stockMark.ToUpper() + "."))
                {
                    if (!started) { started = true; elements = new List<XmlElement>(); }

                    elements.Add(node);

                    // Seven consecutive matching elements make one Stock, and a trailing group of
                    // fewer than seven is dropped. Element order decides which field each value
                    // fills, not the number in the element name.
                    if (++idCount == 7)
                    {
                        list.Add(GetStockFromElements(elements));
                        // Clearing here is safe because GetStockFromElements has read every value
                        // before returning.
                        elements.Clear();
                        idCount = 0;
                    }
                }
                else if(started)
                {
                    break;
                }
            }

            return list;
        }

        private static Stock GetStockFromElements(IEnumerable<XmlElement> stockElements)
        {
            var idCount = 0;
            // Numbers the elements 1 to 7 by position. Fields 3 to 5 use int.Parse, so empty or
            // non-numeric text there throws.
            var elems = stockElements.Select(x => (++idCount, x.InnerText));
            var retVal = new Stock();
            foreach (var (id, value) in elems)
            {
                switch (id)
                {
                    case 1: retVal.Bezeichnung = value; break;
                    case 2: retVal.Ort = value; break;
                    case 3: retVal.Id = int.Parse(value); break;
                    case 4: retVal.MandantenNr = int.Parse(value); break;
                    case 5: retVal.LvsLagerId = int.Parse(value); break;
                    case 6: retVal.LvsXmlString = value; break;
                    case 7: retVal.WeLager = value; break;
                }
            }
            return retVal;
        }
    }

    [Serializable]
    public class Stock
    {
        public int Id { get; set; }
        public string Bezeichnung { get; set; }
        public string Ort { get; set; } = string.Empty;
        /// <summary>
        /// Not filled by DDlag's parsing, so it stays 0 on stocks built there.
        /// </summary>
        public decimal Ek { get; set; }
        public int MandantenNr { get; set; }
        public int LvsLagerId { get; set; }
        public string LvsXmlString { get; set; }
        public string WeLager { get; set; }
    }
}
