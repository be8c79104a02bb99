/*
 * Defines the KATKONTEN table with a five-part key. Depending on the filter, it narrows how two
 * one-character fields are checked and sets which table kykat refers to. The constructor sets the
 * table name, keys, mandant value and field list before calling fInit. fInitFilter later changes
 * entries in that same eFelder and uses GetRefTablename to get the reference table name.
 */
using fenvoBex;
using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkatkonten : DDW000
    {
        /// <summary>
        /// konstruktor der klasse
        /// </summary>
        public DDWkatkonten()
        {
            ecDbTabName = "KATKONTEN";
            ecPrimKeyFeldName1 = "kykat";
            ecPrimKeyFeldName2 = "kyssid";
            ecPrimKeyFeldName3 = "kygueltig";
            ecPrimKeyFeldName4 = "kyart";
            ecPrimKeyFeldName5 = "kyversand";
            ecManKeyFeldName = "kymankey";
            // enManKeyWert must be set before the field list, because the kymankey definition
            // below takes it as its ninth argument. Here it comes from nKatKunden, not from the
            // active mandant.
            enManKeyWert = ExeStart.DDman.nKatKunden;
            DDtabFelderDef fel = new DDtabFelderDef();
            // The eighth arguments 1 to 5 on kykat, kyssid, kygueltig, kyart and kyversand follow
            // the order of ecPrimKeyFeldName1 to 5, and kymankey gets 6.
            fel.Add("kymankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 6, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kykat", new DDfeldDef("C", 15, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kyssid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kykonto", new DDfeldDef("I", 0, 0, 0, 0, "G0", false, 0, -1, false, false, false, false, "", false, false, "99999999", "", -1, false));
            fel.Add("kygueltig", new DDfeldDef("D", 0, 0, 0, 0, "NE", false, 3, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kytime, kyuser and kyapp are the only fields here whose eleventh argument is true.
            fel.Add("kytime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            fel.Add("kyuser", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            fel.Add("kyapp", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, true, false, false, "", false, false, "", "", -1, false));
            fel.Add("kyart", new DDfeldDef("C", 1, 0, 0, 0, "", false, 4, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kyversand", new DDfeldDef("C", 1, 0, 0, 0, "", false, 5, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = fel;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_ekon;

            fInit();
        }

        /// <summary>
        /// f: Kopierfilter initialisieren (rückruf durch fInitFilter() -> DDbasis -> ...)
        /// filter kann in  fInitFilter()-methode verändert werden
        /// der uebergebene filterWert wird danach abgearbeitet !!!
        /// hier bsp methode, wie filter manipuliert werden koennen
        /// defaultkopierfilter aus dd ersetzen
        /// </summary>
        /// <param name="filterWert">filterwert</param>
        /// <param name="filterWert2"></param>
        public override void fInitFilter(string filterWert, string filterWert2)
        {
            // Only filterWert2 decides the list checks. The value is trimmed, upper-cased and
            // searched for a letter, so "a" or "KA" both select the kyart branch. Because of the
            // else-if, a value containing both A and V changes only kyart.
            string filterInternGefiltert = filterWert2;
            if (filterInternGefiltert.TrimAll().ToUpper().Contains("A"))
            {
                // Neither branch resets the other field, so a list check set by an earlier call
                // stays on these shared eFelder entries.
                eFelder["kyart"].ePruefKz = "LIST";
                eFelder["kyart"].eInListStringArray = DDlistCap.ListStringKeysForListCaption["_kdKatkonAxstatus"];
            }
            else if (filterInternGefiltert.TrimAll().ToUpper().Contains("V"))
            {
                eFelder["kyversand"].ePruefKz = "LIST";
                eFelder["kyversand"].eInListStringArray = DDlistCap.ListStringKeysForListCaption["_aelkonAxversand"];
            }

            // This runs for every filter, so ecRefTabName is overwritten on each call, with an
            // empty string when GetRefTablename finds no match.
            eFelder["kykat"].ecRefTabName = GetRefTablename(filterWert, filterWert2);
        }

        /// <summary>
        /// Referenztabellenname besorgen
        /// </summary>
        /// <param name="filterWert"></param>
        /// <param name="filterWert2"></param>
        /// <returns></returns>
        private string GetRefTablename(string filterWert, string filterWert2)
        {
            // A non-blank filterWert always gives an empty name; filterWert2 chooses only when
            // filterWert is null, empty or whitespace.
            if (string.IsNullOrWhiteSpace(filterWert))
            {
                // Unlike the checks in fInitFilter, this switch compares filterWert2 exactly,
                // without trimming or upper-casing. "V" gives kokatkd just like "K", "L" gives
                // kokatlf and "A" gives kokatar, while "v", " L" or null fall to default.
                switch (filterWert2)
                {
                    case "K":
                    case "V":
                        return "kokatkd";
                    case "L":
                        return "kokatlf";
                    case "A":
                        return "kokatar";
                    default:
                        break;
                }
            }

            // Reached for any non-blank filterWert and for any unmatched filterWert2, for example
            // filterWert "x" with filterWert2 "K".
            return string.Empty;
        }
    }
}
