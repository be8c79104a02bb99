/*
 * Describes the SERQUAL table for DDW000: the table name, the key xsatzid and nine columns,
 * followed by fInit. The key column is added last rather than first. Its definition matches
 * RECHKD's xsatzid, with 1 in the eighth argument and true in the tenth.
 */
using fenvoBex;
using garraTro;
using dnI18n;
using zaldeTra;


namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// klasse als BusinessObjekt 
    /// </summary>
    internal sealed class DDWserqual : DDW000
    {
        /// <summary>
        /// Konstruktor mit Angabe der Datenbanktabellenfelder usw
        /// </summary>
        public DDWserqual()
        {
            ecDbTabName = "SERQUAL";  // *** --> ANPASSEN

            // *** --> ANPASSEN
            ecPrimKeyFeldName1 = "xsatzid"; // Feldname falls Tabelle einen 1-Feldkey (autom. erzeugter Xsatzid-Key) hat; falls 2 Felder (inArbeit) im Key dann ohne XSATZID

            // FELDLISTE aufbauen
            var oFelder = new DDtabFelderDef();

            // *** --> ANPASSEN
            oFelder.Add("cqidnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // cqcharge and cqwert are text columns, while cqmessnr is int. At 150 characters,
            // cqbez is the longest column in this table.
            oFelder.Add("cqcharge", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("cqmessnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("cqbez", new DDfeldDef("C", 150, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("cqwert", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("cqbea", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            // xtime and xuser have false in the eleventh argument, unlike the similar bvftime and
            // bvfuser columns of rechkverpackf.
            oFelder.Add("xtime", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("xuser", new DDfeldDef("C", 40, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false));
            oFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false));
            // ***

            eFelder = oFelder;

            // fInit is called after eFelder is assigned, so the field list, including xsatzid
            // added last, is complete at that point.
            fInit();
        }
    }
}
